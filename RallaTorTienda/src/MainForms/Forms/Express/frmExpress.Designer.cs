namespace RallaTor.Tienda.MainForms.Forms.Express
{
    partial class FrmExpress
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlCtrlBtnExpress = new DevExpress.XtraEditors.PanelControl();
            this.sbtnCotizar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPago = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnGuia = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnReimprimir = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEntrega = new DevExpress.XtraEditors.SimpleButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPgCotizar = new System.Windows.Forms.TabPage();
            this.pnlCtrlCotizar = new DevExpress.XtraEditors.PanelControl();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnICotizar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalcular = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxOrigen = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.iCBoxDestino = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtpeso = new DevExpress.XtraEditors.TextEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rBtnTienda = new System.Windows.Forms.RadioButton();
            this.rBtnDomicilio = new System.Windows.Forms.RadioButton();
            this.lblProvincia = new DevExpress.XtraEditors.LabelControl();
            this.iCbxProv = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblCanton = new DevExpress.XtraEditors.LabelControl();
            this.iCbxCanton = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblDist = new DevExpress.XtraEditors.LabelControl();
            this.iCbxDistrito = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.rTxtBoxDirec = new System.Windows.Forms.RichTextBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtdias = new System.Windows.Forms.TextBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtmonto = new System.Windows.Forms.TextBox();
            this.lblLeyenda = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtnombree = new System.Windows.Forms.TextBox();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtapel1e = new System.Windows.Forms.TextBox();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtapel2e = new System.Windows.Forms.TextBox();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtcede = new System.Windows.Forms.TextBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txttele = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtnombr = new System.Windows.Forms.TextBox();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txtapel1r = new System.Windows.Forms.TextBox();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtapel2r = new System.Windows.Forms.TextBox();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txtcedr = new System.Windows.Forms.TextBox();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txttelr = new System.Windows.Forms.TextBox();
            this.tbPgPago = new System.Windows.Forms.TabPage();
            this.pnlCtrlFacturado = new DevExpress.XtraEditors.PanelControl();
            this.lblid = new System.Windows.Forms.Label();
            this.txtIdOrdenC = new System.Windows.Forms.TextBox();
            this.lbltipo = new System.Windows.Forms.Label();
            this.txtCliEnvC = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMontoC = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtnodoc = new System.Windows.Forms.TextBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnSalir2 = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnFacturado = new DevExpress.XtraEditors.SimpleButton();
            this.gdCtrlCotizado = new DevExpress.XtraGrid.GridControl();
            this.gdVCotizar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbPgGuia = new System.Windows.Forms.TabPage();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIdOrdenF = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCliEnvF = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMontoF = new System.Windows.Forms.TextBox();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnSalir3 = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnGGuia = new DevExpress.XtraEditors.SimpleButton();
            this.gdCtrlFacturado = new DevExpress.XtraGrid.GridControl();
            this.gdVFacturar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbPgImpr = new System.Windows.Forms.TabPage();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.label5 = new System.Windows.Forms.Label();
            this.txtidordenRI = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtclienteRI = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtmontoRI = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtguiaRI = new System.Windows.Forms.TextBox();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnSalir5 = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnReprint = new DevExpress.XtraEditors.SimpleButton();
            this.gdCtrlGuiaRI = new DevExpress.XtraGrid.GridControl();
            this.gdVGuiaRI = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbPgEntrega = new System.Windows.Forms.TabPage();
            this.tsOpciones = new System.Windows.Forms.ToolStrip();
            this.tsbtnRefrescar = new System.Windows.Forms.ToolStripButton();
            this.cbxOpcionesBusqueda = new System.Windows.Forms.ToolStripComboBox();
            this.txtBusqueda = new System.Windows.Forms.ToolStripTextBox();
            this.btnBuscar = new System.Windows.Forms.ToolStripButton();
            this.btnReversar = new System.Windows.Forms.ToolStripButton();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.label11 = new System.Windows.Forms.Label();
            this.txtidei = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtclienteei = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtmontoei = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtguiaei = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtEstado = new System.Windows.Forms.TextBox();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.sBtnSalir4 = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnEntregar = new DevExpress.XtraEditors.SimpleButton();
            this.gdCtrlEntrT = new DevExpress.XtraGrid.GridControl();
            this.gdVEntrT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // pnCaption
            // 
            this.pnCaption.Controls.Add(this.lblTitulo);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(100, 40);
            this.pnCaption.TabIndex = 1;
            // 
            // lblTitulo
            // 
            this.lblTitulo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.TabIndex = 2;
            this.lblTitulo.Text = "Brateto Express";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitulo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // pnlCtrlBtnExpress
            // 
            this.pnlCtrlBtnExpress.Controls.Add(this.sBtnEntrega);
            this.pnlCtrlBtnExpress.Controls.Add(this.sBtnReimprimir);
            this.pnlCtrlBtnExpress.Controls.Add(this.sBtnGuia);
            this.pnlCtrlBtnExpress.Controls.Add(this.sbtnPago);
            this.pnlCtrlBtnExpress.Controls.Add(this.sbtnCotizar);
            this.pnlCtrlBtnExpress.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCtrlBtnExpress.Name = "pnlCtrlBtnExpress";
            this.pnlCtrlBtnExpress.Size = new System.Drawing.Size(170, 100);
            this.pnlCtrlBtnExpress.TabIndex = 3;
            // 
            // sbtnCotizar
            // 
            this.sbtnCotizar.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbtnCotizar.Name = "sbtnCotizar";
            this.sbtnCotizar.Size = new System.Drawing.Size(150, 45);
            this.sbtnCotizar.TabIndex = 4;
            this.sbtnCotizar.Text = "Cotizar";
            // 
            // sbtnPago
            // 
            this.sbtnPago.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbtnPago.Name = "sbtnPago";
            this.sbtnPago.Size = new System.Drawing.Size(150, 45);
            this.sbtnPago.TabIndex = 5;
            this.sbtnPago.Text = "Facturado";
            // 
            // sBtnGuia
            // 
            this.sBtnGuia.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnGuia.Name = "sBtnGuia";
            this.sBtnGuia.Size = new System.Drawing.Size(150, 45);
            this.sBtnGuia.TabIndex = 6;
            this.sBtnGuia.Text = "Generar guía";
            // 
            // sBtnReimprimir
            // 
            this.sBtnReimprimir.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnReimprimir.Name = "sBtnReimprimir";
            this.sBtnReimprimir.Size = new System.Drawing.Size(150, 45);
            this.sBtnReimprimir.TabIndex = 7;
            this.sBtnReimprimir.Text = "Reimprimir guía";
            // 
            // sBtnEntrega
            // 
            this.sBtnEntrega.Dock = System.Windows.Forms.DockStyle.Top;
            this.sBtnEntrega.Name = "sBtnEntrega";
            this.sBtnEntrega.Size = new System.Drawing.Size(150, 45);
            this.sBtnEntrega.TabIndex = 8;
            this.sBtnEntrega.Text = "Entrega";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbPgCotizar);
            this.tabControl1.Controls.Add(this.tbPgPago);
            this.tabControl1.Controls.Add(this.tbPgGuia);
            this.tabControl1.Controls.Add(this.tbPgImpr);
            this.tabControl1.Controls.Add(this.tbPgEntrega);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 9;
            // 
            // tbPgCotizar
            // 
            this.tbPgCotizar.Controls.Add(this.pnlCtrlCotizar);
            this.tbPgCotizar.Name = "tbPgCotizar";
            this.tbPgCotizar.Text = "Cotizar";
            // 
            // pnlCtrlCotizar
            // 
            this.pnlCtrlCotizar.Controls.Add(this.groupBox3);
            this.pnlCtrlCotizar.Controls.Add(this.groupBox2);
            this.pnlCtrlCotizar.Controls.Add(this.groupBox1);
            this.pnlCtrlCotizar.Controls.Add(this.pnButtons);
            this.pnlCtrlCotizar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCtrlCotizar.Name = "pnlCtrlCotizar";
            this.pnlCtrlCotizar.TabIndex = 11;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnCalcular);
            this.pnButtons.Controls.Add(this.sbtnICotizar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(100, 55);
            this.pnButtons.TabIndex = 12;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(150, 45);
            this.btnCancelar.TabIndex = 13;
            this.btnCancelar.Text = "Salir";
            // 
            // sbtnICotizar
            // 
            this.sbtnICotizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sbtnICotizar.Name = "sbtnICotizar";
            this.sbtnICotizar.Size = new System.Drawing.Size(150, 45);
            this.sbtnICotizar.TabIndex = 14;
            this.sbtnICotizar.Text = "Guardar cotización";
            this.sbtnICotizar.Enabled = false;
            // 
            // btnCalcular
            // 
            this.btnCalcular.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCalcular.Name = "btnCalcular";
            this.btnCalcular.Size = new System.Drawing.Size(150, 45);
            this.btnCalcular.TabIndex = 15;
            this.btnCalcular.Text = "Calcular";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblLeyenda);
            this.groupBox1.Controls.Add(this.txtmonto);
            this.groupBox1.Controls.Add(this.labelControl4);
            this.groupBox1.Controls.Add(this.txtdias);
            this.groupBox1.Controls.Add(this.labelControl5);
            this.groupBox1.Controls.Add(this.rTxtBoxDirec);
            this.groupBox1.Controls.Add(this.labelControl17);
            this.groupBox1.Controls.Add(this.iCbxDistrito);
            this.groupBox1.Controls.Add(this.lblDist);
            this.groupBox1.Controls.Add(this.iCbxCanton);
            this.groupBox1.Controls.Add(this.lblCanton);
            this.groupBox1.Controls.Add(this.iCbxProv);
            this.groupBox1.Controls.Add(this.lblProvincia);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.txtpeso);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.iCBoxDestino);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Controls.Add(this.iCBoxOrigen);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(100, 260);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.Text = "Envío";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(10, 24);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 17;
            this.labelControl3.Text = "Origen";
            this.labelControl3.AutoSize = true;
            // 
            // iCBoxOrigen
            // 
            this.iCBoxOrigen.Location = new System.Drawing.Point(130, 20);
            this.iCBoxOrigen.Name = "iCBoxOrigen";
            this.iCBoxOrigen.Size = new System.Drawing.Size(250, 26);
            this.iCBoxOrigen.TabIndex = 18;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(400, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Destino";
            this.labelControl1.AutoSize = true;
            // 
            // iCBoxDestino
            // 
            this.iCBoxDestino.Location = new System.Drawing.Point(520, 20);
            this.iCBoxDestino.Name = "iCBoxDestino";
            this.iCBoxDestino.Size = new System.Drawing.Size(250, 26);
            this.iCBoxDestino.TabIndex = 20;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 58);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "Peso (kg)";
            this.labelControl2.AutoSize = true;
            // 
            // txtpeso
            // 
            this.txtpeso.Location = new System.Drawing.Point(130, 54);
            this.txtpeso.Name = "txtpeso";
            this.txtpeso.Size = new System.Drawing.Size(120, 26);
            this.txtpeso.TabIndex = 22;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rBtnDomicilio);
            this.groupBox5.Controls.Add(this.rBtnTienda);
            this.groupBox5.Location = new System.Drawing.Point(400, 50);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(370, 44);
            this.groupBox5.TabIndex = 23;
            this.groupBox5.Text = "Entrega";
            // 
            // rBtnTienda
            // 
            this.rBtnTienda.Location = new System.Drawing.Point(10, 16);
            this.rBtnTienda.Name = "rBtnTienda";
            this.rBtnTienda.Size = new System.Drawing.Size(150, 22);
            this.rBtnTienda.TabIndex = 24;
            this.rBtnTienda.Text = "En tienda";
            this.rBtnTienda.Checked = true;
            // 
            // rBtnDomicilio
            // 
            this.rBtnDomicilio.Location = new System.Drawing.Point(180, 16);
            this.rBtnDomicilio.Name = "rBtnDomicilio";
            this.rBtnDomicilio.Size = new System.Drawing.Size(150, 22);
            this.rBtnDomicilio.TabIndex = 25;
            this.rBtnDomicilio.Text = "A domicilio";
            // 
            // lblProvincia
            // 
            this.lblProvincia.Location = new System.Drawing.Point(10, 104);
            this.lblProvincia.Name = "lblProvincia";
            this.lblProvincia.TabIndex = 26;
            this.lblProvincia.Text = "Provincia";
            this.lblProvincia.AutoSize = true;
            // 
            // iCbxProv
            // 
            this.iCbxProv.Location = new System.Drawing.Point(90, 100);
            this.iCbxProv.Name = "iCbxProv";
            this.iCbxProv.Size = new System.Drawing.Size(150, 26);
            this.iCbxProv.TabIndex = 27;
            this.iCbxProv.Enabled = false;
            // 
            // lblCanton
            // 
            this.lblCanton.Location = new System.Drawing.Point(250, 104);
            this.lblCanton.Name = "lblCanton";
            this.lblCanton.TabIndex = 28;
            this.lblCanton.Text = "Cantón";
            this.lblCanton.AutoSize = true;
            // 
            // iCbxCanton
            // 
            this.iCbxCanton.Location = new System.Drawing.Point(320, 100);
            this.iCbxCanton.Name = "iCbxCanton";
            this.iCbxCanton.Size = new System.Drawing.Size(150, 26);
            this.iCbxCanton.TabIndex = 29;
            this.iCbxCanton.Enabled = false;
            // 
            // lblDist
            // 
            this.lblDist.Location = new System.Drawing.Point(480, 104);
            this.lblDist.Name = "lblDist";
            this.lblDist.TabIndex = 30;
            this.lblDist.Text = "Distrito";
            this.lblDist.AutoSize = true;
            // 
            // iCbxDistrito
            // 
            this.iCbxDistrito.Location = new System.Drawing.Point(550, 100);
            this.iCbxDistrito.Name = "iCbxDistrito";
            this.iCbxDistrito.Size = new System.Drawing.Size(150, 26);
            this.iCbxDistrito.TabIndex = 31;
            this.iCbxDistrito.Enabled = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(10, 138);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.TabIndex = 32;
            this.labelControl17.Text = "Dirección";
            this.labelControl17.AutoSize = true;
            // 
            // rTxtBoxDirec
            // 
            this.rTxtBoxDirec.Location = new System.Drawing.Point(130, 134);
            this.rTxtBoxDirec.Name = "rTxtBoxDirec";
            this.rTxtBoxDirec.Size = new System.Drawing.Size(620, 50);
            this.rTxtBoxDirec.TabIndex = 33;
            this.rTxtBoxDirec.Enabled = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(10, 198);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 34;
            this.labelControl5.Text = "Días de entrega";
            this.labelControl5.AutoSize = true;
            // 
            // txtdias
            // 
            this.txtdias.Location = new System.Drawing.Point(130, 194);
            this.txtdias.Name = "txtdias";
            this.txtdias.Size = new System.Drawing.Size(80, 26);
            this.txtdias.TabIndex = 35;
            this.txtdias.ReadOnly = true;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(340, 198);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 36;
            this.labelControl4.Text = "Monto";
            this.labelControl4.AutoSize = true;
            // 
            // txtmonto
            // 
            this.txtmonto.Location = new System.Drawing.Point(460, 194);
            this.txtmonto.Name = "txtmonto";
            this.txtmonto.Size = new System.Drawing.Size(160, 26);
            this.txtmonto.TabIndex = 37;
            this.txtmonto.ReadOnly = true;
            // 
            // lblLeyenda
            // 
            this.lblLeyenda.Location = new System.Drawing.Point(10, 232);
            this.lblLeyenda.Name = "lblLeyenda";
            this.lblLeyenda.TabIndex = 38;
            this.lblLeyenda.Text = "";
            this.lblLeyenda.AutoSize = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txttele);
            this.groupBox2.Controls.Add(this.labelControl8);
            this.groupBox2.Controls.Add(this.txtcede);
            this.groupBox2.Controls.Add(this.labelControl7);
            this.groupBox2.Controls.Add(this.txtapel2e);
            this.groupBox2.Controls.Add(this.labelControl10);
            this.groupBox2.Controls.Add(this.txtapel1e);
            this.groupBox2.Controls.Add(this.labelControl9);
            this.groupBox2.Controls.Add(this.txtnombree);
            this.groupBox2.Controls.Add(this.labelControl6);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(100, 120);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.Text = "Quien envía";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(10, 24);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 40;
            this.labelControl6.Text = "Nombre";
            this.labelControl6.AutoSize = true;
            // 
            // txtnombree
            // 
            this.txtnombree.Location = new System.Drawing.Point(130, 20);
            this.txtnombree.Name = "txtnombree";
            this.txtnombree.Size = new System.Drawing.Size(220, 26);
            this.txtnombree.TabIndex = 41;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 56);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 42;
            this.labelControl9.Text = "Primer apellido";
            this.labelControl9.AutoSize = true;
            // 
            // txtapel1e
            // 
            this.txtapel1e.Location = new System.Drawing.Point(130, 52);
            this.txtapel1e.Name = "txtapel1e";
            this.txtapel1e.Size = new System.Drawing.Size(220, 26);
            this.txtapel1e.TabIndex = 43;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(10, 88);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.TabIndex = 44;
            this.labelControl10.Text = "Segundo apellido";
            this.labelControl10.AutoSize = true;
            // 
            // txtapel2e
            // 
            this.txtapel2e.Location = new System.Drawing.Point(130, 84);
            this.txtapel2e.Name = "txtapel2e";
            this.txtapel2e.Size = new System.Drawing.Size(220, 26);
            this.txtapel2e.TabIndex = 45;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(400, 24);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 46;
            this.labelControl7.Text = "Cédula";
            this.labelControl7.AutoSize = true;
            // 
            // txtcede
            // 
            this.txtcede.Location = new System.Drawing.Point(520, 20);
            this.txtcede.Name = "txtcede";
            this.txtcede.Size = new System.Drawing.Size(220, 26);
            this.txtcede.TabIndex = 47;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(400, 56);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 48;
            this.labelControl8.Text = "Teléfono";
            this.labelControl8.AutoSize = true;
            // 
            // txttele
            // 
            this.txttele.Location = new System.Drawing.Point(520, 52);
            this.txttele.Name = "txttele";
            this.txttele.Size = new System.Drawing.Size(220, 26);
            this.txttele.TabIndex = 49;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txttelr);
            this.groupBox3.Controls.Add(this.labelControl15);
            this.groupBox3.Controls.Add(this.txtcedr);
            this.groupBox3.Controls.Add(this.labelControl14);
            this.groupBox3.Controls.Add(this.txtapel2r);
            this.groupBox3.Controls.Add(this.labelControl13);
            this.groupBox3.Controls.Add(this.txtapel1r);
            this.groupBox3.Controls.Add(this.labelControl12);
            this.groupBox3.Controls.Add(this.txtnombr);
            this.groupBox3.Controls.Add(this.labelControl11);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(100, 120);
            this.groupBox3.TabIndex = 50;
            this.groupBox3.Text = "Quien recibe";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(10, 24);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.TabIndex = 51;
            this.labelControl11.Text = "Nombre";
            this.labelControl11.AutoSize = true;
            // 
            // txtnombr
            // 
            this.txtnombr.Location = new System.Drawing.Point(130, 20);
            this.txtnombr.Name = "txtnombr";
            this.txtnombr.Size = new System.Drawing.Size(220, 26);
            this.txtnombr.TabIndex = 52;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(10, 56);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.TabIndex = 53;
            this.labelControl12.Text = "Primer apellido";
            this.labelControl12.AutoSize = true;
            // 
            // txtapel1r
            // 
            this.txtapel1r.Location = new System.Drawing.Point(130, 52);
            this.txtapel1r.Name = "txtapel1r";
            this.txtapel1r.Size = new System.Drawing.Size(220, 26);
            this.txtapel1r.TabIndex = 54;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(10, 88);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.TabIndex = 55;
            this.labelControl13.Text = "Segundo apellido";
            this.labelControl13.AutoSize = true;
            // 
            // txtapel2r
            // 
            this.txtapel2r.Location = new System.Drawing.Point(130, 84);
            this.txtapel2r.Name = "txtapel2r";
            this.txtapel2r.Size = new System.Drawing.Size(220, 26);
            this.txtapel2r.TabIndex = 56;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(400, 24);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.TabIndex = 57;
            this.labelControl14.Text = "Cédula";
            this.labelControl14.AutoSize = true;
            // 
            // txtcedr
            // 
            this.txtcedr.Location = new System.Drawing.Point(520, 20);
            this.txtcedr.Name = "txtcedr";
            this.txtcedr.Size = new System.Drawing.Size(220, 26);
            this.txtcedr.TabIndex = 58;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(400, 56);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.TabIndex = 59;
            this.labelControl15.Text = "Teléfono";
            this.labelControl15.AutoSize = true;
            // 
            // txttelr
            // 
            this.txttelr.Location = new System.Drawing.Point(520, 52);
            this.txttelr.Name = "txttelr";
            this.txttelr.Size = new System.Drawing.Size(220, 26);
            this.txttelr.TabIndex = 60;
            // 
            // tbPgPago
            // 
            this.tbPgPago.Controls.Add(this.gdCtrlCotizado);
            this.tbPgPago.Controls.Add(this.panelControl1);
            this.tbPgPago.Controls.Add(this.pnlCtrlFacturado);
            this.tbPgPago.Name = "tbPgPago";
            this.tbPgPago.Text = "Facturado";
            // 
            // pnlCtrlFacturado
            // 
            this.pnlCtrlFacturado.Controls.Add(this.txtnodoc);
            this.pnlCtrlFacturado.Controls.Add(this.label3);
            this.pnlCtrlFacturado.Controls.Add(this.txtSerie);
            this.pnlCtrlFacturado.Controls.Add(this.label2);
            this.pnlCtrlFacturado.Controls.Add(this.txtMontoC);
            this.pnlCtrlFacturado.Controls.Add(this.label1);
            this.pnlCtrlFacturado.Controls.Add(this.txtCliEnvC);
            this.pnlCtrlFacturado.Controls.Add(this.lbltipo);
            this.pnlCtrlFacturado.Controls.Add(this.txtIdOrdenC);
            this.pnlCtrlFacturado.Controls.Add(this.lblid);
            this.pnlCtrlFacturado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCtrlFacturado.Name = "pnlCtrlFacturado";
            this.pnlCtrlFacturado.Size = new System.Drawing.Size(100, 110);
            this.pnlCtrlFacturado.TabIndex = 62;
            // 
            // lblid
            // 
            this.lblid.Location = new System.Drawing.Point(10, 14);
            this.lblid.Name = "lblid";
            this.lblid.TabIndex = 63;
            this.lblid.Text = "Orden";
            this.lblid.AutoSize = true;
            // 
            // txtIdOrdenC
            // 
            this.txtIdOrdenC.Location = new System.Drawing.Point(130, 10);
            this.txtIdOrdenC.Name = "txtIdOrdenC";
            this.txtIdOrdenC.Size = new System.Drawing.Size(150, 26);
            this.txtIdOrdenC.TabIndex = 64;
            this.txtIdOrdenC.ReadOnly = true;
            // 
            // lbltipo
            // 
            this.lbltipo.Location = new System.Drawing.Point(300, 14);
            this.lbltipo.Name = "lbltipo";
            this.lbltipo.TabIndex = 65;
            this.lbltipo.Text = "Cliente";
            this.lbltipo.AutoSize = true;
            // 
            // txtCliEnvC
            // 
            this.txtCliEnvC.Location = new System.Drawing.Point(420, 10);
            this.txtCliEnvC.Name = "txtCliEnvC";
            this.txtCliEnvC.Size = new System.Drawing.Size(300, 26);
            this.txtCliEnvC.TabIndex = 66;
            this.txtCliEnvC.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 48);
            this.label1.Name = "label1";
            this.label1.TabIndex = 67;
            this.label1.Text = "Monto";
            this.label1.AutoSize = true;
            // 
            // txtMontoC
            // 
            this.txtMontoC.Location = new System.Drawing.Point(130, 44);
            this.txtMontoC.Name = "txtMontoC";
            this.txtMontoC.Size = new System.Drawing.Size(150, 26);
            this.txtMontoC.TabIndex = 68;
            this.txtMontoC.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 80);
            this.label2.Name = "label2";
            this.label2.TabIndex = 69;
            this.label2.Text = "Serie";
            this.label2.AutoSize = true;
            // 
            // txtSerie
            // 
            this.txtSerie.Location = new System.Drawing.Point(130, 76);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(150, 26);
            this.txtSerie.TabIndex = 70;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(300, 80);
            this.label3.Name = "label3";
            this.label3.TabIndex = 71;
            this.label3.Text = "N° de factura";
            this.label3.AutoSize = true;
            // 
            // txtnodoc
            // 
            this.txtnodoc.Location = new System.Drawing.Point(420, 76);
            this.txtnodoc.Name = "txtnodoc";
            this.txtnodoc.Size = new System.Drawing.Size(200, 26);
            this.txtnodoc.TabIndex = 72;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.sBtnFacturado);
            this.panelControl1.Controls.Add(this.sBtnSalir2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(100, 55);
            this.panelControl1.TabIndex = 73;
            // 
            // sBtnSalir2
            // 
            this.sBtnSalir2.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnSalir2.Name = "sBtnSalir2";
            this.sBtnSalir2.Size = new System.Drawing.Size(150, 45);
            this.sBtnSalir2.TabIndex = 74;
            this.sBtnSalir2.Text = "Salir";
            // 
            // sBtnFacturado
            // 
            this.sBtnFacturado.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnFacturado.Name = "sBtnFacturado";
            this.sBtnFacturado.Size = new System.Drawing.Size(150, 45);
            this.sBtnFacturado.TabIndex = 75;
            this.sBtnFacturado.Text = "Marcar facturado";
            // 
            // gdCtrlCotizado
            // 
            this.gdCtrlCotizado.MainView = this.gdVCotizar;
            this.gdCtrlCotizado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gdVCotizar });
            this.gdCtrlCotizado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdCtrlCotizado.Name = "gdCtrlCotizado";
            this.gdCtrlCotizado.TabIndex = 76;
            // 
            // gdVCotizar
            // 
            this.gdVCotizar.GridControl = this.gdCtrlCotizado;
            this.gdVCotizar.Name = "gdVCotizar";
            this.gdVCotizar.OptionsBehavior.Editable = false;
            // 
            // tbPgGuia
            // 
            this.tbPgGuia.Controls.Add(this.gdCtrlFacturado);
            this.tbPgGuia.Controls.Add(this.panelControl2);
            this.tbPgGuia.Controls.Add(this.panelControl3);
            this.tbPgGuia.Name = "tbPgGuia";
            this.tbPgGuia.Text = "Generar guía";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtMontoF);
            this.panelControl3.Controls.Add(this.label8);
            this.panelControl3.Controls.Add(this.txtCliEnvF);
            this.panelControl3.Controls.Add(this.label6);
            this.panelControl3.Controls.Add(this.txtIdOrdenF);
            this.panelControl3.Controls.Add(this.label7);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(100, 80);
            this.panelControl3.TabIndex = 78;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 14);
            this.label7.Name = "label7";
            this.label7.TabIndex = 79;
            this.label7.Text = "Orden";
            this.label7.AutoSize = true;
            // 
            // txtIdOrdenF
            // 
            this.txtIdOrdenF.Location = new System.Drawing.Point(130, 10);
            this.txtIdOrdenF.Name = "txtIdOrdenF";
            this.txtIdOrdenF.Size = new System.Drawing.Size(150, 26);
            this.txtIdOrdenF.TabIndex = 80;
            this.txtIdOrdenF.ReadOnly = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(300, 14);
            this.label6.Name = "label6";
            this.label6.TabIndex = 81;
            this.label6.Text = "Cliente";
            this.label6.AutoSize = true;
            // 
            // txtCliEnvF
            // 
            this.txtCliEnvF.Location = new System.Drawing.Point(420, 10);
            this.txtCliEnvF.Name = "txtCliEnvF";
            this.txtCliEnvF.Size = new System.Drawing.Size(300, 26);
            this.txtCliEnvF.TabIndex = 82;
            this.txtCliEnvF.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 48);
            this.label8.Name = "label8";
            this.label8.TabIndex = 83;
            this.label8.Text = "Monto";
            this.label8.AutoSize = true;
            // 
            // txtMontoF
            // 
            this.txtMontoF.Location = new System.Drawing.Point(130, 44);
            this.txtMontoF.Name = "txtMontoF";
            this.txtMontoF.Size = new System.Drawing.Size(150, 26);
            this.txtMontoF.TabIndex = 84;
            this.txtMontoF.ReadOnly = true;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.sBtnGGuia);
            this.panelControl2.Controls.Add(this.sBtnSalir3);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(100, 55);
            this.panelControl2.TabIndex = 85;
            // 
            // sBtnSalir3
            // 
            this.sBtnSalir3.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnSalir3.Name = "sBtnSalir3";
            this.sBtnSalir3.Size = new System.Drawing.Size(150, 45);
            this.sBtnSalir3.TabIndex = 86;
            this.sBtnSalir3.Text = "Salir";
            // 
            // sBtnGGuia
            // 
            this.sBtnGGuia.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnGGuia.Name = "sBtnGGuia";
            this.sBtnGGuia.Size = new System.Drawing.Size(150, 45);
            this.sBtnGGuia.TabIndex = 87;
            this.sBtnGGuia.Text = "Generar guía";
            // 
            // gdCtrlFacturado
            // 
            this.gdCtrlFacturado.MainView = this.gdVFacturar;
            this.gdCtrlFacturado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gdVFacturar });
            this.gdCtrlFacturado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdCtrlFacturado.Name = "gdCtrlFacturado";
            this.gdCtrlFacturado.TabIndex = 88;
            // 
            // gdVFacturar
            // 
            this.gdVFacturar.GridControl = this.gdCtrlFacturado;
            this.gdVFacturar.Name = "gdVFacturar";
            this.gdVFacturar.OptionsBehavior.Editable = false;
            // 
            // tbPgImpr
            // 
            this.tbPgImpr.Controls.Add(this.gdCtrlGuiaRI);
            this.tbPgImpr.Controls.Add(this.panelControl4);
            this.tbPgImpr.Controls.Add(this.panelControl6);
            this.tbPgImpr.Name = "tbPgImpr";
            this.tbPgImpr.Text = "Reimprimir guía";
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.txtguiaRI);
            this.panelControl6.Controls.Add(this.label14);
            this.panelControl6.Controls.Add(this.txtmontoRI);
            this.panelControl6.Controls.Add(this.label9);
            this.panelControl6.Controls.Add(this.txtclienteRI);
            this.panelControl6.Controls.Add(this.label4);
            this.panelControl6.Controls.Add(this.txtidordenRI);
            this.panelControl6.Controls.Add(this.label5);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(100, 80);
            this.panelControl6.TabIndex = 90;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 14);
            this.label5.Name = "label5";
            this.label5.TabIndex = 91;
            this.label5.Text = "Orden";
            this.label5.AutoSize = true;
            // 
            // txtidordenRI
            // 
            this.txtidordenRI.Location = new System.Drawing.Point(130, 10);
            this.txtidordenRI.Name = "txtidordenRI";
            this.txtidordenRI.Size = new System.Drawing.Size(150, 26);
            this.txtidordenRI.TabIndex = 92;
            this.txtidordenRI.ReadOnly = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(300, 14);
            this.label4.Name = "label4";
            this.label4.TabIndex = 93;
            this.label4.Text = "Cliente";
            this.label4.AutoSize = true;
            // 
            // txtclienteRI
            // 
            this.txtclienteRI.Location = new System.Drawing.Point(420, 10);
            this.txtclienteRI.Name = "txtclienteRI";
            this.txtclienteRI.Size = new System.Drawing.Size(300, 26);
            this.txtclienteRI.TabIndex = 94;
            this.txtclienteRI.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 48);
            this.label9.Name = "label9";
            this.label9.TabIndex = 95;
            this.label9.Text = "Monto";
            this.label9.AutoSize = true;
            // 
            // txtmontoRI
            // 
            this.txtmontoRI.Location = new System.Drawing.Point(130, 44);
            this.txtmontoRI.Name = "txtmontoRI";
            this.txtmontoRI.Size = new System.Drawing.Size(150, 26);
            this.txtmontoRI.TabIndex = 96;
            this.txtmontoRI.ReadOnly = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(300, 48);
            this.label14.Name = "label14";
            this.label14.TabIndex = 97;
            this.label14.Text = "Guía";
            this.label14.AutoSize = true;
            // 
            // txtguiaRI
            // 
            this.txtguiaRI.Location = new System.Drawing.Point(420, 44);
            this.txtguiaRI.Name = "txtguiaRI";
            this.txtguiaRI.Size = new System.Drawing.Size(200, 26);
            this.txtguiaRI.TabIndex = 98;
            this.txtguiaRI.ReadOnly = true;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.sBtnReprint);
            this.panelControl4.Controls.Add(this.sBtnSalir5);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(100, 55);
            this.panelControl4.TabIndex = 99;
            // 
            // sBtnSalir5
            // 
            this.sBtnSalir5.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnSalir5.Name = "sBtnSalir5";
            this.sBtnSalir5.Size = new System.Drawing.Size(150, 45);
            this.sBtnSalir5.TabIndex = 100;
            this.sBtnSalir5.Text = "Salir";
            // 
            // sBtnReprint
            // 
            this.sBtnReprint.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnReprint.Name = "sBtnReprint";
            this.sBtnReprint.Size = new System.Drawing.Size(150, 45);
            this.sBtnReprint.TabIndex = 101;
            this.sBtnReprint.Text = "Reimprimir";
            // 
            // gdCtrlGuiaRI
            // 
            this.gdCtrlGuiaRI.MainView = this.gdVGuiaRI;
            this.gdCtrlGuiaRI.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gdVGuiaRI });
            this.gdCtrlGuiaRI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdCtrlGuiaRI.Name = "gdCtrlGuiaRI";
            this.gdCtrlGuiaRI.TabIndex = 102;
            // 
            // gdVGuiaRI
            // 
            this.gdVGuiaRI.GridControl = this.gdCtrlGuiaRI;
            this.gdVGuiaRI.Name = "gdVGuiaRI";
            this.gdVGuiaRI.OptionsBehavior.Editable = false;
            // 
            // tbPgEntrega
            // 
            this.tbPgEntrega.Controls.Add(this.gdCtrlEntrT);
            this.tbPgEntrega.Controls.Add(this.panelControl5);
            this.tbPgEntrega.Controls.Add(this.panelControl7);
            this.tbPgEntrega.Controls.Add(this.miniToolStrip);
            this.tbPgEntrega.Controls.Add(this.tsOpciones);
            this.tbPgEntrega.Name = "tbPgEntrega";
            this.tbPgEntrega.Text = "Entrega";
            // 
            // tsOpciones
            // 
            this.tsOpciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbtnRefrescar, this.cbxOpcionesBusqueda, this.txtBusqueda, this.btnBuscar, this.btnReversar });
            this.tsOpciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.tsOpciones.Name = "tsOpciones";
            this.tsOpciones.TabIndex = 104;
            // 
            // tsbtnRefrescar
            // 
            this.tsbtnRefrescar.Name = "tsbtnRefrescar";
            this.tsbtnRefrescar.Text = "Refrescar";
            // 
            // cbxOpcionesBusqueda
            // 
            this.cbxOpcionesBusqueda.Name = "cbxOpcionesBusqueda";
            this.cbxOpcionesBusqueda.Size = new System.Drawing.Size(120, 25);
            this.cbxOpcionesBusqueda.Items.AddRange(new object[] { "IDORDEN", "GUIA" });
            this.cbxOpcionesBusqueda.SelectedIndex = 0;
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(160, 25);
            this.txtBusqueda.TextBox.MinimumSize = new System.Drawing.Size(160, 0);  // Mono lays a tool strip's text box out one pixel wide
            // 
            // btnBuscar
            // 
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Text = "Buscar";
            // 
            // btnReversar
            // 
            this.btnReversar.Name = "btnReversar";
            this.btnReversar.Text = "Reversar entrega";
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {  });
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.TabIndex = 105;
            this.miniToolStrip.Visible = false;
            // 
            // panelControl7
            // 
            this.panelControl7.Controls.Add(this.txtEstado);
            this.panelControl7.Controls.Add(this.label15);
            this.panelControl7.Controls.Add(this.txtguiaei);
            this.panelControl7.Controls.Add(this.label13);
            this.panelControl7.Controls.Add(this.txtmontoei);
            this.panelControl7.Controls.Add(this.label12);
            this.panelControl7.Controls.Add(this.txtclienteei);
            this.panelControl7.Controls.Add(this.label10);
            this.panelControl7.Controls.Add(this.txtidei);
            this.panelControl7.Controls.Add(this.label11);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(100, 80);
            this.panelControl7.TabIndex = 106;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 14);
            this.label11.Name = "label11";
            this.label11.TabIndex = 107;
            this.label11.Text = "Orden";
            this.label11.AutoSize = true;
            // 
            // txtidei
            // 
            this.txtidei.Location = new System.Drawing.Point(130, 10);
            this.txtidei.Name = "txtidei";
            this.txtidei.Size = new System.Drawing.Size(150, 26);
            this.txtidei.TabIndex = 108;
            this.txtidei.ReadOnly = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(300, 14);
            this.label10.Name = "label10";
            this.label10.TabIndex = 109;
            this.label10.Text = "Cliente";
            this.label10.AutoSize = true;
            // 
            // txtclienteei
            // 
            this.txtclienteei.Location = new System.Drawing.Point(420, 10);
            this.txtclienteei.Name = "txtclienteei";
            this.txtclienteei.Size = new System.Drawing.Size(300, 26);
            this.txtclienteei.TabIndex = 110;
            this.txtclienteei.ReadOnly = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 48);
            this.label12.Name = "label12";
            this.label12.TabIndex = 111;
            this.label12.Text = "Monto";
            this.label12.AutoSize = true;
            // 
            // txtmontoei
            // 
            this.txtmontoei.Location = new System.Drawing.Point(130, 44);
            this.txtmontoei.Name = "txtmontoei";
            this.txtmontoei.Size = new System.Drawing.Size(150, 26);
            this.txtmontoei.TabIndex = 112;
            this.txtmontoei.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(300, 48);
            this.label13.Name = "label13";
            this.label13.TabIndex = 113;
            this.label13.Text = "Guía";
            this.label13.AutoSize = true;
            // 
            // txtguiaei
            // 
            this.txtguiaei.Location = new System.Drawing.Point(420, 44);
            this.txtguiaei.Name = "txtguiaei";
            this.txtguiaei.Size = new System.Drawing.Size(150, 26);
            this.txtguiaei.TabIndex = 114;
            this.txtguiaei.ReadOnly = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(600, 48);
            this.label15.Name = "label15";
            this.label15.TabIndex = 115;
            this.label15.Text = "Estado";
            this.label15.AutoSize = true;
            // 
            // txtEstado
            // 
            this.txtEstado.Location = new System.Drawing.Point(720, 44);
            this.txtEstado.Name = "txtEstado";
            this.txtEstado.Size = new System.Drawing.Size(100, 26);
            this.txtEstado.TabIndex = 116;
            this.txtEstado.ReadOnly = true;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.sBtnEntregar);
            this.panelControl5.Controls.Add(this.sBtnSalir4);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(100, 55);
            this.panelControl5.TabIndex = 117;
            // 
            // sBtnSalir4
            // 
            this.sBtnSalir4.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnSalir4.Name = "sBtnSalir4";
            this.sBtnSalir4.Size = new System.Drawing.Size(150, 45);
            this.sBtnSalir4.TabIndex = 118;
            this.sBtnSalir4.Text = "Salir";
            // 
            // sBtnEntregar
            // 
            this.sBtnEntregar.Dock = System.Windows.Forms.DockStyle.Right;
            this.sBtnEntregar.Name = "sBtnEntregar";
            this.sBtnEntregar.Size = new System.Drawing.Size(150, 45);
            this.sBtnEntregar.TabIndex = 119;
            this.sBtnEntregar.Text = "Entregar al cliente";
            // 
            // gdCtrlEntrT
            // 
            this.gdCtrlEntrT.MainView = this.gdVEntrT;
            this.gdCtrlEntrT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gdVEntrT });
            this.gdCtrlEntrT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdCtrlEntrT.Name = "gdCtrlEntrT";
            this.gdCtrlEntrT.TabIndex = 120;
            // 
            // gdVEntrT
            // 
            this.gdVEntrT.GridControl = this.gdCtrlEntrT;
            this.gdVEntrT.Name = "gdVEntrT";
            this.gdVEntrT.OptionsBehavior.Editable = false;
            // 
            // FrmExpress
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlCtrlBtnExpress);
            this.Controls.Add(this.pnCaption);
            this.Name = "FrmExpress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brateto Express";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmExpress_FormClosed);
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.btnReversar.Click += new System.EventHandler(this.btnReversar_Click);
            this.gdVCotizar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdVCotizar_FocusedRowChanged);
            this.gdVEntrT.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdVEntrT_FocusedRowChanged);
            this.gdVFacturar.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdVFacturar_FocusedRowChanged);
            this.gdVGuiaRI.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdVGuiaRI_FocusedRowChanged);
            this.iCbxCanton.EditValueChanged += new System.EventHandler(this.iCbxCanton_SelectedIndexChanged);
            this.iCbxProv.EditValueChanged += new System.EventHandler(this.iCbxProv_SelectedIndexChanged);
            this.rBtnDomicilio.CheckedChanged += new System.EventHandler(this.rBtnDomicilio_CheckedChanged);
            this.sBtnEntrega.Click += new System.EventHandler(this.sBtnEntrega_Click);
            this.sBtnEntregar.Click += new System.EventHandler(this.sBtnEntregar_Click);
            this.sBtnFacturado.Click += new System.EventHandler(this.sBtnFacturado_Click);
            this.sBtnGGuia.Click += new System.EventHandler(this.sBtnGGuia_Click);
            this.sBtnGuia.Click += new System.EventHandler(this.sBtnGuia_Click);
            this.sBtnReimprimir.Click += new System.EventHandler(this.sBtnReimprimir_Click);
            this.sBtnReprint.Click += new System.EventHandler(this.sBtnReprint_Click);
            this.sBtnSalir2.Click += new System.EventHandler(this.sBtnSalir2_Click);
            this.sBtnSalir3.Click += new System.EventHandler(this.sBtnSalir3_Click);
            this.sBtnSalir4.Click += new System.EventHandler(this.sBtnSalir4_Click);
            this.sBtnSalir5.Click += new System.EventHandler(this.sBtnSalir5_Click);
            this.sbtnCotizar.Click += new System.EventHandler(this.sbtnCotizar_Click);
            this.sbtnICotizar.Click += new System.EventHandler(this.sbtnICotizar_Click);
            this.sbtnPago.Click += new System.EventHandler(this.sbtnPago_Click);
            this.tsbtnRefrescar.Click += new System.EventHandler(this.tsbtnRefrescar_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
