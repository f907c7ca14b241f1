namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    partial class frmAfiliacion
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.pnlModAfiliac = new DevExpress.XtraEditors.PanelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtRNewTarj = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtRTarjet = new System.Windows.Forms.TextBox();
            this.btnRePlastico = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtPtsDisp = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtPtsRedim = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPtsAcumul = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txttarjeta = new System.Windows.Forms.TextBox();
            this.btnConsPts = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnActDatos = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsDatos = new DevExpress.XtraEditors.SimpleButton();
            this.mTxtMTelef2 = new System.Windows.Forms.MaskedTextBox();
            this.mTxtMTelef1 = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cBxMProvincia = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbxMGenero = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.dTPMFecha = new System.Windows.Forms.DateTimePicker();
            this.rbtnmcedula = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.txtMApellido2 = new System.Windows.Forms.TextBox();
            this.txtMApellido1 = new System.Windows.Forms.TextBox();
            this.txtmnombre = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMCorreo = new System.Windows.Forms.TextBox();
            this.pnlAfiliacion = new DevExpress.XtraEditors.PanelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mtxtTelefono2 = new System.Windows.Forms.MaskedTextBox();
            this.mtxtTelefono1 = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxProvincia = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxGenero = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpfechaNac = new System.Windows.Forms.DateTimePicker();
            this.rbtnPasaporte = new System.Windows.Forms.RadioButton();
            this.rbtnCedula = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtApellido2 = new System.Windows.Forms.TextBox();
            this.txtApellido1 = new System.Windows.Forms.TextBox();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.txtNTarjet = new System.Windows.Forms.TextBox();
            this.btnAfiliacion = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.cBoxMCanton = new System.Windows.Forms.ComboBox();
            this.cBoxMDistrito = new System.Windows.Forms.ComboBox();
            this.cBxDistrito = new System.Windows.Forms.ComboBox();
            this.cBxCanton = new System.Windows.Forms.ComboBox();
            this.btnConsCed = new DevExpress.XtraEditors.SimpleButton();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCedula = new System.Windows.Forms.MaskedTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.pnlAsociac = new DevExpress.XtraEditors.PanelControl();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TxtCedASO = new System.Windows.Forms.MaskedTextBox();
            this.sBtnCCedASO = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCTarjASO = new DevExpress.XtraEditors.SimpleButton();
            this.rBtnPasapASO = new System.Windows.Forms.RadioButton();
            this.rBtnCedASO = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.txtApel2ASO = new System.Windows.Forms.TextBox();
            this.txtApel1ASO = new System.Windows.Forms.TextBox();
            this.txtnombrASO = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txttarjASO = new System.Windows.Forms.TextBox();
            this.gridCtrlAso = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label41 = new System.Windows.Forms.Label();
            this.cBoxASO = new System.Windows.Forms.ComboBox();
            this.sBtnIAso = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEAso = new DevExpress.XtraEditors.SimpleButton();
            this.label42 = new System.Windows.Forms.Label();
            this.txtEASO = new System.Windows.Forms.TextBox();
            this.txtboxDASO = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtNitPelroTra = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txttarjPelroTra = new System.Windows.Forms.TextBox();
            this.btnAsoPelroTraPts = new DevExpress.XtraEditors.SimpleButton();
            this.btnEAsoPelroTraPts = new DevExpress.XtraEditors.SimpleButton();
            this.pnlSubirNivel = new DevExpress.XtraEditors.PanelControl();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.sBtnSubirNivel = new DevExpress.XtraEditors.SimpleButton();
            this.label68 = new System.Windows.Forms.Label();
            this.txttarjsubnvl = new System.Windows.Forms.TextBox();
            this.btnHistorial = new DevExpress.XtraEditors.SimpleButton();
            this.grcCatTarj = new DevExpress.XtraGrid.GridControl();
            this.gvSubCat = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcANTERIOR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNUEVO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rICEConfirmar = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcFECHA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMOVIMIENTO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txtMTarjet = new System.Windows.Forms.TextBox();
            this.txtMCed = new System.Windows.Forms.MaskedTextBox();
            this.rbtnmpasaport = new System.Windows.Forms.RadioButton();
            this.sbtnNewTarj = new DevExpress.XtraEditors.SimpleButton();
            this.btnMAfiliacCBB = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnSNivel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAsociaciones = new DevExpress.XtraEditors.SimpleButton();
            this.btnMDatos = new DevExpress.XtraEditors.SimpleButton();
            this.btnMAfiliac = new DevExpress.XtraEditors.SimpleButton();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnlAsociacCBB = new DevExpress.XtraEditors.PanelControl();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_ElimC_CBB = new DevExpress.XtraEditors.SimpleButton();
            this.label45 = new System.Windows.Forms.Label();
            this.txtMCed_A_CBB = new System.Windows.Forms.TextBox();
            this.btn_AsoC_CBB = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.txtMCed_CBB = new System.Windows.Forms.MaskedTextBox();
            this.btnConsC_CBB = new DevExpress.XtraEditors.SimpleButton();
            this.cBoxMDistrito_CBB = new System.Windows.Forms.ComboBox();
            this.cBoxMCanton_CBB = new System.Windows.Forms.ComboBox();
            this.btnConsDatos_CBB = new DevExpress.XtraEditors.SimpleButton();
            this.mTxtMTelef2_CBB = new System.Windows.Forms.MaskedTextBox();
            this.mTxtMTelef1_CBB = new System.Windows.Forms.MaskedTextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.cBxMProvincia_CBB = new System.Windows.Forms.ComboBox();
            this.label61 = new System.Windows.Forms.Label();
            this.cbxMGenero_CBB = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.dTPMFecha_CBB = new System.Windows.Forms.DateTimePicker();
            this.rbtnmpasaport_CBB = new System.Windows.Forms.RadioButton();
            this.rbtnmcedula_CBB = new System.Windows.Forms.RadioButton();
            this.label64 = new System.Windows.Forms.Label();
            this.txtMApellido2_CBB = new System.Windows.Forms.TextBox();
            this.txtMApellido1_CBB = new System.Windows.Forms.TextBox();
            this.txtmnombre_CBB = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.txtMCorreo_CBB = new System.Windows.Forms.TextBox();
            this.txtMTarjet_CBB = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtTarje_A_CBB = new System.Windows.Forms.TextBox();
            this.gpB_GestionDeseos_cbb = new System.Windows.Forms.GroupBox();
            this.txt_tarjeta_Micbb = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txt_cedula_Micbb = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.btn_VerConf_cbb = new DevExpress.XtraEditors.SimpleButton();
            this.label46 = new System.Windows.Forms.Label();
            this.sBtnPlus = new DevExpress.XtraEditors.SimpleButton();
            this.cachedCRRegistroCajero1 = new RallaTor.Tienda.MainForms.Forms.CierreConsol.CachedCRRegistroCajero();
            this.sBtnBuscar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlModAfiliac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAfiliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAsociac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlAso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSubirNivel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcCatTarj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rICEConfirmar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAsociacCBB)).BeginInit();
            this.pnCaption.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.pnButtons.SuspendLayout();
            this.pnlAfiliacion.SuspendLayout();
            this.pnlModAfiliac.SuspendLayout();
            this.pnlAsociac.SuspendLayout();
            this.pnlSubirNivel.SuspendLayout();
            this.pnlAsociacCBB.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gpB_GestionDeseos_cbb.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(860, 36);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F);
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(856, 32);
            this.lbCaption.Text = "Mis Puntos";
            this.lbCaption.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnMAfiliac);
            this.panelControl1.Controls.Add(this.btnMDatos);
            this.panelControl1.Controls.Add(this.btnAsociaciones);
            this.panelControl1.Controls.Add(this.sBtnSNivel);
            this.panelControl1.Controls.Add(this.btnMAfiliacCBB);
            this.panelControl1.Controls.Add(this.sBtnBuscar);
            this.panelControl1.Controls.Add(this.sBtnPlus);
            this.panelControl1.Controls.Add(this.label46);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(130, 470);
            this.panelControl1.TabIndex = 2;
            // 
            // btnMAfiliac
            // 
            this.btnMAfiliac.AllowFocus = false;
            this.btnMAfiliac.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnMAfiliac.Appearance.Options.UseFont = true;
            this.btnMAfiliac.Location = new System.Drawing.Point(6, 6);
            this.btnMAfiliac.Name = "btnMAfiliac";
            this.btnMAfiliac.Size = new System.Drawing.Size(118, 36);
            this.btnMAfiliac.Text = "Afiliación";
            this.btnMAfiliac.Click += new System.EventHandler(this.btnMAfiliac_Click);
            this.btnMAfiliac.TabIndex = 3;
            // 
            // btnMDatos
            // 
            this.btnMDatos.AllowFocus = false;
            this.btnMDatos.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnMDatos.Appearance.Options.UseFont = true;
            this.btnMDatos.Location = new System.Drawing.Point(6, 48);
            this.btnMDatos.Name = "btnMDatos";
            this.btnMDatos.Size = new System.Drawing.Size(118, 36);
            this.btnMDatos.Text = "Datos del Cliente";
            this.btnMDatos.Click += new System.EventHandler(this.btnMDatos_Click);
            this.btnMDatos.TabIndex = 4;
            // 
            // btnAsociaciones
            // 
            this.btnAsociaciones.AllowFocus = false;
            this.btnAsociaciones.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnAsociaciones.Appearance.Options.UseFont = true;
            this.btnAsociaciones.Location = new System.Drawing.Point(6, 90);
            this.btnAsociaciones.Name = "btnAsociaciones";
            this.btnAsociaciones.Size = new System.Drawing.Size(118, 36);
            this.btnAsociaciones.Text = "Asociaciones";
            this.btnAsociaciones.Click += new System.EventHandler(this.btnAsociaciones_Click);
            this.btnAsociaciones.TabIndex = 5;
            // 
            // sBtnSNivel
            // 
            this.sBtnSNivel.AllowFocus = false;
            this.sBtnSNivel.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnSNivel.Appearance.Options.UseFont = true;
            this.sBtnSNivel.Location = new System.Drawing.Point(6, 132);
            this.sBtnSNivel.Name = "sBtnSNivel";
            this.sBtnSNivel.Size = new System.Drawing.Size(118, 36);
            this.sBtnSNivel.Text = "Subir Nivel";
            this.sBtnSNivel.Click += new System.EventHandler(this.sBtnSNivel_Click);
            this.sBtnSNivel.TabIndex = 6;
            // 
            // btnMAfiliacCBB
            // 
            this.btnMAfiliacCBB.AllowFocus = false;
            this.btnMAfiliacCBB.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnMAfiliacCBB.Appearance.Options.UseFont = true;
            this.btnMAfiliacCBB.Location = new System.Drawing.Point(6, 174);
            this.btnMAfiliacCBB.Name = "btnMAfiliacCBB";
            this.btnMAfiliacCBB.Size = new System.Drawing.Size(118, 36);
            this.btnMAfiliacCBB.Text = "Club del Bebé";
            this.btnMAfiliacCBB.Click += new System.EventHandler(this.btnMAfiliacCBB_Click);
            this.btnMAfiliacCBB.TabIndex = 7;
            // 
            // sBtnBuscar
            // 
            this.sBtnBuscar.AllowFocus = false;
            this.sBtnBuscar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnBuscar.Appearance.Options.UseFont = true;
            this.sBtnBuscar.Location = new System.Drawing.Point(6, 216);
            this.sBtnBuscar.Name = "sBtnBuscar";
            this.sBtnBuscar.Size = new System.Drawing.Size(118, 36);
            this.sBtnBuscar.Text = "Buscar";
            this.sBtnBuscar.TabIndex = 8;
            // 
            // sBtnPlus
            // 
            this.sBtnPlus.AllowFocus = false;
            this.sBtnPlus.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnPlus.Appearance.Options.UseFont = true;
            this.sBtnPlus.Location = new System.Drawing.Point(6, 258);
            this.sBtnPlus.Name = "sBtnPlus";
            this.sBtnPlus.Size = new System.Drawing.Size(118, 36);
            this.sBtnPlus.Text = "PLUS";
            this.sBtnPlus.TabIndex = 9;
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Location = new System.Drawing.Point(6, 304);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(118, 30);
            this.label46.Text = "";
            this.label46.TabIndex = 10;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(860, 48);
            this.pnButtons.TabIndex = 11;
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(680, 6);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(170, 36);
            this.btnCancelar.Text = "[Esc]   Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnSalir_Click);
            this.btnCancelar.TabIndex = 12;
            // 
            // pnlAfiliacion
            // 
            this.pnlAfiliacion.Controls.Add(this.groupBox2);
            this.pnlAfiliacion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAfiliacion.Name = "pnlAfiliacion";
            this.pnlAfiliacion.TabIndex = 13;
            // 
            // pnlModAfiliac
            // 
            this.pnlModAfiliac.Controls.Add(this.groupBox5);
            this.pnlModAfiliac.Controls.Add(this.groupBox1);
            this.pnlModAfiliac.Controls.Add(this.groupBox3);
            this.pnlModAfiliac.Controls.Add(this.groupBox4);
            this.pnlModAfiliac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModAfiliac.Name = "pnlModAfiliac";
            this.pnlModAfiliac.Visible = false;
            this.pnlModAfiliac.TabIndex = 14;
            // 
            // pnlAsociac
            // 
            this.pnlAsociac.Controls.Add(this.groupBox6);
            this.pnlAsociac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAsociac.Name = "pnlAsociac";
            this.pnlAsociac.Visible = false;
            this.pnlAsociac.TabIndex = 15;
            // 
            // pnlSubirNivel
            // 
            this.pnlSubirNivel.Controls.Add(this.groupBox10);
            this.pnlSubirNivel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubirNivel.Name = "pnlSubirNivel";
            this.pnlSubirNivel.Visible = false;
            this.pnlSubirNivel.TabIndex = 16;
            // 
            // pnlAsociacCBB
            // 
            this.pnlAsociacCBB.Controls.Add(this.groupBox11);
            this.pnlAsociacCBB.Controls.Add(this.groupBox7);
            this.pnlAsociacCBB.Controls.Add(this.gpB_GestionDeseos_cbb);
            this.pnlAsociacCBB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAsociacCBB.Name = "pnlAsociacCBB";
            this.pnlAsociacCBB.Visible = false;
            this.pnlAsociacCBB.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtNTarjet);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rbtnCedula);
            this.groupBox2.Controls.Add(this.rbtnPasaporte);
            this.groupBox2.Controls.Add(this.txtCedula);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtNombre);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtApellido1);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtApellido2);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dtpfechaNac);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cbxGenero);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cbxProvincia);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cBxCanton);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.cBxDistrito);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.mtxtTelefono1);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.mtxtTelefono2);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.txtemail);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.btnAfiliacion);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox2.Location = new System.Drawing.Point(8, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(700, 440);
            this.groupBox2.Text = "Afiliación";
            this.groupBox2.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 22);
            this.label1.Text = "Tarjeta No.:";
            this.label1.TabIndex = 19;
            // 
            // txtNTarjet
            // 
            this.txtNTarjet.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtNTarjet.Location = new System.Drawing.Point(138, 22);
            this.txtNTarjet.Name = "txtNTarjet";
            this.txtNTarjet.Size = new System.Drawing.Size(208, 22);
            this.txtNTarjet.TabIndex = 20;
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label34.Location = new System.Drawing.Point(351, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(12, 22);
            this.label34.Text = "*";
            this.label34.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(8, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 22);
            this.label2.Text = "Identificación:";
            this.label2.TabIndex = 22;
            // 
            // rbtnCedula
            // 
            this.rbtnCedula.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnCedula.Checked = true;
            this.rbtnCedula.TabStop = true;
            this.rbtnCedula.Location = new System.Drawing.Point(138, 49);
            this.rbtnCedula.Name = "rbtnCedula";
            this.rbtnCedula.Size = new System.Drawing.Size(72, 22);
            this.rbtnCedula.Text = "Cédula";
            this.rbtnCedula.TabIndex = 23;
            // 
            // rbtnPasaporte
            // 
            this.rbtnPasaporte.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnPasaporte.Location = new System.Drawing.Point(215, 49);
            this.rbtnPasaporte.Name = "rbtnPasaporte";
            this.rbtnPasaporte.Size = new System.Drawing.Size(88, 22);
            this.rbtnPasaporte.Text = "Pasaporte";
            this.rbtnPasaporte.CheckedChanged += new System.EventHandler(this.rbtnPasaporte_CheckedChanged);
            this.rbtnPasaporte.TabIndex = 24;
            // 
            // txtCedula
            // 
            this.txtCedula.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtCedula.Mask = "0-0000-0000";
            this.txtCedula.Location = new System.Drawing.Point(308, 49);
            this.txtCedula.Name = "txtCedula";
            this.txtCedula.Size = new System.Drawing.Size(160, 22);
            this.txtCedula.TabIndex = 25;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label35.ForeColor = System.Drawing.Color.Red;
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label35.Location = new System.Drawing.Point(473, 49);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(12, 22);
            this.label35.Text = "*";
            this.label35.TabIndex = 26;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(8, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 22);
            this.label3.Text = "Nombre:";
            this.label3.TabIndex = 27;
            // 
            // txtNombre
            // 
            this.txtNombre.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtNombre.Location = new System.Drawing.Point(138, 76);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(288, 22);
            this.txtNombre.TabIndex = 28;
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label36.ForeColor = System.Drawing.Color.Red;
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label36.Location = new System.Drawing.Point(431, 76);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(12, 22);
            this.label36.Text = "*";
            this.label36.TabIndex = 29;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Location = new System.Drawing.Point(8, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 22);
            this.label4.Text = "Primer apellido:";
            this.label4.TabIndex = 30;
            // 
            // txtApellido1
            // 
            this.txtApellido1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtApellido1.Location = new System.Drawing.Point(138, 103);
            this.txtApellido1.Name = "txtApellido1";
            this.txtApellido1.Size = new System.Drawing.Size(288, 22);
            this.txtApellido1.TabIndex = 31;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label37.ForeColor = System.Drawing.Color.Red;
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Location = new System.Drawing.Point(431, 103);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(12, 22);
            this.label37.Text = "*";
            this.label37.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Location = new System.Drawing.Point(8, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 22);
            this.label7.Text = "Segundo apellido:";
            this.label7.TabIndex = 33;
            // 
            // txtApellido2
            // 
            this.txtApellido2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtApellido2.Location = new System.Drawing.Point(138, 130);
            this.txtApellido2.Name = "txtApellido2";
            this.txtApellido2.Size = new System.Drawing.Size(288, 22);
            this.txtApellido2.TabIndex = 34;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label38.ForeColor = System.Drawing.Color.Red;
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label38.Location = new System.Drawing.Point(431, 130);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(12, 22);
            this.label38.Text = "*";
            this.label38.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(8, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 22);
            this.label8.Text = "Fecha de nacimiento:";
            this.label8.TabIndex = 36;
            // 
            // dtpfechaNac
            // 
            this.dtpfechaNac.Font = new System.Drawing.Font("Arial", 9.75F);
            this.dtpfechaNac.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpfechaNac.Location = new System.Drawing.Point(138, 157);
            this.dtpfechaNac.Name = "dtpfechaNac";
            this.dtpfechaNac.Size = new System.Drawing.Size(160, 22);
            this.dtpfechaNac.TabIndex = 37;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(8, 187);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 22);
            this.label9.Text = "Género:";
            this.label9.TabIndex = 38;
            // 
            // cbxGenero
            // 
            this.cbxGenero.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cbxGenero.Items.AddRange(new object[] {
            "Masculino",
            "Femenino"});
            this.cbxGenero.Location = new System.Drawing.Point(138, 184);
            this.cbxGenero.Name = "cbxGenero";
            this.cbxGenero.Size = new System.Drawing.Size(160, 22);
            this.cbxGenero.TabIndex = 39;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Location = new System.Drawing.Point(8, 214);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 22);
            this.label10.Text = "Provincia:";
            this.label10.TabIndex = 40;
            // 
            // cbxProvincia
            // 
            this.cbxProvincia.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cbxProvincia.Items.AddRange(new object[] {
            "San José",
            "Alajuela",
            "Cartago",
            "Heredia",
            "Guanacaste",
            "Puntarenas",
            "Limón"});
            this.cbxProvincia.Location = new System.Drawing.Point(138, 211);
            this.cbxProvincia.Name = "cbxProvincia";
            this.cbxProvincia.Size = new System.Drawing.Size(160, 22);
            this.cbxProvincia.TabIndex = 41;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Location = new System.Drawing.Point(8, 241);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(124, 22);
            this.label11.Text = "Cantón:";
            this.label11.TabIndex = 42;
            // 
            // cBxCanton
            // 
            this.cBxCanton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBxCanton.Location = new System.Drawing.Point(138, 238);
            this.cBxCanton.Name = "cBxCanton";
            this.cBxCanton.Size = new System.Drawing.Size(160, 22);
            this.cBxCanton.TabIndex = 43;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Location = new System.Drawing.Point(8, 268);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 22);
            this.label12.Text = "Distrito:";
            this.label12.TabIndex = 44;
            // 
            // cBxDistrito
            // 
            this.cBxDistrito.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBxDistrito.Location = new System.Drawing.Point(138, 265);
            this.cBxDistrito.Name = "cBxDistrito";
            this.cBxDistrito.Size = new System.Drawing.Size(160, 22);
            this.cBxDistrito.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Location = new System.Drawing.Point(8, 295);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 22);
            this.label5.Text = "Teléfono celular:";
            this.label5.TabIndex = 46;
            // 
            // mtxtTelefono1
            // 
            this.mtxtTelefono1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mtxtTelefono1.Mask = "0000-0000";
            this.mtxtTelefono1.Location = new System.Drawing.Point(138, 292);
            this.mtxtTelefono1.Name = "mtxtTelefono1";
            this.mtxtTelefono1.Size = new System.Drawing.Size(160, 22);
            this.mtxtTelefono1.TabIndex = 47;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label39.ForeColor = System.Drawing.Color.Red;
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label39.Location = new System.Drawing.Point(303, 292);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(12, 22);
            this.label39.Text = "*";
            this.label39.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(8, 322);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 22);
            this.label6.Text = "Teléfono casa:";
            this.label6.TabIndex = 49;
            // 
            // mtxtTelefono2
            // 
            this.mtxtTelefono2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mtxtTelefono2.Mask = "0000-0000";
            this.mtxtTelefono2.Location = new System.Drawing.Point(138, 319);
            this.mtxtTelefono2.Name = "mtxtTelefono2";
            this.mtxtTelefono2.Size = new System.Drawing.Size(160, 22);
            this.mtxtTelefono2.TabIndex = 50;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label29.Location = new System.Drawing.Point(8, 349);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(124, 22);
            this.label29.Text = "Correo electrónico:";
            this.label29.TabIndex = 51;
            // 
            // txtemail
            // 
            this.txtemail.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtemail.Location = new System.Drawing.Point(138, 346);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(288, 22);
            this.txtemail.TabIndex = 52;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Location = new System.Drawing.Point(431, 346);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(12, 22);
            this.label40.Text = "*";
            this.label40.TabIndex = 53;
            // 
            // btnAfiliacion
            // 
            this.btnAfiliacion.AllowFocus = false;
            this.btnAfiliacion.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnAfiliacion.Appearance.Options.UseFont = true;
            this.btnAfiliacion.Location = new System.Drawing.Point(138, 375);
            this.btnAfiliacion.Name = "btnAfiliacion";
            this.btnAfiliacion.Size = new System.Drawing.Size(140, 34);
            this.btnAfiliacion.Text = "Afiliar";
            this.btnAfiliacion.Click += new System.EventHandler(this.btnAfiliacion_Click);
            this.btnAfiliacion.TabIndex = 54;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.txtMTarjet);
            this.groupBox5.Controls.Add(this.btnConsDatos);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.rbtnmcedula);
            this.groupBox5.Controls.Add(this.rbtnmpasaport);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.txtMCed);
            this.groupBox5.Controls.Add(this.btnConsCed);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.txtmnombre);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.txtMApellido1);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txtMApellido2);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.dTPMFecha);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.cbxMGenero);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.cBxMProvincia);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.cBoxMCanton);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.cBoxMDistrito);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.mTxtMTelef1);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.mTxtMTelef2);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.txtMCorreo);
            this.groupBox5.Controls.Add(this.btnActDatos);
            this.groupBox5.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(410, 440);
            this.groupBox5.Text = "Datos del Cliente";
            this.groupBox5.TabIndex = 55;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(8, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(119, 22);
            this.label15.Text = "Tarjeta No.:";
            this.label15.TabIndex = 56;
            // 
            // txtMTarjet
            // 
            this.txtMTarjet.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMTarjet.Location = new System.Drawing.Point(133, 22);
            this.txtMTarjet.Name = "txtMTarjet";
            this.txtMTarjet.Size = new System.Drawing.Size(176, 22);
            this.txtMTarjet.TabIndex = 57;
            // 
            // btnConsDatos
            // 
            this.btnConsDatos.AllowFocus = false;
            this.btnConsDatos.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConsDatos.Appearance.Options.UseFont = true;
            this.btnConsDatos.Location = new System.Drawing.Point(314, 19);
            this.btnConsDatos.Name = "btnConsDatos";
            this.btnConsDatos.Size = new System.Drawing.Size(88, 28);
            this.btnConsDatos.Text = "Consultar";
            this.btnConsDatos.Click += new System.EventHandler(this.btnConsDatos_Click);
            this.btnConsDatos.TabIndex = 58;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Location = new System.Drawing.Point(8, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(119, 22);
            this.label16.Text = "Identificación:";
            this.label16.TabIndex = 59;
            // 
            // rbtnmcedula
            // 
            this.rbtnmcedula.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnmcedula.Checked = true;
            this.rbtnmcedula.TabStop = true;
            this.rbtnmcedula.Location = new System.Drawing.Point(133, 49);
            this.rbtnmcedula.Name = "rbtnmcedula";
            this.rbtnmcedula.Size = new System.Drawing.Size(72, 22);
            this.rbtnmcedula.Text = "Cédula";
            this.rbtnmcedula.TabIndex = 60;
            // 
            // rbtnmpasaport
            // 
            this.rbtnmpasaport.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnmpasaport.Location = new System.Drawing.Point(210, 49);
            this.rbtnmpasaport.Name = "rbtnmpasaport";
            this.rbtnmpasaport.Size = new System.Drawing.Size(88, 22);
            this.rbtnmpasaport.Text = "Pasaporte";
            this.rbtnmpasaport.CheckedChanged += new System.EventHandler(this.rbtnmpasaport_CheckedChanged);
            this.rbtnmpasaport.TabIndex = 61;
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label30.Location = new System.Drawing.Point(8, 79);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(119, 22);
            this.label30.Text = "";
            this.label30.TabIndex = 62;
            // 
            // txtMCed
            // 
            this.txtMCed.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMCed.Mask = "0-0000-0000";
            this.txtMCed.Location = new System.Drawing.Point(133, 76);
            this.txtMCed.Name = "txtMCed";
            this.txtMCed.Size = new System.Drawing.Size(176, 22);
            this.txtMCed.TabIndex = 63;
            // 
            // btnConsCed
            // 
            this.btnConsCed.AllowFocus = false;
            this.btnConsCed.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConsCed.Appearance.Options.UseFont = true;
            this.btnConsCed.Location = new System.Drawing.Point(314, 73);
            this.btnConsCed.Name = "btnConsCed";
            this.btnConsCed.Size = new System.Drawing.Size(88, 28);
            this.btnConsCed.Text = "Consultar";
            this.btnConsCed.Click += new System.EventHandler(this.btnConsCed_Click);
            this.btnConsCed.TabIndex = 64;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label17.Location = new System.Drawing.Point(8, 106);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 22);
            this.label17.Text = "Nombre:";
            this.label17.TabIndex = 65;
            // 
            // txtmnombre
            // 
            this.txtmnombre.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtmnombre.Location = new System.Drawing.Point(133, 103);
            this.txtmnombre.Name = "txtmnombre";
            this.txtmnombre.Size = new System.Drawing.Size(272, 22);
            this.txtmnombre.TabIndex = 66;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.Location = new System.Drawing.Point(8, 133);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(119, 22);
            this.label18.Text = "Primer apellido:";
            this.label18.TabIndex = 67;
            // 
            // txtMApellido1
            // 
            this.txtMApellido1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMApellido1.Location = new System.Drawing.Point(133, 130);
            this.txtMApellido1.Name = "txtMApellido1";
            this.txtMApellido1.Size = new System.Drawing.Size(272, 22);
            this.txtMApellido1.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Location = new System.Drawing.Point(8, 160);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(119, 22);
            this.label19.Text = "Segundo apellido:";
            this.label19.TabIndex = 69;
            // 
            // txtMApellido2
            // 
            this.txtMApellido2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMApellido2.Location = new System.Drawing.Point(133, 157);
            this.txtMApellido2.Name = "txtMApellido2";
            this.txtMApellido2.Size = new System.Drawing.Size(272, 22);
            this.txtMApellido2.TabIndex = 70;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label20.Location = new System.Drawing.Point(8, 187);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(119, 22);
            this.label20.Text = "Fecha de nacimiento:";
            this.label20.TabIndex = 71;
            // 
            // dTPMFecha
            // 
            this.dTPMFecha.Font = new System.Drawing.Font("Arial", 9.75F);
            this.dTPMFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPMFecha.Location = new System.Drawing.Point(133, 184);
            this.dTPMFecha.Name = "dTPMFecha";
            this.dTPMFecha.Size = new System.Drawing.Size(160, 22);
            this.dTPMFecha.TabIndex = 72;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label21.Location = new System.Drawing.Point(8, 214);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(119, 22);
            this.label21.Text = "Género:";
            this.label21.TabIndex = 73;
            // 
            // cbxMGenero
            // 
            this.cbxMGenero.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cbxMGenero.Items.AddRange(new object[] {
            "Masculino",
            "Femenino"});
            this.cbxMGenero.Location = new System.Drawing.Point(133, 211);
            this.cbxMGenero.Name = "cbxMGenero";
            this.cbxMGenero.Size = new System.Drawing.Size(160, 22);
            this.cbxMGenero.TabIndex = 74;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label22.Location = new System.Drawing.Point(8, 241);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(119, 22);
            this.label22.Text = "Provincia:";
            this.label22.TabIndex = 75;
            // 
            // cBxMProvincia
            // 
            this.cBxMProvincia.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBxMProvincia.Items.AddRange(new object[] {
            "San José",
            "Alajuela",
            "Cartago",
            "Heredia",
            "Guanacaste",
            "Puntarenas",
            "Limón"});
            this.cBxMProvincia.Location = new System.Drawing.Point(133, 238);
            this.cBxMProvincia.Name = "cBxMProvincia";
            this.cBxMProvincia.Size = new System.Drawing.Size(160, 22);
            this.cBxMProvincia.TabIndex = 76;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label23.Location = new System.Drawing.Point(8, 268);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(119, 22);
            this.label23.Text = "Cantón:";
            this.label23.TabIndex = 77;
            // 
            // cBoxMCanton
            // 
            this.cBoxMCanton.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBoxMCanton.Location = new System.Drawing.Point(133, 265);
            this.cBoxMCanton.Name = "cBoxMCanton";
            this.cBoxMCanton.Size = new System.Drawing.Size(160, 22);
            this.cBoxMCanton.TabIndex = 78;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Location = new System.Drawing.Point(8, 295);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(119, 22);
            this.label24.Text = "Distrito:";
            this.label24.TabIndex = 79;
            // 
            // cBoxMDistrito
            // 
            this.cBoxMDistrito.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBoxMDistrito.Location = new System.Drawing.Point(133, 292);
            this.cBoxMDistrito.Name = "cBoxMDistrito";
            this.cBoxMDistrito.Size = new System.Drawing.Size(160, 22);
            this.cBoxMDistrito.TabIndex = 80;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label25.Location = new System.Drawing.Point(8, 322);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(119, 22);
            this.label25.Text = "Teléfono celular:";
            this.label25.TabIndex = 81;
            // 
            // mTxtMTelef1
            // 
            this.mTxtMTelef1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mTxtMTelef1.Mask = "0000-0000";
            this.mTxtMTelef1.Location = new System.Drawing.Point(133, 319);
            this.mTxtMTelef1.Name = "mTxtMTelef1";
            this.mTxtMTelef1.Size = new System.Drawing.Size(160, 22);
            this.mTxtMTelef1.TabIndex = 82;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Location = new System.Drawing.Point(8, 349);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(119, 22);
            this.label26.Text = "Teléfono casa:";
            this.label26.TabIndex = 83;
            // 
            // mTxtMTelef2
            // 
            this.mTxtMTelef2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mTxtMTelef2.Mask = "0000-0000";
            this.mTxtMTelef2.Location = new System.Drawing.Point(133, 346);
            this.mTxtMTelef2.Name = "mTxtMTelef2";
            this.mTxtMTelef2.Size = new System.Drawing.Size(160, 22);
            this.mTxtMTelef2.TabIndex = 84;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label33.Location = new System.Drawing.Point(8, 376);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(119, 22);
            this.label33.Text = "Correo electrónico:";
            this.label33.TabIndex = 85;
            // 
            // txtMCorreo
            // 
            this.txtMCorreo.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMCorreo.Location = new System.Drawing.Point(133, 373);
            this.txtMCorreo.Name = "txtMCorreo";
            this.txtMCorreo.Size = new System.Drawing.Size(272, 22);
            this.txtMCorreo.TabIndex = 86;
            // 
            // btnActDatos
            // 
            this.btnActDatos.AllowFocus = false;
            this.btnActDatos.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnActDatos.Appearance.Options.UseFont = true;
            this.btnActDatos.Location = new System.Drawing.Point(128, 402);
            this.btnActDatos.Name = "btnActDatos";
            this.btnActDatos.Size = new System.Drawing.Size(160, 34);
            this.btnActDatos.Text = "Actualizar Datos";
            this.btnActDatos.Click += new System.EventHandler(this.btnActDatos_Click);
            this.btnActDatos.TabIndex = 87;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txttarjeta);
            this.groupBox1.Controls.Add(this.btnConsPts);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txtPtsAcumul);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.txtPtsRedim);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.txtPtsDisp);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(422, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 140);
            this.groupBox1.Text = "Puntos";
            this.groupBox1.TabIndex = 88;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Location = new System.Drawing.Point(8, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(84, 22);
            this.label13.Text = "Tarjeta No.:";
            this.label13.TabIndex = 89;
            // 
            // txttarjeta
            // 
            this.txttarjeta.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txttarjeta.Location = new System.Drawing.Point(98, 22);
            this.txttarjeta.Name = "txttarjeta";
            this.txttarjeta.Size = new System.Drawing.Size(100, 22);
            this.txttarjeta.TabIndex = 90;
            // 
            // btnConsPts
            // 
            this.btnConsPts.AllowFocus = false;
            this.btnConsPts.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConsPts.Appearance.Options.UseFont = true;
            this.btnConsPts.Location = new System.Drawing.Point(203, 19);
            this.btnConsPts.Name = "btnConsPts";
            this.btnConsPts.Size = new System.Drawing.Size(80, 28);
            this.btnConsPts.Text = "Consultar";
            this.btnConsPts.Click += new System.EventHandler(this.btnConsPts_Click);
            this.btnConsPts.TabIndex = 91;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(8, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 22);
            this.label14.Text = "Acumulados:";
            this.label14.TabIndex = 92;
            // 
            // txtPtsAcumul
            // 
            this.txtPtsAcumul.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtPtsAcumul.ReadOnly = true;
            this.txtPtsAcumul.Location = new System.Drawing.Point(98, 49);
            this.txtPtsAcumul.Name = "txtPtsAcumul";
            this.txtPtsAcumul.Size = new System.Drawing.Size(120, 22);
            this.txtPtsAcumul.TabIndex = 93;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label27.Location = new System.Drawing.Point(8, 79);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 22);
            this.label27.Text = "Redimidos:";
            this.label27.TabIndex = 94;
            // 
            // txtPtsRedim
            // 
            this.txtPtsRedim.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtPtsRedim.ReadOnly = true;
            this.txtPtsRedim.Location = new System.Drawing.Point(98, 76);
            this.txtPtsRedim.Name = "txtPtsRedim";
            this.txtPtsRedim.Size = new System.Drawing.Size(120, 22);
            this.txtPtsRedim.TabIndex = 95;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Location = new System.Drawing.Point(8, 106);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(84, 22);
            this.label28.Text = "Disponibles:";
            this.label28.TabIndex = 96;
            // 
            // txtPtsDisp
            // 
            this.txtPtsDisp.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtPtsDisp.ReadOnly = true;
            this.txtPtsDisp.Location = new System.Drawing.Point(98, 103);
            this.txtPtsDisp.Name = "txtPtsDisp";
            this.txtPtsDisp.Size = new System.Drawing.Size(120, 22);
            this.txtPtsDisp.TabIndex = 97;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.txtRTarjet);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.txtRNewTarj);
            this.groupBox3.Controls.Add(this.btnRePlastico);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox3.Location = new System.Drawing.Point(422, 150);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 130);
            this.groupBox3.Text = "Reemplazo de Tarjeta";
            this.groupBox3.TabIndex = 98;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Location = new System.Drawing.Point(8, 25);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 22);
            this.label32.Text = "Tarjeta actual:";
            this.label32.TabIndex = 99;
            // 
            // txtRTarjet
            // 
            this.txtRTarjet.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtRTarjet.Location = new System.Drawing.Point(98, 22);
            this.txtRTarjet.Name = "txtRTarjet";
            this.txtRTarjet.Size = new System.Drawing.Size(160, 22);
            this.txtRTarjet.TabIndex = 100;
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label31.Location = new System.Drawing.Point(8, 52);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(84, 22);
            this.label31.Text = "Tarjeta nueva:";
            this.label31.TabIndex = 101;
            // 
            // txtRNewTarj
            // 
            this.txtRNewTarj.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtRNewTarj.Location = new System.Drawing.Point(98, 49);
            this.txtRNewTarj.Name = "txtRNewTarj";
            this.txtRNewTarj.Size = new System.Drawing.Size(160, 22);
            this.txtRNewTarj.TabIndex = 102;
            // 
            // btnRePlastico
            // 
            this.btnRePlastico.AllowFocus = false;
            this.btnRePlastico.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnRePlastico.Appearance.Options.UseFont = true;
            this.btnRePlastico.Location = new System.Drawing.Point(100, 78);
            this.btnRePlastico.Name = "btnRePlastico";
            this.btnRePlastico.Size = new System.Drawing.Size(140, 34);
            this.btnRePlastico.Text = "Reemplazar";
            this.btnRePlastico.Click += new System.EventHandler(this.btnRePlastico_Click);
            this.btnRePlastico.TabIndex = 103;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label44);
            this.groupBox4.Controls.Add(this.txttarjPelroTra);
            this.groupBox4.Controls.Add(this.label43);
            this.groupBox4.Controls.Add(this.txtNitPelroTra);
            this.groupBox4.Controls.Add(this.btnAsoPelroTraPts);
            this.groupBox4.Controls.Add(this.btnEAsoPelroTraPts);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox4.Location = new System.Drawing.Point(422, 284);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 130);
            this.groupBox4.Text = "Crédito PelroTra";
            this.groupBox4.TabIndex = 104;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label44.Location = new System.Drawing.Point(8, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(84, 22);
            this.label44.Text = "Tarjeta No.:";
            this.label44.TabIndex = 105;
            // 
            // txttarjPelroTra
            // 
            this.txttarjPelroTra.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txttarjPelroTra.Location = new System.Drawing.Point(98, 22);
            this.txttarjPelroTra.Name = "txttarjPelroTra";
            this.txttarjPelroTra.Size = new System.Drawing.Size(160, 22);
            this.txttarjPelroTra.TabIndex = 106;
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label43.Location = new System.Drawing.Point(8, 52);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(84, 22);
            this.label43.Text = "Cliente:";
            this.label43.TabIndex = 107;
            // 
            // txtNitPelroTra
            // 
            this.txtNitPelroTra.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtNitPelroTra.ReadOnly = true;
            this.txtNitPelroTra.Location = new System.Drawing.Point(98, 49);
            this.txtNitPelroTra.Name = "txtNitPelroTra";
            this.txtNitPelroTra.Size = new System.Drawing.Size(160, 22);
            this.txtNitPelroTra.TabIndex = 108;
            // 
            // btnAsoPelroTraPts
            // 
            this.btnAsoPelroTraPts.AllowFocus = false;
            this.btnAsoPelroTraPts.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnAsoPelroTraPts.Appearance.Options.UseFont = true;
            this.btnAsoPelroTraPts.Location = new System.Drawing.Point(100, 78);
            this.btnAsoPelroTraPts.Name = "btnAsoPelroTraPts";
            this.btnAsoPelroTraPts.Size = new System.Drawing.Size(95, 34);
            this.btnAsoPelroTraPts.Text = "Asociar";
            this.btnAsoPelroTraPts.TabIndex = 109;
            // 
            // btnEAsoPelroTraPts
            // 
            this.btnEAsoPelroTraPts.AllowFocus = false;
            this.btnEAsoPelroTraPts.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnEAsoPelroTraPts.Appearance.Options.UseFont = true;
            this.btnEAsoPelroTraPts.Location = new System.Drawing.Point(200, 78);
            this.btnEAsoPelroTraPts.Name = "btnEAsoPelroTraPts";
            this.btnEAsoPelroTraPts.Size = new System.Drawing.Size(95, 34);
            this.btnEAsoPelroTraPts.Text = "Eliminar";
            this.btnEAsoPelroTraPts.TabIndex = 110;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label52);
            this.groupBox6.Controls.Add(this.rBtnCedASO);
            this.groupBox6.Controls.Add(this.rBtnPasapASO);
            this.groupBox6.Controls.Add(this.TxtCedASO);
            this.groupBox6.Controls.Add(this.sBtnCCedASO);
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.Controls.Add(this.txttarjASO);
            this.groupBox6.Controls.Add(this.sBtnCTarjASO);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.txtnombrASO);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.txtApel1ASO);
            this.groupBox6.Controls.Add(this.txtApel2ASO);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.cBoxASO);
            this.groupBox6.Controls.Add(this.txtboxDASO);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.txtEASO);
            this.groupBox6.Controls.Add(this.sBtnIAso);
            this.groupBox6.Controls.Add(this.sBtnEAso);
            this.groupBox6.Controls.Add(this.gridCtrlAso);
            this.groupBox6.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(716, 440);
            this.groupBox6.Text = "Asociaciones";
            this.groupBox6.TabIndex = 111;
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label52.Location = new System.Drawing.Point(8, 25);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(104, 22);
            this.label52.Text = "Identificación:";
            this.label52.TabIndex = 112;
            // 
            // rBtnCedASO
            // 
            this.rBtnCedASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rBtnCedASO.Checked = true;
            this.rBtnCedASO.TabStop = true;
            this.rBtnCedASO.Location = new System.Drawing.Point(118, 22);
            this.rBtnCedASO.Name = "rBtnCedASO";
            this.rBtnCedASO.Size = new System.Drawing.Size(72, 22);
            this.rBtnCedASO.Text = "Cédula";
            this.rBtnCedASO.TabIndex = 113;
            // 
            // rBtnPasapASO
            // 
            this.rBtnPasapASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rBtnPasapASO.Location = new System.Drawing.Point(195, 22);
            this.rBtnPasapASO.Name = "rBtnPasapASO";
            this.rBtnPasapASO.Size = new System.Drawing.Size(88, 22);
            this.rBtnPasapASO.Text = "Pasaporte";
            this.rBtnPasapASO.TabIndex = 114;
            // 
            // TxtCedASO
            // 
            this.TxtCedASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.TxtCedASO.Mask = "0-0000-0000";
            this.TxtCedASO.Location = new System.Drawing.Point(288, 22);
            this.TxtCedASO.Name = "TxtCedASO";
            this.TxtCedASO.Size = new System.Drawing.Size(160, 22);
            this.TxtCedASO.TabIndex = 115;
            // 
            // sBtnCCedASO
            // 
            this.sBtnCCedASO.AllowFocus = false;
            this.sBtnCCedASO.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnCCedASO.Appearance.Options.UseFont = true;
            this.sBtnCCedASO.Location = new System.Drawing.Point(453, 19);
            this.sBtnCCedASO.Name = "sBtnCCedASO";
            this.sBtnCCedASO.Size = new System.Drawing.Size(88, 28);
            this.sBtnCCedASO.Text = "Consultar";
            this.sBtnCCedASO.TabIndex = 116;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label56.Location = new System.Drawing.Point(8, 52);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(104, 22);
            this.label56.Text = "Tarjeta No.:";
            this.label56.TabIndex = 117;
            // 
            // txttarjASO
            // 
            this.txttarjASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txttarjASO.Location = new System.Drawing.Point(118, 49);
            this.txttarjASO.Name = "txttarjASO";
            this.txttarjASO.Size = new System.Drawing.Size(160, 22);
            this.txttarjASO.TabIndex = 118;
            // 
            // sBtnCTarjASO
            // 
            this.sBtnCTarjASO.AllowFocus = false;
            this.sBtnCTarjASO.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnCTarjASO.Appearance.Options.UseFont = true;
            this.sBtnCTarjASO.Location = new System.Drawing.Point(283, 46);
            this.sBtnCTarjASO.Name = "sBtnCTarjASO";
            this.sBtnCTarjASO.Size = new System.Drawing.Size(88, 28);
            this.sBtnCTarjASO.Text = "Consultar";
            this.sBtnCTarjASO.TabIndex = 119;
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label54.Location = new System.Drawing.Point(8, 79);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(104, 22);
            this.label54.Text = "Nombre:";
            this.label54.TabIndex = 120;
            // 
            // txtnombrASO
            // 
            this.txtnombrASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtnombrASO.Location = new System.Drawing.Point(118, 76);
            this.txtnombrASO.Name = "txtnombrASO";
            this.txtnombrASO.Size = new System.Drawing.Size(272, 22);
            this.txtnombrASO.TabIndex = 121;
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label55.Location = new System.Drawing.Point(8, 106);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(104, 22);
            this.label55.Text = "Apellidos:";
            this.label55.TabIndex = 122;
            // 
            // txtApel1ASO
            // 
            this.txtApel1ASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtApel1ASO.Location = new System.Drawing.Point(118, 103);
            this.txtApel1ASO.Name = "txtApel1ASO";
            this.txtApel1ASO.Size = new System.Drawing.Size(176, 22);
            this.txtApel1ASO.TabIndex = 123;
            // 
            // txtApel2ASO
            // 
            this.txtApel2ASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtApel2ASO.Location = new System.Drawing.Point(299, 103);
            this.txtApel2ASO.Name = "txtApel2ASO";
            this.txtApel2ASO.Size = new System.Drawing.Size(176, 22);
            this.txtApel2ASO.TabIndex = 124;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label41.Location = new System.Drawing.Point(8, 133);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 22);
            this.label41.Text = "Asociación:";
            this.label41.TabIndex = 125;
            // 
            // cBoxASO
            // 
            this.cBoxASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBoxASO.Location = new System.Drawing.Point(118, 130);
            this.cBoxASO.Name = "cBoxASO";
            this.cBoxASO.Size = new System.Drawing.Size(176, 22);
            this.cBoxASO.TabIndex = 126;
            // 
            // txtboxDASO
            // 
            this.txtboxDASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtboxDASO.ReadOnly = true;
            this.txtboxDASO.Location = new System.Drawing.Point(299, 130);
            this.txtboxDASO.Name = "txtboxDASO";
            this.txtboxDASO.Size = new System.Drawing.Size(272, 22);
            this.txtboxDASO.TabIndex = 127;
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label42.Location = new System.Drawing.Point(8, 160);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(104, 22);
            this.label42.Text = "Estado:";
            this.label42.TabIndex = 128;
            // 
            // txtEASO
            // 
            this.txtEASO.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtEASO.ReadOnly = true;
            this.txtEASO.Location = new System.Drawing.Point(118, 157);
            this.txtEASO.Name = "txtEASO";
            this.txtEASO.Size = new System.Drawing.Size(176, 22);
            this.txtEASO.TabIndex = 129;
            // 
            // sBtnIAso
            // 
            this.sBtnIAso.AllowFocus = false;
            this.sBtnIAso.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnIAso.Appearance.Options.UseFont = true;
            this.sBtnIAso.Location = new System.Drawing.Point(299, 154);
            this.sBtnIAso.Name = "sBtnIAso";
            this.sBtnIAso.Size = new System.Drawing.Size(88, 28);
            this.sBtnIAso.Text = "Incluir";
            this.sBtnIAso.TabIndex = 130;
            // 
            // sBtnEAso
            // 
            this.sBtnEAso.AllowFocus = false;
            this.sBtnEAso.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnEAso.Appearance.Options.UseFont = true;
            this.sBtnEAso.Location = new System.Drawing.Point(392, 154);
            this.sBtnEAso.Name = "sBtnEAso";
            this.sBtnEAso.Size = new System.Drawing.Size(88, 28);
            this.sBtnEAso.Text = "Excluir";
            this.sBtnEAso.TabIndex = 131;
            // 
            // gridCtrlAso
            // 
            this.gridCtrlAso.MainView = this.gridView3;
            this.gridCtrlAso.Location = new System.Drawing.Point(8, 190);
            this.gridCtrlAso.Name = "gridCtrlAso";
            this.gridCtrlAso.Size = new System.Drawing.Size(700, 240);
            this.gridCtrlAso.TabIndex = 132;
            this.gridCtrlAso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridCtrlAso;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label68);
            this.groupBox10.Controls.Add(this.txttarjsubnvl);
            this.groupBox10.Controls.Add(this.sBtnSubirNivel);
            this.groupBox10.Controls.Add(this.btnHistorial);
            this.groupBox10.Controls.Add(this.sbtnNewTarj);
            this.groupBox10.Controls.Add(this.grcCatTarj);
            this.groupBox10.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(716, 440);
            this.groupBox10.Text = "Subir Nivel de Tarjeta";
            this.groupBox10.TabIndex = 133;
            // 
            // label68
            // 
            this.label68.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label68.Location = new System.Drawing.Point(8, 25);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(84, 22);
            this.label68.Text = "Tarjeta No.:";
            this.label68.TabIndex = 134;
            // 
            // txttarjsubnvl
            // 
            this.txttarjsubnvl.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txttarjsubnvl.Location = new System.Drawing.Point(98, 22);
            this.txttarjsubnvl.Name = "txttarjsubnvl";
            this.txttarjsubnvl.Size = new System.Drawing.Size(176, 22);
            this.txttarjsubnvl.TabIndex = 135;
            // 
            // sBtnSubirNivel
            // 
            this.sBtnSubirNivel.AllowFocus = false;
            this.sBtnSubirNivel.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sBtnSubirNivel.Appearance.Options.UseFont = true;
            this.sBtnSubirNivel.Location = new System.Drawing.Point(279, 19);
            this.sBtnSubirNivel.Name = "sBtnSubirNivel";
            this.sBtnSubirNivel.Size = new System.Drawing.Size(104, 28);
            this.sBtnSubirNivel.Text = "Subir Nivel";
            this.sBtnSubirNivel.TabIndex = 136;
            // 
            // btnHistorial
            // 
            this.btnHistorial.AllowFocus = false;
            this.btnHistorial.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnHistorial.Appearance.Options.UseFont = true;
            this.btnHistorial.Location = new System.Drawing.Point(388, 19);
            this.btnHistorial.Name = "btnHistorial";
            this.btnHistorial.Size = new System.Drawing.Size(104, 28);
            this.btnHistorial.Text = "Historial";
            this.btnHistorial.TabIndex = 137;
            // 
            // sbtnNewTarj
            // 
            this.sbtnNewTarj.AllowFocus = false;
            this.sbtnNewTarj.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.sbtnNewTarj.Appearance.Options.UseFont = true;
            this.sbtnNewTarj.Location = new System.Drawing.Point(497, 19);
            this.sbtnNewTarj.Name = "sbtnNewTarj";
            this.sbtnNewTarj.Size = new System.Drawing.Size(120, 28);
            this.sbtnNewTarj.Text = "Nueva Tarjeta";
            this.sbtnNewTarj.TabIndex = 138;
            // 
            // grcCatTarj
            // 
            this.grcCatTarj.MainView = this.gvSubCat;
            this.grcCatTarj.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rICEConfirmar});
            this.grcCatTarj.Location = new System.Drawing.Point(8, 55);
            this.grcCatTarj.Name = "grcCatTarj";
            this.grcCatTarj.Size = new System.Drawing.Size(700, 375);
            this.grcCatTarj.TabIndex = 139;
            this.grcCatTarj.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubCat});
            // 
            // gvSubCat
            // 
            this.gvSubCat.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcANTERIOR,
            this.gcNUEVO,
            this.gcFECHA,
            this.gcMOVIMIENTO});
            this.gvSubCat.GridControl = this.grcCatTarj;
            this.gvSubCat.Name = "gvSubCat";
            this.gvSubCat.OptionsBehavior.Editable = false;
            this.gvSubCat.OptionsView.ShowGroupPanel = false;
            // 
            // gcANTERIOR
            // 
            this.gcANTERIOR.Caption = "Tipo anterior";
            this.gcANTERIOR.FieldName = "ANTERIOR";
            this.gcANTERIOR.Name = "gcANTERIOR";
            this.gcANTERIOR.Visible = true;
            this.gcANTERIOR.VisibleIndex = 0;
            // 
            // gcNUEVO
            // 
            this.gcNUEVO.Caption = "Tipo nuevo";
            this.gcNUEVO.FieldName = "NUEVO";
            this.gcNUEVO.Name = "gcNUEVO";
            this.gcNUEVO.Visible = true;
            this.gcNUEVO.VisibleIndex = 1;
            // 
            // gcFECHA
            // 
            this.gcFECHA.Caption = "Fecha";
            this.gcFECHA.FieldName = "FECHA";
            this.gcFECHA.Name = "gcFECHA";
            this.gcFECHA.Visible = true;
            this.gcFECHA.VisibleIndex = 2;
            // 
            // gcMOVIMIENTO
            // 
            this.gcMOVIMIENTO.Caption = "Movimiento";
            this.gcMOVIMIENTO.FieldName = "MOVIMIENTO";
            this.gcMOVIMIENTO.Name = "gcMOVIMIENTO";
            this.gcMOVIMIENTO.Visible = true;
            this.gcMOVIMIENTO.VisibleIndex = 3;
            // 
            // rICEConfirmar
            // 
            this.rICEConfirmar.AutoHeight = false;
            this.rICEConfirmar.Name = "rICEConfirmar";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label57);
            this.groupBox11.Controls.Add(this.txtMTarjet_CBB);
            this.groupBox11.Controls.Add(this.btnConsDatos_CBB);
            this.groupBox11.Controls.Add(this.label58);
            this.groupBox11.Controls.Add(this.rbtnmcedula_CBB);
            this.groupBox11.Controls.Add(this.rbtnmpasaport_CBB);
            this.groupBox11.Controls.Add(this.label69);
            this.groupBox11.Controls.Add(this.txtMCed_CBB);
            this.groupBox11.Controls.Add(this.btnConsC_CBB);
            this.groupBox11.Controls.Add(this.label59);
            this.groupBox11.Controls.Add(this.txtmnombre_CBB);
            this.groupBox11.Controls.Add(this.label60);
            this.groupBox11.Controls.Add(this.txtMApellido1_CBB);
            this.groupBox11.Controls.Add(this.label61);
            this.groupBox11.Controls.Add(this.txtMApellido2_CBB);
            this.groupBox11.Controls.Add(this.label62);
            this.groupBox11.Controls.Add(this.dTPMFecha_CBB);
            this.groupBox11.Controls.Add(this.label63);
            this.groupBox11.Controls.Add(this.cbxMGenero_CBB);
            this.groupBox11.Controls.Add(this.label64);
            this.groupBox11.Controls.Add(this.cBxMProvincia_CBB);
            this.groupBox11.Controls.Add(this.label65);
            this.groupBox11.Controls.Add(this.cBoxMCanton_CBB);
            this.groupBox11.Controls.Add(this.label66);
            this.groupBox11.Controls.Add(this.cBoxMDistrito_CBB);
            this.groupBox11.Controls.Add(this.label67);
            this.groupBox11.Controls.Add(this.mTxtMTelef1_CBB);
            this.groupBox11.Controls.Add(this.mTxtMTelef2_CBB);
            this.groupBox11.Controls.Add(this.txtMCorreo_CBB);
            this.groupBox11.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(410, 440);
            this.groupBox11.Text = "Club del Bebé - Datos del Cliente";
            this.groupBox11.TabIndex = 140;
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label57.Location = new System.Drawing.Point(8, 25);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(119, 22);
            this.label57.Text = "Tarjeta No.:";
            this.label57.TabIndex = 141;
            // 
            // txtMTarjet_CBB
            // 
            this.txtMTarjet_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMTarjet_CBB.Location = new System.Drawing.Point(133, 22);
            this.txtMTarjet_CBB.Name = "txtMTarjet_CBB";
            this.txtMTarjet_CBB.Size = new System.Drawing.Size(176, 22);
            this.txtMTarjet_CBB.TabIndex = 142;
            // 
            // btnConsDatos_CBB
            // 
            this.btnConsDatos_CBB.AllowFocus = false;
            this.btnConsDatos_CBB.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConsDatos_CBB.Appearance.Options.UseFont = true;
            this.btnConsDatos_CBB.Location = new System.Drawing.Point(314, 19);
            this.btnConsDatos_CBB.Name = "btnConsDatos_CBB";
            this.btnConsDatos_CBB.Size = new System.Drawing.Size(88, 28);
            this.btnConsDatos_CBB.Text = "Consultar";
            this.btnConsDatos_CBB.Click += new System.EventHandler(this.btnConsDatos_CBB_Click);
            this.btnConsDatos_CBB.TabIndex = 143;
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label58.Location = new System.Drawing.Point(8, 52);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(119, 22);
            this.label58.Text = "Identificación:";
            this.label58.TabIndex = 144;
            // 
            // rbtnmcedula_CBB
            // 
            this.rbtnmcedula_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnmcedula_CBB.Checked = true;
            this.rbtnmcedula_CBB.TabStop = true;
            this.rbtnmcedula_CBB.Location = new System.Drawing.Point(133, 49);
            this.rbtnmcedula_CBB.Name = "rbtnmcedula_CBB";
            this.rbtnmcedula_CBB.Size = new System.Drawing.Size(72, 22);
            this.rbtnmcedula_CBB.Text = "Cédula";
            this.rbtnmcedula_CBB.TabIndex = 145;
            // 
            // rbtnmpasaport_CBB
            // 
            this.rbtnmpasaport_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rbtnmpasaport_CBB.Location = new System.Drawing.Point(210, 49);
            this.rbtnmpasaport_CBB.Name = "rbtnmpasaport_CBB";
            this.rbtnmpasaport_CBB.Size = new System.Drawing.Size(88, 22);
            this.rbtnmpasaport_CBB.Text = "Pasaporte";
            this.rbtnmpasaport_CBB.CheckedChanged += new System.EventHandler(this.rbtnmpasaport_CBB_CheckedChanged);
            this.rbtnmpasaport_CBB.TabIndex = 146;
            // 
            // label69
            // 
            this.label69.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label69.Location = new System.Drawing.Point(8, 79);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(119, 22);
            this.label69.Text = "";
            this.label69.TabIndex = 147;
            // 
            // txtMCed_CBB
            // 
            this.txtMCed_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMCed_CBB.Mask = "0-0000-0000";
            this.txtMCed_CBB.Location = new System.Drawing.Point(133, 76);
            this.txtMCed_CBB.Name = "txtMCed_CBB";
            this.txtMCed_CBB.Size = new System.Drawing.Size(176, 22);
            this.txtMCed_CBB.TabIndex = 148;
            // 
            // btnConsC_CBB
            // 
            this.btnConsC_CBB.AllowFocus = false;
            this.btnConsC_CBB.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnConsC_CBB.Appearance.Options.UseFont = true;
            this.btnConsC_CBB.Location = new System.Drawing.Point(314, 73);
            this.btnConsC_CBB.Name = "btnConsC_CBB";
            this.btnConsC_CBB.Size = new System.Drawing.Size(88, 28);
            this.btnConsC_CBB.Text = "Consultar";
            this.btnConsC_CBB.Click += new System.EventHandler(this.btnConsC_CBB_Click);
            this.btnConsC_CBB.TabIndex = 149;
            // 
            // label59
            // 
            this.label59.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label59.Location = new System.Drawing.Point(8, 106);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(119, 22);
            this.label59.Text = "Nombre:";
            this.label59.TabIndex = 150;
            // 
            // txtmnombre_CBB
            // 
            this.txtmnombre_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtmnombre_CBB.Location = new System.Drawing.Point(133, 103);
            this.txtmnombre_CBB.Name = "txtmnombre_CBB";
            this.txtmnombre_CBB.Size = new System.Drawing.Size(272, 22);
            this.txtmnombre_CBB.TabIndex = 151;
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label60.Location = new System.Drawing.Point(8, 133);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(119, 22);
            this.label60.Text = "Primer apellido:";
            this.label60.TabIndex = 152;
            // 
            // txtMApellido1_CBB
            // 
            this.txtMApellido1_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMApellido1_CBB.Location = new System.Drawing.Point(133, 130);
            this.txtMApellido1_CBB.Name = "txtMApellido1_CBB";
            this.txtMApellido1_CBB.Size = new System.Drawing.Size(272, 22);
            this.txtMApellido1_CBB.TabIndex = 153;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label61.Location = new System.Drawing.Point(8, 160);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(119, 22);
            this.label61.Text = "Segundo apellido:";
            this.label61.TabIndex = 154;
            // 
            // txtMApellido2_CBB
            // 
            this.txtMApellido2_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMApellido2_CBB.Location = new System.Drawing.Point(133, 157);
            this.txtMApellido2_CBB.Name = "txtMApellido2_CBB";
            this.txtMApellido2_CBB.Size = new System.Drawing.Size(272, 22);
            this.txtMApellido2_CBB.TabIndex = 155;
            // 
            // label62
            // 
            this.label62.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label62.Location = new System.Drawing.Point(8, 187);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(119, 22);
            this.label62.Text = "Fecha de nacimiento:";
            this.label62.TabIndex = 156;
            // 
            // dTPMFecha_CBB
            // 
            this.dTPMFecha_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.dTPMFecha_CBB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPMFecha_CBB.Location = new System.Drawing.Point(133, 184);
            this.dTPMFecha_CBB.Name = "dTPMFecha_CBB";
            this.dTPMFecha_CBB.Size = new System.Drawing.Size(160, 22);
            this.dTPMFecha_CBB.TabIndex = 157;
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label63.Location = new System.Drawing.Point(8, 214);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(119, 22);
            this.label63.Text = "Género:";
            this.label63.TabIndex = 158;
            // 
            // cbxMGenero_CBB
            // 
            this.cbxMGenero_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cbxMGenero_CBB.Items.AddRange(new object[] {
            "Masculino",
            "Femenino"});
            this.cbxMGenero_CBB.Location = new System.Drawing.Point(133, 211);
            this.cbxMGenero_CBB.Name = "cbxMGenero_CBB";
            this.cbxMGenero_CBB.Size = new System.Drawing.Size(160, 22);
            this.cbxMGenero_CBB.TabIndex = 159;
            // 
            // label64
            // 
            this.label64.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label64.Location = new System.Drawing.Point(8, 241);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(119, 22);
            this.label64.Text = "Provincia:";
            this.label64.TabIndex = 160;
            // 
            // cBxMProvincia_CBB
            // 
            this.cBxMProvincia_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBxMProvincia_CBB.Items.AddRange(new object[] {
            "San José",
            "Alajuela",
            "Cartago",
            "Heredia",
            "Guanacaste",
            "Puntarenas",
            "Limón"});
            this.cBxMProvincia_CBB.Location = new System.Drawing.Point(133, 238);
            this.cBxMProvincia_CBB.Name = "cBxMProvincia_CBB";
            this.cBxMProvincia_CBB.Size = new System.Drawing.Size(160, 22);
            this.cBxMProvincia_CBB.TabIndex = 161;
            // 
            // label65
            // 
            this.label65.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label65.Location = new System.Drawing.Point(8, 268);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(119, 22);
            this.label65.Text = "Cantón:";
            this.label65.TabIndex = 162;
            // 
            // cBoxMCanton_CBB
            // 
            this.cBoxMCanton_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBoxMCanton_CBB.Location = new System.Drawing.Point(133, 265);
            this.cBoxMCanton_CBB.Name = "cBoxMCanton_CBB";
            this.cBoxMCanton_CBB.Size = new System.Drawing.Size(160, 22);
            this.cBoxMCanton_CBB.TabIndex = 163;
            // 
            // label66
            // 
            this.label66.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label66.Location = new System.Drawing.Point(8, 295);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(119, 22);
            this.label66.Text = "Distrito:";
            this.label66.TabIndex = 164;
            // 
            // cBoxMDistrito_CBB
            // 
            this.cBoxMDistrito_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cBoxMDistrito_CBB.Location = new System.Drawing.Point(133, 292);
            this.cBoxMDistrito_CBB.Name = "cBoxMDistrito_CBB";
            this.cBoxMDistrito_CBB.Size = new System.Drawing.Size(160, 22);
            this.cBoxMDistrito_CBB.TabIndex = 165;
            // 
            // label67
            // 
            this.label67.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label67.Location = new System.Drawing.Point(8, 322);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(119, 22);
            this.label67.Text = "Teléfonos:";
            this.label67.TabIndex = 166;
            // 
            // mTxtMTelef1_CBB
            // 
            this.mTxtMTelef1_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mTxtMTelef1_CBB.Mask = "0000-0000";
            this.mTxtMTelef1_CBB.Location = new System.Drawing.Point(133, 319);
            this.mTxtMTelef1_CBB.Name = "mTxtMTelef1_CBB";
            this.mTxtMTelef1_CBB.Size = new System.Drawing.Size(128, 22);
            this.mTxtMTelef1_CBB.TabIndex = 167;
            // 
            // mTxtMTelef2_CBB
            // 
            this.mTxtMTelef2_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.mTxtMTelef2_CBB.Mask = "0000-0000";
            this.mTxtMTelef2_CBB.Location = new System.Drawing.Point(266, 319);
            this.mTxtMTelef2_CBB.Name = "mTxtMTelef2_CBB";
            this.mTxtMTelef2_CBB.Size = new System.Drawing.Size(128, 22);
            this.mTxtMTelef2_CBB.TabIndex = 168;
            // 
            // txtMCorreo_CBB
            // 
            this.txtMCorreo_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMCorreo_CBB.Location = new System.Drawing.Point(133, 346);
            this.txtMCorreo_CBB.Name = "txtMCorreo_CBB";
            this.txtMCorreo_CBB.Size = new System.Drawing.Size(272, 22);
            this.txtMCorreo_CBB.TabIndex = 169;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Controls.Add(this.txtMCed_A_CBB);
            this.groupBox7.Controls.Add(this.label47);
            this.groupBox7.Controls.Add(this.txtTarje_A_CBB);
            this.groupBox7.Controls.Add(this.btn_AsoC_CBB);
            this.groupBox7.Controls.Add(this.btn_ElimC_CBB);
            this.groupBox7.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox7.Location = new System.Drawing.Point(422, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(300, 140);
            this.groupBox7.Text = "Asociar al Club del Bebé";
            this.groupBox7.TabIndex = 170;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Location = new System.Drawing.Point(8, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(104, 22);
            this.label45.Text = "Cédula:";
            this.label45.TabIndex = 171;
            // 
            // txtMCed_A_CBB
            // 
            this.txtMCed_A_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtMCed_A_CBB.Location = new System.Drawing.Point(118, 22);
            this.txtMCed_A_CBB.Name = "txtMCed_A_CBB";
            this.txtMCed_A_CBB.Size = new System.Drawing.Size(160, 22);
            this.txtMCed_A_CBB.TabIndex = 172;
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label47.Location = new System.Drawing.Point(8, 52);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(104, 22);
            this.label47.Text = "Tarjeta Club Bebé:";
            this.label47.TabIndex = 173;
            // 
            // txtTarje_A_CBB
            // 
            this.txtTarje_A_CBB.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txtTarje_A_CBB.Location = new System.Drawing.Point(118, 49);
            this.txtTarje_A_CBB.Name = "txtTarje_A_CBB";
            this.txtTarje_A_CBB.Size = new System.Drawing.Size(160, 22);
            this.txtTarje_A_CBB.TabIndex = 174;
            // 
            // btn_AsoC_CBB
            // 
            this.btn_AsoC_CBB.AllowFocus = false;
            this.btn_AsoC_CBB.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_AsoC_CBB.Appearance.Options.UseFont = true;
            this.btn_AsoC_CBB.Enabled = false;
            this.btn_AsoC_CBB.Location = new System.Drawing.Point(100, 78);
            this.btn_AsoC_CBB.Name = "btn_AsoC_CBB";
            this.btn_AsoC_CBB.Size = new System.Drawing.Size(95, 34);
            this.btn_AsoC_CBB.Text = "Asociar";
            this.btn_AsoC_CBB.TabIndex = 175;
            // 
            // btn_ElimC_CBB
            // 
            this.btn_ElimC_CBB.AllowFocus = false;
            this.btn_ElimC_CBB.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_ElimC_CBB.Appearance.Options.UseFont = true;
            this.btn_ElimC_CBB.Location = new System.Drawing.Point(200, 78);
            this.btn_ElimC_CBB.Name = "btn_ElimC_CBB";
            this.btn_ElimC_CBB.Size = new System.Drawing.Size(95, 34);
            this.btn_ElimC_CBB.Text = "Eliminar";
            this.btn_ElimC_CBB.TabIndex = 176;
            // 
            // gpB_GestionDeseos_cbb
            // 
            this.gpB_GestionDeseos_cbb.Controls.Add(this.label48);
            this.gpB_GestionDeseos_cbb.Controls.Add(this.txt_tarjeta_Micbb);
            this.gpB_GestionDeseos_cbb.Controls.Add(this.label49);
            this.gpB_GestionDeseos_cbb.Controls.Add(this.txt_cedula_Micbb);
            this.gpB_GestionDeseos_cbb.Controls.Add(this.btn_VerConf_cbb);
            this.gpB_GestionDeseos_cbb.Font = new System.Drawing.Font("Arial", 9.75F);
            this.gpB_GestionDeseos_cbb.Location = new System.Drawing.Point(422, 150);
            this.gpB_GestionDeseos_cbb.Name = "gpB_GestionDeseos_cbb";
            this.gpB_GestionDeseos_cbb.Size = new System.Drawing.Size(300, 140);
            this.gpB_GestionDeseos_cbb.Text = "Lista de Deseos";
            this.gpB_GestionDeseos_cbb.TabIndex = 177;
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label48.Location = new System.Drawing.Point(8, 25);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(104, 22);
            this.label48.Text = "Tarjeta:";
            this.label48.TabIndex = 178;
            // 
            // txt_tarjeta_Micbb
            // 
            this.txt_tarjeta_Micbb.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txt_tarjeta_Micbb.Location = new System.Drawing.Point(118, 22);
            this.txt_tarjeta_Micbb.Name = "txt_tarjeta_Micbb";
            this.txt_tarjeta_Micbb.Size = new System.Drawing.Size(160, 22);
            this.txt_tarjeta_Micbb.TabIndex = 179;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label49.Location = new System.Drawing.Point(8, 52);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(104, 22);
            this.label49.Text = "Cédula:";
            this.label49.TabIndex = 180;
            // 
            // txt_cedula_Micbb
            // 
            this.txt_cedula_Micbb.Font = new System.Drawing.Font("Arial", 9.75F);
            this.txt_cedula_Micbb.Location = new System.Drawing.Point(118, 49);
            this.txt_cedula_Micbb.Name = "txt_cedula_Micbb";
            this.txt_cedula_Micbb.Size = new System.Drawing.Size(160, 22);
            this.txt_cedula_Micbb.TabIndex = 181;
            // 
            // btn_VerConf_cbb
            // 
            this.btn_VerConf_cbb.AllowFocus = false;
            this.btn_VerConf_cbb.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btn_VerConf_cbb.Appearance.Options.UseFont = true;
            this.btn_VerConf_cbb.Enabled = false;
            this.btn_VerConf_cbb.Location = new System.Drawing.Point(100, 78);
            this.btn_VerConf_cbb.Name = "btn_VerConf_cbb";
            this.btn_VerConf_cbb.Size = new System.Drawing.Size(180, 34);
            this.btn_VerConf_cbb.Text = "Ver Configuración";
            this.btn_VerConf_cbb.TabIndex = 182;
            // 
            // frmAfiliacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 540);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAsociacCBB);
            this.Controls.Add(this.pnlSubirNivel);
            this.Controls.Add(this.pnlAsociac);
            this.Controls.Add(this.pnlModAfiliac);
            this.Controls.Add(this.pnlAfiliacion);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAfiliacion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mis Puntos";
            this.Load += new System.EventHandler(this.frmAfiliacion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAfiliacion_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlModAfiliac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAfiliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAsociac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCtrlAso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSubirNivel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcCatTarj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rICEConfirmar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAsociacCBB)).EndInit();
            this.gpB_GestionDeseos_cbb.ResumeLayout(false);
            this.gpB_GestionDeseos_cbb.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlAsociacCBB.ResumeLayout(false);
            this.pnlSubirNivel.ResumeLayout(false);
            this.pnlAsociac.ResumeLayout(false);
            this.pnlModAfiliac.ResumeLayout(false);
            this.pnlAfiliacion.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.pnCaption.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
