/*
 * Builds one Oracle data adapter for each of six tables when a PDV module is constructed, each one
 * through TableAdapters.Create on the module's cnn connection. Every adapter gets the table name,
 * its key columns and the columns it writes. Insert binds every listed column. Update sets them
 * all, keys included. Update and delete find the row by the key values it had when loaded.
 */
using System.Data.OracleClient;

namespace RallaTor.DAL.Oracle.PDV
{
    /// <summary>
    /// DAL module PDV: its named queries are the CG_QUERIES rows of DALMODULE 'PDV'; the tables of
    /// DsPDV that the sale, receipt and voucher jobs save go through these adapters.
    /// </summary>
    public class PDV : OracleDAL
    {
        public OracleDataAdapter adpWMS_DOCUMENTOS;
        public OracleDataAdapter adpWMS_SKUS_X_DOCUMENTO;
        public OracleDataAdapter adpWMS_SOCIOS;
        public OracleDataAdapter adpDOC_ABONO_DOCUMENTOS;
        public OracleDataAdapter adpWMS_PAGO_DOCUMENTOS;
        public OracleDataAdapter adpDOC_VALES;

        /// <summary>
        /// The adapters are set only here, so each public field stays null until this constructor
        /// has run. Every adapter is bound to the same cnn, so all of their commands run on one
        /// connection.
        /// </summary>
        public PDV()
        {
            // The single key DOCUMENTO becomes WHERE DOCUMENTO = :Original_DOCUMENTO, bound to the
            // row's original version. An update that changes DOCUMENTO therefore still finds the
            // stored row and writes the new value through SET.
            adpWMS_DOCUMENTOS = TableAdapters.Create(cnn, "WMS_DOCUMENTOS", new string[] { "DOCUMENTO" }, new string[] {
                "DOCUMENTO", "SOCIO", "USUARIO1", "DIRECCION2", "TARJETA1", "OBSERVACIONES", "TOTAL", "IMPRESIONES",
                "GRID_POS", "SOCIO_FACTURA", "DOCUMENTO_PADRE", "TRANSPORTISTA", "FECHA_EMISION", "SERIE",
                "NO_DOCUMENTO", "TIPO_DOCUMENTO", "SITUACION", "CREADO_POR", "SUBTIPO_DOCUMENTO",
                "FORMATO_NOTA_CREDITO", "APROBACION2", "ENGANCHE", "CUOTAS", "ULTIMA_CUOTA", "FECHA_PRIMERA_CUOTA",
                "CANTIDAD_PAGOS", "SUBTIPO_PAGO", "PORCENTAJE_INTERES", "ESCENARIO_FINANCIERA", "SOCIO_AVALISTA",
                "FECHA_VENCIMIENTO", "CAJA", "JORNADA", "SALDO", "TIPO_PAGO", "DIRECCION1", "DIRECCION3", "REGION1",
                "REGION2", "REGION3", "TIPO_ENTREGA", "FECHA_ENTREGA", "APARTADO", "PUNTOS" });
            adpWMS_SKUS_X_DOCUMENTO = TableAdapters.Create(cnn, "WMS_SKUS_X_DOCUMENTO", new string[] { "DOCUMENTO", "LINEA" }, new string[] {
                "DOCUMENTO", "LINEA", "LINEA_PADRE", "SKU", "COSTO_PROMEDIO", "PRECIO_UNITARIO", "IMPUESTO",
                "CANTIDAD", "SITUACION_SKU", "CREADO_POR", "LINEA_PADRE2", "NO_INTERFAZAR", "DOCUMENTO_PADRE3",
                "LINEA_PADRE3", "VALE", "DESCUENTO", "BODEGA", "BODEGA2", "BODEGA3", "A_DOMICILIO", "DIRECCION",
                "REGION", "PORCENTAJE1", "PORCENTAJE2", "PORCENTAJE3", "USUARIO", "USUARIO2", "USUARIO3",
                "FECHA_ENTREGA", "OBSERVACIONES", "BENEFICIARIO", "SKU_GARANTIA", "VENCIMIENTO_GARANTIA",
                "DOCUMENTO_PADRE4", "LINEA_PADRE4", "FACTURADO", "USUARIO_ANULO" });
            // Only the columns listed here appear in the INSERT and UPDATE text, so a column of
            // the DataSet table left out of this list is never written.
            adpWMS_SOCIOS = TableAdapters.Create(cnn, "WMS_SOCIOS", new string[] { "SOCIO" }, new string[] {
                "SOCIO", "ACEPTAR_CHEQUE", "CREADO_POR", "MODIFICADO_POR", "NOMBRE", "NIT", "CLIENTE", "CREDITO",
                "TIPO_FACTURA", "FORMATO_NOTA_CREDITO", "CLAS1", "CELULAR", "CLAS2", "CLAS3", "CLAS4", "CLAS5",
                "SOCIO_ALTERNO", "CONYUGUE", "EMAIL", "CUSTOM0", "CUSTOM1", "CUSTOM2", "CUSTOM3", "CUSTOM4",
                "CUSTOM5", "CUSTOM6", "CUSTOM7", "CUSTOM8", "CUSTOM9", "DIRECCION1", "DIRECCION_OFICINA",
                "ESTADO_CIVIL", "FECHA_ANIVERSARIO", "FECHA_NACIMIENTO", "HIJOS", "OBSERVACIONES", "OCUPACION",
                "NOMBRE_COMERCIAL", "REGION1", "DESC_REGION1", "RFC", "SEXO", "TARJETA", "TARJETA1", "TARJETA2",
                "TELEFONOS", "TELEFONO_OFICINA", "VENCIMIENTO_TARJETA", "CODIGO_POSTAL", "IMPUESTO",
                "VENDEDOR_ASIGNADO", "TIPO_PROVEEDOR", "ESTADO", "CIUDAD", "BLOCK", "CALLE", "DISPONIBLE",
                "LIMITE_CREDITO", "PUNTOS", "PLAZO_PAGO" });
            // RECIBO and DOCUMENTO together identify a row, so one receipt can hold one row for
            // each document it pays.
            adpDOC_ABONO_DOCUMENTOS = TableAdapters.Create(cnn, "DOC_ABONO_DOCUMENTOS", new string[] { "RECIBO", "DOCUMENTO" }, new string[] {
                "RECIBO", "DOCUMENTO", "VALOR", "TIPO_DOCUMENTO" });
            adpWMS_PAGO_DOCUMENTOS = TableAdapters.Create(cnn, "WMS_PAGO_DOCUMENTOS", new string[] { "DOCUMENTO", "LINEA" }, new string[] {
                "DOCUMENTO", "LINEA", "TIPO_PAGO", "VALOR", "EMISOR", "TARJETA", "AUTORIZACION", "PAGADO", "TASA_CAMBIO",
                "MONEDA", "VALOR_MONEDA", "FECHA", "BENEFICIARIO_DONACION", "DONADO", "MBASE", "VALE" });
            // VALE alone keys the table, so each row is matched by the VALE it was loaded with.
            adpDOC_VALES = TableAdapters.Create(cnn, "DOC_VALES", new string[] { "VALE" }, new string[] {
                "VALE", "VENCE_EL", "TIPO", "MONTO", "SKU", "ESTADO", "FACTURA_COBRO", "MODIFICADO_POR" });
        }
    }
}
