using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Forms;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.ChangeRate
{
    /// <summary>
    /// Tasas de Cambio: the exchange rate of each currency, to be changed and saved. The log-in opens it as a
    /// window of its own; billing opens it as a dialog once a day when the rate is asked for (TCID).
    /// </summary>
    public class dlgChangeRage : frmGridBase
    {
        public dlgChangeRage()
        {
            CrearPantalla("dlgChangeRage", "Tasas de Cambio", "Tasas", new Size(560, 320), true, true);
            this.Load += new EventHandler(this.dlgChangeRage_Load);
        }

        private void dlgChangeRage_Load(object sender, EventArgs e)
        {
            LlenarGrid();
        }

        /// <summary>The currencies with their exchange rate; only the rate can be changed.</summary>
        protected override void LlenarGrid()
        {
            dsDatos = CApp.bll.getDataSet("General", "TasasCambio");
            foreach (DataColumn column in dsDatos.Tables[0].Columns)
                column.ReadOnly = column.ColumnName != "TASA_CAMBIO";
            gcDatos.DataSource = dsDatos.Tables[0];
        }

        /// <summary>Saves the rates changed; a rate must be a number above zero.</summary>
        protected override void Guardar()
        {
            if (!GuardarCambios(GuardarTasa))
                return;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private bool GuardarTasa(DataRow row)
        {
            decimal tasa = row["TASA_CAMBIO"] is DBNull ? 0 : Convert.ToDecimal(row["TASA_CAMBIO"]);
            if (tasa <= 0)
            {
                CApp.ShowMessage("La tasa de cambio debe ser mayor que cero", "Tasas de Cambio", true);
                return false;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("MONEDA", Convert.ToDecimal(row["MONEDA"]).ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("TASA", tasa.ToString(CultureInfo.InvariantCulture));
            CApp.bll.ExecuteSql("ActualizarTasaCambio", qp, "General");
            return true;
        }
    }
}
