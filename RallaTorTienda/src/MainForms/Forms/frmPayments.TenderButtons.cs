/*
 * Runs the tender buttons of the payment form. Most buttons follow one pattern. They set the
 * numeric paymentType code, create their tender control on first use, give it the base currency
 * and a rate of 1, and re-subscribe event_BeforePay. InitializeControl then shows the control with
 * its grid and OriginalValue. When a control raises its Pay event, the handler calls updateData
 * and then either reopens the same tender or moves on to btnCobrar_Click. The layaway button
 * follows its own full path instead: it creates the invoice, runs remote invoicing, prints, closes
 * the form and starts a new order. paymentType, DsPedido, DsFactura and the single control hosted
 * in panelControl3 are the state these handlers share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RallaTor.GUI.FormBases;
using DevExpress.XtraVerticalGrid.Rows;
using RallaTor.Model.PDV;
using System.Drawing.Imaging;
using RallaTor.Logic;
using RallaTor.Utils;
using RallaTor.GUI;
using RallaTor.Model;


namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : frmBase
    {

        /// <summary>
        /// Shows the invoice-data control in the payment panel. The control is created only on the
        /// first click; later clicks reparent and show that same instance.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // -1 lies outside the tender codes the other buttons assign (8, 9, 10, 14, 16, 31, 32,
            // 33, 40).
            paymentType = -1;
            if (df == null)
            {
                df = new RallaTor.Tienda.MainForms.Controls.ctlDatosFactura();
            }
            // Clearing first leaves this control as the panel's only child, which is where
            // btnTasaCambio looks for the active tender at index 0.
            panelControl3.Controls.Clear();
            df.Parent = panelControl3;
            df.Dock = DockStyle.Fill;
            df.BringToFront();
            df.Focus();
            df.Show();
        }

        /// <summary>
        /// Lets the user override the exchange rate of the tender now shown in the panel. The
        /// tender is identified by the Name of the panel's first child. Only the credit-card, cash
        /// and check controls are matched. For any other name, neither switch changes a rate, even
        /// if the dialog is shown.
        /// </summary>
        private void btnTasaCambio_Click(object sender, EventArgs e)
        {
            RallaTor.Tienda.MainForms.Forms.frmCambiarTasa freCambioTasa = new frmCambiarTasa();

            Control formaPago = (Control)panelControl3.Controls[0];

            // A tender already in monedaBase returns at this point, before the access check and
            // before the dialog opens.
            switch (formaPago.Name)
            {
                case "ctlCreditCard":
                    if (crd.Currency == monedaBase)
                        return;
                    else
                        freCambioTasa.Init(crd.Rate);
                    break;
                case "ctlCash":
                    if (csh.Currency == monedaBase)
                        return;
                    else
                        freCambioTasa.Init(csh.Rate);
                    break;
                case "ctlCheck":
                    if (chk.Currency == monedaBase)
                        return;
                    else
                        freCambioTasa.Init(chk.Rate);
                    break;
                    
            }

            // The dialog is initialised before this check, so a denied permission simply drops it
            // without showing anything.
            if (CApp.ValidateAccess("CambiarTasaCambio", "Cambiar Tasa de Cambio en pago específico"))
            {
                // ShowDialog is modal, so DialogResult is final when it is read on the next line.
                freCambioTasa.ShowDialog();
                if (freCambioTasa.DialogResult == DialogResult.OK)
                {
                    switch (formaPago.Name)
                    {
                        case "ctlCreditCard":
                            // Rate is assigned before RecalcularMonto so that the recalculation
                            // sees the new rate.
                            crd.Rate = freCambioTasa.NuevaTasa.Value;
                            crd.RecalcularMonto();
                            break;
                        case "ctlCash":
                            csh.Rate = freCambioTasa.NuevaTasa.Value;
                            csh.RecalcularMonto();
                            break;
                        case "ctlCheck":
                            chk.Rate = freCambioTasa.NuevaTasa.Value;
                            chk.RecalcularMonto();
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Opens the bank-deposit tender under code 10. PayWithDeposit is attached only when the
        /// control is created, so reopening never adds a second handler.
        /// </summary>
        private void btnDepositos_Click(object sender, EventArgs e)
        {
            paymentType = 10; //Deposito Banco
            
            if (dep == null)
            {
                dep = new RallaTor.Tienda.MainForms.Controls.ctlDeposito();
                dep.PayWithDeposit += new EventHandler(dep_PayWithDeposit);
            }
           
            dep.Currency = monedaBase;
            dep.Rate = 1m;
            // Delegates compare equal by method and target, so this remove-then-add leaves exactly
            // one event_BeforePay subscription, however many times the button is clicked.
            dep.BeforePayWithDeposit -= new CancelEventHandler(event_BeforePay);
            dep.BeforePayWithDeposit += new CancelEventHandler(event_BeforePay);

            // OriginalValue is passed by ref, so InitializeControl can write the control's field
            // directly.
            InitializeControl(dep, dep.Vgc, ref dep.OriginalValue);

        }

        /// <summary>
        /// After a deposit is paid, the data is refreshed and the deposit tender is rebuilt. This
        /// allows another deposit to be entered at once.
        /// </summary>
        void dep_PayWithDeposit(object sender, EventArgs e)
        {
            updateData();

            btnDepositos_Click(sender, e);
        }

        /// <summary>
        /// Whenever this form is activated, the shared message box form is brought forward, but
        /// only if it exists and its IsAccessible flag is true.
        /// </summary>
        private void frmPayments_Activated(object sender, EventArgs e)
        {
            if ((CApp.messageBoxForm != null))
            {
                if (CApp.messageBoxForm.IsAccessible)
                    CApp.messageBoxForm.Activate();
            }
        }

        /// <summary>
        /// Asks for a down payment, pre-filled with the order TOTAL. On OK, the entered amount
        /// becomes both montoTotal and the order's ENGANCHE. The data is then refreshed and
        /// simpleButton2_Click runs with null sender and args. Convert.ToDecimal on a null
        /// EditValue yields 0.
        /// </summary>
        private void btnEnganche_Click(object sender, EventArgs e)
        {
            frmEnganche fre = new frmEnganche();
            fre.Init(DsPedido.WMS_DOCUMENTOS[0].TOTAL);
            
            fre.ShowDialog();
            if (fre.DialogResult == DialogResult.OK)
            {
                montoTotal = Convert.ToDecimal(fre.txtEnganche.EditValue);
                DsPedido.WMS_DOCUMENTOS[0].ENGANCHE = montoTotal;
                updateData();
                simpleButton2_Click(null, null);
            }
        }

        /// <summary>
        /// After an early-payment discount is applied, the data is refreshed and the early-payment
        /// tender is rebuilt through btnProntoPago_Click.
        /// </summary>
        private void dpp_PayWithPP(object sender, EventArgs e)
        {
            updateData();
            btnProntoPago_Click(sender, e);
        }

        private void panelControl3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the early-payment tender (code 8) with the same steps as btnProntoPago_Click.
        /// After InitializeControl, a non-null MONTO row value is saved to amountValue. The row is
        /// then replaced with the promotion discount returned by TotalProntoPago.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            paymentType = 8; // Pronto Pago 
            
            if (dpp == null)
            {
                dpp = new RallaTor.Tienda.MainForms.Controls.ctlProntoPago();
                dpp.PayWithPP += new EventHandler(dpp_PayWithPP);
            }
            dpp.Currency = monedaBase;
            dpp.Rate = 1m;
            dpp.BeforePayWithPP -= new CancelEventHandler(event_BeforePay);
            dpp.BeforePayWithPP += new CancelEventHandler(event_BeforePay);
            InitializeControl(dpp, dpp.Vgc, ref dpp.OriginalValue);
            
            if (dpp.rowMONTO.Properties.Value != null)
            {
                // Keeps the amount InitializeControl placed in the row, before the promotion value
                // overwrites it.
                amountValue = Convert.ToDecimal(dpp.rowMONTO.Properties.Value);
                //verificamos si hay descuentos en pronto pago
                QueryParams qp = new QueryParams();               
                qp.AddReplaceParam("SOCIO", cliente.ToString());
                // The query receives montoTotal, not the amountValue read just above.
                qp.AddReplaceParam("MONTO", montoTotal.ToString());
                qp.AddReplaceParam("SESION", sesion.ToString());
                // Convert.ToDecimal turns a null result into 0.
                decimal descPromo = Convert.ToDecimal(CApp.bll.GetSingleValue("TotalProntoPago", qp, "PDV"));

                //Si ya se efectuo un descuento de Pronto pago no se puede aplicar descuento de pronto pago x promociones
                if (prontoPagoEfectuado)
                    descPromo = 0;

                // For example, a query result of 150 is shown as 150. If prontoPagoEfectuado is
                // set, the row shows 0 instead.
                dpp.OriginalValue = descPromo;
                dpp.rowMONTO.Properties.Value = dpp.OriginalValue;
            }
        }

        /// <summary>
        /// Early-payment tender, also re-entered from dpp_PayWithPP after each payment. The MONTO
        /// row ends up holding the promotion discount for cliente, montoTotal and sesion, or 0 once
        /// an early-payment discount has been applied.
        /// </summary>
        private void btnProntoPago_Click(object sender, EventArgs e)
        {
            paymentType = 8; // Pronto Pago 

            if (dpp == null)
            {
                dpp = new RallaTor.Tienda.MainForms.Controls.ctlProntoPago();
                dpp.PayWithPP += new EventHandler(dpp_PayWithPP);
            }
            dpp.Currency = monedaBase;
            dpp.Rate = 1m;
            dpp.BeforePayWithPP -= new CancelEventHandler(event_BeforePay);
            dpp.BeforePayWithPP += new CancelEventHandler(event_BeforePay);
            // InitializeControl must run first: it fills rowMONTO, and the null check below
            // depends on that value.
            InitializeControl(dpp, dpp.Vgc, ref dpp.OriginalValue);

            if (dpp.rowMONTO.Properties.Value != null)
            {
                amountValue = Convert.ToDecimal(dpp.rowMONTO.Properties.Value);
                //verificamos si hay descuentos en pronto pago
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("SOCIO", cliente.ToString());
                qp.AddReplaceParam("MONTO", montoTotal.ToString());
                qp.AddReplaceParam("SESION", sesion.ToString());
                // The stored query returns the early-payment promotion total. A null result
                // converts to 0.
                decimal descPromo = Convert.ToDecimal(CApp.bll.GetSingleValue("TotalProntoPago", qp, "PDV"));

                //Si ya se efectuo un descuento de Pronto pago no se puede aplicar descuento de pronto pago x promociones
                if (prontoPagoEfectuado) descPromo = 0;

                dpp.OriginalValue = descPromo;
                dpp.rowMONTO.Properties.Value = dpp.OriginalValue;
            }
        }

        /// <summary>
        /// Turns the order into a layaway. Offers and discounts are handled according to
        /// parameters, a layaway discount type is chosen, and the invoice is created if needed. The
        /// invoice is then marked as a layaway with a balance and due date, invoiced remotely,
        /// printed, and the form closes and starts a new order.
        /// </summary>
        private void btnApartado_Click(object sender, EventArgs e)
        {
           
            // A layaway is refused while any payment row is already in the grid.
            if (gridView1.RowCount > 0)
            {
                CApp.ShowMessage("Error, no puede realizar un apartado si ya tiene asociada al menos una forma de pago la factura, elimine todas las formas de pago!!", "Error - Apartados",true);
            }
            else
            {
                // Uses the same code 10 as the deposit tender.
                paymentType = 10; //Deposito Banco
                 String descForzados = string.Empty;
                if (CApp.ShowMessage("Esta seguro que desea Generar un Apartado?", "Cobros y Facturación", true, true) == DialogResult.OK)
                {
                    #region Ofertas
                    //para eliminar ofertas en apartados
                    String eOfertasAP = Helpers.ObjToStr(CApp.GetParam("ELOA"));

                    // The typed dataset throws StrongTypingException when DIRECCION2 is DBNull.
                    // The catch leaves descForzados empty in that case. The check reads this
                    // form's DsPedido, but the value is taken from the main POS order.
                    try 
                    {
                        if (Convert.ToString(DsPedido.WMS_DOCUMENTOS[0].DIRECCION2) != "") {
                            descForzados = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DIRECCION2.ToString();
                        }
                    }
                    catch (StrongTypingException) { 
                    }
                  
                    // ELOA decides offer removal. "S" deletes without asking. "A" asks first, and
                    // declining leaves the whole method before anything is deleted. Any other
                    // value keeps the offers.
                    if (eOfertasAP == "S" || eOfertasAP == "A")
                    {
                        if (eOfertasAP == "A")
                        {
                            if (!(CApp.ShowMessage("Este Proceso Eliminara todas las ofertas aplicadas a este documento", "Ofertas", true, true) == System.Windows.Forms.DialogResult.OK))
                            {
                                return;
                            }
                        }
                        QueryParams qpDePxC = new QueryParams();
                        qpDePxC.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                        CApp.bll.ExecuteSql("DeleteOfferToDocument", qpDePxC, "PDV");
                        // Reloads the main POS data so it reflects the deleted offers.
                        Program.FrmMainPos.RefreshData();
                    }
                    #endregion
                    #region Descuentos
                    //para eliminar Descuentos por cupon en apartados
                    String eDescuentosAP = Helpers.ObjToStr(CApp.GetParam("ELDA"));
                    // ELDA controls discount removal with the same rule: "S" deletes silently, "A"
                    // asks first and a refusal returns, and any other value skips.
                    if (eDescuentosAP == "S" ||eDescuentosAP == "A")
                    {

                        if (eDescuentosAP == "A")
                        {
                            if (!(CApp.ShowMessage("Este Proceso Eliminara todas los descuentos aplicados a este documento", "Descuentos", true, true) == System.Windows.Forms.DialogResult.OK))
                            {
                                return;
                            }
                        }
                        QueryParams qpDePxC = new QueryParams();
                        qpDePxC.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                        CApp.bll.ExecuteSql("DeleteDiscountToDocument", qpDePxC, "PDV");
                        Program.FrmMainPos.RefreshData();
                    }
                    #endregion

                    String descF = null;
                    frmDesc_Apartados fre = new frmDesc_Apartados();

                     
                    // Repeats the discount dialog until one of its three outcomes is chosen. OK
                    // gives "C". If not OK, the empleado flag gives "E", and the cancelar flag
                    // gives "S" and exits at once. OK takes precedence over both flags.
                    while (true)
                    {                 
                        if (fre.ShowDialog(this) == DialogResult.OK)
                        {
                            descF ="C";
                        }
                        else if (fre.empleado)
                        {
                            descF = "E";
                        }
                       
                        else if (fre.cancelar)
                        {
                              descF = "S";
                              break;
                        }

                        //Hay que seleccionar el descuento antes de continuar
                        if (descF != null)
                        {
                            break;
                        }

                        // Reached only when the dialog closed without OK and with neither flag
                        // set, after which the dialog is shown again.
                        CApp.ShowMessage("Debe de seleccionar alguna de las opciones anteriores!!", "Error - Descuentos en Apartados", true);
                        
                    }
                    
                    // "S" skips the layaway-discount procedure; "C" and "E" are passed to it as
                    // tipo_descuento.
                    if (descF != "S")
                    {
                        QueryParams qp1 = new QueryParams();
                        qp1.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                        qp1.AddReplaceParam("tipo_descuento", descF);
                        CApp.bll.ExecuteSql("DescuentosApartados", qp1, "PDV");
                        Program.FrmMainPos.RefreshData();
                    }


                    QueryParams qp = new QueryParams();
                    
                    // An invoice is created only when none exists yet.
                    if (DsFactura.WMS_DOCUMENTOS.Count == 0)
                    {

                        #region Inicio
                        QueryParams qpDue = new QueryParams();
                        decimal res = 0;
                        qpDue.Clear();
                        qpDue.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        // A result above 0 means the order was already invoiced, and the layaway
                        // stops.
                        res = Convert.ToDecimal(CApp.bll.GetSingleValue("DocumentoProcesado", qpDue, "PDV"));
                        if (res > 0)
                        {
                            CApp.ShowMessage("Este Pedido ya fue Facturado, porfavor revise su Jornada", "Documento Procesado", true);
                            return;
                        }


                        decimal gr = CreateInvoice();
                        // CreateInvoice returning -1 stops the layaway; no balance, print or close
                        // happens.
                        if (gr == -1) return;
                        #endregion
                    }

                    // The balance is the order total minus the amount paid so far. For example,
                    // TOTAL 1000 and abonado 300 give SALDO 700.
                    DsFactura.WMS_DOCUMENTOS[0]["SALDO"] = DsPedido.WMS_DOCUMENTOS[0].TOTAL - Convert.ToDecimal(rowAbonado.Properties.Value);
                    // The due date is today plus the number of days in PLAP. For example, "30"
                    // gives a due date 30 days from today.
                    DsFactura.WMS_DOCUMENTOS[0]["FECHA_VENCIMIENTO"] = DateTime.Today.AddDays(Convert.ToDouble(Helpers.ObjToStr(CApp.GetParam("PLAP"))));
                    DsFactura.WMS_DOCUMENTOS[0]["APARTADO"] = "S";
                  
                    #region Facturación
                    // The datasets travel in this array. After RemoteExecute they are read back
                    // from positions 0, 1, 2 and 5, so whatever the call left there is what the
                    // rest of the method uses.
                    object[] oParams = new object[] { DsPedido, DsFactura, DsRecibo, Program.Jornada, dsNotaCredito, DsVale, Program.FrmMainPos.DsVale };
                    try
                    {
                        qp.Clear();
                        // Para control de Garantias ---> Settting items params 
                        qp.AddReplaceParam("DOCUMENTO", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        // Warranty data must be captured before invoicing. If it is missing, the
                        // method returns before the remote call.
                        if (!IngresarGarantias(qp))
                        {
                            CApp.ShowMessage("No es posible facturar sin tener los datos de garantías a generar", "Cobros y Facturación", true);
                            return;
                        }

                        try
                        {
                            // Copies DIRECCION2 to the invoice only when it is non-empty. A DBNull
                            // value throws StrongTypingException, which is caught, leaving the
                            // invoice field unset.
                            if (Convert.ToString(DsPedido.WMS_DOCUMENTOS[0].DIRECCION2) != "")
                            {
                                DsFactura.WMS_DOCUMENTOS[0].DIRECCION2 = DsPedido.WMS_DOCUMENTOS[0].DIRECCION2;
                            }
                        }
                        catch (StrongTypingException) { }                     

                        CApp.bll.RemoteExecute("PDV", "Facturacion", oParams);

                        qp.Clear();
                        qp.AddReplaceParam("DOCUMENTO", DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        // When MDSE is "SI" (compared case-insensitively), SocioNoExcento is
                        // checked for the invoice's partner. A count above 0 marks the invoice.
                        string excentoDellorena = (CApp.GetParam("MDSE")).ToString();
                        if (excentoDellorena.ToUpper() == "SI")
                        {
                            qp.AddReplaceParam("SOCIO", DsFactura.WMS_DOCUMENTOS[0].SOCIO.ToString());
                            string BoolSE = CApp.bll.GetSingleValue("SocioNoExcento", qp, "PDV").ToString();
                            if (Convert.ToInt32(BoolSE) > 0) CApp.bll.ExecuteSql("MarcaFactura", qp, "PDV");
                        }

                        // This query reuses qp, which holds the invoice DOCUMENTO and, when MDSE
                        // was "SI", SOCIO. A result of "1" triggers the tax update.
                        String BForzado = CApp.bll.GetSingleValue("TieneExencionImpuestos", qp, "PDV").ToString();

                        if (BForzado == "1")
                        {
                            CApp.bll.ExecuteSql("UpdateImpuestos", qp, "PDV");
                        }
                    }
                    catch (Exception ex)
                    {
                        // When IndexOf finds DOCU_UK01 at a position above 0, a sequence message
                        // is shown; any other error text is shown as it is. Both branches return
                        // before printing and before the form closes.
                        if (ex.Message.IndexOf("DOCU_UK01") > 0) CApp.ShowMessage("Uno de los documentos a generar ya existe, verifique las secuencias de documentos", "Facturación", true);
                        else CApp.ShowMessage(ex.Message, "Facturación", true);
                        return;
                    }
                    DsPedido = oParams[0] as RallaTor.Model.PDV.DsPDV;
                    DsFactura = oParams[1] as RallaTor.Model.PDV.DsPDV;
                    DsRecibo = oParams[2] as RallaTor.Model.PDV.DsPDV;
                    DsVale = oParams[5] as RallaTor.Model.PDV.DsPDV;
                    long factura = (long)DsFactura.WMS_DOCUMENTOS[0].DOCUMENTO;
                    string subtipo = DsFactura.WMS_DOCUMENTOS[0]["SUBTIPO_DOCUMENTO"].ToString();


                    // Printing repeats while the user keeps accepting the retry prompt. Success,
                    // or declining the retry, leaves the loop. In both cases printDocuments still
                    // runs.
                    while (true)
                    {
                        try
                        {
                            // mTrama runs again on every retry, together with the invoice print.
                            mTrama(factura); //Agregando Trama de Salida
                            printInvoice(factura, subtipo);
                        }
                        catch (Exception ex)
                        {
                            if (CApp.ShowMessage("Error en la impresión de facturas, verifique que la impresora esté lista, ¿desea intentar de nuevo?", "Impresión de Facturas", true, true) == System.Windows.Forms.DialogResult.OK)
                                continue;
                        }
                        break;
                    }
                    printDocuments(factura);

                    // Once printing is done, the form hides and closes, and newOrder starts the
                    // next sale.
                    this.Hide();
                    this.Close();

                    newOrder();
                    #endregion

                }

            }
            

            
        }

        /// <summary>
        /// Bank transfer tender, code 9. Its completion handler is attached once, when the control
        /// is created.
        /// </summary>
        private void btnTransferencia_Click(object sender, EventArgs e)
        {
            paymentType = 9; //Transferencia Bancaria
            
            if (cBanktranfer == null)
            {
                cBanktranfer = new RallaTor.Tienda.MainForms.Controls.ctlBankTransfer();                
                cBanktranfer.PayWithTransfer += new EventHandler(tranfer_PayWithTransfer);
            }
            cBanktranfer.Currency = monedaBase;
            cBanktranfer.Rate = 1m;
            cBanktranfer.BeforePayWithTransfer -= new CancelEventHandler(event_BeforePay);
            cBanktranfer.BeforePayWithTransfer += new CancelEventHandler(event_BeforePay);
           
            InitializeControl(cBanktranfer, cBanktranfer.Vgc, ref cBanktranfer.OriginalValue);
        }

        /// <summary>
        /// Loads the order's saved observation and lets the user edit it. Helpers.pdocumento is a
        /// static field, so the order number set here is visible wherever Helpers is read.
        /// </summary>
        private void btnObservacion_Click(object sender, EventArgs e)
        {
            #region Descripcion
            //Controles para colocar comentario puesto en el campo Seguro de WMS_DOCUMENTOS
            #endregion

            //Creando form donde se colocara la observacion
            Tienda.Dialogs.Discounts.dlgEfectivoEmpresa dlg;
            Helpers.pdocumento = DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
            
            // Any failure while reading GetComments is swallowed, and observacion keeps the value
            // it had before this click.
            try
            {
                //buscando si ya hay una observacion anterior
                QueryParams qp = new QueryParams();
                qp.Clear();
                string pdocumento = Helpers.pdocumento.ToString();
                qp.AddReplaceParam("DOCUMENTO", pdocumento.ToString());
                string saldo = CApp.bll.GetSingleValue("GetComments", qp, "PDV").ToString();
                observacion =saldo.ToString();//regresando la observacion encontrada para colocarla en el control
            }
            catch { }

            dlg = new Tienda.Dialogs.Discounts.dlgEfectivoEmpresa(observacion);
            // observacion is read from the dialog before it is shown. If the dialog closes without
            // OK, that pre-show value stays.
            observacion = dlg.Observacion();
            dlg.ShowDialog();
            if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK)
                observacion = dlg.Observacion();
            
               
        }

        /// <summary>
        /// Points tender (code 16). It runs only when DPTS is not "S"; a null DPTS counts as "N".
        /// When DPTS is "S", the click does nothing and shows no message.
        /// </summary>
        private void btnPoints_Click(object sender, EventArgs e)
        {
            #region Descripcion
            //Evento de Pago de Puntos
            
            #endregion

            if (((String)(Helpers.Nvl(CApp.GetParam("DPTS"), "N"))).ToString() != "S") 
            {
                if (CApp.ValidateAccess("PagarconPTS", "Pagar con Puntos"))
                {
                    QueryParams qp_UsaPromo = new QueryParams();
                    qp_UsaPromo.AddReplaceParam("pDocumento", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    // A result of "1" from this check means the order contains technology
                    // products, and points payment is refused.
                    string SiUsaPromo = CApp.bll.GetSingleValue("WMS_F_CHEQUEA_SI_E_TECNO", qp_UsaPromo, "PDV").ToString();
                    if (SiUsaPromo.Equals("1"))
                    {
                        CApp.ShowMessage("NO es permitido el uso de puntos para compra de productos tecnológicos", "Error", true);
                    }
                    else
                    {
                        // The card form returns the available points and the card number. Puntos
                        // and PuntosDisp both start from that balance.
                        MainForms.Forms.MisPuntos.frmNumTarjeta frmMSTP = new Forms.MisPuntos.frmNumTarjeta(DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        frmMSTP.ShowDialog();
                        Puntos = Convert.ToDecimal(frmMSTP.pts);
                        PuntosDisp = Puntos;
                        TarjPagarMPts = frmMSTP.tarjeta;
                        paymentType = 16; //Pagar con Puntos
                        
                        if (cPoints == null)
                        {
                            cPoints = new RallaTor.Tienda.MainForms.Controls.ctlPoints();
                            cPoints.PayWithPoints += new EventHandler(cPoints_PayWithPoints);
                           
                        }
                        cPoints.Currency = monedaBase;
                        cPoints.Rate = 1m;
                        cPoints.BeforePayWithPoints -= new CancelEventHandler(event_BeforePay);
                        cPoints.BeforePayWithPoints += new CancelEventHandler(event_BeforePay);
                        InitializeControl(cPoints, cPoints.Vgc, ref cPoints.OriginalValue);
                        // After InitializeControl, the balance row shows OriginalValue.
                        cPoints.rowSaldo.Properties.Value = cPoints.OriginalValue;
                    }
                    
                }
                else
                {
                    // This message answers a failed PagarconPTS access check.
                    CApp.ShowMessage("Sistema de Puntos fuera de Servicio", "Sistema de Puntos", true);
                }
            }
            
        }

        /// <summary>
        /// Subtracts the paid amount from the shown points balance and rounds to 2 decimals.
        /// Math.Round on decimal rounds half to even: 500.00 − 120.555 = 379.445, which rounds to
        /// 379.44. The form then refreshes and goes to checkout.
        /// </summary>
        private void cPoints_PayWithPoints(object sender, EventArgs e)
        {
            cPoints.rowSaldo.Properties.Value = System.Math.Round(Convert.ToDecimal(cPoints.rowSaldo.Properties.Value) - Convert.ToDecimal(cPoints.rowMONTO.Properties.Value),2);
            
            //El Saldo es lo que se envia a generar PointsNw            
            Puntos = Convert.ToDecimal(cPoints.rowSaldo.Properties.Value);
            
            //El Monto Pagado es el monto que se utiliza en la Tabla de WMS_pay
            PuntosPaga = Convert.ToDecimal(cPoints.rowMONTO.Properties.Value);
            updateData();
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// Association credit tender, code 31. The unpaid remainder is compared with
        /// AvailableCredit. For example, TOTAL 800, abonado 200 and credit 500 give 600 &gt; 500,
        /// which needs the AutFacSLimite authorisation. The invoice is then created if needed, its
        /// due date is set from the partner's term, and the document is linked to the partner as
        /// "FE".
        /// </summary>
        private void btnAsociaciones_Click(object sender, EventArgs e)
        {
            QueryParams qu = new QueryParams();
            qu.AddReplaceParam("SOCIO",  DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
            decimal creditoDisponible = Convert.ToDecimal(CApp.bll.GetSingleValue("AvailableCredit", qu, "PDV"));
           
            if (DsPedido.WMS_DOCUMENTOS[0].TOTAL - Convert.ToDecimal(rowAbonado.Properties.Value) > creditoDisponible)
            {
                CApp.ShowMessage("El total de la factura excede al crédito disponible para el cliente", "Cobros y Facturación",true);

                // Going over the limit needs this authorisation; without it the method returns,
                // with it the payment is set up as within the limit.
                if (!CApp.ValidateAccess("AutFacSLimite","Autorización de Facturas Sobre Límite de Crédito"))
                return;
            }
            {
                long pedido_facturado = (long)Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
                SocioAsociacionFE = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString();

                // Same guard as in the layaway: check whether the order was already processed,
                // then CreateInvoice, with -1 aborting.
                if (DsFactura.WMS_DOCUMENTOS.Count == 0)
                {
                    #region Inicio
                    QueryParams qpDue = new QueryParams();
                    decimal res = 0;
                    qpDue.Clear();
                    qpDue.AddReplaceParam("DOCUMENTO", pedido_facturado.ToString());
                    res = Convert.ToDecimal(CApp.bll.GetSingleValue("DocumentoProcesado", qpDue, "PDV"));
                    if (res > 0)
                    {
                        CApp.ShowMessage("Este Pedido ya fue Facturado, por favor revise su Jornada", "Documento Procesado", true);
                        return;
                    }
                    decimal gr = CreateInvoice();
                    if (gr == -1) return;
                    #endregion
                }
                // PLAZO_PAGO is read from the order's partner row; a null term counts as 0 days,
                // so the due date becomes today.
                DsFactura.WMS_DOCUMENTOS[0]["FECHA_VENCIMIENTO"] = DateTime.Today.AddDays(Convert.ToDouble(Helpers.Nvl(DsPedido.WMS_SOCIOS[0]["PLAZO_PAGO"], 0)));
                paymentType = 31;

                if (cAsociaciones == null)
                {
                    cAsociaciones = new RallaTor.Tienda.MainForms.Controls.ctlAsociaciones();
                    cAsociaciones.PayWithAsociaciones += new EventHandler(cAsociaciones_PayWithAsociaciones);
                }
                cAsociaciones.Currency = monedaBase;
                cAsociaciones.Rate = 1m;
                cAsociaciones.BeforePayWithAsociaciones -= new CancelEventHandler(event_BeforePay);
                cAsociaciones.BeforePayWithAsociaciones += new CancelEventHandler(event_BeforePay);

                InitializeControl(cAsociaciones, cAsociaciones.Vgc, ref cAsociaciones.OriginalValue);

                // Runs after InitializeControl, linking the order number and partner under type
                // "FE".
                mAsociarDocAsociacionConCliente(pedido_facturado, SocioAsociacionFE,"FE",true,"");
            }
            
        }

        /// <summary>
        /// After an association payment, the data is refreshed and checkout runs.
        /// </summary>
        private void cAsociaciones_PayWithAsociaciones(object sender, EventArgs e)
        {
            updateData();
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// Closing the form zeroes these points fields, so a later payment starts without them.
        /// </summary>
        private void frmPayments_FormClosing(object sender, FormClosingEventArgs e)
        {
            PuntosPaga = 0;
            PuntosDisp = 0;
        }


        /// <summary>
        /// Gift card tender, code 14. It is gated on the same DPTS parameter as points: "S" shows
        /// the out-of-service message. Any exception raised in this handler is shown in a message
        /// box titled Gift Card, not thrown further.
        /// </summary>
        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            #region Descripcion

            //Forma de Pago de Gift Card. Este se utiliza en reversas de Gift Card 

            #endregion
            try
            {
                if (((String)(Helpers.Nvl(CApp.GetParam("DPTS"), "N"))).ToString() != "S")
                {
                    
                    MainForms.Forms.GiftCard.FrmNumGiftCard frmMSTG = new Forms.GiftCard.FrmNumGiftCard();
                    frmMSTG.ShowDialog();
                    // The saldo entered on the card form becomes both the working balance and the
                    // available balance.
                    GiftCardSaldo = Convert.ToDecimal(frmMSTG.saldo);
                    MontoGCDisp = GiftCardSaldo;
                    TarjPagarGiftCard = frmMSTG.tarj;

                    paymentType = 14; //Pago con Gift Card

                    if (cGiftCard == null)
                    {
                        cGiftCard = new RallaTor.Tienda.MainForms.Controls.ctlGiftCard();
                        cGiftCard.PayWithGiftCard += new EventHandler(cGiftCard_PayWithGiftCard);
                    }
                    cGiftCard.Currency = monedaBase;
                    cGiftCard.Rate = 1m;
                    cGiftCard.BeforePayWithGiftCard -= new CancelEventHandler(event_BeforePay);
                    cGiftCard.BeforePayWithGiftCard += new CancelEventHandler(event_BeforePay);
                    InitializeControl(cGiftCard, cGiftCard.Vgc, ref cGiftCard.OriginalValue);
                    // After InitializeControl, the balance row shows OriginalValue.
                    cGiftCard.rowSaldo.Properties.Value = cGiftCard.OriginalValue;
               }
                else
                {
                  
                    CApp.ShowMessage("Sistema de GiftCard fuera de Servicio", "Sistema de GiftCard", true);
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Gift Card",true);
            }
            
        }

        /// <summary>
        /// Uses the same arithmetic as the points handler. The new balance is the shown balance
        /// minus the paid amount, rounded half to even to 2 decimals. The form then refreshes and
        /// goes to checkout.
        /// </summary>
        private void cGiftCard_PayWithGiftCard(object sender, EventArgs e)
        {
            cGiftCard.rowSaldo.Properties.Value = System.Math.Round(Convert.ToDecimal(cGiftCard.rowSaldo.Properties.Value) - Convert.ToDecimal(cGiftCard.rowMONTO.Properties.Value),2);

            //El Saldo es lo que se envia a generar Gift Card            
            GiftCardSaldo = Convert.ToDecimal(cGiftCard.rowSaldo.Properties.Value);

            //El Monto Pagado es el monto que se utiliza en la Tabla de WMS_pay
            MontoGCPaga = Convert.ToDecimal(cGiftCard.rowMONTO.Properties.Value);
            updateData();
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// Wallet tender, code 33. It opens only with the Monedero permission; without it, a
        /// message is shown and nothing changes.
        /// </summary>
        private void btnMonederoAlo_Click(object sender, EventArgs e)
        {
            //Inserción de pay para el monedero electrónico ALO

            if (CApp.ValidateAccess("Monedero", "Monedero Electronico Alo"))
            {
                

                paymentType = 33; //Pagar con Monedero Alo

                if (cMonederoAlo == null)
                {
                    cMonederoAlo = new RallaTor.Tienda.MainForms.Controls.ctlMonederoAlo();
                    cMonederoAlo.PayWithMonederoAlo += new EventHandler(cMonederoAlo_PayWithMonederoAlo);

                }
                cMonederoAlo.Currency = monedaBase;
                cMonederoAlo.Rate = 1m;
                cMonederoAlo.BeforePayWithMonederoAlo -= new CancelEventHandler(event_BeforePay);
                cMonederoAlo.BeforePayWithMonederoAlo += new CancelEventHandler(event_BeforePay);
                InitializeControl(cMonederoAlo, cMonederoAlo.Vgc, ref cMonederoAlo.OriginalValue);
                
                
            }
            else
            {
                CApp.ShowMessage("No tienes permiso para utilizar el monedero", "Monedero Electronico Alo", true);
                return;
            }
        }

        /// <summary>
        /// Credix tender, code 32. It opens only with the Credix permission; without it, a message
        /// is shown.
        /// </summary>
        private void btnCredix_Click(object sender, EventArgs e)
        {
            //Pago con Credix
            if (CApp.ValidateAccess("Credix", "Pago con Credix"))
            {


                paymentType = 32; //Pagar con Credix

                if (cCredix == null)
                {
                    cCredix = new RallaTor.Tienda.MainForms.Controls.ctlCredix();
                    cCredix.PayWithCredix += new EventHandler(cCredix_PayWithCredix);

                }
                cCredix.Currency = monedaBase;
                cCredix.Rate = 1m;
                cCredix.BeforePayWithCredix -= new CancelEventHandler(event_BeforePay);
                cCredix.BeforePayWithCredix += new CancelEventHandler(event_BeforePay);
                InitializeControl(cCredix, cCredix.Vgc, ref cCredix.OriginalValue);


            }
            else
            {
                CApp.ShowMessage("No tienes permiso para utilizar Credix", "Pago con Credix", true);
                return;
            }
        }

        /// <summary>
        /// After a Credix payment, the data is refreshed and checkout runs.
        /// </summary>
        private void cCredix_PayWithCredix(object sender, EventArgs e)
        {
            updateData();
            btnCobrar_Click(sender, e);
        }

        #region formas Pagos Flexi, SINPE, Zunify, CUOTEK
        /// <summary>
        /// Flexi, SINPE and Zunify reopen their own tender after each payment. The wallet and
        /// installment handlers below go to checkout instead.
        /// </summary>
        private void cFlexi_PayWithFlexi(object sender, EventArgs e)
        {
            updateData();
            btnFlexi_Click(sender, e);
        }

        private void cSINPE_PayWithSINPE(object sender, EventArgs e)
        {
            updateData();
            btnSINPE_Click(sender, e);
        }

        private void cZunify_PayWithZunify(object sender, EventArgs e)
        {
            updateData();
            btnZunify_Click(sender, e);
        }

        /// <summary>
        /// After a wallet payment, the data is refreshed and checkout runs.
        /// </summary>
        private void cMonederoAlo_PayWithMonederoAlo(object sender, EventArgs e)
        {
            updateData();
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// After an installment-credit payment, the data is refreshed and checkout runs.
        /// </summary>
        private void cCredCuotsEk_PayWithCredCuotsEk(object sender, EventArgs e)
        {
            updateData();
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// Zunify tender, code 40. The code is set before the remaining amount is checked. When
        /// calcTotal returns 0 or less, paymentType changes but no control is shown.
        /// </summary>
        private void btnZunify_Click(object sender, EventArgs e)
        {
            paymentType = 40; //Zunify
            decimal Saldo = calcTotal();
            if (Saldo > 0)
            {
                panelControl3.Controls.Clear();

                // The control receives the order number only when it is created. Later clicks
                // reuse that instance with the first number, or with an empty string if no order
                // row existed then.
                if (cZunify == null)
                {
                    //Se verifica si hay pedido nuevo ya que sin pedido no se puede iniciar la forma de pago
                    if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                    {
                        cZunify = new RallaTor.Tienda.MainForms.Controls.ctlZunify(DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    }
                    else
                    {
                        cZunify = new RallaTor.Tienda.MainForms.Controls.ctlZunify(string.Empty);//se pasa vacio 
                    }
                    
                    cZunify.PayWithZunify += new EventHandler(cZunify_PayWithZunify);
                }
                cZunify.Currency = monedaBase;
                cZunify.Rate = 1m;
                cZunify.BeforePayWithZunify -= new CancelEventHandler(event_BeforePay);
                cZunify.BeforePayWithZunify += new CancelEventHandler(event_BeforePay);

                InitializeControl(cZunify, cZunify.Vgc, ref cZunify.OriginalValue);
            }
        }
        #endregion
    }
}
