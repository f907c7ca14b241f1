namespace RallaTor.Tienda.MainForms
{
    partial class frmMainPOS
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The billing screen: the header with cashier, till and shift on top, the order buttons on the
        /// left, the line and document options and the services on the right, the keys along the bottom,
        /// and the order tab (frmOrderDetail, an MDI child) in the middle. Every button is also reached by
        /// its key through the form's KeyDown, so the buttons take no focus away from the SKU box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.dmControl = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanel2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.btnDatosCliente = new DevExpress.XtraEditors.SimpleButton();
            this.btnGiftCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnCoupons = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefunds = new DevExpress.XtraEditors.SimpleButton();
            this.btnPayments = new DevExpress.XtraEditors.SimpleButton();
            this.DsPedido = new RallaTor.Model.PDV.DsPDV();
            this.btnPedidosGrabados = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrabarPedido = new DevExpress.XtraEditors.SimpleButton();
            this.btnDatosLinea = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.DsDevolucion = new RallaTor.Model.PDV.DsPDV();
            this.dockPanel3 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.btnDescuentoLinea = new DevExpress.XtraEditors.SimpleButton();
            this.btnDescuentoPedido = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreditCardPct = new DevExpress.XtraEditors.SimpleButton();
            this.btnOfertas = new DevExpress.XtraEditors.SimpleButton();
            this.btnNoTaxes = new DevExpress.XtraEditors.SimpleButton();
            this.btnEfectivoEmpresa = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsultaP = new DevExpress.XtraEditors.SimpleButton();
            this.btnEliminar = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsFact = new DevExpress.XtraEditors.SimpleButton();
            this.btnEliminarOfertas = new DevExpress.XtraEditors.SimpleButton();
            this.DsVale = new RallaTor.Model.PDV.DsPDV();
            this.btnDivideOrder = new DevExpress.XtraEditors.SimpleButton();
            this.btnCotizacion = new DevExpress.XtraEditors.SimpleButton();
            this.btnObservaciones = new DevExpress.XtraEditors.SimpleButton();
            this.btlListaPrecios = new DevExpress.XtraEditors.SimpleButton();
            this.btnExonerar = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPagoServ = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnConstanciaR = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnActCliente = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsGarantia = new DevExpress.XtraEditors.SimpleButton();
            this.btnAppGarantia = new DevExpress.XtraEditors.SimpleButton();
            this.btnClientFrec = new DevExpress.XtraEditors.SimpleButton();
            this.btnSeries = new DevExpress.XtraEditors.SimpleButton();
            this.btnConsEfecEmp = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnDevolFONABE = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnDonacion = new DevExpress.XtraEditors.SimpleButton();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton13 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton14 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton15 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton17 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton18 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton19 = new DevExpress.XtraEditors.SimpleButton();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton20 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton21 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton22 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton23 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton24 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton25 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton26 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton27 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton28 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton29 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton30 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton31 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton32 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton33 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton34 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton35 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton36 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton37 = new DevExpress.XtraEditors.SimpleButton();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.simpleButton38 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton39 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton40 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton41 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton42 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton43 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton44 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton45 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton46 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton47 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton48 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton49 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton50 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton51 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton52 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton53 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton54 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton55 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton73 = new DevExpress.XtraEditors.SimpleButton();
            this.dockPanel4 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel4_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.btnCuotsCredIxsavio = new DevExpress.XtraEditors.SimpleButton();
            this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.btnCuotsInstC = new DevExpress.XtraEditors.SimpleButton();
            this.btnCuotsMultiC = new DevExpress.XtraEditors.SimpleButton();
            this.btnCliPelrotra = new DevExpress.XtraEditors.SimpleButton();
            this.btnAsociaciones = new DevExpress.XtraEditors.SimpleButton();
            this.btnAplCupnPelroTra = new DevExpress.XtraEditors.SimpleButton();
            this.btnMarchamos = new DevExpress.XtraEditors.SimpleButton();
            this.btnCuponApp = new DevExpress.XtraEditors.SimpleButton();
            this.btn_selecLista_CBB = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ligar_desligar_documentos = new DevExpress.XtraEditors.SimpleButton();
            this.btn_pago_efectivo_ecommerce = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEknExpress = new DevExpress.XtraEditors.SimpleButton();
            this.dockPanel1.SuspendLayout();
            this.dockPanel2.SuspendLayout();
            this.dockPanel3.SuspendLayout();
            this.dockPanel4.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.dockPanel3_Container.SuspendLayout();
            this.dockPanel4_Container.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            this.hideContainerLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dmControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsDevolucion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ilIcons
            // 
            this.ilIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.ilIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dmControl
            // 
            this.dmControl.Form = this;
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.MdiParent = this;
            // 
            // DsPedido
            // 
            this.DsPedido.DataSetName = "DsPDV";
            this.DsPedido.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsDevolucion
            // 
            this.DsDevolucion.DataSetName = "DsPDV";
            this.DsDevolucion.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // DsVale
            // 
            this.DsVale.DataSetName = "DsPDV";
            this.DsVale.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dockPanel2
            // 
            this.dockPanel2.Controls.Add(this.dockPanel2_Container);
            this.dockPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockPanel2.Name = "dockPanel2";
            this.dockPanel2.Size = new System.Drawing.Size(1016, 64);
            this.dockPanel2.TabIndex = 0;
            this.dockPanel2.Text = "brateto POS";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.TabIndex = 0;
            this.dockPanel2_Container.Controls.Add(this.pictureBox1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(190, 560);
            this.dockPanel1.TabIndex = 3;
            this.dockPanel1.Text = "Pedido";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.TabIndex = 0;
            this.dockPanel1_Container.Controls.Add(this.btnDatosCliente);
            this.dockPanel1_Container.Controls.Add(this.btnEliminar);
            this.dockPanel1_Container.Controls.Add(this.btnDescuentoPedido);
            this.dockPanel1_Container.Controls.Add(this.btnOfertas);
            this.dockPanel1_Container.Controls.Add(this.btnRefunds);
            this.dockPanel1_Container.Controls.Add(this.btnCoupons);
            this.dockPanel1_Container.Controls.Add(this.btnGiftCard);
            this.dockPanel1_Container.Controls.Add(this.btnCreditCardPct);
            this.dockPanel1_Container.Controls.Add(this.btnGrabarPedido);
            this.dockPanel1_Container.Controls.Add(this.btnPayments);
            this.dockPanel1_Container.Controls.Add(this.btnObservaciones);
            this.dockPanel1_Container.Controls.Add(this.btnCancelar);
            // 
            // btnDatosCliente
            // 
            this.btnDatosCliente.AllowFocus = false;
            this.btnDatosCliente.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDatosCliente.Appearance.Options.UseFont = true;
            this.btnDatosCliente.Location = new System.Drawing.Point(6, 4);
            this.btnDatosCliente.Name = "btnDatosCliente";
            this.btnDatosCliente.Size = new System.Drawing.Size(178, 24);
            this.btnDatosCliente.TabIndex = 0;
            this.btnDatosCliente.Text = "[F3] Datos del Cliente";
            this.btnDatosCliente.Click += new System.EventHandler(this.btnDatosCliente_Click);
            // 
            // btnEliminar
            // 
            this.btnEliminar.AllowFocus = false;
            this.btnEliminar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEliminar.Appearance.Options.UseFont = true;
            this.btnEliminar.Location = new System.Drawing.Point(6, 30);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(178, 24);
            this.btnEliminar.TabIndex = 1;
            this.btnEliminar.Text = "[F4] Eliminar Línea";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            // 
            // btnDescuentoPedido
            // 
            this.btnDescuentoPedido.AllowFocus = false;
            this.btnDescuentoPedido.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDescuentoPedido.Appearance.Options.UseFont = true;
            this.btnDescuentoPedido.Location = new System.Drawing.Point(6, 56);
            this.btnDescuentoPedido.Name = "btnDescuentoPedido";
            this.btnDescuentoPedido.Size = new System.Drawing.Size(178, 24);
            this.btnDescuentoPedido.TabIndex = 2;
            this.btnDescuentoPedido.Text = "[F5] Descuento Pedido";
            this.btnDescuentoPedido.Click += new System.EventHandler(this.btnDescuentoPedido_Click);
            // 
            // btnOfertas
            // 
            this.btnOfertas.AllowFocus = false;
            this.btnOfertas.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnOfertas.Appearance.Options.UseFont = true;
            this.btnOfertas.Location = new System.Drawing.Point(6, 82);
            this.btnOfertas.Name = "btnOfertas";
            this.btnOfertas.Size = new System.Drawing.Size(178, 24);
            this.btnOfertas.TabIndex = 3;
            this.btnOfertas.Text = "[F6] Ofertas";
            this.btnOfertas.Click += new System.EventHandler(this.btnOfertas_Click);
            // 
            // btnRefunds
            // 
            this.btnRefunds.AllowFocus = false;
            this.btnRefunds.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnRefunds.Appearance.Options.UseFont = true;
            this.btnRefunds.Location = new System.Drawing.Point(6, 108);
            this.btnRefunds.Name = "btnRefunds";
            this.btnRefunds.Size = new System.Drawing.Size(178, 24);
            this.btnRefunds.TabIndex = 4;
            this.btnRefunds.Text = "[F7] Devolución";
            this.btnRefunds.Click += new System.EventHandler(this.btnRefunds_Click);
            // 
            // btnCoupons
            // 
            this.btnCoupons.AllowFocus = false;
            this.btnCoupons.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCoupons.Appearance.Options.UseFont = true;
            this.btnCoupons.Location = new System.Drawing.Point(6, 134);
            this.btnCoupons.Name = "btnCoupons";
            this.btnCoupons.Size = new System.Drawing.Size(178, 24);
            this.btnCoupons.TabIndex = 5;
            this.btnCoupons.Text = "[F8] Canje de Vale";
            this.btnCoupons.Click += new System.EventHandler(this.btnCoupons_Click);
            // 
            // btnGiftCard
            // 
            this.btnGiftCard.AllowFocus = false;
            this.btnGiftCard.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnGiftCard.Appearance.Options.UseFont = true;
            this.btnGiftCard.Location = new System.Drawing.Point(6, 160);
            this.btnGiftCard.Name = "btnGiftCard";
            this.btnGiftCard.Size = new System.Drawing.Size(178, 24);
            this.btnGiftCard.TabIndex = 6;
            this.btnGiftCard.Text = "[F9] Certificado de Regalo";
            this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
            // 
            // btnCreditCardPct
            // 
            this.btnCreditCardPct.AllowFocus = false;
            this.btnCreditCardPct.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCreditCardPct.Appearance.Options.UseFont = true;
            this.btnCreditCardPct.Location = new System.Drawing.Point(6, 186);
            this.btnCreditCardPct.Name = "btnCreditCardPct";
            this.btnCreditCardPct.Size = new System.Drawing.Size(178, 24);
            this.btnCreditCardPct.TabIndex = 7;
            this.btnCreditCardPct.Text = "[F10] Financiamiento";
            this.btnCreditCardPct.Click += new System.EventHandler(this.btnCreditCardPct_Click);
            // 
            // btnGrabarPedido
            // 
            this.btnGrabarPedido.AllowFocus = false;
            this.btnGrabarPedido.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnGrabarPedido.Appearance.Options.UseFont = true;
            this.btnGrabarPedido.Location = new System.Drawing.Point(6, 212);
            this.btnGrabarPedido.Name = "btnGrabarPedido";
            this.btnGrabarPedido.Size = new System.Drawing.Size(178, 24);
            this.btnGrabarPedido.TabIndex = 8;
            this.btnGrabarPedido.Text = "[F11] Grabar Pedido";
            this.btnGrabarPedido.Click += new System.EventHandler(this.btnGrabarPedido_Click);
            // 
            // btnPayments
            // 
            this.btnPayments.AllowFocus = false;
            this.btnPayments.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPayments.Appearance.Options.UseFont = true;
            this.btnPayments.Location = new System.Drawing.Point(6, 238);
            this.btnPayments.Name = "btnPayments";
            this.btnPayments.Size = new System.Drawing.Size(178, 24);
            this.btnPayments.TabIndex = 9;
            this.btnPayments.Text = "[F12] Cobrar";
            this.btnPayments.Click += new System.EventHandler(this.btnPayments_Click);
            // 
            // btnObservaciones
            // 
            this.btnObservaciones.AllowFocus = false;
            this.btnObservaciones.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnObservaciones.Appearance.Options.UseFont = true;
            this.btnObservaciones.Location = new System.Drawing.Point(6, 264);
            this.btnObservaciones.Name = "btnObservaciones";
            this.btnObservaciones.Size = new System.Drawing.Size(178, 24);
            this.btnObservaciones.TabIndex = 10;
            this.btnObservaciones.Text = "Observaciones";
            this.btnObservaciones.Click += new System.EventHandler(this.btnObservaciones_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(6, 290);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(178, 24);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.Text = "[Esc] Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dockPanel3
            // 
            this.dockPanel3.Controls.Add(this.dockPanel3_Container);
            this.dockPanel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockPanel3.Name = "dockPanel3";
            this.dockPanel3.Size = new System.Drawing.Size(190, 560);
            this.dockPanel3.TabIndex = 5;
            this.dockPanel3.Text = "Opciones";
            this.dockPanel3.Click += new System.EventHandler(this.dockPanel3_Click);
            // 
            // dockPanel3_Container
            // 
            this.dockPanel3_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel3_Container.Name = "dockPanel3_Container";
            this.dockPanel3_Container.TabIndex = 0;
            this.dockPanel3_Container.Controls.Add(this.btnDatosLinea);
            this.dockPanel3_Container.Controls.Add(this.sbtnConstanciaR);
            this.dockPanel3_Container.Controls.Add(this.btnDescuentoLinea);
            this.dockPanel3_Container.Controls.Add(this.btnEliminarOfertas);
            this.dockPanel3_Container.Controls.Add(this.btnConsFact);
            this.dockPanel3_Container.Controls.Add(this.btnEfectivoEmpresa);
            this.dockPanel3_Container.Controls.Add(this.sbtnActCliente);
            this.dockPanel3_Container.Controls.Add(this.btnDivideOrder);
            this.dockPanel3_Container.Controls.Add(this.btnPedidosGrabados);
            this.dockPanel3_Container.Controls.Add(this.btnConsEfecEmp);
            this.dockPanel3_Container.Controls.Add(this.btnNoTaxes);
            this.dockPanel3_Container.Controls.Add(this.btnClientFrec);
            this.dockPanel3_Container.Controls.Add(this.btnSeries);
            this.dockPanel3_Container.Controls.Add(this.btnConsultaP);
            this.dockPanel3_Container.Controls.Add(this.btnCotizacion);
            this.dockPanel3_Container.Controls.Add(this.btlListaPrecios);
            this.dockPanel3_Container.Controls.Add(this.btnExonerar);
            this.dockPanel3_Container.Controls.Add(this.btnPagoServ);
            // 
            // btnDatosLinea
            // 
            this.btnDatosLinea.AllowFocus = false;
            this.btnDatosLinea.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDatosLinea.Appearance.Options.UseFont = true;
            this.btnDatosLinea.Location = new System.Drawing.Point(6, 4);
            this.btnDatosLinea.Name = "btnDatosLinea";
            this.btnDatosLinea.Size = new System.Drawing.Size(178, 24);
            this.btnDatosLinea.TabIndex = 0;
            this.btnDatosLinea.Text = "[Alt+F3] Datos de la Línea";
            this.btnDatosLinea.Click += new System.EventHandler(this.btnDatosLinea_Click);
            // 
            // sbtnConstanciaR
            // 
            this.sbtnConstanciaR.AllowFocus = false;
            this.sbtnConstanciaR.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sbtnConstanciaR.Appearance.Options.UseFont = true;
            this.sbtnConstanciaR.Location = new System.Drawing.Point(6, 30);
            this.sbtnConstanciaR.Name = "sbtnConstanciaR";
            this.sbtnConstanciaR.Size = new System.Drawing.Size(178, 24);
            this.sbtnConstanciaR.TabIndex = 1;
            this.sbtnConstanciaR.Text = "[Alt+F4] Constancia de Regalo";
            this.sbtnConstanciaR.Click += new System.EventHandler(this.sbtnConstanciaR_Click);
            // 
            // btnDescuentoLinea
            // 
            this.btnDescuentoLinea.AllowFocus = false;
            this.btnDescuentoLinea.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDescuentoLinea.Appearance.Options.UseFont = true;
            this.btnDescuentoLinea.Location = new System.Drawing.Point(6, 56);
            this.btnDescuentoLinea.Name = "btnDescuentoLinea";
            this.btnDescuentoLinea.Size = new System.Drawing.Size(178, 24);
            this.btnDescuentoLinea.TabIndex = 2;
            this.btnDescuentoLinea.Text = "[Alt+F5] Descuento Línea";
            this.btnDescuentoLinea.Click += new System.EventHandler(this.btnDescuentoLinea_Click);
            // 
            // btnEliminarOfertas
            // 
            this.btnEliminarOfertas.AllowFocus = false;
            this.btnEliminarOfertas.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEliminarOfertas.Appearance.Options.UseFont = true;
            this.btnEliminarOfertas.Location = new System.Drawing.Point(6, 82);
            this.btnEliminarOfertas.Name = "btnEliminarOfertas";
            this.btnEliminarOfertas.Size = new System.Drawing.Size(178, 24);
            this.btnEliminarOfertas.TabIndex = 3;
            this.btnEliminarOfertas.Text = "[Alt+F6] Eliminar Ofertas";
            this.btnEliminarOfertas.Click += new System.EventHandler(this.btnEliminarOfertas_Click);
            // 
            // btnConsFact
            // 
            this.btnConsFact.AllowFocus = false;
            this.btnConsFact.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConsFact.Appearance.Options.UseFont = true;
            this.btnConsFact.Location = new System.Drawing.Point(6, 108);
            this.btnConsFact.Name = "btnConsFact";
            this.btnConsFact.Size = new System.Drawing.Size(178, 24);
            this.btnConsFact.TabIndex = 4;
            this.btnConsFact.Text = "[Alt+F7] Consulta de Facturas";
            this.btnConsFact.Click += new System.EventHandler(this.btnConsFact_Click);
            // 
            // btnEfectivoEmpresa
            // 
            this.btnEfectivoEmpresa.AllowFocus = false;
            this.btnEfectivoEmpresa.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnEfectivoEmpresa.Appearance.Options.UseFont = true;
            this.btnEfectivoEmpresa.Location = new System.Drawing.Point(6, 134);
            this.btnEfectivoEmpresa.Name = "btnEfectivoEmpresa";
            this.btnEfectivoEmpresa.Size = new System.Drawing.Size(178, 24);
            this.btnEfectivoEmpresa.TabIndex = 5;
            this.btnEfectivoEmpresa.Text = "[Alt+F8] Recepción {0}";
            this.btnEfectivoEmpresa.Click += new System.EventHandler(this.btnEfectivoEmpresa_Click);
            // 
            // sbtnActCliente
            // 
            this.sbtnActCliente.AllowFocus = false;
            this.sbtnActCliente.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sbtnActCliente.Appearance.Options.UseFont = true;
            this.sbtnActCliente.Location = new System.Drawing.Point(6, 160);
            this.sbtnActCliente.Name = "sbtnActCliente";
            this.sbtnActCliente.Size = new System.Drawing.Size(178, 24);
            this.sbtnActCliente.TabIndex = 6;
            this.sbtnActCliente.Text = "[Alt+F9] Registrar Cliente";
            this.sbtnActCliente.Click += new System.EventHandler(this.sbtnActCliente_Click);
            // 
            // btnDivideOrder
            // 
            this.btnDivideOrder.AllowFocus = false;
            this.btnDivideOrder.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnDivideOrder.Appearance.Options.UseFont = true;
            this.btnDivideOrder.Location = new System.Drawing.Point(6, 186);
            this.btnDivideOrder.Name = "btnDivideOrder";
            this.btnDivideOrder.Size = new System.Drawing.Size(178, 24);
            this.btnDivideOrder.TabIndex = 7;
            this.btnDivideOrder.Text = "[Alt+F10] Dividir Pedido";
            this.btnDivideOrder.Click += new System.EventHandler(this.btnDivideOrder_Click);
            // 
            // btnPedidosGrabados
            // 
            this.btnPedidosGrabados.AllowFocus = false;
            this.btnPedidosGrabados.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPedidosGrabados.Appearance.Options.UseFont = true;
            this.btnPedidosGrabados.Location = new System.Drawing.Point(6, 212);
            this.btnPedidosGrabados.Name = "btnPedidosGrabados";
            this.btnPedidosGrabados.Size = new System.Drawing.Size(178, 24);
            this.btnPedidosGrabados.TabIndex = 8;
            this.btnPedidosGrabados.Text = "[Alt+F11] Pedidos Grabados";
            this.btnPedidosGrabados.Click += new System.EventHandler(this.btnPedidosGrabados_Click);
            // 
            // btnConsEfecEmp
            // 
            this.btnConsEfecEmp.AllowFocus = false;
            this.btnConsEfecEmp.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConsEfecEmp.Appearance.Options.UseFont = true;
            this.btnConsEfecEmp.Location = new System.Drawing.Point(6, 238);
            this.btnConsEfecEmp.Name = "btnConsEfecEmp";
            this.btnConsEfecEmp.Size = new System.Drawing.Size(178, 24);
            this.btnConsEfecEmp.TabIndex = 9;
            this.btnConsEfecEmp.Text = "[Alt+F12] Consulta {0}";
            this.btnConsEfecEmp.Click += new System.EventHandler(this.btnConsEfecEmp_Click);
            // 
            // btnNoTaxes
            // 
            this.btnNoTaxes.AllowFocus = false;
            this.btnNoTaxes.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnNoTaxes.Appearance.Options.UseFont = true;
            this.btnNoTaxes.Location = new System.Drawing.Point(6, 264);
            this.btnNoTaxes.Name = "btnNoTaxes";
            this.btnNoTaxes.Size = new System.Drawing.Size(178, 24);
            this.btnNoTaxes.TabIndex = 10;
            this.btnNoTaxes.Text = "[Alt+E] Exento Impuesto";
            this.btnNoTaxes.Click += new System.EventHandler(this.btnNoTaxes_Click);
            // 
            // btnClientFrec
            // 
            this.btnClientFrec.AllowFocus = false;
            this.btnClientFrec.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClientFrec.Appearance.Options.UseFont = true;
            this.btnClientFrec.Location = new System.Drawing.Point(6, 290);
            this.btnClientFrec.Name = "btnClientFrec";
            this.btnClientFrec.Size = new System.Drawing.Size(178, 24);
            this.btnClientFrec.TabIndex = 11;
            this.btnClientFrec.Text = "[Alt+F] Cliente Frecuente";
            this.btnClientFrec.Click += new System.EventHandler(this.btnClientFrec_Click);
            // 
            // btnSeries
            // 
            this.btnSeries.AllowFocus = false;
            this.btnSeries.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSeries.Appearance.Options.UseFont = true;
            this.btnSeries.Location = new System.Drawing.Point(6, 316);
            this.btnSeries.Name = "btnSeries";
            this.btnSeries.Size = new System.Drawing.Size(178, 24);
            this.btnSeries.TabIndex = 12;
            this.btnSeries.Text = "[Alt+S] Series";
            this.btnSeries.Click += new System.EventHandler(this.btnSeries_Click);
            // 
            // btnConsultaP
            // 
            this.btnConsultaP.AllowFocus = false;
            this.btnConsultaP.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConsultaP.Appearance.Options.UseFont = true;
            this.btnConsultaP.Location = new System.Drawing.Point(6, 342);
            this.btnConsultaP.Name = "btnConsultaP";
            this.btnConsultaP.Size = new System.Drawing.Size(178, 24);
            this.btnConsultaP.TabIndex = 13;
            this.btnConsultaP.Text = "[Alt+P] Consulta de Productos";
            this.btnConsultaP.Click += new System.EventHandler(this.btnConsultaP_Click);
            // 
            // btnCotizacion
            // 
            this.btnCotizacion.AllowFocus = false;
            this.btnCotizacion.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCotizacion.Appearance.Options.UseFont = true;
            this.btnCotizacion.Location = new System.Drawing.Point(6, 368);
            this.btnCotizacion.Name = "btnCotizacion";
            this.btnCotizacion.Size = new System.Drawing.Size(178, 24);
            this.btnCotizacion.TabIndex = 14;
            this.btnCotizacion.Text = "[Alt+C] Cotización";
            this.btnCotizacion.Click += new System.EventHandler(this.btnCotizacion_Click);
            // 
            // btlListaPrecios
            // 
            this.btlListaPrecios.AllowFocus = false;
            this.btlListaPrecios.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btlListaPrecios.Appearance.Options.UseFont = true;
            this.btlListaPrecios.Location = new System.Drawing.Point(6, 394);
            this.btlListaPrecios.Name = "btlListaPrecios";
            this.btlListaPrecios.Size = new System.Drawing.Size(178, 24);
            this.btlListaPrecios.TabIndex = 15;
            this.btlListaPrecios.Text = "[Alt+L] Lista de Precios";
            this.btlListaPrecios.Click += new System.EventHandler(this.btlListaPrecios_Click);
            // 
            // btnExonerar
            // 
            this.btnExonerar.AllowFocus = false;
            this.btnExonerar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExonerar.Appearance.Options.UseFont = true;
            this.btnExonerar.Location = new System.Drawing.Point(6, 420);
            this.btnExonerar.Name = "btnExonerar";
            this.btnExonerar.Size = new System.Drawing.Size(178, 24);
            this.btnExonerar.TabIndex = 16;
            this.btnExonerar.Text = "[Alt+X] Exoneración";
            this.btnExonerar.Click += new System.EventHandler(this.btnExonerar_Click);
            // 
            // btnPagoServ
            // 
            this.btnPagoServ.AllowFocus = false;
            this.btnPagoServ.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnPagoServ.Appearance.Options.UseFont = true;
            this.btnPagoServ.Location = new System.Drawing.Point(6, 446);
            this.btnPagoServ.Name = "btnPagoServ";
            this.btnPagoServ.Size = new System.Drawing.Size(178, 24);
            this.btnPagoServ.TabIndex = 17;
            this.btnPagoServ.Text = "[Alt+R] Pago de Servicios";
            this.btnPagoServ.Click += new System.EventHandler(this.btnPagoServ_Click);
            // 
            // dockPanel4
            // 
            this.dockPanel4.Controls.Add(this.dockPanel4_Container);
            this.dockPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockPanel4.Name = "dockPanel4";
            this.dockPanel4.Size = new System.Drawing.Size(190, 560);
            this.dockPanel4.TabIndex = 4;
            this.dockPanel4.Text = "Servicios";
            this.dockPanel4.Click += new System.EventHandler(this.dockPanel4_Click);
            // 
            // dockPanel4_Container
            // 
            this.dockPanel4_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel4_Container.Name = "dockPanel4_Container";
            this.dockPanel4_Container.TabIndex = 0;
            this.dockPanel4_Container.Controls.Add(this.sbtnDevolFONABE);
            this.dockPanel4_Container.Controls.Add(this.sbtnDonacion);
            this.dockPanel4_Container.Controls.Add(this.btnAppGarantia);
            this.dockPanel4_Container.Controls.Add(this.btnConsGarantia);
            this.dockPanel4_Container.Controls.Add(this.btnCuotsMultiC);
            this.dockPanel4_Container.Controls.Add(this.btnCuotsCredIxsavio);
            this.dockPanel4_Container.Controls.Add(this.btnCuotsInstC);
            this.dockPanel4_Container.Controls.Add(this.sBtnEknExpress);
            this.dockPanel4_Container.Controls.Add(this.btnCliPelrotra);
            this.dockPanel4_Container.Controls.Add(this.btnAplCupnPelroTra);
            this.dockPanel4_Container.Controls.Add(this.btnAsociaciones);
            this.dockPanel4_Container.Controls.Add(this.btnMarchamos);
            this.dockPanel4_Container.Controls.Add(this.btnCuponApp);
            this.dockPanel4_Container.Controls.Add(this.btn_selecLista_CBB);
            this.dockPanel4_Container.Controls.Add(this.btn_ligar_desligar_documentos);
            this.dockPanel4_Container.Controls.Add(this.btn_pago_efectivo_ecommerce);
            // 
            // sbtnDevolFONABE
            // 
            this.sbtnDevolFONABE.AllowFocus = false;
            this.sbtnDevolFONABE.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sbtnDevolFONABE.Appearance.Options.UseFont = true;
            this.sbtnDevolFONABE.Location = new System.Drawing.Point(6, 4);
            this.sbtnDevolFONABE.Name = "sbtnDevolFONABE";
            this.sbtnDevolFONABE.Size = new System.Drawing.Size(178, 24);
            this.sbtnDevolFONABE.TabIndex = 0;
            this.sbtnDevolFONABE.Text = "[Alt+V] Devolución FONABE";
            this.sbtnDevolFONABE.Click += new System.EventHandler(this.sbtnDevolFONABE_Click);
            // 
            // sbtnDonacion
            // 
            this.sbtnDonacion.AllowFocus = false;
            this.sbtnDonacion.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sbtnDonacion.Appearance.Options.UseFont = true;
            this.sbtnDonacion.Location = new System.Drawing.Point(6, 30);
            this.sbtnDonacion.Name = "sbtnDonacion";
            this.sbtnDonacion.Size = new System.Drawing.Size(178, 24);
            this.sbtnDonacion.TabIndex = 1;
            this.sbtnDonacion.Text = "[Alt+O] Donación";
            this.sbtnDonacion.Click += new System.EventHandler(this.sbtnDonaciones_Click);
            // 
            // btnAppGarantia
            // 
            this.btnAppGarantia.AllowFocus = false;
            this.btnAppGarantia.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAppGarantia.Appearance.Options.UseFont = true;
            this.btnAppGarantia.Location = new System.Drawing.Point(6, 56);
            this.btnAppGarantia.Name = "btnAppGarantia";
            this.btnAppGarantia.Size = new System.Drawing.Size(178, 24);
            this.btnAppGarantia.TabIndex = 2;
            this.btnAppGarantia.Text = "[Alt+G] Aplicar Garantía";
            this.btnAppGarantia.Click += new System.EventHandler(this.btnAppGarantia_Click);
            // 
            // btnConsGarantia
            // 
            this.btnConsGarantia.AllowFocus = false;
            this.btnConsGarantia.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConsGarantia.Appearance.Options.UseFont = true;
            this.btnConsGarantia.Location = new System.Drawing.Point(6, 82);
            this.btnConsGarantia.Name = "btnConsGarantia";
            this.btnConsGarantia.Size = new System.Drawing.Size(178, 24);
            this.btnConsGarantia.TabIndex = 3;
            this.btnConsGarantia.Text = "[Alt+B] Consulta de Garantía";
            this.btnConsGarantia.Click += new System.EventHandler(this.btnConsGarantia_Click);
            // 
            // btnCuotsMultiC
            // 
            this.btnCuotsMultiC.AllowFocus = false;
            this.btnCuotsMultiC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCuotsMultiC.Appearance.Options.UseFont = true;
            this.btnCuotsMultiC.Location = new System.Drawing.Point(6, 108);
            this.btnCuotsMultiC.Name = "btnCuotsMultiC";
            this.btnCuotsMultiC.Size = new System.Drawing.Size(178, 24);
            this.btnCuotsMultiC.TabIndex = 4;
            this.btnCuotsMultiC.Text = "[Alt+M] Cuotas VELRIVIAITOS";
            this.btnCuotsMultiC.Click += new System.EventHandler(this.btnCuotsMultiC_Click);
            // 
            // btnCuotsCredIxsavio
            // 
            this.btnCuotsCredIxsavio.AllowFocus = false;
            this.btnCuotsCredIxsavio.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCuotsCredIxsavio.Appearance.Options.UseFont = true;
            this.btnCuotsCredIxsavio.Location = new System.Drawing.Point(6, 134);
            this.btnCuotsCredIxsavio.Name = "btnCuotsCredIxsavio";
            this.btnCuotsCredIxsavio.Size = new System.Drawing.Size(178, 24);
            this.btnCuotsCredIxsavio.TabIndex = 5;
            this.btnCuotsCredIxsavio.Text = "[Alt+Q] Cuotas Crédito";
            this.btnCuotsCredIxsavio.Click += new System.EventHandler(this.btnCuotsCredIxsavio_Click);
            // 
            // btnCuotsInstC
            // 
            this.btnCuotsInstC.AllowFocus = false;
            this.btnCuotsInstC.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCuotsInstC.Appearance.Options.UseFont = true;
            this.btnCuotsInstC.Location = new System.Drawing.Point(6, 160);
            this.btnCuotsInstC.Name = "btnCuotsInstC";
            this.btnCuotsInstC.Size = new System.Drawing.Size(178, 24);
            this.btnCuotsInstC.TabIndex = 6;
            this.btnCuotsInstC.Text = "[Alt+I] Cuotas Instacredit";
            this.btnCuotsInstC.Click += new System.EventHandler(this.btnCuotsInstC_Click);
            // 
            // sBtnEknExpress
            // 
            this.sBtnEknExpress.AllowFocus = false;
            this.sBtnEknExpress.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.sBtnEknExpress.Appearance.Options.UseFont = true;
            this.sBtnEknExpress.Location = new System.Drawing.Point(6, 186);
            this.sBtnEknExpress.Name = "sBtnEknExpress";
            this.sBtnEknExpress.Size = new System.Drawing.Size(178, 24);
            this.sBtnEknExpress.TabIndex = 7;
            this.sBtnEknExpress.Text = "[Alt+J] EKONOEXPRESS";
            this.sBtnEknExpress.Click += new System.EventHandler(this.sBtnEknExpress_Click);
            // 
            // btnCliPelrotra
            // 
            this.btnCliPelrotra.AllowFocus = false;
            this.btnCliPelrotra.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCliPelrotra.Appearance.Options.UseFont = true;
            this.btnCliPelrotra.Location = new System.Drawing.Point(6, 212);
            this.btnCliPelrotra.Name = "btnCliPelrotra";
            this.btnCliPelrotra.Size = new System.Drawing.Size(178, 24);
            this.btnCliPelrotra.TabIndex = 8;
            this.btnCliPelrotra.Text = "[Alt+W] Cliente PelroTra";
            this.btnCliPelrotra.Click += new System.EventHandler(this.btnCliPelrotra_Click);
            // 
            // btnAplCupnPelroTra
            // 
            this.btnAplCupnPelroTra.AllowFocus = false;
            this.btnAplCupnPelroTra.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAplCupnPelroTra.Appearance.Options.UseFont = true;
            this.btnAplCupnPelroTra.Location = new System.Drawing.Point(6, 238);
            this.btnAplCupnPelroTra.Name = "btnAplCupnPelroTra";
            this.btnAplCupnPelroTra.Size = new System.Drawing.Size(178, 24);
            this.btnAplCupnPelroTra.TabIndex = 9;
            this.btnAplCupnPelroTra.Text = "Cupón PelroTra";
            this.btnAplCupnPelroTra.Click += new System.EventHandler(this.btnAplCupnPelroTra_Click);
            // 
            // btnAsociaciones
            // 
            this.btnAsociaciones.AllowFocus = false;
            this.btnAsociaciones.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnAsociaciones.Appearance.Options.UseFont = true;
            this.btnAsociaciones.Location = new System.Drawing.Point(6, 264);
            this.btnAsociaciones.Name = "btnAsociaciones";
            this.btnAsociaciones.Size = new System.Drawing.Size(178, 24);
            this.btnAsociaciones.TabIndex = 10;
            this.btnAsociaciones.Text = "[Alt+A] Asociaciones";
            this.btnAsociaciones.Click += new System.EventHandler(this.btnAsociaciones_Click);
            // 
            // btnMarchamos
            // 
            this.btnMarchamos.AllowFocus = false;
            this.btnMarchamos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnMarchamos.Appearance.Options.UseFont = true;
            this.btnMarchamos.Location = new System.Drawing.Point(6, 290);
            this.btnMarchamos.Name = "btnMarchamos";
            this.btnMarchamos.Size = new System.Drawing.Size(178, 24);
            this.btnMarchamos.TabIndex = 11;
            this.btnMarchamos.Text = "[Alt+T] Marchamos";
            this.btnMarchamos.Click += new System.EventHandler(this.btnMarchamos_Click);
            // 
            // btnCuponApp
            // 
            this.btnCuponApp.AllowFocus = false;
            this.btnCuponApp.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCuponApp.Appearance.Options.UseFont = true;
            this.btnCuponApp.Location = new System.Drawing.Point(6, 316);
            this.btnCuponApp.Name = "btnCuponApp";
            this.btnCuponApp.Size = new System.Drawing.Size(178, 24);
            this.btnCuponApp.TabIndex = 12;
            this.btnCuponApp.Text = "[Alt+N] Cupones App";
            this.btnCuponApp.Click += new System.EventHandler(this.btnCuponApp_Click);
            // 
            // btn_selecLista_CBB
            // 
            this.btn_selecLista_CBB.AllowFocus = false;
            this.btn_selecLista_CBB.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_selecLista_CBB.Appearance.Options.UseFont = true;
            this.btn_selecLista_CBB.Location = new System.Drawing.Point(6, 342);
            this.btn_selecLista_CBB.Name = "btn_selecLista_CBB";
            this.btn_selecLista_CBB.Size = new System.Drawing.Size(178, 24);
            this.btn_selecLista_CBB.TabIndex = 13;
            this.btn_selecLista_CBB.Text = "[Alt+H] Filtro CBB";
            this.btn_selecLista_CBB.Click += new System.EventHandler(this.btn_selecLista_CBB_Click);
            // 
            // btn_ligar_desligar_documentos
            // 
            this.btn_ligar_desligar_documentos.AllowFocus = false;
            this.btn_ligar_desligar_documentos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_ligar_desligar_documentos.Appearance.Options.UseFont = true;
            this.btn_ligar_desligar_documentos.Location = new System.Drawing.Point(6, 368);
            this.btn_ligar_desligar_documentos.Name = "btn_ligar_desligar_documentos";
            this.btn_ligar_desligar_documentos.Size = new System.Drawing.Size(178, 24);
            this.btn_ligar_desligar_documentos.TabIndex = 14;
            this.btn_ligar_desligar_documentos.Text = "[Alt+K] Ligar Documentos";
            this.btn_ligar_desligar_documentos.Click += new System.EventHandler(this.btn_ligar_desligar_documentos_Click);
            // 
            // btn_pago_efectivo_ecommerce
            // 
            this.btn_pago_efectivo_ecommerce.AllowFocus = false;
            this.btn_pago_efectivo_ecommerce.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btn_pago_efectivo_ecommerce.Appearance.Options.UseFont = true;
            this.btn_pago_efectivo_ecommerce.Location = new System.Drawing.Point(6, 394);
            this.btn_pago_efectivo_ecommerce.Name = "btn_pago_efectivo_ecommerce";
            this.btn_pago_efectivo_ecommerce.Size = new System.Drawing.Size(178, 24);
            this.btn_pago_efectivo_ecommerce.TabIndex = 15;
            this.btn_pago_efectivo_ecommerce.Text = "[Alt+Z] Efectivo Ecommerce";
            this.btn_pago_efectivo_ecommerce.Click += new System.EventHandler(this.btn_pago_efectivo_ecommerce_Click);
            // 
            // hideContainerLeft
            // 
            this.hideContainerLeft.BackColor = System.Drawing.SystemColors.ControlDark;
            this.hideContainerLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.hideContainerLeft.Name = "hideContainerLeft";
            this.hideContainerLeft.Size = new System.Drawing.Size(6, 560);
            this.hideContainerLeft.Click += new System.EventHandler(this.hideContainerLeft_Click);
            this.hideContainerLeft.Click += new System.EventHandler(this.hideContainerLeft_Click_1);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.simpleButton2);
            this.controlContainer1.Controls.Add(this.simpleButton3);
            this.controlContainer1.Controls.Add(this.simpleButton4);
            this.controlContainer1.Controls.Add(this.simpleButton5);
            this.controlContainer1.Controls.Add(this.simpleButton6);
            this.controlContainer1.Controls.Add(this.simpleButton7);
            this.controlContainer1.Controls.Add(this.simpleButton8);
            this.controlContainer1.Controls.Add(this.simpleButton9);
            this.controlContainer1.Controls.Add(this.simpleButton10);
            this.controlContainer1.Controls.Add(this.simpleButton11);
            this.controlContainer1.Controls.Add(this.simpleButton12);
            this.controlContainer1.Controls.Add(this.simpleButton13);
            this.controlContainer1.Controls.Add(this.simpleButton14);
            this.controlContainer1.Controls.Add(this.simpleButton15);
            this.controlContainer1.Controls.Add(this.simpleButton16);
            this.controlContainer1.Controls.Add(this.simpleButton17);
            this.controlContainer1.Controls.Add(this.simpleButton18);
            this.controlContainer1.Controls.Add(this.simpleButton19);
            this.controlContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(1016, 46);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Appearance.Options.UseTextOptions = true;
            this.simpleButton2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton2.Location = new System.Drawing.Point(2, 2);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(110, 21);
            this.simpleButton2.TabStop = false;
            this.simpleButton2.Text = "Esc  Salir / anular";
            // 
            // simpleButton3
            // 
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Appearance.Options.UseTextOptions = true;
            this.simpleButton3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton3.Location = new System.Drawing.Point(114, 2);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(110, 21);
            this.simpleButton3.TabStop = false;
            this.simpleButton3.Text = "F2  Buscar producto";
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Appearance.Options.UseTextOptions = true;
            this.simpleButton4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton4.Location = new System.Drawing.Point(226, 2);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(110, 21);
            this.simpleButton4.TabStop = false;
            this.simpleButton4.Text = "F3  Datos del cliente";
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Appearance.Options.UseTextOptions = true;
            this.simpleButton5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton5.Location = new System.Drawing.Point(338, 2);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(110, 21);
            this.simpleButton5.TabStop = false;
            this.simpleButton5.Text = "F4  Eliminar línea";
            // 
            // simpleButton6
            // 
            this.simpleButton6.AllowFocus = false;
            this.simpleButton6.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Appearance.Options.UseTextOptions = true;
            this.simpleButton6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton6.Location = new System.Drawing.Point(450, 2);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(110, 21);
            this.simpleButton6.TabStop = false;
            this.simpleButton6.Text = "F5  Descuento pedido";
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.Appearance.Options.UseTextOptions = true;
            this.simpleButton7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton7.Location = new System.Drawing.Point(562, 2);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(110, 21);
            this.simpleButton7.TabStop = false;
            this.simpleButton7.Text = "F6  Ofertas";
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.Appearance.Options.UseTextOptions = true;
            this.simpleButton8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton8.Location = new System.Drawing.Point(674, 2);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(110, 21);
            this.simpleButton8.TabStop = false;
            this.simpleButton8.Text = "F7  Devolución";
            // 
            // simpleButton9
            // 
            this.simpleButton9.AllowFocus = false;
            this.simpleButton9.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Appearance.Options.UseTextOptions = true;
            this.simpleButton9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton9.Location = new System.Drawing.Point(786, 2);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(110, 21);
            this.simpleButton9.TabStop = false;
            this.simpleButton9.Text = "F8  Canje de vale";
            // 
            // simpleButton10
            // 
            this.simpleButton10.AllowFocus = false;
            this.simpleButton10.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton10.Appearance.Options.UseFont = true;
            this.simpleButton10.Appearance.Options.UseTextOptions = true;
            this.simpleButton10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton10.Location = new System.Drawing.Point(898, 2);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(110, 21);
            this.simpleButton10.TabStop = false;
            this.simpleButton10.Text = "F9  Cert. de regalo";
            // 
            // simpleButton11
            // 
            this.simpleButton11.AllowFocus = false;
            this.simpleButton11.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton11.Appearance.Options.UseFont = true;
            this.simpleButton11.Appearance.Options.UseTextOptions = true;
            this.simpleButton11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton11.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton11.Location = new System.Drawing.Point(2, 25);
            this.simpleButton11.Name = "simpleButton11";
            this.simpleButton11.Size = new System.Drawing.Size(110, 21);
            this.simpleButton11.TabStop = false;
            this.simpleButton11.Text = "F10  Financiamiento";
            // 
            // simpleButton12
            // 
            this.simpleButton12.AllowFocus = false;
            this.simpleButton12.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton12.Appearance.Options.UseFont = true;
            this.simpleButton12.Appearance.Options.UseTextOptions = true;
            this.simpleButton12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton12.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton12.Location = new System.Drawing.Point(114, 25);
            this.simpleButton12.Name = "simpleButton12";
            this.simpleButton12.Size = new System.Drawing.Size(110, 21);
            this.simpleButton12.TabStop = false;
            this.simpleButton12.Text = "F11  Grabar pedido";
            // 
            // simpleButton13
            // 
            this.simpleButton13.AllowFocus = false;
            this.simpleButton13.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton13.Appearance.Options.UseFont = true;
            this.simpleButton13.Appearance.Options.UseTextOptions = true;
            this.simpleButton13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton13.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton13.Location = new System.Drawing.Point(226, 25);
            this.simpleButton13.Name = "simpleButton13";
            this.simpleButton13.Size = new System.Drawing.Size(110, 21);
            this.simpleButton13.TabStop = false;
            this.simpleButton13.Text = "F12  Cobrar";
            // 
            // simpleButton14
            // 
            this.simpleButton14.AllowFocus = false;
            this.simpleButton14.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton14.Appearance.Options.UseFont = true;
            this.simpleButton14.Appearance.Options.UseTextOptions = true;
            this.simpleButton14.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton14.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton14.Location = new System.Drawing.Point(338, 25);
            this.simpleButton14.Name = "simpleButton14";
            this.simpleButton14.Size = new System.Drawing.Size(110, 21);
            this.simpleButton14.TabStop = false;
            this.simpleButton14.Text = "Alt+F2  Cantidad";
            // 
            // simpleButton15
            // 
            this.simpleButton15.AllowFocus = false;
            this.simpleButton15.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton15.Appearance.Options.UseFont = true;
            this.simpleButton15.Appearance.Options.UseTextOptions = true;
            this.simpleButton15.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton15.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton15.Location = new System.Drawing.Point(450, 25);
            this.simpleButton15.Name = "simpleButton15";
            this.simpleButton15.Size = new System.Drawing.Size(110, 21);
            this.simpleButton15.TabStop = false;
            this.simpleButton15.Text = "Alt+F3  Datos línea";
            // 
            // simpleButton16
            // 
            this.simpleButton16.AllowFocus = false;
            this.simpleButton16.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton16.Appearance.Options.UseFont = true;
            this.simpleButton16.Appearance.Options.UseTextOptions = true;
            this.simpleButton16.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton16.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton16.Location = new System.Drawing.Point(562, 25);
            this.simpleButton16.Name = "simpleButton16";
            this.simpleButton16.Size = new System.Drawing.Size(110, 21);
            this.simpleButton16.TabStop = false;
            this.simpleButton16.Text = "Alt+F4  Const. regalo";
            // 
            // simpleButton17
            // 
            this.simpleButton17.AllowFocus = false;
            this.simpleButton17.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton17.Appearance.Options.UseFont = true;
            this.simpleButton17.Appearance.Options.UseTextOptions = true;
            this.simpleButton17.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton17.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton17.Location = new System.Drawing.Point(674, 25);
            this.simpleButton17.Name = "simpleButton17";
            this.simpleButton17.Size = new System.Drawing.Size(110, 21);
            this.simpleButton17.TabStop = false;
            this.simpleButton17.Text = "Alt+F5  Descuento línea";
            // 
            // simpleButton18
            // 
            this.simpleButton18.AllowFocus = false;
            this.simpleButton18.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton18.Appearance.Options.UseFont = true;
            this.simpleButton18.Appearance.Options.UseTextOptions = true;
            this.simpleButton18.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton18.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton18.Location = new System.Drawing.Point(786, 25);
            this.simpleButton18.Name = "simpleButton18";
            this.simpleButton18.Size = new System.Drawing.Size(110, 21);
            this.simpleButton18.TabStop = false;
            this.simpleButton18.Text = "Alt+F6  Eliminar ofertas";
            // 
            // simpleButton19
            // 
            this.simpleButton19.AllowFocus = false;
            this.simpleButton19.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton19.Appearance.Options.UseFont = true;
            this.simpleButton19.Appearance.Options.UseTextOptions = true;
            this.simpleButton19.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton19.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton19.Location = new System.Drawing.Point(898, 25);
            this.simpleButton19.Name = "simpleButton19";
            this.simpleButton19.Size = new System.Drawing.Size(110, 21);
            this.simpleButton19.TabStop = false;
            this.simpleButton19.Text = "Alt+F7  Cons. facturas";
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.simpleButton20);
            this.controlContainer2.Controls.Add(this.simpleButton21);
            this.controlContainer2.Controls.Add(this.simpleButton22);
            this.controlContainer2.Controls.Add(this.simpleButton23);
            this.controlContainer2.Controls.Add(this.simpleButton24);
            this.controlContainer2.Controls.Add(this.simpleButton25);
            this.controlContainer2.Controls.Add(this.simpleButton26);
            this.controlContainer2.Controls.Add(this.simpleButton27);
            this.controlContainer2.Controls.Add(this.simpleButton28);
            this.controlContainer2.Controls.Add(this.simpleButton29);
            this.controlContainer2.Controls.Add(this.simpleButton30);
            this.controlContainer2.Controls.Add(this.simpleButton31);
            this.controlContainer2.Controls.Add(this.simpleButton32);
            this.controlContainer2.Controls.Add(this.simpleButton33);
            this.controlContainer2.Controls.Add(this.simpleButton34);
            this.controlContainer2.Controls.Add(this.simpleButton35);
            this.controlContainer2.Controls.Add(this.simpleButton36);
            this.controlContainer2.Controls.Add(this.simpleButton37);
            this.controlContainer2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(1016, 46);
            // 
            // simpleButton20
            // 
            this.simpleButton20.AllowFocus = false;
            this.simpleButton20.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton20.Appearance.Options.UseFont = true;
            this.simpleButton20.Appearance.Options.UseTextOptions = true;
            this.simpleButton20.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton20.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton20.Location = new System.Drawing.Point(2, 2);
            this.simpleButton20.Name = "simpleButton20";
            this.simpleButton20.Size = new System.Drawing.Size(110, 21);
            this.simpleButton20.TabStop = false;
            this.simpleButton20.Text = "Alt+F8  Recep. efectivo";
            // 
            // simpleButton21
            // 
            this.simpleButton21.AllowFocus = false;
            this.simpleButton21.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton21.Appearance.Options.UseFont = true;
            this.simpleButton21.Appearance.Options.UseTextOptions = true;
            this.simpleButton21.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton21.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton21.Location = new System.Drawing.Point(114, 2);
            this.simpleButton21.Name = "simpleButton21";
            this.simpleButton21.Size = new System.Drawing.Size(110, 21);
            this.simpleButton21.TabStop = false;
            this.simpleButton21.Text = "Alt+F9  Reg. cliente";
            // 
            // simpleButton22
            // 
            this.simpleButton22.AllowFocus = false;
            this.simpleButton22.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton22.Appearance.Options.UseFont = true;
            this.simpleButton22.Appearance.Options.UseTextOptions = true;
            this.simpleButton22.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton22.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton22.Location = new System.Drawing.Point(226, 2);
            this.simpleButton22.Name = "simpleButton22";
            this.simpleButton22.Size = new System.Drawing.Size(110, 21);
            this.simpleButton22.TabStop = false;
            this.simpleButton22.Text = "Alt+F10  Dividir pedido";
            // 
            // simpleButton23
            // 
            this.simpleButton23.AllowFocus = false;
            this.simpleButton23.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton23.Appearance.Options.UseFont = true;
            this.simpleButton23.Appearance.Options.UseTextOptions = true;
            this.simpleButton23.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton23.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton23.Location = new System.Drawing.Point(338, 2);
            this.simpleButton23.Name = "simpleButton23";
            this.simpleButton23.Size = new System.Drawing.Size(110, 21);
            this.simpleButton23.TabStop = false;
            this.simpleButton23.Text = "Alt+F11  Ped. grabados";
            // 
            // simpleButton24
            // 
            this.simpleButton24.AllowFocus = false;
            this.simpleButton24.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton24.Appearance.Options.UseFont = true;
            this.simpleButton24.Appearance.Options.UseTextOptions = true;
            this.simpleButton24.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton24.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton24.Location = new System.Drawing.Point(450, 2);
            this.simpleButton24.Name = "simpleButton24";
            this.simpleButton24.Size = new System.Drawing.Size(110, 21);
            this.simpleButton24.TabStop = false;
            this.simpleButton24.Text = "Alt+F12  Cons. efectivo";
            // 
            // simpleButton25
            // 
            this.simpleButton25.AllowFocus = false;
            this.simpleButton25.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton25.Appearance.Options.UseFont = true;
            this.simpleButton25.Appearance.Options.UseTextOptions = true;
            this.simpleButton25.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton25.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton25.Location = new System.Drawing.Point(562, 2);
            this.simpleButton25.Name = "simpleButton25";
            this.simpleButton25.Size = new System.Drawing.Size(110, 21);
            this.simpleButton25.TabStop = false;
            this.simpleButton25.Text = "Alt+E  Exento impuesto";
            // 
            // simpleButton26
            // 
            this.simpleButton26.AllowFocus = false;
            this.simpleButton26.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton26.Appearance.Options.UseFont = true;
            this.simpleButton26.Appearance.Options.UseTextOptions = true;
            this.simpleButton26.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton26.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton26.Location = new System.Drawing.Point(674, 2);
            this.simpleButton26.Name = "simpleButton26";
            this.simpleButton26.Size = new System.Drawing.Size(110, 21);
            this.simpleButton26.TabStop = false;
            this.simpleButton26.Text = "Alt+F  Cliente frec.";
            // 
            // simpleButton27
            // 
            this.simpleButton27.AllowFocus = false;
            this.simpleButton27.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton27.Appearance.Options.UseFont = true;
            this.simpleButton27.Appearance.Options.UseTextOptions = true;
            this.simpleButton27.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton27.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton27.Location = new System.Drawing.Point(786, 2);
            this.simpleButton27.Name = "simpleButton27";
            this.simpleButton27.Size = new System.Drawing.Size(110, 21);
            this.simpleButton27.TabStop = false;
            this.simpleButton27.Text = "Alt+D  Detalle/producto";
            // 
            // simpleButton28
            // 
            this.simpleButton28.AllowFocus = false;
            this.simpleButton28.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton28.Appearance.Options.UseFont = true;
            this.simpleButton28.Appearance.Options.UseTextOptions = true;
            this.simpleButton28.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton28.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton28.Location = new System.Drawing.Point(898, 2);
            this.simpleButton28.Name = "simpleButton28";
            this.simpleButton28.Size = new System.Drawing.Size(110, 21);
            this.simpleButton28.TabStop = false;
            this.simpleButton28.Text = "Alt+S  Series";
            // 
            // simpleButton29
            // 
            this.simpleButton29.AllowFocus = false;
            this.simpleButton29.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton29.Appearance.Options.UseFont = true;
            this.simpleButton29.Appearance.Options.UseTextOptions = true;
            this.simpleButton29.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton29.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton29.Location = new System.Drawing.Point(2, 25);
            this.simpleButton29.Name = "simpleButton29";
            this.simpleButton29.Size = new System.Drawing.Size(110, 21);
            this.simpleButton29.TabStop = false;
            this.simpleButton29.Text = "Alt+K  Ligar documentos";
            // 
            // simpleButton30
            // 
            this.simpleButton30.AllowFocus = false;
            this.simpleButton30.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton30.Appearance.Options.UseFont = true;
            this.simpleButton30.Appearance.Options.UseTextOptions = true;
            this.simpleButton30.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton30.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton30.Location = new System.Drawing.Point(114, 25);
            this.simpleButton30.Name = "simpleButton30";
            this.simpleButton30.Size = new System.Drawing.Size(110, 21);
            this.simpleButton30.TabStop = false;
            this.simpleButton30.Text = "Alt+P  Cons. productos";
            // 
            // simpleButton31
            // 
            this.simpleButton31.AllowFocus = false;
            this.simpleButton31.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton31.Appearance.Options.UseFont = true;
            this.simpleButton31.Appearance.Options.UseTextOptions = true;
            this.simpleButton31.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton31.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton31.Location = new System.Drawing.Point(226, 25);
            this.simpleButton31.Name = "simpleButton31";
            this.simpleButton31.Size = new System.Drawing.Size(110, 21);
            this.simpleButton31.TabStop = false;
            this.simpleButton31.Text = "Alt+C  Cotización";
            // 
            // simpleButton32
            // 
            this.simpleButton32.AllowFocus = false;
            this.simpleButton32.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton32.Appearance.Options.UseFont = true;
            this.simpleButton32.Appearance.Options.UseTextOptions = true;
            this.simpleButton32.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton32.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton32.Location = new System.Drawing.Point(338, 25);
            this.simpleButton32.Name = "simpleButton32";
            this.simpleButton32.Size = new System.Drawing.Size(110, 21);
            this.simpleButton32.TabStop = false;
            this.simpleButton32.Text = "Alt+L  Lista de precios";
            // 
            // simpleButton33
            // 
            this.simpleButton33.AllowFocus = false;
            this.simpleButton33.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton33.Appearance.Options.UseFont = true;
            this.simpleButton33.Appearance.Options.UseTextOptions = true;
            this.simpleButton33.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton33.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton33.Location = new System.Drawing.Point(450, 25);
            this.simpleButton33.Name = "simpleButton33";
            this.simpleButton33.Size = new System.Drawing.Size(110, 21);
            this.simpleButton33.TabStop = false;
            this.simpleButton33.Text = "Alt+X  Exoneración";
            // 
            // simpleButton34
            // 
            this.simpleButton34.AllowFocus = false;
            this.simpleButton34.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton34.Appearance.Options.UseFont = true;
            this.simpleButton34.Appearance.Options.UseTextOptions = true;
            this.simpleButton34.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton34.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton34.Location = new System.Drawing.Point(562, 25);
            this.simpleButton34.Name = "simpleButton34";
            this.simpleButton34.Size = new System.Drawing.Size(110, 21);
            this.simpleButton34.TabStop = false;
            this.simpleButton34.Text = "Alt+R  Pago servicios";
            // 
            // simpleButton35
            // 
            this.simpleButton35.AllowFocus = false;
            this.simpleButton35.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton35.Appearance.Options.UseFont = true;
            this.simpleButton35.Appearance.Options.UseTextOptions = true;
            this.simpleButton35.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton35.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton35.Location = new System.Drawing.Point(674, 25);
            this.simpleButton35.Name = "simpleButton35";
            this.simpleButton35.Size = new System.Drawing.Size(110, 21);
            this.simpleButton35.TabStop = false;
            this.simpleButton35.Text = "Alt+V  Devol. FONABE";
            // 
            // simpleButton36
            // 
            this.simpleButton36.AllowFocus = false;
            this.simpleButton36.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton36.Appearance.Options.UseFont = true;
            this.simpleButton36.Appearance.Options.UseTextOptions = true;
            this.simpleButton36.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton36.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton36.Location = new System.Drawing.Point(786, 25);
            this.simpleButton36.Name = "simpleButton36";
            this.simpleButton36.Size = new System.Drawing.Size(110, 21);
            this.simpleButton36.TabStop = false;
            this.simpleButton36.Text = "Alt+O  Donación";
            // 
            // simpleButton37
            // 
            this.simpleButton37.AllowFocus = false;
            this.simpleButton37.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton37.Appearance.Options.UseFont = true;
            this.simpleButton37.Appearance.Options.UseTextOptions = true;
            this.simpleButton37.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton37.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton37.Location = new System.Drawing.Point(898, 25);
            this.simpleButton37.Name = "simpleButton37";
            this.simpleButton37.Size = new System.Drawing.Size(110, 21);
            this.simpleButton37.TabStop = false;
            this.simpleButton37.Text = "Alt+G  Aplicar garant.";
            // 
            // controlContainer4
            // 
            this.controlContainer4.Controls.Add(this.simpleButton38);
            this.controlContainer4.Controls.Add(this.simpleButton39);
            this.controlContainer4.Controls.Add(this.simpleButton40);
            this.controlContainer4.Controls.Add(this.simpleButton41);
            this.controlContainer4.Controls.Add(this.simpleButton42);
            this.controlContainer4.Controls.Add(this.simpleButton43);
            this.controlContainer4.Controls.Add(this.simpleButton44);
            this.controlContainer4.Controls.Add(this.simpleButton45);
            this.controlContainer4.Controls.Add(this.simpleButton46);
            this.controlContainer4.Controls.Add(this.simpleButton47);
            this.controlContainer4.Controls.Add(this.simpleButton48);
            this.controlContainer4.Controls.Add(this.simpleButton49);
            this.controlContainer4.Controls.Add(this.simpleButton50);
            this.controlContainer4.Controls.Add(this.simpleButton51);
            this.controlContainer4.Controls.Add(this.simpleButton52);
            this.controlContainer4.Controls.Add(this.simpleButton53);
            this.controlContainer4.Controls.Add(this.simpleButton54);
            this.controlContainer4.Controls.Add(this.simpleButton55);
            this.controlContainer4.Controls.Add(this.simpleButton73);
            this.controlContainer4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(1016, 46);
            // 
            // simpleButton38
            // 
            this.simpleButton38.AllowFocus = false;
            this.simpleButton38.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton38.Appearance.Options.UseFont = true;
            this.simpleButton38.Appearance.Options.UseTextOptions = true;
            this.simpleButton38.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton38.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton38.Location = new System.Drawing.Point(2, 2);
            this.simpleButton38.Name = "simpleButton38";
            this.simpleButton38.Size = new System.Drawing.Size(110, 21);
            this.simpleButton38.TabStop = false;
            this.simpleButton38.Text = "Alt+B  Cons. garantía";
            // 
            // simpleButton39
            // 
            this.simpleButton39.AllowFocus = false;
            this.simpleButton39.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton39.Appearance.Options.UseFont = true;
            this.simpleButton39.Appearance.Options.UseTextOptions = true;
            this.simpleButton39.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton39.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton39.Location = new System.Drawing.Point(114, 2);
            this.simpleButton39.Name = "simpleButton39";
            this.simpleButton39.Size = new System.Drawing.Size(110, 21);
            this.simpleButton39.TabStop = false;
            this.simpleButton39.Text = "Alt+M  VELRIVIAITOS";
            // 
            // simpleButton40
            // 
            this.simpleButton40.AllowFocus = false;
            this.simpleButton40.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton40.Appearance.Options.UseFont = true;
            this.simpleButton40.Appearance.Options.UseTextOptions = true;
            this.simpleButton40.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton40.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton40.Location = new System.Drawing.Point(226, 2);
            this.simpleButton40.Name = "simpleButton40";
            this.simpleButton40.Size = new System.Drawing.Size(110, 21);
            this.simpleButton40.TabStop = false;
            this.simpleButton40.Text = "Alt+Q  Cuotas crédito";
            // 
            // simpleButton41
            // 
            this.simpleButton41.AllowFocus = false;
            this.simpleButton41.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton41.Appearance.Options.UseFont = true;
            this.simpleButton41.Appearance.Options.UseTextOptions = true;
            this.simpleButton41.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton41.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton41.Location = new System.Drawing.Point(338, 2);
            this.simpleButton41.Name = "simpleButton41";
            this.simpleButton41.Size = new System.Drawing.Size(110, 21);
            this.simpleButton41.TabStop = false;
            this.simpleButton41.Text = "Alt+I  Instacredit";
            // 
            // simpleButton42
            // 
            this.simpleButton42.AllowFocus = false;
            this.simpleButton42.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton42.Appearance.Options.UseFont = true;
            this.simpleButton42.Appearance.Options.UseTextOptions = true;
            this.simpleButton42.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton42.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton42.Location = new System.Drawing.Point(450, 2);
            this.simpleButton42.Name = "simpleButton42";
            this.simpleButton42.Size = new System.Drawing.Size(110, 21);
            this.simpleButton42.TabStop = false;
            this.simpleButton42.Text = "Alt+J  EKONOEXPRESS";
            // 
            // simpleButton43
            // 
            this.simpleButton43.AllowFocus = false;
            this.simpleButton43.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton43.Appearance.Options.UseFont = true;
            this.simpleButton43.Appearance.Options.UseTextOptions = true;
            this.simpleButton43.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton43.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton43.Location = new System.Drawing.Point(562, 2);
            this.simpleButton43.Name = "simpleButton43";
            this.simpleButton43.Size = new System.Drawing.Size(110, 21);
            this.simpleButton43.TabStop = false;
            this.simpleButton43.Text = "Alt+W  Cli. PelroTra";
            // 
            // simpleButton44
            // 
            this.simpleButton44.AllowFocus = false;
            this.simpleButton44.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton44.Appearance.Options.UseFont = true;
            this.simpleButton44.Appearance.Options.UseTextOptions = true;
            this.simpleButton44.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton44.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton44.Location = new System.Drawing.Point(674, 2);
            this.simpleButton44.Name = "simpleButton44";
            this.simpleButton44.Size = new System.Drawing.Size(110, 21);
            this.simpleButton44.TabStop = false;
            this.simpleButton44.Text = "Alt+A  Asociaciones";
            // 
            // simpleButton45
            // 
            this.simpleButton45.AllowFocus = false;
            this.simpleButton45.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton45.Appearance.Options.UseFont = true;
            this.simpleButton45.Appearance.Options.UseTextOptions = true;
            this.simpleButton45.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton45.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton45.Location = new System.Drawing.Point(786, 2);
            this.simpleButton45.Name = "simpleButton45";
            this.simpleButton45.Size = new System.Drawing.Size(110, 21);
            this.simpleButton45.TabStop = false;
            this.simpleButton45.Text = "Alt+T  Marchamos";
            // 
            // simpleButton46
            // 
            this.simpleButton46.AllowFocus = false;
            this.simpleButton46.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton46.Appearance.Options.UseFont = true;
            this.simpleButton46.Appearance.Options.UseTextOptions = true;
            this.simpleButton46.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton46.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton46.Location = new System.Drawing.Point(898, 2);
            this.simpleButton46.Name = "simpleButton46";
            this.simpleButton46.Size = new System.Drawing.Size(110, 21);
            this.simpleButton46.TabStop = false;
            this.simpleButton46.Text = "Alt+N  Cupones app";
            // 
            // simpleButton47
            // 
            this.simpleButton47.AllowFocus = false;
            this.simpleButton47.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton47.Appearance.Options.UseFont = true;
            this.simpleButton47.Appearance.Options.UseTextOptions = true;
            this.simpleButton47.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton47.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton47.Location = new System.Drawing.Point(2, 25);
            this.simpleButton47.Name = "simpleButton47";
            this.simpleButton47.Size = new System.Drawing.Size(110, 21);
            this.simpleButton47.TabStop = false;
            this.simpleButton47.Text = "Alt+H  Filtro CBB";
            // 
            // simpleButton48
            // 
            this.simpleButton48.AllowFocus = false;
            this.simpleButton48.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton48.Appearance.Options.UseFont = true;
            this.simpleButton48.Appearance.Options.UseTextOptions = true;
            this.simpleButton48.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton48.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton48.Location = new System.Drawing.Point(114, 25);
            this.simpleButton48.Name = "simpleButton48";
            this.simpleButton48.Size = new System.Drawing.Size(110, 21);
            this.simpleButton48.TabStop = false;
            this.simpleButton48.Text = "Alt+Z  Ecommerce";
            // 
            // simpleButton49
            // 
            this.simpleButton49.AllowFocus = false;
            this.simpleButton49.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton49.Appearance.Options.UseFont = true;
            this.simpleButton49.Appearance.Options.UseTextOptions = true;
            this.simpleButton49.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton49.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton49.Location = new System.Drawing.Point(226, 25);
            this.simpleButton49.Name = "simpleButton49";
            this.simpleButton49.Size = new System.Drawing.Size(110, 21);
            this.simpleButton49.TabStop = false;
            this.simpleButton49.Text = "";
            this.simpleButton49.Visible = false;
            // 
            // simpleButton50
            // 
            this.simpleButton50.AllowFocus = false;
            this.simpleButton50.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton50.Appearance.Options.UseFont = true;
            this.simpleButton50.Appearance.Options.UseTextOptions = true;
            this.simpleButton50.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton50.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton50.Location = new System.Drawing.Point(338, 25);
            this.simpleButton50.Name = "simpleButton50";
            this.simpleButton50.Size = new System.Drawing.Size(110, 21);
            this.simpleButton50.TabStop = false;
            this.simpleButton50.Text = "";
            this.simpleButton50.Visible = false;
            // 
            // simpleButton51
            // 
            this.simpleButton51.AllowFocus = false;
            this.simpleButton51.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton51.Appearance.Options.UseFont = true;
            this.simpleButton51.Appearance.Options.UseTextOptions = true;
            this.simpleButton51.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton51.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton51.Location = new System.Drawing.Point(450, 25);
            this.simpleButton51.Name = "simpleButton51";
            this.simpleButton51.Size = new System.Drawing.Size(110, 21);
            this.simpleButton51.TabStop = false;
            this.simpleButton51.Text = "";
            this.simpleButton51.Visible = false;
            // 
            // simpleButton52
            // 
            this.simpleButton52.AllowFocus = false;
            this.simpleButton52.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton52.Appearance.Options.UseFont = true;
            this.simpleButton52.Appearance.Options.UseTextOptions = true;
            this.simpleButton52.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton52.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton52.Location = new System.Drawing.Point(562, 25);
            this.simpleButton52.Name = "simpleButton52";
            this.simpleButton52.Size = new System.Drawing.Size(110, 21);
            this.simpleButton52.TabStop = false;
            this.simpleButton52.Text = "";
            this.simpleButton52.Visible = false;
            // 
            // simpleButton53
            // 
            this.simpleButton53.AllowFocus = false;
            this.simpleButton53.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton53.Appearance.Options.UseFont = true;
            this.simpleButton53.Appearance.Options.UseTextOptions = true;
            this.simpleButton53.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton53.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton53.Location = new System.Drawing.Point(674, 25);
            this.simpleButton53.Name = "simpleButton53";
            this.simpleButton53.Size = new System.Drawing.Size(110, 21);
            this.simpleButton53.TabStop = false;
            this.simpleButton53.Text = "";
            this.simpleButton53.Visible = false;
            // 
            // simpleButton54
            // 
            this.simpleButton54.AllowFocus = false;
            this.simpleButton54.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton54.Appearance.Options.UseFont = true;
            this.simpleButton54.Appearance.Options.UseTextOptions = true;
            this.simpleButton54.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton54.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton54.Location = new System.Drawing.Point(786, 25);
            this.simpleButton54.Name = "simpleButton54";
            this.simpleButton54.Size = new System.Drawing.Size(110, 21);
            this.simpleButton54.TabStop = false;
            this.simpleButton54.Text = "";
            this.simpleButton54.Visible = false;
            // 
            // simpleButton55
            // 
            this.simpleButton55.AllowFocus = false;
            this.simpleButton55.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton55.Appearance.Options.UseFont = true;
            this.simpleButton55.Appearance.Options.UseTextOptions = true;
            this.simpleButton55.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton55.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton55.Location = new System.Drawing.Point(898, 25);
            this.simpleButton55.Name = "simpleButton55";
            this.simpleButton55.Size = new System.Drawing.Size(110, 21);
            this.simpleButton55.TabStop = false;
            this.simpleButton55.Text = "";
            this.simpleButton55.Visible = false;
            // 
            // simpleButton73
            // 
            this.simpleButton73.AllowFocus = false;
            this.simpleButton73.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.simpleButton73.Appearance.Options.UseFont = true;
            this.simpleButton73.Appearance.Options.UseTextOptions = true;
            this.simpleButton73.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButton73.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.simpleButton73.Location = new System.Drawing.Point(898, 25);
            this.simpleButton73.Name = "simpleButton73";
            this.simpleButton73.Size = new System.Drawing.Size(110, 21);
            this.simpleButton73.TabStop = false;
            this.simpleButton73.Text = "";
            this.simpleButton73.Visible = false;
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.simpleButton1);
            this.controlContainer3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(1016, 20);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.TabStop = false;
            this.simpleButton1.Text = "Teclas";
            // 
            // frmMainPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 744);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.dockPanel4);
            this.Controls.Add(this.dockPanel3);
            this.Controls.Add(this.hideContainerLeft);
            this.Controls.Add(this.controlContainer3);
            this.Controls.Add(this.controlContainer1);
            this.Controls.Add(this.controlContainer2);
            this.Controls.Add(this.controlContainer4);
            this.Controls.Add(this.dockPanel2);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "frmMainPOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturación";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.frmMainPOS_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainPOS_FormClosing);
            this.Load += new System.EventHandler(this.frmMainPOS_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainPOS_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dmControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsDevolucion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DsVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.dockPanel3_Container.ResumeLayout(false);
            this.dockPanel4_Container.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel2.ResumeLayout(false);
            this.dockPanel3.ResumeLayout(false);
            this.dockPanel4.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            this.hideContainerLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// A cancelled shift leaves Init unfinished and the Load disposes the form (frmMainPOS_Load), so
        /// that the log-in sees it disposed; Mono's Show goes on to the disposed form's handle after the
        /// Load, which ends there.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                base.SetVisibleCore(value);
            }
            catch (System.ObjectDisposedException)
            {
                if (!IsDisposed)
                    throw;
            }
        }
    }
}
