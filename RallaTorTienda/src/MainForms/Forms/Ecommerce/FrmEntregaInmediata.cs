/*
 * Finds an order by the typed number through FacturasEncabezadoEcom, shows its header in a
 * single-record vertical grid and its articles from FacturasDetalleEcom, and enables delivery
 * unless the state code is EC. Delivering asks for confirmation, runs EntregarClienteEcom, and
 * reloads the order so the screen shows its new state. It then prints the invoice by generating
 * the invoice text in the database and running imprimir.bat. dsEncabezado is the state shared
 * between the steps: Buscar replaces it, and Entregar reads the state and the document number from
 * it. Errors from either step are caught at the buttons and shown as a message.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    /// <summary>
    /// Immediate delivery of an e-commerce order (access ECOM_Entrega_Inmediata): the cashier types
    /// the order number, sees the order and its articles, and delivers it to the customer at once,
    /// also when the order is not yet marked as arrived at the store; the invoice is printed as on
    /// FrmDetalleEcom. An order already delivered is not delivered again.
    /// </summary>
    public class FrmEntregaInmediata : Form
    {
        /// <summary>
        /// Result of the last header search. It is null after a failed or empty search, and Orden
        /// reads its first row.
        /// </summary>
        private DataSet dsEncabezado;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnCaption;
        private Label lbCaption;
        private LabelControl lblNumOrden;
        private TextEdit txtNumOrden;
        private SimpleButton btnBuscar;
        private DevExpress.XtraVerticalGrid.VGridControl vGridOrden;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erNumOrden;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erFactura;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erTotal;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erFecha;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow erEstado;
        private DevExpress.XtraGrid.GridControl grcArticulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvArticulos;
        private DevExpress.XtraGrid.Columns.GridColumn gcProducto;
        private DevExpress.XtraGrid.Columns.GridColumn gcColor;
        private DevExpress.XtraGrid.Columns.GridColumn gcTalla;
        private DevExpress.XtraGrid.Columns.GridColumn gcCantidad;
        private PanelControl pnButtons;
        private SimpleButton btnEntregar;
        private SimpleButton btnCancelar;

        public FrmEntregaInmediata()
        {
            InitializeComponent();
        }

        #region Metodos

        private string NumOrden
        {
            // Read from the editor on every use and trimmed, so surrounding spaces are dropped
            // before searching or delivering.
            get { return Helpers.ObjToStr(txtNumOrden.EditValue).Trim(); }
        }

        /// <summary>The order found, or null.</summary>
        private DataRow Orden
        {
            get
            {
                if (dsEncabezado != null && dsEncabezado.Tables.Count > 0 && dsEncabezado.Tables[0].Rows.Count > 0)
                    return dsEncabezado.Tables[0].Rows[0];
                return null;
            }
        }

        /// <summary>Shows the order of the typed number and its articles; nothing when there is none.</summary>
        private void Buscar()
        {
            // Clearing first means a failed search leaves no earlier order on screen and Entregar
            // disabled, since Orden is then null.
            vGridOrden.DataSource = null;
            grcArticulos.DataSource = null;
            dsEncabezado = null;
            btnEntregar.Enabled = false;
            if (NumOrden == string.Empty)
            {
                CApp.ShowMessage("Digite el número de orden", "Entrega Inmediata", true);
                txtNumOrden.Focus();
                return;
            }

            QueryParams param = new QueryParams();
            // The number goes inside a quoted literal, so its quotes are doubled.
            param.AddReplaceParam("NUMORDEN", NumOrden.Replace("'", "''"));
            dsEncabezado = CApp.bll.getDataSet("PDV", "FacturasEncabezadoEcom", param);
            if (Orden == null)
            {
                CApp.ShowMessage("La orden " + NumOrden + " no existe", "Entrega Inmediata", true);
                txtNumOrden.Focus();
                return;
            }
            vGridOrden.DataSource = dsEncabezado;
            vGridOrden.DataMember = dsEncabezado.Tables[0].TableName;

            // Uses the same parameters as the header query, so the articles belong to the same
            // number.
            DataSet dsArticulos = CApp.bll.getDataSet("PDV", "FacturasDetalleEcom", param);
            if (dsArticulos.Tables.Count > 0)
            {
                grcArticulos.DataSource = dsArticulos;
                grcArticulos.DataMember = dsArticulos.Tables[0].TableName;
            }
            // EC is the state that Entregar treats as already delivered, so the button stays off
            // for such an order.
            btnEntregar.Enabled = Helpers.ObjToStr(Orden["CCOD_ESTADO"]) != "EC";
        }

        /// <summary>
        /// Generates the invoice's print text in the database (format 3042, as FrmDetalleEcom prints
        /// it) and runs the batch file of the program folder with the text file's name.
        /// </summary>
        private void ImprimirFactura(string documento)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("FORMATO", "3042");
            qp.AddReplaceParam("USUARIO", CApp.usuario.ToString());
            // The print text is generated before the batch file runs. The batch file gets the
            // document number plus ".txt" as its argument.
            CApp.bll.ExecuteSql("GENERAR_IMPRESION_POS", qp, "PDV");

            ProcessStartInfo info = new ProcessStartInfo(Application.StartupPath + "\\imprimir.bat");
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.Arguments = documento + ".txt";
            // The three-second pause runs on the UI thread, so the form does not respond while it
            // lasts.
            Thread.Sleep(3000);
            // The process is started with a hidden window and is not waited on, so this method
            // returns as soon as it starts.
            Process.Start(info);
        }

        private void Entregar()
        {
            DataRow orden = Orden;
            if (orden == null)
                return;
            // Checked against the loaded row rather than the database, so it reflects the state as
            // of the last search.
            if (Helpers.ObjToStr(orden["CCOD_ESTADO"]) == "EC")
            {
                CApp.ShowMessage("La orden ya fue entregada al cliente", "Entrega Inmediata", true);
                return;
            }
            if (CApp.ShowMessage("¿Está seguro de entregar la factura, con número de orden " + NumOrden + "?", "Entrega Inmediata", true, true) != DialogResult.OK)
                return;

            QueryParams param = new QueryParams();
            param.AddReplaceParam("NUMORDEN", NumOrden.Replace("'", "''"));
            param.AddReplaceParam("USUARIO", CApp.usuario);
            // The delivery is sent for the number now in the text box, with its quotes doubled as
            // in Buscar.
            CApp.bll.GetSingleValue("EntregarClienteEcom", param, "PDV");

            string documento = Helpers.ObjToStr(orden["NDOCUMENTO"]);
            // Buscar reloads the order so the grids show its new state, and it leaves Entregar
            // disabled once the state is EC. The document number comes from the row loaded before
            // the reload.
            Buscar();
            // When the order has no document number, nothing is printed, but the success message
            // still appears.
            if (documento != string.Empty)
                ImprimirFactura(documento);
            CApp.ShowMessage("Entregado a Cliente con éxito.", "Entrega Inmediata", true);
        }

        #endregion Metodos

        #region Eventos

        private void FrmEntregaInmediata_Load(object sender, EventArgs e)
        {
            CApp.TraducirForm(this);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Any exception from the queries stops the search at that point and is shown as a
            // message.
            try
            {
                Buscar();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Entrega Inmediata", true);
            }
        }

        private void txtNumOrden_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                btnBuscar.PerformClick();
            }
        }

        private void btnEntregar_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception raised after EntregarClienteEcom, such as during reloading or
                // printing, skips the success message even though the delivery call has already
                // run.
                Entregar();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Entrega Inmediata", true);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmEntregaInmediata_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Alt held is ignored here. F2 acts only while Entregar is
            // enabled, so a missing or delivered order cannot be sent by key.
            if (e.Modifiers == Keys.Alt)
                return;
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (btnEntregar.Enabled)
                        btnEntregar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
            }
        }

        #endregion Eventos

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so Esc or the Salir button is how the form is closed. KeyPreview
        /// sends F2 and Esc to the form's KeyDown from any control.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblNumOrden = new DevExpress.XtraEditors.LabelControl();
            this.txtNumOrden = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.vGridOrden = new DevExpress.XtraVerticalGrid.VGridControl();
            this.erNumOrden = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erFactura = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erTotal = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erFecha = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.erEstado = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.grcArticulos = new DevExpress.XtraGrid.GridControl();
            this.gvArticulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcProducto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTalla = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCantidad = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnEntregar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridOrden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).BeginInit();
            this.pnButtons.SuspendLayout();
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
            this.pnCaption.Size = new System.Drawing.Size(760, 40);
            this.pnCaption.TabIndex = 0;
            // 
            // lbCaption
            // 
            this.lbCaption.BackColor = System.Drawing.Color.Transparent;
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCaption.Font = new System.Drawing.Font("Arial", 18F);
            this.lbCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.lbCaption.Location = new System.Drawing.Point(2, 2);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Size = new System.Drawing.Size(756, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Click and Collect - Entrega Inmediata";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumOrden
            // 
            this.lblNumOrden.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblNumOrden.Appearance.Options.UseFont = true;
            this.lblNumOrden.Location = new System.Drawing.Point(12, 56);
            this.lblNumOrden.Name = "lblNumOrden";
            this.lblNumOrden.Text = "Número de orden:";
            // 
            // txtNumOrden
            // 
            this.txtNumOrden.Location = new System.Drawing.Point(160, 52);
            this.txtNumOrden.Name = "txtNumOrden";
            this.txtNumOrden.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtNumOrden.Properties.Appearance.Options.UseFont = true;
            this.txtNumOrden.Properties.MaxLength = 50;
            this.txtNumOrden.Size = new System.Drawing.Size(300, 26);
            this.txtNumOrden.TabIndex = 1;
            this.txtNumOrden.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumOrden_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.AllowFocus = false;
            this.btnBuscar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Appearance.Options.UseFont = true;
            this.btnBuscar.Location = new System.Drawing.Point(468, 48);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(120, 34);
            this.btnBuscar.TabIndex = 2;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // vGridOrden
            // 
            this.vGridOrden.Appearance.RecordValue.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridOrden.Appearance.RecordValue.Options.UseFont = true;
            this.vGridOrden.Appearance.RowHeaderPanel.Font = new System.Drawing.Font("Arial", 12F);
            this.vGridOrden.Appearance.RowHeaderPanel.Options.UseFont = true;
            this.vGridOrden.LayoutStyle = DevExpress.XtraVerticalGrid.LayoutViewStyle.SingleRecordView;
            this.vGridOrden.Location = new System.Drawing.Point(12, 92);
            this.vGridOrden.Name = "vGridOrden";
            this.vGridOrden.OptionsBehavior.Editable = false;
            this.vGridOrden.RecordWidth = 300;
            this.vGridOrden.RowHeaderWidth = 180;
            this.vGridOrden.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.erNumOrden,
            this.erFactura,
            this.erTotal,
            this.erFecha,
            this.erEstado});
            this.vGridOrden.Size = new System.Drawing.Size(736, 160);
            this.vGridOrden.TabIndex = 3;
            // 
            // erNumOrden
            // 
            this.erNumOrden.Name = "erNumOrden";
            this.erNumOrden.Properties.Caption = "Número de Orden";
            this.erNumOrden.Properties.FieldName = "CNUM_ORDEN";
            // 
            // erFactura
            // 
            this.erFactura.Name = "erFactura";
            this.erFactura.Properties.Caption = "Factura";
            this.erFactura.Properties.FieldName = "CFACTURA";
            // 
            // erTotal
            // 
            this.erTotal.Name = "erTotal";
            this.erTotal.Properties.Caption = "Total";
            this.erTotal.Properties.FieldName = "NTOTAL";
            // 
            // erFecha
            // 
            this.erFecha.Name = "erFecha";
            this.erFecha.Properties.Caption = "Fecha";
            this.erFecha.Properties.FieldName = "DFECHA";
            // 
            // erEstado
            // 
            this.erEstado.Name = "erEstado";
            this.erEstado.Properties.Caption = "Estado";
            this.erEstado.Properties.FieldName = "CESTADO";
            // 
            // grcArticulos
            // 
            this.grcArticulos.Location = new System.Drawing.Point(12, 260);
            this.grcArticulos.MainView = this.gvArticulos;
            this.grcArticulos.Name = "grcArticulos";
            this.grcArticulos.Size = new System.Drawing.Size(736, 200);
            this.grcArticulos.TabIndex = 4;
            this.grcArticulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvArticulos});
            // 
            // gvArticulos
            // 
            this.gvArticulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcProducto,
            this.gcColor,
            this.gcTalla,
            this.gcCantidad});
            this.gvArticulos.GridControl = this.grcArticulos;
            this.gvArticulos.Name = "gvArticulos";
            this.gvArticulos.OptionsBehavior.Editable = false;
            this.gvArticulos.OptionsView.ShowGroupPanel = false;
            // 
            // gcProducto
            // 
            this.gcProducto.Caption = "Producto";
            this.gcProducto.FieldName = "NSKU";
            this.gcProducto.Name = "gcProducto";
            this.gcProducto.Visible = true;
            this.gcProducto.VisibleIndex = 0;
            // 
            // gcColor
            // 
            this.gcColor.Caption = "Color";
            this.gcColor.FieldName = "CCOLOR";
            this.gcColor.Name = "gcColor";
            this.gcColor.Visible = true;
            this.gcColor.VisibleIndex = 1;
            // 
            // gcTalla
            // 
            this.gcTalla.Caption = "Talla";
            this.gcTalla.FieldName = "CTALLA";
            this.gcTalla.Name = "gcTalla";
            this.gcTalla.Visible = true;
            this.gcTalla.VisibleIndex = 2;
            // 
            // gcCantidad
            // 
            this.gcCantidad.Caption = "Cantidad";
            this.gcCantidad.FieldName = "NCANTIDAD";
            this.gcCantidad.Name = "gcCantidad";
            this.gcCantidad.Visible = true;
            this.gcCantidad.VisibleIndex = 3;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnEntregar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 470);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(760, 56);
            this.pnButtons.TabIndex = 5;
            // 
            // btnEntregar
            // 
            this.btnEntregar.AllowFocus = false;
            this.btnEntregar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnEntregar.Appearance.Options.UseFont = true;
            this.btnEntregar.Enabled = false;
            this.btnEntregar.Location = new System.Drawing.Point(360, 7);
            this.btnEntregar.Name = "btnEntregar";
            this.btnEntregar.Size = new System.Drawing.Size(190, 42);
            this.btnEntregar.TabIndex = 0;
            this.btnEntregar.Text = "[F2]   Entregar";
            this.btnEntregar.Click += new System.EventHandler(this.btnEntregar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(558, 7);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(190, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]   Salir";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // FrmEntregaInmediata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 526);
            this.ControlBox = false;
            this.Controls.Add(this.grcArticulos);
            this.Controls.Add(this.vGridOrden);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtNumOrden);
            this.Controls.Add(this.lblNumOrden);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEntregaInmediata";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Entrega Inmediata";
            this.Load += new System.EventHandler(this.FrmEntregaInmediata_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmEntregaInmediata_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridOrden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
