using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.PDV;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The state of a payment: the order it collects (or the customer's credit invoices), the tender
    /// controls opened in the payment panel, the totals shown in the totals grid, the card transactions
    /// charged on the bank terminal and the points, gift card and service settings the tenders use.
    /// </summary>
    public partial class frmPayments : frmBase
    {
        #region Datos que entrega quien abre el cobro

        /// <summary>The vehicle-tax receipt being paid (set by the main screen), or empty.</summary>
        public string Id_March;

        /// <summary>The gift certificate chosen on the main screen for this order.</summary>
        public string GiftCard;

        private FrmOpcGrupoPago.eTipoPago vTipoPagoAsociacion = FrmOpcGrupoPago.eTipoPago.Ninguno;

        /// <summary>
        /// The association payment group of the order (Ninguno when it is no association sale); it
        /// decides, with the payment type, which tender buttons POS_F_BOTON_HABILITADO shows.
        /// </summary>
        public FrmOpcGrupoPago.eTipoPago TipoPagoAsociacion
        {
            get { return vTipoPagoAsociacion; }
            set { vTipoPagoAsociacion = value; }
        }

        /// <summary>The customer whose credit invoices are paid when there is no order.</summary>
        private decimal cliente;

        /// <summary>The session whose credit invoices are paid (FacturasAlCredito, TotalProntoPago).</summary>
        private decimal sesion;

        /// <summary>The documents being paid when the payment is not for an order.</summary>
        private string p_documentos;

        /// <summary>Payment on credit invoices: prompt payment is offered, credit is not.</summary>
        private bool esPagoCredito;

        /// <summary>Advance payment: the receipt keeps its amount as the customer's balance.</summary>
        private bool esPagoAnticipado;

        #endregion

        #region Totales y forma de pago abierta

        /// <summary>The amount to collect: the order total, or its down payment when one was set.</summary>
        private decimal montoTotal;

        /// <summary>Company cash already received for the order, counted as paid.</summary>
        private decimal efectivoEmpresa;

        /// <summary>The base currency, in which every tender opens at rate 1.</summary>
        private decimal? monedaBase;

        /// <summary>The tender open in the payment panel (PaymentType), -1 for the invoice data.</summary>
        private int paymentType;

        /// <summary>The amount proposed by the last tender opened with a computed amount.</summary>
        private decimal amountValue;

        /// <summary>A prompt payment discount is already on the receipt (its control marks it).</summary>
        public bool prontoPagoEfectuado;

        /// <summary>The tax exemption is already on the receipt (its control marks it).</summary>
        public bool exencionEfectuada;

        #endregion

        #region Controles de las formas de pago

        private ctlCash csh;
        private ctlCreditCard crd;
        private ctlCheck chk;
        private ctlValesyCR vtr;
        private ctlExencionImpuesto exImp;
        private ctlPagosAnticipados pga;
        private ctlDeposito dep;
        private ctlProntoPago dpp;
        private ctlBankTransfer cBanktranfer;
        private ctlPoints cPoints;
        private ctlAsociaciones cAsociaciones;
        private ctlGiftCard cGiftCard;
        private ctlMonederoAlo cMonederoAlo;
        private ctlCredix cCredix;
        private ctlCredicuotsEk cCredCuotsEk;
        private ctlFlexi cFlexi;
        private ctlSinpeMovil cSinpeMovil;
        private ctlZunify cZunify;
        private ctlDatosFactura df;

        #endregion

        #region Tarjetas, vales, puntos y tarjetas de regalo

        /// <summary>
        /// Bank terminal (BN) charges of this sale, each { authorization, reference, card }, voided
        /// when the sale is cancelled or turns out to be billed already.
        /// </summary>
        private List<string[]> lTransacciones = new List<string[]>();

        /// <summary>Card transaction ids (BCR) whose vouchers print with the invoice.</summary>
        private static List<string> lId_tr_tarj = new List<string>();

        /// <summary>Vouchers issued for the change of a voucher payment, voided if the sale is cancelled.</summary>
        public List<decimal> ValesGenerados = new List<decimal>();

        private decimal Puntos;
        private decimal PuntosDisp;
        private decimal PuntosPaga;
        private string TarjPagarMPts = "";

        private decimal GiftCardSaldo;
        private decimal MontoGCDisp;
        private decimal MontoGCPaga;
        private string TarjPagarGiftCard = "";

        #endregion

        #region Parámetros de los servicios

        // Points and gift card service (C_PPTS): URL, company, branch, detailed products flag.
        private string varUrlPts;
        private string varCodemprPts;
        private string varCodsucPts;
        private string varArtCDesc;

        // Instalment credit service (C_PGEN): user, password, URL.
        private string varUSRG;
        private string varPWDG;
        private string varURLE;

        /// <summary>The open entry of the web service time log (BitacoraTiempo).</summary>
        private string id;

        #endregion

        #region Impresión

        /// <summary>The invoice number last printed, quoted when a print has to be repeated.</summary>
        private static string factura;

        /// <summary>The invoice and subtype printed last, for the pre-printed documents that follow.</summary>
        private static long documentoPreimpreso;
        private static string subTipoDocumentoPreimpreso;

        /// <summary>The warranty format chosen when the warranties were captured.</summary>
        private string formatoGarantia = string.Empty;

        /// <summary>Whether a voucher print error is offered for retry (ObtenerMP).</summary>
        private int mostrar;

        /// <summary>The observation written on the invoice or receipt.</summary>
        private string observacion = string.Empty;

        /// <summary>The last receipt billed without an order.</summary>
        private string docecom;

        #endregion

        #region Asociaciones, correo y SINPE

        /// <summary>Whether the document is linked to the customer of an association sale.</summary>
        private bool esAsociacion;

        /// <summary>The customer the association invoice is linked to.</summary>
        private string SocioAsociacionFE;

        /// <summary>The SINPE Móvil token of the payment being linked.</summary>
        private string vTokenSinpe = string.Empty;

        #endregion

        public frmPayments()
        {
            InitializeComponent();
            if (!DesignMode)
                CApp.TraducirForm(this);
        }

        #region Init

        /// <summary>
        /// Collects the order of the main screen (frmMainPOS sets Id_March, GiftCard and
        /// TipoPagoAsociacion first).
        /// </summary>
        public void Init()
        {
            Init(null);
        }

        /// <summary>
        /// Prepares a new payment. With no arguments it collects the order of the main screen; the form
        /// shares that screen's DsPedido, so the offers and rounding applied on opening show at once.
        /// With { socio, sesion[, documentos[, anticipo]] } it collects payments on the customer's credit
        /// invoices of the session (or, with anticipo true, an advance payment) and there is no order.
        /// Everything left from an earlier payment on this form is reset here.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);

            cliente = 0;
            sesion = 0;
            p_documentos = null;
            esPagoCredito = false;
            esPagoAnticipado = false;

            if (pArgs != null && pArgs.Length > 0 && pArgs[0] != null)
            {
                cliente = Convert.ToDecimal(pArgs[0]);
                if (pArgs.Length > 1 && pArgs[1] != null) sesion = Convert.ToDecimal(pArgs[1]);
                if (pArgs.Length > 2 && pArgs[2] != null) p_documentos = pArgs[2].ToString();
                if (pArgs.Length > 3 && pArgs[3] != null) esPagoAnticipado = Convert.ToBoolean(pArgs[3]);
                esPagoCredito = !esPagoAnticipado;

                // No order: the customer alone, whose data the tenders and the receipt read.
                DsPedido = new DsPDV();
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("SOCIO", cliente.ToString());
                Helpers.Merge(CApp.bll.getTypedDataSet(DsPedido.GetType(), DsPedido.WMS_SOCIOS.TableName, qp, "FillBySocio"), DsPedido);
            }
            else
            {
                DsPedido = Program.FrmMainPos != null ? Program.FrmMainPos.DsPedido : new DsPDV();
                if (DsPedido.WMS_DOCUMENTOS.Count > 0)
                    cliente = DsPedido.WMS_DOCUMENTOS[0].SOCIO;
            }

            if (Id_March == null) Id_March = string.Empty;

            monedaBase = Convert.ToDecimal(Helpers.Nvl(CApp.bll.GetSingleValue("MonedaBase", "General"), 0));
            montoTotal = 0;
            efectivoEmpresa = 0;
            paymentType = 0;
            amountValue = 0;
            prontoPagoEfectuado = false;
            exencionEfectuada = false;
            esAsociacion = false;
            SocioAsociacionFE = string.Empty;
            vTokenSinpe = string.Empty;
            observacion = string.Empty;
            formatoGarantia = string.Empty;
            Puntos = PuntosDisp = PuntosPaga = 0;
            TarjPagarMPts = string.Empty;
            GiftCardSaldo = MontoGCDisp = MontoGCPaga = 0;
            TarjPagarGiftCard = string.Empty;
            lTransacciones.Clear();
            lId_tr_tarj.Clear();

            // The tender controls belong to one order (the cash and Zunify controls keep its document),
            // so a new payment starts with none.
            panelControl3.Controls.Clear();
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { csh, crd, chk, vtr, exImp, pga, dep, dpp, cBanktranfer, cPoints,
                cAsociaciones, cGiftCard, cMonederoAlo, cCredix, cCredCuotsEk, cFlexi, cSinpeMovil, cZunify, df })
                if (c != null) c.Dispose();
            csh = null; crd = null; chk = null; vtr = null; exImp = null; pga = null; dep = null; dpp = null;
            cBanktranfer = null; cPoints = null; cAsociaciones = null; cGiftCard = null; cMonederoAlo = null;
            cCredix = null; cCredCuotsEk = null; cFlexi = null; cSinpeMovil = null; cZunify = null; df = null;

            // The tender buttons show only for the payment types enabled on opening (enabledButtons).
            foreach (SimpleButton b in new SimpleButton[] { btnCash, btnCreditCard, btnCheck, btnCredit, btnAnticipos,
                btnExencion, btnVale, btnDepositos, btnEnganche, btnProntoPago, btnTransferencia, btnApartado, btnPoints,
                btnGiftCard, btnAsociaciones, btnCredix, btnMonederoAlo, btnCredCuotsEk, btnFlexi, btnSINPE, btnZunify })
            {
                b.Visible = false;
                b.Enabled = true;
            }
            btnFactManual.Visible = true;
            btnFactManual.Enabled = true;
            btnObservacion.Visible = true;
            btnObservacion.Enabled = true;
            btnCancelar.Enabled = true;
            chkAsociarCorreo.Checked = false;
            chkAsociarCorreo.Visible = false;

            updateData();
        }

        #endregion

        #region Totales

        /// <summary>
        /// What the payment collects: the order total (its down payment when one was set), or, without
        /// an order, the open balances of the invoices being paid plus what this receipt has already
        /// applied to them.
        /// </summary>
        private decimal TotalACobrar()
        {
            if (DsPedido != null && DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                DataRow pedido = DsPedido.WMS_DOCUMENTOS[0];
                decimal enganche = Convert.ToDecimal(Helpers.Nvl(pedido["ENGANCHE"], 0));
                if (enganche > 0)
                    return enganche;
                return Convert.ToDecimal(Helpers.Nvl(pedido["TOTAL"], 0));
            }

            decimal total = 0;
            if (DsFactura != null)
                foreach (DataRow factura in DsFactura.WMS_DOCUMENTOS.Rows)
                    if (factura.RowState != DataRowState.Deleted)
                        total += Convert.ToDecimal(Helpers.Nvl(factura["SALDO"], 0));
            if (DsRecibo != null)
                foreach (DataRow abono in DsRecibo.DOC_ABONO_DOCUMENTOS.Rows)
                    if (abono.RowState != DataRowState.Deleted)
                        total += Convert.ToDecimal(Helpers.Nvl(abono["VALOR"], 0));
            return total;
        }

        /// <summary>What the payments of the receipt cover (their VALOR) plus the company cash.</summary>
        private decimal TotalAbonado()
        {
            decimal abonado = efectivoEmpresa;
            if (DsRecibo != null)
                foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS.Rows)
                    if (pago.RowState != DataRowState.Deleted)
                        abonado += Convert.ToDecimal(Helpers.Nvl(pago["VALOR"], 0));
            return abonado;
        }

        /// <summary>What the customer handed over (PAGADO of each payment, else its VALOR).</summary>
        private decimal TotalPagado()
        {
            decimal pagado = efectivoEmpresa;
            if (DsRecibo != null)
                foreach (DataRow pago in DsRecibo.WMS_PAGO_DOCUMENTOS.Rows)
                    if (pago.RowState != DataRowState.Deleted)
                        pagado += Convert.ToDecimal(Helpers.Nvl(pago["PAGADO"], Helpers.Nvl(pago["VALOR"], 0)));
            return pagado;
        }

        /// <summary>
        /// The amount still to pay: the total to collect less what the payments cover, never below zero.
        /// </summary>
        private decimal calcTotal()
        {
            decimal saldo = TotalACobrar() - TotalAbonado();
            return saldo > 0 ? saldo : 0;
        }

        /// <summary>
        /// Shows the receipt as it stands: the payments in the list, and in the totals grid the amount to
        /// collect, what the payments cover and the change (what was handed over beyond that).
        /// </summary>
        private void updateData()
        {
            // Billing can hand back new datasets, so the list follows the receipt the form holds now.
            if (gridControl1.DataSource != DsRecibo)
            {
                gridControl1.DataSource = DsRecibo;
                gridControl1.DataMember = DsRecibo.WMS_PAGO_DOCUMENTOS.TableName;
            }
            if (repMoneda.DataSource != DsRecibo.TDA_V_MONEDAS)
                repMoneda.DataSource = DsRecibo.TDA_V_MONEDAS;

            montoTotal = TotalACobrar();
            decimal abonado = TotalAbonado();
            decimal vuelto = TotalPagado() - abonado;

            rowTotal.Properties.Value = montoTotal;
            rowAbonado.Properties.Value = abonado;
            rowVuelto.Properties.Value = vuelto > 0 ? vuelto : 0;
        }

        /// <summary>Puts the amount still to pay into a tender's amount row.</summary>
        private void updateAmount(BaseRow row)
        {
            if (row != null)
                row.Properties.Value = calcTotal();
        }

        /// <summary>The row of that name in the grid, looked for through its categories.</summary>
        private static BaseRow BuscarFila(VGridRows rows, string name)
        {
            foreach (BaseRow row in rows)
            {
                if (row.Name == name)
                    return row;
                BaseRow child = BuscarFila(row.ChildRows, name);
                if (child != null)
                    return child;
            }
            return null;
        }

        /// <summary>
        /// Opens a tender's control in the payment panel with the amount still to pay in its amount row
        /// (rowMONTO), and keeps that amount in the control's OriginalValue, which caps what a payment
        /// of the control applies.
        /// </summary>
        private void InitializeControl(System.Windows.Forms.Control control, VGridControl vgc, ref decimal? originalValue)
        {
            panelControl3.Controls.Clear();
            control.Parent = panelControl3;
            control.Dock = DockStyle.Fill;
            control.BringToFront();
            control.Show();

            BaseRow rowMonto = vgc == null ? null : BuscarFila(vgc.Rows, "rowMONTO");
            if (rowMonto != null)
            {
                updateAmount(rowMonto);
                originalValue = Convert.ToDecimal(rowMonto.Properties.Value);
                vgc.FocusedRow = rowMonto;
            }
            else
                originalValue = calcTotal();

            control.Focus();
            if (vgc != null && rowMonto != null)
                vgc.ShowEditor();
        }

        #endregion
    }
}
