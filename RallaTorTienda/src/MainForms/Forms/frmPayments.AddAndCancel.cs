/*
 * Handles part of the payment screen: adding a payment, cancelling the whole payment, and showing
 * three payment-entry controls. Each payment button sets paymentType and leaves exactly one
 * control in panelControl3. btnAgregarPago_Click then finds that control by name, commits its
 * pending grid edit and calls its AgregarPago. Cancelling voids the card charges collected in
 * lTransacciones, annuls generated vouchers, removes the order's time and association records,
 * clears the datasets and closes. The shown controls raise a Before event, checked by
 * event_BeforePay, and a Pay event that refreshes the data and rebuilds the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using RallaTor.Data;
using RallaTor.Data.BLL;
using RallaTor.Data.DataClasses;
using RallaTor.Logging;
using RallaTor.Model;
using RallaTor.Model.Comercializadora;
using RallaTor.Model.Constants;
using RallaTor.GUI;
using RallaTor.GUI.BaseReportPreview;
using GUICtrlBases.TreeUtils;
using Impresion;
using Logistika.GUIControls;
using Logistika.GUIControls.DevexpressGrid;
using Logistika.GUIControls.DevexpressTreeList;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Tienda.MainForms.Forms.VariosAutorizaciones;
using RallaTor.Utils;
using System.Security;
using System.Xml.Serialization;
using System.Security.Policy;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using LARO.CallWirePos;
using RallaTor.GUI.Utilities;
using RallaTor.Tienda.MainForms.Controls;
using System.Linq;
using Logistika.GUIControls.DevexpressVerticalGrid;
using RallaTor.GUI.FormBases;
using RallaTor.Tienda.MainForms.Forms.Criptografia;
using RallaTor.Tienda.MainForms.Forms.Zunify;
using System.Web.Services;
using PELNODEX.Authorizer.Framework.StreamFormats.Messages;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPayments : frmBase
    {
        /// <summary>
        /// Adds the amount entered in whichever payment control is showing. It refuses once the
        /// paid amount reaches the total; otherwise it branches on paymentType.
        /// </summary>
        private void btnAgregarPago_Click(object sender, EventArgs e)
        {
            #region Validación de total abonado
            // Compares the paid row with the total row. With a total of 5,000, a paid value of
            // 5,000 stops here and 4,999.99 goes on.
            if (Convert.ToDecimal(rowAbonado.Properties.Value) >= Convert.ToDecimal(rowTotal.Properties.Value))
            {
                CApp.ShowMessage("No se pueden agregar mas pagos porque el total a pagar ya ha sido abonado", "Cobros y Facturación");
                return;
            }
            #endregion

            // While esAsociacion is set and the payment type is not 31, the association link of
            // the main order's document is removed before anything is added.
            if (paymentType != 31 && esAsociacion == true)
            {
                mDeleteRelacionDocAsociacionConCliente(((long)(Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO)), false);
            }

            // Each case casts panelControl3.Controls by the control's Name. This relies on the
            // matching button having placed that control there, which paymentType records.
            switch (paymentType)
            {
                case (int)PaymentType.Cash:
                    ctlCash cCash = (ctlCash)panelControl3.Controls["ctlCash"];

                    // PostEditor saves the value still in the active cell editor,
                    // UpdateFocusedRecord writes it into the record, and FocusFirst moves focus
                    // off the cell. Without these, the row values read below could still hold the
                    // old entry. Every case repeats this sequence.
                    cCash.Vgc.PostEditor();
                    cCash.Vgc.UpdateFocusedRecord();
                    cCash.Vgc.FocusFirst();


                    // Cash passes null first and the amount as a decimal.
                    cCash.AgregarPago(null, Convert.ToDecimal(cCash.rowMONTO.Properties.Value));

                    break;

                case (int)PaymentType.CreditCard:
                    ctlCreditCard cCreditCard = (ctlCreditCard)panelControl3.Controls["ctlCreditCard"];

                    cCreditCard.Vgc.PostEditor();
                    cCreditCard.Vgc.UpdateFocusedRecord();
                    cCreditCard.Vgc.FocusFirst();


                    // Card, check and deposit payments pass the authorization text; ObjToStr
                    // converts the cell value to a string.
                    cCreditCard.AgregarPago(Helpers.ObjToStr(cCreditCard.rowAUTORIZACION.Properties.Value));
                    break;

                case (int)PaymentType.Check:
                    ctlCheck cCheck = (ctlCheck)panelControl3.Controls["ctlCheck"];

                    cCheck.Vgc.PostEditor();
                    cCheck.Vgc.UpdateFocusedRecord();
                    cCheck.Vgc.FocusFirst();
                    cCheck.AgregarPago(Helpers.ObjToStr(cCheck.rowAUTORIZACION.Properties.Value));

                    break;
                case (int)PaymentType.ProntoPago:

                    ctlProntoPago cPP = (ctlProntoPago)panelControl3.Controls["ctlProntoPago"];

                    cPP.Vgc.PostEditor();
                    cPP.Vgc.UpdateFocusedRecord();
                    cPP.Vgc.FocusFirst();

                    // This case passes its amount as text instead of as a decimal.
                    cPP.AgregarPago(Helpers.ObjToStr(cPP.rowMONTO.Properties.Value));
                    break;

                case (int)PaymentType.TransfBank:
                    ctlBankTransfer cBankTransfer = (ctlBankTransfer)panelControl3.Controls["ctlBankTransfer"];

                    cBankTransfer.Vgc.PostEditor();
                    cBankTransfer.Vgc.UpdateFocusedRecord();
                    cBankTransfer.Vgc.FocusFirst();
                    // This case reads the authorization with ToString directly, so the cell must
                    // hold a value when Aceptar is pressed.
                    cBankTransfer.AgregarPago(cBankTransfer.rowAUTORIZACION.Properties.Value.ToString());
                    break;
                case (int)PaymentType.Deposit:
                    ctlDeposito cDeposit = (ctlDeposito)panelControl3.Controls["ctlDeposito"];

                    cDeposit.Vgc.PostEditor();
                    cDeposit.Vgc.UpdateFocusedRecord();
                    cDeposit.Vgc.FocusFirst();

                    cDeposit.AgregarPago(Helpers.ObjToStr(cDeposit.rowAUTORIZACION.Properties.Value));
                    break;


                #region Pagos anticipados
                case (int)PaymentType.Prepayments:
                    ctlPagosAnticipados cPgaR = (ctlPagosAnticipados)panelControl3.Controls["ctlPagosAnticipados"];

                    cPgaR.Vgc.PostEditor();
                    cPgaR.Vgc.UpdateFocusedRecord();
                    cPgaR.Vgc.FocusFirst();

                    // Prepayments pass null and the decimal amount, the same shape as cash.
                    cPgaR.AgregarPago(null, Convert.ToDecimal(cPgaR.rowMONTO.Properties.Value));

                    break;
                #endregion

                #region Vales de terceros, exención y tarjeta de regalo
                case (int)PaymentType.ValesTerceros:
                    RallaTor.Tienda.MainForms.Controls.ctlValesyCR cVtr = (RallaTor.Tienda.MainForms.Controls.ctlValesyCR)panelControl3.Controls["ctlValesyCR"];

                    cVtr.Vgc.PostEditor();
                    cVtr.Vgc.UpdateFocusedRecord();
                    cVtr.Vgc.FocusFirst();

                    // Vouchers pass the raw cell value and leave any conversion to the control.
                    cVtr.AgregarPago(cVtr.rowMONTO.Properties.Value);
                    break;

                case (int)PaymentType.ExencionImpuesto:
                    RallaTor.Tienda.MainForms.Controls.ctlExencionImpuesto cEx = (RallaTor.Tienda.MainForms.Controls.ctlExencionImpuesto)panelControl3.Controls["ctlExencionImpuesto"];

                    cEx.Vgc.PostEditor();
                    cEx.Vgc.UpdateFocusedRecord();
                    cEx.Vgc.FocusFirst();

                    // Tax exemption passes the value of rowConstancia, not an amount.
                    cEx.AgregarPago(cEx.rowConstancia.Properties.Value);
                    break;

                case (int)PaymentType.GiftCard:
                    RallaTor.Tienda.MainForms.Controls.ctlGiftCard cGiftCard = (RallaTor.Tienda.MainForms.Controls.ctlGiftCard)panelControl3.Controls["ctlGiftCard"];

                    cGiftCard.Vgc.PostEditor();
                    cGiftCard.Vgc.UpdateFocusedRecord();
                    cGiftCard.Vgc.FocusFirst();

                    // Besides the amount, gift card payments pass the form fields GiftCardSaldo
                    // and TarjPagarGiftCard.
                    cGiftCard.AgregarPago(null, Convert.ToDecimal(cGiftCard.rowMONTO.Properties.Value), GiftCardSaldo, TarjPagarGiftCard);
                    break;
                #endregion

                #region Pago con puntos
                case (int)PaymentType.Points:
                    RallaTor.Tienda.MainForms.Controls.ctlPoints cPoints = (RallaTor.Tienda.MainForms.Controls.ctlPoints)panelControl3.Controls["ctlPoints"];
                    // Points need approval from the database first. The query uses the main POS
                    // order's document when one is loaded, otherwise the receipt's document,
                    // together with the value of rowAbonado and the points amount.
                    QueryParams p1 = new QueryParams();
                    if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
                    {
                        p1.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    }
                    else if (DsRecibo.WMS_DOCUMENTOS.Count > 0)
                    {
                        p1.AddReplaceParam("pDOCUMENTO", DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    }

                    p1.AddReplaceParam("pTOTAL_X_ABONAR", rowAbonado.Properties.Value.ToString());
                    p1.AddReplaceParam("pTOTAL_PTS", cPoints.rowMONTO.Properties.Value.ToString());

                    // A null result becomes text. Only "1" approves, and any other result is shown
                    // to the user as the message itself.
                    string s1 = CApp.bll.GetSingleValue("POS_F_APROBACION_PTS", p1, Schemas.PDV).Nvl("").ToString();
                    if (s1 == "1")
                    {
                        cPoints.Vgc.PostEditor();
                        cPoints.Vgc.UpdateFocusedRecord();
                        cPoints.Vgc.FocusFirst();

                        cPoints.AgregarPago(null, Convert.ToDecimal(cPoints.rowMONTO.Properties.Value), Puntos, TarjPagarMPts);
                        // Paying with points hides btnCredCuotsEk, and the CredicuotsEk case below
                        // hides btnPoints, so once one of the two is used the other's button is no
                        // longer offered.
                        this.btnCredCuotsEk.Visible = false; /*SE AGREGO PARA SABER EL MEDIO DE PAGO CON CREDICUOTS ATIVO */
                    }
                    else
                    {
                        CApp.ShowMessage(s1, "Pago con puntos");
                    }

                    break;
                #endregion

                #region Asociaciones
                case (int)PaymentType.Asociacion:
                    ctlAsociaciones cAnulacionesyDev = (ctlAsociaciones)panelControl3.Controls["ctlAsociaciones"];
                    cAnulacionesyDev.Vgc.PostEditor();
                    cAnulacionesyDev.Vgc.UpdateFocusedRecord();
                    cAnulacionesyDev.Vgc.FocusFirst();
                    // The association case passes the rowBoleta value as text via ToString, so
                    // that row must hold a value.
                    cAnulacionesyDev.AgregarPago(cAnulacionesyDev.rowBoleta.Properties.Value.ToString());
                    break;
                #endregion

                #region Credix
                case (int)PaymentType.Credix:
                    // Libre compras Credix
                    ctlCredix cCredix = (ctlCredix)panelControl3.Controls["ctlCredix"];
                    cCredix.Vgc.PostEditor();
                    cCredix.Vgc.UpdateFocusedRecord();
                    cCredix.Vgc.FocusFirst();
                    cCredix.AgregarPago(null, Convert.ToDecimal(cCredix.rowMONTO.Properties.Value));
                    break;
                #endregion

                #region Monedero ALO  
                case (int)PaymentType.MonederoAlo:
                    ctlMonederoAlo cMonederoAlo = (ctlMonederoAlo)panelControl3.Controls["ctlMonederoAlo"];
                    cMonederoAlo.Vgc.PostEditor();
                    cMonederoAlo.Vgc.UpdateFocusedRecord();
                    cMonederoAlo.Vgc.FocusFirst();
                    cMonederoAlo.AgregarPago(null, Convert.ToDecimal(cMonederoAlo.rowMONTO.Properties.Value));
                    break;
                #endregion

                case (int)PaymentType.CredicuotsEk:
                    RallaTor.Tienda.MainForms.Controls.ctlCredicuotsEk cCredicuotsEk = (RallaTor.Tienda.MainForms.Controls.ctlCredicuotsEk)panelControl3.Controls["ctlCredicuotsEk"];
                    cCredicuotsEk.Vgc.PostEditor();
                    cCredicuotsEk.Vgc.UpdateFocusedRecord();
                    cCredicuotsEk.Vgc.FocusFirst();
                    cCredicuotsEk.AgregarPago(null, Convert.ToDecimal(cCredicuotsEk.rowMONTO.Properties.Value));
                    this.btnPoints.Visible = false; /*SE AGREGO PARA SABER EL MEDIO DE PAGO ES CALIFIT ACTIVO */
                    break;

                case (int)PaymentType.Flexi:
                    RallaTor.Tienda.MainForms.Controls.ctlFlexi cFlexiCtl = (RallaTor.Tienda.MainForms.Controls.ctlFlexi)panelControl3.Controls["ctlFlexi"];
                    cFlexiCtl.vGridControl.PostEditor();
                    cFlexiCtl.vGridControl.UpdateFocusedRecord();
                    cFlexiCtl.vGridControl.FocusFirst();
                    cFlexiCtl.AgregarPago(null, Convert.ToDecimal(cFlexi.rowMONTO.Properties.Value), Convert.ToString(cFlexi.rowVoucher.Properties.Value));
                    break;
                case (int)PaymentType.SinpeMovil:
                    RallaTor.Tienda.MainForms.Controls.ctlSinpeMovil cSinpeMovilCtl = (RallaTor.Tienda.MainForms.Controls.ctlSinpeMovil)panelControl3.Controls["ctlSinpeMovil"];
                    cSinpeMovilCtl.Vgc.PostEditor();
                    cSinpeMovilCtl.Vgc.UpdateFocusedRecord();
                    cSinpeMovilCtl.Vgc.FocusFirst();
                    // Besides the amount, this case passes the rowCedula text and the p_documentos
                    // list.
                    cSinpeMovilCtl.AgregarPago(null, Convert.ToDecimal(cSinpeMovil.rowMONTO.Properties.Value), Convert.ToString(cSinpeMovil.rowCedula.Properties.Value), p_documentos);
                    break;
                case (int)PaymentType.Zunify:
                    RallaTor.Tienda.MainForms.Controls.ctlZunify cZunify = (RallaTor.Tienda.MainForms.Controls.ctlZunify)panelControl3.Controls["ctlZunify"];
                    cZunify.Vgc.PostEditor();
                    cZunify.Vgc.UpdateFocusedRecord();
                    cZunify.Vgc.FocusFirst();
                    // No payment is added directly here. A separate form receives the control and
                    // the order's document, and is shown modelessly only when its TestAPI call
                    // returns true.
                    Zunify.frmZunify frmZunify = new Zunify.frmZunify(cZunify, DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    if (frmZunify.TestAPI())
                        frmZunify.Show();
                    break;
            }
        }

        /// <summary>
        /// Handles the controls' Before events. Setting e.Cancel stops the control's own payment
        /// once the paid amount reaches the total, the same limit that btnAgregarPago_Click
        /// applies.
        /// </summary>
        private void event_BeforePay(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region Validación de total abonado
            if (Convert.ToDecimal(rowAbonado.Properties.Value) >= Convert.ToDecimal(rowTotal.Properties.Value))
            {
                CApp.ShowMessage("No se pueden agregar mas pagos porque el total a pagar ya ha sido abonado", "Cobros y Facturación");
                e.Cancel = true;
            }
            #endregion
        }

        /// <summary>
        /// Abandons the whole payment, in a fixed order: card voids, then generated vouchers, then
        /// the order's time and association records, then the local datasets, and finally the form
        /// closes.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            #region Formulario de mensaje abierto
            // If a message box form exists and reports IsAccessible, it is brought to the front
            // and the cancel goes no further, so that box must be answered first.
            if (CApp.messageBoxForm != null)
            {
                if (CApp.messageBoxForm.IsAccessible)
                {
                    CApp.messageBoxForm.Activate();
                    return;
                }
            }
            #endregion

            #region Anulación de transacciones con tarjeta
            // lTransacciones holds the card charges made during this payment. The user is warned,
            // and the voids run only if the AnulacionTrans access check passes; the list is
            // cleared afterwards either way.
            if (lTransacciones.Count > 0)
            {
                CApp.ShowMessage("Este pedido realizó transacciones con el Banco Nacional (pagos con tarjeta de crédito/débito) \r\nque ya fueron cobradas. Proceda a anular las transacciones o tendrá un faltante de caja", "Cobros y Facturación");
                if (CApp.ValidateAccess("AnulacionTrans", "Anulación de pagos con tarjeta"))
                {
                    // The document comes from the main POS order when one is loaded, otherwise
                    // from the receipt. If neither has a document, Documento keeps its initial
                    // value.
                    string Documento = "";
                    if (Program.FrmMainPos != null && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0
                                        && Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                        Documento = Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();
                    else if (DsRecibo.WMS_DOCUMENTOS.Count > 0 && DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO != null)
                        Documento = DsRecibo.WMS_DOCUMENTOS[0].DOCUMENTO.ToString();

                    // CApp.Sup is passed only when it is set, and RealizarTransaccion then logs
                    // that user instead of CApp.usuario.
                    string sup = "";
                    if (CApp.Sup != null && CApp.Sup != "")
                        sup = CApp.Sup;

                    this.RealizarTransaccion(sup, Documento);
                }
            }

            // Clearing here means a second cancel never tries to void the same charges again.
            lTransacciones.Clear();
            #endregion

            #region Anulación de vales generados
            foreach (decimal vale in this.ValesGenerados)
            {
                //Se anulan los vales generados (antes de cobrar)
                QueryParams p = new QueryParams();
                // Each voucher created during this payment is annulled in the database. Its rows
                // in the main POS DsVale are then found with a filter such as "VALE = 1234" and
                // deleted.
                p.AddReplaceParam("VALE", vale.ToString());
                CApp.bll.ExecuteSql("AnulaVale", p, Schemas.PDV);
                DataRow[] rows = Program.FrmMainPos.DsVale.DOC_VALES.Select("VALE = " + vale.ToString());
                foreach (DataRow row in rows)
                {
                    row.Delete();//Se elimina de acuerdo a la lectura de la BD
                }
            }
            #endregion

            #region Eliminación de tiempo del pedido
            // Runs only when DsPedido has a document row with a non-blank DOCUMENTO.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0 && DsPedido.WMS_DOCUMENTOS.Rows.Count > 0 && DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString() != "")
            {
                QueryParams p = new QueryParams();
                p.AddReplaceParam("Documento", DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                CApp.bll.ExecuteSql("ElimTiempo", p, Schemas.PDV);

                #region Eliminación de asociaciones
                //Elimina la relación del documento y la asociación con el cliente.
                this.mDeleteRelacionDocAsociacionConCliente((long)DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO, true);
                #endregion
            }
            #endregion



            #region [Reseteo de atributos de correo]
            // Resets the esAsociacion flag that btnAgregarPago_Click checks, and hides the related
            // checkbox.
            this.esAsociacion = false;
            this.chkAsociarCorreo.Checked = false;
            this.chkAsociarCorreo.Visible = false;
            #endregion

            // The local datasets and ValesGenerados are emptied only after all the database work
            // above has read them.
            this.DsFactura.Clear();
            this.DsRecibo.Clear();
            this.DsVale.Clear();
            this.dsNotaCredito.Clear();
            this.ValesGenerados.Clear();

            // base.Close is the last step, after every undo above has run.
            base.Close();
        }

        /// <summary>
        /// Voids every card charge in lTransacciones through the card processor, logging each void
        /// before and after the call. The till's terminal data is read first; without it nothing is
        /// voided and a message is shown. Each list entry is a string array.
        /// </summary>
        private void RealizarTransaccion(string Supervisor, string Documento)
        {
            #region Variables de la transacción

            string Tipo_de_Autorizacion = "W";
            // Aprobado, Codigo_de_Confirmacion and NumReferenciaQ are declared once and filled by
            // reference on each call in the loop.
            bool Aprobado = false;
            double NumReferenciaQ = 0;
            string Codigo_de_Confirmacion = "";

            #endregion

            #region [Consumo de proceso BNCR para anulación de txs en diferentes cajas]
            RallaTor.Utils.QueryParams p3 = new RallaTor.Utils.QueryParams();
            p3.AddReplaceParam("CAJA", Program.Caja.ToString());
            // HayDatos is queried for this till; any result other than "0" lets the voids proceed.
            if (CApp.bll.GetSingleValue("HayDatos", p3, Schemas.PDV).ToString() != "0")
            {
                System.Data.DataSet ds = CApp.bll.getDataSet("PDV", "ObtDatosBNCR", p3);
                if (ds.Tables.Count > 0
                        && ds.Tables[0].Rows.Count > 0)
                {
                    // The three values are read by column position: the first goes to mrc, the
                    // second to Tid and the third to Mid.
                    string mrc = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    string Tid = ds.Tables[0].Rows[0].ItemArray[1].ToString();
                    string Mid = ds.Tables[0].Rows[0].ItemArray[2].ToString();

                    foreach (String[] transaccion in this.lTransacciones)
                    {
                        // In each entry, index 0 is the confirmation code, 1 the reference and 2
                        // the card.
                        string Codigo_de_Confirmacionn = transaccion[0];
                        string Tarjetaa = transaccion[2];
                        string NumReferenciaa = transaccion[1];

                        //Monto de la transaccion
                        RallaTor.Utils.QueryParams p2 = new RallaTor.Utils.QueryParams();
                        p2.AddReplaceParam("TARJETA", Tarjetaa);
                        p2.AddReplaceParam("AUTORIZACION", Codigo_de_Confirmacionn);
                        p2.AddReplaceParam("REFERENCIA", NumReferenciaa);
                        // The charge amount is looked up by card, authorization and reference. A
                        // missing result is logged as 0.
                        object Montoo = CApp.bll.GetSingleValue("MontoTrans", p2, Schemas.PDV);
                        if (Montoo == null)
                            Montoo = "0";

                        //Se añade el log de anulación de transacciones con tarjeta (antes de generar la anulación)
                        string Id_Tr_Tarj = CApp.bll.GetSingleValue("Sig_Id_tr_tarj", Schemas.PDV).ToString();
                        p2.AddReplaceParam("ID_TR_TARJ", Id_Tr_Tarj);
                        p2.AddReplaceParam("DOCUMENTO", Documento);
                        p2.AddReplaceParam("CAJA", Program.Caja.ToString());
                        p2.AddReplaceParam("TIPO", "Anulación");
                        // The supervisor, when given, is recorded as the user; otherwise it is the
                        // logged-in cashier.
                        if (Supervisor != null && Supervisor != "")
                            p2.AddReplaceParam("USUARIO", Supervisor);
                        else
                            p2.AddReplaceParam("USUARIO", CApp.usuario);
                        p2.AddReplaceParam("MONTO", Montoo.ToString());
                        p2.AddReplaceParam("ESTADO", "Pendiente");
                        p2.AddReplaceParam("EMISOR", "2");
                        p2.AddReplaceParam("JORNADA", Program.Jornada.ToString());
                        CApp.bll.ExecuteSql("Ini_Log_Tarjetas_Anul", p2, Schemas.PDV);

                        BNCRGL.BNCR bnb = new BNCRGL.BNCR();

                        // The card, confirmation code and reference go in by ref, and the log
                        // update below records them as they stand after the call.
                        bnb.GenerarTransaccion(mrc, Tid, Mid, Tipo_de_Autorizacion, 0, 0, 0, 0, 0, ref Tarjetaa, ref Codigo_de_Confirmacion, ref Aprobado, ref NumReferenciaa, ref Codigo_de_Confirmacionn, ref NumReferenciaQ);

                        // Either way the same log row (ID_TR_TARJ) is finished, as Aprobada or
                        // Denegada. A denial also shows a box, and the loop then moves on to the
                        // next charge.
                        if (Aprobado) //Datos para log de tarjetas anulacion
                        {
                            p2 = new RallaTor.Utils.QueryParams();
                            p2.AddReplaceParam("ID_TR_TARJ", Id_Tr_Tarj);
                            p2.AddReplaceParam("TARJETA", Tarjetaa);
                            p2.AddReplaceParam("AUTORIZACION", Codigo_de_Confirmacionn);
                            p2.AddReplaceParam("REFERENCIA", NumReferenciaa);
                            p2.AddReplaceParam("ESTADO", "Aprobada");
                            p2.AddReplaceParam("ERRORES", "");
                            CApp.bll.ExecuteSql("Fin_Log_Tarjetas", p2, Schemas.PDV);
                        }
                        else
                        {
                            p2 = new RallaTor.Utils.QueryParams();
                            p2.AddReplaceParam("ID_TR_TARJ", Id_Tr_Tarj);
                            p2.AddReplaceParam("TARJETA", Tarjetaa);
                            p2.AddReplaceParam("AUTORIZACION", Codigo_de_Confirmacionn);
                            p2.AddReplaceParam("REFERENCIA", NumReferenciaa);
                            p2.AddReplaceParam("ESTADO", "Denegada");
                            p2.AddReplaceParam("ERRORES", "Anulación denegada/cancelada");
                            CApp.bll.ExecuteSql("Fin_Log_Tarjetas", p2, Schemas.PDV);
                            XtraMessageBox.Show("Transacción denegada");
                        }
                    }
                }
            }
            else
                CApp.ShowMessage("Para esta caja, no existe el merchant, merchantnumber y terminalnumber", "Cobros y Facturación", true);
            #endregion
        }

        /// <summary>
        /// Shows the third-party voucher control. The control is created once and kept in vtr. Its
        /// PayWithNote handler is attached only at creation, while the Before handler is removed
        /// and re-added, so repeated clicks never subscribe it twice.
        /// </summary>
        private void btnValeTercero_Click(object sender, EventArgs e)
        {
            this.paymentType = (int)PaymentType.ValesTerceros;
            if (this.vtr == null)
            {
                this.vtr = new RallaTor.Tienda.MainForms.Controls.ctlValesyCR();
                this.vtr.PayWithNote += new System.EventHandler(this.vtr_PayWithNote);
            }

            this.vtr.BeforePayWithNote -= new System.ComponentModel.CancelEventHandler(this.event_BeforePay);
            this.vtr.BeforePayWithNote += new System.ComponentModel.CancelEventHandler(this.event_BeforePay);

            #region Presentación del control
            // Clearing panelControl3 first leaves exactly one payment control in it, which
            // btnAgregarPago_Click relies on when it looks controls up by name.
            this.panelControl3.Controls.Clear();
            this.vtr.Parent = this.panelControl3;
            this.vtr.Dock = DockStyle.Fill;
            this.vtr.BringToFront();
            this.vtr.Focus();
            this.vtr.Show();

            // Sets every child row of the first category to DBNull except the row at index 0, so a
            // previous entry does not carry over. rowVALE then takes focus.
            foreach (BaseRow rw in ((CategoryRow)this.vtr.Vgc.Rows[0]).ChildRows)
            {
                if (rw.Index > 0)
                    rw.Properties.Value = DBNull.Value;
            }
            this.vtr.Vgc.FocusedRow = this.vtr.Vgc.Rows[0].ChildRows["rowVALE"];
            // OriginalValue is set from calcTotal each time the control is shown.
            vtr.OriginalValue = calcTotal();
            #endregion
        }

        /// <summary>
        /// After a voucher payment, updateData refreshes the form, and the click handler runs again
        /// to show the control with its rows reset.
        /// </summary>
        private void vtr_PayWithNote(object sender, EventArgs e)
        {
            updateData();
            btnValeTercero_Click(sender, e);
        }

        /// <summary>
        /// Shows the tax-exemption control in the base currency at rate 1 and preloads the tax
        /// amount as its value.
        /// </summary>
        private void btnExencion_Click(object sender, EventArgs e)
        {
            this.paymentType = (int)PaymentType.ExencionImpuesto;
            if (this.exImp == null)
            {
                this.exImp = new RallaTor.Tienda.MainForms.Controls.ctlExencionImpuesto();
                this.exImp.PayWithExImp += new System.EventHandler(this.exImp_PayWithFinan);
            }
            this.exImp.Currency = this.monedaBase;
            this.exImp.Rate = 1;

            // Removing before adding keeps event_BeforePay subscribed only once, however often the
            // button is pressed.
            this.exImp.BeforePayWithExImp -= new System.ComponentModel.CancelEventHandler(this.event_BeforePay);
            this.exImp.BeforePayWithExImp += new System.ComponentModel.CancelEventHandler(this.event_BeforePay);

            // InitializeControl receives OriginalValue by ref; it is replaced below whenever
            // rowMONTO has a value.
            this.InitializeControl(this.exImp, this.exImp.Vgc, ref this.exImp.OriginalValue);

            if (this.exImp.rowMONTO.Properties.Value != null)
            {
                // amountValue keeps the amount that was in rowMONTO before the tax total replaces
                // it.
                amountValue = Convert.ToDecimal(this.exImp.rowMONTO.Properties.Value);
                RallaTor.Utils.QueryParams p = new RallaTor.Utils.QueryParams();
                // Uses Program.FrmMainPos.Order when it can be read. If reading it throws, the
                // parameters are rebuilt with DOCUMENTO -1 and the p_documentos list; Clear drops
                // any parameter added before the failure.
                try
                {
                    p.Clear();
                    p.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
                    p.AddReplaceParam("DOCUMENTOS", "-1");
                }
                catch
                {
                    p.Clear();
                    p.AddReplaceParam("DOCUMENTO", "-1");
                    p.AddReplaceParam("DOCUMENTOS", p_documentos);
                }

                // Once an exemption has been applied, the preload becomes 0. For example, a tax
                // total of 130.00 is shown as 0.00.
                decimal totalTaxes = Convert.ToDecimal(CApp.bll.GetSingleValue("TotalImpuesto", p, Schemas.PDV));
                if (this.exencionEfectuada)
                    totalTaxes = 0;
                // The same figure becomes both OriginalValue and the value shown in rowMONTO.
                this.exImp.OriginalValue = totalTaxes;
                this.exImp.rowMONTO.Properties.Value = this.exImp.OriginalValue;
            }
        }

        /// <summary>
        /// Despite its name, this handles PayWithExImp. It does the same refresh and rebuild as the
        /// voucher handler.
        /// </summary>
        private void exImp_PayWithFinan(object sender, EventArgs e)
        {
            updateData();
            btnExencion_Click(sender, e);
        }

        #region Pagos anticipados
        /// <summary>
        /// Shows the prepayment control, fills its amount, and ties it to the order's SOCIO or,
        /// when there is no order, to cliente.
        /// </summary>
        private void btnAnticipos_Click(object sender, EventArgs e)
        {
            this.paymentType = (int)PaymentType.Prepayments;
            if (this.pga == null)
            {
                this.pga = new RallaTor.Tienda.MainForms.Controls.ctlPagosAnticipados();
                this.pga.PayWithPrepaid += new System.EventHandler(this.pga_PayWithPrepaid);
            }

            this.pga.BeforePayWithPrepaid -= new System.ComponentModel.CancelEventHandler(this.event_BeforePay);
            this.pga.BeforePayWithPrepaid += new System.ComponentModel.CancelEventHandler(this.event_BeforePay);

            this.panelControl3.Controls.Clear();
            this.pga.Parent = this.panelControl3;
            this.pga.Dock = DockStyle.Fill;
            this.pga.BringToFront();
            this.pga.Focus();

            // rowMONTO is passed to updateAmount, the grid is refreshed, and focus moves to that
            // row.
            updateAmount(pga.Vgc.Rows[0].ChildRows["rowMONTO"]);

            pga.Vgc.Refresh();
            pga.Vgc.Update();
            pga.Vgc.UpdateFocusedRecord();
            pga.Vgc.FocusedRow = pga.Vgc.Rows[0].ChildRows["rowMONTO"];

            // OriginalValue is updated only when rowMONTO holds a value, so a null leaves the
            // previous one in place.
            if (pga.Vgc.Rows[0].ChildRows["rowMONTO"].Properties.Value != null)
            {
                pga.OriginalValue = Convert.ToDecimal(pga.Vgc.Rows[0].ChildRows["rowMONTO"].Properties.Value);
            }

            #region Socio del documento
            // pga.Init receives the SOCIO of the first DsPedido document when there is one,
            // otherwise the form's cliente.
            if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                this.pga.Init(DsPedido.WMS_DOCUMENTOS[0].SOCIO);
            else
                this.pga.Init(cliente);
            #endregion

            // The control is shown last, after Init has set its partner.
            this.pga.Show();
        }

        /// <summary>
        /// After a prepayment, updateData refreshes the form and the click handler runs again to
        /// rebuild the control with a recalculated amount.
        /// </summary>
        private void pga_PayWithPrepaid(object sender, EventArgs e)
        {
            updateData();
            btnAnticipos_Click(sender, e);
        }
        #endregion

        private void btnNotaCredito_Click(object sender, EventArgs e)
        {
        }

        private void btnDeposito_Click(object sender, EventArgs e)
        {
        }

    }
}
