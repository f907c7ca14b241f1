namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.Marchamos
{
    partial class FrmMarchamos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMarchamos));
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.gCtrlMarchms = new DevExpress.XtraGrid.GridControl();
            this.gridViewMarch = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONTO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNOMBRECLIENTE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNO_PROVE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colREFERENCIA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEMPRESA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMONEDA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCREADO_EL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.sbtnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.btnFacturar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.pnlCtrlBtnsRecNic = new DevExpress.XtraEditors.PanelControl();
            this.btnReciboManual = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRepRecNic = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnular = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnReimpRecNic = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnMarchamo = new DevExpress.XtraEditors.SimpleButton();
            this.pnMarchamosPend = new DevExpress.XtraEditors.PanelControl();
            this.pnMarchamosAR = new DevExpress.XtraEditors.PanelControl();
            this.gcMarchamos = new DevExpress.XtraGrid.GridControl();
            this.gvMarchamos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocumento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClienteAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecibo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMontoAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNProveedorAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReferenciaAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEmpresaAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMonedaAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFechaAR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumento_Pad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnRecManual = new DevExpress.XtraEditors.PanelControl();
            this.mtbMonto = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtIdProv = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckMulti = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gCtrlMarchms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMarch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrlBtnsRecNic)).BeginInit();
            this.pnlCtrlBtnsRecNic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnMarchamosPend)).BeginInit();
            this.pnMarchamosPend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnMarchamosAR)).BeginInit();
            this.pnMarchamosAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMarchamos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarchamos)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnRecManual)).BeginInit();
            this.pnRecManual.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lblTitulo);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(920, 40);
            this.pnCaption.TabIndex = 13;
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lblTitulo.Location = new System.Drawing.Point(2, 2);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(916, 36);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Marchamos";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gCtrlMarchms
            // 
            this.gCtrlMarchms.DataMember = "TDA_V_CLIENTES";
            this.gCtrlMarchms.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // 
            // 
            this.gCtrlMarchms.EmbeddedNavigator.Name = "";
            this.gCtrlMarchms.Location = new System.Drawing.Point(2, 52);
            this.gCtrlMarchms.MainView = this.gridViewMarch;
            this.gCtrlMarchms.Name = "gCtrlMarchms";
            this.gCtrlMarchms.Size = new System.Drawing.Size(768, 436);
            this.gCtrlMarchms.TabIndex = 27;
            this.gCtrlMarchms.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMarch});
            // 
            // gridViewMarch
            // 
            this.gridViewMarch.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridViewMarch.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridViewMarch.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.DetailTip.Options.UseFont = true;
            this.gridViewMarch.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.Empty.Options.UseFont = true;
            this.gridViewMarch.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.EvenRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridViewMarch.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FilterPanel.Options.UseFont = true;
            this.gridViewMarch.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FixedLine.Options.UseFont = true;
            this.gridViewMarch.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FocusedCell.Options.UseFont = true;
            this.gridViewMarch.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FocusedRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.FooterPanel.Options.UseFont = true;
            this.gridViewMarch.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.GroupButton.Options.UseFont = true;
            this.gridViewMarch.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.GroupFooter.Options.UseFont = true;
            this.gridViewMarch.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.GroupPanel.Options.UseFont = true;
            this.gridViewMarch.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.GroupRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewMarch.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.HorzLine.Options.UseFont = true;
            this.gridViewMarch.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.OddRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.Preview.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.Preview.Options.UseFont = true;
            this.gridViewMarch.Appearance.Row.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.Row.Options.UseFont = true;
            this.gridViewMarch.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.RowSeparator.Options.UseFont = true;
            this.gridViewMarch.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.SelectedRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.TopNewRow.Options.UseFont = true;
            this.gridViewMarch.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridViewMarch.Appearance.VertLine.Options.UseFont = true;
            this.gridViewMarch.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colMONTO,
            this.colNOMBRECLIENTE,
            this.colDESCRIPCION,
            this.colNO_PROVE,
            this.colREFERENCIA,
            this.colEMPRESA,
            this.colMONEDA,
            this.colCREADO_EL});
            this.gridViewMarch.GridControl = this.gCtrlMarchms;
            this.gridViewMarch.GroupPanelText = "Arrastre un encabezado de columna aquí para agrupar por esa columna";
            this.gridViewMarch.Name = "gridViewMarch";
            this.gridViewMarch.OptionsBehavior.Editable = false;
            this.gridViewMarch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewMarch.OptionsView.ColumnAutoWidth = false;
            this.gridViewMarch.OptionsView.ShowGroupPanel = false;
            // 
            // colID
            // 
            this.colID.Caption = "Id";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            this.colID.Width = 96;
            // 
            // colMONTO
            // 
            this.colMONTO.Caption = "Monto";
            this.colMONTO.FieldName = "MONTO";
            this.colMONTO.Name = "colMONTO";
            this.colMONTO.Visible = true;
            this.colMONTO.VisibleIndex = 1;
            this.colMONTO.Width = 109;
            // 
            // colNOMBRECLIENTE
            // 
            this.colNOMBRECLIENTE.Caption = "Cliente";
            this.colNOMBRECLIENTE.FieldName = "NOMBRECLIENTE";
            this.colNOMBRECLIENTE.Name = "colNOMBRECLIENTE";
            this.colNOMBRECLIENTE.Visible = true;
            this.colNOMBRECLIENTE.VisibleIndex = 2;
            this.colNOMBRECLIENTE.Width = 374;
            // 
            // colDESCRIPCION
            // 
            this.colDESCRIPCION.Caption = "Descripción";
            this.colDESCRIPCION.FieldName = "DESCRIPCION";
            this.colDESCRIPCION.Name = "colDESCRIPCION";
            this.colDESCRIPCION.Visible = true;
            this.colDESCRIPCION.VisibleIndex = 3;
            this.colDESCRIPCION.Width = 275;
            // 
            // colNO_PROVE
            // 
            this.colNO_PROVE.Caption = "No. Prov.";
            this.colNO_PROVE.FieldName = "NO_PROVE";
            this.colNO_PROVE.Name = "colNO_PROVE";
            this.colNO_PROVE.Visible = true;
            this.colNO_PROVE.VisibleIndex = 4;
            this.colNO_PROVE.Width = 90;
            // 
            // colREFERENCIA
            // 
            this.colREFERENCIA.Caption = "Referencia";
            this.colREFERENCIA.FieldName = "REFERENCIA";
            this.colREFERENCIA.Name = "colREFERENCIA";
            this.colREFERENCIA.Visible = true;
            this.colREFERENCIA.VisibleIndex = 5;
            this.colREFERENCIA.Width = 105;
            // 
            // colEMPRESA
            // 
            this.colEMPRESA.Caption = "Empresa";
            this.colEMPRESA.FieldName = "EMPRESA";
            this.colEMPRESA.Name = "colEMPRESA";
            this.colEMPRESA.Visible = true;
            this.colEMPRESA.VisibleIndex = 6;
            this.colEMPRESA.Width = 89;
            // 
            // colMONEDA
            // 
            this.colMONEDA.Caption = "Moneda";
            this.colMONEDA.FieldName = "MONEDA";
            this.colMONEDA.Name = "colMONEDA";
            this.colMONEDA.Visible = true;
            this.colMONEDA.VisibleIndex = 7;
            this.colMONEDA.Width = 106;
            // 
            // colCREADO_EL
            // 
            this.colCREADO_EL.Caption = "Fecha";
            this.colCREADO_EL.FieldName = "CREADO_EL";
            this.colCREADO_EL.Name = "colCREADO_EL";
            this.colCREADO_EL.Visible = true;
            this.colCREADO_EL.VisibleIndex = 8;
            this.colCREADO_EL.Width = 139;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.sbtnAceptar);
            this.pnButtons.Controls.Add(this.sbtnImprimir);
            this.pnButtons.Controls.Add(this.btnFacturar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 537);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(920, 69);
            this.pnButtons.TabIndex = 28;
            // 
            // sbtnAceptar
            // 
            this.sbtnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnAceptar.Appearance.Options.UseFont = true;
            this.sbtnAceptar.Appearance.Options.UseTextOptions = true;
            this.sbtnAceptar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sbtnAceptar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sbtnAceptar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnAceptar.Image = global::RallaTor.Tienda.Properties.Resources.ni0043_36_verde;
            this.sbtnAceptar.Location = new System.Drawing.Point(278, 2);
            this.sbtnAceptar.Name = "sbtnAceptar";
            this.sbtnAceptar.Size = new System.Drawing.Size(160, 65);
            this.sbtnAceptar.TabIndex = 29;
            this.sbtnAceptar.Text = "[F12]                                                             Aceptar";
            this.sbtnAceptar.Visible = false;
            this.sbtnAceptar.Click += new System.EventHandler(this.sbtnAceptar_Click);
            // 
            // sbtnImprimir
            // 
            this.sbtnImprimir.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnImprimir.Appearance.Options.UseFont = true;
            this.sbtnImprimir.Appearance.Options.UseTextOptions = true;
            this.sbtnImprimir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sbtnImprimir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sbtnImprimir.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnImprimir.Image = global::RallaTor.Tienda.Properties.Resources.ec0016_32;
            this.sbtnImprimir.Location = new System.Drawing.Point(438, 2);
            this.sbtnImprimir.Name = "sbtnImprimir";
            this.sbtnImprimir.Size = new System.Drawing.Size(160, 65);
            this.sbtnImprimir.TabIndex = 6;
            this.sbtnImprimir.TabStop = false;
            this.sbtnImprimir.Text = "[F11]                                    Imprimir";
            this.sbtnImprimir.Visible = false;
            this.sbtnImprimir.Click += new System.EventHandler(this.sbtnImprimir_Click);
            // 
            // btnFacturar
            // 
            this.btnFacturar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFacturar.Appearance.Options.UseFont = true;
            this.btnFacturar.Appearance.Options.UseTextOptions = true;
            this.btnFacturar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnFacturar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFacturar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFacturar.Image = global::RallaTor.Tienda.Properties.Resources.ni0043_36_verde;
            this.btnFacturar.Location = new System.Drawing.Point(598, 2);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(160, 65);
            this.btnFacturar.TabIndex = 2;
            this.btnFacturar.TabStop = false;
            this.btnFacturar.Text = "[F12]                                    Facturar";
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Appearance.Options.UseTextOptions = true;
            this.btnCancelar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCancelar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(758, 2);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(160, 65);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.TabStop = false;
            this.btnCancelar.Text = "[Esc]                                                                                                       Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlCtrlBtnsRecNic
            // 
            this.pnlCtrlBtnsRecNic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlCtrlBtnsRecNic.Controls.Add(this.btnReciboManual);
            this.pnlCtrlBtnsRecNic.Controls.Add(this.sBtnRepRecNic);
            this.pnlCtrlBtnsRecNic.Controls.Add(this.btnAnular);
            this.pnlCtrlBtnsRecNic.Controls.Add(this.sBtnReimpRecNic);
            this.pnlCtrlBtnsRecNic.Controls.Add(this.sbtnMarchamo);
            this.pnlCtrlBtnsRecNic.Location = new System.Drawing.Point(0, 40);
            this.pnlCtrlBtnsRecNic.Name = "pnlCtrlBtnsRecNic";
            this.pnlCtrlBtnsRecNic.Size = new System.Drawing.Size(148, 496);
            this.pnlCtrlBtnsRecNic.TabIndex = 29;
            // 
            // btnReciboManual
            // 
            this.btnReciboManual.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReciboManual.Appearance.Options.UseFont = true;
            this.btnReciboManual.Appearance.Options.UseTextOptions = true;
            this.btnReciboManual.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnReciboManual.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReciboManual.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnReciboManual.Image = ((System.Drawing.Image)(resources.GetObject("btnReciboManual.Image")));
            this.btnReciboManual.Location = new System.Drawing.Point(2, 214);
            this.btnReciboManual.Name = "btnReciboManual";
            this.btnReciboManual.Size = new System.Drawing.Size(144, 53);
            this.btnReciboManual.TabIndex = 51;
            this.btnReciboManual.TabStop = false;
            this.btnReciboManual.Text = "[F10]                                        Recibo Manual";
            this.btnReciboManual.Click += new System.EventHandler(this.btnReciboManual_Click);
            // 
            // sBtnRepRecNic
            // 
            this.sBtnRepRecNic.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sBtnRepRecNic.Appearance.Options.UseFont = true;
            this.sBtnRepRecNic.Appearance.Options.UseTextOptions = true;
            this.sBtnRepRecNic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sBtnRepRecNic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sBtnRepRecNic.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnRepRecNic.Image = global::RallaTor.Tienda.Properties.Resources.nd0060_32;
            this.sBtnRepRecNic.Location = new System.Drawing.Point(2, 161);
            this.sBtnRepRecNic.Name = "sBtnRepRecNic";
            this.sBtnRepRecNic.Size = new System.Drawing.Size(144, 53);
            this.sBtnRepRecNic.TabIndex = 10;
            this.sBtnRepRecNic.TabStop = false;
            this.sBtnRepRecNic.Text = "[ALT +C]                                                                                     Reporte";
            this.sBtnRepRecNic.Click += new System.EventHandler(this.sBtnRepRecNic_Click);
            // 
            // btnAnular
            // 
            this.btnAnular.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnular.Appearance.Options.UseFont = true;
            this.btnAnular.Appearance.Options.UseTextOptions = true;
            this.btnAnular.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAnular.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAnular.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAnular.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.btnAnular.Location = new System.Drawing.Point(2, 108);
            this.btnAnular.Name = "btnAnular";
            this.btnAnular.Size = new System.Drawing.Size(144, 53);
            this.btnAnular.TabIndex = 9;
            this.btnAnular.TabStop = false;
            this.btnAnular.Text = "[ALT + A]                                                                                                    Anular";
            this.btnAnular.Click += new System.EventHandler(this.btnAnular_Click);
            // 
            // sBtnReimpRecNic
            // 
            this.sBtnReimpRecNic.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sBtnReimpRecNic.Appearance.Options.UseFont = true;
            this.sBtnReimpRecNic.Appearance.Options.UseTextOptions = true;
            this.sBtnReimpRecNic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sBtnReimpRecNic.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sBtnReimpRecNic.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnReimpRecNic.Image = global::RallaTor.Tienda.Properties.Resources.ec0016_32;
            this.sBtnReimpRecNic.Location = new System.Drawing.Point(2, 55);
            this.sBtnReimpRecNic.Name = "sBtnReimpRecNic";
            this.sBtnReimpRecNic.Size = new System.Drawing.Size(144, 53);
            this.sBtnReimpRecNic.TabIndex = 7;
            this.sBtnReimpRecNic.TabStop = false;
            this.sBtnReimpRecNic.Text = "[ALT + R]                                                                                     ReImpresión";
            this.sBtnReimpRecNic.Click += new System.EventHandler(this.sBtnReimpRecNic_Click);
            // 
            // sbtnMarchamo
            // 
            this.sbtnMarchamo.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnMarchamo.Appearance.Options.UseFont = true;
            this.sbtnMarchamo.Appearance.Options.UseTextOptions = true;
            this.sbtnMarchamo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sbtnMarchamo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.sbtnMarchamo.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbtnMarchamo.Image = global::RallaTor.Tienda.Properties.Resources.factura;
            this.sbtnMarchamo.Location = new System.Drawing.Point(2, 2);
            this.sbtnMarchamo.Name = "sbtnMarchamo";
            this.sbtnMarchamo.Size = new System.Drawing.Size(144, 53);
            this.sbtnMarchamo.TabIndex = 1;
            this.sbtnMarchamo.TabStop = false;
            this.sbtnMarchamo.Text = "[ALT + M]                                                                                     Marchamo";
            this.sbtnMarchamo.Click += new System.EventHandler(this.sbtnMarchamo_Click);
            // 
            // pnMarchamosPend
            // 
            this.pnMarchamosPend.Controls.Add(this.panel2);
            this.pnMarchamosPend.Controls.Add(this.gCtrlMarchms);
            this.pnMarchamosPend.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnMarchamosPend.Location = new System.Drawing.Point(-6, 0);
            this.pnMarchamosPend.Name = "pnMarchamosPend";
            this.pnMarchamosPend.Size = new System.Drawing.Size(772, 490);
            this.pnMarchamosPend.TabIndex = 30;
            // 
            // pnMarchamosAR
            // 
            this.pnMarchamosAR.Controls.Add(this.gcMarchamos);
            this.pnMarchamosAR.Location = new System.Drawing.Point(0, 0);
            this.pnMarchamosAR.Name = "pnMarchamosAR";
            this.pnMarchamosAR.Size = new System.Drawing.Size(767, 494);
            this.pnMarchamosAR.TabIndex = 32;
            // 
            // gcMarchamos
            // 
            this.gcMarchamos.DataMember = "TDA_V_CLIENTES";
            this.gcMarchamos.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gcMarchamos.EmbeddedNavigator.Name = "";
            this.gcMarchamos.Location = new System.Drawing.Point(2, 2);
            this.gcMarchamos.MainView = this.gvMarchamos;
            this.gcMarchamos.Name = "gcMarchamos";
            this.gcMarchamos.Size = new System.Drawing.Size(763, 490);
            this.gcMarchamos.TabIndex = 27;
            this.gcMarchamos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMarchamos});
            // 
            // gvMarchamos
            // 
            this.gvMarchamos.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvMarchamos.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvMarchamos.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.DetailTip.Options.UseFont = true;
            this.gvMarchamos.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.Empty.Options.UseFont = true;
            this.gvMarchamos.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.EvenRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvMarchamos.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FilterPanel.Options.UseFont = true;
            this.gvMarchamos.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FixedLine.Options.UseFont = true;
            this.gvMarchamos.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FocusedCell.Options.UseFont = true;
            this.gvMarchamos.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FocusedRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.FooterPanel.Options.UseFont = true;
            this.gvMarchamos.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.GroupButton.Options.UseFont = true;
            this.gvMarchamos.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.GroupFooter.Options.UseFont = true;
            this.gvMarchamos.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.GroupPanel.Options.UseFont = true;
            this.gvMarchamos.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.GroupRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvMarchamos.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.HorzLine.Options.UseFont = true;
            this.gvMarchamos.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.OddRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.Preview.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.Preview.Options.UseFont = true;
            this.gvMarchamos.Appearance.Row.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.Row.Options.UseFont = true;
            this.gvMarchamos.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.RowSeparator.Options.UseFont = true;
            this.gvMarchamos.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.SelectedRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.TopNewRow.Options.UseFont = true;
            this.gvMarchamos.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvMarchamos.Appearance.VertLine.Options.UseFont = true;
            this.gvMarchamos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumento,
            this.colIdAR,
            this.colClienteAR,
            this.colRecibo,
            this.colMontoAR,
            this.colNProveedorAR,
            this.colReferenciaAR,
            this.colEmpresaAR,
            this.colMonedaAR,
            this.colFechaAR,
            this.colDocumento_Pad});
            this.gvMarchamos.GridControl = this.gcMarchamos;
            this.gvMarchamos.GroupPanelText = "Arrastre un encabezado de columna aquí para agrupar por esa columna";
            this.gvMarchamos.Name = "gvMarchamos";
            this.gvMarchamos.OptionsBehavior.Editable = false;
            this.gvMarchamos.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMarchamos.OptionsView.ColumnAutoWidth = false;
            this.gvMarchamos.OptionsView.ShowGroupPanel = false;
            // 
            // colDocumento
            // 
            this.colDocumento.Caption = "Documento";
            this.colDocumento.FieldName = "DOCUMENTO";
            this.colDocumento.Name = "colDocumento";
            this.colDocumento.Width = 275;
            // 
            // colIdAR
            // 
            this.colIdAR.Caption = "Id";
            this.colIdAR.FieldName = "ID";
            this.colIdAR.Name = "colIdAR";
            this.colIdAR.Visible = true;
            this.colIdAR.VisibleIndex = 0;
            this.colIdAR.Width = 96;
            // 
            // colClienteAR
            // 
            this.colClienteAR.Caption = "Cliente";
            this.colClienteAR.FieldName = "NOMBRECLIENTE";
            this.colClienteAR.Name = "colClienteAR";
            this.colClienteAR.Visible = true;
            this.colClienteAR.VisibleIndex = 1;
            this.colClienteAR.Width = 360;
            // 
            // colRecibo
            // 
            this.colRecibo.Caption = "Recibo";
            this.colRecibo.FieldName = "RECIBO";
            this.colRecibo.Name = "colRecibo";
            this.colRecibo.Visible = true;
            this.colRecibo.VisibleIndex = 2;
            this.colRecibo.Width = 83;
            // 
            // colMontoAR
            // 
            this.colMontoAR.Caption = "Monto";
            this.colMontoAR.FieldName = "MONTO";
            this.colMontoAR.Name = "colMontoAR";
            this.colMontoAR.Visible = true;
            this.colMontoAR.VisibleIndex = 3;
            this.colMontoAR.Width = 109;
            // 
            // colNProveedorAR
            // 
            this.colNProveedorAR.Caption = "No. Prov.";
            this.colNProveedorAR.FieldName = "NO_PROVE";
            this.colNProveedorAR.Name = "colNProveedorAR";
            this.colNProveedorAR.Visible = true;
            this.colNProveedorAR.VisibleIndex = 4;
            this.colNProveedorAR.Width = 90;
            // 
            // colReferenciaAR
            // 
            this.colReferenciaAR.Caption = "Referencia";
            this.colReferenciaAR.FieldName = "REFERENCIA";
            this.colReferenciaAR.Name = "colReferenciaAR";
            this.colReferenciaAR.Visible = true;
            this.colReferenciaAR.VisibleIndex = 5;
            this.colReferenciaAR.Width = 105;
            // 
            // colEmpresaAR
            // 
            this.colEmpresaAR.Caption = "Empresa";
            this.colEmpresaAR.FieldName = "EMPRESA";
            this.colEmpresaAR.Name = "colEmpresaAR";
            this.colEmpresaAR.Visible = true;
            this.colEmpresaAR.VisibleIndex = 6;
            this.colEmpresaAR.Width = 89;
            // 
            // colMonedaAR
            // 
            this.colMonedaAR.Caption = "Moneda";
            this.colMonedaAR.FieldName = "MONEDA";
            this.colMonedaAR.Name = "colMonedaAR";
            this.colMonedaAR.Visible = true;
            this.colMonedaAR.VisibleIndex = 7;
            this.colMonedaAR.Width = 106;
            // 
            // colFechaAR
            // 
            this.colFechaAR.Caption = "Fecha";
            this.colFechaAR.FieldName = "CREADO_EL";
            this.colFechaAR.Name = "colFechaAR";
            this.colFechaAR.Visible = true;
            this.colFechaAR.VisibleIndex = 8;
            this.colFechaAR.Width = 139;
            // 
            // colDocumento_Pad
            // 
            this.colDocumento_Pad.Caption = "Documento Padre";
            this.colDocumento_Pad.FieldName = "DOCUMENTO_PADRE";
            this.colDocumento_Pad.Name = "colDocumento_Pad";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnMarchamosPend);
            this.panel1.Controls.Add(this.pnRecManual);
            this.panel1.Controls.Add(this.pnMarchamosAR);
            this.panel1.Location = new System.Drawing.Point(152, 43);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(766, 490);
            this.panel1.TabIndex = 28;
            // 
            // pnRecManual
            // 
            this.pnRecManual.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnRecManual.Controls.Add(this.mtbMonto);
            this.pnRecManual.Controls.Add(this.label3);
            this.pnRecManual.Controls.Add(this.txtIdProv);
            this.pnRecManual.Controls.Add(this.label2);
            this.pnRecManual.Controls.Add(this.txtId);
            this.pnRecManual.Controls.Add(this.label1);
            this.pnRecManual.Location = new System.Drawing.Point(0, 0);
            this.pnRecManual.Name = "pnRecManual";
            this.pnRecManual.Size = new System.Drawing.Size(766, 490);
            this.pnRecManual.TabIndex = 30;
            this.pnRecManual.Visible = false;
            // 
            // mtbMonto
            // 
            this.mtbMonto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mtbMonto.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mtbMonto.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtbMonto.Location = new System.Drawing.Point(328, 181);
            this.mtbMonto.Mask = "99999999";
            this.mtbMonto.Name = "mtbMonto";
            this.mtbMonto.Size = new System.Drawing.Size(232, 29);
            this.mtbMonto.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(207, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 22);
            this.label3.TabIndex = 28;
            this.label3.Text = "Id. Prove.";
            // 
            // txtIdProv
            // 
            this.txtIdProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdProv.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdProv.Location = new System.Drawing.Point(328, 122);
            this.txtIdProv.Name = "txtIdProv";
            this.txtIdProv.Size = new System.Drawing.Size(232, 29);
            this.txtIdProv.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(207, 183);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 22);
            this.label2.TabIndex = 25;
            this.label2.Text = "Monto";
            // 
            // txtId
            // 
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtId.Location = new System.Drawing.Point(328, 63);
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(232, 29);
            this.txtId.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(207, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 22);
            this.label1.TabIndex = 23;
            this.label1.Text = "Id";
            // 
            // ckMulti
            // 
            this.ckMulti.AutoSize = true;
            this.ckMulti.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckMulti.Location = new System.Drawing.Point(21, 11);
            this.ckMulti.Name = "ckMulti";
            this.ckMulti.Size = new System.Drawing.Size(230, 24);
            this.ckMulti.TabIndex = 28;
            this.ckMulti.Text = "Pagado con Multicréditos";
            this.ckMulti.UseVisualStyleBackColor = true;
            this.ckMulti.CheckedChanged += new System.EventHandler(this.ckMulti_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckMulti);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(768, 46);
            this.panel2.TabIndex = 29;
            // 
            // FrmMarchamos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(920, 606);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlCtrlBtnsRecNic);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.Name = "FrmMarchamos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMarchamos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gCtrlMarchms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMarch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCtrlBtnsRecNic)).EndInit();
            this.pnlCtrlBtnsRecNic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnMarchamosPend)).EndInit();
            this.pnMarchamosPend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnMarchamosAR)).EndInit();
            this.pnMarchamosAR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMarchamos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarchamos)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnRecManual)).EndInit();
            this.pnRecManual.ResumeLayout(false);
            this.pnRecManual.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraGrid.GridControl gCtrlMarchms;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMarch;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnFacturar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.PanelControl pnlCtrlBtnsRecNic;
        private DevExpress.XtraEditors.PanelControl pnMarchamosPend;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colMONTO;
        private DevExpress.XtraGrid.Columns.GridColumn colNOMBRECLIENTE;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION;
        private DevExpress.XtraGrid.Columns.GridColumn colNO_PROVE;
        private DevExpress.XtraGrid.Columns.GridColumn colREFERENCIA;
        private DevExpress.XtraGrid.Columns.GridColumn colEMPRESA;
        private DevExpress.XtraGrid.Columns.GridColumn colMONEDA;
        private DevExpress.XtraGrid.Columns.GridColumn colCREADO_EL;
        private DevExpress.XtraEditors.SimpleButton sbtnImprimir;
        private DevExpress.XtraEditors.SimpleButton sbtnAceptar;
        private DevExpress.XtraEditors.SimpleButton sbtnMarchamo;
        private DevExpress.XtraEditors.SimpleButton sBtnRepRecNic;
        private DevExpress.XtraEditors.SimpleButton btnAnular;
        private DevExpress.XtraEditors.SimpleButton sBtnReimpRecNic;
        private DevExpress.XtraEditors.PanelControl pnMarchamosAR;
        private DevExpress.XtraGrid.GridControl gcMarchamos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMarchamos;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumento;
        private DevExpress.XtraGrid.Columns.GridColumn colIdAR;
        private DevExpress.XtraGrid.Columns.GridColumn colClienteAR;
        private DevExpress.XtraGrid.Columns.GridColumn colRecibo;
        private DevExpress.XtraGrid.Columns.GridColumn colMontoAR;
        private DevExpress.XtraGrid.Columns.GridColumn colNProveedorAR;
        private DevExpress.XtraGrid.Columns.GridColumn colReferenciaAR;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpresaAR;
        private DevExpress.XtraGrid.Columns.GridColumn colMonedaAR;
        private DevExpress.XtraGrid.Columns.GridColumn colFechaAR;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumento_Pad;
        public DevExpress.XtraEditors.SimpleButton btnReciboManual;
        private DevExpress.XtraEditors.PanelControl pnRecManual;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtIdProv;
        private System.Windows.Forms.MaskedTextBox mtbMonto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ckMulti;
    }
}
