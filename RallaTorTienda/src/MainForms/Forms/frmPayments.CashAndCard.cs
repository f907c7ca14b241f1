/*
 * Handles the cash, card and check payment paths of the payment form, plus a database query that
 * decides whether a payment-type button is shown. Each payment button sets paymentType and builds
 * or reuses an embedded entry control (ctlCash, ctlCreditCard, ctlCheck). It then sets the control
 * to the base currency at rate 1, wires its before-pay event to event_BeforePay and passes it to
 * InitializeControl. When a control raises its pay event, the matching handler calls updateData
 * and reruns the button handler, so the next payment starts from a freshly set up control. The
 * card path first shows FrmEmisor2; an approved bank charge fills a hidden card control, adds the
 * payment and logs it with Act_Log_Tarjetas.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI.FormBases;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.GUI;
using RallaTor.GUI.ResultForms;
using EVERTECbt;
using EVERTECeps;
using EVERTECeps.FormularioDePOS;
using RallaTor.Utils;
using RallaTor.Model.PDV;
using RallaTor.Tienda.Tools;
using RallaTor.GUI.Controls;
using DevExpress.XtraVerticalGrid.Rows;
using PELNODEX.Authorizer.Framework.XmlOperator;


namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : frmBase
    {
        /// <summary>
        /// Shows or hides a payment-type button according to the database function
        /// POS_F_BOTON_HABILITADO, queried with the payment type, the current document and the
        /// payment group. Only Visible changes; Enabled is left as it is. The result goes through
        /// Convert.ToBoolean, so a returned value that cannot be converted raises an exception
        /// instead of hiding the button.
        /// </summary>
        private void enableButton(SimpleButton btn, string vTipoPago)
        {
            // Stays 0 when neither the main POS order nor this form's receipt has a nonzero
            // document, and 0 is then sent as DOCUMENTO.
            decimal documento = 0;
            
            // The open order on the main POS form takes precedence. FrmMainPos is checked for null
            // before its data set is read, and a zero document there counts as no document.
            if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
            {
                documento = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO;
            }
            else if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
            {
                documento = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO;
            }

            bool mostrar = false;

            // Every parameter is passed as text; for example, document 1234 is sent as "1234".
            RallaTor.Utils.QueryParams parametros = new RallaTor.Utils.QueryParams();
            parametros.AddReplaceParam("TIPO_PAGO", vTipoPago);
            parametros.AddReplaceParam("DOCUMENTO", documento.ToString());

            // With no payment group chosen, GRUPO_PAGO is still sent, as DBNull.Value.ToString(),
            // rather than left out. Otherwise the enum member's name is sent.
            if(vTipoPagoAsociacion == FrmOpcGrupoPago.eTipoPago.Ninguno)
            {
                parametros.AddReplaceParam("GRUPO_PAGO", DBNull.Value.ToString());
            }
            else
            {
                parametros.AddReplaceParam("GRUPO_PAGO", vTipoPagoAsociacion.ToString());
            }
            
            mostrar = Convert.ToBoolean(CApp.bll.GetSingleValue("POS_F_BOTON_HABILITADO", parametros, "PDV"));

            btn.Visible = mostrar;
        }

        /// <summary>
        /// Opens the cash entry control. The control is created once and reused on later clicks, so
        /// PayWithCash is subscribed only at creation; currency, rate and the before-pay handler
        /// are reapplied on every call.
        /// </summary>
        private void btnCobrar_Click(object sender, EventArgs e)
        {
            // Records the active payment path: this file sets 1 for cash, 2 for card and 3 for
            // check.
            paymentType = 1;

            if (csh == null)
            {
                // The document number is read from DsPedido only when the control is first built;
                // later clicks keep the number it was built with.
                if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                {
                    csh = new ctlCash(DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                }
                else
                {
                    csh = new ctlCash(string.Empty);
                }
                csh.PayWithCash += new EventHandler(csh_PayWithCash);
            }

            // Cash is taken in the base currency, so the rate is fixed at 1.
            csh.Currency = monedaBase;
            csh.Rate = 1;
            // Removing before adding keeps one event_BeforePay subscription on the reused control.
            // Removing a handler that is not attached does nothing, and without this step each
            // click would add another call.
            csh.BeforePayWithCash -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
            csh.BeforePayWithCash += new System.ComponentModel.CancelEventHandler(event_BeforePay);
            // OriginalValue is passed by ref, so InitializeControl can assign the control's field
            // directly.
            InitializeControl(csh, csh.Vgc, ref csh.OriginalValue);
        }

        /// <summary>
        /// Runs after a cash payment is taken: the receipt is refreshed first, then btnCobrar_Click
        /// sets the same cash control up again for the next payment.
        /// </summary>
        void csh_PayWithCash(object sender, EventArgs e)
        {
            updateData();  // Actualiza los datos actuales del recibo "DsRecibo".
            btnCobrar_Click(sender, e);
        }

        /// <summary>
        /// Same pattern for transfers: refresh the receipt, then rerun btnTransferencia_Click to
        /// reopen transfer entry.
        /// </summary>
        void tranfer_PayWithTransfer(object sender, EventArgs e)
        {
            updateData();  // Actualiza los datos actuales del recibo "DsRecibo".
            btnTransferencia_Click(sender, e);
        }

        /// <summary>
        /// Card payment flow. For a positive total it asks FrmEmisor2 for the charge. Manual entry,
        /// or an issuer other than the two named banks, then gets an editable card control. An
        /// approved charge from either named bank fills a hidden card control, adds the payment at
        /// once and logs it. A total of 0 or less leaves the panel empty.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            paymentType = 2;
            
            // The panel is cleared first, so any exit below that calls neither InitializeControl
            // nor btnCobrar_Click leaves it empty. One example is a Banco Nacional charge whose
            // realizado is false.
            panelControl3.Controls.Clear();

            decimal Total;
            Total = calcTotal();

            if (Total > 0)
            {
                // Only the value "2" selects the first branch (the FrmEmisor flow). Any other value,
                // including a missing parameter, selects the second. Both open FrmEmisor2.
                String tipLec = Helpers.Nvl(CApp.GetParam("EMI"), "").ToString();
                if (tipLec == "2")
                {

                    // Built with the current total; its results Emisor, Monto, NumEmisor, NumTarj,
                    // NumRef, NumAutoriz, Id_tr_tarj, realizado and reversada drive every branch
                    // below.
                    FrmEmisor2 emisorForm = new FrmEmisor2(Total);


                    // Cancelling the issuer dialog switches to the cash control instead of leaving
                    // the panel empty.
                    if (emisorForm.ShowDialog() == DialogResult.Cancel)
                    {
                        btnCobrar_Click(null, null);
                    }
                    else
                    {
                        if (emisorForm.ingManual) //usuario desea ingreso manual
                        {
                            // Manual entry needs the IngresoMTrans permission; if ValidateAccess
                            // refuses, nothing is shown and the cleared panel stays empty.
                            if (CApp.ValidateAccess("IngresoMTrans", "Ingreso manual de transacciones"))
                            {
                                // A new control is built on every manual entry, replacing any
                                // earlier crd. It is not hidden, so the cashier fills in the
                                // fields.
                                crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                crd.Currency = monedaBase;
                                crd.Rate = 1;
                                crd.BeginInit();
                                InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);
                                crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                // Init is called only while DsRecibo has no payment rows; once a
                                // payment exists it is skipped.
                                if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();
                            }
                        }
                        else
                        {
                            // The issuer is matched by its exact display text; any other text
                            // falls through to the editable control at the end.
                            if (emisorForm.Emisor == "Banco Nacional de Costa Rica")
                            {
                                // All three values must be non-null and non-empty, and the dialog
                                // must report the charge as done; otherwise nothing is added.
                                // String != does not throw on null, so the order of these checks
                                // does not matter.
                                if (emisorForm.NumTarj != "" &&
                                emisorForm.NumRef != "" &&
                                emisorForm.NumAutoriz != "" &&
                                emisorForm.NumTarj != null &&
                                emisorForm.NumRef != null &&
                                emisorForm.NumAutoriz != null &&
                                emisorForm.realizado)
                                {
                                    // Unlike manual entry, an existing card control is reused
                                    // here, so PayWithCreditCard is subscribed only when the
                                    // control is first created.
                                    if (crd == null)
                                    {
                                        crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                        crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                    }

                                    crd.Currency = monedaBase;
                                    crd.Rate = 1;
                                    crd.BeginInit();
                                    InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);

                                    // Hidden because its values come from the bank charge, not
                                    // from the cashier.
                                    crd.Visible = false;

                                    // Remove-then-add keeps a single event_BeforePay subscription
                                    // on a reused control.
                                    crd.BeforePayWithCreditCard -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
                                    crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                    if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();

                                    // The rows are filled from the dialog's results after the
                                    // control has been initialized and before btnAgregarPago_Click
                                    // is called.
                                    crd.rowMONEDA.Properties.Value = 1;
                                    crd.rowMONTO.Properties.Value = emisorForm.Monto;
                                    crd.rowEMISOR.Properties.Value = emisorForm.NumEmisor;
                                    crd.rowTARJETA.Properties.Value = emisorForm.NumTarj;
                                    crd.rowAUTORIZACION.Properties.Value = emisorForm.NumAutoriz;


                                    // Adds the payment as if the add button had been pressed, then
                                    // disables btnCancelar now that a card charge is recorded.
                                    btnAgregarPago_Click(null, null);
                                    btnCancelar.Enabled = false;

                                    // Authorization, reference and card number, in that order, are
                                    // kept in lTransacciones. The Banco de Costa Rica branch keeps
                                    // only Id_tr_tarj, in lId_tr_tarj.
                                    string[] trans = { emisorForm.NumAutoriz, emisorForm.NumRef, emisorForm.NumTarj};


                                    // Logs the charge against the current document through
                                    // Act_Log_Tarjetas.
                                    QueryParams parametros = new QueryParams();

                                    parametros.AddReplaceParam("ID_TR_TARJ", emisorForm.Id_tr_tarj);
                                     // Document choice follows enableButton: the main POS order
                                     // when its document is nonzero, otherwise the receipt. If
                                     // neither applies, DOCUMENTO is not added at all.
                                     if ((Program.FrmMainPos != null) && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
                                    {
                                        parametros.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                        {
                                            parametros.AddReplaceParam("DOCUMENTO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        }
                                    }
                                    // TIPO is always "Venta"; card number, authorization and
                                    // reference are sent exactly as the dialog returned them.
                                    parametros.AddReplaceParam("TIPO", "Venta");
                                    parametros.AddReplaceParam("TARJETA", emisorForm.NumTarj);
                                    parametros.AddReplaceParam("AUTORIZACION", emisorForm.NumAutoriz);
                                    parametros.AddReplaceParam("REFERENCIA", emisorForm.NumRef);

                                    // The log is written before the entry is added to
                                    // lTransacciones. If ExecuteSql throws, the payment has
                                    // already been added but is missing from that list.
                                    CApp.bll.ExecuteSql("Act_Log_Tarjetas", parametros, "PDV");

                                    lTransacciones.Add(trans);


                                }
                            }
                            else
                            {
                                // For Banco de Costa Rica the charge must be done and not
                                // reversed; otherwise nothing is added. The card fields are not
                                // checked for presence here, unlike the Banco Nacional branch.
                                if (emisorForm.Emisor == "Banco de Costa Rica")
                                {
                                    if (emisorForm.realizado)
                                    {
                                        if (!emisorForm.reversada)
                                        {
                                            // Reused or created as in the Banco Nacional branch,
                                            // with PayWithCreditCard subscribed only on creation.
                                            if (crd == null)
                                            {
                                                crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                                crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                            }

                                            crd.Currency = monedaBase;
                                            crd.Rate = 1;
                                            crd.BeginInit();
                                            InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);

                                            // Hidden, since its values come from the dialog.
                                            crd.Visible = false;

                                            crd.BeforePayWithCreditCard -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
                                            crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                            if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();

                                            // Filled from the dialog only after initialization,
                                            // ready for btnAgregarPago_Click.
                                            crd.rowMONEDA.Properties.Value = 1;
                                            crd.rowMONTO.Properties.Value = emisorForm.Monto;
                                            crd.rowEMISOR.Properties.Value = emisorForm.NumEmisor;
                                            crd.rowTARJETA.Properties.Value = emisorForm.NumTarj;
                                            crd.rowAUTORIZACION.Properties.Value = emisorForm.NumAutoriz;


                                            // As above: add the payment, then disable btnCancelar.
                                            btnAgregarPago_Click(null, null);
                                            btnCancelar.Enabled = false;
                                            // Same log parameters as the Banco Nacional branch.
                                            QueryParams parametros = new QueryParams();
                                            parametros.AddReplaceParam("ID_TR_TARJ", emisorForm.Id_tr_tarj);
                                            if ((Program.FrmMainPos != null) && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                            {
                                                parametros.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                            }
                                            else
                                            {
                                                if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                                {
                                                    parametros.AddReplaceParam("DOCUMENTO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                                }
                                            }
                                            parametros.AddReplaceParam("TIPO", "Venta");
                                            parametros.AddReplaceParam("TARJETA", emisorForm.NumTarj);
                                            parametros.AddReplaceParam("AUTORIZACION", emisorForm.NumAutoriz);
                                            parametros.AddReplaceParam("REFERENCIA", emisorForm.NumRef);

                                            CApp.bll.ExecuteSql("Act_Log_Tarjetas", parametros, "PDV");
                                            // Only the transaction id is kept for this bank, in
                                            // lId_tr_tarj.
                                            lId_tr_tarj.Add(emisorForm.Id_tr_tarj);



                                        }

                                    }
                                }
                                else
                                {


                                    // Any other issuer: a new visible card control for entry by
                                    // hand. This path is not gated by the IngresoMTrans check that
                                    // manual entry requires.
                                    crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                    crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                    crd.Currency = monedaBase;
                                    crd.Rate = 1;
                                    crd.BeginInit();

                                    InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);
                                    crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                    // As elsewhere, Init runs only while there are no payment rows
                                    // yet.
                                    if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();
                                }                           
                            }
                        }
                    }
                }
                else
                {
                    // Same sequence as the branch above, taken for any EMI value other than "2".
                    FrmEmisor2 emisorForm = new FrmEmisor2(Total);


                    // Cancel falls back to the cash control here too.
                    if (emisorForm.ShowDialog() == DialogResult.Cancel)
                    {
                        btnCobrar_Click(null, null);
                    }
                    else
                    {
                        if (emisorForm.ingManual) //usuario desea ingreso manual
                        {
                            // Manual entry again requires the IngresoMTrans permission; a refusal
                            // leaves the panel empty.
                            if (CApp.ValidateAccess("IngresoMTrans", "Ingreso manual de transacciones"))
                            {
                                // A fresh, visible control replaces any earlier crd.
                                crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                crd.Currency = monedaBase;
                                crd.Rate = 1;
                                crd.BeginInit();
                                InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);
                                crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();
                            }
                        }
                        else
                        {
                            // Banco Nacional, matched by exact text as above.
                            if (emisorForm.Emisor == "Banco Nacional de Costa Rica")
                            {
                                // All three values must be present and the charge done, or nothing
                                // is added.
                                if (emisorForm.NumTarj != "" &&
                                emisorForm.NumRef != "" &&
                                emisorForm.NumAutoriz != "" &&
                                emisorForm.NumTarj != null &&
                                emisorForm.NumRef != null &&
                                emisorForm.NumAutoriz != null &&
                                emisorForm.realizado)
                                {
                                    // Reuse an existing control; subscribe PayWithCreditCard only
                                    // on creation.
                                    if (crd == null)
                                    {
                                        crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                        crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                    }

                                    crd.Currency = monedaBase;
                                    crd.Rate = 1;
                                    crd.BeginInit();
                                    InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);

                                    // Hidden; the values come from the charge.
                                    crd.Visible = false;

                                    // Keeps a single event_BeforePay subscription.
                                    crd.BeforePayWithCreditCard -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
                                    crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                    if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();

                                    // Rows are filled after initialization, before the payment is
                                    // added.
                                    crd.rowMONEDA.Properties.Value = 1;
                                    crd.rowMONTO.Properties.Value = emisorForm.Monto;
                                    crd.rowEMISOR.Properties.Value = emisorForm.NumEmisor;
                                    crd.rowTARJETA.Properties.Value = emisorForm.NumTarj;
                                    crd.rowAUTORIZACION.Properties.Value = emisorForm.NumAutoriz;

                                    // Adds the payment, then disables btnCancelar.
                                    btnAgregarPago_Click(null, null);
                                    btnCancelar.Enabled = false;
                                    // Kept in lTransacciones as authorization, reference, card
                                    // number.
                                    string[] trans = { emisorForm.NumAutoriz, emisorForm.NumRef, emisorForm.NumTarj};

                                    QueryParams parametros = new QueryParams();

                                    parametros.AddReplaceParam("ID_TR_TARJ", emisorForm.Id_tr_tarj);

                                    // Main order document if nonzero, otherwise the receipt's;
                                    // omitted when neither has a row.
                                    if ((Program.FrmMainPos != null) && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != 0)
                                    {
                                        parametros.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                    }
                                    else
                                    {
                                        if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                        {
                                            parametros.AddReplaceParam("DOCUMENTO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                        }
                                    }
                                    parametros.AddReplaceParam("TIPO", "Venta");
                                    parametros.AddReplaceParam("TARJETA", emisorForm.NumTarj);
                                    parametros.AddReplaceParam("AUTORIZACION", emisorForm.NumAutoriz);
                                    parametros.AddReplaceParam("REFERENCIA", emisorForm.NumRef);

                                    // Logged before the entry is added to lTransacciones.
                                    CApp.bll.ExecuteSql("Act_Log_Tarjetas", parametros, "PDV");

                                    lTransacciones.Add(trans);
                                }
                            }
                            else
                            {
                                // Banco de Costa Rica: done and not reversed, or nothing is added.
                                if (emisorForm.Emisor == "Banco de Costa Rica")
                                {
                                    if (emisorForm.realizado)
                                    {
                                        if (!emisorForm.reversada)
                                        {
                                            // Reuse or create, as in the branch above.
                                            if (crd == null)
                                            {
                                                crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                                crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                            }

                                            crd.Currency = monedaBase;
                                            crd.Rate = 1;
                                            crd.BeginInit();
                                            InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);

                                            // Hidden; the values come from the dialog.
                                            crd.Visible = false;

                                            crd.BeforePayWithCreditCard -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
                                            crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                            if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();

                                            crd.rowMONEDA.Properties.Value = 1;
                                            crd.rowMONTO.Properties.Value = emisorForm.Monto;
                                            crd.rowEMISOR.Properties.Value = emisorForm.NumEmisor;
                                            crd.rowTARJETA.Properties.Value = emisorForm.NumTarj;
                                            crd.rowAUTORIZACION.Properties.Value = emisorForm.NumAutoriz;

                                            // Adds the payment, then disables btnCancelar.
                                            btnAgregarPago_Click(null, null);
                                            btnCancelar.Enabled = false;
                                            QueryParams parametros = new QueryParams();
                                            parametros.AddReplaceParam("ID_TR_TARJ", emisorForm.Id_tr_tarj);
                                            if ((Program.FrmMainPos != null) && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0 && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                            {
                                                parametros.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                            }
                                            else
                                            {
                                                if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                                                {
                                                    parametros.AddReplaceParam("DOCUMENTO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                                                }
                                            }
                                            parametros.AddReplaceParam("TIPO", "Venta");
                                            parametros.AddReplaceParam("TARJETA", emisorForm.NumTarj);
                                            parametros.AddReplaceParam("AUTORIZACION", emisorForm.NumAutoriz);
                                            parametros.AddReplaceParam("REFERENCIA", emisorForm.NumRef);

                                            // Same log call as in the other bank branches.
                                            CApp.bll.ExecuteSql("Act_Log_Tarjetas", parametros, "PDV");

                                            // For this bank only the transaction id is kept.
                                            lId_tr_tarj.Add(emisorForm.Id_tr_tarj);
                                        }

                                    }
                                }
                                else
                                {


                                    // Other issuers get a new, visible card control for entry by
                                    // hand.
                                    crd = new RallaTor.Tienda.MainForms.Controls.ctlCreditCard(emisorForm.ingManual);
                                    crd.PayWithCreditCard += new EventHandler(crd_PayWithCreditCard);
                                    crd.Currency = monedaBase;
                                    crd.Rate = 1;
                                    crd.BeginInit();

                                    InitializeControl(crd, crd.Vgc, ref crd.OriginalValue);
                                    crd.BeforePayWithCreditCard += new System.ComponentModel.CancelEventHandler(event_BeforePay);

                                    if (DsRecibo.WMS_PAGO_DOCUMENTOS.Count == 0) crd.Init();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a card payment is taken. It refreshes the receipt and reruns
        /// simpleButton2_Click, which clears the panel and shows FrmEmisor2 again while a positive
        /// total remains. Cancelling that dialog lands on the cash control.
        /// </summary>
        void crd_PayWithCreditCard(object sender, EventArgs e)
        {
            updateData();  // Actualiza los datos actuales del recibo "DsRecibo".
            simpleButton2_Click(sender, e);
        }

        /// <summary>
        /// Opens the check entry control, built once and reused like the cash control in
        /// btnCobrar_Click.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            paymentType = 3;

            if (chk == null)
            {
                chk = new RallaTor.Tienda.MainForms.Controls.ctlCheck();
                chk.PayWithCheck += new EventHandler(chk_PayWithCheck);
            }

            // Checks are taken in the base currency at rate 1.
            chk.Currency = monedaBase;
            chk.Rate = 1;
            // Remove-then-add keeps one event_BeforePay subscription however often the button is
            // clicked.
            chk.BeforePayWithCheck -= new System.ComponentModel.CancelEventHandler(event_BeforePay);
            chk.BeforePayWithCheck += new System.ComponentModel.CancelEventHandler(event_BeforePay);
            InitializeControl(chk, chk.Vgc, ref chk.OriginalValue);
        }

        /// <summary>
        /// After a check payment: refresh the receipt, then set the check control up again for
        /// another check.
        /// </summary>
        void chk_PayWithCheck(object sender, EventArgs e)
        {
            updateData();  // Actualiza los datos actuales del recibo "DsRecibo".
            btnCheck_Click(sender, e);
        }
    }
}
