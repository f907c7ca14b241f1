/*
 * Prints configurable documents with System.Drawing.Printing: a format stored in the database
 * lists numbered lines, and each line has a query code and a set of columns whose rows are drawn
 * on the page in millimetres. ImprimirDocumento or ImprimirFacturaMedianteVariables loads the
 * format with CargarFormato, builds the list of target printers and calls PrintDocument.Print once
 * per copy. The PrintPage handler walks the sorted lines through SiguienteLinea and CargarDetalle,
 * which fills a table using the query picked by the line's code, and then ImprimirVariable lays
 * out the rows. ImprimirStringXY and ParsearTexto wrap each cell to its column width. The fields
 * x, y, v_linea, v_max_height and v_fecha are shared drawing and query state, so Conexion and
 * Formato must be set before printing, IniciarParametros must run before each Print, and
 * TerminarImpresion records the job after each printer's copies.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Drawing;
using RallaTor.Utils;

namespace Impresion
{
    /// <summary>
    /// One instance carries one print request: set Conexion and the Formato fields, or call
    /// SetMensajeImpresion, then call a print method. Drawing position and line state live in
    /// instance fields, so calls on the same instance must not overlap.
    /// </summary>
    public class Impresion
    {
        private Formato v_formato;
        /// <summary>
        /// Current pen position in millimetres, because the page handler sets PageUnit to
        /// Millimeter. IniciarParametros sets y to the top margin before each Print, and y then
        /// grows as rows are drawn. x restarts at Papel.MargenDerecho for every row.
        /// </summary>
        private float x, y;
        /// <summary>
        /// Database timestamp read once per comanda job from Sysdate and passed to the comanda
        /// detail queries, so every printer in that job queries with the same value.
        /// </summary>
        private string v_fecha;
        /// <summary>
        /// Index into Formato.Lista of the line being printed; -1 means before the first line,
        /// because SiguienteLinea pre-increments it.
        /// </summary>
        private int v_linea = -1;
        private int v_copia = 1;
        /// <summary>
        /// Height of the tallest cell in the row being drawn. ImprimirVariable zeroes it before
        /// each row, ImprimirStringXY raises it to each cell's height, and the row then moves y
        /// down by it.
        /// </summary>
        private float v_max_height = 0;
        private Hashtable parametros = new Hashtable();

        /// <summary>
        /// Connection string copied into every table adapter on each access, so it must be set
        /// before any format is loaded or printed.
        /// </summary>
        private string v_conexion;

        public string Conexion
        {
            get { return v_conexion; }
            set { v_conexion = value; }
        }

        /// <summary>
        /// Typed dataset that holds the format lines, their columns, the comanda printers and the
        /// data of the current top-level line; it lives as long as the instance and is reused
        /// across print calls.
        /// </summary>
        private DsFormatos dsFormato = new DsFormatos();

        private DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dtColumnasImpresion1;
        private DsFormatosTableAdapters.PAR_FORMATO_IMPRESIONESTableAdapter daFormatoImpresiones;
        private DsFormatosTableAdapters.PAR_COLUMNAS_FORMATOTableAdapter daColumnasFormato;
        private DsFormatosTableAdapters.PAR_COLUMNAS_IMPRESIONTableAdapter daColumnasImpresion;
        private DsFormatosTableAdapters.PAR_IMPRESORASTableAdapter daImpresoras;

        /// <summary>
        /// Created on first access. CargarFormato and the drawing code use the backing field
        /// directly, so this getter must have run first; the print methods ensure this by reading
        /// Formato.CodigoFormato before loading.
        /// </summary>
        public Formato Formato
        {
            get
            {
                if (v_formato == null)
                    v_formato = new Formato();
                return v_formato;
            }
        }

        public Hashtable Parametros
        {
            get { return parametros; }
        }

        #region Data Access
        private DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable DtColumnasImpresion1
        {
            get
            {
                if (dtColumnasImpresion1 == null)
                    dtColumnasImpresion1 = new DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable();
                return dtColumnasImpresion1;
            }
        }

        /// <summary>
        /// Each adapter is created once but gets the current v_conexion on every access, so
        /// changing Conexion between calls redirects the later queries.
        /// </summary>
        private DsFormatosTableAdapters.PAR_FORMATO_IMPRESIONESTableAdapter DaFormatoImpresiones
        {
            get
            {
                if (daFormatoImpresiones == null)
                    daFormatoImpresiones = new DsFormatosTableAdapters.PAR_FORMATO_IMPRESIONESTableAdapter();
                daFormatoImpresiones.Connection.ConnectionString = v_conexion;
                return daFormatoImpresiones;
            }
        }

        private DsFormatosTableAdapters.PAR_COLUMNAS_FORMATOTableAdapter DaColumnasFormato
        {
            get
            {
                if (daColumnasFormato == null)
                    daColumnasFormato = new DsFormatosTableAdapters.PAR_COLUMNAS_FORMATOTableAdapter();
                daColumnasFormato.Connection.ConnectionString = v_conexion;
                return daColumnasFormato;
            }
        }

        private DsFormatosTableAdapters.PAR_COLUMNAS_IMPRESIONTableAdapter DaColumnasImpresion
        {
            get
            {
                if (daColumnasImpresion == null)
                    daColumnasImpresion = new DsFormatosTableAdapters.PAR_COLUMNAS_IMPRESIONTableAdapter();
                daColumnasImpresion.Connection.ConnectionString = v_conexion;
                return daColumnasImpresion;
            }
        }

        private DsFormatosTableAdapters.PAR_IMPRESORASTableAdapter DaImpresoras
        {
            get
            {
                if (daImpresoras == null)
                    daImpresoras = new DsFormatosTableAdapters.PAR_IMPRESORASTableAdapter();
                daImpresoras.Connection.ConnectionString = v_conexion;
                return daImpresoras;
            }
        }
        #endregion

        public Impresion()
        {

        }

        /// <summary>
        /// Resolves a configured printer name to an installed one by case-insensitive substring
        /// match. Each installed name is upper-cased, and the first one containing the upper-cased
        /// argument is returned upper-cased; for example, "cocina" matches an installed "Caja
        /// Cocina 2" and yields "CAJA COCINA 2".
        /// </summary>
        private string NombreImpresora(string p_impresora)
        {
            string nombre = "";
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                nombre = PrinterSettings.InstalledPrinters[i].ToUpper();
                if (nombre.IndexOf(p_impresora.ToUpper()) > -1)
                    break;
            }

            // The match is checked again after the loop because, when nothing matched, nombre
            // holds the last installed name, or stays empty if no printer is installed. Callers
            // recognise the failure by this message text, so the wording must not change.
            if (nombre.IndexOf(p_impresora.ToUpper()) > -1)
                return nombre;
            else
                throw new Exception("No se encontro la impresora " + p_impresora); 
        }

        /// <summary>
        /// Rebuilds Formato.Detalles and Formato.Lista from the line rows and column rows of format
        /// p_formato. Each line row becomes one DetalleImpresion keyed by its SECUENCIA, with its
        /// columns and the sequences of its child lines attached. Any error is rethrown as a plain
        /// Exception that carries only the original message.
        /// </summary>
        private void CargarFormato(long p_formato)
        {
            try
            {
                // Cleared first so that loading a format on an instance that has printed before
                // does not mix the lines of two formats.
                v_formato.Detalles.Clear();
                v_formato.Lista.Clear();

                DaFormatoImpresiones.FillFormato(dsFormato.PAR_FORMATO_IMPRESIONES, p_formato);
                DaColumnasFormato.FillColumnas(dsFormato.PAR_COLUMNAS_FORMATO, p_formato);
                DetalleImpresion detalle;
                Columna columna;
                DataView dvColumnas = new DataView();
                DataView dv = new DataView();
                DataView dvPadres = new DataView();

                // Three views over two tables: dv walks every format line, while dvPadres and
                // dvColumnas are refiltered for each line to find its children and its columns.
                dv.Table = dsFormato.PAR_FORMATO_IMPRESIONES;
                dvPadres.Table = dsFormato.PAR_FORMATO_IMPRESIONES;
                dvColumnas.Table = dsFormato.PAR_COLUMNAS_FORMATO;

                int columna_num = 1;
                int detalle_num = 1;

                foreach (DataRowView row in dv)
                {
                    // The ALINEACION column of a format line is cast to Orientacion, which
                    // ImprimirVariable uses to choose the row layout.
                    detalle = new DetalleImpresion(
                        Helpers.StringToInt(row["SECUENCIA"].ToString()),
                        (Orientacion)Helpers.StringToInt(row["ALINEACION"].ToString()),
                        Helpers.StringToLong(row["VARIABLE"].ToString()),
                        row["VALOR"].ToString(),
                        row["TIPO_LETRA"].ToString(),
                        Helpers.StringToFloat(row["TAMAÑO"].ToString()),
                        row["ATRIBUTOS"].ToString());
                    // A line is a child when LINEA_PADRE parses to a value above 0. The top-level
                    // walk skips child lines; they print only beneath each row of their parent.
                    detalle.Detalle = Helpers.StringToLong(row["LINEA_PADRE"].ToString(), -1) > 0;

                    
                        columna_num = 1;
                        // Columns belong to a line through SECUENCIA and are numbered from 1 in
                        // the order the view returns them. ImprimirVariable pairs column n with
                        // data column n-1 of each row, so a query's column order must match.
                        dvColumnas.RowFilter = "SECUENCIA = " + row["SECUENCIA"].ToString();
                        dvColumnas.RowStateFilter = DataViewRowState.CurrentRows; 
                        foreach (DataRowView rowc in dvColumnas)
                        {
                            columna = new Columna();
                            // Fields ending in E describe how the column header is drawn (font,
                            // size, alignment, width); the other fields describe the value.
                            columna.Alineacion = (Alineacion)Helpers.StringToInt(rowc["ALINEACION"].ToString());
                            columna.Ancho = Helpers.StringToFloat(rowc["ANCHO"].ToString());
                            columna.Atributos = rowc["ATRIBUTOS"].ToString();
                            columna.Encabezado = rowc["ENCABEZADO"].ToString();
                            columna.Lineas = Helpers.StringToInt(rowc["LINEAS"].ToString());
                            columna.Tamanno = Helpers.StringToFloat(rowc["TAMAÑO"].ToString());
                            columna.TipoLetra = rowc["TIPO_LETRA"].ToString();
                            columna.AlineacionE = (Alineacion)Helpers.StringToInt(rowc["ALINEACIONE"].ToString());
                            columna.AnchoE = Helpers.StringToFloat(rowc["ANCHOE"].ToString());
                            columna.AtributosE = rowc["ATRIBUTOSE"].ToString();
                            columna.TamannoE = Helpers.StringToFloat(rowc["TAMAÑOE"].ToString());
                            columna.TipoletraE = rowc["TIPO_LETRAE"].ToString();
                            detalle.Columnas.Add(columna_num++, columna);
                        }

                        detalle_num = 1;
                        // IsNull turns a missing parent into -1, so lines without a parent never
                        // match a sequence number. The children that match are stored as SECUENCIA
                        // strings numbered from 1.
                        dvPadres.RowFilter = "IsNull(LINEA_PADRE,-1) = " + row["SECUENCIA"].ToString();
                        dvPadres.RowStateFilter = DataViewRowState.CurrentRows;
                        if (dvPadres.Count > 0)
                        {
                            foreach (DataRowView rowp in dvPadres)
                            {
                                detalle.Detalles.Add(detalle_num++, rowp["SECUENCIA"].ToString());
                            }
                        }

                        // Detalles is keyed by the parsed sequence, and Lista holds the same
                        // values and is sorted below. Lines therefore print in ascending SECUENCIA
                        // order whatever order the rows came back in; rows 30, 10, 20 give Lista
                        // 10, 20, 30.
                        v_formato.Detalles.Add(Helpers.StringToInt(row["SECUENCIA"].ToString()), detalle);

                        v_formato.Lista.Add(Helpers.StringToInt(row["SECUENCIA"].ToString()));
                }
                v_formato.Lista.Sort();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Returns p_char repeated as many times as fits strictly inside p_ancho in p_fuente. A
        /// character is added only after the string plus that character measured narrower than the
        /// width, so the result is narrower than p_ancho and one more character would reach or pass
        /// it. The result is empty when even one character does not fit.
        /// </summary>
        private string Linea(string p_char, float p_ancho, Font p_fuente, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            string cadena = "";
            SizeF tamaño = g.MeasureString(cadena + p_char, p_fuente);
            while (tamaño.Width < p_ancho)
            {
                cadena += p_char;
                tamaño = g.MeasureString(cadena + p_char, p_fuente);
            }
            return cadena;
        }


        /// <summary>
        /// Takes the next printable line from p_texto: it moves words onto p_linea while the
        /// measured width stays within p_ancho, then returns true. It returns false only when
        /// p_texto is already empty, which ends the caller's loop. p_linea must be empty on entry
        /// because words are appended to it, and p_alto receives the height of the text as it stood
        /// on entry, which is one line unless the text holds line breaks.
        /// </summary>
        private bool ParsearTexto(ref string p_texto, ref string p_linea, float p_ancho, Font p_fuente, ref float p_alto, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            
            if (p_texto.Length == 0)
                return false;

            SizeF tamaño = g.MeasureString(p_texto, p_fuente);

            bool exit = false;
            int pos = 0;
            char[] SeparadoresPalabras = new char[] { ' ', '.', ',' };
            string linea = "";


            p_alto = tamaño.Height;

            // When the whole text fits, it becomes the line and p_texto is emptied, so the next
            // call returns false.
            if (tamaño.Width > p_ancho)
            {
                // Greedy word wrap. With a width that fits "uno dos" but not "uno dos tres", the
                // loop appends "uno " and "dos ", finds that "tres" would overflow, and stops.
                // After trimming, the line is "uno dos" and "tres" is left for the next call.
                while (!exit)
                {
                    // A word runs up to and including the first space, period or comma, so each
                    // separator stays with the word before it.
                    pos = p_texto.IndexOfAny(SeparadoresPalabras, 0);
                    // If there is no separator, the whole remaining text counts as one word (pos
                    // becomes Length-1 and then Length after the increment). A leading separator
                    // or a one-character remainder gives pos 0 and is taken as a one-character word.
                    if (pos < 0 && p_texto.Length > 0)
                        pos = p_texto.Length - 1;

                    if (pos >= 0)
                    {
                        pos++;
                        linea = p_texto.Substring(0, pos);
                        tamaño = g.MeasureString(p_linea + linea, p_fuente);
                        // The word does not fit next to what is already on the line.
                        if (tamaño.Width > p_ancho)
                        {
                            // A single word wider than the whole column is broken by hand.
                            // Characters move one at a time while the line plus the next character
                            // and a hyphen still measures narrower than the width; the hyphen is
                            // then added and the rest stays in p_texto for the next line.
                            if (p_linea.Length == 0)
                            {
                                tamaño = g.MeasureString(p_linea, p_fuente);
                                while (g.MeasureString(p_linea + p_texto.Substring(0, 1) + "-", p_fuente).Width < p_ancho)
                                {
                                    p_linea += p_texto.Substring(0, 1);
                                    p_texto = p_texto.Substring(1);
                                }
                                p_linea += "-";
                                exit = true;
                            }
                            else
                                exit = true;
                        }
                        else
                        {
                            // The word fits, so it moves from the text to the line and the loop
                            // tries the next word.
                            p_linea += linea;
                            p_texto = p_texto.Substring(pos);
                        }
                    }
                    else
                    {
                        // Reached when every word has been moved onto the line and p_texto is
                        // empty.
                        exit = true;
                    }
                    if (exit)
                    {
                        // Trimming drops the separator kept at the end of the last word and any
                        // leading space on the remaining text.
                        p_linea = p_linea.Trim();
                        p_texto = p_texto.Trim();
                    }
                }
            }
            else
            {
                p_linea = p_texto;
                p_texto = "";
            }
            return true;
        }


        /// <summary>
        /// Draws a value cell; the overload with p_encabezado true draws a header cell instead.
        /// </summary>
        private void ImprimirStringXY(string p_texto, float p_x, float p_y, Columna p_columna, PrintPageEventArgs e)
        {
            ImprimirStringXY(p_texto, p_x, p_y, p_columna, false, e);         
        }


        /// <summary>
        /// Draws p_texto at (p_x, p_y) wrapped to the column width, one line per ParsearTexto call,
        /// each line below the previous one by its measured height. It stops after p_columna.Lineas
        /// lines when that value is above 0 and drops any text left over. At the end it raises
        /// v_max_height to the height used; empty text draws nothing and adds no height.
        /// </summary>
        private void ImprimirStringXY(string p_texto, float p_x, float p_y, Columna p_columna, bool p_encabezado, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            string p_textoaimprimir = p_texto;
            string p_linea = "";
            float x = 0;
            float y = 0;
            float alto = 0;
            StringFormat fmt = new StringFormat();
            int lineas = 1;
            Font fuente;
            Alineacion alineacion;
            float ancho;

            // Header cells use the E fields of the column; value cells use the plain ones.
            if (p_encabezado)
            {
                fuente = new Font(p_columna.TipoletraE, p_columna.TamannoE);
                alineacion = p_columna.AlineacionE;
                ancho = p_columna.AnchoE;
            }
            else
            {
                fuente = new Font(p_columna.TipoLetra, p_columna.Tamanno);
                alineacion = p_columna.Alineacion;
                ancho = p_columna.Ancho;
            }

            while (ParsearTexto(ref p_textoaimprimir, ref p_linea, ancho, fuente, ref alto, e))
            {
                // x is the anchor passed to DrawString, and StringFormat aligns the text around
                // it: the left edge for Izquierda, the middle for Centro and the right edge for
                // Derecha. With p_x 5 and width 40, Centro gives 25 and Derecha gives 45. Any
                // other Alineacion value keeps the x of the previous line, 0 on the first line,
                // with the default near alignment.
                switch (alineacion)
                {
                    case Alineacion.Centro:
                        fmt.Alignment = StringAlignment.Center;
                        x = p_x + (ancho / 2);
                        break;
                    case Alineacion.Derecha:
                        fmt.Alignment = StringAlignment.Far;
                        x = p_x + ancho;
                        break;
                    case Alineacion.Izquierda:
                        fmt.Alignment = StringAlignment.Near;
                        x = p_x;
                        break;
                }

                g.DrawString(p_linea, fuente, Brushes.Black, x, p_y + y, fmt);
                // Cleared because ParsearTexto appends to the line it receives.
                p_linea = "";
                y += alto;
                // With Lineas 2, lineas becomes 2 after the first line and the loop goes on; after
                // the second line it becomes 3 and the loop stops.
                if (p_columna.Lineas > 0 && ++lineas > p_columna.Lineas)
                {
                    break;
                }
            }
            // This y is local and measures the height of this one cell; the field y is not moved
            // here.
            if (y > v_max_height)
                v_max_height = y;
        }


        /// <summary>
        /// Fills dt with the data for the line at position p_linea of Formato.Lista, using the
        /// query chosen by the line's Variable code, and returns whether the line should print. It
        /// returns false for child lines unless p_es_detalle is true, for code 517, and for any
        /// code without a case. Most queries take Formato.Llave1, and some also take Llave2 of the
        /// format or LLAVE2 from p_parametros.
        /// </summary>
        private bool CargarDetalle(int p_linea, DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dt, Hashtable p_parametros, bool p_es_detalle, PrintPageEventArgs e)
        {
            try
            {
                DetalleImpresion detalle = (DetalleImpresion)v_formato.Detalles[Helpers.StringToInt(v_formato.Lista[p_linea].ToString())];

                if (detalle.Detalle && !p_es_detalle)
                {
                    return false;
                }

                // Several codes share one query, such as 14 and 804, or 41 and 42.
                switch (detalle.Variable)
                {
                    case 1:
                        DaColumnasImpresion.FillTexto(dt, v_formato.CodigoFormato, detalle.Secuencia);
                        break;
                    case 2:
                        DaColumnasImpresion.FillVuelto(dt, v_formato.Llave1);
                        break;
                    case 4:
                        DaColumnasImpresion.FillSubtotal(dt, v_formato.Llave1);
                        break;
                    case 8:
                        DaColumnasImpresion.FillTotalCuenta(dt, v_formato.Llave1);
                        break;
                    // Builds one row of underscores as wide as the line's first column, drawn in
                    // that column's font, so such a line needs at least one column.
                    case 9:
                        {
                            Columna columna;
                            columna = (Columna)detalle.Columnas[1];
                            DaColumnasImpresion.FillDummy(dt, Linea("_", columna.Ancho, new Font(columna.TipoLetra, columna.Tamanno), e));
                            break;
                        }
                    // Produces one row holding only two spaces.
                    case 10:
                        DaColumnasImpresion.FillDummy(dt, "  ");
                        break;
                    case 11:
                        DaColumnasImpresion.FillMesa(dt, v_formato.Llave1);
                        break;
                    case 12:
                        DaColumnasImpresion.FillFecha(dt);
                        break;
                    case 13:
                        DaColumnasImpresion.FillPagado(dt, v_formato.Llave1);
                        break;
                    case 14:
                    case 804:
                        DaColumnasImpresion.FillNombreCliente(dt, v_formato.Llave1);
                        break;
                    case 15:
                    case 803:
                        DaColumnasImpresion.FillNitCliente(dt, v_formato.Llave1);
                        break;
                    case 16:
                    case 805:
                        DaColumnasImpresion.FillDireccionCliente(dt, v_formato.Llave1);
                        break;
                    case 17:
                    case 806:
                        DaColumnasImpresion.FillTelefonoCliente(dt, v_formato.Llave1);
                        break;
                    case 18:
                    case 801:
                        DaColumnasImpresion.FillResolucionFactura(dt, v_formato.Llave1);
                        break;
                    // The printed value is Formato.Impresora, which the print loop sets to the
                    // name of the printer being printed.
                    case 21:
                        DaColumnasImpresion.FillDummy(dt, v_formato.Impresora);
                        break;
                    case 22:
                    case 810:
                        DaColumnasImpresion.FillDetalleCuenta(dt, v_formato.Llave1);
                        break;
                    // Comanda queries also take the job timestamp v_fecha and the code of the
                    // printer currently being printed.
                    case 23:
                        DaColumnasImpresion.FillDetalleComanda(dt, v_formato.Llave1, v_fecha, v_formato.CodigoImpresora);
                        break;
                    // LLAVE2 comes from p_parametros, which only the child pass in
                    // ImprimirVariable supplies, using the parent row. SiguienteLinea passes null,
                    // so these codes work only on child lines.
                    case 25:
                    case 57:
                        DaColumnasImpresion.FillVariaciones(dt, v_formato.Llave1,Helpers.StringToLong(p_parametros["LLAVE2"].ToString()));
                        break;
                    case 30:
                        DaColumnasImpresion.FillVale(dt, v_formato.Llave1);
                        break;
                    case 31:
                        DaColumnasImpresion.FillClienteVale(dt, v_formato.Llave1);
                        break;
                    case 32:
                        DaColumnasImpresion.FillVencimientoVale(dt, v_formato.Llave1);
                        break;
                    case 33:
                        DaColumnasImpresion.FillEmisionVale(dt, v_formato.Llave1);
                        break;
                    case 34:
                        DaColumnasImpresion.FillMontoVale(dt, v_formato.Llave1);
                        break;
                    case 35:
                        DaColumnasImpresion.FillTotalLetrasVale(dt, v_formato.Llave1);
                        break;
                    case 40:
                        DaColumnasImpresion.FillDescuento(dt, v_formato.Llave1);
                        break;
                    case 41:
                        DaColumnasImpresion.FillUsuario(dt, v_formato.Llave1);
                        break;
                    case 42:
                        DaColumnasImpresion.FillUsuario(dt, v_formato.Llave1);
                        break;
                    case 44:
                        DaColumnasImpresion.FillDetalleCombosComanda(dt, v_formato.Llave1,Helpers.StringToLong(p_parametros["LLAVE2"].ToString()),v_fecha);
                        break;
                    case 47:
                        DaColumnasImpresion.FillPropina(dt, v_formato.Llave1);
                        break;
                    case 49:
                    case 809:
                        DaColumnasImpresion.FillTotalFactura(dt, v_formato.Llave1);
                        break;
                    case 56:
                        DaColumnasImpresion.FillNoOrden(dt, v_formato.Llave1);
                        break;
                    // Codes 145, 146 and 147 call the same query and differ only in the last
                    // argument: 1, 2 and 3.
                    case 145:
                        DaColumnasImpresion.FillDetalleComandaFase(dt, v_formato.Llave1, v_fecha, v_formato.CodigoImpresora, 1);
                        break;
                    case 146:
                        DaColumnasImpresion.FillDetalleComandaFase(dt, v_formato.Llave1, v_fecha, v_formato.CodigoImpresora, 2);
                        break;
                    case 147:
                        DaColumnasImpresion.FillDetalleComandaFase(dt, v_formato.Llave1, v_fecha, v_formato.CodigoImpresora, 3);
                        break;
                    case 500:
                        DaColumnasImpresion.FillPagadoRecibo(dt, v_formato.Llave1);
                        break;
                    // Code 517 never prints.
                    case 517:
                        return false;
                    case 802:
                        DaColumnasImpresion.FillFechaDocumento(dt, v_formato.Llave1);
                        break;
                    case 807:
                        DaColumnasImpresion.FillSubtotalFac(dt, v_formato.Llave1);
                        break;
                    case 808:
                        DaColumnasImpresion.FillDescuentoFac(dt, v_formato.Llave1);
                        break;
                    case 811:
                        DaColumnasImpresion.FillRangoResolucionFactura(dt, v_formato.Llave1);
                        break;
                    case 812:
                        DaColumnasImpresion.FillFechaResolucion(dt, v_formato.Llave1);
                        break;
                    case 813:
                        DaColumnasImpresion.FillFactura(dt, v_formato.Llave1);
                        break;
                    case 814:
                        DaColumnasImpresion.FillDetallePago(dt, v_formato.Llave1);
                        break;
                    case 815:
                        DaColumnasImpresion.FillPuntos(dt, v_formato.Llave1);
                        break;
                    case 816:
                        DaColumnasImpresion.FillTarjeta(dt, v_formato.Llave1);
                        break;
                    case 817:
                        DaColumnasImpresion.FillDescuentoLinea(dt, v_formato.Llave1, Helpers.StringToLong(p_parametros["LLAVE2"].ToString()));
                        break;
                    case 818:
                        DaColumnasImpresion.FillPrecioUnitario(dt, v_formato.Llave1, Helpers.StringToLong(p_parametros["LLAVE2"].ToString()));
                        break;
                    case 819:
                        DaColumnasImpresion.FillCajero(dt, v_formato.Llave1);
                        break;
                    case 820:
                        DaColumnasImpresion.FillMensajeDonacion(dt, v_formato.Llave1);
                        break;
                    case 821:
                        DaColumnasImpresion.FillResolucionNC(dt, v_formato.Llave1);
                        break;
                    case 822:
                        DaColumnasImpresion.FillRangoResolucionNC(dt, v_formato.Llave1);
                        break;
                    case 823:
                        DaColumnasImpresion.FillFechaResolucionNC(dt, v_formato.Llave1);
                        break;
                    case 824:
                        DaColumnasImpresion.FillTipoDevolucion(dt, v_formato.Llave1);
                        break;
                    case 825:
                        DaColumnasImpresion.FillDetallePagoRecibo(dt, v_formato.Llave1);
                        break;
                    case 826:
                        DaColumnasImpresion.FillPagadoRecibo(dt, v_formato.Llave1);
                        break;
                    case 827:
                        DaColumnasImpresion.FillVueltoRecibo(dt, v_formato.Llave1);
                        break;
                    case 828:
                        DaColumnasImpresion.FillMensajeDonacionRecibo(dt, v_formato.Llave1);
                        break;
                    case 829:
                        DaColumnasImpresion.FillFacturaNotaCredito(dt, v_formato.Llave1);
                        break;
                    case 830:
                        DaColumnasImpresion.FillFechaFacturaNC(dt, v_formato.Llave1);
                        break;
                    case 831:
                        DaColumnasImpresion.FillDetalleCuentaSImpSDesc(dt, v_formato.Llave1);                        
                        break;
                    case 832:
                        DaColumnasImpresion.FillImpuesto(dt, v_formato.Llave1);
                        break;
                    case 833:
                        DaColumnasImpresion.FillSubtotalSImpSDesc(dt, v_formato.Llave1);
                        break;
                    case 834:
                        DaColumnasImpresion.FillDescuento(dt, v_formato.Llave1);
                        break;
                    case 835:
                        DaColumnasImpresion.FillFacturasAbonadas(dt, v_formato.Llave1);
                        break;
                    case 836:
                        DaColumnasImpresion.FillSaldo(dt, v_formato.Llave1);
                        break;
                    case 837:
                        DaColumnasImpresion.FillVencimiento(dt, v_formato.Llave1);
                        break;
                    case 838:
                        DaColumnasImpresion.FillTotalContrasena(dt, v_formato.Llave1);
                        break;
                    case 840:
                        DaColumnasImpresion.FillDetalleCuentaSImpExc(dt, v_formato.Llave1);
                        break;
                    case 841:
                        DaColumnasImpresion.FillPagareDocto(dt, v_formato.Llave1);
                        break;
                    case 842:
                        DaColumnasImpresion.FillListaPrecios(dt, v_formato.Llave1);
                        break;
                    case 843:
                        DaColumnasImpresion.FillTasaCambioMBMA(dt, v_formato.Llave1);
                        break;
                    case 844:
                        DaColumnasImpresion.FillTotalDocMA(dt, v_formato.Llave1);
                        break;
                    case 845:
                        DaColumnasImpresion.FillDescuentoNetoFac(dt, v_formato.Llave1);
                        break;
                    case 846:
                        DaColumnasImpresion.FillLetrasDocto(dt, v_formato.Llave1);
                        break;
                    case 847:
                        DaColumnasImpresion.FillOriginalCopia(dt, v_formato.Llave1);
                        break;
                    case 848:
                        DaColumnasImpresion.FillObservacionesNombreSocio(dt, v_formato.Llave1);
                        break;
                    // Code 854 fills nothing but still returns true, so the line prints whatever
                    // dt already holds.
                    case 854:
                        break;
                    // These queries take both keys from the format, not from p_parametros.
                    case 860:
                        DaColumnasImpresion.FillGarantia(dt, v_formato.Llave1, v_formato.Llave2);
                        break;
                    case 861:
                        DaColumnasImpresion.FillSerieGarantia(dt, v_formato.Llave1, v_formato.Llave2);
                        break;
                    case 862:
                        DaColumnasImpresion.FillPlacaGarantia(dt, v_formato.Llave1, v_formato.Llave2);
                        break;
                    case 863:
                        DaColumnasImpresion.FillProductoGarantia(dt, v_formato.Llave1, v_formato.Llave2);
                        break;
                    case 870:
                        DaColumnasImpresion.FillDetalleDespacho(dt, v_formato.Llave1);
                        break;
                    case 871:
                        DaColumnasImpresion.FillEsApartado(dt, v_formato.Llave1);
                        break;
                    // Unknown codes are skipped without raising an error.
                    default:
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Advances v_linea to the next printable line and fills the shared line table for it; a
        /// line whose CargarDetalle returns false is skipped by recursing to the next one. Returns
        /// false once the end of Lista is passed, leaving v_linea on the last index. With Lista 10,
        /// 20, 30 where 20 is a child line, successive calls yield 10, then 30, then false.
        /// </summary>
        private bool SiguienteLinea(PrintPageEventArgs e)
        {
            if (v_linea < v_formato.Lista.Count - 1)
            {
               if (!CargarDetalle(++v_linea, dsFormato.PAR_COLUMNAS_IMPRESION, null, false, e))
                    return SiguienteLinea(e);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both shorter overloads end in the five-parameter form with p_es_detalle false, the mode
        /// used for top-level lines.
        /// </summary>
        private void ImprimirVariable(DetalleImpresion p_detalle, DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dt, PrintPageEventArgs e)
        {
            ImprimirVariable(p_detalle, dt, true, e);
        }

        private void ImprimirVariable(DetalleImpresion p_detalle, DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dt, bool p_encabezado, PrintPageEventArgs e)
        {
            ImprimirVariable(p_detalle, dt, true, false, e);
        }

        /// <summary>
        /// Draws the rows of dt for one line, starting at the current y and moving y down by each
        /// row's tallest cell. The layout follows the line's Orientacion. In Vertical layout each
        /// row can print the line's child lines beneath it, which recurses through CargarDetalle
        /// and this method with p_es_detalle true.
        /// </summary>
        private void ImprimirVariable(DetalleImpresion p_detalle, DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dt, bool p_encabezado, bool p_es_detalle, PrintPageEventArgs e)
        {
            // Scratch table for child lines. Each call has its own, so nested children do not
            // overwrite the rows their parent is iterating.
            DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dt1 = new DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable();

            // A child line prints only during the child pass.
            if (!p_detalle.Detalle || (p_detalle.Detalle & p_es_detalle))
            {
                switch (p_detalle.Orientacion)
                {
                    // Continuo: each cell draws the column header and the value joined as one
                    // string in the value font, and columns sit side by side, each Ancho wide.
                    // With margin 5 and widths 30 and 20, the cells start at x 5 and 35.
                    case Orientacion.Continuo:
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                x = v_formato.Papel.MargenDerecho;
                                v_max_height = 0;
                                // Column keys start at 1 and row indexes at 0, so column n shows
                                // data column n-1; a row with fewer data columns than the line has
                                // columns fails here.
                                for (int i = 0; i < p_detalle.Columnas.Count; i++)
                                {
                                    ImprimirStringXY(
                                        ((Columna)p_detalle.Columnas[i + 1]).Encabezado + row[i].ToString(),
                                        x,
                                        y,
                                        (Columna)p_detalle.Columnas[i + 1], e);
                                    x += ((Columna)p_detalle.Columnas[i + 1]).Ancho;
                                }
                                y += v_max_height;
                            }
                            break;
                        }
                    // Horizontal: each column draws its header in the header font, AnchoE wide,
                    // followed by its value, Ancho wide. With margin 5, AnchoE 15 and Ancho 25,
                    // the header starts at 5, the value at 20 and the next column's header at 45.
                    case Orientacion.Horizontal:
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                x = v_formato.Papel.MargenDerecho;
                                v_max_height = 0;
                                for (int i = 0; i < p_detalle.Columnas.Count; i++)
                                {
                                    ImprimirStringXY(
                                        ((Columna)p_detalle.Columnas[i + 1]).Encabezado,
                                        x,
                                        y,
                                        (Columna)p_detalle.Columnas[i + 1], true, e);
                                    x += ((Columna)p_detalle.Columnas[i + 1]).AnchoE;
                                    ImprimirStringXY(row[i].ToString(), x, y, (Columna)p_detalle.Columnas[i + 1], e);
                                    x += ((Columna)p_detalle.Columnas[i + 1]).Ancho;
                                }
                                y += v_max_height;
                            }
                            break;
                        }
                    case Orientacion.Vertical:
                        {
                            // Vertical prints nothing, not even its titles, when dt is empty.
                            if (dt.Rows.Count > 0)
                            {
                                // Attribute H prints the line's fixed Valor as a single title
                                // line, left aligned in the line's own font, in a column 100 mm
                                // wide.
                                if (p_detalle.Atributos.IndexOf("H") > -1)
                                {
                                    x = v_formato.Papel.MargenDerecho;
                                    v_max_height = 0;
                                    Columna columna = new Columna();
                                    columna.Alineacion = Alineacion.Izquierda;
                                    columna.Tamanno = p_detalle.Tamanno;
                                    columna.TipoLetra = p_detalle.TipoLetra;
                                    columna.Ancho = 100;
                                    columna.Lineas = 1;
                                    ImprimirStringXY(p_detalle.Valor,
                                        x,
                                        y,
                                        columna,
                                        e);
                                    y += v_max_height;
                                    
                                }

                                // Attribute Ch prints one row with every column's header before
                                // the data rows.
                                if (p_detalle.Atributos.IndexOf("Ch") > -1)
                                {
                                    x = v_formato.Papel.MargenDerecho;
                                    v_max_height = 0;
                                    for (int i = 0; i < p_detalle.Columnas.Count; i++)
                                    {
                                        ImprimirStringXY(
                                            ((Columna)p_detalle.Columnas[i + 1]).Encabezado,
                                            x,
                                            y,
                                            (Columna)p_detalle.Columnas[i + 1],
                                            true, e);
                                        x += ((Columna)p_detalle.Columnas[i + 1]).AnchoE;
                                    }
                                    y += v_max_height;
                                }


                                foreach (DataRow row in dt.Rows)
                                {
                                    x = v_formato.Papel.MargenDerecho;
                                    v_max_height = 0;
                                    for (int i = 0; i < p_detalle.Columnas.Count; i++)
                                    {
                                        ImprimirStringXY(row[i].ToString(),
                                            x,
                                            y,
                                            (Columna)p_detalle.Columnas[i + 1],
                                            e);
                                        x += ((Columna)p_detalle.Columnas[i + 1]).Ancho;
                                    }
                                    y += v_max_height;

                                    // The row's LLAVE2 column is handed to each child as the
                                    // parameter its query needs, so a line with children must have
                                    // a query that returns LLAVE2.
                                    Hashtable parametros = new Hashtable();

                                    for (int i = 0; i < p_detalle.Detalles.Count; i++)
                                    {
                                        parametros.Clear();
                                        parametros.Add("LLAVE2", row["LLAVE2"].ToString());
                                        
                                        // Cleared before each child is filled so that one child's
                                        // rows do not carry into the next.
                                        dt1.Clear();
                                        // Children are located by their position in Lista, which
                                        // holds the parsed sequence values, so the stored string
                                        // is parsed the same way before IndexOf.
                                        if (CargarDetalle(v_formato.Lista.IndexOf(
                                            Helpers.StringToInt(p_detalle.Detalles[i + 1].ToString())), dt1, parametros, true, e))
                                        {
                                            DetalleImpresion det = (DetalleImpresion)v_formato.Detalles[Helpers.StringToInt(
                                                p_detalle.Detalles[i + 1].ToString())];
                                            ImprimirVariable(det, dt1, false, true, e);
                                        }
                                    }
                                }
                                
                            }
                            break;
                        }
                }
            }
        }


        /// <summary>
        /// Handles one page: it switches units to millimetres, restarts the line walk and prints
        /// every top-level line in sequence order. It relies on IniciarParametros having set y for
        /// this copy. HasMorePages stays at its default false, so each Print call produces a single
        /// page.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            v_linea = -1;

            while (SiguienteLinea(e))
            {
                DetalleImpresion detalle = (DetalleImpresion)v_formato.Detalles[Helpers.StringToInt(v_formato.Lista[v_linea].ToString())];
                // CargarDetalle already refuses child lines in this walk, so only top-level lines
                // reach ImprimirVariable here.
                if (!detalle.Detalle)
                    ImprimirVariable(detalle, dsFormato.PAR_COLUMNAS_IMPRESION, e);
            }
        }

        /// <summary>
        /// Prepares one copy by restarting the line walk and placing y at the top margin. It must
        /// run before each Print, because the page handler resets only v_linea.
        /// </summary>
        private void IniciarParametros()
        {
            v_linea = -1;
            x = this.Formato.Papel.MargenIzquierdo;
            y = this.Formato.Papel.MargenSuperior;
        }

        /// <summary>
        /// Runs once per printer after its copies: documents are updated by Llave1, and comandas by
        /// printer code and Llave1; Vales and other types update nothing.
        /// </summary>
        private void TerminarImpresion()
        {
            try
            {
                switch (v_formato.TipoFormato)
                {
                    case TipoFormato.Documentos:
                        DaFormatoImpresiones.UpdateDocumento(this.Formato.Llave1);
                        break;
                    case TipoFormato.Comanda:
                        DaFormatoImpresiones.UpdateComanda(this.Formato.CodigoImpresora, this.Formato.Llave1);
                        break;
                    case TipoFormato.Vales:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints the current Formato: loads its lines, builds the printer list for its type, and
        /// for each printer prints Formato.Copias copies and then calls TerminarImpresion.
        /// </summary>
        public void ImprimirDocumento()
        {
            try
            {
                ArrayList impresoras = new ArrayList();
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                CargarFormato(Formato.CodigoFormato);
                // The driver is asked for one copy; extra copies come from the loop below calling
                // Print once per copy, which also runs the line queries again each time.
                pd.PrinterSettings.Copies = 1;

                // Documents and Vales go to the one printer named in Formato, or to the default
                // printer when no name is set. Comandas go to every printer returned for Llave1.
                // Any other type leaves the list empty and prints nothing.
                switch (this.Formato.TipoFormato)
                {
                    case TipoFormato.Documentos:
                        impresoras.Add(new Impresora(v_formato.CodigoImpresora, v_formato.Impresora == null ? "" : v_formato.Impresora));
                        break;
                    case TipoFormato.Vales:
                        impresoras.Add(new Impresora(v_formato.CodigoImpresora, v_formato.Impresora == null ? "" : v_formato.Impresora));
                        break;
                    case TipoFormato.Comanda:
                        // The timestamp is read once so that every comanda printer in this job
                        // queries with the same value.
                        v_fecha = DaColumnasImpresion.Sysdate();
                        // Constraint checks on the dataset are turned off before the printer rows
                        // are loaded.
                        dsFormato.EnforceConstraints = false;
                        DaImpresoras.FillImpresorasComanda(dsFormato.PAR_IMPRESORAS, this.Formato.Llave1);                        
                        foreach (DataRow row in dsFormato.PAR_IMPRESORAS.Rows)
                        {
                            impresoras.Add(new Impresora(Helpers.StringToLong(row["IMPRESORA"].ToString()), row["NOMBRE"].ToString()));
                        }
                        break;
                }

                for (int j = 0; j < impresoras.Count; j++)
                {
                    v_copia = 0;
                    try
                    {
                        Impresora impre = (Impresora)impresoras[j];
                        // A named printer must match an installed one through NombreImpresora, and
                        // its name is stored in Formato.Impresora for code 21. An empty name sets
                        // PrinterName to null, which selects the system default printer.
                        if (impre.Nombre.Length > 0)
                        {
                            Formato.Impresora = impre.Nombre;
                            pd.PrinterSettings.PrinterName = NombreImpresora(impre.Nombre);
                        }
                        else
                            pd.PrinterSettings.PrinterName = null;

                        // Formato.CodigoImpresora is set to this printer before each Print because
                        // the comanda queries and TerminarImpresion read it. With Copias 0,
                        // nothing prints and the code of the previous printer stays in place.
                        for (int i = 0; i < Formato.Copias; i++)
                        {
                            IniciarParametros();
                            this.Formato.CodigoImpresora = impre.CodigoImpresora;
                            pd.Print();
                            v_copia++;
                        }

                        TerminarImpresion();
                    }
                    catch (Exception ex)
                    {
                        // A comanda printer that is not installed is skipped, and
                        // TerminarImpresion is not called for it. For documents and vales, and for
                        // any other error, the exception is rethrown and later printers are not
                        // tried.
                        if (ex.Message.IndexOf("No se encontro la impresora") > -1)
                            switch (this.Formato.TipoFormato)
                            {
                                case TipoFormato.Comanda:
                                    break;
                                case TipoFormato.Vales:
                                    throw new Exception(ex.Message, ex);
                    
                                case TipoFormato.Documentos:
                                    throw new Exception(ex.Message, ex);
                             
                            }
                        else
                            throw new Exception(ex.Message, ex);
                    }
                }
              
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Follows the same flow as ImprimirDocumento, except that the dataset's constraint checks
        /// are left unchanged before the comanda printers are loaded.
        /// </summary>
        public void ImprimirFacturaMedianteVariables()
        {
            try
            {
                ArrayList impresoras = new ArrayList();
                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                CargarFormato(Formato.CodigoFormato);
                pd.PrinterSettings.Copies = 1;

                switch (this.Formato.TipoFormato)
                {
                    case TipoFormato.Documentos:
                        impresoras.Add(new Impresora(v_formato.CodigoImpresora, v_formato.Impresora == null ? "" : v_formato.Impresora));
                        break;
                    case TipoFormato.Vales:
                        impresoras.Add(new Impresora(v_formato.CodigoImpresora, v_formato.Impresora == null ? "" : v_formato.Impresora));
                        break;
                    case TipoFormato.Comanda:
                        v_fecha = DaColumnasImpresion.Sysdate();
                        DaImpresoras.FillImpresorasComanda(dsFormato.PAR_IMPRESORAS, this.Formato.Llave1);
                        foreach (DataRow row in dsFormato.PAR_IMPRESORAS.Rows)
                        {
                            impresoras.Add(new Impresora(Helpers.StringToLong(row["IMPRESORA"].ToString()), row["NOMBRE"].ToString()));
                        }
                        break;
                }

                for (int j = 0; j < impresoras.Count; j++)
                {
                    v_copia = 0;
                    try
                    {
                        Impresora impre = (Impresora)impresoras[j];
                        if (impre.Nombre.Length > 0)
                        {
                            Formato.Impresora = impre.Nombre;
                            pd.PrinterSettings.PrinterName = NombreImpresora(impre.Nombre);
                        }
                        else
                            pd.PrinterSettings.PrinterName = null;

                        for (int i = 0; i < Formato.Copias; i++)
                        {
                            IniciarParametros();
                            this.Formato.CodigoImpresora = impre.CodigoImpresora;
                            pd.Print();
                            v_copia++;
                        }

                        TerminarImpresion();
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.IndexOf("No se encontro la impresora") > -1)
                            switch (this.Formato.TipoFormato)
                            {
                                case TipoFormato.Comanda:
                                    break;
                                case TipoFormato.Vales:
                                    throw new Exception(ex.Message, ex);

                                case TipoFormato.Documentos:
                                    throw new Exception(ex.Message, ex);

                            }
                        else
                            throw new Exception(ex.Message, ex);
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies the request fields of Formato into a MensajeImpresion, and SetMensajeImpresion
        /// does the reverse. A message round-trips the type, printer name, keys, format code and
        /// copy count, but not the printer code.
        /// </summary>
        public MensajeImpresion GetMensajeImpresion()
        {
            MensajeImpresion p = new MensajeImpresion();
            p.TipoFormato = this.Formato.TipoFormato;
            p.Impresora = this.Formato.Impresora;
            p.Llave1 = this.Formato.Llave1;
            p.Llave2 = this.Formato.Llave2;
            p.Llave3 = this.Formato.Llave3;
            p.Formato = this.Formato.CodigoFormato;
            p.Copias = this.Formato.Copias;
            
            return p;
        }

        /// <summary>
        /// Writes through the Formato getter, so on a new instance it also creates the format; call
        /// it before a print method.
        /// </summary>
        public void SetMensajeImpresion(MensajeImpresion p_mensaje)
        {
            this.Formato.TipoFormato = p_mensaje.TipoFormato;
            this.Formato.Impresora = p_mensaje.Impresora;
            this.Formato.Llave1 = p_mensaje.Llave1;
            this.Formato.Llave2 = p_mensaje.Llave2;
            this.Formato.Llave3 = p_mensaje.Llave3;
            this.Formato.CodigoFormato = p_mensaje.Formato;
            this.Formato.Copias = p_mensaje.Copias;
        }

        /// <summary>
        /// Pairs a printer code with a configured name for the print loop; an empty name means the
        /// default printer is used.
        /// </summary>
        private class Impresora
        {
            private long codigoimpresora;
            private string nombre;

            public long CodigoImpresora
            {
                get { return codigoimpresora; }
                set { codigoimpresora = value; }
            }
            public string Nombre
            {
                get { return nombre; }
                set { nombre = value; }
            }
            
            public Impresora(long p_impresora, string p_nombre)
            {
                codigoimpresora = p_impresora;
                nombre = p_nombre;
            }
        }
    }
}
