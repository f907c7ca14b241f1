/*
 * Searches invoices for a card number over a date range. The cashier types the card and adjusts
 * the two dates, then Buscar runs the FacturasCBB query on PDV and binds its first table to the
 * read-only grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    /// <summary>The invoices billed with a points card (TARJETA1) between two dates.</summary>
    public partial class frm_FiltrarBusquedaFacCBB : frmBase
    {
        public frm_FiltrarBusquedaFacCBB()
        {
            InitializeComponent();
            // The range opens covering one month back, up to today.
            dtDesde.EditValue = DateTime.Today.AddMonths(-1);
            dtHasta.EditValue = DateTime.Today;
            ActiveControl = txtTarjeta;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            if (txtTarjeta.Text.Trim() == "")
            {
                CApp.ShowMessage("Ingrese el número de la tarjeta", "Facturas por Tarjeta", true);
                txtTarjeta.Focus();
                return;
            }
            // A cleared date editor holds no DateTime, so that bound falls back to today.
            DateTime desde = dtDesde.EditValue is DateTime ? (DateTime)dtDesde.EditValue : DateTime.Today;
            DateTime hasta = dtHasta.EditValue is DateTime ? (DateTime)dtHasta.EditValue : DateTime.Today;
            QueryParams qp = new QueryParams();
            // Single quotes in the card text are doubled before it is passed on.
            qp.AddReplaceParam("TARJETA", txtTarjeta.Text.Trim().Replace("'", "''"));
            // Dates are sent as yyyy-MM-dd text, which drops any time of day.
            qp.AddReplaceParam("FECHA_INI", desde.ToString("yyyy-MM-dd"));
            qp.AddReplaceParam("FECHA_FIN", hasta.ToString("yyyy-MM-dd"));
            DataSet ds = CApp.bll.getDataSet("PDV", "FacturasCBB", qp);
            // With no DataSet or no table, the grid is bound to null, which empties it, and the
            // not-found message follows.
            DataTable facturas = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            gcFacturas.DataSource = facturas;
            if (facturas == null || facturas.Rows.Count == 0)
                CApp.ShowMessage("No se encontraron facturas", "Facturas por Tarjeta", false);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
