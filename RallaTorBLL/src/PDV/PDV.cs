/*
 * Saves one point-of-sale transaction (order, invoice, receipt, credit note and two voucher
 * datasets) in a single DAL transaction, and builds SKU kit trees. Facturacion takes a lock,
 * copies its arguments into static fields and calls PostData. PostData writes those datasets
 * through the BLLServer in a fixed order, then runs stored procedures keyed on the saved invoice
 * and receipt numbers. InsertKits and FillSkuTree run tree-building queries and read the
 * TMP_ARBOL_SKU table. InsertKits also turns the tree's component SKUs into detail lines under a
 * parent line. Every public entry point except PostData rolls back on failure and rethrows only
 * the message.
 */
using System;
using RallaTor.DAL;
using System.Data;
using RallaTor.Model.PDV;
using System.Data.SqlClient;
using RallaTor.Utils;

namespace RallaTor.BLL.PDV
{
    public class PDV
    {
	    /// <summary>
	    /// These statics are shared by every caller, so calls to Facturacion are serialized
	    /// to keep them from overwriting each other's datasets.
	    /// </summary>
	    private static BLLServer    bll;
        private static DsPDV DsFactura;
	    private static DsPDV DsPedido;
	    private static DsPDV DsRecibo;
        private static DsPDV dsNotaCredito;
        private static DsPDV DsVale;
        private static DsPDV DsVale2;
        private static decimal? Jornada;
        /// <summary>
        /// Facturacion holds this for the whole save, including the rollback and rethrow in its
        /// catch block.
        /// </summary>
        private static readonly object FacturacionLock = new object();
        
        public PDV() 
        {
        }

        #region Factura

