/*
 * Creates the invoice or receipt for the order on the payments form when the invoicing button is
 * pressed, working on the typed datasets DsPedido, DsFactura and DsRecibo. Guard checks come
 * first: points, an order already processed or cancelled, negative quantities, beforePay and the
 * amount paid. The Marchamo branch, taken when Id_March is set, writes a receipt and its payment
 * rows directly and then prints. The order branch runs stock, PelroTra-k, gift card and SINPE
 * checks, calls the remote Facturacion, then posts loyalty points and gift card redemptions,
 * prints and handles raffles. One queryparams instance carries keys across sections into the
 * closing withdrawal-limit check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RallaTor.Model.PDV;
using RallaTor.Utils;
using System.Data;
using DevExpress.XtraVerticalGrid.Rows;
using System.Net.Sockets;
using System.Resources;
using System.Runtime.Remoting;
using RallaTor.Reports.PDV;
using DevExpress.XtraVerticalGrid;
using System.Drawing.Printing;
using RallaTor.DALEngine;
using System.Net.NetworkInformation;
using RallaTor.Controls;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Controls;
using System.Net.Mail;
using RallaTor.Utils.PortableStreamFormats.Email;
using RallaTor.Reports.PrintDocuments;
using RallaTor.Model.PDV.DsPDVTableAdapters;
using RallaTor.Utils.PortableStreamFormats.PrinterStreamFormats;
using System.IO.Ports;
using RallaTor.DAL;
using System.Security.Cryptography;
using RallaTor.Tienda.MainForms.Forms.MisPuntos;
using System.Data.SqlClient;
using RestSharp;
using Newtonsoft.Json;
using System.Linq;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : RallaTor.GUI.FormBases.frmBase
    {

        public void btnFacturar_Click(object sender, EventArgs e)
        {
            // Each press is written to an LLEventLog created on OracleDAL.ExeLogDir before any
            // validation, so attempts that are later rejected are also recorded.
            RallaTor.Controls.LLEventLog EventLog = new RallaTor.Controls.LLEventLog(RallaTor.DAL.OracleDAL.ExeLogDir);
            EventLog.WriteLog("", Convert.ToString("Log_presiono el boton Facturar"));
            //'Valida los puntos, si los tiene
            decimal _cFactor = decimal.Parse(CApp.bll.GetSingleValue("C_Factor", "PDV").ToString());
            // _cFactor turns the points the customer chose to pay with into the points actually
            // consumed. With PuntosPaga 100 and C_Factor 1.5 the sale needs 150, so a PuntosDisp
            // of 120 stops here before anything is written.
            if ((PuntosPaga * _cFactor) > PuntosDisp)
            {
                CApp.ShowMessage("No tienes los puntos necesarios para pagar", "Puntos Insuficientes", true);
                return;
            }

            // validaCredomatic turns true only in the catch of the currency and status section. It
            // later skips the guarantees step and sets IMPRESIONES to 0 on the receipt when there
            // is no order row.
            bool validaCredomatic = false;
            QueryParams queryparams = new QueryParams();


            // MMEC is read now but used only in the withdrawal-limit check at the very end. A
            // value of 0, which is also the Nvl fallback, disables that check.
            decimal MontoMaximoRetiro = Convert.ToDecimal(Helpers.Nvl(CApp.GetParam("MMEC"), 0));

            #region validando documento
            decimal res;
            // Already-billed check: DocumentoProcesado is run for the order on the main POS form.
            // Any exception here, such as a missing main form or no document row, is swallowed and
            // treated as not processed.
            try
            {
                queryparams.Clear();
                queryparams.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                res = Convert.ToDecimal(CApp.bll.GetSingleValue("DocumentoProcesado", queryparams, "PDV"));
                // When Id_March is exactly empty the lookup result is discarded. The
                // already-processed branch can therefore fire only when Id_March is null or holds
                // a value.
                if (Id_March == string.Empty)
                    res = 0;
                if (res > 0)
                {
                    CApp.ShowMessage("Este pedido ya fue facturado, por favor revise su Jornada", "Documento Procesado", true);
                    // Card payments collected in lTransacciones during this session have already
                    // been charged. The cashier is warned and, if ValidateAccess grants
                    // AnulacionTrans, RealizarTransaccion is run before the form closes.
                    if (lTransacciones.Count > 0)
                    {
                        CApp.ShowMessage("Este pedido realizó transacciones con el Banco Nacional (pagos con tarjeta de crédito/débito) \r\n                                            que ya fueron cobradas. Proceda a anular las transacciones o tendrá un faltante de caja", "Cobros y Facturación", true);
                        if (CApp.ValidateAccess(@"AnulacionTrans", @"Anulación de pagos con tarjeta"))
                        {
                            string _Doc_Det = "";
                            // The document passed to RealizarTransaccion prefers the main form's
                            // order and falls back to the receipt's document. Each is accepted
                            // only if DOCUMENTO is boxed as a long; otherwise an empty string is
                            // passed.
                            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO is long)
                                _Doc_Det = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                            else if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO is long)
                                _Doc_Det = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();

                            string sup = "";
                            // The supervisor id in CApp.Sup is passed when it is set; otherwise an
                            // empty string is passed.
                            if (CApp.Sup != null && CApp.Sup != "")
                                sup = CApp.Sup;
                            RealizarTransaccion(sup, _Doc_Det);
                        }
                    }
                    // lTransacciones is cleared and the form is hidden and closed. The return
                    // means every later step, including the withdrawal-limit check, is skipped.
                    lTransacciones.Clear();
                    this.Hide();
                    this.Close();
                    return;
                }
            }
            catch
            {
                // A failed lookup sets res to 0, so an error in the check never blocks billing.
                res = 0;
            }
            #endregion
            #region convirtiendo moneda extranjera a CRC

            try
            {
                // With CMBA set to SI, ConvertirMontoAMonedaBase runs before the status check. It
                // sits in the same try, so an exception from it also lands in the catch that
                // raises validaCredomatic.
                if (Convert.ToString(Helpers.Nvl(CApp.GetParam("CMBA"), "NO")) == "SI")
                {
                    ConvertirMontoAMonedaBase();
                }

                //Selecciona el documento para validar la situacion
                if (DsPedido.WMS_DOCUMENTOS.Count > 0 || p_documentos != null)
                {
                    // When DsPedido has no row and p_documentos is set, indexing row 0 throws. The
                    // catch below then binds p_documentos as DOCUMENTO instead, and the status
                    // check is skipped.
                    queryparams.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    // Billing continues only when SituacionDocumento returns the text 3. Any other
                    // returned text is reported as a cancelled order and ends the handler.
                    if (Helpers.ObjToStr(CApp.bll.GetSingleValue("SituacionDocumento", queryparams, "PDV")) != "3")
                    {
                        CApp.ShowMessage("El pedido no puede ser facturado porque está anulado", "Cobros y Facturación", true);
                        if (lTransacciones.Count > 0)
                        {
                            CApp.ShowMessage("Este pedido realizó transacciones con el Banco Nacional (pagos con tarjeta de crédito/débito) \r\nque ya fueron cobradas. Proceda a anular las transacciones o tendrá un faltante de caja", "Cobros y Facturación", true);
                            if (CApp.ValidateAccess(@"AnulacionTrans", @"Anulación de pagos con tarjeta"))
                            {
                                // Same card reversal sequence as in the already-processed case:
                                // the document comes from the main form's order or else the
                                // receipt, and the supervisor from CApp.Sup. The form then closes
                                // and the handler returns.
                                string _Doc_Det = "";
                                if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO is long)
                                    _Doc_Det = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                                else if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO is long)
                                    _Doc_Det = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();

                                string sup = "";
                                if (CApp.Sup != null && CApp.Sup != "")
                                    sup = CApp.Sup;
                                RealizarTransaccion(sup, _Doc_Det);
                            }
                        }
                        lTransacciones.Clear();
                        this.Hide();
                        this.Close();
                        return;
                    }
                }
            }
            catch
            {
                // queryparams now carries p_documentos as DOCUMENTO, and validaCredomatic is
                // raised. That later skips guarantees and resets IMPRESIONES on a receipt without
                // an order.
                queryparams.AddReplaceParam("DOCUMENTO", p_documentos);
                validaCredomatic = true;
            }
            #endregion
            #region VALIDACIONES QUE NO PERMITEN SEGUIR CON LA FACTURACION

            #region "Cantidades negativas"
            // WMS_F_CANTNEGATIVO returns a count of lines with negative quantity, and any count
            // above zero blocks billing. The check runs only when the main form holds an order
            // whose DOCUMENTO is a long, and a null result lets billing continue.
            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO is long)
            {
                QueryParams P_1 = new QueryParams();
                P_1.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                object cN = CApp.bll.GetSingleValue("WMS_F_CANTNEGATIVO", P_1, "PDV");
                if (cN != null)
                    if (int.Parse(cN.ToString()) > 0)
                    {
                        CApp.ShowMessage("En el pedido, hay artículos con cantidad negativa", "Cobros y Facturación", true);
                        return;
                    }
            }
            #endregion

            // With FFMC equal to X, a ctlDatosFactura is created on first use and its emission
            // date defaults to today. An existing df keeps whatever the cashier already entered.
            if (Convert.ToString(Helpers.Nvl(CApp.GetParam("FFMC"), "")) == "X" && df == null)
            {
                df = new ctlDatosFactura();
                df.rowEmision.Properties.Value = DateTime.Today;
            }
            // A beforePay result of -1 aborts here without a message of its own.
            if (beforePay(0) == -1) return;

            decimal _vuelto;
            decimal _abonado;
            _vuelto = Convert.ToDecimal(rowVuelto.Properties.Value);

            // Change can be donated only when chkDonarVuelto is checked and rowVuelto is positive.
            // The last payment row receives the beneficiary and DONADO = PAGADO - VALOR; for
            // example, 10000 paid on a value of 8500 records 1500. Cancelling the dialog leaves
            // the row unchanged.
            if (chkDonarVuelto.Checked && _vuelto > 0)
            {
                //Pedir beneficiario de la donación
                DsPDV.WMS_PAGO_DOCUMENTOSRow rcbo = DsRecibo.WMS_PAGO_DOCUMENTOS[DsRecibo.WMS_PAGO_DOCUMENTOS.Count - 1];
                using (dlgDonaciones frmDonaciones = new dlgDonaciones())
                {
                    frmDonaciones.ShowDialog();
                    if (frmDonaciones.DialogResult == DialogResult.OK)
                    {
                        rcbo.BENEFICIARIO_DONACION = frmDonaciones.Beneficiario;
                        rcbo.DONADO = rcbo.PAGADO - rcbo.VALOR;
                    }
                }
            }

            _abonado = Convert.ToDecimal(rowAbonado.Properties.Value);
            // The paid amount is rounded to a whole number with banker's rounding before the
            // comparison. Against a total of 1000, 999.5 rounds to 1000 and 999.6 also passes, but
            // 998.5 rounds to 998 and is rejected with the message at the end.
            if ((Decimal.Round(Convert.ToDecimal(rowAbonado.Properties.Value)) - Convert.ToDecimal(rowTotal.Properties.Value) >= 0))
            {
                #region Marchamo
                //'Hace el pago de marchamos
                ///////////////////////////
                if (Id_March != null && Id_March != string.Empty)
                {
                    // primero uno el pago si fue por credieke
                    foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                    {
                        // The payment type is read by column position 2. The column order of
                        // WMS_PAGO_DOCUMENTOS must stay fixed for this and the other positional
                        // reads below. For vehicle-tax payments the PelroTra-k payment is created
                        // with the flag false, and a failure stops before any receipt is written.
                        if (pago[2].ToString() == "34")
                        {
                            bool resul = false;
                            EventLog.WriteLog("", Convert.ToString("Log_valor de cCredCuotsEk.ref_sec" + cCredCuotsEk.ref_sec));
                            resul = Crear_Pago_CREDICUOTSEK(cCredCuotsEk.ref_sec, false);
                            if (!resul)
                            {
                                return;
                            }
                        }
                    }

                    //Obtiene el número de recibo y efectúa el pago
                    QueryParams qb = new QueryParams();
                    // The receipt number comes from the WMS_S_DOCUMENTO sequence through the
                    // General SECUENCIA query. rUna is then the key of the receipt header, of
                    // every payment row and of the printout.
                    qb.AddReplaceParam(@"SECUENCIA", @"WMS_S_DOCUMENTO");
                    string rUna = Convert.ToString(CApp.bll.GetSingleValue(@"SECUENCIA", qb, "General"));
                    String rDoc = DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                    String rSocio = DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString();
                    String rTotal = DsPedido.WMS_DOCUMENTOS[0].TOTAL.ToString();

                    qb = new QueryParams();
                    // AM_P_RECIBO writes the receipt header, linked to the order through
                    // pDoc_padre, with this register, the partner, the order total and the current
                    // workday.
                    qb.AddReplaceParam("pDocumento", Convert.ToString(rUna));
                    qb.AddReplaceParam("pDoc_padre", rDoc);
                    qb.AddReplaceParam("pCaja", Program.Caja.Value.ToString());
                    qb.AddReplaceParam("pSocio", rSocio);
                    // The supervisor in CApp.Sup is recorded as the user when set; otherwise the
                    // logged-in cashier is recorded.
                    if (CApp.Sup != null && CApp.Sup != "")
                    {
                        qb.AddReplaceParam("pUsuario", CApp.Sup);
                    }
                    else
                    {
                        qb.AddReplaceParam("pUsuario", CApp.usuario);
                    }
                    qb.AddReplaceParam("pTotal", rTotal);
                    qb.AddReplaceParam("pJornada", Program.Jornada.Value.ToString());
                    CApp.bll.ExecuteSql("AM_P_RECIBO", qb, "PDV");

                    // One AM_P_RECIBO_TIPO_PAGO call is made per payment row. qb is cleared on
                    // each pass, so no parameter from the header or a previous row carries into
                    // the next call.
                    foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                    {
                        qb.Clear();
                        qb.AddReplaceParam("pDOCUMENTO", Convert.ToString(rUna));
                        if (pago["LINEA"].ToString() == string.Empty)
                        {
                            // Empty LINEA, TARJETA and AUTORIZACION are bound as
                            // DBNull.Value.ToString(), which is an empty string. The other empty
                            // columns are bound as the literal text NULL.
                            qb.AddReplaceParam("pLINEA", DBNull.Value.ToString());
                        }
                        else
                        {
                            qb.AddReplaceParam("pLINEA", pago["LINEA"].ToString());
                        }

                        if (pago["TIPO_PAGO"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pTIPO_PAGO", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pTIPO_PAGO", pago["TIPO_PAGO"].ToString());
                        }
                        if (pago["VALOR"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pVALOR", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pVALOR", pago["VALOR"].ToString());
                        }
                        if (pago["EMISOR"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pEMISOR", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pEMISOR", pago["EMISOR"].ToString());
                        }
                        if (pago["TARJETA"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pTARJETA", DBNull.Value.ToString());
                        }
                        else
                        {
                            qb.AddReplaceParam("pTARJETA", pago["TARJETA"].ToString());
                        }
                        if (pago["AUTORIZACION"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pAUTORIZACION", DBNull.Value.ToString());
                        }
                        else
                        {
                            qb.AddReplaceParam("pAUTORIZACION", pago["AUTORIZACION"].ToString());
                        }
                        if (pago["PAGADO"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pPAGADO", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pPAGADO", pago["PAGADO"].ToString());
                        }
                        if (pago["MONEDA"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pMONEDA", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pMONEDA", pago["MONEDA"].ToString());
                        }
                        if (pago["TASA_CAMBIO"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pTASA_CAMBIO", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pTASA_CAMBIO", pago["TASA_CAMBIO"].ToString());
                        }
                        if (pago["VALOR_MONEDA"].ToString() == string.Empty)
                        {
                            qb.AddReplaceParam("pVALOR_MONEDA", "NULL");
                        }
                        else
                        {
                            qb.AddReplaceParam("pVALOR_MONEDA", pago["VALOR_MONEDA"].ToString());
                        }

                        CApp.bll.ExecuteSql("AM_P_RECIBO_TIPO_PAGO", qb, "PDV");
                    }

                    //Para que pase de en estado cotización a estado cerrado
                    qb = new QueryParams();
                    // The Id_March record is closed against the order with state C, only after the
                    // receipt header and all payment rows have been written.
                    qb.AddReplaceParam(@"pID", Id_March);
                    qb.AddReplaceParam(@"pESTADO", @"C");
                    qb.AddReplaceParam(@"pDOCUMENTO", rDoc);
                    CApp.bll.ExecuteSql("AM_P_REC_CAMBIO_ESTADO", qb, "PDV");

                    // Desencadenando la impresion
                    while (true)
                    {
                        try
                        {
                            // Printing retries in a loop. On any exception the cashier is asked:
                            // OK repeats the attempt, and any other answer leaves the loop. The
                            // receipt is already stored either way.
                            imprimirDocumentoDOS(Convert.ToInt64(rUna), "", 5025, "", "");
                        }
                        catch
                        {
                            if (CApp.ShowMessage(@"Error en la impresión de facturas, verifique que la impresora esté lista, ¿desea intentar de nuevo?", 
                                "Impresión de Facturas", true, true) == DialogResult.OK)
                                continue;
                        }
                        break;
                    }

                    // Id_March is reset so the next billing on this form instance takes the order
                    // path. newOrder is called after the form closes.
                    Id_March = string.Empty; ;
                    this.Hide();
                    this.Close();
                    newOrder();
                }
                #endregion
                else
                {
                    #region sección de pedido

                    // The order path needs either a receipt document or an advance-payment row.
                    // With neither, only a message is shown and nothing is written.
                    if (DsRecibo.WMS_DOCUMENTOS.Count > 0 || DsRecibo.PAGO_ANTICIPADO.Count > 0)
                    {
                        // On the fallback path with no order row, the receipt's IMPRESIONES
                        // counter starts at 0.
                        if (validaCredomatic)
                        {
                            if (DsPedido.WMS_DOCUMENTOS.Count == 0)
                            {
                                DsRecibo.WMS_DOCUMENTOS[0].IMPRESIONES = 0;
                            }
                        }
                        // Esto se agrega porque se dieron casos en que la SP del pedido estaba averiada (no salían los ids) y al momento de
                        // ejecutar la facturación la del pedido fallaba y la de facturación funcionaba con lo que dejaba al PDV en estado sucio
                        // ya que se insertaban registros en las tablas de pago y de detalle (PAAD y PAAP).
                        //'Mediante el SETOBSERVACIONES genera el encabezado

                        if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                        {
                            // observacion goes on the invoice header when one exists, otherwise on
                            // the receipt header, before the datasets are sent.
                            DsFactura.WMS_DOCUMENTOS[0].OBSERVACIONES = observacion;
                        }
                        else
                        {
                            DsRecibo.WMS_DOCUMENTOS[0].OBSERVACIONES = observacion;
                        }
                        // The slot order is fixed: after Facturacion, slots 0, 1, 2 and 5 are read
                        // back as DsPedido, DsFactura, DsRecibo and DsVale. When no main form
                        // exists, a new empty DsPDV takes the last slot.
                        object[] _objs = new object[] { DsPedido, DsFactura, DsRecibo, Program.Jornada, dsNotaCredito, DsVale,
                        Program.FrmMainPos == null ?  new DsPDV() : Program.FrmMainPos.DsVale };
                        try
                        {
                            // Guarantee data is required only off the fallback path.
                            // IngresarGarantias returning false stops billing before the invoice
                            // call.
                            if (!validaCredomatic)
                            {
                                if (!IngresarGarantias(queryparams))
                                {
                                    CApp.ShowMessage(@"No es posible facturar sin tener los datos de garantías a generar", 
                                        "Cobros y Facturación", true);
                                    return;
                                }
                            }

                            if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS.Rows.Count > 0 && DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO is Int64)
                            {
                                QueryParams consultaExistencia = new QueryParams();
                                string resExist = "";
                                // VEPF selects the stock policy. V blocks billing on the first
                                // shortage reported by either query, A only warns and goes on, and
                                // any other value skips both queries. An empty result string means
                                // no shortage.
                                switch (Helpers.ObjToStr(CApp.GetParam("VEPF")))
                                {
                                    case "V":
                                        consultaExistencia.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        resExist = CApp.bll.GetSingleValue("ValidarExistenciaFacturar", consultaExistencia,"PDV").ToString();
                                        if (resExist != "")
                                        {
                                            CApp.ShowMessage("No hay existencia suficiente para el producto " + resExist, "Validación de Existencia", true);
                                            return;
                                        }
                                        // Insumos are checked by a second query after the
                                        // products, with the same rule that an empty result means
                                        // enough stock.
                                        resExist = CApp.bll.GetSingleValue("ValidarExistInsumos", consultaExistencia, "PDV").ToString();
                                        if (resExist != "")
                                        {
                                            CApp.ShowMessage("No hay existencia suficiente para el producto " +
                                            resExist, "Validación de Existencia", true);
                                            return;
                                        }
                                        break;
                                    // Under A each shortage message is shown, but billing
                                    // continues to the payment steps.
                                    case "A":
                                        consultaExistencia.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        resExist = CApp.bll.GetSingleValue("ValidarExistenciaFacturar", consultaExistencia, "PDV").ToString();
                                        if(resExist != "")
                                            CApp.ShowMessage("No hay existencia suficiente para el producto " + resExist, "Validación de Existencia", true);
                                        resExist = CApp.bll.GetSingleValue("ValidarExistInsumos", consultaExistencia, "PDV").ToString();
                                        if (resExist != "")
                                            CApp.ShowMessage("No hay existencia suficiente para el producto " +
                                        resExist, "Validación de Existencia", true);
                                        break;
                                    default:
                                        break;
                                }
                            }

                            #region PelroTra-k
                            try
                            {
                                foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                                {
                                    if (pago[2].ToString() == "34")
                                    {
                                        bool resul = false;
                                        EventLog.WriteLog("", Convert.ToString("Log_valor de cCredCuotsEk.ref_sec" + cCredCuotsEk.ref_sec));
                                        // The flag passed to the PelroTra-k payment is true only
                                        // when a pedido row exists. Any false result or exception
                                        // stops billing before the invoice is created.
                                        if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                                        {
                                            resul = Crear_Pago_CREDICUOTSEK(cCredCuotsEk.ref_sec, true);
                                        }
                                        else
                                        {
                                            resul = Crear_Pago_CREDICUOTSEK(cCredCuotsEk.ref_sec, false);
                                        }
                                        if (!resul)
                                            return;
                                    }
                                }
                            }
                            catch (Exception f)
                            {
                                // Any exception from the PelroTra-k payments is shown with its
                                // message and stops billing.
                                CApp.ShowMessage(f.Message, "Error Pelrotra Brateto", true);
                                return;
                            }
                            #endregion PelroTra-k
                            #region GiftCard

                            try
                            {
                                // Gift cards sold on the order are activated with the points
                                // service before the invoice exists. A failure is classed by its
                                // message: connectivity-type text is logged and billing continues,
                                // while anything else is logged and stops billing.
                                ActGiftCardsPTS();
                            }
                            catch (Exception ex)
                            {
                                // The message is uppercased and apostrophes are replaced with
                                // spaces before it is shown and logged, so the substring tests
                                // below match regardless of case.
                                string msj = ex.Message.ToUpper();
                                msj = msj.Replace("'", " ");
                                CApp.ShowMessage(msj, "GiftCard", true);
                                // Messages containing TIEMPO DE ESP, GATEWA, UNDERLYING CONNECTION
                                // or HAS TIMED OUT count as lost connectivity. They are logged
                                // with a SIN INTERNET prefix, and billing then proceeds.
                                if (msj.Contains("TIEMPO DE ESP") || msj.Contains("GATEWA") || msj.Contains("UNDERLYING CONNECTION") || msj.Contains("HAS TIMED OUT"))
                                {
                                    // For messages longer than 50 characters, only the first 49
                                    // are appended to the logged service address. An 80-character
                                    // message logs 49 characters, while a 50-character one is
                                    // logged whole.
                                    if (msj.Length > 50)
                                    {
                                        BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "activar_tarjeta_regalo.inc.php" + msj.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "activar_tarjeta_regalo.inc.php" + msj, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                }
                                else
                                {
                                    if (msj.Length > 50)
                                    {
                                        BitacoraErrorWS(varUrlPts + "activar_tarjeta_regalo.inc.php" + msj.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        BitacoraErrorWS(varUrlPts + "activar_tarjeta_regalo.inc.php" + msj, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    // Failures that are not connectivity-type end the handler
                                    // here, before the invoice is created.
                                    return;
                                }
                            }

                            try
                            {
                                // Gift card reloads use the same classification and logging as
                                // activation, recorded against ws_recarga_tarjeta_regalo.php.
                                RecGiftCardsPTS();
                            }
                            catch (Exception ex)
                            {
                                string msj = ex.Message.ToUpper();
                                msj = msj.Replace("'", " ");
                                CApp.ShowMessage(msj, "GiftCard", true);
                                if (msj.Contains("TIEMPO DE ESP") || msj.Contains("GATEWA") || msj.Contains("UNDERLYING CONNECTION") || msj.Contains("HAS TIMED OUT"))
                                {
                                    if (msj.Length > 50)
                                    {
                                        BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_recarga_tarjeta_regalo.php" + msj.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_recarga_tarjeta_regalo.php" + msj, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                }
                                else
                                {
                                    if (msj.Length > 50)
                                    {
                                        BitacoraErrorWS(varUrlPts + "ws_recarga_tarjeta_regalo.php" + msj.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        BitacoraErrorWS(varUrlPts + "ws_recarga_tarjeta_regalo.php" + msj, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    return;
                                }
                            }

                            #endregion


                            // SINPE MOVIL
                            try
                            {
                                foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                                {
                                    // Each SINPE payment row, type 37, looks up the customer, gets
                                    // a token for the row's first column and links the payment
                                    // before billing continues.
                                    if (Convert.ToString(pago[2]) == "37")
                                    {
                                        QueryParams queryparam = new QueryParams();
                                        DataSet DsBuscaCliente = null;
                                        // ObtCliente is queried with the order document, or with
                                        // p_documentos when that field is set.
                                        if (p_documentos == null)
                                        {
                                            queryparam.AddReplaceParam(@"pDOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                            DsBuscaCliente = CApp.bll.getDataSet("PDV", "ObtCliente", queryparam);
                                        }
                                        else
                                        {
                                            queryparam.AddReplaceParam(@"pDOCUMENTO", p_documentos);
                                            DsBuscaCliente = CApp.bll.getDataSet("PDV", "ObtCliente", queryparam);
                                        }
                                        bool resul = false;
                                        // When there is no order row and ObtCliente returns no
                                        // rows, resul stays false and billing stops at the check
                                        // below.
                                        if (DsPedido.WMS_DOCUMENTOS.Count > 0 || DsBuscaCliente.Tables[0].Rows.Count > 0)
                                        {
                                            // mObtenerTokenSinpe is expected to fill vTokenSinpe.
                                            // An empty token or a false result stops billing.
                                            resul = mObtenerTokenSinpe(Convert.ToString(pago[0]));
                                            if (vTokenSinpe != "" && resul)
                                            {
                                                // The link uses the ID, CEDULA, MONTO and DOCUMENTO
                                                // of the first ObtCliente row only, even if more
                                                // rows come back.
                                                resul = mVincular_Pago_Sinpe(Convert.ToInt32(DsBuscaCliente.Tables[0].Rows[0]["ID"])
                                                    ,vTokenSinpe,Convert.ToString(DsBuscaCliente.Tables[0].Rows[0]["CEDULA"])
                                                    ,Convert.ToDecimal(DsBuscaCliente.Tables[0].Rows[0]["MONTO"])
                                                    ,Convert.ToString(DsBuscaCliente.Tables[0].Rows[0]["DOCUMENTO"]));
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        if (!resul)
                                            return;
                                    }
                                }
                            }
                            catch (Exception f)
                            {
                                CApp.ShowMessage(f.Message, "Error SINPE MOVIL", true);
                                return;
                            }
                            // SINPE MOVIL FIN


                            if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                            {
                                try
                                {
                                    // The typed DIRECCION2 getter throws StrongTypingException
                                    // when the value is DBNull. That case is swallowed, so the
                                    // invoice keeps its own address.
                                    if(Convert.ToString(DsPedido.WMS_DOCUMENTOS[0].DIRECCION2) != "")
                                    {
                                        DsFactura.WMS_DOCUMENTOS[0].DIRECCION2 = DsPedido.WMS_DOCUMENTOS[0].DIRECCION2;
                                    }
                                }
                                catch(System.Data.StrongTypingException)
                                { //No hago nada si no existe la columna
                                }
                            }
                            // Every check before this point (stock, PelroTra-k, gift cards, SINPE)
                            // can still stop with return before an invoice exists. Every step
                            // after this assumes the invoice and receipt were created.
                            CApp.bll.RemoteExecute("PDV", @"Facturacion", _objs);


                            // ActualizarDescripFact runs only when both an order and an invoice
                            // exist, keyed by the order document.
                            if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsFactura.WMS_DOCUMENTOS.Count > 0)
                            {
                                QueryParams qp = new QueryParams();
                                qp.AddReplaceParam(@"DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                CApp.bll.ExecuteSql("ActualizarDescripFact", qp, "PDV");
                            }

                            #region "Impuestos y exoneracion"
                            // queryparams is cleared and rebound to the invoice document here. It
                            // stays bound afterwards and feeds the raffle queries further down.
                            queryparams.Clear();
                            if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                            {
                                queryparams.AddReplaceParam("DOCUMENTO", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                //Chequea si el cliente es no excento
                                string mDsE = CApp.GetParam("MDSE").ToString();
                                // MDSE is compared to SI without regard to case. When
                                // SocioNoExcento counts the partner as non-exempt, MarcaFactura
                                // marks the invoice. SOCIO also remains in queryparams for the
                                // later calls.
                                if (mDsE.ToUpper() == "SI")
                                {
                                    queryparams.AddReplaceParam("SOCIO", DsFactura.WMS_DOCUMENTOS[0].SOCIO.ToString());
                                    string vcantNoExcento = CApp.bll.GetSingleValue("SocioNoExcento", queryparams, "PDV").ToString();
                                    //Si si es No excento marca la factura con IMVE en 0
                                    if (Convert.ToInt32(vcantNoExcento) > 0)
                                        CApp.bll.ExecuteSql("MarcaFactura", queryparams, "PDV");
                                }

                                // Any TieneExencionImpuestos value other than 0 triggers
                                // UpdateImpuestos for the invoice.
                                string mANO = CApp.bll.GetSingleValue("TieneExencionImpuestos", queryparams, "PDV").ToString();
                                if (mANO != "0")
                                    CApp.bll.ExecuteSql("UpdateImpuestos", queryparams, "PDV");
                            }
                            #endregion
                        }
                        catch (Exception exc)
                        {
                            // Any failure in the block above, including from Facturacion, is
                            // reported and ends the handler. A message that contains DOCU_UK01
                            // after its first character gets the duplicate-sequence text instead
                            // of the raw message.
                            if (exc.Message.IndexOf("DOCU_UK01") > 0)
                                CApp.ShowMessage("Uno de los documentos a generar ya existe, verifique las secuencias de documentos\rFACTURA/RECIBO NO CREADA(O)", "Facturación", true);
                            else
                            {
                                CApp.ShowMessage(exc.Message + "\rFACTURA/RECIBO NO CREADA(0)", "Facturación", true);
                            }
                            return;
                        }

                        #region adiciono a las facturas el tiempo en que finaliza el pedido
                        //esto se utiliza para el calculo del tiempo promedio de facturacion
                        if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString() != "")
                        {
                            // This call sits outside the try above, so an exception here is not
                            // handled by this method.
                            QueryParams qp = new QueryParams();
                            qp.AddReplaceParam("Documento", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                            CApp.bll.ExecuteSql("AlmTiempoF", qp, "PDV");
                        }
                        #endregion

                        #region FB Puntos
                        // The datasets are reread from _objs, so the rest of the handler works on
                        // whatever Facturacion left in those slots.
                        DsPedido = _objs[0] as DsPDV;
                        DsFactura = _objs[1] as DsPDV;
                        DsRecibo = _objs[2] as DsPDV;
                        DsVale = _objs[5] as DsPDV;

                        //Codigo para los FB puntos'
                        //Redime los puntos
                        if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                        {
                            // The invoice number and its SUBTIPO_DOCUMENTO are also kept in
                            // documentoPreimpreso and subTipoDocumentoPreimpreso. The cast
                            // requires DOCUMENTO to be a boxed long.
                            long documentoFactura = documentoPreimpreso = (long)DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                            string tipodocf = subTipoDocumentoPreimpreso = ((DataRow)DsFactura.WMS_DOCUMENTOS[0])["SUBTIPO_DOCUMENTO"].ToString();

                            //Nuevo 2017-07-28 Ubicando el Disminuir el contador en Plus
                            object CedulaMiembro = string.Empty;
                            QueryParams param = new QueryParams();
                            // The same param set feeds both PLUS_FACTURA_CLIENTE and
                            // PLUS_FACTURA_TAR_CLIENTE: the invoice, the cashier and the parent
                            // order from DOCUMENTO_PADRE.
                            param.AddReplaceParam("P_FACTURA", documentoFactura.ToString());
                            param.AddReplaceParam("P_CREADO_POR", CApp.usuario);
                            param.AddReplaceParam("P_PEDIDO", ((DataRow)DsFactura.WMS_DOCUMENTOS[0])["DOCUMENTO_PADRE"].ToString());
                            CApp.bll.ExecuteSql("PLUS_FACTURA_CLIENTE", param, "PDV");

                            CApp.bll.ExecuteSql("PLUS_FACTURA_TAR_CLIENTE", param, "PDV");

                            QueryParams param3 = new QueryParams();
                            param3.AddReplaceParam("P_PEDIDO", ((DataRow)DsFactura.WMS_DOCUMENTOS[0])["DOCUMENTO_PADRE"].ToString());
                            CApp.bll.ExecuteSql("PLUS_ACTUALIZA_COUTA", param3, "PDV");

                            //Nuevo 2017-07-28 Aumentar contador en TARJETA PLUS
                            QueryParams param2 = new QueryParams();
                            param2.AddReplaceParam("P_C_PEDIDO", ((DataRow)DsFactura.WMS_DOCUMENTOS[0])["DOCUMENTO_PADRE"].ToString());
                            param2.AddReplaceParam("P_C_FACTURA", documentoFactura.ToString());
                            // A non-null member id returned by PLUS_OBTIENE_CEDULA_MIEMBRO
                            // triggers PLUS_I_ACTUALIZA_MEMB_ACTIVA for that id.
                            CedulaMiembro = CApp.bll.GetSingleValue("PLUS_OBTIENE_CEDULA_MIEMBRO", param2, "PDV");
                            if (CedulaMiembro != null)
                            {
                                QueryParams paramAumento = new QueryParams();
                                paramAumento.AddReplaceParam("P_C_CEDULA", CedulaMiembro.ToString());
                                CApp.bll.ExecuteSql("PLUS_I_ACTUALIZA_MEMB_ACTIVA", paramAumento, "PDV");
                            }
                            
                            //Club De Bebe
                            List<string> lsSKUCDB = new List<string>();
                            List<string> lsSKUCantCDB = new List<string>();
                            // Club products are discounted only when frmGestionCbb validates its
                            // stored list id and DocumentoFacturado returns 1 for this invoice.
                            if (frmGestionCbb.Validate(frmGestionCbb._idListaClubBebe))
                            {
                                string docFact = frmGestionCbb.DocumentoFacturado(documentoFactura.ToString());
                                if (docFact.Trim().Equals("1"))
                                {
                                    lsSKUCDB = frmGestionCbb.listaSkus;
                                    lsSKUCantCDB = frmGestionCbb.listaSkusCant;
                                    frmGestionCbb.DescontarArticulosCBB(lsSKUCDB, documentoFactura.ToString(), lsSKUCantCDB, frmGestionCbb._idListaClubBebe, CApp.usuario);
                                    // The SKU lists and list id held by frmGestionCbb are emptied
                                    // after discounting, so a later invoice does not reuse them.
                                    frmGestionCbb.listaSkus.Clear();
                                    frmGestionCbb.listaSkusCant.Clear();
                                    frmGestionCbb._idListaClubBebe = "";
                                }
                            }

                            // TarjPts holds the points card for the accumulation steps. It starts
                            // from the order's card and may be filled from the first successful
                            // redemption.
                            string TarjPts = "";
                            //Enviando los puntos
                            if (Convert.ToString(Helpers.Nvl(CApp.GetParam("DPTS"), "N")).ToString() != "S")
                            {
                                // Consultamos la tarjeta en el Pedido para utilizarla mas adelante en los proceso de pts
                                TarjPts = TarjetaPedido(documentoFactura.ToString());


                                try
                                {

                                    QueryParams _qPts = new QueryParams();
                                    _qPts.AddReplaceParam("pDocumento", documentoFactura.ToString());
                                    DataSet _dsPts;
                                    // PagosPts lists the points payments of the invoice: column 0
                                    // is the points amount and column 1 the card number.
                                    _dsPts = CApp.bll.getDataSet("PDV", "PagosPts", _qPts);
                                    string _wsRespuesta;
                                    foreach (DataRow _rPts in _dsPts.Tables[0].Rows)
                                    {
                                        BitacoraTiempo(documentoFactura.ToString(), "redimir_puntos.php");
                                        // Points sent are scaled by C_Factor; for example, 200
                                        // points with a factor of 1.5 are redeemed as 300.
                                        decimal _mPuntos = decimal.Parse(Convert.ToString(_rPts[0])) * _cFactor;
                                        _wsRespuesta = @"url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts +
                                            "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + Convert.ToString(_rPts[1]) + "&tipo_transaccion=1";
                                        _wsRespuesta = _wsRespuesta + "&numero_factura=" + documentoFactura.ToString() + "&puntos=" + _mPuntos + "&monto_factura=&nombre_cajero=" + CApp.usuario;
                                        string mensaje = RequestPOST(varUrlPts + "redimir_puntos.php", _wsRespuesta);
                                        BitacoraTiempoF(id);
                                        mensaje = mensaje.Trim();
                                        // The reply is split on spaces. A first token other than
                                        // 10 is shown and logged as a failed redemption; on 10,
                                        // the fourth token is taken as the master id.
                                        String[] array = mensaje.Split(' ');
                                        if (array[0].ToString() != "10")
                                        {
                                            CApp.ShowMessage(mensaje, "RedimirPuntos", true);
                                            BitacoraErrorWS("WS=" + varUrlPts + "redimir_puntos.php " + mensaje, _wsRespuesta);
                                        }
                                        else
                                        {
                                            //'Actualiza el Id Maestro de redención de puntos'
                                            String _params = @"url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts +
                                                "&cod_sucursal=" + varCodsucPts + "&id_maestro=" + array[3].ToString() + "&numero_factura=" + documentoFactura.ToString();
                                            // The master id is sent back with the invoice number
                                            // to redimir_puntos_update.php. A failure there is
                                            // only shown and logged, and the id is still saved
                                            // locally with WMS_IIDMAESTRO.
                                            string mensajeUpDate = RequestPOST(varUrlPts + "redimir_puntos_update.php", _params);
                                            mensajeUpDate = mensajeUpDate.Trim();
                                            String[] arrayUpDate = mensajeUpDate.Split(' ');
                                            if (arrayUpDate[0].ToString() != "10")
                                            {
                                                CApp.ShowMessage(mensajeUpDate, "RedimirPuntosUpDate", true);
                                                BitacoraErrorWS("WS=" + varUrlPts + "redimir_puntos_update.php " + mensajeUpDate, _params);
                                            }

                                            //'Actualizar el id Maestro en los suscribir
                                            QueryParams qIdMaestro = new QueryParams();
                                            qIdMaestro.AddReplaceParam("pDOCUMENTO", documentoFactura.ToString());
                                            qIdMaestro.AddReplaceParam("pIDMAESTRO", array[3].ToString());
                                            CApp.bll.ExecuteSql("WMS_IIDMAESTRO", qIdMaestro, "PDV");

                                            // When the order had no card, the card from the first
                                            // successful redemption becomes TarjPts. It is saved
                                            // on the invoice with WMS_ADocTarMisPts and checked
                                            // for a birthday.
                                            if (TarjPts == string.Empty)
                                            {
                                                TarjPts = Convert.ToString(_rPts[1]);
                                                //'Guardando la tarjeta'
                                                qIdMaestro.Clear();
                                                qIdMaestro.AddReplaceParam("pTARJETA", Convert.ToString(_rPts[1]));
                                                qIdMaestro.AddReplaceParam("pDOCUMENTO", documentoFactura.ToString());
                                                CApp.bll.ExecuteSql("WMS_ADocTarMisPts", qIdMaestro, "PDV");
                                                //'Verificar si no es su cumpleaños
                                                qIdMaestro.Clear();
                                                qIdMaestro.AddReplaceParam("pTARJETA", TarjPts);
                                                string cumple = CApp.bll.GetSingleValue("CUMPLEPTS", qIdMaestro, "PDV").ToString();
                                                // A CUMPLEPTS value other than 0 or an empty string
                                                // is shown as the holder's name in the greeting.
                                                if (cumple != "0" && cumple != "")
                                                {
                                                    CApp.ShowMessage("Felicidades " + cumple + " portador(a) de esta tarjeta esta cumpliendo años", "Mis Puntos", true);
                                                }
                                            }
                                            //'Fin
                                        }
                                    }
                                }
                                catch (Exception C)
                                {
                                    string msj = C.Message.ToUpper();
                                    CApp.ShowMessage(msj, "RedimirPuntos", true);
                                    // Connectivity-type failures are logged and accumulation still
                                    // runs. Any other failure is logged and returns, leaving the
                                    // invoice unprinted and the form open.
                                    if (msj.Contains("TIEMPO DE ESP") || msj.Contains("GATEWA") || msj.Contains("UNDERLYING CONNECTION") || msj.Contains("HAS TIMED OUT"))
                                    {
                                        if (msj.Length > 50)
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "redimir_puntos.php" + msj.Substring(0, 49), "numero_factura: " + documentoFactura.ToString());
                                        else
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "redimir_puntos.php" + msj, "numero_factura: " + documentoFactura.ToString());
                                    }
                                    else
                                    {
                                        if (msj.Length > 50)
                                        {
                                            BitacoraErrorWS(varUrlPts + "redimir_puntos.php" + msj.Substring(0, 49), "numero_factura: " + documentoFactura.ToString());
                                        }
                                        else
                                        {
                                            BitacoraErrorWS(varUrlPts + "redimir_puntos.php" + msj, "numero_factura: " + documentoFactura.ToString());
                                        }
                                        return;
                                    }
                                }
                                //' Acumulando los puntos'
                                QueryParams _qpMinPts = new QueryParams();
                                DataSet _dsMinPts;
                                _dsMinPts = CApp.bll.getDataSet("PDV", "MinPts", _qpMinPts);
                                // The first column of the first MinPts row is the minimum invoice
                                // total for earning points. With 1000, a total of 999.99 earns
                                // nothing and 1000 qualifies.
                                DataRow _rMinPts = _dsMinPts.Tables[0].Rows[0];
                                //' Validando que el total de la factura sea igual o mayor al total minimo para acumular puntos'
                                if (DsFactura.WMS_DOCUMENTOS[0].TOTAL >= decimal.Parse(_rMinPts[0].ToString()))
                                {
                                    try
                                    {
                                        // Points accrue only when a card is known, either from the
                                        // order or from a redemption.
                                        if(TarjPts != string.Empty)
                                        {
                                            foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                                            {
                                                string tipoPago = pago[2].ToString();
                                                //'Evaluando para mirar si es credicompra'
                                                if (tipoPago == "34")
                                                {
                                                    QueryParams qpCrediEk = new QueryParams();
                                                    qpCrediEk.AddReplaceParam("pDOCUMENTO", documentoFactura.ToString());
                                                    // Each payment row of type 34 calls WMS_APPelroTra
                                                    // for the invoice, once per such row.
                                                    CApp.bll.ExecuteSql("WMS_APPelroTra", qpCrediEk, "PDV");
                                                }
                                            }
                                            QueryParams QPCantViajes = new QueryParams();
                                            QPCantViajes.AddReplaceParam("P_DOCUMENTO", documentoFactura.ToString());
                                            var mensaje = "";
                                            // An order with trips, where CANTVIAJESPEDIDO is not
                                            // 0, earns no points here. Otherwise
                                            // VALIDAAEROPOSTPEDIDO decides, and only a non-zero
                                            // answer lets MisPuntos build the detail text.
                                            string Resp = CApp.bll.GetSingleValue("CANTVIAJESPEDIDO", QPCantViajes, "PDV").ToString();
                                            if (Resp != "0")
                                            {
                                                mensaje = "";
                                            }
                                            else
                                            {
                                                QueryParams QPValidaAeroPos = new QueryParams();
                                                QPValidaAeroPos.AddReplaceParam("P_DOCUMENTO", documentoFactura.ToString());
                                                QPValidaAeroPos.AddReplaceParam("P_TIPO", "1");
                                                string RespAero = CApp.bll.GetSingleValue("VALIDAAEROPOSTPEDIDO", QPValidaAeroPos, "PDV").ToString();

                                                if (RespAero.Equals("0"))
                                                {
                                                    mensaje = "";
                                                }
                                                else
                                                {
                                                    mensaje = MisPuntos(documentoFactura.ToString(), TarjPts);
                                                }
                                            }

                                            // An empty mensaje skips the accumulation web service
                                            // call entirely.
                                            if (mensaje != "")
                                            {
                                                #region Julio de 2017
                                                //Metodo para Saber cuanto tiempo toma este proceso.
                                                BitacoraTiempo(documentoFactura.ToString(), "ws_carga_transaccion_detalle.php");
                                                // The accumulation request carries the card, the
                                                // invoice, the total (twice, as monto_factura and
                                                // Total_factura), the cashier and the MisPuntos
                                                // detail text, which is appended after the cashier
                                                // name.
                                                string _wsRespuesta1 = "url_respuesta=" + varUrlPts + "ws_carga_transaccion_detalle.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts
                                                  + "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + TarjPts + "&numero_factura=" + documentoFactura + "&monto_factura=" + DsFactura.WMS_DOCUMENTOS[0].TOTAL;
                                                _wsRespuesta1 = _wsRespuesta1 + "&nombre_cajero=" + CApp.usuario + mensaje + "&Total_factura=" + DsFactura.WMS_DOCUMENTOS[0].TOTAL;
                                                string MensajeWS1 = RequestPOST(varUrlPts + "ws_carga_transaccion_detalle.php", _wsRespuesta1);
                                                //Terminar el metodo para saber tiempos
                                                BitacoraTiempoF(id);
                                                MensajeWS1 = MensajeWS1.Trim();
                                                // The reply is split on '=' and must give exactly
                                                // two parts, with the first starting with 10. For a
                                                // reply of 10=150, 150 is stored as points earned. A
                                                // reply of 10=150=5, or one without '=', is reported
                                                // as an error.
                                                String[] arraygg = MensajeWS1.Split('=');
                                                if (arraygg.Length == 2)
                                                {
                                                    if (arraygg[0].ToString().StartsWith("10"))
                                                    {
                                                        QueryParams parapts = new QueryParams();
                                                        parapts.AddReplaceParam("pDOCUMENTO", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                                        parapts.AddReplaceParam("pPTSGANA", arraygg[1].ToString().Trim());
                                                        CApp.bll.ExecuteSql("WMS_IPtsFACTURA", parapts, "PDV");
                                                    }
                                                    else
                                                    {
                                                        CApp.ShowMessage(MensajeWS1, "Acumular Puntos", true);
                                                        BitacoraErrorWS("WS=" + varUrlPts + "ws_carga_transaccion_detalle.php " + MensajeWS1, _wsRespuesta1);
                                                    }
                                                }
                                                else
                                                {
                                                    CApp.ShowMessage(MensajeWS1, "Acumular Puntos", true);
                                                    BitacoraErrorWS("WS=" + varUrlPts + "ws_carga_transaccion_detalle.php " + MensajeWS1, _wsRespuesta1);
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                    catch (Exception d)
                                    {
                                        // Every exception in accumulation is shown and logged with
                                        // the SIN INTERNET prefix, and billing continues.
                                        CApp.ShowMessage(d.Message, "Acumular Puntos", true);
                                        if (d.Message.Length > 50)
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_carga_transaccion_detalle.php" + d.Message.Substring(0, 49), "numero_factura: " + documentoFactura.ToString());
                                        else
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_carga_transaccion_detalle.php" + d.Message, "numero_factura: " + documentoFactura.ToString());
                                    }
                                }
                                //'Fin de la condicion si el total es mayor o igual al minimo para acumular puntos'

                                //Bloque de Codigo para limpar tabla de BorrarPTSFact
                                QueryParams _qpBorrarPts = new QueryParams();
                                _qpBorrarPts.AddReplaceParam("p_documento", documentoFactura.ToString());
                                _qpBorrarPts.AddReplaceParam("p_linea", "null");
                                // DescuentoPTS runs for the invoice with p_linea as the text null,
                                // whether or not points were earned.
                                CApp.bll.ExecuteSql("DescuentoPTS", _qpBorrarPts, "PDV");
                                //FIN'

                                //'Pagando facturas con giftcards'
                                string _msgtarjeta = "";
                                try
                                {
                                    foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS)
                                    {
                                        // Payment rows of type 14 redeem gift card balances:
                                        // column 5 is the card, column 3 the amount and column 0
                                        // the document.
                                        if (pago[2].ToString() == "14")
                                        {
                                            // _msgtarjeta keeps the card being processed, so error
                                            // texts start with T:card,.
                                            _msgtarjeta = Convert.ToString(pago[5]);
                                            string _wsRespuestaMGC;
                                            _wsRespuestaMGC = "url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts +
                                                "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + Convert.ToString(pago[5]) + "&monto=" + Convert.ToString(pago[3]);
                                            string mensaje = RequestPOST(varUrlPts + "redimir_monto_tarjeta_regalo.inc.php", _wsRespuestaMGC);
                                            mensaje = mensaje.Trim();
                                            String[] array = mensaje.Split(' ');

                                            // The reply protocol matches the points one: a first
                                            // token of 10 means success, and the fourth token is
                                            // the master id.
                                            if (array[0].ToString() != "10")
                                            {
                                                mensaje = "T:" + _msgtarjeta + "," + mensaje.Trim();
                                                CApp.ShowMessage(mensaje, "RedimirMontoGiftCard", true);
                                                BitacoraErrorWS("WS=" + varUrlPts + "redimir_monto_tarjeta_regalo.inc.php " + mensaje, _wsRespuestaMGC);
                                            }
                                            else
                                            {
                                                //'Actualiza el Id Maestro de redención de puntos'
                                                String _params = @"url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts +
                                                    "&cod_sucursal=" + varCodsucPts + "&id_maestro=" + array[3].ToString() + "&numero_factura=" + documentoFactura.ToString();
                                                string mensajeUpDate = RequestPOST(varUrlPts + "redimir_monto_tarjeta_regalo_update.php", _params);
                                                mensajeUpDate = mensajeUpDate.Trim();
                                                String[] arrayUpDate = mensajeUpDate.Split(' ');
                                                if (arrayUpDate[0].ToString() != "10")
                                                {
                                                    mensajeUpDate = "T:" + _msgtarjeta + "," + mensajeUpDate.Trim();
                                                    CApp.ShowMessage(mensajeUpDate, "redimir_monto_tarjeta_regalo_update", true);
                                                    BitacoraErrorWS("WS=" + varUrlPts + "redimir_monto_tarjeta_regalo_update.php " + mensajeUpDate, _params);
                                                }

                                                //'Actualizar el id GiftCard en los suscribir
                                                QueryParams qIdMaestro = new QueryParams();
                                                // The master id is stored per card payment with
                                                // WMS_AIDGIFTCARD even when the update call reported
                                                // a failure.
                                                qIdMaestro.AddReplaceParam("pDOCUMENTO", pago[0].ToString());
                                                qIdMaestro.AddReplaceParam("pTARJETA", pago[5].ToString());
                                                qIdMaestro.AddReplaceParam("pVALOR", pago[3].ToString());
                                                qIdMaestro.AddReplaceParam("pIDMAESTRO", array[3].ToString());
                                                CApp.bll.ExecuteSql("WMS_AIDGIFTCARD", qIdMaestro, "PDV");
                                            }
                                        }
                                    }
                                }
                                catch (Exception g)
                                {
                                    // Unlike activation, every exception here ends the handler,
                                    // whether or not it is connectivity-type; both branches return
                                    // after logging.
                                    string msj = "T:" + _msgtarjeta + "," + g.Message.ToUpper();
                                    CApp.ShowMessage(msj, "RedimirPuntos", true);
                                    if (msj.Contains("TIEMPO DE ESP") || msj.Contains("GATEWA") || msj.Contains("UNDERLYING CONNECTION") || msj.Contains("HAS TIMED OUT"))
                                    {
                                        if (msj.Length > 50)
                                        {
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "redimir_monto_tarjeta_regalo_update.php" + msj.Substring(0, 49), "numero_factura: " + documentoFactura.ToString());
                                        }
                                        else
                                        {
                                            BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "redimir_monto_tarjeta_regalo_update.php" + msj, "numero_factura: " + documentoFactura.ToString());
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        if (msj.Length > 50)
                                        {
                                            BitacoraErrorWS(varUrlPts + "redimir_monto_tarjeta_regalo_update.php" + msj.Substring(0, 49), "numero_factura: " + documentoFactura.ToString());
                                        }
                                        else
                                        {
                                            BitacoraErrorWS(varUrlPts + "redimir_monto_tarjeta_regalo_update.php" + msj, "numero_factura: " + documentoFactura.ToString());
                                        }
                                        return;
                                    }
                                }
                            }
                            //' Carga del proceso de activacion de GiftCards de la Factura
                            if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                            {
                                // Gift cards on the invoice are activated and then reloaded. With
                                // no invoice row, only a message is shown and processing goes on.
                                ActGiftCardsFact();
                            }
                            else
                                CApp.ShowMessage("No se encuentra la factura para activar las GiftCards", "Cobros y Facturación", true);

                            //'Desencadenando el procesos de recarga de GiftCards en la factura'
                            if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                            {
                                RecGiftCardsFact();
                            }
                            else
                                CApp.ShowMessage("No se encuentra la factura para recargar las GiftCards", "Cobros y Facturación", true);

                            // Desencadenando la impresion
                            while (true)
                            {
                                try
                                {
                                    // mTrama and printInvoice run together inside the retry loop,
                                    // so a print failure repeats both when the cashier chooses OK.
                                    mTrama(documentoFactura);
                                    printInvoice(documentoFactura, tipodocf);
                                }
                                catch
                                {
                                    if (CApp.ShowMessage(@"Error en la impresión de facturas, verifique que la impresora esté lista, ¿desea intentar de nuevo?", 
                                        "Impresión de Facturas", true, true) == DialogResult.OK)
                                        continue;
                                }
                                break;
                            }

                            #region Mecanica de bonificación
                            //Rifas'
                            //'Envia el mensaje SMS Confirmacion si la factura es ganadora'
                            string ganarifa = CApp.bll.GetSingleValue("GanarRifa", queryparams, "PDV").ToString();
                            // GanarRifa uses queryparams still bound to the invoice document, plus
                            // SOCIO when MDSE is SI. Any answer other than 0 marks the sale as a
                            // winner with AsignaRifa.
                            if (ganarifa != "0")
                            {
                                CApp.bll.ExecuteSql("AsignaRifa", queryparams, "PDV");
                                CApp.ShowMessage("FELICIDADES ESTA COMPRA ES GANADORA", "Ganador", true);
                                //'"Sección que se ocupa en caso de que se ganen rifas'
                                if (CApp.ValidateAccess("EntregarRifa", "IMPRIMIR BONIFICACION"))
                                {
                                    // With EntregarRifa access, the next coupon number is bound as
                                    // NUMVALE, and the coupon is created and printed.
                                    string NumVale = CApp.bll.GetSingleValue("NextVale", queryparams, "PDV").ToString();
                                    queryparams.AddReplaceParam("NUMVALE", NumVale);
                                    CApp.bll.ExecuteSql("CrearValeRifa", queryparams, "PDV");
                                    printCoupon(Convert.ToDecimal(NumVale));
                                }
                                else
                                {
                                    // Without that access the cashier must confirm. OK unassigns
                                    // the raffle and logs the cancellation with register and user;
                                    // any other answer still issues and prints the coupon.
                                    DialogResult resulDlg = CApp.ShowMessage("Ha seleccionado no bonificar al cliente una bitacora a su nombre será enviada a Sistemas", "Ganador", true, false);
                                    if (resulDlg == DialogResult.OK)
                                    {
                                        CApp.bll.ExecuteSql("DesAsignaRifa", queryparams, "PDV");
                                        queryparams.AddReplaceParam("pCaja", Program.Caja.ToString());
                                        queryparams.AddReplaceParam("pUsuario", CApp.usuario);
                                        CApp.bll.ExecuteSql("WMS_P_RIFA_BITAC_CANC", queryparams, "PDV");
                                    }
                                    else
                                    {
                                        string NumVale = CApp.bll.GetSingleValue("NextVale", queryparams, "PDV").ToString();
                                        queryparams.AddReplaceParam("NUMVALE", NumVale);
                                        CApp.bll.ExecuteSql("CrearValeRifa", queryparams, "PDV");
                                        printCoupon(Convert.ToDecimal(NumVale));
                                    }
                                }
                            }
                            #endregion
                            #region actualizo tabla para cupones credieke
                            // queryparams is cleared and bound to pDOCUMENTO only, which is also
                            // what the withdrawal check at the end adds to.
                            queryparams.Clear();
                            queryparams.AddReplaceParam("pDOCUMENTO", documentoFactura.ToString());
                            CApp.bll.ExecuteSql("IXSAVIO_P_CANJE_CUPON_PELROTRA", queryparams, "PDV");
                            #endregion

                            // cargando Tarjeta pts'
                            string TarjetaPts = TarjetaFactura(documentoFactura.ToString());
                            // With a points card on the invoice, PTS_P_SUBIR_CLI_CAT runs, and the
                            // first cell of PTS_F_ACTTIPO decides whether the category change
                            // window is shown.
                            if (TarjetaPts != string.Empty)
                            {
                                QueryParams _qpTC = new QueryParams();
                                _qpTC.AddReplaceParam("pTARJETA", TarjetaPts.Trim());
                                CApp.bll.ExecuteSql("PTS_P_SUBIR_CLI_CAT", _qpTC, "PDV");
                                DataSet ds = CApp.bll.getDataSet("PDV", "PTS_F_ACTTIPO", _qpTC);
                                string mensajeTC = string.Empty;
                                if (ds.Tables.Count > 0)
                                {
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        object[] row = new object[1];
                                        row = ds.Tables[0].Rows[0].ItemArray;
                                        mensajeTC = row[0].ToString();

                                        // A value of -1 means no window. Any other value opens
                                        // FrmCambCatTarj, unless DPTS is S.
                                        if (mensajeTC != "-1")
                                        {
                                            //'muestra ventana con nivel de preferencia'
                                            if (Convert.ToString(Helpers.Nvl(CApp.GetParam("DPTS"), "N")).ToString() != "S")
                                            {
                                                FrmCambCatTarj fFacCat = new FrmCambCatTarj(TarjetaPts.Trim());
                                                fFacCat.ShowDialog();
                                            }
                                        }
                                    }
                                }
                            }
                            // lTransacciones is cleared before the remaining documents print and
                            // the form closes; newOrder is called last.
                            lTransacciones.Clear();
                            printDocuments(documentoFactura);
                            this.Hide();
                            this.Close();
                            newOrder();
                        }
                        else
                        {
                            // Without an order row the handler works with the receipt alone:
                            // points payments are redeemed and the receipt is printed, but no
                            // invoice steps run.
                            if (DsRecibo.WMS_DOCUMENTOS.Count > 0)
                            {
                                long documentoRecibo = (long)DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
                                // docecom keeps the receipt number as text.
                                docecom = Convert.ToString(documentoRecibo);
                                // Recibos puntos
                                //'Redime los puntos
                                QueryParams _qPts = new QueryParams();
                                _qPts.AddReplaceParam("pDocumento", documentoRecibo.ToString());
                                DataSet _dsPts;
                                // PagosAPts rows give points in column 0 and the card in column 1.
                                // Here the points are sent as stored, without the C_Factor scaling
                                // used on invoices, and the reply is split without trimming.
                                _dsPts = CApp.bll.getDataSet("PDV", "PagosAPts", _qPts);
                                string _wsRespuesta;
                                foreach (DataRow _rPts in _dsPts.Tables[0].Rows)
                                {
                                    _wsRespuesta = @"url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts +
                                           "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + Convert.ToString(_rPts[1]) + "&tipo_transaccion=1";
                                    _wsRespuesta = _wsRespuesta + "&numero_factura=" + documentoRecibo.ToString() + "&puntos=" + Convert.ToString(_rPts[0]) + "&monto_factura=&nombre_cajero=" + CApp.usuario;
                                    string mensaje = RequestPOST(varUrlPts + "redimir_puntos.php", _wsRespuesta);
                                    String[] array = mensaje.Split(' ');
                                    // A first token of 10 stores the fourth token as master id
                                    // with WMS_IIDMAESTRO. No update call is made on this path,
                                    // and failures are only shown.
                                    if (array[0].ToString() != "10")
                                    {
                                        CApp.ShowMessage(mensaje, "RedimirPuntos", true);
                                    }
                                    else
                                    {
                                        //'Actualiza el Id Maestro de redención de puntos'
                                        QueryParams qIdMaestro = new QueryParams();
                                        qIdMaestro.AddReplaceParam("pDOCUMENTO", documentoRecibo.ToString());
                                        qIdMaestro.AddReplaceParam("pIDMAESTRO", array[3].ToString());
                                        CApp.bll.ExecuteSql("WMS_IIDMAESTRO", qIdMaestro, "PDV");
                                    }
                                }
                                // printReceipt runs once, after all points rows have been sent,
                                // and without a retry loop.
                                printReceipt(documentoRecibo);
                            }

                            // On the receipt path the form closes without calling newOrder.
                            this.Hide();
                            this.Close();
                        }
                        #endregion

                    }
                    else CApp.ShowMessage("No ha ingresado abonos para la factura", "Cobros y Facturación", true);
                    #endregion

                    #region "Verificaciones varias sobre la exoneración"
                    try
                    {
                        // The exoneration state on the main form and Program.exonerado are reset
                        // after the order section, whichever branch ran. Exceptions, such as a
                        // missing main form, are ignored.
                        Program.FrmMainPos.exentEnabled = false;
                        Program.exonerado = "N";
                        Program.FrmMainPos.btnExonerar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    }
                    catch {
                    }
                    #endregion
                }
            }
            else CApp.ShowMessage("El total de la factura es mayor al total abonado", "Cobros y Facturación", true);
            #endregion
            #region "Mandar Aviso al llegar al maximo monto de retiros en caja"
            // The withdrawal check runs at the end of every path that did not return, including
            // after the form has closed.
            if (MontoMaximoRetiro > 0)
            {
                // JORNADA and CAJA are added to whatever queryparams already holds from the
                // earlier sections.
                queryparams.AddReplaceParam("JORNADA", Program.Jornada.ToString());
                queryparams.AddReplaceParam("CAJA", Program.Caja.ToString());
                decimal MontoencajaActual = Convert.ToDecimal(Helpers.Nvl(CApp.bll.GetSingleValue("MontoenCaja", queryparams, "PDV"), 0));
                decimal MontoRetiro = Convert.ToDecimal(Helpers.Nvl(CApp.bll.GetSingleValue("MontoRetiros", queryparams, "PDV"), 0));

                // Cash in the register minus withdrawals is compared with MMEC. With 600000 in the
                // register and 150000 withdrawn, 450000 remains, which exceeds a limit of 400000
                // and triggers the warning.
                if (MontoencajaActual - MontoRetiro > MontoMaximoRetiro)
                {
                    CApp.ShowMessage("Se ha llegado al Monto máximo establecido para Retiros de caja. Comuniquese con su Supervisor", "Cobros y Facturación", true);
                    // With HCPR set to S, IXSAVIO_P_CONTADOR_BLOQUEO also runs for the current
                    // workday.
                    string _HCPR = Convert.ToString(Helpers.Nvl(CApp.GetParam("HCPR"), "N"));
                    if (_HCPR == "S")
                    {
                        // A fresh QueryParams carries only JORNADA, so none of the earlier keys
                        // reach this call.
                        queryparams = new QueryParams();
                        queryparams.AddReplaceParam("JORNADA", Program.Jornada.ToString());

                        CApp.bll.ExecuteSql("IXSAVIO_P_CONTADOR_BLOQUEO", queryparams, "PDV");
                    }
                }
            }
            #endregion
        }
    }
}
