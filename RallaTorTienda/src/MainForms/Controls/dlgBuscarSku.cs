/*
 * Searches products and returns one: Enter in the search box runs Buscar, which fills the grid
 * from the PDV query BuscarSkuDescripcion, and Enter or a double click in the grid, F12 anywhere
 * or Aceptar all reach btnAceptar_Click, which sets Codigo and closes with OK. Esc closes through
 * CancelButton and leaves Codigo unset, so callers read it only after OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The product finder of the SKU entry (ctlAddSkus.ShowFindSku, F2): lists the active products whose
    /// description or code holds the text typed; Enter or a double click on a product chooses it
    /// (Codigo: its alternate code, else its SKU), Esc closes.
    /// </summary>
    internal class dlgBuscarSku : Form
    {
        private DevExpress.XtraEditors.LabelControl lblBuscar;
        private DevExpress.XtraEditors.TextEdit txtBuscar;
        private DevExpress.XtraGrid.GridControl gcSkus;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSkus;
        private DevExpress.XtraGrid.Columns.GridColumn colSKU_ALTERNO;
        private DevExpress.XtraGrid.Columns.GridColumn colDESCRIPCION;
        private DevExpress.XtraGrid.Columns.GridColumn colPRECIO;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        /// <summary>The code of the product chosen.</summary>
        public string Codigo;

        public dlgBuscarSku()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void InitializeComponent()
        {
            this.lblBuscar = new DevExpress.XtraEditors.LabelControl();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.gcSkus = new DevExpress.XtraGrid.GridControl();
            this.gvSkus = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSKU_ALTERNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDESCRIPCION = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPRECIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcSkus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSkus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBuscar
            // 
            this.lblBuscar.Location = new System.Drawing.Point(12, 15);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Text = "Descripción o código";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(130, 12);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(370, 20);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuscar_KeyPress);
            // 
            // gcSkus
            // 
            this.gcSkus.Location = new System.Drawing.Point(12, 40);
            this.gcSkus.MainView = this.gvSkus;
            this.gcSkus.Name = "gcSkus";
            this.gcSkus.Size = new System.Drawing.Size(488, 300);
            this.gcSkus.TabIndex = 1;
            this.gcSkus.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSkus});
            this.gcSkus.DoubleClick += new System.EventHandler(this.btnAceptar_Click);
            this.gcSkus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gcSkus_KeyDown);
            // 
            // gvSkus
            // 
            this.gvSkus.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSKU_ALTERNO,
            this.colDESCRIPCION,
            this.colPRECIO});
            this.gvSkus.GridControl = this.gcSkus;
            this.gvSkus.Name = "gvSkus";
            this.gvSkus.OptionsBehavior.Editable = false;
            this.gvSkus.OptionsView.ShowGroupPanel = false;
            // 
            // colSKU_ALTERNO
            // 
            this.colSKU_ALTERNO.Caption = "Código";
            this.colSKU_ALTERNO.FieldName = "SKU_ALTERNO";
            this.colSKU_ALTERNO.Name = "colSKU_ALTERNO";
            this.colSKU_ALTERNO.Visible = true;
            this.colSKU_ALTERNO.VisibleIndex = 0;
            this.colSKU_ALTERNO.Width = 110;
            // 
            // colDESCRIPCION
            // 
            this.colDESCRIPCION.Caption = "Descripción";
            this.colDESCRIPCION.FieldName = "DESCRIPCION";
            this.colDESCRIPCION.Name = "colDESCRIPCION";
            this.colDESCRIPCION.Visible = true;
            this.colDESCRIPCION.VisibleIndex = 1;
            this.colDESCRIPCION.Width = 270;
            // 
            // colPRECIO
            // 
            this.colPRECIO.Caption = "Precio";
            this.colPRECIO.DisplayFormat.FormatString = "n2";
            this.colPRECIO.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPRECIO.FieldName = "PRECIO";
            this.colPRECIO.Name = "colPRECIO";
            this.colPRECIO.Visible = true;
            this.colPRECIO.VisibleIndex = 2;
            this.colPRECIO.Width = 90;
            // 
            // btnAceptar
            // 
            this.btnAceptar.AllowFocus = false;
            this.btnAceptar.Location = new System.Drawing.Point(300, 348);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(96, 30);
            this.btnAceptar.Text = "[F12] Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.AllowFocus = false;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(404, 348);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(96, 30);
            this.btnCancelar.Text = "[Esc] Cancelar";
            // 
            // dlgBuscarSku
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(512, 390);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.gcSkus);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lblBuscar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgBuscarSku";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buscar Producto";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgBuscarSku_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gcSkus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSkus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Lists the products that hold the text typed (all of them when it is empty).</summary>
        private void Buscar()
        {
            QueryParams qp = new QueryParams();
            // Typing " tor " gives the pattern "%TOR%" before Helpers.scm wraps it.
            qp.AddReplaceParam("BUSCAR", Helpers.scm("%" + Helpers.ObjToStr(txtBuscar.Text).Trim().ToUpper() + "%"));
            DataSet ds = CApp.bll.getDataSet("PDV", "BuscarSkuDescripcion", qp);
            // A null DataSet or one with no tables clears the grid, so RowCount drops to zero and
            // the message shows.
            gcSkus.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            // Focus goes to the grid only when it has rows, so Enter there can accept at once.
            if (gvSkus.RowCount > 0)
                gcSkus.Focus();
            else
                CApp.ShowMessage("No se encontraron productos", "Buscar Producto", true);
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                Buscar();
            }
        }

        private void gcSkus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void dlgBuscarSku_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see F12 whichever control has focus.
            if (e.KeyCode == Keys.F12 && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                btnAceptar_Click(null, null);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused (no search yet or no results), so
            // focus goes back to the search box and the form stays open.
            if (gvSkus.FocusedRowHandle < 0)
            {
                txtBuscar.Focus();
                return;
            }
            string codigo = Helpers.ObjToStr(gvSkus.GetFocusedRowCellValue("SKU_ALTERNO"));
            // An alternate code that reads as empty falls back to SKU; with no alternate code and
            // SKU "1001", Codigo is "1001".
            Codigo = codigo != string.Empty ? codigo : Helpers.ObjToStr(gvSkus.GetFocusedRowCellValue("SKU"));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
