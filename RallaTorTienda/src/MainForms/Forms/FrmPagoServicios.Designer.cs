namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmPagoServicios
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.iCImagenes = new DevExpress.Utils.ImageCollection(this.components);
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeclado = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.btnInforme = new DevExpress.XtraEditors.SimpleButton();
            this.btnArqRecarga = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRecNic = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPagar = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecargar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.PNSUBMENU = new DevExpress.XtraEditors.PanelControl();
            this.btnTelefonia = new DevExpress.XtraEditors.SimpleButton();
            this.btnAgua = new DevExpress.XtraEditors.SimpleButton();
            this.btnClaroNic = new DevExpress.XtraEditors.SimpleButton();
            this.btnWestUnion = new DevExpress.XtraEditors.SimpleButton();
            this.btnRapiBAC = new DevExpress.XtraEditors.SimpleButton();
            this.btnMarchamos = new DevExpress.XtraEditors.SimpleButton();
            this.btnCNFL = new DevExpress.XtraEditors.SimpleButton();
            this.btnAyA = new DevExpress.XtraEditors.SimpleButton();
            this.btnDHL = new DevExpress.XtraEditors.SimpleButton();
            this.btnDavivienda = new DevExpress.XtraEditors.SimpleButton();
            this.PnlFondo = new System.Windows.Forms.Panel();
            this.pnlTelefonia = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pnlProveedor = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxProveedor = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxServ = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnArea = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pgGenerales = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txteNumTel = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txteMonto = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnCReportes = new DevExpress.XtraEditors.PanelControl();
            this.GridCRepJorn = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnReporte = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlAgua = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxAgua_Inst = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxAgua_Conv = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnRepAgua = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnAgua_Reimp = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRev = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRevisarPago = new DevExpress.XtraEditors.SimpleButton();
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
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtNombClient = new System.Windows.Forms.TextBox();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtmoneda = new System.Windows.Forms.TextBox();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtICEMES = new System.Windows.Forms.TextBox();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtmonto = new System.Windows.Forms.TextBox();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.gridCtrlAgua = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.CRVAgua = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl3 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gCtrlHRev = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sBtnRevP = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlClaroNic = new DevExpress.XtraEditors.PanelControl();
            this.pnlTitulo2 = new System.Windows.Forms.Panel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pnlCtrlBtnsRecNic = new DevExpress.XtraEditors.PanelControl();
            this.sBtnRepRecNic = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnReimpRecNic = new DevExpress.XtraEditors.SimpleButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelControl13 = new DevExpress.XtraEditors.PanelControl();
            this.tabCtrlRecNic = new System.Windows.Forms.TabControl();
            this.tabPagColones = new System.Windows.Forms.TabPage();
            this.xtraTabControl4 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl4 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txttelNicCol = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtnumCliNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtPagaCnCol = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMontDoldispNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtMontRecDolNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtvueltoColNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabPagDolares = new System.Windows.Forms.TabPage();
            this.xtraTabControl6 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txttelnicdol = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtnumClidolNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtpagDolNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtrecDolDolNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txtVueltColDolNic = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl11 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl12 = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer3 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlWesternUnion = new DevExpress.XtraEditors.PanelControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl10 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnEnvioWU = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnComprWU = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnReimpWU = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnRepWU = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWU = new System.Windows.Forms.Panel();
            this.xtraTabControl5 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.pnlCntrolEnvioWU = new DevExpress.XtraEditors.PanelControl();
            this.webBrwsr = new System.Windows.Forms.WebBrowser();
            this.pnlControlCompWU = new DevExpress.XtraEditors.PanelControl();
            this.gdCtrlWUEnvio = new DevExpress.XtraGrid.GridControl();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sBtnCompEnvioWU = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCompPagoWU = new DevExpress.XtraEditors.SimpleButton();
            this.gdCtrlWUPago = new DevExpress.XtraGrid.GridControl();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlControlReimpWU = new DevExpress.XtraEditors.PanelControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            DevExpress.XtraLayout.LayoutControlItem lciReimpWU = new DevExpress.XtraLayout.LayoutControlItem();
            this.gdCtlReimpWU = new DevExpress.XtraGrid.GridControl();
            this.gridView9 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl16 = new DevExpress.XtraEditors.PanelControl();
            this.crystalReportViewer4 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(100, 40);
            this.pnCaption.TabIndex = 1;
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.TabIndex = 2;
            this.lbCaption.Text = "Pago de Servicios";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnRecargar);
            this.pnButtons.Controls.Add(this.sbtnPagar);
            this.pnButtons.Controls.Add(this.sBtnRecNic);
            this.pnButtons.Controls.Add(this.btnArqRecarga);
            this.pnButtons.Controls.Add(this.btnInforme);
            this.pnButtons.Controls.Add(this.sbtnImprimir);
            this.pnButtons.Controls.Add(this.btnTeclado);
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
            this.btnCancelar.Size = new System.Drawing.Size(120, 45);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Salir";
            // 
            // btnTeclado
            // 
            this.btnTeclado.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new System.Drawing.Size(120, 45);
            this.btnTeclado.TabIndex = 5;
            this.btnTeclado.Text = "Teclado";
            // 
            // sbtnImprimir
            // 
            this.sbtnImprimir.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnImprimir.Name = "sbtnImprimir";
            this.sbtnImprimir.Size = new System.Drawing.Size(120, 45);
            this.sbtnImprimir.TabIndex = 6;
            this.sbtnImprimir.Text = "Imprimir";
            this.sbtnImprimir.Visible = false;
            // 
            // btnInforme
            // 
            this.btnInforme.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInforme.Name = "btnInforme";
            this.btnInforme.Size = new System.Drawing.Size(120, 45);
            this.btnInforme.TabIndex = 7;
            this.btnInforme.Text = "Reimprimir";
            // 
            // btnArqRecarga
            // 
            this.btnArqRecarga.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnArqRecarga.Name = "btnArqRecarga";
            this.btnArqRecarga.Size = new System.Drawing.Size(140, 45);
            this.btnArqRecarga.TabIndex = 8;
            this.btnArqRecarga.Text = "Arqueo recargas";
            // 
            // sBtnRecNic
            // 
            this.sBtnRecNic.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnRecNic.Name = "sBtnRecNic";
            this.sBtnRecNic.Size = new System.Drawing.Size(130, 45);
            this.sBtnRecNic.TabIndex = 9;
            this.sBtnRecNic.Text = "Recargar NIC";
            this.sBtnRecNic.Visible = false;
            // 
            // sbtnPagar
            // 
            this.sbtnPagar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnPagar.Name = "sbtnPagar";
            this.sbtnPagar.Size = new System.Drawing.Size(120, 45);
            this.sbtnPagar.TabIndex = 10;
            this.sbtnPagar.Text = "Pagar";
            this.sbtnPagar.Visible = false;
            // 
            // btnRecargar
            // 
            this.btnRecargar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRecargar.Name = "btnRecargar";
            this.btnRecargar.Size = new System.Drawing.Size(120, 45);
            this.btnRecargar.TabIndex = 11;
            this.btnRecargar.Text = "Recargar";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.PNSUBMENU);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(170, 100);
            this.panelControl1.TabIndex = 12;
            // 
            // PNSUBMENU
            // 
            this.PNSUBMENU.Controls.Add(this.btnDavivienda);
            this.PNSUBMENU.Controls.Add(this.btnDHL);
            this.PNSUBMENU.Controls.Add(this.btnAyA);
            this.PNSUBMENU.Controls.Add(this.btnCNFL);
            this.PNSUBMENU.Controls.Add(this.btnMarchamos);
            this.PNSUBMENU.Controls.Add(this.btnRapiBAC);
            this.PNSUBMENU.Controls.Add(this.btnWestUnion);
            this.PNSUBMENU.Controls.Add(this.btnClaroNic);
            this.PNSUBMENU.Controls.Add(this.btnAgua);
            this.PNSUBMENU.Controls.Add(this.btnTelefonia);
            this.PNSUBMENU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNSUBMENU.Name = "PNSUBMENU";
            this.PNSUBMENU.TabIndex = 13;
            // 
            // btnTelefonia
            // 
            this.btnTelefonia.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTelefonia.Name = "btnTelefonia";
            this.btnTelefonia.Size = new System.Drawing.Size(140, 45);
            this.btnTelefonia.TabIndex = 14;
            this.btnTelefonia.Text = "Telefonía";
            // 
            // btnAgua
            // 
            this.btnAgua.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAgua.Name = "btnAgua";
            this.btnAgua.Size = new System.Drawing.Size(140, 45);
            this.btnAgua.TabIndex = 15;
            this.btnAgua.Text = "Servicios BN";
            // 
            // btnClaroNic
            // 
            this.btnClaroNic.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnClaroNic.Name = "btnClaroNic";
            this.btnClaroNic.Size = new System.Drawing.Size(140, 45);
            this.btnClaroNic.TabIndex = 16;
            this.btnClaroNic.Text = "Recargas Nicaragua";
            // 
            // btnWestUnion
            // 
            this.btnWestUnion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnWestUnion.Name = "btnWestUnion";
            this.btnWestUnion.Size = new System.Drawing.Size(140, 45);
            this.btnWestUnion.TabIndex = 17;
            this.btnWestUnion.Text = "Western Union";
            // 
            // btnRapiBAC
            // 
            this.btnRapiBAC.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRapiBAC.Name = "btnRapiBAC";
            this.btnRapiBAC.Size = new System.Drawing.Size(140, 45);
            this.btnRapiBAC.TabIndex = 18;
            this.btnRapiBAC.Text = "RapiBAC";
            // 
            // btnMarchamos
            // 
            this.btnMarchamos.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMarchamos.Name = "btnMarchamos";
            this.btnMarchamos.Size = new System.Drawing.Size(140, 45);
            this.btnMarchamos.TabIndex = 19;
            this.btnMarchamos.Text = "Marchamos";
            // 
            // btnCNFL
            // 
            this.btnCNFL.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnCNFL.Name = "btnCNFL";
            this.btnCNFL.Size = new System.Drawing.Size(140, 45);
            this.btnCNFL.TabIndex = 20;
            this.btnCNFL.Text = "CNFL";
            // 
            // btnAyA
            // 
            this.btnAyA.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAyA.Name = "btnAyA";
            this.btnAyA.Size = new System.Drawing.Size(140, 45);
            this.btnAyA.TabIndex = 21;
            this.btnAyA.Text = "AyA";
            // 
            // btnDHL
            // 
            this.btnDHL.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDHL.Name = "btnDHL";
            this.btnDHL.Size = new System.Drawing.Size(140, 45);
            this.btnDHL.TabIndex = 22;
            this.btnDHL.Text = "DHL";
            // 
            // btnDavivienda
            // 
            this.btnDavivienda.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDavivienda.Name = "btnDavivienda";
            this.btnDavivienda.Size = new System.Drawing.Size(140, 45);
            this.btnDavivienda.TabIndex = 23;
            this.btnDavivienda.Text = "Davivienda";
            // 
            // PnlFondo
            // 
            this.PnlFondo.Controls.Add(this.pnlTelefonia);
            this.PnlFondo.Controls.Add(this.pnlAgua);
            this.PnlFondo.Controls.Add(this.pnlClaroNic);
            this.PnlFondo.Controls.Add(this.pnlWesternUnion);
            this.PnlFondo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlFondo.Name = "PnlFondo";
            this.PnlFondo.TabIndex = 24;
            // 
            // pnlTelefonia
            // 
            this.pnlTelefonia.Controls.Add(this.panel1);
            this.pnlTelefonia.Controls.Add(this.panelControl2);
            this.pnlTelefonia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTelefonia.Name = "pnlTelefonia";
            this.pnlTelefonia.TabIndex = 25;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pnlProveedor);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(100, 50);
            this.panelControl2.TabIndex = 26;
            // 
            // pnlProveedor
            // 
            this.pnlProveedor.Controls.Add(this.iCBoxServ);
            this.pnlProveedor.Controls.Add(this.labelControl2);
            this.pnlProveedor.Controls.Add(this.iCBoxProveedor);
            this.pnlProveedor.Controls.Add(this.labelControl1);
            this.pnlProveedor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProveedor.Name = "pnlProveedor";
            this.pnlProveedor.TabIndex = 27;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "Proveedor";
            this.labelControl1.AutoSize = true;
            // 
            // iCBoxProveedor
            // 
            this.iCBoxProveedor.Location = new System.Drawing.Point(90, 10);
            this.iCBoxProveedor.Name = "iCBoxProveedor";
            this.iCBoxProveedor.Size = new System.Drawing.Size(260, 26);
            this.iCBoxProveedor.TabIndex = 29;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(370, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "Servicio";
            this.labelControl2.AutoSize = true;
            // 
            // iCBoxServ
            // 
            this.iCBoxServ.Location = new System.Drawing.Point(440, 10);
            this.iCBoxServ.Name = "iCBoxServ";
            this.iCBoxServ.Size = new System.Drawing.Size(260, 26);
            this.iCBoxServ.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnArea);
            this.panel1.Controls.Add(this.pnCReportes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 32;
            // 
            // pnArea
            // 
            this.pnArea.Controls.Add(this.xtraTabControl1);
            this.pnArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnArea.Name = "pnArea";
            this.pnArea.TabIndex = 33;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Controls.Add(this.pgGenerales);
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabIndex = 34;
            // 
            // pgGenerales
            // 
            this.pgGenerales.Controls.Add(this.layoutControl1);
            this.pgGenerales.Name = "pgGenerales";
            this.pgGenerales.Text = "Recarga";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.TabIndex = 36;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem7, this.layoutControlItem3, this.layoutControlItem10, this.layoutControlItem1 });
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Control = this.txteNumTel;
            this.layoutControlItem7.Text = "Número de teléfono";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txteNumTel
            // 
            this.txteNumTel.Name = "txteNumTel";
            this.txteNumTel.Size = new System.Drawing.Size(300, 26);
            this.txteNumTel.TabIndex = 37;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Control = this.txteMonto;
            this.layoutControlItem3.Text = "Monto";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txteMonto
            // 
            this.txteMonto.Name = "txteMonto";
            this.txteMonto.Size = new System.Drawing.Size(300, 26);
            this.txteMonto.TabIndex = 38;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem10.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem1.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // pnCReportes
            // 
            this.pnCReportes.Controls.Add(this.pnReporte);
            this.pnCReportes.Controls.Add(this.GridCRepJorn);
            this.pnCReportes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCReportes.Name = "pnCReportes";
            this.pnCReportes.TabIndex = 39;
            this.pnCReportes.Visible = false;
            // 
            // GridCRepJorn
            // 
            this.GridCRepJorn.MainView = this.gridView1;
            this.GridCRepJorn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.GridCRepJorn.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridCRepJorn.Name = "GridCRepJorn";
            this.GridCRepJorn.Size = new System.Drawing.Size(100, 220);
            this.GridCRepJorn.TabIndex = 40;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.GridCRepJorn;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            // 
            // pnReporte
            // 
            this.pnReporte.Controls.Add(this.crystalReportViewer1);
            this.pnReporte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReporte.Name = "pnReporte";
            this.pnReporte.TabIndex = 41;
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.TabIndex = 42;
            // 
            // pnlAgua
            // 
            this.pnlAgua.Controls.Add(this.panel3);
            this.pnlAgua.Controls.Add(this.panel4);
            this.pnlAgua.Controls.Add(this.panelControl4);
            this.pnlAgua.Controls.Add(this.panel2);
            this.pnlAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAgua.Name = "pnlAgua";
            this.pnlAgua.TabIndex = 43;
            this.pnlAgua.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.iCBoxAgua_Conv);
            this.panel2.Controls.Add(this.labelControl4);
            this.panel2.Controls.Add(this.iCBoxAgua_Inst);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 80);
            this.panel2.TabIndex = 44;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = "Institución";
            this.labelControl3.AutoSize = true;
            // 
            // iCBoxAgua_Inst
            // 
            this.iCBoxAgua_Inst.Location = new System.Drawing.Point(100, 10);
            this.iCBoxAgua_Inst.Name = "iCBoxAgua_Inst";
            this.iCBoxAgua_Inst.Size = new System.Drawing.Size(360, 26);
            this.iCBoxAgua_Inst.TabIndex = 46;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 47;
            this.labelControl4.Text = "Convenio";
            this.labelControl4.AutoSize = true;
            // 
            // iCBoxAgua_Conv
            // 
            this.iCBoxAgua_Conv.Location = new System.Drawing.Point(100, 44);
            this.iCBoxAgua_Conv.Name = "iCBoxAgua_Conv";
            this.iCBoxAgua_Conv.Size = new System.Drawing.Size(360, 26);
            this.iCBoxAgua_Conv.TabIndex = 48;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.sbtnRevisarPago);
            this.panelControl4.Controls.Add(this.sBtnRev);
            this.panelControl4.Controls.Add(this.sBtnAgua_Reimp);
            this.panelControl4.Controls.Add(this.sBtnRepAgua);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(100, 55);
            this.panelControl4.TabIndex = 49;
            // 
            // sBtnRepAgua
            // 
            this.sBtnRepAgua.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnRepAgua.Name = "sBtnRepAgua";
            this.sBtnRepAgua.Size = new System.Drawing.Size(140, 45);
            this.sBtnRepAgua.TabIndex = 50;
            this.sBtnRepAgua.Text = "Arqueo BN";
            // 
            // sBtnAgua_Reimp
            // 
            this.sBtnAgua_Reimp.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnAgua_Reimp.Name = "sBtnAgua_Reimp";
            this.sBtnAgua_Reimp.Size = new System.Drawing.Size(140, 45);
            this.sBtnAgua_Reimp.TabIndex = 51;
            this.sBtnAgua_Reimp.Text = "Reimprimir";
            // 
            // sBtnRev
            // 
            this.sBtnRev.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnRev.Name = "sBtnRev";
            this.sBtnRev.Size = new System.Drawing.Size(140, 45);
            this.sBtnRev.TabIndex = 52;
            this.sBtnRev.Text = "Reversar";
            // 
            // sbtnRevisarPago
            // 
            this.sbtnRevisarPago.Dock = System.Windows.Forms.DockStyle.Left;
            this.sbtnRevisarPago.Name = "sbtnRevisarPago";
            this.sbtnRevisarPago.Size = new System.Drawing.Size(140, 45);
            this.sbtnRevisarPago.TabIndex = 53;
            this.sbtnRevisarPago.Text = "Revisar pagos";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnAgua_Area);
            this.panel3.Controls.Add(this.panelControl5);
            this.panel3.Controls.Add(this.panelControl6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.TabIndex = 54;
            // 
            // pnAgua_Area
            // 
            this.pnAgua_Area.Controls.Add(this.xtraTabControl2);
            this.pnAgua_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAgua_Area.Name = "pnAgua_Area";
            this.pnAgua_Area.TabIndex = 55;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Controls.Add(this.xtraTabPage1);
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.TabIndex = 56;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layoutControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "Pago de servicios";
            // 
            // layoutControl2
            // 
            this.layoutControl2.Root = this.layoutControlGroup2;
            this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.TabIndex = 58;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem2, this.layoutControlItem12, this.layoutControlItem4, this.layoutControlItem8, this.layoutControlItem14, this.layoutControlItem11, this.layoutControlItem9, this.layoutControlItem15, this.layoutControlItem5, this.layoutControlItem6 });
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
            this.cBoxAgua_Llave.TabIndex = 59;
            this.cBoxAgua_Llave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
            this.txtLlave.TabIndex = 60;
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
            this.btnConsAgua.Size = new System.Drawing.Size(150, 40);
            this.btnConsAgua.TabIndex = 61;
            this.btnConsAgua.Text = "Consultar";
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Control = this.gridCtrlAguaPend;
            this.layoutControlItem8.Text = "Recibos pendientes";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(160, 20);
            // 
            // gridCtrlAguaPend
            // 
            this.gridCtrlAguaPend.MainView = this.gridView3;
            this.gridCtrlAguaPend.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView3 });
            this.gridCtrlAguaPend.Name = "gridCtrlAguaPend";
            this.gridCtrlAguaPend.Size = new System.Drawing.Size(600, 180);
            this.gridCtrlAguaPend.TabIndex = 62;
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.gridCtrlAguaPend;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.Editable = false;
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
            this.txtNombClient.TabIndex = 63;
            this.txtNombClient.ReadOnly = true;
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
            this.txtmoneda.TabIndex = 64;
            this.txtmoneda.ReadOnly = true;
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
            this.txtICEMES.TabIndex = 65;
            this.txtICEMES.ReadOnly = true;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Control = this.txtmonto;
            this.layoutControlItem15.Text = "Monto a pagar";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtmonto
            // 
            this.txtmonto.Name = "txtmonto";
            this.txtmonto.Size = new System.Drawing.Size(300, 26);
            this.txtmonto.TabIndex = 66;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.gridCtrlAgua);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.TabIndex = 67;
            this.panelControl5.Visible = false;
            // 
            // gridCtrlAgua
            // 
            this.gridCtrlAgua.MainView = this.gridView2;
            this.gridCtrlAgua.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView2 });
            this.gridCtrlAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCtrlAgua.Name = "gridCtrlAgua";
            this.gridCtrlAgua.TabIndex = 68;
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
            this.panelControl6.TabIndex = 69;
            this.panelControl6.Visible = false;
            // 
            // CRVAgua
            // 
            this.CRVAgua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRVAgua.Name = "CRVAgua";
            this.CRVAgua.TabIndex = 70;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelControl3);
            this.panel4.Controls.Add(this.panelControl7);
            this.panel4.Controls.Add(this.panelControl8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 71;
            this.panel4.Visible = false;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.xtraTabControl3);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.TabIndex = 72;
            // 
            // xtraTabControl3
            // 
            this.xtraTabControl3.Controls.Add(this.xtraTabPage2);
            this.xtraTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl3.Name = "xtraTabControl3";
            this.xtraTabControl3.TabIndex = 73;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.layoutControl3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "Reversión de pagos";
            // 
            // layoutControl3
            // 
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.TabIndex = 75;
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
            this.layoutControlItem22.Text = "Pagos de la jornada";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(160, 20);
            // 
            // gCtrlHRev
            // 
            this.gCtrlHRev.MainView = this.gridView4;
            this.gCtrlHRev.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView4 });
            this.gCtrlHRev.Name = "gCtrlHRev";
            this.gCtrlHRev.Size = new System.Drawing.Size(600, 300);
            this.gCtrlHRev.TabIndex = 76;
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
            this.sBtnRevP.Size = new System.Drawing.Size(200, 40);
            this.sBtnRevP.TabIndex = 77;
            this.sBtnRevP.Text = "Revisar / reversar";
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.gridControl2);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.TabIndex = 78;
            this.panelControl7.Visible = false;
            // 
            // gridControl2
            // 
            this.gridControl2.MainView = this.gridView5;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView5 });
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.TabIndex = 79;
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gridControl2;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.Editable = false;
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.crystalReportViewer2);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.TabIndex = 80;
            this.panelControl8.Visible = false;
            // 
            // crystalReportViewer2
            // 
            this.crystalReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.TabIndex = 81;
            // 
            // pnlClaroNic
            // 
            this.pnlClaroNic.Controls.Add(this.panel6);
            this.pnlClaroNic.Controls.Add(this.pnlCtrlBtnsRecNic);
            this.pnlClaroNic.Controls.Add(this.pnlTitulo2);
            this.pnlClaroNic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClaroNic.Name = "pnlClaroNic";
            this.pnlClaroNic.TabIndex = 82;
            this.pnlClaroNic.Visible = false;
            // 
            // pnlTitulo2
            // 
            this.pnlTitulo2.Controls.Add(this.labelControl5);
            this.pnlTitulo2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitulo2.Name = "pnlTitulo2";
            this.pnlTitulo2.Size = new System.Drawing.Size(100, 40);
            this.pnlTitulo2.TabIndex = 83;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 84;
            this.labelControl5.Text = "Recargas Claro Nicaragua";
            this.labelControl5.AutoSize = true;
            this.labelControl5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pnlCtrlBtnsRecNic
            // 
            this.pnlCtrlBtnsRecNic.Controls.Add(this.sBtnReimpRecNic);
            this.pnlCtrlBtnsRecNic.Controls.Add(this.sBtnRepRecNic);
            this.pnlCtrlBtnsRecNic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCtrlBtnsRecNic.Name = "pnlCtrlBtnsRecNic";
            this.pnlCtrlBtnsRecNic.Size = new System.Drawing.Size(100, 55);
            this.pnlCtrlBtnsRecNic.TabIndex = 85;
            // 
            // sBtnRepRecNic
            // 
            this.sBtnRepRecNic.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnRepRecNic.Name = "sBtnRepRecNic";
            this.sBtnRepRecNic.Size = new System.Drawing.Size(140, 45);
            this.sBtnRepRecNic.TabIndex = 86;
            this.sBtnRepRecNic.Text = "Arqueo NIC";
            // 
            // sBtnReimpRecNic
            // 
            this.sBtnReimpRecNic.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnReimpRecNic.Name = "sBtnReimpRecNic";
            this.sBtnReimpRecNic.Size = new System.Drawing.Size(140, 45);
            this.sBtnReimpRecNic.TabIndex = 87;
            this.sBtnReimpRecNic.Text = "Reimprimir";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panelControl13);
            this.panel6.Controls.Add(this.panelControl11);
            this.panel6.Controls.Add(this.panelControl12);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 88;
            // 
            // panelControl13
            // 
            this.panelControl13.Controls.Add(this.tabCtrlRecNic);
            this.panelControl13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl13.Name = "panelControl13";
            this.panelControl13.TabIndex = 89;
            // 
            // tabCtrlRecNic
            // 
            this.tabCtrlRecNic.Controls.Add(this.tabPagColones);
            this.tabCtrlRecNic.Controls.Add(this.tabPagDolares);
            this.tabCtrlRecNic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlRecNic.Name = "tabCtrlRecNic";
            this.tabCtrlRecNic.TabIndex = 90;
            // 
            // tabPagColones
            // 
            this.tabPagColones.Controls.Add(this.xtraTabControl4);
            this.tabPagColones.Name = "tabPagColones";
            this.tabPagColones.Text = "Colones";
            // 
            // xtraTabControl4
            // 
            this.xtraTabControl4.Controls.Add(this.xtraTabPage3);
            this.xtraTabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl4.Name = "xtraTabControl4";
            this.xtraTabControl4.TabIndex = 92;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.layoutControl4);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Text = "Pago en colones";
            // 
            // layoutControl4
            // 
            this.layoutControl4.Root = this.layoutControlGroup4;
            this.layoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl4.Name = "layoutControl4";
            this.layoutControl4.TabIndex = 94;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.TextVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem16, this.layoutControlItem13, this.layoutControlItem24, this.layoutControlItem21, this.layoutControlItem20, this.layoutControlItem25, this.layoutControlItem17, this.layoutControlItem18, this.layoutControlItem23 });
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Control = this.txttelNicCol;
            this.layoutControlItem16.Text = "Teléfono en Nicaragua";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txttelNicCol
            // 
            this.txttelNicCol.Name = "txttelNicCol";
            this.txttelNicCol.Size = new System.Drawing.Size(300, 26);
            this.txttelNicCol.TabIndex = 95;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Control = this.txtnumCliNic;
            this.layoutControlItem13.Text = "Teléfono del cliente";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtnumCliNic
            // 
            this.txtnumCliNic.Name = "txtnumCliNic";
            this.txtnumCliNic.Size = new System.Drawing.Size(300, 26);
            this.txtnumCliNic.TabIndex = 96;
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Control = this.txtPagaCnCol;
            this.layoutControlItem24.Text = "Paga con (colones)";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtPagaCnCol
            // 
            this.txtPagaCnCol.Name = "txtPagaCnCol";
            this.txtPagaCnCol.Size = new System.Drawing.Size(300, 26);
            this.txtPagaCnCol.TabIndex = 97;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Control = this.txtMontDoldispNic;
            this.layoutControlItem21.Text = "Dólares disponibles";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMontDoldispNic
            // 
            this.txtMontDoldispNic.Name = "txtMontDoldispNic";
            this.txtMontDoldispNic.Size = new System.Drawing.Size(300, 26);
            this.txtMontDoldispNic.TabIndex = 98;
            this.txtMontDoldispNic.Properties.ReadOnly = true;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Control = this.txtMontRecDolNic;
            this.layoutControlItem20.Text = "Recarga (dólares)";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtMontRecDolNic
            // 
            this.txtMontRecDolNic.Name = "txtMontRecDolNic";
            this.txtMontRecDolNic.Size = new System.Drawing.Size(300, 26);
            this.txtMontRecDolNic.TabIndex = 99;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Control = this.txtvueltoColNic;
            this.layoutControlItem25.Text = "Vuelto (colones)";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtvueltoColNic
            // 
            this.txtvueltoColNic.Name = "txtvueltoColNic";
            this.txtvueltoColNic.Size = new System.Drawing.Size(300, 26);
            this.txtvueltoColNic.TabIndex = 100;
            this.txtvueltoColNic.Properties.ReadOnly = true;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.TextVisible = false;
            this.layoutControlItem17.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem18.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.TextVisible = false;
            this.layoutControlItem23.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // tabPagDolares
            // 
            this.tabPagDolares.Controls.Add(this.xtraTabControl6);
            this.tabPagDolares.Name = "tabPagDolares";
            this.tabPagDolares.Text = "Dólares";
            // 
            // xtraTabControl6
            // 
            this.xtraTabControl6.Controls.Add(this.xtraTabPage5);
            this.xtraTabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl6.Name = "xtraTabControl6";
            this.xtraTabControl6.TabIndex = 102;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.layoutControl6);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Text = "Pago en dólares";
            // 
            // layoutControl6
            // 
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Name = "layoutControl6";
            this.layoutControl6.TabIndex = 104;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.TextVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem26, this.layoutControlItem27, this.layoutControlItem28, this.layoutControlItem30, this.layoutControlItem31, this.layoutControlItem32, this.layoutControlItem33 });
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Control = this.txttelnicdol;
            this.layoutControlItem26.Text = "Teléfono en Nicaragua";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txttelnicdol
            // 
            this.txttelnicdol.Name = "txttelnicdol";
            this.txttelnicdol.Size = new System.Drawing.Size(300, 26);
            this.txttelnicdol.TabIndex = 105;
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Control = this.txtnumClidolNic;
            this.layoutControlItem27.Text = "Teléfono del cliente";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtnumClidolNic
            // 
            this.txtnumClidolNic.Name = "txtnumClidolNic";
            this.txtnumClidolNic.Size = new System.Drawing.Size(300, 26);
            this.txtnumClidolNic.TabIndex = 106;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Control = this.txtpagDolNic;
            this.layoutControlItem28.Text = "Paga con (dólares)";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtpagDolNic
            // 
            this.txtpagDolNic.Name = "txtpagDolNic";
            this.txtpagDolNic.Size = new System.Drawing.Size(300, 26);
            this.txtpagDolNic.TabIndex = 107;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Control = this.txtrecDolDolNic;
            this.layoutControlItem30.Text = "Recarga (dólares)";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtrecDolDolNic
            // 
            this.txtrecDolDolNic.Name = "txtrecDolDolNic";
            this.txtrecDolDolNic.Size = new System.Drawing.Size(300, 26);
            this.txtrecDolDolNic.TabIndex = 108;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Control = this.txtVueltColDolNic;
            this.layoutControlItem31.Text = "Vuelto (colones)";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(160, 20);
            // 
            // txtVueltColDolNic
            // 
            this.txtVueltColDolNic.Name = "txtVueltColDolNic";
            this.txtVueltColDolNic.Size = new System.Drawing.Size(300, 26);
            this.txtVueltColDolNic.TabIndex = 109;
            this.txtVueltColDolNic.Properties.ReadOnly = true;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.TextVisible = false;
            this.layoutControlItem32.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.TextVisible = false;
            this.layoutControlItem33.Visibility = DevExpress.XtraLayout.LayoutVisibility.Never;
            // 
            // panelControl11
            // 
            this.panelControl11.Controls.Add(this.gridControl1);
            this.panelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl11.Name = "panelControl11";
            this.panelControl11.TabIndex = 110;
            this.panelControl11.Visible = false;
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView6 });
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.TabIndex = 111;
            // 
            // gridView6
            // 
            this.gridView6.GridControl = this.gridControl1;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsBehavior.Editable = false;
            // 
            // panelControl12
            // 
            this.panelControl12.Controls.Add(this.crystalReportViewer3);
            this.panelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl12.Name = "panelControl12";
            this.panelControl12.TabIndex = 112;
            this.panelControl12.Visible = false;
            // 
            // crystalReportViewer3
            // 
            this.crystalReportViewer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer3.Name = "crystalReportViewer3";
            this.crystalReportViewer3.TabIndex = 113;
            // 
            // pnlWesternUnion
            // 
            this.pnlWesternUnion.Controls.Add(this.pnlWU);
            this.pnlWesternUnion.Controls.Add(this.panelControl10);
            this.pnlWesternUnion.Controls.Add(this.panel5);
            this.pnlWesternUnion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWesternUnion.Name = "pnlWesternUnion";
            this.pnlWesternUnion.TabIndex = 114;
            this.pnlWesternUnion.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelControl6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(100, 40);
            this.panel5.TabIndex = 115;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 10);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 116;
            this.labelControl6.Text = "Western Union";
            this.labelControl6.AutoSize = true;
            this.labelControl6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // panelControl10
            // 
            this.panelControl10.Controls.Add(this.sBtnRepWU);
            this.panelControl10.Controls.Add(this.sBtnReimpWU);
            this.panelControl10.Controls.Add(this.sBtnComprWU);
            this.panelControl10.Controls.Add(this.sBtnEnvioWU);
            this.panelControl10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl10.Name = "panelControl10";
            this.panelControl10.Size = new System.Drawing.Size(100, 55);
            this.panelControl10.TabIndex = 117;
            // 
            // sBtnEnvioWU
            // 
            this.sBtnEnvioWU.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnEnvioWU.Name = "sBtnEnvioWU";
            this.sBtnEnvioWU.Size = new System.Drawing.Size(140, 45);
            this.sBtnEnvioWU.TabIndex = 118;
            this.sBtnEnvioWU.Text = "Envío";
            // 
            // sBtnComprWU
            // 
            this.sBtnComprWU.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnComprWU.Name = "sBtnComprWU";
            this.sBtnComprWU.Size = new System.Drawing.Size(140, 45);
            this.sBtnComprWU.TabIndex = 119;
            this.sBtnComprWU.Text = "Comprobantes";
            // 
            // sBtnReimpWU
            // 
            this.sBtnReimpWU.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnReimpWU.Name = "sBtnReimpWU";
            this.sBtnReimpWU.Size = new System.Drawing.Size(140, 45);
            this.sBtnReimpWU.TabIndex = 120;
            this.sBtnReimpWU.Text = "Reimprimir";
            // 
            // sBtnRepWU
            // 
            this.sBtnRepWU.Dock = System.Windows.Forms.DockStyle.Left;
            this.sBtnRepWU.Name = "sBtnRepWU";
            this.sBtnRepWU.Size = new System.Drawing.Size(140, 45);
            this.sBtnRepWU.TabIndex = 121;
            this.sBtnRepWU.Text = "Arqueo WU";
            // 
            // pnlWU
            // 
            this.pnlWU.Controls.Add(this.xtraTabControl5);
            this.pnlWU.Controls.Add(this.panelControl16);
            this.pnlWU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWU.Name = "pnlWU";
            this.pnlWU.TabIndex = 122;
            // 
            // xtraTabControl5
            // 
            this.xtraTabControl5.Controls.Add(this.xtraTabPage4);
            this.xtraTabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl5.Name = "xtraTabControl5";
            this.xtraTabControl5.TabIndex = 123;
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.pnlCntrolEnvioWU);
            this.xtraTabPage4.Controls.Add(this.pnlControlCompWU);
            this.xtraTabPage4.Controls.Add(this.pnlControlReimpWU);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Text = "Western Union";
            // 
            // pnlCntrolEnvioWU
            // 
            this.pnlCntrolEnvioWU.Controls.Add(this.webBrwsr);
            this.pnlCntrolEnvioWU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCntrolEnvioWU.Name = "pnlCntrolEnvioWU";
            this.pnlCntrolEnvioWU.TabIndex = 125;
            this.pnlCntrolEnvioWU.Visible = false;
            // 
            // webBrwsr
            // 
            this.webBrwsr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrwsr.Name = "webBrwsr";
            this.webBrwsr.TabIndex = 126;
            // 
            // pnlControlCompWU
            // 
            this.pnlControlCompWU.Controls.Add(this.gdCtrlWUPago);
            this.pnlControlCompWU.Controls.Add(this.sBtnCompPagoWU);
            this.pnlControlCompWU.Controls.Add(this.sBtnCompEnvioWU);
            this.pnlControlCompWU.Controls.Add(this.gdCtrlWUEnvio);
            this.pnlControlCompWU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControlCompWU.Name = "pnlControlCompWU";
            this.pnlControlCompWU.TabIndex = 127;
            this.pnlControlCompWU.Visible = false;
            // 
            // gdCtrlWUEnvio
            // 
            this.gdCtrlWUEnvio.MainView = this.gridView7;
            this.gdCtrlWUEnvio.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView7 });
            this.gdCtrlWUEnvio.Dock = System.Windows.Forms.DockStyle.Top;
            this.gdCtrlWUEnvio.Name = "gdCtrlWUEnvio";
            this.gdCtrlWUEnvio.Size = new System.Drawing.Size(100, 180);
            this.gdCtrlWUEnvio.TabIndex = 128;
            // 
            // gridView7
            // 
            this.gridView7.GridControl = this.gdCtrlWUEnvio;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsBehavior.Editable = false;
            // 
            // sBtnCompEnvioWU
            // 
            this.sBtnCompEnvioWU.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnCompEnvioWU.Name = "sBtnCompEnvioWU";
            this.sBtnCompEnvioWU.Size = new System.Drawing.Size(140, 40);
            this.sBtnCompEnvioWU.TabIndex = 129;
            this.sBtnCompEnvioWU.Text = "Facturar envío";
            // 
            // sBtnCompPagoWU
            // 
            this.sBtnCompPagoWU.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sBtnCompPagoWU.Name = "sBtnCompPagoWU";
            this.sBtnCompPagoWU.Size = new System.Drawing.Size(140, 40);
            this.sBtnCompPagoWU.TabIndex = 130;
            this.sBtnCompPagoWU.Text = "Facturar pago";
            // 
            // gdCtrlWUPago
            // 
            this.gdCtrlWUPago.MainView = this.gridView8;
            this.gdCtrlWUPago.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView8 });
            this.gdCtrlWUPago.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdCtrlWUPago.Name = "gdCtrlWUPago";
            this.gdCtrlWUPago.TabIndex = 131;
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.gdCtrlWUPago;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsBehavior.Editable = false;
            // 
            // pnlControlReimpWU
            // 
            this.pnlControlReimpWU.Controls.Add(this.layoutControl5);
            this.pnlControlReimpWU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControlReimpWU.Name = "pnlControlReimpWU";
            this.pnlControlReimpWU.TabIndex = 132;
            this.pnlControlReimpWU.Visible = false;
            // 
            // layoutControl5
            // 
            this.layoutControl5.Root = this.layoutControlGroup5;
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.TabIndex = 133;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.TextVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciReimpWU });
            // 
            // lciReimpWU
            // 
            lciReimpWU.Name = "lciReimpWU";
            lciReimpWU.Control = this.gdCtlReimpWU;
            lciReimpWU.TextVisible = false;
            // 
            // gdCtlReimpWU
            // 
            this.gdCtlReimpWU.MainView = this.gridView9;
            this.gdCtlReimpWU.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView9 });
            this.gdCtlReimpWU.Name = "gdCtlReimpWU";
            this.gdCtlReimpWU.Size = new System.Drawing.Size(600, 300);
            this.gdCtlReimpWU.TabIndex = 134;
            // 
            // gridView9
            // 
            this.gridView9.GridControl = this.gdCtlReimpWU;
            this.gridView9.Name = "gridView9";
            this.gridView9.OptionsBehavior.Editable = false;
            // 
            // panelControl16
            // 
            this.panelControl16.Controls.Add(this.crystalReportViewer4);
            this.panelControl16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl16.Name = "panelControl16";
            this.panelControl16.TabIndex = 135;
            this.panelControl16.Visible = false;
            // 
            // crystalReportViewer4
            // 
            this.crystalReportViewer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer4.Name = "crystalReportViewer4";
            this.crystalReportViewer4.TabIndex = 136;
            // 
            // frmPagoServicios
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.PnlFondo);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.Name = "frmPagoServicios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pago de Servicios";
            this.btnAgua.Click += new System.EventHandler(this.btnAgua_Click);
            this.btnArqRecarga.Click += new System.EventHandler(this.btnArqRecarga_Click);
            this.btnAyA.Click += new System.EventHandler(this.btnAyA_Click);
            this.btnCNFL.Click += new System.EventHandler(this.btnCNFL_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnClaroNic.Click += new System.EventHandler(this.btnClaroNic_Click);
            this.btnConsAgua.Click += new System.EventHandler(this.btnConsAgua_Click);
            this.btnDHL.Click += new System.EventHandler(this.btnDHL_Click);
            this.btnDavivienda.Click += new System.EventHandler(this.btnDavivienda_Click);
            this.btnInforme.Click += new System.EventHandler(this.btnInforme_Click);
            this.btnMarchamos.Click += new System.EventHandler(this.btnMarchamos_Click);
            this.btnRapiBAC.Click += new System.EventHandler(this.btnRapiBAC_Click);
            this.btnRecargar.Click += new System.EventHandler(this.btnRecargar_Click);
            this.btnTeclado.Click += new System.EventHandler(this.btnTeclado_Click);
            this.btnTelefonia.Click += new System.EventHandler(this.btnTelefonia_Click);
            this.btnWestUnion.Click += new System.EventHandler(this.btnWestUnion_Click);
            this.btnWestUnion.Click += new System.EventHandler(this.btnWestUnion_MostrarPanel);
            this.cBoxAgua_Llave.SelectedIndexChanged += new System.EventHandler(this.cBoxAgua_Llave_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.frmPagoServicios_Load);
            this.gdCtlReimpWU.Click += new System.EventHandler(this.gdCtlReimpWU_Click);
            this.gridView3.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView3_FocusedRowChanged);
            this.iCBoxAgua_Conv.EditValueChanged += new System.EventHandler(this.iCBoxAgua_Conv_SelectedIndexChanged);
            this.iCBoxAgua_Inst.EditValueChanged += new System.EventHandler(this.iCBoxAgua_Inst_SelectedIndexChanged);
            this.sBtnAgua_Reimp.Click += new System.EventHandler(this.sBtnAgua_Reimp_Click);
            this.sBtnCompEnvioWU.Click += new System.EventHandler(this.sBtnCompEnvioWU_Click);
            this.sBtnCompPagoWU.Click += new System.EventHandler(this.sBtnCompPagoWU_Click);
            this.sBtnComprWU.Click += new System.EventHandler(this.sBtnComprbt_Click);
            this.sBtnEnvioWU.Click += new System.EventHandler(this.sBtnEnvio_Click);
            this.sBtnRecNic.Click += new System.EventHandler(this.sBtnNic_Click);
            this.sBtnReimpRecNic.Click += new System.EventHandler(this.sBtnReimpRecNic_Click);
            this.sBtnRepAgua.Click += new System.EventHandler(this.sBtnRepAgua_Click);
            this.sBtnRepRecNic.Click += new System.EventHandler(this.sBtnRepRecNic_Click);
            this.sBtnRepWU.Click += new System.EventHandler(this.sBtnRepWU_Click);
            this.sBtnRevP.Click += new System.EventHandler(this.sBtnRevP_Click);
            this.sBtnRev.Click += new System.EventHandler(this.sBtnRev_Click);
            this.sBtnReimpWU.Click += new System.EventHandler(this.sBtn_Click);
            this.sbtnImprimir.Click += new System.EventHandler(this.sbtnImprimir_Click);
            this.sbtnPagar.Click += new System.EventHandler(this.sbtnPagar_Click);
            this.sbtnRevisarPago.Click += new System.EventHandler(this.sbtnRevisarPago_Click);
            this.txtMontRecDolNic.EditValueChanged += new System.EventHandler(this.txtMontRecDolNic_EditValueChanged);
            this.txtPagaCnCol.EditValueChanged += new System.EventHandler(this.txtPagaCnCol_EditValueChanged);
            this.txtpagDolNic.EditValueChanged += new System.EventHandler(this.txtpagDolNic_EditValueChanged);
            this.txtrecDolDolNic.EditValueChanged += new System.EventHandler(this.txtrecDolDolNic_EditValueChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnMarchamos;
    }
}
