using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Consulta de Vales: the vouchers (amount, expiry, state, customer, the document that issued it and the
    /// invoice that cashed it) whose number contains what is typed, or those of a customer code.
    /// </summary>
    public class FrmVales : frmBase
    {
        private PanelControl pnlFiltro;
        private LabelControl lblFiltro;
        private TextEdit txtFiltro;
        private SimpleButton btnBuscar;
        private DevExpress.XtraGrid.GridControl gcVales;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVales;
        private PanelControl pnlAcciones;
        private SimpleButton btnSalir;
        private DataSet dsVales;

        public FrmVales()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlFiltro = new PanelControl();
            this.lblFiltro = new LabelControl();
            this.txtFiltro = new TextEdit();
            this.btnBuscar = new SimpleButton();
            this.gcVales = new DevExpress.XtraGrid.GridControl();
            this.gvVales = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.pnlFiltro.SuspendLayout();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltro
            // 
            this.pnlFiltro.Controls.Add(this.lblFiltro);
            this.pnlFiltro.Controls.Add(this.txtFiltro);
            this.pnlFiltro.Controls.Add(this.btnBuscar);
            this.pnlFiltro.Dock = DockStyle.Top;
            this.pnlFiltro.Name = "pnlFiltro";
            this.pnlFiltro.Size = new Size(720, 44);
            // 
            // lblFiltro
            // 
            this.lblFiltro.Location = new Point(12, 14);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Text = "Vale o cliente";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(104, 11);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(200, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(312, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(90, 26);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // gcVales
            // 
            this.gcVales.Dock = DockStyle.Fill;
            this.gcVales.MainView = this.gvVales;
            this.gcVales.Name = "gcVales";
            this.gcVales.TabIndex = 2;
            // 
            // gvVales
            // 
            this.gvVales.GridControl = this.gcVales;
            this.gvVales.Name = "gvVales";
            this.gvVales.OptionsBehavior.Editable = false;
            this.gvVales.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(720, 48);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(608, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 3;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // FrmVales
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(720, 420);
            this.Controls.Add(this.gcVales);
            this.Controls.Add(this.pnlFiltro);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "FrmVales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consulta de Vales";
            this.Load += new EventHandler(this.FrmVales_Load);
            this.pnlFiltro.ResumeLayout(false);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FrmVales_Load(object sender, EventArgs e)
        {
            txtFiltro.Focus();
        }

        /// <summary>The vouchers whose number contains the text typed, or those of the customer of that code.</summary>
        private void LlenarGrid()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("FILTRO", Helpers.ObjToStr(txtFiltro.EditValue).Trim().Replace("'", "''"));
            dsVales = CApp.bll.getDataSet("PDV", "ConsultaVales", qp);
            gcVales.DataSource = dsVales.Tables[0];
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Consulta de Vales", true);
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnBuscar.PerformClick();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
