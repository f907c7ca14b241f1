namespace RallaTor.Tienda.MainForms.Forms
{
    partial class frmAsignarClienteFEAsociaciones
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.pnArea = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.pgGenerales = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.btnNuevo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrabar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCF = new DevExpress.XtraEditors.SimpleButton();
            this.btnTeclado = new DevExpress.XtraEditors.SimpleButton();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.nitButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.clienteButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.beSocioFactura = new DevExpress.XtraEditors.ButtonEdit();
            this.vendedorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.codigoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.razonSocialTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.txtRegistroFiscal = new DevExpress.XtraEditors.TextEdit();
            this.telefonoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.celularTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.correoElectronicoTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.direccionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.regionButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.descRegionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.tarjetaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.direccionOficinaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.telefonoOficinaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.codigoPostalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lueEstado = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCiudad = new DevExpress.XtraEditors.TextEdit();
            this.txtBlock = new DevExpress.XtraEditors.TextEdit();
            this.txtCalle = new DevExpress.XtraEditors.TextEdit();
            this.fechaNacimientoDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.sexoLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.estadoCivilLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ocupacionLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.conyugueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.numeroHijosSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.fechaAniversarioDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.observacionesClienteMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.lueClas1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueClas2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueClas3 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueClas4 = new DevExpress.XtraEditors.LookUpEdit();
            this.lueClas5 = new DevExpress.XtraEditors.LookUpEdit();
            this.txtCustom1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom2 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom3 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom4 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom5 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom6 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom7 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom8 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustom9 = new DevExpress.XtraEditors.TextEdit();
            this.lueTipoFactura = new DevExpress.XtraEditors.LookUpEdit();
            this.tipoProveedorLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.formatoNotaCreditoLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.impuestoSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.vendedorAsignadoLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.txtTarjeta1 = new DevExpress.XtraEditors.TextEdit();
            this.txtTarjeta2 = new DevExpress.XtraEditors.TextEdit();
            this.datVencimiento = new DevExpress.XtraEditors.DateEdit();
            this.txtLimiteCredito = new System.Windows.Forms.TextBox();
            this.txtDisponible = new System.Windows.Forms.TextBox();
            this.txtPuntos = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClienteFactura = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblLimitecredito = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblDisponible = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblPuntos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dsPDV1 = new RallaTor.Model.PDV.DsPDV();
            this.DsSocioFactura = new RallaTor.Model.PDV.DsPDV();
            this.dsGeneral1 = new RallaTor.Model.PDV.DsGeneral();
            this.dsOcupacion = new RallaTor.Model.General.CgRefCodes();
            this.dsEstadoCivil = new RallaTor.Model.General.CgRefCodes();
            this.dsSexo = new RallaTor.Model.General.CgRefCodes();
            this.dsTipoFactura = new RallaTor.Model.General.CgRefCodes();
            this.dsTipoProveedor = new RallaTor.Model.General.CgRefCodes();
            this.dsFormatoNC = new RallaTor.Model.General.CgRefCodes();
            this.cDatosDocumentoBindingSource = new RallaTor.Tienda.MainForms.Forms.DatosDocumentoBindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnCaption.SuspendLayout();
            this.pnArea.SuspendLayout();
            this.xtraTabControl1.SuspendLayout();
            this.pgGenerales.SuspendLayout();
            this.layoutControl1.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.pnButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nitButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clienteButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSocioFactura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendedorLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.razonSocialTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistroFiscal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telefonoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.celularTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.correoElectronicoTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.direccionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descRegionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarjetaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.direccionOficinaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.telefonoOficinaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoPostalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEstado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaNacimientoDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sexoLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.estadoCivilLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocupacionLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.conyugueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroHijosSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaAniversarioDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacionesClienteMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTipoFactura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoProveedorLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatoNotaCreditoLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.impuestoSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendedorAsignadoLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datVencimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPuntos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClienteFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimitecredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisponible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPuntos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsSocioFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOcupacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEstadoCivil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSexo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTipoFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTipoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFormatoNC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDatosDocumentoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.lbCaption);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(860, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(856, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Datos del Documento";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbCaption.Click += new System.EventHandler(this.lbCaption_Click);
            // 
            // pnArea
            // 
            this.pnArea.Controls.Add(this.xtraTabControl1);
            this.pnArea.Controls.Add(this.panelControl1);
            this.pnArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnArea.Location = new System.Drawing.Point(0, 40);
            this.pnArea.Name = "pnArea";
            this.pnArea.Size = new System.Drawing.Size(860, 460);
            this.pnArea.TabIndex = 1;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.pgGenerales;
            this.xtraTabControl1.Size = new System.Drawing.Size(696, 456);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgGenerales});
            // 
            // pgGenerales
            // 
            this.pgGenerales.Controls.Add(this.layoutControl1);
            this.pgGenerales.Name = "pgGenerales";
            this.pgGenerales.Size = new System.Drawing.Size(690, 428);
            this.pgGenerales.Text = "Datos del cliente";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.nitButtonEdit);
            this.layoutControl1.Controls.Add(this.clienteButtonEdit);
            this.layoutControl1.Controls.Add(this.beSocioFactura);
            this.layoutControl1.Controls.Add(this.vendedorLookUpEdit);
            this.layoutControl1.Controls.Add(this.codigoTextEdit);
            this.layoutControl1.Controls.Add(this.razonSocialTextEdit);
            this.layoutControl1.Controls.Add(this.txtRegistroFiscal);
            this.layoutControl1.Controls.Add(this.telefonoTextEdit);
            this.layoutControl1.Controls.Add(this.celularTextEdit);
            this.layoutControl1.Controls.Add(this.correoElectronicoTextEdit);
            this.layoutControl1.Controls.Add(this.direccionTextEdit);
            this.layoutControl1.Controls.Add(this.regionButtonEdit);
            this.layoutControl1.Controls.Add(this.descRegionTextEdit);
            this.layoutControl1.Controls.Add(this.tarjetaTextEdit);
            this.layoutControl1.Controls.Add(this.direccionOficinaTextEdit);
            this.layoutControl1.Controls.Add(this.telefonoOficinaTextEdit);
            this.layoutControl1.Controls.Add(this.codigoPostalTextEdit);
            this.layoutControl1.Controls.Add(this.lueEstado);
            this.layoutControl1.Controls.Add(this.txtCiudad);
            this.layoutControl1.Controls.Add(this.txtBlock);
            this.layoutControl1.Controls.Add(this.txtCalle);
            this.layoutControl1.Controls.Add(this.fechaNacimientoDateEdit);
            this.layoutControl1.Controls.Add(this.sexoLookUpEdit);
            this.layoutControl1.Controls.Add(this.estadoCivilLookUpEdit);
            this.layoutControl1.Controls.Add(this.ocupacionLookUpEdit);
            this.layoutControl1.Controls.Add(this.conyugueTextEdit);
            this.layoutControl1.Controls.Add(this.numeroHijosSpinEdit);
            this.layoutControl1.Controls.Add(this.fechaAniversarioDateEdit);
            this.layoutControl1.Controls.Add(this.observacionesClienteMemoEdit);
            this.layoutControl1.Controls.Add(this.lueClas1);
            this.layoutControl1.Controls.Add(this.lueClas2);
            this.layoutControl1.Controls.Add(this.lueClas3);
            this.layoutControl1.Controls.Add(this.lueClas4);
            this.layoutControl1.Controls.Add(this.lueClas5);
            this.layoutControl1.Controls.Add(this.txtCustom1);
            this.layoutControl1.Controls.Add(this.txtCustom2);
            this.layoutControl1.Controls.Add(this.txtCustom3);
            this.layoutControl1.Controls.Add(this.txtCustom4);
            this.layoutControl1.Controls.Add(this.txtCustom5);
            this.layoutControl1.Controls.Add(this.txtCustom6);
            this.layoutControl1.Controls.Add(this.txtCustom7);
            this.layoutControl1.Controls.Add(this.txtCustom8);
            this.layoutControl1.Controls.Add(this.txtCustom9);
            this.layoutControl1.Controls.Add(this.lueTipoFactura);
            this.layoutControl1.Controls.Add(this.tipoProveedorLookUpEdit);
            this.layoutControl1.Controls.Add(this.formatoNotaCreditoLookUpEdit);
            this.layoutControl1.Controls.Add(this.impuestoSpinEdit);
            this.layoutControl1.Controls.Add(this.vendedorAsignadoLookUpEdit);
            this.layoutControl1.Controls.Add(this.txtTarjeta1);
            this.layoutControl1.Controls.Add(this.txtTarjeta2);
            this.layoutControl1.Controls.Add(this.datVencimiento);
            this.layoutControl1.Controls.Add(this.txtLimiteCredito);
            this.layoutControl1.Controls.Add(this.txtDisponible);
            this.layoutControl1.Controls.Add(this.txtPuntos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(690, 428);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Enter += new System.EventHandler(this.layoutControl1_Enter);
            // 
            // nitButtonEdit
            // 
            this.nitButtonEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Nit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nitButtonEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.nitButtonEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.nitButtonEdit.Location = new System.Drawing.Point(160, 12);
            this.nitButtonEdit.Name = "nitButtonEdit";
            this.nitButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nitButtonEdit.Size = new System.Drawing.Size(480, 20);
            this.nitButtonEdit.TabIndex = 0;
            this.nitButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repNIT_ButtonClick);
            this.nitButtonEdit.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repNIT_KeyDown);
            this.nitButtonEdit.EditValueChanged += new System.EventHandler(this.nitButtonEdit_EditValueChanged);
            this.nitButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nitButtonEdit_KeyDown);
            this.nitButtonEdit.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.nitButtonEdit_PreviewKeyDown);
            // 
            // clienteButtonEdit
            // 
            this.clienteButtonEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Cliente", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.clienteButtonEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.clienteButtonEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.clienteButtonEdit.Location = new System.Drawing.Point(160, 38);
            this.clienteButtonEdit.Name = "clienteButtonEdit";
            this.clienteButtonEdit.Size = new System.Drawing.Size(480, 20);
            this.clienteButtonEdit.TabIndex = 1;
            this.clienteButtonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clienteButtonEdit_KeyDown);
            // 
            // beSocioFactura
            // 
            this.beSocioFactura.Location = new System.Drawing.Point(160, 64);
            this.beSocioFactura.Name = "beSocioFactura";
            this.beSocioFactura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beSocioFactura.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.beSocioFactura.Size = new System.Drawing.Size(480, 20);
            this.beSocioFactura.TabIndex = 2;
            this.beSocioFactura.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSocioFactura_Properties_ButtonClick);
            // 
            // vendedorLookUpEdit
            // 
            this.vendedorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Vendedor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.vendedorLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.vendedorLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.vendedorLookUpEdit.Location = new System.Drawing.Point(160, 90);
            this.vendedorLookUpEdit.Name = "vendedorLookUpEdit";
            this.vendedorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendedorLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("USUARIO", "Usuario", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NOMBRE", "Nombre", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.vendedorLookUpEdit.Properties.DisplayMember = "NOMBRE";
            this.vendedorLookUpEdit.Properties.NullText = "";
            this.vendedorLookUpEdit.Properties.ValueMember = "USUARIO";
            this.vendedorLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.vendedorLookUpEdit.TabIndex = 3;
            this.vendedorLookUpEdit.EditValueChanged += new System.EventHandler(this.vendedorLookUpEdit_EditValueChanged);
            // 
            // codigoTextEdit
            // 
            this.codigoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Codigo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.codigoTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.codigoTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.codigoTextEdit.Location = new System.Drawing.Point(160, 116);
            this.codigoTextEdit.Name = "codigoTextEdit";
            this.codigoTextEdit.Size = new System.Drawing.Size(480, 20);
            this.codigoTextEdit.TabIndex = 4;
            // 
            // razonSocialTextEdit
            // 
            this.razonSocialTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "RazonSocial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.razonSocialTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.razonSocialTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.razonSocialTextEdit.Location = new System.Drawing.Point(160, 142);
            this.razonSocialTextEdit.Name = "razonSocialTextEdit";
            this.razonSocialTextEdit.Size = new System.Drawing.Size(480, 20);
            this.razonSocialTextEdit.TabIndex = 5;
            // 
            // txtRegistroFiscal
            // 
            this.txtRegistroFiscal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "RegistroFiscal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtRegistroFiscal.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtRegistroFiscal.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtRegistroFiscal.Location = new System.Drawing.Point(160, 168);
            this.txtRegistroFiscal.Name = "txtRegistroFiscal";
            this.txtRegistroFiscal.Size = new System.Drawing.Size(480, 20);
            this.txtRegistroFiscal.TabIndex = 6;
            // 
            // telefonoTextEdit
            // 
            this.telefonoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Telefono", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.telefonoTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.telefonoTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.telefonoTextEdit.Location = new System.Drawing.Point(160, 194);
            this.telefonoTextEdit.Name = "telefonoTextEdit";
            this.telefonoTextEdit.Size = new System.Drawing.Size(480, 20);
            this.telefonoTextEdit.TabIndex = 7;
            // 
            // celularTextEdit
            // 
            this.celularTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Celular", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.celularTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.celularTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.celularTextEdit.Location = new System.Drawing.Point(160, 220);
            this.celularTextEdit.Name = "celularTextEdit";
            this.celularTextEdit.Size = new System.Drawing.Size(480, 20);
            this.celularTextEdit.TabIndex = 8;
            // 
            // correoElectronicoTextEdit
            // 
            this.correoElectronicoTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "CorreoElectronico", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.correoElectronicoTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.correoElectronicoTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.correoElectronicoTextEdit.Location = new System.Drawing.Point(160, 246);
            this.correoElectronicoTextEdit.Name = "correoElectronicoTextEdit";
            this.correoElectronicoTextEdit.Size = new System.Drawing.Size(480, 20);
            this.correoElectronicoTextEdit.TabIndex = 9;
            // 
            // direccionTextEdit
            // 
            this.direccionTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Direccion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.direccionTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.direccionTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.direccionTextEdit.Location = new System.Drawing.Point(160, 272);
            this.direccionTextEdit.Name = "direccionTextEdit";
            this.direccionTextEdit.Size = new System.Drawing.Size(480, 20);
            this.direccionTextEdit.TabIndex = 10;
            // 
            // regionButtonEdit
            // 
            this.regionButtonEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Region", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.regionButtonEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.regionButtonEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.regionButtonEdit.Location = new System.Drawing.Point(160, 298);
            this.regionButtonEdit.Name = "regionButtonEdit";
            this.regionButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.regionButtonEdit.Size = new System.Drawing.Size(480, 20);
            this.regionButtonEdit.TabIndex = 11;
            this.regionButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repRegion_ButtonClick);
            this.regionButtonEdit.EditValueChanged += new System.EventHandler(this.regionButtonEdit_EditValueChanged);
            // 
            // descRegionTextEdit
            // 
            this.descRegionTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "DescRegion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.descRegionTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.descRegionTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.descRegionTextEdit.Location = new System.Drawing.Point(160, 324);
            this.descRegionTextEdit.Name = "descRegionTextEdit";
            this.descRegionTextEdit.Size = new System.Drawing.Size(480, 20);
            this.descRegionTextEdit.TabIndex = 12;
            // 
            // tarjetaTextEdit
            // 
            this.tarjetaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Tarjeta", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tarjetaTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.tarjetaTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.tarjetaTextEdit.Location = new System.Drawing.Point(160, 350);
            this.tarjetaTextEdit.Name = "tarjetaTextEdit";
            this.tarjetaTextEdit.Size = new System.Drawing.Size(480, 20);
            this.tarjetaTextEdit.TabIndex = 13;
            // 
            // direccionOficinaTextEdit
            // 
            this.direccionOficinaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "DireccionOficina", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.direccionOficinaTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.direccionOficinaTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.direccionOficinaTextEdit.Location = new System.Drawing.Point(160, 376);
            this.direccionOficinaTextEdit.Name = "direccionOficinaTextEdit";
            this.direccionOficinaTextEdit.Size = new System.Drawing.Size(480, 20);
            this.direccionOficinaTextEdit.TabIndex = 14;
            // 
            // telefonoOficinaTextEdit
            // 
            this.telefonoOficinaTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "TelefonoOficina", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.telefonoOficinaTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.telefonoOficinaTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.telefonoOficinaTextEdit.Location = new System.Drawing.Point(160, 402);
            this.telefonoOficinaTextEdit.Name = "telefonoOficinaTextEdit";
            this.telefonoOficinaTextEdit.Size = new System.Drawing.Size(480, 20);
            this.telefonoOficinaTextEdit.TabIndex = 15;
            // 
            // codigoPostalTextEdit
            // 
            this.codigoPostalTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "CodigoPostal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.codigoPostalTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.codigoPostalTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.codigoPostalTextEdit.Location = new System.Drawing.Point(160, 428);
            this.codigoPostalTextEdit.Name = "codigoPostalTextEdit";
            this.codigoPostalTextEdit.Size = new System.Drawing.Size(480, 20);
            this.codigoPostalTextEdit.TabIndex = 16;
            // 
            // lueEstado
            // 
            this.lueEstado.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Estado", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueEstado.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueEstado.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueEstado.Location = new System.Drawing.Point(160, 454);
            this.lueEstado.Name = "lueEstado";
            this.lueEstado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueEstado.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ESTADO", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Estado", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueEstado.Properties.DisplayMember = "DESCRIPCION";
            this.lueEstado.Properties.NullText = "";
            this.lueEstado.Properties.ValueMember = "ESTADO";
            this.lueEstado.Size = new System.Drawing.Size(480, 20);
            this.lueEstado.TabIndex = 17;
            // 
            // txtCiudad
            // 
            this.txtCiudad.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Ciudad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCiudad.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCiudad.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCiudad.Location = new System.Drawing.Point(160, 480);
            this.txtCiudad.Name = "txtCiudad";
            this.txtCiudad.Size = new System.Drawing.Size(480, 20);
            this.txtCiudad.TabIndex = 18;
            // 
            // txtBlock
            // 
            this.txtBlock.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Block", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBlock.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtBlock.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtBlock.Location = new System.Drawing.Point(160, 506);
            this.txtBlock.Name = "txtBlock";
            this.txtBlock.Size = new System.Drawing.Size(480, 20);
            this.txtBlock.TabIndex = 19;
            // 
            // txtCalle
            // 
            this.txtCalle.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Calle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCalle.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCalle.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCalle.Location = new System.Drawing.Point(160, 532);
            this.txtCalle.Name = "txtCalle";
            this.txtCalle.Size = new System.Drawing.Size(480, 20);
            this.txtCalle.TabIndex = 20;
            // 
            // fechaNacimientoDateEdit
            // 
            this.fechaNacimientoDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "FechaNacimiento", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.fechaNacimientoDateEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.fechaNacimientoDateEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.fechaNacimientoDateEdit.Location = new System.Drawing.Point(160, 558);
            this.fechaNacimientoDateEdit.Name = "fechaNacimientoDateEdit";
            this.fechaNacimientoDateEdit.Size = new System.Drawing.Size(480, 20);
            this.fechaNacimientoDateEdit.TabIndex = 21;
            // 
            // sexoLookUpEdit
            // 
            this.sexoLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Sexo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.sexoLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.sexoLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.sexoLookUpEdit.Location = new System.Drawing.Point(160, 584);
            this.sexoLookUpEdit.Name = "sexoLookUpEdit";
            this.sexoLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sexoLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.sexoLookUpEdit.Properties.DataSource = this.dsSexo.DOMAINS;
            this.sexoLookUpEdit.Properties.DisplayMember = "RV_MEANING";
            this.sexoLookUpEdit.Properties.NullText = "";
            this.sexoLookUpEdit.Properties.ValueMember = "RV_LOW_VALUE";
            this.sexoLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.sexoLookUpEdit.TabIndex = 22;
            // 
            // estadoCivilLookUpEdit
            // 
            this.estadoCivilLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "EstadoCivil", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.estadoCivilLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.estadoCivilLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.estadoCivilLookUpEdit.Location = new System.Drawing.Point(160, 610);
            this.estadoCivilLookUpEdit.Name = "estadoCivilLookUpEdit";
            this.estadoCivilLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.estadoCivilLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.estadoCivilLookUpEdit.Properties.DataSource = this.dsEstadoCivil.DOMAINS;
            this.estadoCivilLookUpEdit.Properties.DisplayMember = "RV_MEANING";
            this.estadoCivilLookUpEdit.Properties.NullText = "";
            this.estadoCivilLookUpEdit.Properties.ValueMember = "RV_LOW_VALUE";
            this.estadoCivilLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.estadoCivilLookUpEdit.TabIndex = 23;
            // 
            // ocupacionLookUpEdit
            // 
            this.ocupacionLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Ocupacion", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ocupacionLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.ocupacionLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.ocupacionLookUpEdit.Location = new System.Drawing.Point(160, 636);
            this.ocupacionLookUpEdit.Name = "ocupacionLookUpEdit";
            this.ocupacionLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ocupacionLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.ocupacionLookUpEdit.Properties.DataSource = this.dsOcupacion.DOMAINS;
            this.ocupacionLookUpEdit.Properties.DisplayMember = "RV_MEANING";
            this.ocupacionLookUpEdit.Properties.NullText = "";
            this.ocupacionLookUpEdit.Properties.ValueMember = "RV_LOW_VALUE";
            this.ocupacionLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.ocupacionLookUpEdit.TabIndex = 24;
            // 
            // conyugueTextEdit
            // 
            this.conyugueTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Conyugue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.conyugueTextEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.conyugueTextEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.conyugueTextEdit.Location = new System.Drawing.Point(160, 662);
            this.conyugueTextEdit.Name = "conyugueTextEdit";
            this.conyugueTextEdit.Size = new System.Drawing.Size(480, 20);
            this.conyugueTextEdit.TabIndex = 25;
            // 
            // numeroHijosSpinEdit
            // 
            this.numeroHijosSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "NumeroHijos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.numeroHijosSpinEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.numeroHijosSpinEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.numeroHijosSpinEdit.Location = new System.Drawing.Point(160, 688);
            this.numeroHijosSpinEdit.Name = "numeroHijosSpinEdit";
            this.numeroHijosSpinEdit.Size = new System.Drawing.Size(480, 20);
            this.numeroHijosSpinEdit.TabIndex = 26;
            // 
            // fechaAniversarioDateEdit
            // 
            this.fechaAniversarioDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "FechaAniversario", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.fechaAniversarioDateEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.fechaAniversarioDateEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.fechaAniversarioDateEdit.Location = new System.Drawing.Point(160, 714);
            this.fechaAniversarioDateEdit.Name = "fechaAniversarioDateEdit";
            this.fechaAniversarioDateEdit.Size = new System.Drawing.Size(480, 20);
            this.fechaAniversarioDateEdit.TabIndex = 27;
            // 
            // observacionesClienteMemoEdit
            // 
            this.observacionesClienteMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "ObservacionesCliente", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.observacionesClienteMemoEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.observacionesClienteMemoEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.observacionesClienteMemoEdit.Location = new System.Drawing.Point(160, 740);
            this.observacionesClienteMemoEdit.Name = "observacionesClienteMemoEdit";
            this.observacionesClienteMemoEdit.Size = new System.Drawing.Size(480, 60);
            this.observacionesClienteMemoEdit.TabIndex = 28;
            // 
            // lueClas1
            // 
            this.lueClas1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Clasificacion1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueClas1.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueClas1.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueClas1.Location = new System.Drawing.Point(160, 766);
            this.lueClas1.Name = "lueClas1";
            this.lueClas1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClas1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CLASIFICACION", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueClas1.Properties.DisplayMember = "DESCRIPCION";
            this.lueClas1.Properties.NullText = "";
            this.lueClas1.Properties.ValueMember = "CLASIFICACION";
            this.lueClas1.Size = new System.Drawing.Size(480, 20);
            this.lueClas1.TabIndex = 29;
            // 
            // lueClas2
            // 
            this.lueClas2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Clasificacion2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueClas2.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueClas2.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueClas2.Location = new System.Drawing.Point(160, 792);
            this.lueClas2.Name = "lueClas2";
            this.lueClas2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClas2.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CLASIFICACION", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueClas2.Properties.DisplayMember = "DESCRIPCION";
            this.lueClas2.Properties.NullText = "";
            this.lueClas2.Properties.ValueMember = "CLASIFICACION";
            this.lueClas2.Size = new System.Drawing.Size(480, 20);
            this.lueClas2.TabIndex = 30;
            // 
            // lueClas3
            // 
            this.lueClas3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Clasificacion3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueClas3.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueClas3.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueClas3.Location = new System.Drawing.Point(160, 818);
            this.lueClas3.Name = "lueClas3";
            this.lueClas3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClas3.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CLASIFICACION", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueClas3.Properties.DisplayMember = "DESCRIPCION";
            this.lueClas3.Properties.NullText = "";
            this.lueClas3.Properties.ValueMember = "CLASIFICACION";
            this.lueClas3.Size = new System.Drawing.Size(480, 20);
            this.lueClas3.TabIndex = 31;
            // 
            // lueClas4
            // 
            this.lueClas4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Clasificacion4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueClas4.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueClas4.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueClas4.Location = new System.Drawing.Point(160, 844);
            this.lueClas4.Name = "lueClas4";
            this.lueClas4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClas4.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CLASIFICACION", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueClas4.Properties.DisplayMember = "DESCRIPCION";
            this.lueClas4.Properties.NullText = "";
            this.lueClas4.Properties.ValueMember = "CLASIFICACION";
            this.lueClas4.Size = new System.Drawing.Size(480, 20);
            this.lueClas4.TabIndex = 32;
            // 
            // lueClas5
            // 
            this.lueClas5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Clasificacion5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueClas5.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueClas5.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueClas5.Location = new System.Drawing.Point(160, 870);
            this.lueClas5.Name = "lueClas5";
            this.lueClas5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueClas5.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("CLASIFICACION", "Código", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DESCRIPCION", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueClas5.Properties.DisplayMember = "DESCRIPCION";
            this.lueClas5.Properties.NullText = "";
            this.lueClas5.Properties.ValueMember = "CLASIFICACION";
            this.lueClas5.Size = new System.Drawing.Size(480, 20);
            this.lueClas5.TabIndex = 33;
            // 
            // txtCustom1
            // 
            this.txtCustom1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom1.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom1.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom1.Location = new System.Drawing.Point(160, 896);
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Size = new System.Drawing.Size(480, 20);
            this.txtCustom1.TabIndex = 34;
            // 
            // txtCustom2
            // 
            this.txtCustom2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom2.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom2.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom2.Location = new System.Drawing.Point(160, 922);
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Size = new System.Drawing.Size(480, 20);
            this.txtCustom2.TabIndex = 35;
            // 
            // txtCustom3
            // 
            this.txtCustom3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom3.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom3.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom3.Location = new System.Drawing.Point(160, 948);
            this.txtCustom3.Name = "txtCustom3";
            this.txtCustom3.Size = new System.Drawing.Size(480, 20);
            this.txtCustom3.TabIndex = 36;
            // 
            // txtCustom4
            // 
            this.txtCustom4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom4.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom4.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom4.Location = new System.Drawing.Point(160, 974);
            this.txtCustom4.Name = "txtCustom4";
            this.txtCustom4.Size = new System.Drawing.Size(480, 20);
            this.txtCustom4.TabIndex = 37;
            // 
            // txtCustom5
            // 
            this.txtCustom5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom5.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom5.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom5.Location = new System.Drawing.Point(160, 1000);
            this.txtCustom5.Name = "txtCustom5";
            this.txtCustom5.Size = new System.Drawing.Size(480, 20);
            this.txtCustom5.TabIndex = 38;
            // 
            // txtCustom6
            // 
            this.txtCustom6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom6", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom6.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom6.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom6.Location = new System.Drawing.Point(160, 1026);
            this.txtCustom6.Name = "txtCustom6";
            this.txtCustom6.Size = new System.Drawing.Size(480, 20);
            this.txtCustom6.TabIndex = 39;
            // 
            // txtCustom7
            // 
            this.txtCustom7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom7", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom7.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom7.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom7.Location = new System.Drawing.Point(160, 1052);
            this.txtCustom7.Name = "txtCustom7";
            this.txtCustom7.Size = new System.Drawing.Size(480, 20);
            this.txtCustom7.TabIndex = 40;
            // 
            // txtCustom8
            // 
            this.txtCustom8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom8", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom8.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom8.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom8.Location = new System.Drawing.Point(160, 1078);
            this.txtCustom8.Name = "txtCustom8";
            this.txtCustom8.Size = new System.Drawing.Size(480, 20);
            this.txtCustom8.TabIndex = 41;
            // 
            // txtCustom9
            // 
            this.txtCustom9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Custom9", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCustom9.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtCustom9.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtCustom9.Location = new System.Drawing.Point(160, 1104);
            this.txtCustom9.Name = "txtCustom9";
            this.txtCustom9.Size = new System.Drawing.Size(480, 20);
            this.txtCustom9.TabIndex = 42;
            // 
            // lueTipoFactura
            // 
            this.lueTipoFactura.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "TipoFactura", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lueTipoFactura.DataBindings["EditValue"].FormattingEnabled = true;
            this.lueTipoFactura.DataBindings["EditValue"].DataSourceNullValue = null;
            this.lueTipoFactura.Location = new System.Drawing.Point(160, 1130);
            this.lueTipoFactura.Name = "lueTipoFactura";
            this.lueTipoFactura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTipoFactura.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lueTipoFactura.Properties.DataSource = this.dsTipoFactura.DOMAINS;
            this.lueTipoFactura.Properties.DisplayMember = "RV_MEANING";
            this.lueTipoFactura.Properties.NullText = "";
            this.lueTipoFactura.Properties.ValueMember = "RV_LOW_VALUE";
            this.lueTipoFactura.Size = new System.Drawing.Size(480, 20);
            this.lueTipoFactura.TabIndex = 43;
            // 
            // tipoProveedorLookUpEdit
            // 
            this.tipoProveedorLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "TipoProveedor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tipoProveedorLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.tipoProveedorLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.tipoProveedorLookUpEdit.Location = new System.Drawing.Point(160, 1156);
            this.tipoProveedorLookUpEdit.Name = "tipoProveedorLookUpEdit";
            this.tipoProveedorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tipoProveedorLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.tipoProveedorLookUpEdit.Properties.DataSource = this.dsTipoProveedor.DOMAINS;
            this.tipoProveedorLookUpEdit.Properties.DisplayMember = "RV_MEANING";
            this.tipoProveedorLookUpEdit.Properties.NullText = "";
            this.tipoProveedorLookUpEdit.Properties.ValueMember = "RV_LOW_VALUE";
            this.tipoProveedorLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.tipoProveedorLookUpEdit.TabIndex = 44;
            // 
            // formatoNotaCreditoLookUpEdit
            // 
            this.formatoNotaCreditoLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "FormatoNotaCredito", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.formatoNotaCreditoLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.formatoNotaCreditoLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.formatoNotaCreditoLookUpEdit.Location = new System.Drawing.Point(160, 1182);
            this.formatoNotaCreditoLookUpEdit.Name = "formatoNotaCreditoLookUpEdit";
            this.formatoNotaCreditoLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.formatoNotaCreditoLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("RV_MEANING", "Descripción", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.formatoNotaCreditoLookUpEdit.Properties.DataSource = this.dsFormatoNC.DOMAINS;
            this.formatoNotaCreditoLookUpEdit.Properties.DisplayMember = "RV_MEANING";
            this.formatoNotaCreditoLookUpEdit.Properties.NullText = "";
            this.formatoNotaCreditoLookUpEdit.Properties.ValueMember = "RV_LOW_VALUE";
            this.formatoNotaCreditoLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.formatoNotaCreditoLookUpEdit.TabIndex = 45;
            // 
            // impuestoSpinEdit
            // 
            this.impuestoSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Impuesto", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.impuestoSpinEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.impuestoSpinEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.impuestoSpinEdit.Location = new System.Drawing.Point(160, 1208);
            this.impuestoSpinEdit.Name = "impuestoSpinEdit";
            this.impuestoSpinEdit.Size = new System.Drawing.Size(480, 20);
            this.impuestoSpinEdit.TabIndex = 46;
            // 
            // vendedorAsignadoLookUpEdit
            // 
            this.vendedorAsignadoLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "VendedorAsignado", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.vendedorAsignadoLookUpEdit.DataBindings["EditValue"].FormattingEnabled = true;
            this.vendedorAsignadoLookUpEdit.DataBindings["EditValue"].DataSourceNullValue = null;
            this.vendedorAsignadoLookUpEdit.Location = new System.Drawing.Point(160, 1234);
            this.vendedorAsignadoLookUpEdit.Name = "vendedorAsignadoLookUpEdit";
            this.vendedorAsignadoLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.vendedorAsignadoLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("USUARIO", "Usuario", 80, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("NOMBRE", "Nombre", 220, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.vendedorAsignadoLookUpEdit.Properties.DisplayMember = "NOMBRE";
            this.vendedorAsignadoLookUpEdit.Properties.NullText = "";
            this.vendedorAsignadoLookUpEdit.Properties.ValueMember = "USUARIO";
            this.vendedorAsignadoLookUpEdit.Size = new System.Drawing.Size(480, 20);
            this.vendedorAsignadoLookUpEdit.TabIndex = 47;
            // 
            // txtTarjeta1
            // 
            this.txtTarjeta1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Tarjeta1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTarjeta1.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtTarjeta1.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtTarjeta1.Location = new System.Drawing.Point(160, 1260);
            this.txtTarjeta1.Name = "txtTarjeta1";
            this.txtTarjeta1.Size = new System.Drawing.Size(480, 20);
            this.txtTarjeta1.TabIndex = 48;
            this.txtTarjeta1.Validating += new System.ComponentModel.CancelEventHandler(this.txtTarjeta1_Validating);
            // 
            // txtTarjeta2
            // 
            this.txtTarjeta2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Tarjeta2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtTarjeta2.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtTarjeta2.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtTarjeta2.Location = new System.Drawing.Point(160, 1286);
            this.txtTarjeta2.Name = "txtTarjeta2";
            this.txtTarjeta2.Size = new System.Drawing.Size(480, 20);
            this.txtTarjeta2.TabIndex = 49;
            // 
            // datVencimiento
            // 
            this.datVencimiento.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "VencimientoTarjeta", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.datVencimiento.DataBindings["EditValue"].FormattingEnabled = true;
            this.datVencimiento.DataBindings["EditValue"].DataSourceNullValue = null;
            this.datVencimiento.Location = new System.Drawing.Point(160, 1312);
            this.datVencimiento.Name = "datVencimiento";
            this.datVencimiento.Size = new System.Drawing.Size(480, 20);
            this.datVencimiento.TabIndex = 50;
            // 
            // txtLimiteCredito
            // 
            this.txtLimiteCredito.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cDatosDocumentoBindingSource, "Limite_credito", true, System.Windows.Forms.DataSourceUpdateMode.Never, ""));
            this.txtLimiteCredito.DataBindings["Text"].FormattingEnabled = true;
            this.txtLimiteCredito.Location = new System.Drawing.Point(160, 1338);
            this.txtLimiteCredito.Name = "txtLimiteCredito";
            this.txtLimiteCredito.ReadOnly = true;
            this.txtLimiteCredito.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLimiteCredito.Size = new System.Drawing.Size(480, 20);
            this.txtLimiteCredito.TabIndex = 51;
            // 
            // txtDisponible
            // 
            this.txtDisponible.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cDatosDocumentoBindingSource, "Disponible", true, System.Windows.Forms.DataSourceUpdateMode.Never, ""));
            this.txtDisponible.DataBindings["Text"].FormattingEnabled = true;
            this.txtDisponible.Location = new System.Drawing.Point(160, 1364);
            this.txtDisponible.Name = "txtDisponible";
            this.txtDisponible.ReadOnly = true;
            this.txtDisponible.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisponible.Size = new System.Drawing.Size(480, 20);
            this.txtDisponible.TabIndex = 52;
            // 
            // txtPuntos
            // 
            this.txtPuntos.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cDatosDocumentoBindingSource, "Puntos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPuntos.DataBindings["EditValue"].FormattingEnabled = true;
            this.txtPuntos.DataBindings["EditValue"].DataSourceNullValue = null;
            this.txtPuntos.Location = new System.Drawing.Point(160, 1390);
            this.txtPuntos.Name = "txtPuntos";
            this.txtPuntos.Properties.ReadOnly = true;
            this.txtPuntos.Size = new System.Drawing.Size(480, 20);
            this.txtPuntos.TabIndex = 53;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup6,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup7,
            this.layoutControlGroup5});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Generales";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem43,
            this.layoutControlItem2,
            this.lciClienteFactura,
            this.layoutControlItem42,
            this.layoutControlItem15,
            this.layoutControlItem14,
            this.layoutControlItem27,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem10,
            this.layoutControlItem21,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "Generales";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "Dirección";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem44,
            this.layoutControlItem49,
            this.layoutControlItem1,
            this.layoutControlItem50,
            this.layoutControlItem51});
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Text = "Dirección";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Datos personales";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem19,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem18,
            this.layoutControlItem16,
            this.layoutControlItem20,
            this.layoutControlItem17});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Text = "Datos personales";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Clasificación y otros datos";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layoutControlItem34,
            this.layoutControlItem33,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem37,
            this.layoutControlItem38,
            this.layoutControlItem39,
            this.layoutControlItem40,
            this.layoutControlItem41});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Text = "Clasificación y otros datos";
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "Facturación";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem47,
            this.layoutControlItem48,
            this.layoutControlItem46,
            this.layoutControlItem45,
            this.layoutControlItem31,
            this.layoutControlItem30,
            this.layoutControlItem29});
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Text = "Facturación";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Crédito y puntos";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lblLimitecredito,
            this.lblDisponible,
            this.lblPuntos,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Text = "Crédito y puntos";
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.nitButtonEdit;
            this.layoutControlItem43.CustomizationFormText = "NIT:";
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Text = "NIT:";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.clienteButtonEdit;
            this.layoutControlItem2.CustomizationFormText = "Cliente:";
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Cliente:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(150, 13);
            // 
            // lciClienteFactura
            // 
            this.lciClienteFactura.Control = this.beSocioFactura;
            this.lciClienteFactura.CustomizationFormText = "Cliente a facturar:";
            this.lciClienteFactura.Name = "lciClienteFactura";
            this.lciClienteFactura.Text = "Cliente a facturar:";
            this.lciClienteFactura.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.vendedorLookUpEdit;
            this.layoutControlItem42.CustomizationFormText = "Vendedor:";
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Text = "Vendedor:";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.codigoTextEdit;
            this.layoutControlItem15.CustomizationFormText = "Código:";
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Text = "Código:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.razonSocialTextEdit;
            this.layoutControlItem14.CustomizationFormText = "Razón social:";
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "Razón social:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.txtRegistroFiscal;
            this.layoutControlItem27.CustomizationFormText = "Registro fiscal:";
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Text = "Registro fiscal:";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.telefonoTextEdit;
            this.layoutControlItem6.CustomizationFormText = "Teléfono:";
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Text = "Teléfono:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.celularTextEdit;
            this.layoutControlItem5.CustomizationFormText = "Celular:";
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Celular:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.correoElectronicoTextEdit;
            this.layoutControlItem3.CustomizationFormText = "Correo electrónico:";
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Text = "Correo electrónico:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.direccionTextEdit;
            this.layoutControlItem4.CustomizationFormText = "Dirección:";
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Text = "Dirección:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.regionButtonEdit;
            this.layoutControlItem7.CustomizationFormText = "Región:";
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Región:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.descRegionTextEdit;
            this.layoutControlItem10.CustomizationFormText = "Descripción región:";
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Text = "Descripción región:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.tarjetaTextEdit;
            this.layoutControlItem21.CustomizationFormText = "Tarjeta cliente:";
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Text = "Tarjeta cliente:";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.direccionOficinaTextEdit;
            this.layoutControlItem8.CustomizationFormText = "Dirección oficina:";
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Text = "Dirección oficina:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.telefonoOficinaTextEdit;
            this.layoutControlItem9.CustomizationFormText = "Teléfono oficina:";
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Teléfono oficina:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.codigoPostalTextEdit;
            this.layoutControlItem44.CustomizationFormText = "Código postal:";
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Text = "Código postal:";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.lueEstado;
            this.layoutControlItem49.CustomizationFormText = "Estado:";
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Text = "Estado:";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txtCiudad;
            this.layoutControlItem1.CustomizationFormText = "Ciudad:";
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Ciudad:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.txtBlock;
            this.layoutControlItem50.CustomizationFormText = "Block:";
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Text = "Block:";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.txtCalle;
            this.layoutControlItem51.CustomizationFormText = "Calle:";
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Text = "Calle:";
            this.layoutControlItem51.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.fechaNacimientoDateEdit;
            this.layoutControlItem12.CustomizationFormText = "Fecha de nacimiento:";
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Fecha de nacimiento:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.sexoLookUpEdit;
            this.layoutControlItem19.CustomizationFormText = "Sexo:";
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Text = "Sexo:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.estadoCivilLookUpEdit;
            this.layoutControlItem11.CustomizationFormText = "Estado civil:";
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "Estado civil:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.ocupacionLookUpEdit;
            this.layoutControlItem13.CustomizationFormText = "Ocupación:";
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Ocupación:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.conyugueTextEdit;
            this.layoutControlItem18.CustomizationFormText = "Cónyuge:";
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Text = "Cónyuge:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.numeroHijosSpinEdit;
            this.layoutControlItem16.CustomizationFormText = "Número de hijos:";
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Text = "Número de hijos:";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.fechaAniversarioDateEdit;
            this.layoutControlItem20.CustomizationFormText = "Fecha de aniversario:";
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Text = "Fecha de aniversario:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.observacionesClienteMemoEdit;
            this.layoutControlItem17.CustomizationFormText = "Observaciones:";
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Text = "Observaciones:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.lueClas1;
            this.layoutControlItem22.CustomizationFormText = "Clasificación 1:";
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Text = "Clasificación 1:";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.lueClas2;
            this.layoutControlItem23.CustomizationFormText = "Clasificación 2:";
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Text = "Clasificación 2:";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.lueClas3;
            this.layoutControlItem24.CustomizationFormText = "Clasificación 3:";
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Text = "Clasificación 3:";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.lueClas4;
            this.layoutControlItem25.CustomizationFormText = "Clasificación 4:";
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Text = "Clasificación 4:";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.lueClas5;
            this.layoutControlItem26.CustomizationFormText = "Clasificación 5:";
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Text = "Clasificación 5:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.txtCustom1;
            this.layoutControlItem34.CustomizationFormText = "Dato adicional 1:";
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Text = "Dato adicional 1:";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.txtCustom2;
            this.layoutControlItem33.CustomizationFormText = "Dato adicional 2:";
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Text = "Dato adicional 2:";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.txtCustom3;
            this.layoutControlItem35.CustomizationFormText = "Dato adicional 3:";
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Text = "Dato adicional 3:";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.txtCustom4;
            this.layoutControlItem36.CustomizationFormText = "Dato adicional 4:";
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Text = "Dato adicional 4:";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.txtCustom5;
            this.layoutControlItem37.CustomizationFormText = "Dato adicional 5:";
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Text = "Dato adicional 5:";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.txtCustom6;
            this.layoutControlItem38.CustomizationFormText = "Dato adicional 6:";
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Text = "Dato adicional 6:";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.txtCustom7;
            this.layoutControlItem39.CustomizationFormText = "Dato adicional 7:";
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Text = "Dato adicional 7:";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.txtCustom8;
            this.layoutControlItem40.CustomizationFormText = "Dato adicional 8:";
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Text = "Dato adicional 8:";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.txtCustom9;
            this.layoutControlItem41.CustomizationFormText = "Dato adicional 9:";
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Text = "Dato adicional 9:";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.lueTipoFactura;
            this.layoutControlItem28.CustomizationFormText = "Tipo de factura:";
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Text = "Tipo de factura:";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.tipoProveedorLookUpEdit;
            this.layoutControlItem47.CustomizationFormText = "Tipo de cliente:";
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Text = "Tipo de cliente:";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.formatoNotaCreditoLookUpEdit;
            this.layoutControlItem48.CustomizationFormText = "Formato nota de crédito:";
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Text = "Formato nota de crédito:";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.impuestoSpinEdit;
            this.layoutControlItem46.CustomizationFormText = "Impuesto:";
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Text = "Impuesto:";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.vendedorAsignadoLookUpEdit;
            this.layoutControlItem45.CustomizationFormText = "Vendedor asignado:";
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Text = "Vendedor asignado:";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.txtTarjeta1;
            this.layoutControlItem31.CustomizationFormText = "Tarjeta 1:";
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Text = "Tarjeta 1:";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.txtTarjeta2;
            this.layoutControlItem30.CustomizationFormText = "Tarjeta 2:";
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Text = "Tarjeta 2:";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(150, 13);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.datVencimiento;
            this.layoutControlItem29.CustomizationFormText = "Vencimiento tarjeta:";
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Text = "Vencimiento tarjeta:";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(150, 13);
            // 
            // lblLimitecredito
            // 
            this.lblLimitecredito.Control = this.txtLimiteCredito;
            this.lblLimitecredito.CustomizationFormText = "Límite de crédito:";
            this.lblLimitecredito.Name = "lblLimitecredito";
            this.lblLimitecredito.Text = "Límite de crédito:";
            this.lblLimitecredito.TextSize = new System.Drawing.Size(150, 13);
            // 
            // lblDisponible
            // 
            this.lblDisponible.Control = this.txtDisponible;
            this.lblDisponible.CustomizationFormText = "Disponible:";
            this.lblDisponible.Name = "lblDisponible";
            this.lblDisponible.Text = "Disponible:";
            this.lblDisponible.TextSize = new System.Drawing.Size(150, 13);
            // 
            // lblPuntos
            // 
            this.lblPuntos.Control = this.txtPuntos;
            this.lblPuntos.CustomizationFormText = "Puntos:";
            this.lblPuntos.Name = "lblPuntos";
            this.lblPuntos.Text = "Puntos:";
            this.lblPuntos.TextSize = new System.Drawing.Size(150, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.TextVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnBuscar);
            this.panelControl1.Controls.Add(this.btnNuevo);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.btnGrabar);
            this.panelControl1.Controls.Add(this.btnCF);
            this.panelControl1.Controls.Add(this.btnTeclado);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(698, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(160, 456);
            this.panelControl1.TabIndex = 1;
            // 
            // btnBuscar
            // 
            this.btnBuscar.AllowFocus = false;
            this.btnBuscar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Appearance.Options.UseFont = true;
            this.btnBuscar.Location = new System.Drawing.Point(8, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(144, 40);
            this.btnBuscar.TabIndex = 0;
            this.btnBuscar.Text = "[F2] Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.AllowFocus = false;
            this.btnNuevo.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Appearance.Options.UseFont = true;
            this.btnNuevo.Location = new System.Drawing.Point(8, 56);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(144, 40);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.Text = "[F3] Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(8, 104);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(144, 40);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "[F9] Historial";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnGrabar
            // 
            this.btnGrabar.AllowFocus = false;
            this.btnGrabar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnGrabar.Appearance.Options.UseFont = true;
            this.btnGrabar.Location = new System.Drawing.Point(8, 152);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(144, 40);
            this.btnGrabar.TabIndex = 3;
            this.btnGrabar.Text = "[F10] Grabar";
            this.btnGrabar.Click += new System.EventHandler(this.btnSocioFactura_Click);
            // 
            // btnCF
            // 
            this.btnCF.AllowFocus = false;
            this.btnCF.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnCF.Appearance.Options.UseFont = true;
            this.btnCF.Location = new System.Drawing.Point(8, 200);
            this.btnCF.Name = "btnCF";
            this.btnCF.Size = new System.Drawing.Size(144, 40);
            this.btnCF.TabIndex = 4;
            this.btnCF.Text = "[F11] Consumidor Final";
            this.btnCF.Click += new System.EventHandler(this.btnCF_Click);
            // 
            // btnTeclado
            // 
            this.btnTeclado.AllowFocus = false;
            this.btnTeclado.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnTeclado.Appearance.Options.UseFont = true;
            this.btnTeclado.Location = new System.Drawing.Point(8, 248);
            this.btnTeclado.Name = "btnTeclado";
            this.btnTeclado.Size = new System.Drawing.Size(144, 40);
            this.btnTeclado.TabIndex = 5;
            this.btnTeclado.Text = "Teclado";
            this.btnTeclado.Click += new System.EventHandler(this.btnTeclado_Click);
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 500);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(860, 60);
            this.pnButtons.TabIndex = 2;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(456, 9);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(196, 42);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "[F12]   Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(656, 9);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(196, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]   Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dsPDV1
            // 
            this.dsPDV1.DataSetName = "DsPDV";
            this.dsPDV1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsSocioFactura
            // 
            this.DsSocioFactura.DataSetName = "DsPDV";
            this.DsSocioFactura.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsGeneral1
            // 
            this.dsGeneral1.DataSetName = "DsGeneral";
            this.dsGeneral1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsOcupacion
            // 
            this.dsOcupacion.DataSetName = "CgRefCodes";
            this.dsOcupacion.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsEstadoCivil
            // 
            this.dsEstadoCivil.DataSetName = "CgRefCodes";
            this.dsEstadoCivil.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsSexo
            // 
            this.dsSexo.DataSetName = "CgRefCodes";
            this.dsSexo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsTipoFactura
            // 
            this.dsTipoFactura.DataSetName = "CgRefCodes";
            this.dsTipoFactura.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsTipoProveedor
            // 
            this.dsTipoProveedor.DataSetName = "CgRefCodes";
            this.dsTipoProveedor.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsFormatoNC
            // 
            this.dsFormatoNC.DataSetName = "CgRefCodes";
            this.dsFormatoNC.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cDatosDocumentoBindingSource
            // 
            this.cDatosDocumentoBindingSource.DataSource = typeof(RallaTor.Tienda.MainForms.Forms.cDatosDocumento);
            // 
            // frmAsignarClienteFEAsociaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.ControlBox = false;
            this.Controls.Add(this.pnArea);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAsignarClienteFEAsociaciones";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos del Documento";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAsignarClienteFEAsociaciones_FormClosed);
            this.Load += new System.EventHandler(this.frmAsignarClienteFEAsociaciones_Load);
            this.Shown += new System.EventHandler(this.frmAsignarClienteFEAsociaciones_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAsignarClienteFEAsociaciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nitButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clienteButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSocioFactura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendedorLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.razonSocialTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegistroFiscal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telefonoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.celularTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.correoElectronicoTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.direccionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regionButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descRegionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tarjetaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.direccionOficinaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.telefonoOficinaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codigoPostalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEstado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBlock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCalle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaNacimientoDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sexoLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.estadoCivilLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ocupacionLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.conyugueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeroHijosSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaAniversarioDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.observacionesClienteMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueClas5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustom9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTipoFactura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipoProveedorLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formatoNotaCreditoLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.impuestoSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vendedorAsignadoLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjeta2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datVencimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPuntos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClienteFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLimitecredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDisponible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPuntos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPDV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsSocioFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGeneral1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsOcupacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEstadoCivil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSexo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTipoFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTipoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFormatoNC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cDatosDocumentoBindingSource)).EndInit();
            this.pnCaption.ResumeLayout(false);
            this.pnArea.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            this.pgGenerales.ResumeLayout(false);
            this.layoutControl1.ResumeLayout(false);
            this.panelControl1.ResumeLayout(false);
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
