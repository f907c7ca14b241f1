namespace Impresion
{
    /// <summary>
    /// Kind of print job. Impresion tells three kinds apart: a document printed on one printer and
    /// marked as printed (Documentos), a kitchen order or pick list split over the printers of its
    /// items (Comanda), and a voucher (Vales). The names the screens use are those kinds under the
    /// name of the paper they print.
    /// </summary>
    public enum TipoFormato
    {
        Documentos,
        Comanda,
        Vales,
        Ticket = Documentos,
        PosMatricial = Documentos,
        RECIBO = Documentos,
        Garantia = Documentos,
        WARRANTY = Documentos,
        Preimpreso = Comanda,
        Vale = Vales
    }

    /// <summary>Alignment of a column's text inside its width (ALINEACION of PAR_COLUMNAS_FORMATO).</summary>
    public enum Alineacion
    {
        Izquierda,
        Centro,
        Derecha
    }

    /// <summary>
    /// How a format line lays out its rows (ALINEACION of PAR_FORMATO_IMPRESIONES): heading and value
    /// in one cell, heading then value side by side, or a heading row over one row per record.
    /// </summary>
    public enum Orientacion
    {
        Continuo,
        Horizontal,
        Vertical
    }
}
