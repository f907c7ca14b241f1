using System;
using System.Data;
using System.Windows.Forms;

namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmPayments
    {
        private static void printCouponPreimpreso(decimal vVale, string codigoReporte)
        {
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
            RallaTor.Utils.QueryParams queryParams = new RallaTor.Utils.QueryParams();
            queryParams.AddReplaceParam("VALE", vVale.ToString());
            hashtable.Add("TDA_V_VALES", queryParams);
            try
            {
                RallaTor.Reports.BaseReports.XRInfo info = RallaTor.Reports.BaseReports.XRBase.SetInfo("VALE");

                Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser;
                subKey = subKey.OpenSubKey(@"Software\Logistika\POS Retail 8.0.0\Printers\Preimpresos", true);
                string printerName = "";
                if (subKey != null) printerName = RallaTor.Utils.Helpers.ObjToStr(subKey.GetValue("Vale", ""));
                if (printerName != string.Empty) info.PrinterName = printerName;

                RallaTor.Reports.BaseReports.XRBase rpt = new RallaTor.Reports.BaseReports.XRBase(info.BaseReport, info.CodeReport);
                rpt.Parametros = info;
                rpt.BllInstance = RallaTor.GUI.CApp.bll;
                rpt.ExePath = RallaTor.GUI.CApp.ExeDir;
                rpt.ExecuteReport(RallaTor.Reports.BaseReports.XRExecution.Preview, false, hashtable);
            }
            catch
            {
            }
        }

        private static void printCouponTicket(decimal vVale, string impresora, int copias, long formato)
        {
            Impresion.Impresion impresion = new Impresion.Impresion();
            impresion.Conexion = RallaTor.GUI.CApp.bll.ConnectionString;
            Impresion.MensajeImpresion Mensaje = new Impresion.MensajeImpresion();

            Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser;
            subKey = subKey.OpenSubKey(@"Software\Logistika\POS Retail 8.0.0\Impresoras\Ticket", true);
            string printerName = "";
            if (subKey != null) printerName = RallaTor.Utils.Helpers.ObjToStr(subKey.GetValue("Vale", ""));
            if (printerName != string.Empty) Mensaje.Impresora = printerName; else Mensaje.Impresora = impresora;

            Mensaje.TipoFormato = Impresion.TipoFormato.Vale;
            Mensaje.Llave1 = Convert.ToInt64(vVale);
            Mensaje.Copias = copias;
            Mensaje.Formato = formato;

            impresion.SetMensajeImpresion(Mensaje);
            try
            {
                impresion.ImprimirDocumento();
            }
            catch (Exception exc)
            {
                RallaTor.GUI.CApp.ShowMessage(exc.Message, "Impresion de Documentos", true);
            }
        }

        private bool IngresarGarantias(RallaTor.Utils.QueryParams qp)
        {
            formatoGarantia = string.Empty;

            if (qp.Count == 0) return true;

            int productosConGarantia = Convert.ToInt32(RallaTor.GUI.CApp.bll.GetSingleValue("ProductosConGarantia", qp, "PDV"));
            if (productosConGarantia == 0) return true;

            RallaTor.GUI.CApp.bll.ExecuteSql("GenerarGarantiasdeProducto", qp, "PDV");
            using (frmGarantias frm = new frmGarantias())
            {
                frm.Init(new object[] { qp });
                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.OK)
                {
                    formatoGarantia = frm.comboBoxEdit1.SelectedItem.ToString();
                }

                return frm.DialogResult == DialogResult.OK;
            }
        }

        #region "Inicializar Form"

        private void ConvertirMontoAMonedaBase()
        {
            long moneda = RallaTor.Utils.Helpers.ObjToInt64(RallaTor.GUI.CApp.bll.GetSingleValue("MonedaBase", "PDV"));
            for (int i = 0; i < DsRecibo.WMS_PAGO_DOCUMENTOS.Count; i++)
            {
                DsRecibo.WMS_PAGO_DOCUMENTOS[i].MBASE = DsRecibo.WMS_PAGO_DOCUMENTOS[i].MONEDA;
                DsRecibo.WMS_PAGO_DOCUMENTOS[i].MONEDA = moneda;
            }
        }

        #endregion

        #region "KeyDown"
        private void frmPayments_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Alt && e.KeyCode == Keys.F4) e.Handled = true;         

            if (e.Modifiers == Keys.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.F6:                        
                        if (btnDepositos.Visible) btnDepositos_Click(null, null);
                        e.Handled = true;
                        break;
                    case Keys.F7:
                        if (btnEnganche.Visible) btnEnganche_Click(null, null);
                        break;
                    case Keys.F8:
                        if (btnProntoPago.Visible) btnProntoPago_Click(null, null);
                        break;
                    case Keys.F10:
                        if (btnObservacion.Visible) if (btnObservacion.Enabled) btnObservacion_Click(null, null);
                        break;
                    case Keys.V:
                        chkDonarVuelto.Checked = !chkDonarVuelto.Checked && chkDonarVuelto.Visible;
                        break;
                    case Keys.O:
                        if (btnPoints.Visible) btnPoints_Click(null, null);
                        break;
                    case Keys.P:
                        if (btnApartado.Visible) btnApartado_Click(null, null);
                        break;
                    case Keys.A:
                        if (btnAsociaciones.Visible) btnAsociaciones_Click(null, null);
                        break;
                    case Keys.G:
                        if (btnGiftCard.Visible) btnGiftCard_Click(null, null);
                        break;
                    case Keys.C:
                        if (btnCredix.Visible) btnCredix_Click(null, null);
                        break;
                    case Keys.M:
                        if (btnMonederoAlo.Visible) btnMonederoAlo_Click(null, null);
                        break;
                    case Keys.E:
                        if (btnCredCuotsEk.Visible) btnCredCuotsEk_Click(null, null);
                        break;
                    case Keys.F:
                        if (btnFlexi.Visible) btnFlexi_Click(null, null);
                        break;
                    case Keys.R:
                        if (chkFacturaElect.Enabled && chkFacturaElect.Visible)
                        {
                            if (chkFacturaElect.Checked)
                            {
                                chkFacturaElect.Checked = false;
                            }
                            else
                            {
                                chkFacturaElect.Checked = true;
                            }
                        }
                        break;
                    case Keys.S:
                        if (chkAsociarCorreo.Checked) chkAsociarCorreo.Checked = false;
                        else chkAsociarCorreo.Checked = true;
                        break;
                    case Keys.I:
                        if (btnSINPE.Visible) btnSINPE_Click(null, null);
                        break;
                    case Keys.Z:
                        if (btnZunify.Visible) btnZunify_Click(null, null);
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.F2:
                        if (btnCreditCard.Visible)
                        {
                            decimal vTotal = calcTotal();
                            if (vTotal > 0) simpleButton2_Click(null, null);
                            else RallaTor.GUI.CApp.ShowMessage("No se pueden agregar más pagos porque el total a pagar ya ha sido abonado", "Cobros y Facturación", true);
                        }
                        break;
                    case Keys.F3:
                        if (btnCash.Visible) btnCobrar_Click(null, null);
                        break;
                    case Keys.F4:
                        if (btnAnticipos.Visible) btnAnticipos_Click(null, null);
                        break;                        
                    case Keys.F5:
                        if (btnCredit.Visible) btnCredit_Click(null, null);
                        break;
                    case Keys.F6:
                        if (btnCheck.Visible) btnCheck_Click(null, null);
                        break;                     
                     case Keys.F7:
                        if (btnExencion.Visible) btnExencion_Click(null, null);
                        break;
                    case Keys.F8:
                        if (btnVale.Visible) btnValeTercero_Click(null, null);
                        break;
                    case Keys.F9:
                        btnTasaCambio_Click(null, null);                        
                        break;
                    case Keys.F10:
                        if (btnFactManual.Visible) simpleButton1_Click(null, null);
                        break;
                    case Keys.F11:
                        btnAgregarPago_Click(null, null);
                        break;
                    case Keys.F12:
                        btnFacturar_Click(null, null);
                        break;                   
                    case Keys.Escape:
                        if (btnCancelar.Enabled)
                        {
                            btnCancelar_Click(null, null);
                        }
                        break;

                }
            }
        }

        #endregion

         private static void checkClientDialog()
        {

            if (RallaTor.GUI.CApp.GetParam("PCCP").ToString() == "X") Program.FrmMainPos.btnDatosCliente_Click(null,null);

        }

         private void btnCredit_Click(object sender, EventArgs e)
         {
             RallaTor.Utils.QueryParams qp = new RallaTor.Utils.QueryParams();
             qp.AddReplaceParam("SOCIO", DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
             decimal CreditoDisponible = Convert.ToDecimal(RallaTor.GUI.CApp.bll.GetSingleValue("AvailableCredit", qp, "PDV"));
             if (DsPedido.WMS_DOCUMENTOS[0].TOTAL - Convert.ToDecimal(rowAbonado.Properties.Value) > CreditoDisponible)
             {
                 RallaTor.GUI.CApp.ShowMessage("El total de la factura excede al crédito disponible para el cliente", "Cobros y Facturación", true);
                 //AUTORIZA CREDITO
                 if (!RallaTor.GUI.CApp.ValidateAccess("AutFacSLimite", "Autorización de Facturas Sobre Límite de Crédito")) return;
             }
             if (DsPedido.WMS_DOCUMENTOS[0].TOTAL == Convert.ToDecimal(rowAbonado.Properties.Value))
             {
                 RallaTor.GUI.CApp.ShowMessage("La factura ya fue abonada en su totalidad, por lo que no puede dejarse a crédito", "Cobros y Facturación", true);
                 return;
             }

             if (RallaTor.GUI.CApp.ShowMessage("Esta seguro de dejar la factura a crédito?", "Cobros y Facturación", true, true) == DialogResult.OK)
             {
                 if (DsFactura.WMS_DOCUMENTOS.Count == 0)
                 {
                     RallaTor.Utils.QueryParams qp2 = new RallaTor.Utils.QueryParams();
                     decimal documentoEx = 0;
                     qp2.Clear();
                     qp2.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                     documentoEx = Convert.ToDecimal(RallaTor.GUI.CApp.bll.GetSingleValue("DocumentoProcesado", qp2, "PDV"));
                     if (documentoEx > 0)
                     {
                         RallaTor.GUI.CApp.ShowMessage("Este Pedido ya fue Facturado, porfavor revise su Jornada", "Documento Procesado", true);
                         return;
                     }

                     decimal documento = CreateInvoice();
                     if (documento == -1)
                     {
                         return;
                     }
                 }
                 DsFactura.WMS_DOCUMENTOS[0].SALDO = DsPedido.WMS_DOCUMENTOS[0].TOTAL - Convert.ToDecimal(rowAbonado.Properties.Value);
                 DsFactura.WMS_DOCUMENTOS[0].FECHA_VENCIMIENTO = DateTime.Today.AddDays(Convert.ToDouble(RallaTor.Utils.Helpers.Nvl(((DataRow)DsPedido.WMS_SOCIOS[0])["PLAZO_PAGO"], 0)));

                 object[] ouput = new object[] { DsPedido, DsFactura, DsRecibo, Program.Jornada, dsNotaCredito, DsVale, Program.FrmMainPos.DsVale };
                 try
                 {
                     qp.Clear();
                     qp.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                     if (!IngresarGarantias(qp))
                     {
                         RallaTor.GUI.CApp.ShowMessage("No es posible facturar sin tener los datos de garantías a generar", "Cobros y Facturación", true);
                         return;
                     }

                     try
                     {
                         ActGiftCardsPTS();
                     }
                     catch (Exception ex)
                     {
                         string error1 = ex.Message.ToUpper();
                         error1 = error1.Replace("'", " ");
                         RallaTor.GUI.CApp.ShowMessage(error1, "GiftCard", true);
                         if (error1.Contains("TIEMPO DE ESP") || error1.Contains("GATEWA") || error1.Contains("UNDERLYING CONNECTION") || error1.Contains("HAS TIMED OUT"))
                         {
                             if (error1.Length > 50)
                             {
                                 BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "activar_tarjeta_regalo.inc.php" + error1.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             else
                             {
                                 BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "activar_tarjeta_regalo.inc.php" + error1, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                         }
                         else
                         {                            
                             if (error1.Length > 50)
                             {
                                 BitacoraErrorWS(varUrlPts + "activar_tarjeta_regalo.inc.php" + error1.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             else
                             {
                                 BitacoraErrorWS(varUrlPts + "activar_tarjeta_regalo.inc.php" + error1, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             return;
                         }
                     }
                     try
                     {
                         RecGiftCardsPTS();
                     }
                     catch (Exception ex)
                     {
                         string error2 = ex.Message.ToUpper();
                         error2 = error2.Replace("'", " ");
                         RallaTor.GUI.CApp.ShowMessage(error2, "GiftCard", true);
                         if (error2.Contains("TIEMPO DE ESP") || error2.Contains("GATEWA") || error2.Contains("UNDERLYING CONNECTION") || error2.Contains("HAS TIMED OUT"))
                         {
                             if (error2.Length > 50)
                             {
                                 BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_recarga_tarjeta_regalo.php" + error2.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             else
                             {
                                 BitacoraErrorWS("SIN INTERNET WS=" + varUrlPts + "ws_recarga_tarjeta_regalo.php" + error2, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                         }
                         else
                         {                             
                             if (error2.Length > 50)
                             {
                                 BitacoraErrorWS(varUrlPts + "ws_recarga_tarjeta_regalo.php" + error2.Substring(0, 49), "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             else
                             {
                                 BitacoraErrorWS(varUrlPts + "ws_recarga_tarjeta_regalo.php" + error2, "Pedido: " + DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                             }
                             return;
                         }
                     }

                     try
                     {
                         if (System.Convert.ToString(DsPedido.WMS_DOCUMENTOS[0].DIRECCION2) != "")
                         {
                             DsFactura.WMS_DOCUMENTOS[0].DIRECCION2 = DsPedido.WMS_DOCUMENTOS[0].DIRECCION2;
                         }
                     }
                     catch (System.Data.StrongTypingException)
                     {
                         //Sin dato informado por pedido
                     }

                     RallaTor.GUI.CApp.bll.RemoteExecute("PDV", "Facturacion", ouput);

                     qp.Clear();
                     qp.AddReplaceParam("DOCUMENTO", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                     

                     string mdse = RallaTor.GUI.CApp.GetParam("MDSE").ToString();
                     if (mdse.ToUpper() == "SI")
                     {
                         qp.AddReplaceParam("SOCIO", DsFactura.WMS_DOCUMENTOS[0].SOCIO.ToString());
                         string socioNoExcento = RallaTor.GUI.CApp.bll.GetSingleValue("SocioNoExcento", qp, "PDV").ToString();
                         if (Convert.ToInt32(socioNoExcento) > 0) RallaTor.GUI.CApp.bll.ExecuteSql("MarcaFactura", qp, "PDV");
                     }

                    string vExencionImp = RallaTor.GUI.CApp.bll.GetSingleValue("TieneExencionImpuestos", qp, "PDV").ToString();
                    if (vExencionImp == "1")
                    {
                        RallaTor.GUI.CApp.bll.ExecuteSql("UpdateImpuestos", qp, "PDV");
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.IndexOf("DOCU_UK01") > 0) RallaTor.GUI.CApp.ShowMessage("Uno de los documentos a generar ya existe, verifique las secuencias de documentos", "Facturación", true);
                    else RallaTor.GUI.CApp.ShowMessage(ex.Message, "Facturación", true);
                    return;
                }

                DsPedido = (ouput[0] as Model.PDV.DsPDV);
                DsFactura = (ouput[1] as Model.PDV.DsPDV);
                DsRecibo = (ouput[2] as Model.PDV.DsPDV);
                DsVale = (ouput[5] as Model.PDV.DsPDV);


                
                long docfact = (long)DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                string subtipo = ((DataRow)DsFactura.WMS_DOCUMENTOS[0])["SUBTIPO_DOCUMENTO"].ToString();

                if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                {
                    ActGiftCardsFact();
                }
                else RallaTor.GUI.CApp.ShowMessage("No se encuentra la factura para activar las GiftCards", "Cobros y Facturación", true);

                if (DsFactura.WMS_DOCUMENTOS.Count > 0)
                {
                    RecGiftCardsFact();
                }
                else RallaTor.GUI.CApp.ShowMessage("No se encuentra la factura para recargar las GiftCards", "Cobros y Facturación", true);


                while (true)
                {
                    try
                    {
                        mTrama(docfact);
                        printInvoice(docfact, subtipo);
                    }
                    catch (Exception)
                    {
                        if (RallaTor.GUI.CApp.ShowMessage("Error en la impresión de facturas, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == DialogResult.OK) continue;
                    }
                    break;
                }
                printDocuments(docfact);
                this.Hide();
                this.Close();
                newOrder();
             }
         }

         private static bool customerStateValidate(RallaTor.Utils.QueryParams qp)
         {
             if (RallaTor.Utils.Helpers.ObjToStr(RallaTor.GUI.CApp.GetParam("VFAC")) == "SI")
             {
                 System.Data.DataSet ds = RallaTor.GUI.CApp.bll.getDataSet("PDV", "FacturasVencidas", qp);
                 decimal cantidadFacturasVencidas = Convert.ToDecimal(RallaTor.Utils.Helpers.Nvl(ds.Tables[0].Rows[0]["FACTURAS_VENCIDAS"], 0));
                 decimal montoFacturasVencidas = Convert.ToDecimal(RallaTor.Utils.Helpers.Nvl(ds.Tables[0].Rows[0]["MONTO_FACTURAS_VENCIDAS"], 0));
                 decimal chequesRechazados = Convert.ToDecimal(RallaTor.Utils.Helpers.Nvl(ds.Tables[0].Rows[0]["CHEQUES_RECHAZADOS"], 0));
                 decimal montoChequesRechazados = Convert.ToDecimal(RallaTor.Utils.Helpers.Nvl(ds.Tables[0].Rows[0]["MONTO_CHEQUES_RECHAZADOS"], 0));

                 if (!customerDataValidate(cantidadFacturasVencidas, "CMFV", "El cliente tiene un total de {0} facturas vencidas")) return false;
                 if (!customerDataValidate(montoFacturasVencidas, "MMFV", "El cliente tiene un total de {0} en facturas vencidas")) return false;
                 if (!customerDataValidate(chequesRechazados, "CMCR", "El cliente tiene un total de {0} cheques rechazados")) return false;
                 if (!customerDataValidate(montoChequesRechazados, "MMCR", "El cliente tiene un total de {0} en cheques rechazados")) return false;
             }
             return true;
         }

         private static bool customerDataValidate(decimal currAmount, string ceilAmoutParam, string message)
         {
             if (currAmount > Convert.ToDecimal(RallaTor.GUI.CApp.GetParam(ceilAmoutParam)))
             {
                 RallaTor.GUI.CApp.ShowMessage(
                     string.Format(RallaTor.GUI.CApp.TraducirPalabra(message), currAmount), RallaTor.GUI.CApp.TraducirPalabra("Cobros y Facturación"), false);
                 //AUTORIZA CLIENTE
                return RallaTor.GUI.CApp.ValidateAccess("AutFactCliente", "Autorización de Facturas Cliente", true);
             }
             return true;
         }
    }
}
