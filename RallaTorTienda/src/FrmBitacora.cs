/*
 * Shows one day's attendance marks in the grid set up by the designer. Load queries C_MARCAS_FECHA
 * with the date in the static Fecha and binds the returned DataSet to the grid. Picking a day in
 * the calendar stores that day in Fecha, clears the grid and runs the same load again. The Salir
 * button and the F6 key both close the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda
{
    public partial class FrmBitacora : Form
    {
        /// <summary>
        /// Static, so every instance shares the last picked date, and the date outlives a closed
        /// form.
        /// </summary>
        public static DateTime Fecha = DateTime.Now;
        public FrmBitacora()
        {
            InitializeComponent();
        }

        private void sbtnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mCalendario_DateSelected(object sender, DateRangeEventArgs e)
        {
            FrmBitacora.Fecha = this.mCalendario.SelectionRange.Start;            
            this.gridcMarcas.DataSource = null;
            // Load ignores its sender and arguments, so passing nulls only re-runs the query.
            FrmBitacora_Load(null, null);
        }

        private void FrmBitacora_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();

            // A Fecha left at default(DateTime), year 1, is replaced by the current time before
            // the query.
            if (FrmBitacora.Fecha.Year == 1) 
            {
                FrmBitacora.Fecha = System.DateTime.Now;
            }

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("fecha", FrmBitacora.Fecha.ToString());
            ds = CApp.bll.getDataSet("PDV", "C_MARCAS_FECHA", qp);
            this.gridcMarcas.DataSource = ds;
            // A DataTable's ToString gives its TableName, so the grid shows the first table
            // returned.
            this.gridcMarcas.DataMember = ds.Tables[0].ToString();
        }

        private void FrmBitacora_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
                this.Close();
        }
    }
}
