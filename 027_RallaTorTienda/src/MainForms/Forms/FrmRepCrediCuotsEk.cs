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
    /// The CrediCuotas EK report of the shift close: each CrediCuotas payment of the cashier's open shift, and
    /// their total.
    /// </summary>
    public class FrmRepCrediCuotsEk : frmBase
    {
        private DevExpress.XtraGrid.GridControl gcPagos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPagos;
        private PanelControl pnlAcciones;
        private SimpleButton btnSalir;
        private DataSet dsPagos;
        private LabelControl lblTotal;

        public FrmRepCrediCuotsEk()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gcPagos = new DevExpress.XtraGrid.GridControl();
            this.gvPagos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnSalir = new SimpleButton();
            this.lblTotal = new LabelControl();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPagos
            // 
            this.gcPagos.Dock = DockStyle.Fill;
            this.gcPagos.MainView = this.gvPagos;
            this.gcPagos.Name = "gcPagos";
            this.gcPagos.TabIndex = 0;
            // 
            // gvPagos
            // 
            this.gvPagos.GridControl = this.gcPagos;
            this.gvPagos.Name = "gvPagos";
            this.gvPagos.OptionsBehavior.Editable = false;
            this.gvPagos.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Controls.Add(this.lblTotal);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(640, 48);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(12, 16);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(300, 16);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(528, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 1;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // FrmRepCrediCuotsEk
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(640, 380);
            this.Controls.Add(this.gcPagos);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "FrmRepCrediCuotsEk";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reporte CrediCuotas";
            this.Load += new EventHandler(this.FrmRepCrediCuotsEk_Load);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FrmRepCrediCuotsEk_Load(object sender, EventArgs e)
        {
            try
            {
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Reporte CrediCuotas", true);
            }
        }

        /// <summary>The CrediCuotas EK payments (payment type 34) of the cashier's open shift.</summary>
        private void LlenarGrid()
        {
            decimal? jornada = Program.Jornada;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("JORNADA", jornada.HasValue ? jornada.Value.ToString(CultureInfo.InvariantCulture) : "NULL");
            dsPagos = CApp.bll.getDataSet("PDV", "RepCrediCuotsEk", qp);
            gcPagos.DataSource = dsPagos.Tables[0];
            decimal total = 0;
            foreach (DataRow row in dsPagos.Tables[0].Rows)
                total += row["VALOR"] is DBNull ? 0 : Convert.ToDecimal(row["VALOR"]);
            lblTotal.Text = "Total: " + total.ToString("N2", CultureInfo.CurrentCulture);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
