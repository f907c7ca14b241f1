/*
 * Builds the invoice and receipt rows that a payment produces, working only on the form's typed
 * datasets: DsPedido holds the order, DsFactura the invoice or the open documents, and DsRecibo
 * the single receipt with its application rows (DOC_ABONO_DOCUMENTOS). Each payment goes through
 * beforePay, which creates the receipt on the first payment and updates that same receipt on later
 * ones. When an order is loaded and is not an advance payment, CreateReceipt first builds the
 * invoice with CreateInvoice. When no order is loaded, payments are spread over the DsFactura
 * documents in table order, lowering each one's SALDO. The optional grid df supplies a manual
 * invoice series, number and emission date, and a partly filled grid stops the payment with -1.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.PDV;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Globalization;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : frmBase
    {
        #region Facturación

        #region CreateInvoice()
        /// <summary>
        /// Returns the new invoice number, or -1 when the grid has some invoice data but lacks the
        /// number or the date. It reads row 0 of DsPedido.WMS_DOCUMENTOS and WMS_SOCIOS, so both
        /// tables must have a row. Before copying anything it sets GRID_POS to null on the order
        /// header.
        /// </summary>
        public decimal CreateInvoice()
        {
            if (df != null)
            {
                // Commits the value still held in the active grid editor, so the Properties.Value
                // reads below include what was typed last.
                df.Vgc.PostEditor();
                df.Vgc.UpdateFocusedRecord();
                df.Vgc.FocusFirst();

                // All three blank means no manual invoice, and the normal path goes on. The series
                // alone may stay blank. For example, a filled series with a blank number shows the
                // first message.
                if (Helpers.ObjToStr(df.rowFactura.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowSerie.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                {
                    //Todo está vacío encontes sigo con el código normal
                }
                else
                {
                    if (Helpers.ObjToStr(df.rowFactura.Properties.Value).Trim() == string.Empty)
                    {
                        CApp.ShowMessage("Ingrese el número de la factura", "Datos de Factura", true);
                        simpleButton1_Click(null, null);
                        // CreateReceipt passes this -1 back unchanged, and beforePay returns it to
                        // its caller.
                        return -1;
                    }
                    if (Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                    {
                        CApp.ShowMessage("Ingrese la fecha de emisión de la factura", "Datos de Factura", true);
                        simpleButton1_Click(null, null);
                        return -1;
                    }
                }
            }

            ((DsPDV.WMS_DOCUMENTOSRow)(DsPedido.WMS_DOCUMENTOS.Rows[0])).SetGRID_POSNull();
            // Empties every table of DsFactura, header and lines, so a repeated call rebuilds the
            // invoice instead of adding a second one. The repeat still draws a new sequence number
            // below.
            DsFactura.Clear();
            DsFactura.AcceptChanges();

            decimal consecutivoDocFactura;

            //Encabezado de la factura
            DsPDV.WMS_DOCUMENTOSRow newWMS_DOCUMENTOSRow = DsFactura.WMS_DOCUMENTOS.NewWMS_DOCUMENTOSRow();
            // The same number becomes the header DOCUMENTO and the DOCUMENTO of every copied line.
            consecutivoDocFactura = Convert.ToDecimal(CApp.GetSecuence("WMS_S_DOCUMENTO"));
            // The billing partner SOCIO_FACTURA takes precedence over the order's SOCIO when it is
            // set.
            if (DsPedido.WMS_DOCUMENTOS[0]["SOCIO_FACTURA"] != DBNull.Value)
             newWMS_DOCUMENTOSRow.SOCIO = DsPedido.WMS_DOCUMENTOS[0].SOCIO_FACTURA;
            else
            newWMS_DOCUMENTOSRow.SOCIO = DsPedido.WMS_DOCUMENTOS[0].SOCIO;

            newWMS_DOCUMENTOSRow.DOCUMENTO = consecutivoDocFactura;
            // DOCUMENTO_PADRE links the invoice back to the order it was made from.
            newWMS_DOCUMENTOSRow.DOCUMENTO_PADRE = DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
            if (DsPedido.WMS_DOCUMENTOS[0]["TARJETA1"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.TARJETA1 = DsPedido.WMS_DOCUMENTOS[0].TARJETA1;
            if (DsPedido.WMS_DOCUMENTOS[0]["TRANSPORTISTA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.TRANSPORTISTA = DsPedido.WMS_DOCUMENTOS[0].TRANSPORTISTA;

            // With no grid, or with all three grid fields blank, the invoice gets the current time
            // as its emission date, and SERIE and NO_DOCUMENTO stay unset.
            if (df != null)
            {
                if (Helpers.ObjToStr(df.rowFactura.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowSerie.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                {
                    newWMS_DOCUMENTOSRow.FECHA_EMISION = Convert.ToDateTime(DateTime.Now);
                }
                else
                {
                    // With es-ES, a text date is read day first, so "05/03" is day 5 of month 3. A
                    // value that is already a DateTime is returned as it is.
                    CultureInfo provider = new CultureInfo("es-ES");
                    newWMS_DOCUMENTOSRow.SERIE = Helpers.ObjToStr(df.rowSerie.Properties.Value);
                    // The earlier check has already rejected a blank number, so this value is not
                    // null here.
                    newWMS_DOCUMENTOSRow.NO_DOCUMENTO = df.rowFactura.Properties.Value.ToString();
                    // CreateReceipt and UpdateReceipt convert this same cell with the current
                    // culture, not with es-ES.
                    newWMS_DOCUMENTOSRow.FECHA_EMISION = Convert.ToDateTime(df.rowEmision.Properties.Value, provider);
                }
            }
            else
                newWMS_DOCUMENTOSRow.FECHA_EMISION = Convert.ToDateTime(DateTime.Now);

            // "F" marks an invoice. The receipt built below uses "R".
            newWMS_DOCUMENTOSRow.TIPO_DOCUMENTO = "F";
            newWMS_DOCUMENTOSRow.SITUACION = 3; //Facturado
            // TOTAL comes from the order header and is not recomputed from the lines copied below.
            newWMS_DOCUMENTOSRow.TOTAL = DsPedido.WMS_DOCUMENTOS[0].TOTAL;
            newWMS_DOCUMENTOSRow.CREADO_POR = CApp.usuario;
            if (DsPedido.WMS_SOCIOS[0]["TIPO_FACTURA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.SUBTIPO_DOCUMENTO = DsPedido.WMS_SOCIOS[0].TIPO_FACTURA;
            if (DsPedido.WMS_SOCIOS[0]["FORMATO_NOTA_CREDITO"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.FORMATO_NOTA_CREDITO = DsPedido.WMS_SOCIOS[0].FORMATO_NOTA_CREDITO;
            // Each optional order field is copied only when it is set. Otherwise the new row's
            // value is left as it was created.
            if (DsPedido.WMS_DOCUMENTOS[0]["APROBACION2"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.APROBACION2 = DsPedido.WMS_DOCUMENTOS[0].APROBACION2;
            if (DsPedido.WMS_DOCUMENTOS[0]["ENGANCHE"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.ENGANCHE = DsPedido.WMS_DOCUMENTOS[0].ENGANCHE;
            if (DsPedido.WMS_DOCUMENTOS[0]["CUOTAS"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.CUOTAS = DsPedido.WMS_DOCUMENTOS[0].CUOTAS;
            if (DsPedido.WMS_DOCUMENTOS[0]["ULTIMA_CUOTA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.ULTIMA_CUOTA = DsPedido.WMS_DOCUMENTOS[0].ULTIMA_CUOTA;
            if (DsPedido.WMS_DOCUMENTOS[0]["FECHA_PRIMERA_CUOTA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.FECHA_PRIMERA_CUOTA = DsPedido.WMS_DOCUMENTOS[0].FECHA_PRIMERA_CUOTA;
            if (DsPedido.WMS_DOCUMENTOS[0]["CANTIDAD_PAGOS"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.CANTIDAD_PAGOS = DsPedido.WMS_DOCUMENTOS[0].CANTIDAD_PAGOS;
            if (DsPedido.WMS_DOCUMENTOS[0]["SUBTIPO_PAGO"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.SUBTIPO_PAGO = DsPedido.WMS_DOCUMENTOS[0].SUBTIPO_PAGO;
            if (DsPedido.WMS_DOCUMENTOS[0]["PORCENTAJE_INTERES"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.PORCENTAJE_INTERES = DsPedido.WMS_DOCUMENTOS[0].PORCENTAJE_INTERES;
            if (DsPedido.WMS_DOCUMENTOS[0]["ULTIMA_CUOTA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.ULTIMA_CUOTA = DsPedido.WMS_DOCUMENTOS[0].ULTIMA_CUOTA;
            if (DsPedido.WMS_DOCUMENTOS[0]["ESCENARIO_FINANCIERA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.ESCENARIO_FINANCIERA = DsPedido.WMS_DOCUMENTOS[0].ESCENARIO_FINANCIERA;
            if (DsPedido.WMS_DOCUMENTOS[0]["SOCIO_AVALISTA"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.SOCIO_AVALISTA = DsPedido.WMS_DOCUMENTOS[0].SOCIO_AVALISTA;
            if (DsPedido.WMS_DOCUMENTOS[0]["FECHA_VENCIMIENTO"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.FECHA_VENCIMIENTO = DsPedido.WMS_DOCUMENTOS[0].FECHA_VENCIMIENTO;
            // The order's USUARIO1 must be set, because reading a null column through a typed
            // property throws.
            newWMS_DOCUMENTOSRow.USUARIO1 = DsPedido.WMS_DOCUMENTOS[0].USUARIO1;
            // The register and shift come from Program and are left unset when they have no value.
            if (Program.Caja.HasValue)
                newWMS_DOCUMENTOSRow.CAJA = Program.Caja.Value;
            if (Program.Jornada.HasValue)
                newWMS_DOCUMENTOSRow.JORNADA = Program.Jornada.Value;

            // SALDO is copied from the order, or set to null explicitly.
            if (DsPedido.WMS_DOCUMENTOS[0]["SALDO"] != DBNull.Value)
                newWMS_DOCUMENTOSRow.SALDO = DsPedido.WMS_DOCUMENTOS[0].SALDO;
            else
                newWMS_DOCUMENTOSRow.SetSALDONull();

            // The header is added before the lines. The lines refer to it only through
            // consecutivoDocFactura.
            DsFactura.WMS_DOCUMENTOS.AddWMS_DOCUMENTOSRow(newWMS_DOCUMENTOSRow);

            // Builds the filter from the order number, for example "documento = 1500 and
            // usuario_anulo is null", so only the order's lines that have not been cancelled are
            // copied.
            foreach (DsPDV.WMS_SKUS_X_DOCUMENTORow newWMS_SKUS_X_DOCUMENTORow in
                                 ((DsPDV.WMS_SKUS_X_DOCUMENTODataTable)DsPedido.WMS_SKUS_X_DOCUMENTO).
                                  Select("documento = " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString() + " and usuario_anulo is null "))
            {
                if (newWMS_SKUS_X_DOCUMENTORow["USUARIO_ANULO"] == DBNull.Value)
                {
                    DsPDV.WMS_SKUS_X_DOCUMENTORow temporal = DsFactura.WMS_SKUS_X_DOCUMENTO.NewWMS_SKUS_X_DOCUMENTORow();

                    // Each line moves to the invoice number but keeps its LINEA, so LINEA_PADRE
                    // references between lines still point to the same line numbers.
                    temporal.DOCUMENTO = consecutivoDocFactura;
                    temporal.LINEA = newWMS_SKUS_X_DOCUMENTORow.LINEA;
                    temporal.SKU = newWMS_SKUS_X_DOCUMENTORow.SKU;
                    temporal.CANTIDAD = newWMS_SKUS_X_DOCUMENTORow.CANTIDAD;
                    temporal.PRECIO_UNITARIO = newWMS_SKUS_X_DOCUMENTORow.PRECIO_UNITARIO;
                    temporal.CREADO_POR = CApp.usuario;
                    if (newWMS_SKUS_X_DOCUMENTORow["LINEA_PADRE"] != DBNull.Value) temporal.LINEA_PADRE = newWMS_SKUS_X_DOCUMENTORow.LINEA_PADRE;
                    if (newWMS_SKUS_X_DOCUMENTORow["LINEA_PADRE2"] != DBNull.Value) temporal.LINEA_PADRE2 = newWMS_SKUS_X_DOCUMENTORow.LINEA_PADRE2;
                    if (newWMS_SKUS_X_DOCUMENTORow["NO_INTERFAZAR"] != DBNull.Value) temporal.NO_INTERFAZAR = newWMS_SKUS_X_DOCUMENTORow.NO_INTERFAZAR;
                    if (newWMS_SKUS_X_DOCUMENTORow["DOCUMENTO_PADRE3"] != DBNull.Value) temporal.DOCUMENTO_PADRE3 = newWMS_SKUS_X_DOCUMENTORow.DOCUMENTO_PADRE3;
                    if (newWMS_SKUS_X_DOCUMENTORow["LINEA_PADRE3"] != DBNull.Value) temporal.LINEA_PADRE3 = newWMS_SKUS_X_DOCUMENTORow.LINEA_PADRE3;
                    if (newWMS_SKUS_X_DOCUMENTORow["VALE"] != DBNull.Value) temporal.VALE = newWMS_SKUS_X_DOCUMENTORow.VALE;
                    // From here on, a null source column is set null explicitly, instead of being
                    // skipped as in the lines above.
                    if (newWMS_SKUS_X_DOCUMENTORow["IMPUESTO"] == DBNull.Value) temporal.SetIMPUESTONull(); else temporal.IMPUESTO = newWMS_SKUS_X_DOCUMENTORow.IMPUESTO;
                    if (newWMS_SKUS_X_DOCUMENTORow["DESCUENTO"] == DBNull.Value) temporal.SetDESCUENTONull(); else temporal.DESCUENTO = newWMS_SKUS_X_DOCUMENTORow.DESCUENTO;
                    if (newWMS_SKUS_X_DOCUMENTORow["BODEGA"] == DBNull.Value) temporal.SetBODEGANull(); else temporal.BODEGA = newWMS_SKUS_X_DOCUMENTORow.BODEGA;
                    if (newWMS_SKUS_X_DOCUMENTORow["BODEGA2"] == DBNull.Value) temporal.SetBODEGA2Null(); else temporal.BODEGA2 = newWMS_SKUS_X_DOCUMENTORow.BODEGA2;
                    if (newWMS_SKUS_X_DOCUMENTORow["BODEGA3"] == DBNull.Value) temporal.SetBODEGA3Null(); else temporal.BODEGA3 = newWMS_SKUS_X_DOCUMENTORow.BODEGA3;
                    if (newWMS_SKUS_X_DOCUMENTORow["A_DOMICILIO"] == DBNull.Value) temporal.SetA_DOMICILIONull(); else temporal.A_DOMICILIO = newWMS_SKUS_X_DOCUMENTORow.A_DOMICILIO;
                    if (newWMS_SKUS_X_DOCUMENTORow["DIRECCION"] == DBNull.Value) temporal.SetDIRECCIONNull(); else temporal.DIRECCION = newWMS_SKUS_X_DOCUMENTORow.DIRECCION;
                    if (newWMS_SKUS_X_DOCUMENTORow["REGION"] == DBNull.Value) temporal.SetREGIONNull(); else temporal.REGION = newWMS_SKUS_X_DOCUMENTORow.REGION;
                    if (newWMS_SKUS_X_DOCUMENTORow["SITUACION_SKU"] == DBNull.Value) temporal.SetSITUACION_SKUNull(); else temporal.SITUACION_SKU = newWMS_SKUS_X_DOCUMENTORow.SITUACION_SKU;
                    if (newWMS_SKUS_X_DOCUMENTORow["PORCENTAJE1"] == DBNull.Value) temporal.SetPORCENTAJE1Null(); else temporal.PORCENTAJE1 = newWMS_SKUS_X_DOCUMENTORow.PORCENTAJE1;
                    if (newWMS_SKUS_X_DOCUMENTORow["PORCENTAJE2"] == DBNull.Value) temporal.SetPORCENTAJE2Null(); else temporal.PORCENTAJE2 = newWMS_SKUS_X_DOCUMENTORow.PORCENTAJE2;
                    if (newWMS_SKUS_X_DOCUMENTORow["PORCENTAJE3"] == DBNull.Value) temporal.SetPORCENTAJE3Null(); else temporal.PORCENTAJE3 = newWMS_SKUS_X_DOCUMENTORow.PORCENTAJE3;
                    if (newWMS_SKUS_X_DOCUMENTORow["USUARIO"] == DBNull.Value) temporal.SetUSUARIONull(); else temporal.USUARIO = newWMS_SKUS_X_DOCUMENTORow.USUARIO;
                    if (newWMS_SKUS_X_DOCUMENTORow["USUARIO2"] == DBNull.Value) temporal.SetUSUARIO2Null(); else temporal.USUARIO2 = newWMS_SKUS_X_DOCUMENTORow.USUARIO2;
                    if (newWMS_SKUS_X_DOCUMENTORow["USUARIO3"] == DBNull.Value) temporal.SetUSUARIO3Null(); else temporal.USUARIO3 = newWMS_SKUS_X_DOCUMENTORow.USUARIO3;
                    if (newWMS_SKUS_X_DOCUMENTORow["FECHA_ENTREGA"] == DBNull.Value) temporal.SetFECHA_ENTREGANull(); else temporal.FECHA_ENTREGA = newWMS_SKUS_X_DOCUMENTORow.FECHA_ENTREGA;
                    if (newWMS_SKUS_X_DOCUMENTORow["COSTO_PROMEDIO"] == DBNull.Value) temporal.SetCOSTO_PROMEDIONull(); else temporal.COSTO_PROMEDIO = newWMS_SKUS_X_DOCUMENTORow.COSTO_PROMEDIO;
                    if (newWMS_SKUS_X_DOCUMENTORow["OBSERVACIONES"] == DBNull.Value) temporal.SetOBSERVACIONESNull(); else temporal.OBSERVACIONES = newWMS_SKUS_X_DOCUMENTORow.OBSERVACIONES;
                    if (newWMS_SKUS_X_DOCUMENTORow["BENEFICIARIO"] == DBNull.Value) temporal.SetBENEFICIARIONull(); else temporal.BENEFICIARIO = newWMS_SKUS_X_DOCUMENTORow.BENEFICIARIO;
                    if (newWMS_SKUS_X_DOCUMENTORow["SKU_GARANTIA"] == DBNull.Value) temporal.SetSKU_GARANTIANull(); else temporal.SKU_GARANTIA = newWMS_SKUS_X_DOCUMENTORow.SKU_GARANTIA;
                    if (newWMS_SKUS_X_DOCUMENTORow["VENCIMIENTO_GARANTIA"] == DBNull.Value) temporal.SetVENCIMIENTO_GARANTIANull(); else temporal.VENCIMIENTO_GARANTIA = newWMS_SKUS_X_DOCUMENTORow.VENCIMIENTO_GARANTIA;
                    if (newWMS_SKUS_X_DOCUMENTORow["DOCUMENTO_PADRE4"] != DBNull.Value) temporal.DOCUMENTO_PADRE4 = newWMS_SKUS_X_DOCUMENTORow.DOCUMENTO_PADRE4;
                    if (newWMS_SKUS_X_DOCUMENTORow["LINEA_PADRE4"] != DBNull.Value) temporal.LINEA_PADRE4 = newWMS_SKUS_X_DOCUMENTORow.LINEA_PADRE4;

                    // Writes the invoiced quantity back onto the order line in DsPedido, so the
                    // order dataset also has changes after this call. A repeated call writes the
                    // same value again.
                    newWMS_SKUS_X_DOCUMENTORow.FACTURADO = temporal.CANTIDAD;
                    DsFactura.WMS_SKUS_X_DOCUMENTO.AddWMS_SKUS_X_DOCUMENTORow(temporal);
                }
            }
            return consecutivoDocFactura;
        }
        #endregion

        #region Pago

        #region beforePay(decimal pValue)
        /// <summary>
        /// Returns -1 when the invoice data is incomplete. Otherwise CreateReceipt returns the
        /// receipt number, or 0 for a zero payment that is not an advance, and UpdateReceipt
        /// returns 0.
        /// </summary>
        public decimal beforePay(decimal pValue)
        {
            // An empty receipt table means no receipt yet. If CreateReceipt returned early (-1 or
            // 0), no receipt row was added, so the next payment goes through CreateReceipt again.
            if (DsRecibo.WMS_DOCUMENTOS.Count < 1)
                return CreateReceipt(pValue);
            else
                return UpdateReceipt(pValue);
        }
        #endregion

        #region CreateReceipt
        public decimal CreateReceipt(decimal pValue)
        {
            decimal consecutivoDocRecibo;
            decimal socio;
            string usuario1;

            // Outside an advance payment, the invoice is built on the first receipt only when an
            // order is loaded and no invoice exists yet.
            if (!esPagoAnticipado)
            {
                if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsFactura.WMS_DOCUMENTOS.Count < 1)
                {
                    decimal retorna = CreateInvoice();
                    if (retorna == -1) return retorna;
                }

                // A zero payment stops here with no receipt, although the invoice may already have
                // been built just above.
                if (pValue == 0) return 0;
            }

            decimal? caja = null;
            decimal? jornada = null;

            // With an order, the partner and USUARIO1 come from the invoice header. When
            // esPagoAnticipado is true CreateInvoice was skipped, so DsFactura must already have a
            // row.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                socio = this.DsFactura.WMS_DOCUMENTOS[0].SOCIO;
                usuario1 = this.DsFactura.WMS_DOCUMENTOS[0].USUARIO1;
            }
            else
            {
                // Without an order, the partner comes from the loaded partner row and USUARIO1 is
                // the current user.
                socio = this.DsPedido.WMS_SOCIOS[0].SOCIO;
                usuario1 = CApp.usuario;
            }
            string usuario = CApp.usuario;

            caja = Program.Caja;
            jornada = Program.Jornada;

            //Encabezado del recibo
            DsPDV.WMS_DOCUMENTOSRow newWMS_DOCUMENTOSRow =
                this.DsRecibo.WMS_DOCUMENTOS.NewWMS_DOCUMENTOSRow();

            // Uses the same sequence name, WMS_S_DOCUMENTO, as the invoice header.
            consecutivoDocRecibo = Convert.ToDecimal(CApp.GetSequence("WMS_S_DOCUMENTO"));

            newWMS_DOCUMENTOSRow.DOCUMENTO = consecutivoDocRecibo;
            // The receipt is numbered by its document, in the series of the register's invoice book.
            newWMS_DOCUMENTOSRow.NO_DOCUMENTO = consecutivoDocRecibo.ToString();
            // Looks up the series by register with the "SerieTalonario" query of "PDV". When
            // nothing comes back, SERIE stays unset.
            QueryParams qpSerie = new QueryParams();
            qpSerie.AddReplaceParam("CAJA", Helpers.ObjToStr(Program.Caja));
            object serie = CApp.bll.GetSingleValue("SerieTalonario", qpSerie, "PDV");
            if (serie != null && serie != DBNull.Value)
                newWMS_DOCUMENTOSRow.SERIE = serie.ToString();
            newWMS_DOCUMENTOSRow.SOCIO = socio;
            newWMS_DOCUMENTOSRow.TIPO_DOCUMENTO = "R";
            // The receipt starts with this payment as its total, and UpdateReceipt adds each later
            // payment to it.
            newWMS_DOCUMENTOSRow.TOTAL = pValue;
            // An advance payment gets no parent and keeps the whole amount as SALDO. The
            // application block below is also skipped for it, so it gets no DOC_ABONO rows.
            if (!esPagoAnticipado)
            {
                if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                    newWMS_DOCUMENTOSRow.DOCUMENTO_PADRE = DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
            }
            else //cuando se hace un anticipo
                newWMS_DOCUMENTOSRow.SALDO = pValue;

            // The grid is committed again here. A blank date leaves the receipt's emission date
            // null, and a filled one is converted with the current culture.
            if (df != null)
            {
                df.Vgc.PostEditor();
                df.Vgc.UpdateFocusedRecord();
                df.Vgc.FocusFirst();
                if (Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                    newWMS_DOCUMENTOSRow.SetFECHA_EMISIONNull();
                else
                    newWMS_DOCUMENTOSRow.FECHA_EMISION = Convert.ToDateTime(df.rowEmision.Properties.Value);
            }
            else
                newWMS_DOCUMENTOSRow.SetFECHA_EMISIONNull();

            newWMS_DOCUMENTOSRow.USUARIO1 = usuario1;
            newWMS_DOCUMENTOSRow.CREADO_POR = usuario;
            if (caja.HasValue)
                newWMS_DOCUMENTOSRow.CAJA = caja.Value;
            if (jornada.HasValue)
                newWMS_DOCUMENTOSRow.JORNADA = jornada.Value;

            // The header must be added before the application rows, because they read
            // DsRecibo.WMS_DOCUMENTOS[0]. This row is row 0, since beforePay only calls this
            // method when the table is empty.
            DsRecibo.WMS_DOCUMENTOS.AddWMS_DOCUMENTOSRow(newWMS_DOCUMENTOSRow);

            if (!esPagoAnticipado)
            {
                if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                {
                    // A single application row ties the whole receipt total to the invoice.
                    // UpdateReceipt later overwrites its VALOR with the new total.
                    DsPDV.DOC_ABONO_DOCUMENTOSRow newDOC_ABONO_DOCUMENTOSRow =
                        this.DsRecibo.DOC_ABONO_DOCUMENTOS.NewDOC_ABONO_DOCUMENTOSRow();
                    newDOC_ABONO_DOCUMENTOSRow.DOCUMENTO = DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                    newDOC_ABONO_DOCUMENTOSRow.RECIBO = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
                    newDOC_ABONO_DOCUMENTOSRow.VALOR = DsRecibo.WMS_DOCUMENTOS[0].TOTAL;
                    newDOC_ABONO_DOCUMENTOSRow.TIPO_DOCUMENTO = DsFactura.WMS_DOCUMENTOS[0].TIPO_DOCUMENTO;
                    DsRecibo.DOC_ABONO_DOCUMENTOS.AddDOC_ABONO_DOCUMENTOSRow(newDOC_ABONO_DOCUMENTOSRow);
                }
                else
                {
                    // Without an order, the payment is spread over the DsFactura documents in
                    // table order, and each gets Math.Min(SALDO, remaining). Every document must
                    // have a non-null SALDO. Example: balances 100, 50 and 80 with a payment of
                    // 120 give rows of 100 and 20, and the balances become 0, 30 and 80.
                    decimal valor = pValue;

                    foreach (DsPDV.WMS_DOCUMENTOSRow newWMS_DOCUMENTOSRow1 in this.DsFactura.WMS_DOCUMENTOS)
                    {

                        // Once the remainder reaches 0, later documents get no row. An amount
                        // beyond all balances appears in no application row, though the receipt
                        // TOTAL still holds it. A document with SALDO 0 gets a row with VALOR 0
                        // while money remains.
                        if (valor > 0)
                        {
                            decimal savePayment = Math.Min(newWMS_DOCUMENTOSRow1.SALDO, valor);

                            DsPDV.DOC_ABONO_DOCUMENTOSRow newDOC_ABONO_DOCUMENTOSRow =
                                this.DsRecibo.DOC_ABONO_DOCUMENTOS.NewDOC_ABONO_DOCUMENTOSRow();
                            newDOC_ABONO_DOCUMENTOSRow.DOCUMENTO = newWMS_DOCUMENTOSRow1.DOCUMENTO;
                            newDOC_ABONO_DOCUMENTOSRow.RECIBO = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
                            newDOC_ABONO_DOCUMENTOSRow.VALOR = savePayment;
                            newDOC_ABONO_DOCUMENTOSRow.TIPO_DOCUMENTO = newWMS_DOCUMENTOSRow1.TIPO_DOCUMENTO;
                            DsRecibo.DOC_ABONO_DOCUMENTOS.AddDOC_ABONO_DOCUMENTOSRow(newDOC_ABONO_DOCUMENTOSRow);

                            newWMS_DOCUMENTOSRow1.SALDO -= savePayment;
                            valor -= savePayment;
                        }
                    }
                }
            }

            return consecutivoDocRecibo;
        }
        #endregion

        #region CrearPagoAnticipado(decimal pValue)
        /// <summary>
        /// Lowers balances exactly as CreateReceipt does without an order, but creates no receipt
        /// and no application rows. With an order loaded it changes nothing, and it returns 0 in
        /// both cases.
        /// </summary>
        public decimal CrearPagoAnticipado(decimal pValue)
        {
            if (DsPedido.WMS_DOCUMENTOS.Count == 0) //No llaman la factura
            {
                decimal valor = pValue;

                foreach (DsPDV.WMS_DOCUMENTOSRow newWMS_DOCUMENTOSRow1 in this.DsFactura.WMS_DOCUMENTOS)
                {
                    if (valor > 0)
                    {
                        // Example: balances 40 and 70 with a payment of 60 become 0 and 50.
                        decimal savePayment = Math.Min(newWMS_DOCUMENTOSRow1.SALDO, valor);
                        newWMS_DOCUMENTOSRow1.SALDO -= savePayment;
                        valor -= savePayment;
                    }
                }
            }

            return 0;
        }
        #endregion

        #region UpdateReceipt
        //<summary>
        //Si ya se paga parcialmente y sigue agregando pagos el recibo se modifica. Se supone que hay un recibo sólo para 
        //un pedido y no para varios recibos al mismo tiempo o intercalados.
        //</summary>
        public decimal UpdateReceipt(decimal pValue)
        {
            // The manual invoice data is checked again on each extra payment, before it is added,
            // so values entered after the first payment reach the invoice.
            if (df != null)
            {
                // Commits the grid editor so the validation below sees the value typed last.
                df.Vgc.PostEditor();
                df.Vgc.UpdateFocusedRecord();
                df.Vgc.FocusFirst();

                // Repeats CreateInvoice's check. When it passes with data, it also writes the
                // values into invoice header row 0.
                if (Helpers.ObjToStr(df.rowFactura.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowSerie.Properties.Value).Trim() == string.Empty &&
                    Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                {
                    //Todo está vacío encontes sigo con el código normal
                }
                else
                {
                    if (Helpers.ObjToStr(df.rowFactura.Properties.Value).Trim() == string.Empty)
                    {
                        CApp.ShowMessage("Ingrese el número de la factura", "Datos de Factura", true);
                        simpleButton1_Click(null, null);
                        return -1;
                    }
                    if (Helpers.ObjToStr(df.rowEmision.Properties.Value).Trim() == string.Empty)
                    {
                        CApp.ShowMessage("Ingrese la fecha de emisión de la factura", "Datos de Factura", true);
                        simpleButton1_Click(null, null);
                        return -1;
                    }
                    // Any exception is swallowed. SERIE and NO_DOCUMENTO are written before the
                    // date, so a date that fails to convert leaves those two already changed and
                    // the date as it was.
                    try
                    {
                        // Here the number goes through ObjToStr and the date uses the current
                        // culture, not es-ES as in CreateInvoice.
                        DsFactura.WMS_DOCUMENTOS[0].SERIE = Helpers.ObjToStr(df.rowSerie.Properties.Value);
                        DsFactura.WMS_DOCUMENTOS[0].NO_DOCUMENTO = Helpers.ObjToStr(df.rowFactura.Properties.Value);
                        DsFactura.WMS_DOCUMENTOS[0].FECHA_EMISION = Convert.ToDateTime(df.rowEmision.Properties.Value);
                    }
                    catch { }
                }
            }

            // Example: a first payment of 200 and then 150 give a receipt total of 350.
            this.DsRecibo.WMS_DOCUMENTOS[0].TOTAL = this.DsRecibo.WMS_DOCUMENTOS[0].TOTAL + pValue;

            // For an advance, SALDO grows with TOTAL. CreateReceipt set it for advances, so it is
            // not null here.
            if (esPagoAnticipado) //cuando se hace un anticipo
                this.DsRecibo.WMS_DOCUMENTOS[0].SALDO = this.DsRecibo.WMS_DOCUMENTOS[0].SALDO + pValue;

            // With an order, the first application row, which CreateReceipt created, is set to the
            // new receipt total rather than increased, so both stay equal (350 in the example
            // above).
            if (DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                this.DsRecibo.DOC_ABONO_DOCUMENTOS[0].VALOR = DsRecibo.WMS_DOCUMENTOS[0].TOTAL;
            }
            else
            {
                // Without an order, the payment is spread as in CreateReceipt, but amounts are
                // added to a document's existing application row where there is one.
                decimal valor = pValue;

                foreach (DsPDV.WMS_DOCUMENTOSRow newWMS_DOCUMENTOSRow1 in this.DsFactura.WMS_DOCUMENTOS)
                {
                    // Computed before the check, so documents with a zero balance are skipped
                    // here. Example: balances 0, 30 and 80 and a payment of 50: the first is
                    // skipped, 30 is added to the second document's row, and the third gets a new
                    // row of 20. The balances become 0, 0 and 60.
                    decimal saveQuantity = Math.Min(newWMS_DOCUMENTOSRow1.SALDO, valor);

                    if (valor > 0 && saveQuantity > 0)
                    {
                        DsPDV.DOC_ABONO_DOCUMENTOSRow newDOC_ABONO_DOCUMENTOSRow = null;
                        bool encontro = false;

                        // Scans every application row. If several match the document, the last one
                        // is used.
                        foreach (DsPDV.DOC_ABONO_DOCUMENTOSRow row in this.DsRecibo.DOC_ABONO_DOCUMENTOS)
                        {
                            if (row.DOCUMENTO == newWMS_DOCUMENTOSRow1.DOCUMENTO)
                            {
                                newDOC_ABONO_DOCUMENTOSRow = row;
                                encontro = true;
                            }
                        }

                        // A new row is created only when no match was found. It is filled in and
                        // added in the else branch below.
                        if (newDOC_ABONO_DOCUMENTOSRow == null)
                            newDOC_ABONO_DOCUMENTOSRow = this.DsRecibo.DOC_ABONO_DOCUMENTOS.NewDOC_ABONO_DOCUMENTOSRow();

                        if (encontro)
                            newDOC_ABONO_DOCUMENTOSRow.VALOR += saveQuantity;
                        else
                        {
                            newDOC_ABONO_DOCUMENTOSRow.DOCUMENTO = newWMS_DOCUMENTOSRow1.DOCUMENTO;
                            newDOC_ABONO_DOCUMENTOSRow.RECIBO = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
                            newDOC_ABONO_DOCUMENTOSRow.VALOR = saveQuantity;
                            newDOC_ABONO_DOCUMENTOSRow.TIPO_DOCUMENTO = newWMS_DOCUMENTOSRow1.TIPO_DOCUMENTO;
                            DsRecibo.DOC_ABONO_DOCUMENTOS.AddDOC_ABONO_DOCUMENTOSRow(newDOC_ABONO_DOCUMENTOSRow);
                        }

                        // Lowers the document's balance by the amount just applied and carries the
                        // rest on to the next document.
                        newWMS_DOCUMENTOSRow1.SALDO -= saveQuantity;
                        valor -= saveQuantity;
                    }
                }
            }

            // Returns 0 rather than the receipt number, so beforePay returns 0 for every payment
            // after the first that passes the check.
            return 0;
        }
        #endregion

        #endregion
        #endregion
    }
}
