/*
 * Provides a modal search where the cashier types an identification or a name, presses Enter and
 * picks a row from the results grid. Enter chooses one of two PDV queries, BuscarID or BuscarNom,
 * by the characters typed. Each query rebinds the grid to the first table it returns, or leaves
 * the grid empty. Double-clicking the grid or pressing Aceptar copies IDENTIFICACION and NOMBRE
 * from the focused row into private fields and sets DialogResult to OK. The caller then reads them
 * through mIdentificacion and mNombre.
 */
namespace RallaTor.Tienda
{
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;
    using RallaTor.GUI;
    using RallaTor.Utils;
    using RallaTor;
    using RallaTor.Tienda.Properties;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;

    public class Frm_FE_Buscar_Proveedor : Form
    {
        #region Fields
        private DataTable dt;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This field stays empty until a row is captured. btn_Aceptar_Click tests it to decide
        /// whether anything was chosen.
        /// </summary>
        private string vIdentificacion = string.Empty;
        private string vNombre = string.Empty;
        private TextBox txt_Busqueda;
        private Button btn_Aceptar;
        private Button btn_Cerrar;
        private DevExpress.XtraGrid.GridControl gc_Busqueda;
        private GridView dgv_Buscar;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentificacion;
        private DevExpress.XtraGrid.Columns.GridColumn colNombre;
        private Label label1;
        #endregion Fields

        #region Constructors

        public Frm_FE_Buscar_Proveedor()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Events

        private void Frm_FE_Buscar_Proveedor_Load(object sender, EventArgs e)
        {
        }

        #endregion Events

        #region Properties

        /// <summary>
        /// The caller reads these after the dialog closes. Both are empty when nothing was chosen.
        /// </summary>
        public string mIdentificacion
        {
            get { return this.vIdentificacion; }
        }

        public string mNombre
        {
            get { return this.vNombre; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs the ID search, reached when the text holds only digits and dashes or nothing at
        /// all.
        /// </summary>
        private void mDatosReceptoresID()
        {
            // The grid is unbound before querying, so a search with no rows leaves it empty
            // instead of showing the previous matches.
            this.gc_Busqueda.DataSource = null;
            this.gc_Busqueda.DataMember = null;
            QueryParams queryParams = new QueryParams();
            // Dashes are removed and the text is wrapped in %, so 12-345-678 becomes %12345678%
            // and an empty text becomes %%.
            queryParams.AddReplaceParam("pBUSQUEDA", "%" + this.txt_Busqueda.Text.Replace("-", "") + "%");
            using (DataSet ds = CApp.bll.getDataSet("PDV", "BuscarID", queryParams))
            {
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    this.gc_Busqueda.DataSource = ds;
                    // DataTable.ToString returns the table name, which binds the grid to the first
                    // table.
                    this.gc_Busqueda.DataMember = ds.Tables[0].ToString();
                }
            }
        }

        /// <summary>
        /// Runs the name search, reached when the text holds any character other than a digit or a
        /// dash.
        /// </summary>
        private void mDatosReceptores()
        {
            this.gc_Busqueda.DataSource = null;
            this.gc_Busqueda.DataMember = null;
            QueryParams queryParams = new QueryParams();
            // The name is trimmed, upper-cased and wrapped in %, e.g. "  ana " becomes "%ANA%".
            queryParams.AddReplaceParam("pBUSQUEDA", "%" + this.txt_Busqueda.Text.Trim().ToUpper() + "%");
            // BuscarNom takes the same pBUSQUEDA parameter as BuscarID; only the pattern and the
            // query name differ.
            using (DataSet ds = CApp.bll.getDataSet("PDV", "BuscarNom", queryParams))
            {
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    this.gc_Busqueda.DataSource = ds;
                    this.gc_Busqueda.DataMember = ds.Tables[0].ToString();
                }
            }
        }

        private void txt_Busqueda_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter starts a search, so typing alone queries nothing.
            if (e.KeyChar == (char)Keys.Return)
            {
                // Any character other than a digit or dash sends the text to the name search. Only
                // text of digits and dashes goes to the ID search. Empty text also takes the ID path,
                // because Any is false on an empty string.
                if (txt_Busqueda.Text.Any(x => !Char.IsNumber(x) && x != '-'))
                {
                    mDatosReceptores();
                }
                else
                {
                    mDatosReceptoresID();
                }
            }
        }

