/*
 * Builds the search dialog in code: a read-only grid filling a 600 by 400 form above a bottom
 * panel holding Aceptar and Cancelar, with the toolbar pointed at this form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace RallaTor.Controls.Dialogs
{
    /// <summary>
    /// The search dialog of LLAdvancedList and LLRepAdvancedList: the caller binds dataView to the grid and
    /// to the toolbar (llToolbar, which filters and pages the query) and reads the chosen row as the current
    /// row of BindingContext[dataView]. Aceptar, Enter or a double click on a row answers OK.
    /// </summary>
    public class dlgAdvancedList : Form
    {
        public DataView dataView;
        public LLToolbar llToolbar;
        public GridControl Grid;
        public GridView gridView;
        public SimpleButton btnAceptar;
        public SimpleButton btnCancelar;
        private PanelControl pnlBotones;

        public dlgAdvancedList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.llToolbar = new LLToolbar();
            this.Grid = new GridControl();
            this.gridView = new GridView();
            this.pnlBotones = new PanelControl();
            this.btnAceptar = new SimpleButton();
            this.btnCancelar = new SimpleButton();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.MainView = this.gridView;
            this.Grid.Name = "Grid";
            this.Grid.DoubleClick += new EventHandler(this.Grid_DoubleClick);
            // 
            // gridView
            // 
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // pnlBotones
            // 
            this.pnlBotones.Controls.Add(this.btnAceptar);
            this.pnlBotones.Controls.Add(this.btnCancelar);
            this.pnlBotones.Dock = DockStyle.Bottom;
            this.pnlBotones.Name = "pnlBotones";
            this.pnlBotones.Size = new Size(600, 40);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAceptar.DialogResult = DialogResult.OK;
            this.btnAceptar.Location = new Point(432, 8);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 24);
            this.btnAceptar.Text = "&Aceptar";
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(513, 8);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 24);
            this.btnCancelar.Text = "&Cancelar";
            // 
            // dlgAdvancedList
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.pnlBotones);
            this.Name = "dlgAdvancedList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Búsqueda";
            // The toolbar builds its bars on this form.
            this.llToolbar.Form = this;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it. Since no hit test is made, a
        /// double click anywhere on the grid ends the dialog with OK.
        /// </summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
