using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>
    /// Picks a geographic region (a classification of the region catalogue, query
    /// RegionesGeograficas). The regions are read when the dialog opens; typing narrows the list to
    /// those whose description holds the text. When the dialog closes with OK, Clasificacion and
    /// DescRegion hold the chosen region.
    /// </summary>
    public class frmRegionGeografica : frmBase
    {
        private decimal? clasificacion;
        private string descRegion;
        private DataSet dsRegiones;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnCaption;
        private Label lbCaption;
        private LabelControl lblBuscar;
        private TextEdit txtBuscar;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcRegiones;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRegiones;
        private DevExpress.XtraGrid.Columns.GridColumn colClasificacion;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private PanelControl pnButtons;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;

        public frmRegionGeografica()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>The code of the chosen region; null when none was chosen.</summary>
        public decimal? Clasificacion
        {
            get { return clasificacion; }
        }

        /// <summary>The description of the chosen region.</summary>
        public string DescRegion
        {
            get { return descRegion; }
        }

        #endregion

        #region Private Methods

        private void CargarRegiones()
        {
            dsRegiones = CApp.bll.getDataSet("PDV", "RegionesGeograficas", new QueryParams());
            if (dsRegiones.Tables.Count > 0)
            {
                gcRegiones.DataSource = dsRegiones.Tables[0].DefaultView;
                gcRegiones.DataMember = null;
            }
            else
                gcRegiones.DataSource = null;
        }

        /// <summary>Shows only the regions whose description holds the typed text.</summary>
        private void Buscar()
        {
            if (dsRegiones == null || dsRegiones.Tables.Count == 0)
                return;
            string texto = Helpers.ObjToStr(txtBuscar.EditValue).Trim().ToUpper();
            // RowFilter takes a quoted literal, so its quotes are doubled and its wildcards escaped.
            texto = texto.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            DataView vista = dsRegiones.Tables[0].DefaultView;
            vista.RowFilter = texto == string.Empty ? string.Empty : "DESCRIPCION LIKE '%" + texto + "%'";
            gcRegiones.DataSource = null;
            gcRegiones.DataSource = vista;
            if (vista.Count > 0)
                gvRegiones.FocusedRowHandle = 0;
        }

        /// <summary>Takes the focused region and closes with OK; without one nothing happens.</summary>
        private void Seleccionar()
        {
            if (gvRegiones.FocusedRowHandle < 0 || gvRegiones.GetFocusedRowCellValue(colClasificacion) == null)
            {
                CApp.ShowMessage("Seleccione una región", "Región Geográfica", true);
                return;
            }
            clasificacion = Convert.ToDecimal(gvRegiones.GetFocusedRowCellValue(colClasificacion));
            descRegion = Helpers.ObjToStr(gvRegiones.GetFocusedRowCellValue(colDescripcion));
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Window Events

        private void frmRegionGeografica_Load(object sender, EventArgs e)
        {
            clasificacion = null;
            descRegion = null;
            try
            {
                CargarRegiones();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Región Geográfica", true);
            }
            CApp.TraducirForm(this);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            clasificacion = null;
            descRegion = null;
            DialogResult = DialogResult.Cancel;
        }

        private void gcRegiones_DoubleClick(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Buscar();
                gcRegiones.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                gcRegiones.Focus();
            }
        }

        private void gcRegiones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Seleccionar();
            }
        }

        private void frmRegionGeografica_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    btnAceptar.PerformClick();
                    break;
                case Keys.Escape:
                    btnCancelar.PerformClick();
                    break;
            }
        }

        private void frmRegionGeografica_Shown(object sender, EventArgs e)
        {
            txtBuscar.Focus();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.lbCaption = new System.Windows.Forms.Label();
            this.lblBuscar = new DevExpress.XtraEditors.LabelControl();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.btnBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.gcRegiones = new DevExpress.XtraGrid.GridControl();
            this.gvRegiones = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colClasificacion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRegiones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegiones)).BeginInit();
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
            this.pnCaption.Size = new System.Drawing.Size(700, 40);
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
            this.lbCaption.Size = new System.Drawing.Size(696, 36);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.Text = "Región Geográfica";
            this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBuscar
            // 
            this.lblBuscar.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.lblBuscar.Appearance.Options.UseFont = true;
            this.lblBuscar.Location = new System.Drawing.Point(12, 55);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(170, 18);
            this.lblBuscar.TabIndex = 1;
            this.lblBuscar.Text = "Región:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(190, 52);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.txtBuscar.Properties.Appearance.Options.UseFont = true;
            this.txtBuscar.Size = new System.Drawing.Size(380, 26);
            this.txtBuscar.TabIndex = 2;
            this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.AllowFocus = false;
            this.btnBuscar.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnBuscar.Appearance.Options.UseFont = true;
            this.btnBuscar.Location = new System.Drawing.Point(578, 48);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(110, 34);
            this.btnBuscar.TabIndex = 3;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // gcRegiones
            // 
            this.gcRegiones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcRegiones.Location = new System.Drawing.Point(12, 92);
            this.gcRegiones.MainView = this.gvRegiones;
            this.gcRegiones.Name = "gcRegiones";
            this.gcRegiones.Size = new System.Drawing.Size(676, 300);
            this.gcRegiones.TabIndex = 4;
            this.gcRegiones.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRegiones});
            this.gcRegiones.DoubleClick += new System.EventHandler(this.gcRegiones_DoubleClick);
            this.gcRegiones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcRegiones_KeyDown);
            // 
            // gvRegiones
            // 
            this.gvRegiones.Appearance.Row.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gvRegiones.Appearance.Row.Options.UseFont = true;
            this.gvRegiones.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.gvRegiones.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvRegiones.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colClasificacion,
            this.colDescripcion});
            this.gvRegiones.GridControl = this.gcRegiones;
            this.gvRegiones.Name = "gvRegiones";
            this.gvRegiones.OptionsBehavior.Editable = false;
            this.gvRegiones.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRegiones.OptionsView.ShowGroupPanel = false;
            // 
            // colClasificacion
            // 
            this.colClasificacion.Caption = "Código";
            this.colClasificacion.FieldName = "CLASIFICACION";
            this.colClasificacion.Name = "colClasificacion";
            this.colClasificacion.Visible = true;
            this.colClasificacion.VisibleIndex = 0;
            this.colClasificacion.Width = 100;
            // 
            // colDescripcion
            // 
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "DESCRIPCION";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Visible = true;
            this.colDescripcion.VisibleIndex = 2;
            this.colDescripcion.Width = 500;
            // 
            // pnButtons
            // 
            this.pnButtons.Controls.Add(this.btnAceptar);
            this.pnButtons.Controls.Add(this.btnCancelar);
            this.pnButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnButtons.Location = new System.Drawing.Point(0, 400);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new System.Drawing.Size(700, 56);
            this.pnButtons.TabIndex = 5;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnAceptar.Appearance.Options.UseFont = true;
            this.btnAceptar.Location = new System.Drawing.Point(300, 7);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(190, 42);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "[F12]   Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Appearance.Options.UseFont = true;
            this.btnCancelar.Location = new System.Drawing.Point(498, 7);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(190, 42);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "[Esc]   Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmRegionGeografica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 456);
            this.ControlBox = false;
            this.Controls.Add(this.gcRegiones);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegionGeografica";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Región Geográfica";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRegionGeografica_KeyDown);
            this.Load += new System.EventHandler(this.frmRegionGeografica_Load);
            this.Shown += new System.EventHandler(this.frmRegionGeografica_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcRegiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRegiones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