        private void txt_Busqueda_TextChanged(object sender, EventArgs e)
        {
        }

        private void dgv_Busqueda_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, e.g. an empty grid. The stored
                // values are then left unchanged.
                if (this.dgv_Buscar.FocusedRowHandle >= 0)
                {
                    // Cells are read through the column objects, that is the IDENTIFICACION and
                    // NOMBRE fields. Convert.ToString turns a null or DBNull cell into an empty
                    // string.
                    this.vIdentificacion = Convert.ToString(this.dgv_Buscar.GetRowCellValue(this.dgv_Buscar.FocusedRowHandle, this.colIdentificacion));
                    this.vNombre = Convert.ToString(this.dgv_Buscar.GetRowCellValue(this.dgv_Buscar.FocusedRowHandle, this.colNombre));
                    // Setting DialogResult on the modal form closes it, so one double-click on a
                    // row both chooses it and closes the dialog.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Buscar Cliente - Factura Electrónica", true);
            }
        }

        private void btn_Aceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // This reuses the double-click handler to capture the focused row. When a row is
                // focused, it already sets DialogResult to OK.
                dgv_Busqueda_DoubleClick(null, null);

                // The identification stays empty when no row was ever captured. If the cashier
                // answers anything but Yes, the dialog stays open.
                if (string.IsNullOrEmpty(this.vIdentificacion))
                {
                    // Leaving this way still returns OK with mIdentificacion and mNombre empty, so
                    // the result alone does not show that a row was chosen.
                    if (CApp.ShowMessage("No ha seleccionado un registro, ¿desea salir de todas formas?", "Buscar Proveedor - Factura Electrónica", true, true) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Buscar Proveedor - Factura Electrónica", true);
            }
        }

        private void btn_Cerrar_Click(object sender, EventArgs e)
        {
            // Closes by disposing the form instead of setting DialogResult. vIdentificacion and
            // vNombre keep any values already captured.
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPress is wired on the text box, Click on both buttons and DoubleClick on the grid
        /// control rather than its view. The view is read-only, with its group panel hidden and the
        /// focused-cell highlight off.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_Busqueda = new System.Windows.Forms.TextBox();
            this.btn_Aceptar = new Button();
            this.btn_Cerrar = new Button();
            this.gc_Busqueda = new DevExpress.XtraGrid.GridControl();
            this.dgv_Buscar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIdentificacion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Busqueda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buscar)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_Busqueda
            // 
            this.txt_Busqueda.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_Busqueda.Location = new System.Drawing.Point(13, 39);
            this.txt_Busqueda.Name = "txt_Busqueda";
            this.txt_Busqueda.Size = new System.Drawing.Size(448, 26);
            this.txt_Busqueda.TabIndex = 0;
            this.txt_Busqueda.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Busqueda_KeyPress);

            // 
            // btn_Aceptar
            // 
            this.btn_Aceptar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Aceptar.Image = global::RallaTor.Tienda.Properties.Resources.ni0043_36_verde;
            this.btn_Aceptar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_Aceptar.Location = new System.Drawing.Point(251, 257);
            this.btn_Aceptar.Name = "btn_Aceptar";
            this.btn_Aceptar.Size = new System.Drawing.Size(102, 40);
            this.btn_Aceptar.TabIndex = 2;
            this.btn_Aceptar.Text = "Aceptar";
            this.btn_Aceptar.TextAlign = ContentAlignment.MiddleRight;
            this.btn_Aceptar.UseVisualStyleBackColor = true;
            this.btn_Aceptar.Click += new System.EventHandler(this.btn_Aceptar_Click);
            // 
            // btn_Cerrar
            // 
            this.btn_Cerrar.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cerrar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Cerrar.Image = global::RallaTor.Tienda.Properties.Resources.ni0019_32;
            this.btn_Cerrar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btn_Cerrar.Location = new System.Drawing.Point(359, 257);
            this.btn_Cerrar.Name = "btn_Cerrar";
            this.btn_Cerrar.Size = new System.Drawing.Size(102, 40);
            this.btn_Cerrar.TabIndex = 3;
            this.btn_Cerrar.Text = "Cerrar";
            this.btn_Cerrar.TextAlign = ContentAlignment.MiddleRight;
            this.btn_Cerrar.UseVisualStyleBackColor = true;
            this.btn_Cerrar.Click += new System.EventHandler(this.btn_Cerrar_Click);
            // 
            // gc_Busqueda
            // 
            // 
            // gc_Busqueda.EmbeddedNavigator
            // 
            this.gc_Busqueda.EmbeddedNavigator.Name = "";
            this.gc_Busqueda.Location = new System.Drawing.Point(24, 71);
            this.gc_Busqueda.MainView = this.dgv_Buscar;
            this.gc_Busqueda.Name = "gc_Busqueda";
            this.gc_Busqueda.Size = new System.Drawing.Size(427, 180);
            this.gc_Busqueda.TabIndex = 4;
            this.gc_Busqueda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv_Buscar});
            this.gc_Busqueda.DoubleClick += new System.EventHandler(this.dgv_Busqueda_DoubleClick);
            // 
            // dgv_Buscar
            // 
            this.dgv_Buscar.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgv_Buscar.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgv_Buscar.Appearance.DetailTip.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.DetailTip.Options.UseFont = true;
            this.dgv_Buscar.Appearance.Empty.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.Empty.Options.UseFont = true;
            this.dgv_Buscar.Appearance.EvenRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.EvenRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FilterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FilterPanel.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FixedLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FixedLine.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FocusedCell.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FocusedCell.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FocusedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FocusedRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.FooterPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.FooterPanel.Options.UseFont = true;
            this.dgv_Buscar.Appearance.GroupButton.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.GroupButton.Options.UseFont = true;
            this.dgv_Buscar.Appearance.GroupFooter.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.GroupFooter.Options.UseFont = true;
            this.dgv_Buscar.Appearance.GroupPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.GroupPanel.Options.UseFont = true;
            this.dgv_Buscar.Appearance.GroupRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.GroupRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgv_Buscar.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.HorzLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.HorzLine.Options.UseFont = true;
            this.dgv_Buscar.Appearance.OddRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.OddRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.Preview.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.Preview.Options.UseFont = true;
            this.dgv_Buscar.Appearance.Row.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.Row.Options.UseFont = true;
            this.dgv_Buscar.Appearance.RowSeparator.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.RowSeparator.Options.UseFont = true;
            this.dgv_Buscar.Appearance.SelectedRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.SelectedRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.TopNewRow.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.TopNewRow.Options.UseFont = true;
            this.dgv_Buscar.Appearance.VertLine.Font = new System.Drawing.Font("Arial", 14.25F);
            this.dgv_Buscar.Appearance.VertLine.Options.UseFont = true;
            this.dgv_Buscar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIdentificacion,
            this.colNombre});
            this.dgv_Buscar.GridControl = this.gc_Busqueda;
            this.dgv_Buscar.GroupPanelText = "Arrastre un encabezado de columna aquí para agrupar por esa columna";
            this.dgv_Buscar.Name = "dgv_Buscar";
            this.dgv_Buscar.OptionsBehavior.Editable = false;
            this.dgv_Buscar.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgv_Buscar.OptionsView.ColumnAutoWidth = false;
            this.dgv_Buscar.OptionsView.ShowGroupPanel = false;
            // 
            // colIdentificacion
            // 
            this.colIdentificacion.Caption = "Identificación";
            this.colIdentificacion.FieldName = "IDENTIFICACION";
            this.colIdentificacion.Name = "colIdentificacion";
            this.colIdentificacion.OptionsColumn.ReadOnly = true;
            this.colIdentificacion.Visible = true;
            this.colIdentificacion.VisibleIndex = 0;
            this.colIdentificacion.Width = 197;
            // 
            // colNombre
            // 
            this.colNombre.Caption = "Nombre";
            this.colNombre.FieldName = "NOMBRE";
            this.colNombre.Name = "colNombre";
            this.colNombre.OptionsColumn.ReadOnly = true;
            this.colNombre.Visible = true;
            this.colNombre.VisibleIndex = 1;
            this.colNombre.Width = 209;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(141, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 24);
            this.label1.TabIndex = 5;
            this.label1.Text = "Buscar Proveedor";
            // 
            // Frm_FE_Buscar_Proveedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.ClientSize = new System.Drawing.Size(472, 309);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gc_Busqueda);
            this.Controls.Add(this.btn_Cerrar);
            this.Controls.Add(this.btn_Aceptar);
            this.Controls.Add(this.txt_Busqueda);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_FE_Buscar_Proveedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Frm_FE_Buscar_Proveedor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Busqueda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Buscar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Methods
    }
}