        /// <summary>
        /// Reads only the static fields, so Facturacion must set them first. It dereferences six of
        /// the datasets, so each must be non-null even when it is empty. It neither begins nor
        /// commits a transaction.
        /// </summary>
        public static void PostData()
        {
            bll.updateDataSet(DsPedido, DsPedido.WMS_DOCUMENTOS.TableName);
            bll.updateDataSet(DsPedido, DsPedido.WMS_SOCIOS.TableName);
            // Invoice headers are written before their detail lines, and only when the invoice has
            // a header row.
            if (DsFactura.WMS_DOCUMENTOS.Count > 0)
            {
                bll.updateDataSet(DsFactura, DsFactura.WMS_DOCUMENTOS.TableName);
                bll.updateDataSet(DsFactura, DsFactura.WMS_SKUS_X_DOCUMENTO.TableName);
            }
            else
                Console.WriteLine("sin factura");
            // A receipt is written as its header, then the documents it credits, then its
            // payments.
            if (DsRecibo.WMS_DOCUMENTOS.Count > 0)
            {
                bll.updateDataSet(DsRecibo, DsRecibo.WMS_DOCUMENTOS.TableName);
                bll.updateDataSet(DsRecibo, DsRecibo.DOC_ABONO_DOCUMENTOS.TableName);
                bll.updateDataSet(DsRecibo, DsRecibo.WMS_PAGO_DOCUMENTOS.TableName);
            }
            else
                Console.WriteLine("sin recibo");
            if (DsPedido.DOC_VALES.Count > 0)
            {
                bll.updateDataSet(DsPedido, DsPedido.DOC_VALES.TableName);
            }
            if (DsFactura.DOC_VALES.Count > 0)
            {
                bll.updateDataSet(DsFactura, DsFactura.DOC_VALES.TableName);
            }
            if (dsNotaCredito.WMS_DOCUMENTOS.Count > 0)
            {
                bll.updateDataSet(dsNotaCredito, dsNotaCredito.WMS_DOCUMENTOS.TableName);
            }
            if (dsNotaCredito.WMS_SKUS_X_DOCUMENTO.Count > 0)
            {
                bll.updateDataSet(dsNotaCredito, dsNotaCredito.WMS_SKUS_X_DOCUMENTO.TableName);
            }
            if (DsVale.DOC_VALES.Count > 0)
            {
                bll.updateDataSet(DsVale, DsVale.DOC_VALES.TableName);
            }
            if (DsVale2.DOC_VALES.Count > 0)
            {
                bll.updateDataSet(DsVale2, DsVale2.DOC_VALES.TableName);
            }
            // Only the first PAGO_ANTICIPADO row is sent; any further rows are not used.
            if (DsRecibo.PAGO_ANTICIPADO.Count > 0)
            {
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("FACTURA", DsRecibo.PAGO_ANTICIPADO[0].FACTURA.ToString());
                pars.AddReplaceParam("MONTO", DsRecibo.PAGO_ANTICIPADO[0].MONTO.ToString());
                bll.ExecuteSql("CobrarPagoAnticipado", pars, "PDV");
            }
            // These procedures run after all the table writes above, and only when both an order
            // and an invoice have header rows.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsFactura.WMS_DOCUMENTOS.Count > 0)
            {
                QueryParams pars = new QueryParams();
                // The invoice number is read from DsFactura, so these procedures run only when
                // an invoice is saved with the order.
                pars.AddReplaceParam("DOCUMENTO", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                bll.ExecuteSql("wms_p_ponderar_precio", pars, "PDV");
                bll.ExecuteSql("wms_p_documentos.procesar_facturas_in", pars, "PDV");
                bll.ExecuteSql("CalculaPuntos", pars, "PDV");
                bll.ExecuteSql("ActualizarVales", pars, "PDV");
                bll.ExecuteSql("CobrarValePorPagos", pars, "PDV");
                // The same parameter set is reused, so GuardarSeries receives both the invoice
                // DOCUMENTO and the order PEDIDO.
                pars.AddReplaceParam("PEDIDO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                bll.ExecuteSql("GuardarSeries", pars, "PDV");
            }
            // Si es recibo actualizar vales
            if (DsRecibo.WMS_DOCUMENTOS.Count > 0)
            {
                QueryParams pars = new QueryParams();
                // Only the first receipt header's number is passed.
                pars.AddReplaceParam("RECIBO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                bll.ExecuteSql("ActualizaValesHijos", pars, "PDV");
            }
        }

        /// <summary>
        /// The pArgs layout is [0] order, [1] invoice, [2] receipt, [3] decimal? Jornada, [4]
        /// credit note, [5] DsVale2, [6] DsVale. Because of the `as` casts, a wrong type becomes
        /// null and makes PostData fail, which triggers the rollback.
        /// </summary>
        public static void Facturacion(BLLServer bllInstance, IDAL dalInstance, ref object[] pArgs)
        {
            lock (FacturacionLock)
            try
            {
                dalInstance.BeginTransaction();
                bll = bllInstance;
                DsPedido = pArgs[0] as DsPDV;/*Documento*/
                DsFactura = pArgs[1] as DsPDV;/*Documento*/
                DsRecibo = pArgs[2] as DsPDV;/*Documento*/
                Jornada = pArgs[3] as decimal?;
                dsNotaCredito = pArgs[4] as DsPDV;/*Documento*/
                DsVale2 = pArgs[5] as DsPDV;/*Documento*/
                DsVale = pArgs[6] as DsPDV;/*Documento*/
                PostData();
                dalInstance.Commit();
            }
            catch (Exception e)
            {
                dalInstance.Rollback();
                throw new Exception(e.Message);
            }
        }

        #region Inserta Kit en encabezado
        /// <summary>
        /// The first row of the first table holds document, parent line, kit SKU and quantity, in
        /// that column order. ArmarArbolPedido builds the tree for that SKU and quantity. The tree
        /// is then read back, and its components are inserted as document lines numbered from
        /// SigDetalleDocumento.
        /// </summary>
        public static void InsertKits(BLLServer bllInstance, IDAL moduleInstance, ref DataSet param)
        {
            try
            {
                QueryParams pars = new QueryParams();
                moduleInstance.BeginTransaction();
                System.Data.DataRow drHelper = param.Tables[0].Rows[0];
                decimal documento = Convert.ToDecimal(drHelper[0]);
                decimal lineaPadre = Convert.ToDecimal(drHelper[1]);
                decimal sku = Convert.ToDecimal(drHelper[2]);
                decimal cantidad = Convert.ToDecimal(drHelper[3]);
                pars.AddReplaceParam("SKU", sku.ToString());
                pars.AddReplaceParam("CANTIDAD", cantidad.ToString());
                bllInstance.ExecuteSql("ArmarArbolPedido", pars, "PDV");
                // Clearing drops SKU and CANTIDAD, so the line-number query and ActualizarKit
                // receive DOCUMENTO (and later LINEA) only.
                pars.Clear();
                pars.AddReplaceParam("DOCUMENTO", documento.ToString());
                DsPDV dsPDV = new DsPDV();
                Helpers.Merge(bllInstance.getTypedDataSet(dsPDV.GetType(), dsPDV.TMP_ARBOL_SKU.TableName), dsPDV);
                decimal linea = Convert.ToDecimal(bllInstance.GetSingleValue("SigDetalleDocumento", pars, "PDV"));
                foreach (DsPDV.TMP_ARBOL_SKURow fila in dsPDV.TMP_ARBOL_SKU)
                {
                    if (sku != fila.SKU)
                    {
                        DsPDV.WMS_SKUS_X_DOCUMENTORow row = dsPDV.WMS_SKUS_X_DOCUMENTO.NewWMS_SKUS_X_DOCUMENTORow();
                        row.DOCUMENTO = documento;
                        row.LINEA = linea;
                        row.LINEA_PADRE = lineaPadre;
                        row.SKU = fila.SKU;
                        // Reading the typed property of a DBNull column throws, so the cost is
                        // copied only when it is present.
                        if (fila["COSTO_PROMEDIO"] != DBNull.Value) row.COSTO_PROMEDIO = fila.COSTO_PROMEDIO;
                        row.PRECIO_UNITARIO = 0;
                        row.IMPUESTO = 0;
                        // The line quantity is the tree's TOTAL, not the requested cantidad.
                        row.CANTIDAD = fila.TOTAL;
                        QueryParams paramMultiplicacion = new QueryParams();
                        paramMultiplicacion.AddReplaceParam("Param", "TDDF");
                        // Each component line looks up the TDDF parameter again.
                        row.SITUACION_SKU = Convert.ToDecimal(bllInstance.GetSingleValue("GetParam", paramMultiplicacion, "General"));
                        dsPDV.WMS_SKUS_X_DOCUMENTO.AddWMS_SKUS_X_DOCUMENTORow(row);
                        linea++;
                    }
                }
                bllInstance.updateDataSet(dsPDV);
                // ActualizarKit runs only when the tree has more than one row. It receives
                // DOCUMENTO and LINEA, the parent line.
                if (dsPDV.TMP_ARBOL_SKU.Count > 1)
                {
                    pars.AddReplaceParam("LINEA", lineaPadre.ToString());
                    bllInstance.ExecuteSql("ActualizarKit", pars, "PDV");
                }
                moduleInstance.Commit();
            }
            catch (Exception e)
            {
                moduleInstance.Rollback();
                throw new Exception(e.Message);
            }
        }
        #endregion Inserta Kit en encabezado

        #region Rellena Arbol de Sku
        /// <summary>
        /// pArgs[0] is the caller's DsPDV and pArgs[1] is the SKU. The tree is merged into that
        /// same dataset, so the caller reads the result from its own reference.
        /// </summary>
        public static void FillSkuTree(BLLServer bllInstance, IDAL moduleInstance, ref object[] pArgs)
        {
            try
            {
                moduleInstance.BeginTransaction();
                DsPDV dsPDV = pArgs[0] as DsPDV;
                QueryParams pars = new QueryParams();
                pars.AddReplaceParam("SKU", pArgs[1].ToString());
                bllInstance.ExecuteSql("ArmarArbol", pars, "PDV");
                Helpers.Merge(bllInstance.getTypedDataSet(dsPDV.GetType(), dsPDV.TMP_ARBOL_SKU.TableName), dsPDV);
                moduleInstance.Commit();
            }
            catch (Exception e)
            {
                moduleInstance.Rollback();
                throw new Exception(e.Message);
            }
        }
        #endregion Rellena Arbol de Sku
        
        #endregion Factura
	}
}
