using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.ChangeRate
{
    /// <summary>
    /// Tasas de Cambio: the exchange rate of each currency, to be changed and saved. The log-in opens it as a
    /// window of its own; billing opens it as a dialog once a day when the rate is asked for (TCID).
    /// </summary>
    public class dlgChangeRage : frmBase
    {
        private DevExpress.XtraGrid.GridControl gcTasas;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTasas;
        private PanelControl pnlAcciones;
        private SimpleButton btnGuardar;
        private SimpleButton btnSalir;
        private DataSet dsTasas;

        public dlgChangeRage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gcTasas = new DevExpress.XtraGrid.GridControl();
            this.gvTasas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlAcciones = new PanelControl();
            this.btnGuardar = new SimpleButton();
            this.btnSalir = new SimpleButton();
            this.pnlAcciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcTasas
            // 
            this.gcTasas.Dock = DockStyle.Fill;
            this.gcTasas.MainView = this.gvTasas;
            this.gcTasas.Name = "gcTasas";
            this.gcTasas.TabIndex = 0;
            // 
            // gvTasas
            // 
            this.gvTasas.GridControl = this.gcTasas;
            this.gvTasas.Name = "gvTasas";
            this.gvTasas.OptionsBehavior.Editable = true;
            this.gvTasas.OptionsView.ShowGroupPanel = false;
            // 
            // pnlAcciones
            // 
            this.pnlAcciones.Controls.Add(this.btnGuardar);
            this.pnlAcciones.Controls.Add(this.btnSalir);
            this.pnlAcciones.Dock = DockStyle.Bottom;
            this.pnlAcciones.Name = "pnlAcciones";
            this.pnlAcciones.Size = new Size(560, 48);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(12, 10);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 26);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSalir.Location = new Point(448, 10);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 26);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // dlgChangeRage
            // 
            this.CancelButton = this.btnSalir;
            this.ClientSize = new Size(560, 320);
            this.Controls.Add(this.gcTasas);
            this.Controls.Add(this.pnlAcciones);
            this.Name = "dlgChangeRage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tasas de Cambio";
            this.Load += new EventHandler(this.dlgChangeRage_Load);
            this.pnlAcciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void dlgChangeRage_Load(object sender, EventArgs e)
        {
            LlenarGrid();
        }

        /// <summary>The currencies with their exchange rate; only the rate can be changed.</summary>
        private void LlenarGrid()
        {
            dsTasas = CApp.bll.getDataSet("General", "TasasCambio");
            foreach (DataColumn column in dsTasas.Tables[0].Columns)
                column.ReadOnly = column.ColumnName != "TASA_CAMBIO";
            gcTasas.DataSource = dsTasas.Tables[0];
        }

        /// <summary>Saves the rates changed; a rate must be a number above zero.</summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                gcTasas.BindingContext[dsTasas.Tables[0]].EndCurrentEdit();
                DataTable cambios = dsTasas.Tables[0].GetChanges(DataRowState.Modified);
                if (cambios != null)
                    foreach (DataRow row in cambios.Rows)
                    {
                        decimal tasa = row["TASA_CAMBIO"] is DBNull ? 0 : Convert.ToDecimal(row["TASA_CAMBIO"]);
                        if (tasa <= 0)
                        {
                            CApp.ShowMessage("La tasa de cambio debe ser mayor que cero", "Tasas de Cambio", true);
                            return;
                        }
                        QueryParams qp = new QueryParams();
                        qp.AddReplaceParam("MONEDA", Convert.ToDecimal(row["MONEDA"]).ToString(CultureInfo.InvariantCulture));
                        qp.AddReplaceParam("TASA", tasa.ToString(CultureInfo.InvariantCulture));
                        CApp.bll.ExecuteSql("ActualizarTasaCambio", qp, "General");
                    }
                dsTasas.AcceptChanges();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Tasas de Cambio", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
