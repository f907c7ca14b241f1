/*
 * Builds the payment dialog in InitializeComponent and releases its component container in
 * Dispose. The form is a fixed 1024 by 720 dialog with no title-bar close box or minimize and
 * maximize boxes. The tender buttons, the three action buttons and the electronic invoice check
 * are wired to handlers defined elsewhere in the form. KeyPreview sends key presses to
 * frmPayments_KeyDown before the focused control gets them. The payment list reads rows straight
 * from the receipt dataset, and its two lookup columns take their captions from other datasets.
 */
using System;
using System.Windows.Forms;
using RallaTor.Model.PDV;
using RallaTor.Model.Reports;
using RallaTor.Model.Despachos;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The controls of the payment screen: the tender buttons on the left (only the tenders the store takes show, one after another), the totals grid, the panel that
    /// holds the open tender's payment control and the list of payments on the right, the action buttons
    /// and options below, and the datasets of the order, the invoice, the receipt and its vouchers.
    /// </summary>
    public partial class frmPayments
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates components, so this null check keeps Dispose
            // from failing on it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// BeginInit and SuspendLayout hold back property and layout work until the matching
        /// EndInit and ResumeLayout calls at the end. Docked controls are laid out in reverse of
        /// the order they were added. So the caption takes the top, the actions take the bottom,
        /// the tenders take the left, and pnMain fills what is left. Inside pnMain, the totals grid
        /// docks at the top and the payment grid at the bottom before panelControl3 fills the
        /// middle.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnTenders = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCash = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreditCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnCheck = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnticipos = new DevExpress.XtraEditors.SimpleButton();
            this.btnExencion = new DevExpress.XtraEditors.SimpleButton();
            this.btnVale = new DevExpress.XtraEditors.SimpleButton();
            this.btnDepositos = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnganche = new DevExpress.XtraEditors.SimpleButton();
            this.btnProntoPago = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransferencia = new DevExpress.XtraEditors.SimpleButton();
            this.btnApartado = new DevExpress.XtraEditors.SimpleButton();
            this.btnPoints = new DevExpress.XtraEditors.SimpleButton();
            this.btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnAsociaciones = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredix = new DevExpress.XtraEditors.SimpleButton();
            this.btnMonederoAlo = new DevExpress.XtraEditors.SimpleButton();
            this.btnCredCuotsEk = new DevExpress.XtraEditors.SimpleButton();
            this.btnFlexi = new DevExpress.XtraEditors.SimpleButton();
            this.btnSINPE = new DevExpress.XtraEditors.SimpleButton();
            this.btnZunify = new DevExpress.XtraEditors.SimpleButton();
            this.btnFactManual = new DevExpress.XtraEditors.SimpleButton();
            this.btnObservacion = new DevExpress.XtraEditors.SimpleButton();
            this.btnTasaCambio = new DevExpress.XtraEditors.SimpleButton();
            this.pnActions = new DevExpress.XtraEditors.PanelControl();
            this.btnAgregarPago = new DevExpress.XtraEditors.SimpleButton();
            this.btnFacturar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.chkFacturaElect = new DevExpress.XtraEditors.CheckEdit();
            this.chkDonarVuelto = new DevExpress.XtraEditors.CheckEdit();
            this.chkAsociarCorreo = new DevExpress.XtraEditors.CheckEdit();
            this.pnMain = new DevExpress.XtraEditors.PanelControl();
            this.vgcTotales = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repMontos = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.catTotales = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowTotal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowAbonado = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowVuelto = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTIPO_PAGO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONEDA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALOR_MONEDA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTASA_CAMBIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPAGADO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVALOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repTipoPago = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repMoneda = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repValor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.DsPedido = new DsPDV();
            this.DsRecibo = new DsPDV();
            this.DsFactura = new DsPDV();
            this.DsVale = new DsPDV();
            this.dsNotaCredito = new DsPDV();
            this.dsGeneral1 = new DsGeneral();
            this.dsRepPreimpresos1 = new DsRepPreimpresos();
            this.dsRepGarantia1 = new DsRepGarantia();
            this.dsDespachos1 = new DsDespachos();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFacturaElect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDonarVuelto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAsociarCorreo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgcTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMontos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTipoPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repValor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsRecibo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNotaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepPreimpresos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepGarantia1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDespachos1)).BeginInit();
            this.pnCaption.SuspendLayout();
            this.pnTenders.SuspendLayout();
            this.pnActions.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(1024, 44);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(1020, 40);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Cobros y Facturación";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnTenders
            // 
            this.pnTenders.Controls.Add(this.btnCash);
            this.pnTenders.Controls.Add(this.btnCreditCard);
            this.pnTenders.Controls.Add(this.btnCheck);
            this.pnTenders.Controls.Add(this.btnCredit);
            this.pnTenders.Controls.Add(this.btnAnticipos);
            this.pnTenders.Controls.Add(this.btnExencion);
            this.pnTenders.Controls.Add(this.btnVale);
            this.pnTenders.Controls.Add(this.btnDepositos);
            this.pnTenders.Controls.Add(this.btnEnganche);
            this.pnTenders.Controls.Add(this.btnProntoPago);
            this.pnTenders.Controls.Add(this.btnTransferencia);
            this.pnTenders.Controls.Add(this.btnApartado);
            this.pnTenders.Controls.Add(this.btnPoints);
            this.pnTenders.Controls.Add(this.btnGiftCard);
            this.pnTenders.Controls.Add(this.btnAsociaciones);
            this.pnTenders.Controls.Add(this.btnCredix);
            this.pnTenders.Controls.Add(this.btnMonederoAlo);
            this.pnTenders.Controls.Add(this.btnCredCuotsEk);
            this.pnTenders.Controls.Add(this.btnFlexi);
            this.pnTenders.Controls.Add(this.btnSINPE);
            this.pnTenders.Controls.Add(this.btnZunify);
            this.pnTenders.Controls.Add(this.btnFactManual);
            this.pnTenders.Controls.Add(this.btnObservacion);
            this.pnTenders.Controls.Add(this.btnTasaCambio);
            this.pnTenders.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnTenders.Location = new System.Drawing.Point(0, 44);
            this.pnTenders.Padding = new System.Windows.Forms.Padding(3);
            this.pnTenders.Name = "pnTenders";
            this.pnTenders.Size = new System.Drawing.Size(470, 566);
            this.pnTenders.TabIndex = 1;
            // 
            // btnCash
            // 
            this.btnCash.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.Appearance.Options.UseFont = true;
            this.btnCash.Appearance.Options.UseTextOptions = true;
            this.btnCash.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCash.Margin = new System.Windows.Forms.Padding(3);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(224, 40);
            this.btnCash.TabIndex = 0;
            this.btnCash.TabStop = false;
            this.btnCash.Text = "[F3]        Efectivo";
            this.btnCash.Visible = false;
            this.btnCash.Click += new System.EventHandler(this.btnCobrar_Click);
            // 
            // btnCreditCard
            // 
            this.btnCreditCard.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreditCard.Appearance.Options.UseFont = true;
            this.btnCreditCard.Appearance.Options.UseTextOptions = true;
            this.btnCreditCard.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCreditCard.Margin = new System.Windows.Forms.Padding(3);
            this.btnCreditCard.Name = "btnCreditCard";
            this.btnCreditCard.Size = new System.Drawing.Size(224, 40);
            this.btnCreditCard.TabIndex = 1;
            this.btnCreditCard.TabStop = false;
            this.btnCreditCard.Text = "[F2]        Tarjeta";
            this.btnCreditCard.Visible = false;
            this.btnCreditCard.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Appearance.Options.UseFont = true;
            this.btnCheck.Appearance.Options.UseTextOptions = true;
            this.btnCheck.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(224, 40);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.TabStop = false;
            this.btnCheck.Text = "[F6]        Cheque";
            this.btnCheck.Visible = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnCredit
            // 
            this.btnCredit.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCredit.Appearance.Options.UseFont = true;
            this.btnCredit.Appearance.Options.UseTextOptions = true;
            this.btnCredit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCredit.Margin = new System.Windows.Forms.Padding(3);
            this.btnCredit.Name = "btnCredit";
            this.btnCredit.Size = new System.Drawing.Size(224, 40);
            this.btnCredit.TabIndex = 3;
            this.btnCredit.TabStop = false;
            this.btnCredit.Text = "[F5]        Crédito";
            this.btnCredit.Visible = false;
            this.btnCredit.Click += new System.EventHandler(this.btnCredit_Click);
            // 
            // btnAnticipos
            // 
            this.btnAnticipos.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnticipos.Appearance.Options.UseFont = true;
            this.btnAnticipos.Appearance.Options.UseTextOptions = true;
            this.btnAnticipos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAnticipos.Margin = new System.Windows.Forms.Padding(3);
            this.btnAnticipos.Name = "btnAnticipos";
            this.btnAnticipos.Size = new System.Drawing.Size(224, 40);
            this.btnAnticipos.TabIndex = 4;
            this.btnAnticipos.TabStop = false;
            this.btnAnticipos.Text = "[F4]        Anticipos";
            this.btnAnticipos.Visible = false;
            this.btnAnticipos.Click += new System.EventHandler(this.btnAnticipos_Click);
            // 
            // btnExencion
            // 
            this.btnExencion.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExencion.Appearance.Options.UseFont = true;
            this.btnExencion.Appearance.Options.UseTextOptions = true;
            this.btnExencion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnExencion.Margin = new System.Windows.Forms.Padding(3);
            this.btnExencion.Name = "btnExencion";
            this.btnExencion.Size = new System.Drawing.Size(224, 40);
            this.btnExencion.TabIndex = 5;
            this.btnExencion.TabStop = false;
            this.btnExencion.Text = "[F7]        Exención";
            this.btnExencion.Visible = false;
            this.btnExencion.Click += new System.EventHandler(this.btnExencion_Click);
            // 
            // btnVale
            // 
            this.btnVale.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVale.Appearance.Options.UseFont = true;
            this.btnVale.Appearance.Options.UseTextOptions = true;
            this.btnVale.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnVale.Margin = new System.Windows.Forms.Padding(3);
            this.btnVale.Name = "btnVale";
            this.btnVale.Size = new System.Drawing.Size(224, 40);
            this.btnVale.TabIndex = 6;
            this.btnVale.TabStop = false;
            this.btnVale.Text = "[F8]        Vales y Certificados";
            this.btnVale.Visible = false;
            this.btnVale.Click += new System.EventHandler(this.btnValeTercero_Click);
            // 
            // btnDepositos
            // 
            this.btnDepositos.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDepositos.Appearance.Options.UseFont = true;
            this.btnDepositos.Appearance.Options.UseTextOptions = true;
            this.btnDepositos.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnDepositos.Margin = new System.Windows.Forms.Padding(3);
            this.btnDepositos.Name = "btnDepositos";
            this.btnDepositos.Size = new System.Drawing.Size(224, 40);
            this.btnDepositos.TabIndex = 7;
            this.btnDepositos.TabStop = false;
            this.btnDepositos.Text = "[Alt+F6]    Depósito";
            this.btnDepositos.Visible = false;
            this.btnDepositos.Click += new System.EventHandler(this.btnDepositos_Click);
            // 
            // btnEnganche
            // 
            this.btnEnganche.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnganche.Appearance.Options.UseFont = true;
            this.btnEnganche.Appearance.Options.UseTextOptions = true;
            this.btnEnganche.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnEnganche.Margin = new System.Windows.Forms.Padding(3);
            this.btnEnganche.Name = "btnEnganche";
            this.btnEnganche.Size = new System.Drawing.Size(224, 40);
            this.btnEnganche.TabIndex = 8;
            this.btnEnganche.TabStop = false;
            this.btnEnganche.Text = "[Alt+F7]    Enganche";
            this.btnEnganche.Visible = false;
            this.btnEnganche.Click += new System.EventHandler(this.btnEnganche_Click);
            // 
            // btnProntoPago
            // 
            this.btnProntoPago.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProntoPago.Appearance.Options.UseFont = true;
            this.btnProntoPago.Appearance.Options.UseTextOptions = true;
            this.btnProntoPago.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnProntoPago.Margin = new System.Windows.Forms.Padding(3);
            this.btnProntoPago.Name = "btnProntoPago";
            this.btnProntoPago.Size = new System.Drawing.Size(224, 40);
            this.btnProntoPago.TabIndex = 9;
            this.btnProntoPago.TabStop = false;
            this.btnProntoPago.Text = "[Alt+F8]    Pronto Pago";
            this.btnProntoPago.Visible = false;
            this.btnProntoPago.Click += new System.EventHandler(this.btnProntoPago_Click);
            // 
            // btnTransferencia
            // 
            this.btnTransferencia.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferencia.Appearance.Options.UseFont = true;
            this.btnTransferencia.Appearance.Options.UseTextOptions = true;
            this.btnTransferencia.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnTransferencia.Margin = new System.Windows.Forms.Padding(3);
            this.btnTransferencia.Name = "btnTransferencia";
            this.btnTransferencia.Size = new System.Drawing.Size(224, 40);
            this.btnTransferencia.TabIndex = 10;
            this.btnTransferencia.TabStop = false;
            this.btnTransferencia.Text = "            Transferencia";
            this.btnTransferencia.Visible = false;
            this.btnTransferencia.Click += new System.EventHandler(this.btnTransferencia_Click);
            // 
            // btnApartado
            // 
            this.btnApartado.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApartado.Appearance.Options.UseFont = true;
            this.btnApartado.Appearance.Options.UseTextOptions = true;
            this.btnApartado.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnApartado.Margin = new System.Windows.Forms.Padding(3);
            this.btnApartado.Name = "btnApartado";
            this.btnApartado.Size = new System.Drawing.Size(224, 40);
            this.btnApartado.TabIndex = 11;
            this.btnApartado.TabStop = false;
            this.btnApartado.Text = "[Alt+P]     Apartado";
            this.btnApartado.Visible = false;
            this.btnApartado.Click += new System.EventHandler(this.btnApartado_Click);
            // 
            // btnPoints
            // 
            this.btnPoints.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPoints.Appearance.Options.UseFont = true;
            this.btnPoints.Appearance.Options.UseTextOptions = true;
            this.btnPoints.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnPoints.Margin = new System.Windows.Forms.Padding(3);
            this.btnPoints.Name = "btnPoints";
            this.btnPoints.Size = new System.Drawing.Size(224, 40);
            this.btnPoints.TabIndex = 12;
            this.btnPoints.TabStop = false;
            this.btnPoints.Text = "[Alt+O]     Puntos";
            this.btnPoints.Visible = false;
            this.btnPoints.Click += new System.EventHandler(this.btnPoints_Click);
            // 
            // btnGiftCard
            // 
            this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGiftCard.Appearance.Options.UseFont = true;
            this.btnGiftCard.Appearance.Options.UseTextOptions = true;
            this.btnGiftCard.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnGiftCard.Margin = new System.Windows.Forms.Padding(3);
            this.btnGiftCard.Name = "btnGiftCard";
            this.btnGiftCard.Size = new System.Drawing.Size(224, 40);
            this.btnGiftCard.TabIndex = 13;
            this.btnGiftCard.TabStop = false;
            this.btnGiftCard.Text = "[Alt+G]     Gift Card";
            this.btnGiftCard.Visible = false;
            this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
            // 
            // btnAsociaciones
            // 
            this.btnAsociaciones.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAsociaciones.Appearance.Options.UseFont = true;
            this.btnAsociaciones.Appearance.Options.UseTextOptions = true;
            this.btnAsociaciones.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnAsociaciones.Margin = new System.Windows.Forms.Padding(3);
            this.btnAsociaciones.Name = "btnAsociaciones";
            this.btnAsociaciones.Size = new System.Drawing.Size(224, 40);
            this.btnAsociaciones.TabIndex = 14;
            this.btnAsociaciones.TabStop = false;
            this.btnAsociaciones.Text = "[Alt+A]     Asociaciones";
            this.btnAsociaciones.Visible = false;
            this.btnAsociaciones.Click += new System.EventHandler(this.btnAsociaciones_Click);
            // 
            // btnCredix
            // 
            this.btnCredix.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCredix.Appearance.Options.UseFont = true;
            this.btnCredix.Appearance.Options.UseTextOptions = true;
            this.btnCredix.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCredix.Margin = new System.Windows.Forms.Padding(3);
            this.btnCredix.Name = "btnCredix";
            this.btnCredix.Size = new System.Drawing.Size(224, 40);
            this.btnCredix.TabIndex = 15;
            this.btnCredix.TabStop = false;
            this.btnCredix.Text = "[Alt+C]     Credix";
            this.btnCredix.Visible = false;
            this.btnCredix.Click += new System.EventHandler(this.btnCredix_Click);
            // 
            // btnMonederoAlo
            // 
            this.btnMonederoAlo.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonederoAlo.Appearance.Options.UseFont = true;
            this.btnMonederoAlo.Appearance.Options.UseTextOptions = true;
            this.btnMonederoAlo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnMonederoAlo.Margin = new System.Windows.Forms.Padding(3);
            this.btnMonederoAlo.Name = "btnMonederoAlo";
            this.btnMonederoAlo.Size = new System.Drawing.Size(224, 40);
            this.btnMonederoAlo.TabIndex = 16;
            this.btnMonederoAlo.TabStop = false;
            this.btnMonederoAlo.Text = "[Alt+M]     Monedero Alo";
            this.btnMonederoAlo.Visible = false;
            this.btnMonederoAlo.Click += new System.EventHandler(this.btnMonederoAlo_Click);
            // 
            // btnCredCuotsEk
            // 
            this.btnCredCuotsEk.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCredCuotsEk.Appearance.Options.UseFont = true;
            this.btnCredCuotsEk.Appearance.Options.UseTextOptions = true;
            this.btnCredCuotsEk.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnCredCuotsEk.Margin = new System.Windows.Forms.Padding(3);
            this.btnCredCuotsEk.Name = "btnCredCuotsEk";
            this.btnCredCuotsEk.Size = new System.Drawing.Size(224, 40);
            this.btnCredCuotsEk.TabIndex = 17;
            this.btnCredCuotsEk.TabStop = false;
            this.btnCredCuotsEk.Text = "[Alt+E]     CrediCuotas EK";
            this.btnCredCuotsEk.Visible = false;
            this.btnCredCuotsEk.Click += new System.EventHandler(this.btnCredCuotsEk_Click);
            // 
            // btnFlexi
            // 
            this.btnFlexi.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFlexi.Appearance.Options.UseFont = true;
            this.btnFlexi.Appearance.Options.UseTextOptions = true;
            this.btnFlexi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnFlexi.Margin = new System.Windows.Forms.Padding(3);
            this.btnFlexi.Name = "btnFlexi";
            this.btnFlexi.Size = new System.Drawing.Size(224, 40);
            this.btnFlexi.TabIndex = 18;
            this.btnFlexi.TabStop = false;
            this.btnFlexi.Text = "[Alt+F]     Flexi";
            this.btnFlexi.Visible = false;
            this.btnFlexi.Click += new System.EventHandler(this.btnFlexi_Click);
            // 
            // btnSINPE
            // 
            this.btnSINPE.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSINPE.Appearance.Options.UseFont = true;
            this.btnSINPE.Appearance.Options.UseTextOptions = true;
            this.btnSINPE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnSINPE.Margin = new System.Windows.Forms.Padding(3);
            this.btnSINPE.Name = "btnSINPE";
            this.btnSINPE.Size = new System.Drawing.Size(224, 40);
            this.btnSINPE.TabIndex = 19;
            this.btnSINPE.TabStop = false;
            this.btnSINPE.Text = "[Alt+I]     SINPE Móvil";
            this.btnSINPE.Visible = false;
            this.btnSINPE.Click += new System.EventHandler(this.btnSINPE_Click);
            // 
            // btnZunify
            // 
            this.btnZunify.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZunify.Appearance.Options.UseFont = true;
            this.btnZunify.Appearance.Options.UseTextOptions = true;
            this.btnZunify.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnZunify.Margin = new System.Windows.Forms.Padding(3);
            this.btnZunify.Name = "btnZunify";
            this.btnZunify.Size = new System.Drawing.Size(224, 40);
            this.btnZunify.TabIndex = 20;
            this.btnZunify.TabStop = false;
            this.btnZunify.Text = "[Alt+Z]     Zunify";
            this.btnZunify.Visible = false;
            this.btnZunify.Click += new System.EventHandler(this.btnZunify_Click);
            // 
            // btnFactManual
            // 
            this.btnFactManual.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFactManual.Appearance.Options.UseFont = true;
            this.btnFactManual.Appearance.Options.UseTextOptions = true;
            this.btnFactManual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnFactManual.Margin = new System.Windows.Forms.Padding(3);
            this.btnFactManual.Name = "btnFactManual";
            this.btnFactManual.Size = new System.Drawing.Size(224, 40);
            this.btnFactManual.TabIndex = 21;
            this.btnFactManual.TabStop = false;
            this.btnFactManual.Text = "[F10]       Datos de Factura";
            this.btnFactManual.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnObservacion
            // 
            this.btnObservacion.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnObservacion.Appearance.Options.UseFont = true;
            this.btnObservacion.Appearance.Options.UseTextOptions = true;
            this.btnObservacion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnObservacion.Margin = new System.Windows.Forms.Padding(3);
            this.btnObservacion.Name = "btnObservacion";
            this.btnObservacion.Size = new System.Drawing.Size(224, 40);
            this.btnObservacion.TabIndex = 22;
            this.btnObservacion.TabStop = false;
            this.btnObservacion.Text = "[Alt+F10]   Observación";
            this.btnObservacion.Click += new System.EventHandler(this.btnObservacion_Click);
            // 
            // btnTasaCambio
            // 
            this.btnTasaCambio.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTasaCambio.Appearance.Options.UseFont = true;
            this.btnTasaCambio.Appearance.Options.UseTextOptions = true;
            this.btnTasaCambio.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.btnTasaCambio.Margin = new System.Windows.Forms.Padding(3);
            this.btnTasaCambio.Name = "btnTasaCambio";
            this.btnTasaCambio.Size = new System.Drawing.Size(224, 40);
            this.btnTasaCambio.TabIndex = 23;
            this.btnTasaCambio.TabStop = false;
            this.btnTasaCambio.Text = "[F9]        Tasa de Cambio";
            this.btnTasaCambio.Click += new System.EventHandler(this.btnTasaCambio_Click);
            // 
            // pnActions
            // 
            this.pnActions.Controls.Add(this.btnCancelar);
            this.pnActions.Controls.Add(this.btnFacturar);
            this.pnActions.Controls.Add(this.btnAgregarPago);
            this.pnActions.Controls.Add(this.chkAsociarCorreo);
            this.pnActions.Controls.Add(this.chkDonarVuelto);
            this.pnActions.Controls.Add(this.chkFacturaElect);
            this.pnActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnActions.Location = new System.Drawing.Point(0, 610);
            this.pnActions.Name = "pnActions";
            this.pnActions.Size = new System.Drawing.Size(1024, 110);
            this.pnActions.TabIndex = 3;
            // 
            // chkFacturaElect
            // 
            this.chkFacturaElect.Location = new System.Drawing.Point(8, 8);
            this.chkFacturaElect.Name = "chkFacturaElect";
            this.chkFacturaElect.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFacturaElect.Properties.Appearance.Options.UseFont = true;
            this.chkFacturaElect.Properties.Caption = "[Alt + R]                                     Factura Electrónica";
            this.chkFacturaElect.Size = new System.Drawing.Size(460, 28);
            this.chkFacturaElect.TabIndex = 0;
            this.chkFacturaElect.TabStop = false;
            this.chkFacturaElect.CheckedChanged += new System.EventHandler(this.chkFacturaElect_CheckedChanged);
            // 
            // chkDonarVuelto
            // 
            this.chkDonarVuelto.Location = new System.Drawing.Point(8, 40);
            this.chkDonarVuelto.Name = "chkDonarVuelto";
            this.chkDonarVuelto.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDonarVuelto.Properties.Appearance.Options.UseFont = true;
            this.chkDonarVuelto.Properties.Caption = "[Alt + V]  Donar el vuelto";
            this.chkDonarVuelto.Size = new System.Drawing.Size(460, 28);
            this.chkDonarVuelto.TabIndex = 1;
            this.chkDonarVuelto.TabStop = false;
            this.chkDonarVuelto.Visible = false;
            // 
            // chkAsociarCorreo
            // 
            this.chkAsociarCorreo.Location = new System.Drawing.Point(8, 72);
            this.chkAsociarCorreo.Name = "chkAsociarCorreo";
            this.chkAsociarCorreo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAsociarCorreo.Properties.Appearance.Options.UseFont = true;
            this.chkAsociarCorreo.Properties.Caption = "[Alt + S]  Asociar correo";
            this.chkAsociarCorreo.Size = new System.Drawing.Size(460, 28);
            this.chkAsociarCorreo.TabIndex = 2;
            this.chkAsociarCorreo.TabStop = false;
            this.chkAsociarCorreo.Visible = false;
            // 
            // btnAgregarPago
            // 
            this.btnAgregarPago.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarPago.Appearance.Options.UseFont = true;
            this.btnAgregarPago.Location = new System.Drawing.Point(480, 20);
            this.btnAgregarPago.Name = "btnAgregarPago";
            this.btnAgregarPago.Size = new System.Drawing.Size(172, 70);
            this.btnAgregarPago.TabIndex = 3;
            this.btnAgregarPago.TabStop = false;
            this.btnAgregarPago.Text = "[F11]  Agregar Pago";
            this.btnAgregarPago.Click += new System.EventHandler(this.btnAgregarPago_Click);
            // 
            // btnFacturar
            // 
            this.btnFacturar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturar.Appearance.Options.UseFont = true;
            this.btnFacturar.Location = new System.Drawing.Point(660, 20);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(172, 70);
            this.btnFacturar.TabIndex = 4;
            this.btnFacturar.TabStop = false;
            this.btnFacturar.Text = "[F12]  Facturar";
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(840, 20);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(172, 70);
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "[Esc]  Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.panelControl3);
            this.pnMain.Controls.Add(this.gridControl1);
            this.pnMain.Controls.Add(this.vgcTotales);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(470, 44);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(554, 566);
            this.pnMain.TabIndex = 2;
            // 
            // vgcTotales
            // 
            this.vgcTotales.Appearance.Category.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgcTotales.Appearance.Category.Options.UseFont = true;
            this.vgcTotales.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgcTotales.Appearance.RecordValue.Options.UseFont = true;
            this.vgcTotales.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vgcTotales.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vgcTotales.Dock = System.Windows.Forms.DockStyle.Top;
            this.vgcTotales.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vgcTotales.Location = new System.Drawing.Point(2, 2);
            this.vgcTotales.Name = "vgcTotales";
            this.vgcTotales.OptionsBehavior.Editable = false;
            this.vgcTotales.OptionsView.AutoScaleBands = true;
            this.vgcTotales.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMontos});
            this.vgcTotales.RowHeaderWidth = 180;
            this.vgcTotales.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catTotales});
            this.vgcTotales.Size = new System.Drawing.Size(550, 170);
            this.vgcTotales.TabIndex = 0;
            // 
            // repMontos
            // 
            this.repMontos.AutoHeight = false;
            this.repMontos.Mask.EditMask = "n2";
            this.repMontos.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repMontos.Mask.UseMaskAsDisplayFormat = true;
            this.repMontos.Name = "repMontos";
            // 
            // catTotales
            // 
            this.catTotales.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowTotal,
            this.rowAbonado,
            this.rowVuelto});
            this.catTotales.Name = "catTotales";
            this.catTotales.Properties.Caption = "Totales";
            // 
            // rowTotal
            // 
            this.rowTotal.Name = "rowTotal";
            this.rowTotal.Properties.Caption = "Total a pagar";
            this.rowTotal.Properties.ReadOnly = true;
            this.rowTotal.Properties.RowEdit = this.repMontos;
            // 
            // rowAbonado
            // 
            this.rowAbonado.Name = "rowAbonado";
            this.rowAbonado.Properties.Caption = "Abonado";
            this.rowAbonado.Properties.ReadOnly = true;
            this.rowAbonado.Properties.RowEdit = this.repMontos;
            // 
            // rowVuelto
            // 
            this.rowVuelto.Name = "rowVuelto";
            this.rowVuelto.Properties.Caption = "Vuelto";
            this.rowVuelto.Properties.ReadOnly = true;
            this.rowVuelto.Properties.RowEdit = this.repMontos;
            // 
            // panelControl3
            // 
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 172);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(550, 212);
            this.panelControl3.TabIndex = 1;
            this.panelControl3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl3_Paint);
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "WMS_PAGO_DOCUMENTOS";
            this.gridControl1.DataSource = this.DsRecibo;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl1.Location = new System.Drawing.Point(2, 384);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repTipoPago,
            this.repMoneda,
            this.repValor});
            this.gridControl1.Size = new System.Drawing.Size(550, 180);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Arial", 12F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTIPO_PAGO,
            this.colMONEDA,
            this.colVALOR_MONEDA,
            this.colTASA_CAMBIO,
            this.colPAGADO,
            this.colVALOR});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colTIPO_PAGO
            // 
            this.colTIPO_PAGO.Caption = "Forma de Pago";
            this.colTIPO_PAGO.ColumnEdit = this.repTipoPago;
            this.colTIPO_PAGO.FieldName = "TIPO_PAGO";
            this.colTIPO_PAGO.Name = "colTIPO_PAGO";
            this.colTIPO_PAGO.Visible = true;
            this.colTIPO_PAGO.VisibleIndex = 0;
            // 
            // colMONEDA
            // 
            this.colMONEDA.Caption = "Moneda";
            this.colMONEDA.ColumnEdit = this.repMoneda;
            this.colMONEDA.FieldName = "MONEDA";
            this.colMONEDA.Name = "colMONEDA";
            this.colMONEDA.Visible = true;
            this.colMONEDA.VisibleIndex = 1;
            // 
            // colVALOR_MONEDA
            // 
            this.colVALOR_MONEDA.Caption = "Monto";
            this.colVALOR_MONEDA.ColumnEdit = this.repValor;
            this.colVALOR_MONEDA.FieldName = "VALOR_MONEDA";
            this.colVALOR_MONEDA.Name = "colVALOR_MONEDA";
            this.colVALOR_MONEDA.Visible = true;
            this.colVALOR_MONEDA.VisibleIndex = 2;
            // 
            // colTASA_CAMBIO
            // 
            this.colTASA_CAMBIO.Caption = "Tasa";
            this.colTASA_CAMBIO.ColumnEdit = this.repValor;
            this.colTASA_CAMBIO.FieldName = "TASA_CAMBIO";
            this.colTASA_CAMBIO.Name = "colTASA_CAMBIO";
            this.colTASA_CAMBIO.Visible = true;
            this.colTASA_CAMBIO.VisibleIndex = 3;
            // 
            // colPAGADO
            // 
            this.colPAGADO.Caption = "Pagado";
            this.colPAGADO.ColumnEdit = this.repValor;
            this.colPAGADO.FieldName = "PAGADO";
            this.colPAGADO.Name = "colPAGADO";
            this.colPAGADO.Visible = true;
            this.colPAGADO.VisibleIndex = 4;
            // 
            // colVALOR
            // 
            this.colVALOR.Caption = "Valor";
            this.colVALOR.ColumnEdit = this.repValor;
            this.colVALOR.FieldName = "VALOR";
            this.colVALOR.Name = "colVALOR";
            this.colVALOR.Visible = true;
            this.colVALOR.VisibleIndex = 5;
            // 
            // repTipoPago
            // 
            this.repTipoPago.AutoHeight = false;
            this.repTipoPago.DataSource = this.dsGeneral1.CG_REF_CODES;
            this.repTipoPago.DisplayMember = "RV_MEANING";
            this.repTipoPago.Name = "repTipoPago";
            this.repTipoPago.NullText = "";
            this.repTipoPago.ValueMember = "RV_LOW_VALUE";
            // 
            // repMoneda
            // 
            this.repMoneda.AutoHeight = false;
            this.repMoneda.DataSource = this.DsRecibo.TDA_V_MONEDAS;
            this.repMoneda.DisplayMember = "DESCRIPCION";
            this.repMoneda.Name = "repMoneda";
            this.repMoneda.NullText = "";
            this.repMoneda.ValueMember = "MONEDA";
            // 
            // repValor
            // 
            this.repValor.AutoHeight = false;
            this.repValor.Mask.EditMask = "n2";
            this.repValor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repValor.Mask.UseMaskAsDisplayFormat = true;
            this.repValor.Name = "repValor";
            // 
            // DsPedido
            // 
            this.DsPedido.DataSetName = "DsPDV";
            this.DsPedido.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsRecibo
            // 
            this.DsRecibo.DataSetName = "DsPDV";
            this.DsRecibo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsFactura
            // 
            this.DsFactura.DataSetName = "DsPDV";
            this.DsFactura.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsVale
            // 
            this.DsVale.DataSetName = "DsPDV";
            this.DsVale.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsNotaCredito
            // 
            this.dsNotaCredito.DataSetName = "DsPDV";
            this.dsNotaCredito.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsGeneral1
            // 
            this.dsGeneral1.DataSetName = "DsGeneral";
            this.dsGeneral1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsRepPreimpresos1
            // 
            this.dsRepPreimpresos1.DataSetName = "DsRepPreimpresos";
            this.dsRepPreimpresos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsRepGarantia1
            // 
            this.dsRepGarantia1.DataSetName = "DsRepGarantia";
            this.dsRepGarantia1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsDespachos1
            // 
            this.dsDespachos1.DataSetName = "DsDespachos";
            this.dsDespachos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.ControlBox = false;
            this.Controls.Add(this.pnMain);
            this.Controls.Add(this.pnTenders);
            this.Controls.Add(this.pnActions);
            this.Controls.Add(this.pnCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPayments";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cobros y Facturación";
            this.Activated += new System.EventHandler(this.frmPayments_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPayments_FormClosing);
            this.Load += new System.EventHandler(this.frmPayments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPayments_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFacturaElect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDonarVuelto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAsociarCorreo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vgcTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMontos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repTipoPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repValor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsRecibo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsNotaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepPreimpresos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRepGarantia1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDespachos1)).EndInit();
            this.pnCaption.ResumeLayout(false);
            this.pnTenders.ResumeLayout(false);
            this.pnActions.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        /// <summary>
        /// Every tender button starts hidden. Datos de Factura, Observación and Tasa de Cambio
        /// start visible and are added last, so they come after whatever tenders are shown.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pnTenders;
        public DevExpress.XtraEditors.SimpleButton btnCash;
        public DevExpress.XtraEditors.SimpleButton btnCreditCard;
        public DevExpress.XtraEditors.SimpleButton btnCheck;
        public DevExpress.XtraEditors.SimpleButton btnCredit;
        public DevExpress.XtraEditors.SimpleButton btnAnticipos;
        public DevExpress.XtraEditors.SimpleButton btnExencion;
        public DevExpress.XtraEditors.SimpleButton btnVale;
        public DevExpress.XtraEditors.SimpleButton btnDepositos;
        public DevExpress.XtraEditors.SimpleButton btnEnganche;
        public DevExpress.XtraEditors.SimpleButton btnProntoPago;
        public DevExpress.XtraEditors.SimpleButton btnTransferencia;
        public DevExpress.XtraEditors.SimpleButton btnApartado;
        public DevExpress.XtraEditors.SimpleButton btnPoints;
        public DevExpress.XtraEditors.SimpleButton btnGiftCard;
        public DevExpress.XtraEditors.SimpleButton btnAsociaciones;
        public DevExpress.XtraEditors.SimpleButton btnCredix;
        public DevExpress.XtraEditors.SimpleButton btnMonederoAlo;
        public DevExpress.XtraEditors.SimpleButton btnCredCuotsEk;
        public DevExpress.XtraEditors.SimpleButton btnFlexi;
        public DevExpress.XtraEditors.SimpleButton btnSINPE;
        public DevExpress.XtraEditors.SimpleButton btnZunify;
        public DevExpress.XtraEditors.SimpleButton btnFactManual;
        public DevExpress.XtraEditors.SimpleButton btnObservacion;
        public DevExpress.XtraEditors.SimpleButton btnTasaCambio;
        private DevExpress.XtraEditors.PanelControl pnActions;
        public DevExpress.XtraEditors.SimpleButton btnAgregarPago;
        public DevExpress.XtraEditors.SimpleButton btnFacturar;
        public DevExpress.XtraEditors.SimpleButton btnCancelar;
        public DevExpress.XtraEditors.CheckEdit chkFacturaElect;
        public DevExpress.XtraEditors.CheckEdit chkDonarVuelto;
        public DevExpress.XtraEditors.CheckEdit chkAsociarCorreo;
        private DevExpress.XtraEditors.PanelControl pnMain;
        private DevExpress.XtraVerticalGrid.VGridControl vgcTotales;
        /// <summary>
        /// The n2 numeric mask also sets the display format, so 1234.5 shows with two decimals, as
        /// 1,234.50 where the culture groups digits with commas.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repMontos;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow catTotales;
        /// <summary>
        /// The grid and all three rows are read-only, so the totals change only through code.
        /// </summary>
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowTotal;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowAbonado;
        public DevExpress.XtraVerticalGrid.Rows.EditorRow rowVuelto;
        public DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTIPO_PAGO;
        private DevExpress.XtraGrid.Columns.GridColumn colMONEDA;
        private DevExpress.XtraGrid.Columns.GridColumn colVALOR_MONEDA;
        private DevExpress.XtraGrid.Columns.GridColumn colTASA_CAMBIO;
        private DevExpress.XtraGrid.Columns.GridColumn colPAGADO;
        private DevExpress.XtraGrid.Columns.GridColumn colVALOR;
        /// <summary>
        /// Turns the stored TIPO_PAGO code into its caption by matching RV_LOW_VALUE in
        /// dsGeneral1's CG_REF_CODES table. A null value shows as blank.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repTipoPago;
        /// <summary>
        /// Looks up each payment's currency code in DsRecibo's own TDA_V_MONEDAS table, so that
        /// table must be filled for descriptions to show.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repMoneda;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repValor;
        public DsPDV DsPedido;
        /// <summary>
        /// The payment grid is bound to this dataset's WMS_PAGO_DOCUMENTOS table, so rows added
        /// there show at once in the list.
        /// </summary>
        public DsPDV DsRecibo;
        public DsPDV DsFactura;
        public DsPDV DsVale;
        public DsPDV dsNotaCredito;
        private DsGeneral dsGeneral1;
        private DsRepPreimpresos dsRepPreimpresos1;
        private DsRepGarantia dsRepGarantia1;
        private DsDespachos dsDespachos1;
    }
}
