/*
 * Reads print formats and their values from Oracle with no SQL written in the program. Every
 * public method names a query, and the base class looks up that query's text in the CG_QUERIES
 * catalogue and runs it with the arguments bound by name. Each call opens the adapter's
 * connection, reads the query text, runs it on that same connection and closes it in a finally
 * block, so the connection must have a connection string and be closed whenever a method is
 * called. Subclasses only supply the table name that prefixes the query name. The format, column
 * and printer adapters describe a format, and the PAR_COLUMNAS_IMPRESION adapter fills its values.
 */
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;

namespace Impresion.DsFormatosTableAdapters
{
    /// <summary>
    /// What the table adapters of DsFormatos share: the connection Impresion sets, and the running of a
    /// named query of the catalogue (CG_QUERIES, DALMODULE 'Impresion', QUERYNAME "TABLE.Method") with
    /// the method's arguments bound by name. Fill methods clear the table first and return the rows read.
    /// </summary>
    public abstract class CatalogoTableAdapter : Component
    {
        /// <summary>
        /// Created without a connection string, so Open fails until Connection is set to a usable
        /// one. Several adapters may be given the same object; since every call opens and closes
        /// it, calls on adapters that share it must not overlap, because opening an already open
        /// OracleConnection throws.
        /// </summary>
        private OracleConnection connection = new OracleConnection();

        public OracleConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        /// <summary>
        /// Prefix of every query name this adapter looks up: for PAR_COLUMNAS_IMPRESION and method
        /// FillMesa the catalogue row searched is "PAR_COLUMNAS_IMPRESION.FillMesa". It must match
        /// the QUERYNAME values exactly, since the lookup is an equality test.
        /// </summary>
        protected abstract string Tabla { get; }

        /// <summary>
        /// Needs the connection already open, because both the lookup and the returned command use
        /// it; every caller opens it first. Each call makes two round trips: one here to read the
        /// query text, and one when the caller runs the returned command.
        /// </summary>
        private OracleCommand Comando(string p_metodo, object[] p_parametros)
        {
            OracleCommand consulta = new OracleCommand("SELECT QUERY FROM CG_QUERIES WHERE DALMODULE = 'Impresion' AND QUERYNAME = :QUERYNAME", connection);
            consulta.Parameters.AddWithValue("QUERYNAME", Tabla + "." + p_metodo);
            // ExecuteScalar yields null when no catalogue row matches, and that is turned into an
            // exception naming the query. A missing or misspelled method name therefore fails at
            // run time, not at compile time.
            object sql = consulta.ExecuteScalar();
            if (sql == null)
                throw new System.Exception("No existe la consulta " + Tabla + "." + p_metodo);
            OracleCommand comando = new OracleCommand(sql.ToString(), connection);
            // Arguments come in pairs, name then value: ("DOCUMENTO", 42L, "LINEA", 3L) binds
            // :DOCUMENTO to 42 and :LINEA to 3. With no arguments the loop does not run. An odd
            // count reads past the end and throws IndexOutOfRangeException, and a name that is not
            // a string throws InvalidCastException. The names must match the bind variables in the
            // stored text.
            for (int i = 0; i < p_parametros.Length; i += 2)
                comando.Parameters.AddWithValue((string)p_parametros[i], p_parametros[i + 1]);
            return comando;
        }

