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
    /// Finds a customer of WMS_SOCIOS by part of its name or tax id (query BuscarClientes). When the
    /// dialog closes with OK, Socio and Nombre hold the chosen customer; otherwise Socio is null.
    /// </summary>
    public class frmFindCustomer : frmBase
    {
        private decimal? socio;
        private string nombre;
        private DataSet dsClientes;

        private System.ComponentModel.IContainer components = null;
        private PanelControl pnCaption;
        private Label lbCaption;
        private LabelControl lblBuscar;
        private TextEdit txtBuscar;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcClientes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClientes;
        private DevExpress.XtraGrid.Columns.GridColumn colSocio;
        private DevExpress.XtraGrid.Columns.GridColumn colNit;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefonos;
        private DevExpress.XtraGrid.Columns.GridColumn colDireccion;
        private PanelControl pnButtons;
        private SimpleButton btnAceptar;
        private SimpleButton btnCancelar;

        public frmFindCustomer()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>The code (SOCIO) of the chosen customer; null when none was chosen.</summary>
        public decimal? Socio
        {
            get { return socio; }
        }

        /// <summary>The name of the chosen customer.</summary>
        public string Nombre
        {
            get { return nombre; }
        }

        #endregion

        /// <summary>
        /// Clears the last search. A text argument is searched at once.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            socio = null;
            nombre = null;
            txtBuscar.EditValue = null;
            gcClientes.DataSource = null;
            gcClientes.DataMember = null;
            if (pArgs != null && pArgs.Length > 0 && Helpers.ObjToStr(pArgs[0]).Trim() != string.Empty)
            {
                txtBuscar.EditValue = Helpers.ObjToStr(pArgs[0]).Trim();
                Buscar();
            }
            CApp.TraducirForm(this);
        }

        #region Private Methods

        private void Buscar()
        {
            string texto = Helpers.ObjToStr(txtBuscar.EditValue).Trim().ToUpper();
            if (texto == string.Empty)
            {
                CApp.ShowMessage("Digite parte del nombre o de la identificación del cliente", "Buscar Cliente", true);
                txtBuscar.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            // The text goes inside a quoted LIKE pattern, so its quotes are doubled.
            qp.AddReplaceParam("BUSQUEDA", texto.Replace("'", "''"));
            dsClientes = CApp.bll.getDataSet("PDV", "BuscarClientes", qp);

            if (dsClientes.Tables.Count > 0 && dsClientes.Tables[0].Rows.Count > 0)
            {
                gcClientes.DataSource = dsClientes;
                gcClientes.DataMember = dsClientes.Tables[0].TableName;
                gvClientes.FocusedRowHandle = 0;
                gcClientes.Focus();
            }
            else
            {
                gcClientes.DataSource = null;
                gcClientes.DataMember = null;
                CApp.ShowMessage("No se encontró ningún cliente", "Buscar Cliente", true);
                txtBuscar.Focus();
            }
        }

        /// <summary>Takes the focused customer and closes with OK; without one nothing happens.</summary>
        private void Seleccionar()
        {
            if (gvClientes.FocusedRowHandle < 0 || gvClientes.GetFocusedRowCellValue(colSocio) == null)
            {
                CApp.ShowMessage("Seleccione un cliente", "Buscar Cliente", true);
                return;
            }
            socio = Convert.ToDecimal(gvClientes.GetFocusedRowCellValue(colSocio));
            nombre = Helpers.ObjToStr(gvClientes.GetFocusedRowCellValue(colNombre));
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Window Events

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
            socio = null;
            nombre = null;
            DialogResult = DialogResult.Cancel;
        }

        private void gcClientes_DoubleClick(object sender, EventArgs e)
        {
            Seleccionar();
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Buscar();
            }
            else if (e.KeyCode == Keys.Down && gcClientes.DataSource != null)
            {
                e.Handled = true;
                gcClientes.Focus();
            }
        }

        private void gcClientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                Seleccionar();
            }
        }

        private void frmFindCustomer_KeyDown(object sender, KeyEventArgs e)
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

        private void frmFindCustomer_Shown(object sender, EventArgs e)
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
            this.gcClientes = new DevExpress.XtraGrid.GridControl();
            this.gvClientes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSocio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefonos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDireccion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcClientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClientes)).BeginInit();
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
            this.lbCaption.Text = "Buscar Cliente";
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
            this.lblBuscar.Text = "Nombre o identificación:";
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
            // gcClientes
            // 
            this.gcClientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcClientes.Location = new System.Drawing.Point(12, 92);
            this.gcClientes.MainView = this.gvClientes;
            this.gcClientes.Name = "gcClientes";
            this.gcClientes.Size = new System.Drawing.Size(676, 300);
            this.gcClientes.TabIndex = 4;
            this.gcClientes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClientes});
            this.gcClientes.DoubleClick += new System.EventHandler(this.gcClientes_DoubleClick);
            this.gcClientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcClientes_KeyDown);
            // 
            // gvClientes
            // 
            this.gvClientes.Appearance.Row.Font = new System.Drawing.Font("Arial", 11.25F);
            this.gvClientes.Appearance.Row.Options.UseFont = true;
            this.gvClientes.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.gvClientes.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvClientes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSocio,
            this.colNit,
            this.colNombre,
            this.colTelefonos,
            this.colDireccion});
            this.gvClientes.GridControl = this.gcClientes;
            this.gvClientes.Name = "gvClientes";
            this.gvClientes.OptionsBehavior.Editable = false;
            this.gvClientes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvClientes.OptionsView.ShowGroupPanel = false;
            // 
            // colSocio
            // 
            this.colSocio.Caption = "Código";
            this.colSocio.FieldName = "SOCIO";
            this.colSocio.Name = "colSocio";
            this.colSocio.Visible = true;
            this.colSocio.VisibleIndex = 0;
            this.colSocio.Width = 70;
            // 
            // colNit
            // 
            this.colNit.Caption = "Identificación";
            this.colNit.FieldName = "NIT";
            this.colNit.Name = "colNit";
            this.colNit.Visible = true;
            this.colNit.VisibleIndex = 1;
            this.colNit.Width = 120;
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Nombre";
            this.colNombre.FieldName = "NOMBRE";
            this.colNombre.Name = "colNombre";
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 2;
            this.colNombre.Width = 230;
            // 
            // colTelefonos
            // 
            this.colTelefonos.Caption = "Teléfono";
            this.colTelefonos.FieldName = "TELEFONOS";
            this.colTelefonos.Name = "colTelefonos";
            this.colTelefonos.Visible = true;
            this.colTelefonos.VisibleIndex = 3;
            this.colTelefonos.Width = 100;
            // 
            // colDireccion
            // 
            this.colDireccion.Caption = "Dirección";
            this.colDireccion.FieldName = "DIRECCION1";
            this.colDireccion.Name = "colDireccion";
            this.colDireccion.Visible = true;
            this.colDireccion.VisibleIndex = 4;
            this.colDireccion.Width = 150;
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
            // frmFindCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 456);
            this.ControlBox = false;
            this.Controls.Add(this.gcClientes);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.pnButtons);
            this.Controls.Add(this.pnCaption);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFindCustomer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buscar Cliente";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFindCustomer_KeyDown);
            this.Shown += new System.EventHandler(this.frmFindCustomer_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcClientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnButtons)).EndInit();
            this.pnButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
