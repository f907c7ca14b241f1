namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
    partial class FrmRapibac
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel8 = new System.Windows.Forms.Panel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecargar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPagar = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEnviar = new DevExpress.XtraEditors.SimpleButton();
            this.simplebtnRetirar = new DevExpress.XtraEditors.SimpleButton();
            this.btnDepositar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl15 = new DevExpress.XtraEditors.PanelControl();
            this.btnConsultar = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnBac_Reimp = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRepBac = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRevBac = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRevisarPagoBac = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlCobroYReimpresion = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboEmpBac = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cboConvBac = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.pnlConsultaBac = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl5 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cboConsultaBac = new System.Windows.Forms.ComboBox();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtValorDeBusqueda = new System.Windows.Forms.TextBox();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sBtnConsultarBac = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtNombreClienteBac = new System.Windows.Forms.TextBox();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMonedaBac = new System.Windows.Forms.TextBox();
            this.xtraDepositos = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage11 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl13 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem86 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbxTipoIdentificacion = new System.Windows.Forms.ComboBox();
            this.layoutControlItem84 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textCedula = new System.Windows.Forms.TextBox();
            this.layoutControlItem99 = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelCuenta = new System.Windows.Forms.Label();
            this.layoutControlItem96 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textMonedaCuenta = new System.Windows.Forms.TextBox();
            this.layoutControlItem83 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbxMoneda = new System.Windows.Forms.ComboBox();
            this.layoutControlItem85 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textMontoDepositar = new System.Windows.Forms.TextBox();
            this.layoutControlItem98 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdicion = new System.Windows.Forms.TextBox();
            this.layoutControlItem89 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBoxCancelaCon = new System.Windows.Forms.TextBox();
            this.layoutControlItem94 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textConversion = new System.Windows.Forms.TextBox();
            this.layoutControlItem97 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textVuelto = new System.Windows.Forms.TextBox();
            this.layoutControlItem87 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textTCventa = new System.Windows.Forms.TextBox();
            this.layoutControlItem95 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textTCompra = new System.Windows.Forms.TextBox();
            this.layoutControlItem88 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textObservacion = new System.Windows.Forms.TextBox();
            this.xtraTabPage12 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl14 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem90 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.layoutControlItem91 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.layoutControlItem92 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.layoutControlItem93 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl5 = new DevExpress.XtraGrid.GridControl();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraRetiros = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage13 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl15 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup19 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem108 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbxMonedaRetiro = new System.Windows.Forms.ComboBox();
            this.layoutControlItem101 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textPagaRetiros = new System.Windows.Forms.TextBox();
            this.layoutControlItem100 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textMontoConfirma = new System.Windows.Forms.TextBox();
            this.layoutControlItem102 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textFondoDisponible = new System.Windows.Forms.TextBox();
            this.layoutControlItem110 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textMensaje = new System.Windows.Forms.TextBox();
            this.xtraTabPage14 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl16 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup21 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem113 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.layoutControlItem114 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.layoutControlItem115 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.layoutControlItem116 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl7 = new DevExpress.XtraGrid.GridControl();
            this.gridView10 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtcPagos = new DevExpress.XtraTab.XtraTabControl();
            this.xtpTarjetas = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTipoIdentificacion = new DevExpress.XtraLayout.LayoutControlItem();
            this.cboTipoIdentificacion = new System.Windows.Forms.ComboBox();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtIdentificacion = new System.Windows.Forms.TextBox();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cboMonedaPago = new System.Windows.Forms.ComboBox();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cboMonedaSaldo = new System.Windows.Forms.ComboBox();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMontoPago = new System.Windows.Forms.TextBox();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMontoPagado = new System.Windows.Forms.TextBox();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtVuelto = new System.Windows.Forms.TextBox();
            this.xtpServicios = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControlBacPendG = new DevExpress.XtraGrid.GridControl();
            this.gridControlBacPendS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMontoServicioBac = new System.Windows.Forms.TextBox();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMesCobroBac = new System.Windows.Forms.TextBox();
            this.pnlConsultaBac2 = new DevExpress.XtraEditors.PanelControl();
            this.gridCRepJornG = new DevExpress.XtraGrid.GridControl();
            this.gridCRepJornS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlReversion = new System.Windows.Forms.Panel();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl6 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gCtrlHRevG = new DevExpress.XtraGrid.GridControl();
            this.gCtrlHRevS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnReversarPago = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl6 = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl14 = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlAgua = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnAgua_Area = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cBoxAgua_Llave = new System.Windows.Forms.ComboBox();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtLlave = new System.Windows.Forms.TextBox();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnConsAgua = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridCtrlAguaPend = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtNombClient = new System.Windows.Forms.TextBox();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtmoneda = new System.Windows.Forms.TextBox();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtICEMES = new System.Windows.Forms.TextBox();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtmonto = new System.Windows.Forms.TextBox();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridCtrlAgua = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.CRVAgua = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gCtrlHRev = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sBtnRevP = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl4 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl7 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl10 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.layoutControlItem72 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl9 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.xtraTabPage10 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl12 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem79 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.layoutControlItem80 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.layoutControlItem81 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.layoutControlItem82 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl4 = new DevExpress.XtraGrid.GridControl();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabPage9 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl11 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem74 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.layoutControlItem75 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem76 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.layoutControlItem77 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.layoutControlItem78 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup18 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup20 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup22 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.SuspendLayout();
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.labelControl6);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(100, 40);
            this.panel8.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "RapiBAC - Corresponsal bancario";
            this.labelControl6.AutoSize = true;
            this.labelControl6.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnDepositar);
            this.pnButtons.Controls.Add(this.simplebtnRetirar);
            this.pnButtons.Controls.Add(this.sBtnEnviar);
            this.pnButtons.Controls.Add(this.sbtnPagar);
            this.pnButtons.Controls.Add(this.sbtnImprimir);
            this.pnButtons.Controls.Add(this.btnRecargar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(100, 55);
            this.pnButtons.TabIndex = 3;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(140, 45);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "[Esc] Salir";
            // 
            // btnRecargar
            // 
            this.btnRecargar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRecargar.Name = "btnRecargar";
            this.btnRecargar.Size = new System.Drawing.Size(140, 45);
            this.btnRecargar.TabIndex = 5;
            this.btnRecargar.Text = "[F12] Recargar";
            this.btnRecargar.Visible = false;
            // 
            // sbtnImprimir
            // 
            this.sbtnImprimir.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnImprimir.Name = "sbtnImprimir";
            this.sbtnImprimir.Size = new System.Drawing.Size(140, 45);
            this.sbtnImprimir.TabIndex = 6;
            this.sbtnImprimir.Text = "[F11] Imprimir";
            this.sbtnImprimir.Visible = false;
            // 
            // sbtnPagar
            // 
            this.sbtnPagar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnPagar.Name = "sbtnPagar";
            this.sbtnPagar.Size = new System.Drawing.Size(140, 45);
            this.sbtnPagar.TabIndex = 7;
            this.sbtnPagar.Text = "[F10] Pagar";
            // 
            // sBtnEnviar
            // 
            this.sBtnEnviar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnEnviar.Name = "sBtnEnviar";
            this.sBtnEnviar.Size = new System.Drawing.Size(140, 45);
            this.sBtnEnviar.TabIndex = 8;
            this.sBtnEnviar.Text = "[F9] Enviar";
            this.sBtnEnviar.Visible = false;
            // 
            // simplebtnRetirar
            // 
            this.simplebtnRetirar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simplebtnRetirar.Name = "simplebtnRetirar";
            this.simplebtnRetirar.Size = new System.Drawing.Size(140, 45);
            this.simplebtnRetirar.TabIndex = 9;
            this.simplebtnRetirar.Text = "[F3] Retirar";
            this.simplebtnRetirar.Visible = false;
            // 
            // btnDepositar
            // 
            this.btnDepositar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDepositar.Name = "btnDepositar";
            this.btnDepositar.Size = new System.Drawing.Size(140, 45);
            this.btnDepositar.TabIndex = 10;
            this.btnDepositar.Text = "[F2] Depositar";
            this.btnDepositar.Visible = false;
            // 
            // panelControl15
            // 
            this.panelControl15.Controls.Add(this.sbtnRevisarPagoBac);
            this.panelControl15.Controls.Add(this.sBtnRevBac);
            this.panelControl15.Controls.Add(this.sBtnRepBac);
            this.panelControl15.Controls.Add(this.sBtnBac_Reimp);
            this.panelControl15.Controls.Add(this.btnConsultar);
            this.panelControl15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl15.Name = "panelControl15";
            this.panelControl15.Size = new System.Drawing.Size(180, 100);
            this.panelControl15.TabIndex = 11;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(140, 45);
            this.btnConsultar.TabIndex = 12;
            this.btnConsultar.Text = "[Alt+F] Consultar";
            // 
            // sBtnBac_Reimp
            // 
            this.sBtnBac_Reimp.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnBac_Reimp.Name = "sBtnBac_Reimp";
            this.sBtnBac_Reimp.Size = new System.Drawing.Size(140, 45);
            this.sBtnBac_Reimp.TabIndex = 13;
            this.sBtnBac_Reimp.Text = "[Alt+R] Reimprimir";
            // 
            // sBtnRepBac
            // 
            this.sBtnRepBac.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnRepBac.Name = "sBtnRepBac";
            this.sBtnRepBac.Size = new System.Drawing.Size(140, 45);
            this.sBtnRepBac.TabIndex = 14;
            this.sBtnRepBac.Text = "[Alt+C] Reporte";
            // 
            // sBtnRevBac
            // 
            this.sBtnRevBac.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnRevBac.Name = "sBtnRevBac";
            this.sBtnRevBac.Size = new System.Drawing.Size(140, 45);
            this.sBtnRevBac.TabIndex = 15;
            this.sBtnRevBac.Text = "[Alt+V] Reversar";
            // 
            // sbtnRevisarPagoBac
            // 
            this.sbtnRevisarPagoBac.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbtnRevisarPagoBac.Name = "sbtnRevisarPagoBac";
            this.sbtnRevisarPagoBac.Size = new System.Drawing.Size(140, 45);
            this.sbtnRevisarPagoBac.TabIndex = 16;
            this.sbtnRevisarPagoBac.Text = "[Alt+I] Revisar pagos";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlCobroYReimpresion);
            this.panel2.Controls.Add(this.pnlReversion);
            this.panel2.Controls.Add(this.pnlAgua);
            this.panel2.Controls.Add(this.panelControl1);
            this.panel2.Controls.Add(this.panelControl3);
            this.panel2.Controls.Add(this.panelControl6);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panelControl7);
            this.panel2.Controls.Add(this.panelControl8);
            this.panel2.Controls.Add(this.xtraTabControl7);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 17;
            // 
            // pnlCobroYReimpresion
            // 
            this.pnlCobroYReimpresion.Controls.Add(this.pnlConsultaBac);
            this.pnlCobroYReimpresion.Controls.Add(this.pnlConsultaBac2);
            this.pnlCobroYReimpresion.Controls.Add(this.panel7);
            this.pnlCobroYReimpresion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCobroYReimpresion.Name = "pnlCobroYReimpresion";
            this.pnlCobroYReimpresion.TabIndex = 18;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.cboConvBac);
            this.panel7.Controls.Add(this.labelControl4);
            this.panel7.Controls.Add(this.cboEmpBac);
            this.panel7.Controls.Add(this.labelControl3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(100, 80);
            this.panel7.TabIndex = 19;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 20;
            this.labelControl3.Text = "Empresa";
            this.labelControl3.AutoSize = true;
            // 
            // cboEmpBac
            // 
            this.cboEmpBac.Location = new System.Drawing.Point(100, 10);
            this.cboEmpBac.Name = "cboEmpBac";
            this.cboEmpBac.Size = new System.Drawing.Size(360, 26);
            this.cboEmpBac.TabIndex = 21;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 22;
            this.labelControl4.Text = "Convenio";
            this.labelControl4.AutoSize = true;
            // 
            // cboConvBac
            // 
            this.cboConvBac.Location = new System.Drawing.Point(100, 44);
            this.cboConvBac.Name = "cboConvBac";
            this.cboConvBac.Size = new System.Drawing.Size(360, 26);
            this.cboConvBac.TabIndex = 23;
            // 
            // pnlConsultaBac
            // 
            this.pnlConsultaBac.Controls.Add(this.xtraDepositos);
            this.pnlConsultaBac.Controls.Add(this.xtraRetiros);
            this.pnlConsultaBac.Controls.Add(this.xtcPagos);
            this.pnlConsultaBac.Controls.Add(this.xtraTabControl5);
            this.pnlConsultaBac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConsultaBac.Name = "pnlConsultaBac";
            this.pnlConsultaBac.TabIndex = 24;
            // 
            // xtraTabControl5
            // 
            this.xtraTabControl5.Controls.Add(this.xtraTabPage5);
            this.xtraTabControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTabControl5.Name = "xtraTabControl5";
            this.xtraTabControl5.Size = new System.Drawing.Size(100, 200);
            this.xtraTabControl5.TabIndex = 25;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.layoutControl5);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Text = "Consulta";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.TabIndex = 27;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.TextVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem23, this.layoutControlItem20, this.layoutControlItem25, this.layoutControlItem21, this.layoutControlItem28 });
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Control = this.cboConsultaBac;
            this.layoutControlItem23.Text = "Tipo de consulta";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cboConsultaBac
            // 
            this.cboConsultaBac.Name = "cboConsultaBac";
            this.cboConsultaBac.Size = new System.Drawing.Size(300, 26);
            this.cboConsultaBac.TabIndex = 28;
            this.cboConsultaBac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Control = this.txtValorDeBusqueda;
            this.layoutControlItem20.Text = "Valor de búsqueda";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtValorDeBusqueda
            // 
            this.txtValorDeBusqueda.Name = "txtValorDeBusqueda";
            this.txtValorDeBusqueda.Size = new System.Drawing.Size(300, 26);
            this.txtValorDeBusqueda.TabIndex = 29;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Control = this.sBtnConsultarBac;
            this.layoutControlItem25.TextVisible = false;
            // 
            // sBtnConsultarBac
            // 
            this.sBtnConsultarBac.Name = "sBtnConsultarBac";
            this.sBtnConsultarBac.Size = new System.Drawing.Size(160, 36);
            this.sBtnConsultarBac.TabIndex = 30;
            this.sBtnConsultarBac.Text = "[F1] Consultar";
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Control = this.txtNombreClienteBac;
            this.layoutControlItem21.Text = "Cliente";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtNombreClienteBac
            // 
            this.txtNombreClienteBac.Name = "txtNombreClienteBac";
            this.txtNombreClienteBac.Size = new System.Drawing.Size(300, 26);
            this.txtNombreClienteBac.TabIndex = 31;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Control = this.txtMonedaBac;
            this.layoutControlItem28.Text = "Moneda";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMonedaBac
            // 
            this.txtMonedaBac.Name = "txtMonedaBac";
            this.txtMonedaBac.Size = new System.Drawing.Size(300, 26);
            this.txtMonedaBac.TabIndex = 32;
            // 
            // xtraDepositos
            // 
            this.xtraDepositos.Controls.Add(this.xtraTabPage11);
            this.xtraDepositos.Controls.Add(this.xtraTabPage12);
            this.xtraDepositos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraDepositos.Name = "xtraDepositos";
            this.xtraDepositos.TabIndex = 33;
            this.xtraDepositos.Visible = false;
            // 
            // xtraTabPage11
            // 
            this.xtraTabPage11.Controls.Add(this.layoutControl13);
            this.xtraTabPage11.Name = "xtraTabPage11";
            this.xtraTabPage11.Text = "Depósito a cuenta";
            // 
            // layoutControl13
            // 
            this.layoutControl13.Root = this.layoutControlGroup15;
            this.layoutControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl13.Name = "layoutControl13";
            this.layoutControl13.TabIndex = 35;
            // 
            // layoutControlGroup15
            // 
            this.layoutControlGroup15.Name = "layoutControlGroup15";
            this.layoutControlGroup15.GroupBordersVisible = false;
            this.layoutControlGroup15.TextVisible = false;
            this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem86, this.layoutControlItem84, this.layoutControlItem99, this.layoutControlItem96, this.layoutControlItem83, this.layoutControlItem85, this.layoutControlItem98, this.layoutControlItem89, this.layoutControlItem94, this.layoutControlItem97, this.layoutControlItem87, this.layoutControlItem95, this.layoutControlItem88 });
            // 
            // layoutControlItem86
            // 
            this.layoutControlItem86.Name = "layoutControlItem86";
            this.layoutControlItem86.Control = this.cbxTipoIdentificacion;
            this.layoutControlItem86.Text = "Tipo de identificación";
            this.layoutControlItem86.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cbxTipoIdentificacion
            // 
            this.cbxTipoIdentificacion.Name = "cbxTipoIdentificacion";
            this.cbxTipoIdentificacion.Size = new System.Drawing.Size(300, 26);
            this.cbxTipoIdentificacion.TabIndex = 36;
            this.cbxTipoIdentificacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem84
            // 
            this.layoutControlItem84.Name = "layoutControlItem84";
            this.layoutControlItem84.Control = this.textCedula;
            this.layoutControlItem84.Text = "Identificación";
            this.layoutControlItem84.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textCedula
            // 
            this.textCedula.Name = "textCedula";
            this.textCedula.Size = new System.Drawing.Size(300, 26);
            this.textCedula.TabIndex = 37;
            // 
            // layoutControlItem99
            // 
            this.layoutControlItem99.Name = "layoutControlItem99";
            this.layoutControlItem99.Control = this.labelCuenta;
            this.layoutControlItem99.TextVisible = false;
            // 
            // labelCuenta
            // 
            this.labelCuenta.Name = "labelCuenta";
            this.labelCuenta.Size = new System.Drawing.Size(300, 22);
            this.labelCuenta.TabIndex = 38;
            // 
            // layoutControlItem96
            // 
            this.layoutControlItem96.Name = "layoutControlItem96";
            this.layoutControlItem96.Control = this.textMonedaCuenta;
            this.layoutControlItem96.Text = "Moneda de la cuenta";
            this.layoutControlItem96.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textMonedaCuenta
            // 
            this.textMonedaCuenta.Name = "textMonedaCuenta";
            this.textMonedaCuenta.Size = new System.Drawing.Size(300, 26);
            this.textMonedaCuenta.TabIndex = 39;
            this.textMonedaCuenta.ReadOnly = true;
            // 
            // layoutControlItem83
            // 
            this.layoutControlItem83.Name = "layoutControlItem83";
            this.layoutControlItem83.Control = this.cbxMoneda;
            this.layoutControlItem83.Text = "Moneda del depósito";
            this.layoutControlItem83.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cbxMoneda
            // 
            this.cbxMoneda.Name = "cbxMoneda";
            this.cbxMoneda.Size = new System.Drawing.Size(300, 26);
            this.cbxMoneda.TabIndex = 40;
            this.cbxMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem85
            // 
            this.layoutControlItem85.Name = "layoutControlItem85";
            this.layoutControlItem85.Control = this.textMontoDepositar;
            this.layoutControlItem85.Text = "Monto a depositar";
            this.layoutControlItem85.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textMontoDepositar
            // 
            this.textMontoDepositar.Name = "textMontoDepositar";
            this.textMontoDepositar.Size = new System.Drawing.Size(300, 26);
            this.textMontoDepositar.TabIndex = 41;
            // 
            // layoutControlItem98
            // 
            this.layoutControlItem98.Name = "layoutControlItem98";
            this.layoutControlItem98.Control = this.textEdicion;
            this.layoutControlItem98.Text = "Monto en colones";
            this.layoutControlItem98.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textEdicion
            // 
            this.textEdicion.Name = "textEdicion";
            this.textEdicion.Size = new System.Drawing.Size(300, 26);
            this.textEdicion.TabIndex = 42;
            // 
            // layoutControlItem89
            // 
            this.layoutControlItem89.Name = "layoutControlItem89";
            this.layoutControlItem89.Control = this.textBoxCancelaCon;
            this.layoutControlItem89.Text = "Cancela con";
            this.layoutControlItem89.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textBoxCancelaCon
            // 
            this.textBoxCancelaCon.Name = "textBoxCancelaCon";
            this.textBoxCancelaCon.Size = new System.Drawing.Size(300, 26);
            this.textBoxCancelaCon.TabIndex = 43;
            // 
            // layoutControlItem94
            // 
            this.layoutControlItem94.Name = "layoutControlItem94";
            this.layoutControlItem94.Control = this.textConversion;
            this.layoutControlItem94.Text = "Monto convertido";
            this.layoutControlItem94.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textConversion
            // 
            this.textConversion.Name = "textConversion";
            this.textConversion.Size = new System.Drawing.Size(300, 26);
            this.textConversion.TabIndex = 44;
            this.textConversion.ReadOnly = true;
            // 
            // layoutControlItem97
            // 
            this.layoutControlItem97.Name = "layoutControlItem97";
            this.layoutControlItem97.Control = this.textVuelto;
            this.layoutControlItem97.Text = "Vuelto";
            this.layoutControlItem97.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textVuelto
            // 
            this.textVuelto.Name = "textVuelto";
            this.textVuelto.Size = new System.Drawing.Size(300, 26);
            this.textVuelto.TabIndex = 45;
            this.textVuelto.ReadOnly = true;
            // 
            // layoutControlItem87
            // 
            this.layoutControlItem87.Name = "layoutControlItem87";
            this.layoutControlItem87.Control = this.textTCventa;
            this.layoutControlItem87.Text = "Tipo de cambio venta";
            this.layoutControlItem87.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textTCventa
            // 
            this.textTCventa.Name = "textTCventa";
            this.textTCventa.Size = new System.Drawing.Size(300, 26);
            this.textTCventa.TabIndex = 46;
            // 
            // layoutControlItem95
            // 
            this.layoutControlItem95.Name = "layoutControlItem95";
            this.layoutControlItem95.Control = this.textTCompra;
            this.layoutControlItem95.Text = "Tipo de cambio compra";
            this.layoutControlItem95.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textTCompra
            // 
            this.textTCompra.Name = "textTCompra";
            this.textTCompra.Size = new System.Drawing.Size(300, 26);
            this.textTCompra.TabIndex = 47;
            // 
            // layoutControlItem88
            // 
            this.layoutControlItem88.Name = "layoutControlItem88";
            this.layoutControlItem88.Control = this.textObservacion;
            this.layoutControlItem88.Text = "Observación";
            this.layoutControlItem88.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textObservacion
            // 
            this.textObservacion.Name = "textObservacion";
            this.textObservacion.Size = new System.Drawing.Size(300, 26);
            this.textObservacion.TabIndex = 48;
            // 
            // xtraTabPage12
            // 
            this.xtraTabPage12.Controls.Add(this.layoutControl14);
            this.xtraTabPage12.Name = "xtraTabPage12";
            this.xtraTabPage12.Text = "Detalle";
            // 
            // layoutControl14
            // 
            this.layoutControl14.Root = this.layoutControlGroup16;
            this.layoutControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl14.Name = "layoutControl14";
            this.layoutControl14.TabIndex = 50;
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.Name = "layoutControlGroup16";
            this.layoutControlGroup16.GroupBordersVisible = false;
            this.layoutControlGroup16.TextVisible = false;
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem90, this.layoutControlItem91, this.layoutControlItem92, this.layoutControlItem93 });
            // 
            // layoutControlItem90
            // 
            this.layoutControlItem90.Name = "layoutControlItem90";
            this.layoutControlItem90.Control = this.textBox24;
            this.layoutControlItem90.TextVisible = false;
            // 
            // textBox24
            // 
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(300, 26);
            this.textBox24.TabIndex = 51;
            // 
            // layoutControlItem91
            // 
            this.layoutControlItem91.Name = "layoutControlItem91";
            this.layoutControlItem91.Control = this.textBox25;
            this.layoutControlItem91.TextVisible = false;
            // 
            // textBox25
            // 
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(300, 26);
            this.textBox25.TabIndex = 52;
            // 
            // layoutControlItem92
            // 
            this.layoutControlItem92.Name = "layoutControlItem92";
            this.layoutControlItem92.Control = this.textBox26;
            this.layoutControlItem92.TextVisible = false;
            // 
            // textBox26
            // 
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(300, 26);
            this.textBox26.TabIndex = 53;
            // 
            // layoutControlItem93
            // 
            this.layoutControlItem93.Name = "layoutControlItem93";
            this.layoutControlItem93.Control = this.gridControl5;
            this.layoutControlItem93.TextVisible = false;
            // 
            // gridControl5
            // 
            this.gridControl5.MainView = this.gridView8;
            this.gridControl5.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView8 });
            this.gridControl5.Name = "gridControl5";
            this.gridControl5.Size = new System.Drawing.Size(600, 200);
            this.gridControl5.TabIndex = 54;
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.gridControl5;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsBehavior.Editable = false;
            // 
            // xtraRetiros
            // 
            this.xtraRetiros.Controls.Add(this.xtraTabPage13);
            this.xtraRetiros.Controls.Add(this.xtraTabPage14);
            this.xtraRetiros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraRetiros.Name = "xtraRetiros";
            this.xtraRetiros.TabIndex = 55;
            this.xtraRetiros.Visible = false;
            // 
            // xtraTabPage13
            // 
            this.xtraTabPage13.Controls.Add(this.layoutControl15);
            this.xtraTabPage13.Name = "xtraTabPage13";
            this.xtraTabPage13.Text = "Retiro de cuenta";
            // 
            // layoutControl15
            // 
            this.layoutControl15.Root = this.layoutControlGroup19;
            this.layoutControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl15.Name = "layoutControl15";
            this.layoutControl15.TabIndex = 57;
            // 
            // layoutControlGroup19
            // 
            this.layoutControlGroup19.Name = "layoutControlGroup19";
            this.layoutControlGroup19.GroupBordersVisible = false;
            this.layoutControlGroup19.TextVisible = false;
            this.layoutControlGroup19.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem108, this.layoutControlItem101, this.layoutControlItem100, this.layoutControlItem102, this.layoutControlItem110 });
            // 
            // layoutControlItem108
            // 
            this.layoutControlItem108.Name = "layoutControlItem108";
            this.layoutControlItem108.Control = this.cbxMonedaRetiro;
            this.layoutControlItem108.Text = "Moneda";
            this.layoutControlItem108.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cbxMonedaRetiro
            // 
            this.cbxMonedaRetiro.Name = "cbxMonedaRetiro";
            this.cbxMonedaRetiro.Size = new System.Drawing.Size(300, 26);
            this.cbxMonedaRetiro.TabIndex = 58;
            this.cbxMonedaRetiro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem101
            // 
            this.layoutControlItem101.Name = "layoutControlItem101";
            this.layoutControlItem101.Control = this.textPagaRetiros;
            this.layoutControlItem101.Text = "Monto a retirar";
            this.layoutControlItem101.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textPagaRetiros
            // 
            this.textPagaRetiros.Name = "textPagaRetiros";
            this.textPagaRetiros.Size = new System.Drawing.Size(300, 26);
            this.textPagaRetiros.TabIndex = 59;
            // 
            // layoutControlItem100
            // 
            this.layoutControlItem100.Name = "layoutControlItem100";
            this.layoutControlItem100.Control = this.textMontoConfirma;
            this.layoutControlItem100.Text = "Monto confirmado";
            this.layoutControlItem100.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textMontoConfirma
            // 
            this.textMontoConfirma.Name = "textMontoConfirma";
            this.textMontoConfirma.Size = new System.Drawing.Size(300, 26);
            this.textMontoConfirma.TabIndex = 60;
            this.textMontoConfirma.ReadOnly = true;
            // 
            // layoutControlItem102
            // 
            this.layoutControlItem102.Name = "layoutControlItem102";
            this.layoutControlItem102.Control = this.textFondoDisponible;
            this.layoutControlItem102.Text = "Fondo disponible";
            this.layoutControlItem102.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textFondoDisponible
            // 
            this.textFondoDisponible.Name = "textFondoDisponible";
            this.textFondoDisponible.Size = new System.Drawing.Size(300, 26);
            this.textFondoDisponible.TabIndex = 61;
            this.textFondoDisponible.ReadOnly = true;
            // 
            // layoutControlItem110
            // 
            this.layoutControlItem110.Name = "layoutControlItem110";
            this.layoutControlItem110.Control = this.textMensaje;
            this.layoutControlItem110.Text = "Mensaje";
            this.layoutControlItem110.TextSize = new System.Drawing.Size(160, 20);
            // 
            // textMensaje
            // 
            this.textMensaje.Name = "textMensaje";
            this.textMensaje.Size = new System.Drawing.Size(300, 26);
            this.textMensaje.TabIndex = 62;
            this.textMensaje.ReadOnly = true;
            // 
            // xtraTabPage14
            // 
            this.xtraTabPage14.Controls.Add(this.layoutControl16);
            this.xtraTabPage14.Name = "xtraTabPage14";
            this.xtraTabPage14.Text = "Detalle";
            // 
            // layoutControl16
            // 
            this.layoutControl16.Root = this.layoutControlGroup21;
            this.layoutControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl16.Name = "layoutControl16";
            this.layoutControl16.TabIndex = 64;
            // 
            // layoutControlGroup21
            // 
            this.layoutControlGroup21.Name = "layoutControlGroup21";
            this.layoutControlGroup21.GroupBordersVisible = false;
            this.layoutControlGroup21.TextVisible = false;
            this.layoutControlGroup21.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem113, this.layoutControlItem114, this.layoutControlItem115, this.layoutControlItem116 });
            // 
            // layoutControlItem113
            // 
            this.layoutControlItem113.Name = "layoutControlItem113";
            this.layoutControlItem113.Control = this.textBox33;
            this.layoutControlItem113.TextVisible = false;
            // 
            // textBox33
            // 
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(300, 26);
            this.textBox33.TabIndex = 65;
            // 
            // layoutControlItem114
            // 
            this.layoutControlItem114.Name = "layoutControlItem114";
            this.layoutControlItem114.Control = this.textBox34;
            this.layoutControlItem114.TextVisible = false;
            // 
            // textBox34
            // 
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(300, 26);
            this.textBox34.TabIndex = 66;
            // 
            // layoutControlItem115
            // 
            this.layoutControlItem115.Name = "layoutControlItem115";
            this.layoutControlItem115.Control = this.textBox35;
            this.layoutControlItem115.TextVisible = false;
            // 
            // textBox35
            // 
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(300, 26);
            this.textBox35.TabIndex = 67;
            // 
            // layoutControlItem116
            // 
            this.layoutControlItem116.Name = "layoutControlItem116";
            this.layoutControlItem116.Control = this.gridControl7;
            this.layoutControlItem116.TextVisible = false;
            // 
            // gridControl7
            // 
            this.gridControl7.MainView = this.gridView10;
            this.gridControl7.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView10 });
            this.gridControl7.Name = "gridControl7";
            this.gridControl7.Size = new System.Drawing.Size(600, 200);
            this.gridControl7.TabIndex = 68;
            // 
            // gridView10
            // 
            this.gridView10.GridControl = this.gridControl7;
            this.gridView10.Name = "gridView10";
            this.gridView10.OptionsBehavior.Editable = false;
            // 
            // xtcPagos
            // 
            this.xtcPagos.Controls.Add(this.xtpTarjetas);
            this.xtcPagos.Controls.Add(this.xtpServicios);
            this.xtcPagos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcPagos.Name = "xtcPagos";
            this.xtcPagos.TabIndex = 69;
            // 
            // xtpTarjetas
            // 
            this.xtpTarjetas.Controls.Add(this.layoutControl7);
            this.xtpTarjetas.Name = "xtpTarjetas";
            this.xtpTarjetas.Text = "Pago de tarjeta";
            // 
            // layoutControl7
            // 
            this.layoutControl7.Root = this.layoutControlGroup7;
            this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl7.Name = "layoutControl7";
            this.layoutControl7.TabIndex = 71;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.GroupBordersVisible = false;
            this.layoutControlGroup7.TextVisible = false;
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciTipoIdentificacion, this.layoutControlItem27, this.layoutControlItem42, this.layoutControlItem43, this.layoutControlItem40, this.layoutControlItem49, this.layoutControlItem50 });
            // 
            // lciTipoIdentificacion
            // 
            this.lciTipoIdentificacion.Name = "lciTipoIdentificacion";
            this.lciTipoIdentificacion.Control = this.cboTipoIdentificacion;
            this.lciTipoIdentificacion.Text = "Tipo de identificación";
            this.lciTipoIdentificacion.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cboTipoIdentificacion
            // 
            this.cboTipoIdentificacion.Name = "cboTipoIdentificacion";
            this.cboTipoIdentificacion.Size = new System.Drawing.Size(300, 26);
            this.cboTipoIdentificacion.TabIndex = 72;
            this.cboTipoIdentificacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Control = this.txtIdentificacion;
            this.layoutControlItem27.Text = "Identificación";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtIdentificacion
            // 
            this.txtIdentificacion.Name = "txtIdentificacion";
            this.txtIdentificacion.Size = new System.Drawing.Size(300, 26);
            this.txtIdentificacion.TabIndex = 73;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Control = this.cboMonedaPago;
            this.layoutControlItem42.Text = "Moneda de pago";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cboMonedaPago
            // 
            this.cboMonedaPago.Name = "cboMonedaPago";
            this.cboMonedaPago.Size = new System.Drawing.Size(300, 26);
            this.cboMonedaPago.TabIndex = 74;
            this.cboMonedaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Control = this.cboMonedaSaldo;
            this.layoutControlItem43.Text = "Moneda del saldo";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cboMonedaSaldo
            // 
            this.cboMonedaSaldo.Name = "cboMonedaSaldo";
            this.cboMonedaSaldo.Size = new System.Drawing.Size(300, 26);
            this.cboMonedaSaldo.TabIndex = 75;
            this.cboMonedaSaldo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Control = this.txtMontoPago;
            this.layoutControlItem40.Text = "Monto a pagar";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMontoPago
            // 
            this.txtMontoPago.Name = "txtMontoPago";
            this.txtMontoPago.Size = new System.Drawing.Size(300, 26);
            this.txtMontoPago.TabIndex = 76;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Control = this.txtMontoPagado;
            this.layoutControlItem49.Text = "Monto recibido";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMontoPagado
            // 
            this.txtMontoPagado.Name = "txtMontoPagado";
            this.txtMontoPagado.Size = new System.Drawing.Size(300, 26);
            this.txtMontoPagado.TabIndex = 77;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Control = this.txtVuelto;
            this.layoutControlItem50.Text = "Vuelto";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtVuelto
            // 
            this.txtVuelto.Name = "txtVuelto";
            this.txtVuelto.Size = new System.Drawing.Size(300, 26);
            this.txtVuelto.TabIndex = 78;
            this.txtVuelto.ReadOnly = true;
            // 
            // xtpServicios
            // 
            this.xtpServicios.Controls.Add(this.layoutControl8);
            this.xtpServicios.Name = "xtpServicios";
            this.xtpServicios.Text = "Pago de servicios";
            // 
            // layoutControl8
            // 
            this.layoutControl8.Root = this.layoutControlGroup8;
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl8.Name = "layoutControl8";
            this.layoutControl8.TabIndex = 80;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.GroupBordersVisible = false;
            this.layoutControlGroup8.TextVisible = false;
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem46, this.layoutControlItem47, this.layoutControlItem48 });
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Control = this.gridControlBacPendG;
            this.layoutControlItem46.Text = "Recibos pendientes";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(160, 20);
            // 
            // gridControlBacPendG
            // 
            this.gridControlBacPendG.MainView = this.gridControlBacPendS;
            this.gridControlBacPendG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridControlBacPendS });
            this.gridControlBacPendG.Name = "gridControlBacPendG";
            this.gridControlBacPendG.Size = new System.Drawing.Size(600, 200);
            this.gridControlBacPendG.TabIndex = 81;
            // 
            // gridControlBacPendS
            // 
            this.gridControlBacPendS.GridControl = this.gridControlBacPendG;
            this.gridControlBacPendS.Name = "gridControlBacPendS";
            this.gridControlBacPendS.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Control = this.txtMontoServicioBac;
            this.layoutControlItem47.Text = "Monto";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMontoServicioBac
            // 
            this.txtMontoServicioBac.Name = "txtMontoServicioBac";
            this.txtMontoServicioBac.Size = new System.Drawing.Size(300, 26);
            this.txtMontoServicioBac.TabIndex = 82;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Control = this.txtMesCobroBac;
            this.layoutControlItem48.Text = "Mes";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMesCobroBac
            // 
            this.txtMesCobroBac.Name = "txtMesCobroBac";
            this.txtMesCobroBac.Size = new System.Drawing.Size(300, 26);
            this.txtMesCobroBac.TabIndex = 83;
            // 
            // pnlConsultaBac2
            // 
            this.pnlConsultaBac2.Controls.Add(this.panelControl11);
            this.pnlConsultaBac2.Controls.Add(this.gridCRepJornG);
            this.pnlConsultaBac2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConsultaBac2.Name = "pnlConsultaBac2";
            this.pnlConsultaBac2.TabIndex = 84;
            this.pnlConsultaBac2.Visible = false;
            // 
            // gridCRepJornG
            // 
            this.gridCRepJornG.MainView = this.gridCRepJornS;
            this.gridCRepJornG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridCRepJornS });
            this.gridCRepJornG.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridCRepJornG.Name = "gridCRepJornG";
            this.gridCRepJornG.Size = new System.Drawing.Size(100, 220);
            this.gridCRepJornG.TabIndex = 85;
            // 
            // gridCRepJornS
            // 
            this.gridCRepJornS.GridControl = this.gridCRepJornG;
            this.gridCRepJornS.Name = "gridCRepJornS";
            this.gridCRepJornS.OptionsBehavior.Editable = false;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.crystalReportViewer1);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.TabIndex = 86;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.TabIndex = 87;
            // 
            // pnlReversion
            // 
            this.pnlReversion.Controls.Add(this.panelControl12);
            this.pnlReversion.Controls.Add(this.panelControl13);
            this.pnlReversion.Controls.Add(this.panelControl14);
            this.pnlReversion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReversion.Name = "pnlReversion";
            this.pnlReversion.TabIndex = 88;
            this.pnlReversion.Visible = false;
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.xtraTabControl6);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.TabIndex = 89;
            // 
            // xtraTabControl6
            // 
            this.xtraTabControl6.Controls.Add(this.xtraTabPage6);
            this.xtraTabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl6.Name = "xtraTabControl6";
            this.xtraTabControl6.TabIndex = 90;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.layoutControl6);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Text = "Reversión";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.TabIndex = 92;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.TextVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem30, this.layoutControlItem29 });
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Control = this.gCtrlHRevG;
            this.layoutControlItem30.Text = "Transacciones de la jornada";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(160, 20);
            // 
            // gCtrlHRevG
            // 
            this.gCtrlHRevG.MainView = this.gCtrlHRevS;
            this.gCtrlHRevG.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gCtrlHRevS });
            this.gCtrlHRevG.Name = "gCtrlHRevG";
            this.gCtrlHRevG.Size = new System.Drawing.Size(600, 320);
            this.gCtrlHRevG.TabIndex = 93;
            // 
            // gCtrlHRevS
            // 
            this.gCtrlHRevS.GridControl = this.gCtrlHRevG;
            this.gCtrlHRevS.Name = "gCtrlHRevS";
            this.gCtrlHRevS.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Control = this.btnReversarPago;
            this.layoutControlItem29.TextVisible = false;
            // 
            // btnReversarPago
            // 
            this.btnReversarPago.Name = "btnReversarPago";
            this.btnReversarPago.Size = new System.Drawing.Size(160, 40);
            this.btnReversarPago.TabIndex = 94;
            this.btnReversarPago.Text = "Reversar";
            // 
            // panelControl13
            // 
            this.panelControl13.Controls.Add(this.gridControl6);
            this.panelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.TabIndex = 95;
            this.panelControl13.Visible = false;
            // 
            // gridControl6
            // 
            this.gridControl6.MainView = this.gridView9;
            this.gridControl6.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView9 });
            this.gridControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl6.Name = "gridControl6";
            this.gridControl6.TabIndex = 96;
            // 
            // gridView9
            // 
            this.gridView9.GridControl = this.gridControl6;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsBehavior.Editable = false;
            // 
            // panelControl14
            // 
            this.panelControl14.Controls.Add(this.crystalReportViewer2);
            this.panelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl14.Name = "panelControl14";
            this.panelControl14.TabIndex = 97;
            this.panelControl14.Visible = false;
            // 
            // crystalReportViewer2
            // 
            this.crystalReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.TabIndex = 98;
            // 
            // pnlAgua
            // 
            this.pnlAgua.Controls.Add(this.panel3);
            this.pnlAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAgua.Name = "pnlAgua";
            this.pnlAgua.TabIndex = 99;
            this.pnlAgua.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnAgua_Area);
            this.panel3.Controls.Add(this.panelControl5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 100;
            // 
            // pnAgua_Area
            // 
            this.pnAgua_Area.Controls.Add(this.xtraTabControl2);
            this.pnAgua_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAgua_Area.Name = "pnAgua_Area";
            this.pnAgua_Area.TabIndex = 101;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Controls.Add(this.xtraTabPage1);
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.TabIndex = 102;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Servicios";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.TabIndex = 104;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem2, this.layoutControlItem12, this.layoutControlItem4, this.layoutControlItem8, this.layoutControlItem14, this.layoutControlItem11, this.layoutControlItem9, this.layoutControlItem15 });
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Control = this.cBoxAgua_Llave;
            this.layoutControlItem2.Text = "Tipo de llave";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(160, 20);
            // 
            // cBoxAgua_Llave
            // 
            this.cBoxAgua_Llave.Name = "cBoxAgua_Llave";
            this.cBoxAgua_Llave.Size = new System.Drawing.Size(300, 26);
            this.cBoxAgua_Llave.TabIndex = 105;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Control = this.txtLlave;
            this.layoutControlItem12.Text = "Llave";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtLlave
            // 
            this.txtLlave.Name = "txtLlave";
            this.txtLlave.Size = new System.Drawing.Size(300, 26);
            this.txtLlave.TabIndex = 106;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Control = this.btnConsAgua;
            this.layoutControlItem4.TextVisible = false;
            // 
            // btnConsAgua
            // 
            this.btnConsAgua.Name = "btnConsAgua";
            this.btnConsAgua.Size = new System.Drawing.Size(150, 36);
            this.btnConsAgua.TabIndex = 107;
            this.btnConsAgua.Text = "Consultar";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Control = this.gridCtrlAguaPend;
            this.layoutControlItem8.TextVisible = false;
            // 
            // gridCtrlAguaPend
            // 
            this.gridCtrlAguaPend.MainView = this.gridView1;
            this.gridCtrlAguaPend.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridCtrlAguaPend.Name = "gridCtrlAguaPend";
            this.gridCtrlAguaPend.Size = new System.Drawing.Size(600, 200);
            this.gridCtrlAguaPend.TabIndex = 108;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridCtrlAguaPend;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Control = this.txtNombClient;
            this.layoutControlItem14.Text = "Cliente";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtNombClient
            // 
            this.txtNombClient.Name = "txtNombClient";
            this.txtNombClient.Size = new System.Drawing.Size(300, 26);
            this.txtNombClient.TabIndex = 109;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Control = this.txtmoneda;
            this.layoutControlItem11.Text = "Moneda";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtmoneda
            // 
            this.txtmoneda.Name = "txtmoneda";
            this.txtmoneda.Size = new System.Drawing.Size(300, 26);
            this.txtmoneda.TabIndex = 110;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Control = this.txtICEMES;
            this.layoutControlItem9.Text = "Mes";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtICEMES
            // 
            this.txtICEMES.Name = "txtICEMES";
            this.txtICEMES.Size = new System.Drawing.Size(300, 26);
            this.txtICEMES.TabIndex = 111;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Control = this.txtmonto;
            this.layoutControlItem15.Text = "Monto";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtmonto
            // 
            this.txtmonto.Name = "txtmonto";
            this.txtmonto.Size = new System.Drawing.Size(300, 26);
            this.txtmonto.TabIndex = 112;
            // 
            // panelControl5
            // 
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.TabIndex = 113;
            this.panelControl5.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.TabIndex = 114;
            this.panelControl1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelControl2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 115;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.xtraTabControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.TabIndex = 116;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Controls.Add(this.xtraTabPage2);
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabIndex = 117;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.layoutControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Servicios";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.TabIndex = 119;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem10, this.layoutControlItem13, this.layoutControlItem16 });
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Control = this.comboBox1;
            this.layoutControlItem1.TextVisible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(300, 26);
            this.comboBox1.TabIndex = 120;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Control = this.textBox5;
            this.layoutControlItem3.TextVisible = false;
            // 
            // textBox5
            // 
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(300, 26);
            this.textBox5.TabIndex = 121;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Control = this.simpleButton1;
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(150, 36);
            this.simpleButton1.TabIndex = 122;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Control = this.gridControl1;
            this.layoutControlItem6.TextVisible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView3;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView3 });
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(600, 200);
            this.gridControl1.TabIndex = 123;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridControl1;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Control = this.textBox1;
            this.layoutControlItem7.TextVisible = false;
            // 
            // textBox1
            // 
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 26);
            this.textBox1.TabIndex = 124;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Control = this.textBox2;
            this.layoutControlItem10.TextVisible = false;
            // 
            // textBox2
            // 
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(300, 26);
            this.textBox2.TabIndex = 125;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Control = this.textBox3;
            this.layoutControlItem13.TextVisible = false;
            // 
            // textBox3
            // 
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(300, 26);
            this.textBox3.TabIndex = 126;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Control = this.textBox4;
            this.layoutControlItem16.TextVisible = false;
            // 
            // textBox4
            // 
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(300, 26);
            this.textBox4.TabIndex = 127;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridCtrlAgua);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.TabIndex = 128;
            this.panelControl3.Visible = false;
            // 
            // gridCtrlAgua
            // 
            this.gridCtrlAgua.MainView = this.gridView2;
            this.gridCtrlAgua.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridCtrlAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlAgua.Name = "gridCtrlAgua";
            this.gridCtrlAgua.TabIndex = 129;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridCtrlAgua;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.Editable = false;
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.CRVAgua);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.TabIndex = 130;
            this.panelControl6.Visible = false;
            // 
            // CRVAgua
            // 
            this.CRVAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRVAgua.Name = "CRVAgua";
            this.CRVAgua.TabIndex = 131;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelControl4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 132;
            this.panel4.Visible = false;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.xtraTabControl3);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.TabIndex = 133;
            // 
            // xtraTabControl3
            // 
            this.xtraTabControl3.Controls.Add(this.xtraTabPage3);
            this.xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.TabIndex = 134;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.layoutControl3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Reversión";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.TabIndex = 136;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.TextVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem22, this.layoutControlItem19 });
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Control = this.gCtrlHRev;
            this.layoutControlItem22.TextVisible = false;
            // 
            // gCtrlHRev
            // 
            this.gCtrlHRev.MainView = this.gridView4;
            this.gCtrlHRev.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView4 });
            this.gCtrlHRev.Name = "gCtrlHRev";
            this.gCtrlHRev.Size = new System.Drawing.Size(600, 200);
            this.gCtrlHRev.TabIndex = 137;
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gCtrlHRev;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Control = this.sBtnRevP;
            this.layoutControlItem19.TextVisible = false;
            // 
            // sBtnRevP
            // 
            this.sBtnRevP.Name = "sBtnRevP";
            this.sBtnRevP.Size = new System.Drawing.Size(150, 36);
            this.sBtnRevP.TabIndex = 138;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.xtraTabControl4);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.TabIndex = 139;
            this.panelControl7.Visible = false;
            // 
            // xtraTabControl4
            // 
            this.xtraTabControl4.Controls.Add(this.xtraTabPage4);
            this.xtraTabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl4.Name = "xtraTabControl4";
            this.xtraTabControl4.TabIndex = 140;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.layoutControl4);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Text = "Detalle";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.TabIndex = 142;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.TextVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem18, this.layoutControlItem17 });
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Control = this.gridControl2;
            this.layoutControlItem18.TextVisible = false;
            // 
            // gridControl2
            // 
            this.gridControl2.MainView = this.gridView5;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView5 });
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(600, 200);
            this.gridControl2.TabIndex = 143;
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gridControl2;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.Editable = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Control = this.simpleButton2;
            this.layoutControlItem17.TextVisible = false;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(150, 36);
            this.simpleButton2.TabIndex = 144;
            // 
            // panelControl8
            // 
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.TabIndex = 145;
            this.panelControl8.Visible = false;
            // 
            // xtraTabControl7
            // 
            this.xtraTabControl7.Controls.Add(this.xtraTabPage8);
            this.xtraTabControl7.Controls.Add(this.xtraTabPage7);
            this.xtraTabControl7.Controls.Add(this.xtraTabPage10);
            this.xtraTabControl7.Controls.Add(this.xtraTabPage9);
            this.xtraTabControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl7.Name = "xtraTabControl7";
            this.xtraTabControl7.TabIndex = 146;
            this.xtraTabControl7.Visible = false;
            // 
            // xtraTabPage8
            // 
            this.xtraTabPage8.Controls.Add(this.layoutControl10);
            this.xtraTabPage8.Name = "xtraTabPage8";
            this.xtraTabPage8.Text = "Consulta";
            // 
            // layoutControl10
            // 
            this.layoutControl10.Root = this.layoutControlGroup12;
            this.layoutControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl10.Name = "layoutControl10";
            this.layoutControl10.TabIndex = 148;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.GroupBordersVisible = false;
            this.layoutControlGroup12.TextVisible = false;
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem69, this.layoutControlItem70, this.layoutControlItem71, this.layoutControlItem72 });
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Control = this.textBox10;
            this.layoutControlItem69.TextVisible = false;
            // 
            // textBox10
            // 
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(300, 26);
            this.textBox10.TabIndex = 149;
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Control = this.textBox11;
            this.layoutControlItem70.TextVisible = false;
            // 
            // textBox11
            // 
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(300, 26);
            this.textBox11.TabIndex = 150;
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Control = this.textBox12;
            this.layoutControlItem71.TextVisible = false;
            // 
            // textBox12
            // 
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(300, 26);
            this.textBox12.TabIndex = 151;
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Control = this.gridControl3;
            this.layoutControlItem72.TextVisible = false;
            // 
            // gridControl3
            // 
            this.gridControl3.MainView = this.gridView6;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView6 });
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(600, 200);
            this.gridControl3.TabIndex = 152;
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gridControl3;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsBehavior.Editable = false;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.layoutControl9);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.Text = "Pago";
            // 
            // layoutControl9
            // 
            this.layoutControl9.Root = this.layoutControlGroup11;
            this.layoutControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl9.Name = "layoutControl9";
            this.layoutControl9.TabIndex = 154;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.GroupBordersVisible = false;
            this.layoutControlGroup11.TextVisible = false;
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem68, this.layoutControlItem67, this.layoutControlItem66, this.layoutControlItem65, this.layoutControlItem64, this.layoutControlItem63, this.layoutControlItem24 });
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Control = this.textBox6;
            this.layoutControlItem68.TextVisible = false;
            // 
            // textBox6
            // 
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(300, 26);
            this.textBox6.TabIndex = 155;
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Control = this.textBox7;
            this.layoutControlItem67.TextVisible = false;
            // 
            // textBox7
            // 
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(300, 26);
            this.textBox7.TabIndex = 156;
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Control = this.comboBox2;
            this.layoutControlItem66.TextVisible = false;
            // 
            // comboBox2
            // 
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(300, 26);
            this.comboBox2.TabIndex = 157;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Control = this.comboBox3;
            this.layoutControlItem65.TextVisible = false;
            // 
            // comboBox3
            // 
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(300, 26);
            this.comboBox3.TabIndex = 158;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Control = this.textBox8;
            this.layoutControlItem64.TextVisible = false;
            // 
            // textBox8
            // 
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(300, 26);
            this.textBox8.TabIndex = 159;
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Control = this.comboBox4;
            this.layoutControlItem63.TextVisible = false;
            // 
            // comboBox4
            // 
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(300, 26);
            this.comboBox4.TabIndex = 160;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Control = this.textBox9;
            this.layoutControlItem24.TextVisible = false;
            // 
            // textBox9
            // 
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(300, 26);
            this.textBox9.TabIndex = 161;
            // 
            // xtraTabPage10
            // 
            this.xtraTabPage10.Controls.Add(this.layoutControl12);
            this.xtraTabPage10.Name = "xtraTabPage10";
            this.xtraTabPage10.Text = "Consulta";
            // 
            // layoutControl12
            // 
            this.layoutControl12.Root = this.layoutControlGroup14;
            this.layoutControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl12.Name = "layoutControl12";
            this.layoutControl12.TabIndex = 163;
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.Name = "layoutControlGroup14";
            this.layoutControlGroup14.GroupBordersVisible = false;
            this.layoutControlGroup14.TextVisible = false;
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem79, this.layoutControlItem80, this.layoutControlItem81, this.layoutControlItem82 });
            // 
            // layoutControlItem79
            // 
            this.layoutControlItem79.Name = "layoutControlItem79";
            this.layoutControlItem79.Control = this.textBox17;
            this.layoutControlItem79.TextVisible = false;
            // 
            // textBox17
            // 
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(300, 26);
            this.textBox17.TabIndex = 164;
            // 
            // layoutControlItem80
            // 
            this.layoutControlItem80.Name = "layoutControlItem80";
            this.layoutControlItem80.Control = this.textBox18;
            this.layoutControlItem80.TextVisible = false;
            // 
            // textBox18
            // 
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(300, 26);
            this.textBox18.TabIndex = 165;
            // 
            // layoutControlItem81
            // 
            this.layoutControlItem81.Name = "layoutControlItem81";
            this.layoutControlItem81.Control = this.textBox19;
            this.layoutControlItem81.TextVisible = false;
            // 
            // textBox19
            // 
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(300, 26);
            this.textBox19.TabIndex = 166;
            // 
            // layoutControlItem82
            // 
            this.layoutControlItem82.Name = "layoutControlItem82";
            this.layoutControlItem82.Control = this.gridControl4;
            this.layoutControlItem82.TextVisible = false;
            // 
            // gridControl4
            // 
            this.gridControl4.MainView = this.gridView7;
            this.gridControl4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView7 });
            this.gridControl4.Name = "gridControl4";
            this.gridControl4.Size = new System.Drawing.Size(600, 200);
            this.gridControl4.TabIndex = 167;
            // 
            // gridView7
            // 
            this.gridView7.GridControl = this.gridControl4;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsBehavior.Editable = false;
            // 
            // xtraTabPage9
            // 
            this.xtraTabPage9.Controls.Add(this.layoutControl11);
            this.xtraTabPage9.Name = "xtraTabPage9";
            this.xtraTabPage9.Text = "Pago";
            // 
            // layoutControl11
            // 
            this.layoutControl11.Root = this.layoutControlGroup13;
            this.layoutControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl11.Name = "layoutControl11";
            this.layoutControl11.TabIndex = 169;
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.GroupBordersVisible = false;
            this.layoutControlGroup13.TextVisible = false;
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem62, this.layoutControlItem73, this.layoutControlItem74, this.layoutControlItem75, this.layoutControlItem76, this.layoutControlItem77, this.layoutControlItem78 });
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Control = this.textBox16;
            this.layoutControlItem62.TextVisible = false;
            // 
            // textBox16
            // 
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(300, 26);
            this.textBox16.TabIndex = 170;
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Control = this.comboBox7;
            this.layoutControlItem73.TextVisible = false;
            // 
            // comboBox7
            // 
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(300, 26);
            this.comboBox7.TabIndex = 171;
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Control = this.textBox15;
            this.layoutControlItem74.TextVisible = false;
            // 
            // textBox15
            // 
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(300, 26);
            this.textBox15.TabIndex = 172;
            // 
            // layoutControlItem75
            // 
            this.layoutControlItem75.Name = "layoutControlItem75";
            this.layoutControlItem75.Control = this.comboBox6;
            this.layoutControlItem75.TextVisible = false;
            // 
            // comboBox6
            // 
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(300, 26);
            this.comboBox6.TabIndex = 173;
            // 
            // layoutControlItem76
            // 
            this.layoutControlItem76.Name = "layoutControlItem76";
            this.layoutControlItem76.Control = this.comboBox5;
            this.layoutControlItem76.TextVisible = false;
            // 
            // comboBox5
            // 
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(300, 26);
            this.comboBox5.TabIndex = 174;
            // 
            // layoutControlItem77
            // 
            this.layoutControlItem77.Name = "layoutControlItem77";
            this.layoutControlItem77.Control = this.textBox14;
            this.layoutControlItem77.TextVisible = false;
            // 
            // textBox14
            // 
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(300, 26);
            this.textBox14.TabIndex = 175;
            // 
            // layoutControlItem78
            // 
            this.layoutControlItem78.Name = "layoutControlItem78";
            this.layoutControlItem78.Control = this.textBox13;
            this.layoutControlItem78.TextVisible = false;
            // 
            // textBox13
            // 
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(300, 26);
            this.textBox13.TabIndex = 176;
            // 
            // FrmRapibac
            // 
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelControl15);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.panel8);
            this.KeyPreview = true;
            this.Name = "FrmRapibac";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RapiBAC";
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.layoutControlGroup17.Name = "layoutControlGroup17";
            this.layoutControlGroup18.Name = "layoutControlGroup18";
            this.layoutControlGroup20.Name = "layoutControlGroup20";
            this.layoutControlGroup22.Name = "layoutControlGroup22";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRapibac_KeyDown);
            this.Load += new System.EventHandler(this.FrmRapibac_Load);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            this.btnDepositar.Click += new System.EventHandler(this.btnDepositar_Click);
            this.btnRecargar.Click += new System.EventHandler(this.btnRecargar_Click);
            this.btnReversarPago.Click += new System.EventHandler(this.btnReversarPago_Click);
            this.textBoxCancelaCon.TextChanged += new System.EventHandler(this.cancelaConChangetxt);
            this.cboConsultaBac.SelectedIndexChanged += new System.EventHandler(this.cboConsultaBac_SelectedIndexChanged);
            this.cboConvBac.EditValueChanged += new System.EventHandler(this.cboConvBac_SelectedIndexChanged);
            this.cboEmpBac.EditValueChanged += new System.EventHandler(this.cboEmpBac_SelectedIndexChanged);
            this.textPagaRetiros.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.eventoPagoKeyPress);
            this.textBoxCancelaCon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPressCancelaCon);
            this.textMontoDepositar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keyPressMoney);
            this.textPagaRetiros.TextChanged += new System.EventHandler(this.mCambioMonto);
            this.cbxMonedaRetiro.SelectedIndexChanged += new System.EventHandler(this.mCambioMonto);
            this.sBtnBac_Reimp.Click += new System.EventHandler(this.sBtnBac_Reimp_Click);
            this.sBtnConsultarBac.Click += new System.EventHandler(this.sBtnConsultarBac_Click);
            this.sBtnEnviar.Click += new System.EventHandler(this.sBtnEnviar_Click);
            this.sBtnRepBac.Click += new System.EventHandler(this.sBtnRepBac_Click);
            this.sBtnRevBac.Click += new System.EventHandler(this.sBtnRevBac_Click);
            this.sbtnImprimir.Click += new System.EventHandler(this.sbtnImprimir_Click);
            this.sbtnPagar.Click += new System.EventHandler(this.sbtnPagar_Click);
            this.sbtnRevisarPagoBac.Click += new System.EventHandler(this.sbtnRevisarPagoBac_Click);
            this.cbxMoneda.SelectionChangeCommitted += new System.EventHandler(this.selectCommitConvers);
            this.simplebtnRetirar.Click += new System.EventHandler(this.simplebtnRetirar_Click);
            this.textEdicion.TextChanged += new System.EventHandler(this.textEdicion_TextChanged);
            this.textMontoDepositar.TextChanged += new System.EventHandler(this.textMontoDepositar_TextChanged);
            this.textEdicion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vvalidaCaracKep);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Pause in milliseconds around each PRINT-DOS print, read from C_BAC; static, as the print
        /// routine that waits on it is.
        /// </summary>
        private static int vtiempo;
    }
}