        /// <summary>
        /// Replaces the table's rows with what the stored query returns and gives the number of
        /// rows added, which is zero when nothing matches.
        /// </summary>
        protected int Llenar(DataTable p_tabla, string p_metodo, params object[] p_parametros)
        {
            connection.Open();
            try
            {
                // The table is cleared before the query is looked up, so if the lookup or the
                // query throws, the table is left empty rather than holding the previous result.
                // Without the clear, Fill would add the new rows to, or merge them with, the rows
                // already there.
                p_tabla.Clear();
                // Fill leaves a connection open if it was already open when called, which is why
                // the finally block closes it.
                return new OracleDataAdapter(Comando(p_metodo, p_parametros)).Fill(p_tabla);
            }
            finally
            {
                // Closing in finally keeps the connection closed after a failure too, so the next
                // call's Open does not throw.
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no row;
        /// converting the value is left to the caller.
        /// </summary>
        protected object Valor(string p_metodo, params object[] p_parametros)
        {
            connection.Open();
            try
            {
                return Comando(p_metodo, p_parametros).ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Runs a non-query statement and returns the number of rows affected, as the database
        /// reports it.
        /// </summary>
        protected int Ejecutar(string p_metodo, params object[] p_parametros)
        {
            connection.Open();
            try
            {
                return Comando(p_metodo, p_parametros).ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }
        }
    }

    public class PAR_FORMATO_IMPRESIONESTableAdapter : CatalogoTableAdapter
    {
        protected override string Tabla { get { return "PAR_FORMATO_IMPRESIONES"; } }

        /// <summary>
        /// The public methods are virtual, so a derived adapter can replace any single query. Each
        /// passes its method name as text, and that text, not the C# name, selects the catalogue
        /// row.
        /// </summary>
        public virtual int FillFormato(DsFormatos.PAR_FORMATO_IMPRESIONESDataTable dataTable, long FORMATO) { return Llenar(dataTable, "FillFormato", "FORMATO", FORMATO); }
        /// <summary>
        /// Returns the number of rows the stored statement changed; what it sets lives entirely in
        /// the catalogue text, keyed only by DOCUMENTO.
        /// </summary>
        public virtual int UpdateDocumento(long DOCUMENTO) { return Ejecutar("UpdateDocumento", "DOCUMENTO", DOCUMENTO); }
        /// <summary>
        /// Binds IMPRESORA and DOCUMENTO; the order of the pairs does not matter, since binding is
        /// by name.
        /// </summary>
        public virtual int UpdateComanda(long IMPRESORA, long DOCUMENTO) { return Ejecutar("UpdateComanda", "IMPRESORA", IMPRESORA, "DOCUMENTO", DOCUMENTO); }
    }

    public class PAR_COLUMNAS_FORMATOTableAdapter : CatalogoTableAdapter
    {
        protected override string Tabla { get { return "PAR_COLUMNAS_FORMATO"; } }

        /// <summary>
        /// Fills one row for each column of the format, the kind of row each Columna describes.
        /// </summary>
        public virtual int FillColumnas(DsFormatos.PAR_COLUMNAS_FORMATODataTable dataTable, long FORMATO) { return Llenar(dataTable, "FillColumnas", "FORMATO", FORMATO); }
    }

    public class PAR_IMPRESORASTableAdapter : CatalogoTableAdapter
    {
        protected override string Tabla { get { return "PAR_IMPRESORAS"; } }

        /// <summary>
        /// Keyed only by DOCUMENTO; the rows are the printers the stored query returns for that
        /// document.
        /// </summary>
        public virtual int FillImpresorasComanda(DsFormatos.PAR_IMPRESORASDataTable dataTable, long DOCUMENTO) { return Llenar(dataTable, "FillImpresorasComanda", "DOCUMENTO", DOCUMENTO); }
    }

    /// <summary>
    /// The values of the format lines: each Fill reads one variable of a document (Llave1) into the
    /// columns VALOR1..VALOR6, in the order of the line's columns, and LLAVE2 (the key its child lines
    /// take) where the line has rows of its own.
    /// </summary>
    public class PAR_COLUMNAS_IMPRESIONTableAdapter : CatalogoTableAdapter
    {
        protected override string Tabla { get { return "PAR_COLUMNAS_IMPRESION"; } }

        /// <summary>
        /// Shortcut for queries keyed only by the document number, used by every Fill method from
        /// FillCajero on. Linea adds the line number for per-line queries.
        /// </summary>
        private int Documento(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, string metodo, long DOCUMENTO) { return Llenar(dataTable, metodo, "DOCUMENTO", DOCUMENTO); }
        private int Linea(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, string metodo, long DOCUMENTO, long LINEA) { return Llenar(dataTable, metodo, "DOCUMENTO", DOCUMENTO, "LINEA", LINEA); }

        /// <summary>
        /// Valor returns null when the stored query gives no row, and ToString then throws
        /// NullReferenceException. Otherwise the text depends on the type the stored query returns.
        /// </summary>
        public virtual string Sysdate() { return Valor("Sysdate").ToString(); }
        /// <summary>
        /// The only Fill with no arguments, so its stored text must not use bind variables, since
        /// none are bound.
        /// </summary>
        public virtual int FillFecha(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable) { return Llenar(dataTable, "FillFecha"); }
        public virtual int FillDummy(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, string TEXTO) { return Llenar(dataTable, "FillDummy", "TEXTO", TEXTO); }
        /// <summary>
        /// SECUENCIA is passed as an int while the other keys here are long; both bind as given.
        /// </summary>
        public virtual int FillTexto(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long FORMATO, int SECUENCIA) { return Llenar(dataTable, "FillTexto", "FORMATO", FORMATO, "SECUENCIA", SECUENCIA); }
        /// <summary>
        /// FECHA is bound as a string, so any conversion to a date happens inside the stored SQL,
        /// and the text must be in the form that SQL expects.
        /// </summary>
        public virtual int FillDetalleComanda(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, string FECHA, long IMPRESORA) { return Llenar(dataTable, "FillDetalleComanda", "DOCUMENTO", DOCUMENTO, "FECHA", FECHA, "IMPRESORA", IMPRESORA); }
        /// <summary>
        /// Same keys as FillDetalleComanda plus FASE, but a separate catalogue row, so the two
        /// queries can differ freely.
        /// </summary>
        public virtual int FillDetalleComandaFase(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, string FECHA, long IMPRESORA, int FASE) { return Llenar(dataTable, "FillDetalleComandaFase", "DOCUMENTO", DOCUMENTO, "FECHA", FECHA, "IMPRESORA", IMPRESORA, "FASE", FASE); }
        /// <summary>
        /// Binds LINEA alongside DOCUMENTO and FECHA; the pairs may come in any order because they
        /// bind by name.
        /// </summary>
        public virtual int FillDetalleCombosComanda(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long LINEA, string FECHA) { return Llenar(dataTable, "FillDetalleCombosComanda", "DOCUMENTO", DOCUMENTO, "LINEA", LINEA, "FECHA", FECHA); }
        /// <summary>
        /// These three go through Linea, which binds DOCUMENTO and LINEA, so each reads values for
        /// one line of the document.
        /// </summary>
        public virtual int FillVariaciones(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long LINEA) { return Linea(dataTable, "FillVariaciones", DOCUMENTO, LINEA); }
        public virtual int FillDescuentoLinea(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long LINEA) { return Linea(dataTable, "FillDescuentoLinea", DOCUMENTO, LINEA); }
        public virtual int FillPrecioUnitario(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long LINEA) { return Linea(dataTable, "FillPrecioUnitario", DOCUMENTO, LINEA); }
        /// <summary>
        /// The GARANTIA queries take the document and a GARANTIA number. Each is its own catalogue
        /// row even though the keys are the same.
        /// </summary>
        public virtual int FillGarantia(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long GARANTIA) { return Llenar(dataTable, "FillGarantia", "DOCUMENTO", DOCUMENTO, "GARANTIA", GARANTIA); }
        public virtual int FillSerieGarantia(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long GARANTIA) { return Llenar(dataTable, "FillSerieGarantia", "DOCUMENTO", DOCUMENTO, "GARANTIA", GARANTIA); }
        public virtual int FillPlacaGarantia(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long GARANTIA) { return Llenar(dataTable, "FillPlacaGarantia", "DOCUMENTO", DOCUMENTO, "GARANTIA", GARANTIA); }
        public virtual int FillProductoGarantia(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO, long GARANTIA) { return Llenar(dataTable, "FillProductoGarantia", "DOCUMENTO", DOCUMENTO, "GARANTIA", GARANTIA); }
        /// <summary>
        /// The VALE queries are keyed by VALE alone, with no DOCUMENTO bound.
        /// </summary>
        public virtual int FillVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillVale", "VALE", VALE); }
        public virtual int FillClienteVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillClienteVale", "VALE", VALE); }
        public virtual int FillVencimientoVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillVencimientoVale", "VALE", VALE); }
        public virtual int FillEmisionVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillEmisionVale", "VALE", VALE); }
        public virtual int FillMontoVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillMontoVale", "VALE", VALE); }
        public virtual int FillTotalLetrasVale(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long VALE) { return Llenar(dataTable, "FillTotalLetrasVale", "VALE", VALE); }
        /// <summary>
        /// From here on, each method differs only in its query name. Adding one means adding a
        /// CG_QUERIES row named "PAR_COLUMNAS_IMPRESION.&lt;method&gt;" under DALMODULE 'Impresion'
        /// that uses :DOCUMENTO, plus a line here that passes exactly that name.
        /// </summary>
        public virtual int FillCajero(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillCajero", DOCUMENTO); }
        public virtual int FillDescuento(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDescuento", DOCUMENTO); }
        public virtual int FillDescuentoFac(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDescuentoFac", DOCUMENTO); }
        public virtual int FillDescuentoNetoFac(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDescuentoNetoFac", DOCUMENTO); }
        public virtual int FillDetalleCuenta(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetalleCuenta", DOCUMENTO); }
        public virtual int FillDetalleCuentaSImpExc(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetalleCuentaSImpExc", DOCUMENTO); }
        public virtual int FillDetalleCuentaSImpSDesc(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetalleCuentaSImpSDesc", DOCUMENTO); }
        public virtual int FillDetalleDespacho(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetalleDespacho", DOCUMENTO); }
        public virtual int FillDetallePago(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetallePago", DOCUMENTO); }
        public virtual int FillDetallePagoRecibo(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDetallePagoRecibo", DOCUMENTO); }
        public virtual int FillDireccionCliente(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillDireccionCliente", DOCUMENTO); }
        public virtual int FillEsApartado(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillEsApartado", DOCUMENTO); }
        public virtual int FillFactura(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFactura", DOCUMENTO); }
        public virtual int FillFacturaNotaCredito(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFacturaNotaCredito", DOCUMENTO); }
        public virtual int FillFacturasAbonadas(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFacturasAbonadas", DOCUMENTO); }
        public virtual int FillFechaDocumento(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFechaDocumento", DOCUMENTO); }
        public virtual int FillFechaFacturaNC(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFechaFacturaNC", DOCUMENTO); }
        public virtual int FillFechaResolucion(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFechaResolucion", DOCUMENTO); }
        public virtual int FillFechaResolucionNC(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillFechaResolucionNC", DOCUMENTO); }
        public virtual int FillImpuesto(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillImpuesto", DOCUMENTO); }
        public virtual int FillLetrasDocto(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillLetrasDocto", DOCUMENTO); }
        public virtual int FillListaPrecios(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillListaPrecios", DOCUMENTO); }
        public virtual int FillMensajeDonacion(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillMensajeDonacion", DOCUMENTO); }
        public virtual int FillMensajeDonacionRecibo(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillMensajeDonacionRecibo", DOCUMENTO); }
        public virtual int FillMesa(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillMesa", DOCUMENTO); }
        public virtual int FillNitCliente(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillNitCliente", DOCUMENTO); }
        public virtual int FillNoOrden(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillNoOrden", DOCUMENTO); }
        public virtual int FillNombreCliente(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillNombreCliente", DOCUMENTO); }
        public virtual int FillObservacionesNombreSocio(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillObservacionesNombreSocio", DOCUMENTO); }
        /// <summary>
        /// As with every Fill, a document with no matching rows leaves the table empty and returns
        /// zero rather than throwing; only a missing catalogue row throws.
        /// </summary>
        public virtual int FillOriginalCopia(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillOriginalCopia", DOCUMENTO); }
        public virtual int FillPagado(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillPagado", DOCUMENTO); }
        public virtual int FillPagadoRecibo(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillPagadoRecibo", DOCUMENTO); }
        public virtual int FillPagareDocto(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillPagareDocto", DOCUMENTO); }
        public virtual int FillPropina(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillPropina", DOCUMENTO); }
        public virtual int FillPuntos(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillPuntos", DOCUMENTO); }
        public virtual int FillRangoResolucionFactura(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillRangoResolucionFactura", DOCUMENTO); }
        public virtual int FillRangoResolucionNC(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillRangoResolucionNC", DOCUMENTO); }
        public virtual int FillResolucionFactura(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillResolucionFactura", DOCUMENTO); }
        public virtual int FillResolucionNC(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillResolucionNC", DOCUMENTO); }
        public virtual int FillSaldo(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillSaldo", DOCUMENTO); }
        public virtual int FillSubtotal(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillSubtotal", DOCUMENTO); }
        public virtual int FillSubtotalFac(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillSubtotalFac", DOCUMENTO); }
        /// <summary>
        /// FillSubtotal, FillSubtotalFac and FillSubtotalSImpSDesc are separate catalogue rows;
        /// nothing here relates them, and choosing among them is up to the caller.
        /// </summary>
        public virtual int FillSubtotalSImpSDesc(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillSubtotalSImpSDesc", DOCUMENTO); }
        public virtual int FillTarjeta(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTarjeta", DOCUMENTO); }
        public virtual int FillTasaCambioMBMA(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTasaCambioMBMA", DOCUMENTO); }
        public virtual int FillTelefonoCliente(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTelefonoCliente", DOCUMENTO); }
        public virtual int FillTipoDevolucion(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTipoDevolucion", DOCUMENTO); }
        public virtual int FillTotalContrasena(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTotalContrasena", DOCUMENTO); }
        public virtual int FillTotalCuenta(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTotalCuenta", DOCUMENTO); }
        public virtual int FillTotalDocMA(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTotalDocMA", DOCUMENTO); }
        public virtual int FillTotalFactura(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillTotalFactura", DOCUMENTO); }
        public virtual int FillUsuario(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillUsuario", DOCUMENTO); }
        public virtual int FillVencimiento(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillVencimiento", DOCUMENTO); }
        public virtual int FillVuelto(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillVuelto", DOCUMENTO); }
        public virtual int FillVueltoRecibo(DsFormatos.PAR_COLUMNAS_IMPRESIONDataTable dataTable, long DOCUMENTO) { return Documento(dataTable, "FillVueltoRecibo", DOCUMENTO); }
    }
}
