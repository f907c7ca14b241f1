/*
 * Buscar and Pagar share the fields orden and total. Buscar looks up the order through the
 * EC_ORDEN_PAGO query and, only for an order that exists and is not yet paid, stores its number
 * and total and enables Pagar. Pagar checks the cash against that total, runs both payment
 * statements and clears the state, so each payment needs a fresh search.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.SATComun
{
    /// <summary>
    /// Takes in the store the cash payment of an e-commerce order (EC_ORDENES): shows what it owes,
    /// records the payment in the till and shift and marks the order paid (CCOD_ESTADO "PE").
    /// </summary>
    public partial class frm_Pago_Efectivo_Ecommerce : frmBase
    {
        /// <summary>
        /// Number of the payable order; null whenever none is loaded, which btnPagar_Click checks
        /// before doing anything.
        /// </summary>
        private string orden;
        private decimal total;

        public frm_Pago_Efectivo_Ecommerce()
        {
            InitializeComponent();
            btnPagar.Enabled = false;
            ActiveControl = txtOrden;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Reset first, so a missing or already-paid order never leaves an earlier one payable.
            orden = null;
            btnPagar.Enabled = false;
            lblVuelto.Text = "";
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("CNUM_ORDEN", txtOrden.Text.Trim().Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", "EC_ORDEN_PAGO", qp);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                lblDatos.Text = "La orden no existe";
                return;
            }
            DataRow row = ds.Tables[0].Rows[0];
            total = Convert.ToDecimal(Helpers.Nvl(row["NTOTAL"], 0));
            lblDatos.Text = string.Format("Orden {0}   Fecha: {1:d}\nTotal: {2:n2}\nEstado: {3}", row["CNUM_ORDEN"], row["DFECHA"], total, row["CESTADO"]);
            // A paid order is shown but returns before orden is set, so Pagar stays disabled.
            if (Helpers.ObjToStr(row["CCOD_ESTADO"]) == "PE")
            {
                lblDatos.Text += "\nLa orden ya fue pagada";
                return;
            }
            orden = Helpers.ObjToStr(row["CNUM_ORDEN"]);
            txtRecibido.EditValue = total;
            btnPagar.Enabled = true;
            txtRecibido.Focus();
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            decimal recibido;
            if (orden == null)
                return;
            // Less than the total is rejected; more becomes change, e.g. total 45.50 with 50.00
            // received shows Vuelto 4.50.
            if (!decimal.TryParse(Helpers.ObjToStr(txtRecibido.EditValue), out recibido) || recibido < total)
            {
                CApp.ShowMessage(string.Format("El monto recibido debe cubrir el total de la orden ({0:n2})", total), "Pago en Efectivo E-commerce", true);
                txtRecibido.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("CNUM_ORDEN", orden.Replace("'", "''"));
            // The amount recorded is the order total, not the cash received; invariant culture
            // keeps a decimal point whatever the regional settings.
            qp.AddReplaceParam("MONTO", total.ToString(CultureInfo.InvariantCulture));
            qp.AddReplaceParam("CAJA", Helpers.ObjToStr(Helpers.Nvl(Program.Caja, 0)));
            qp.AddReplaceParam("JORNADA", Helpers.ObjToStr(Helpers.Nvl(Program.Jornada, 0)));
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            // Both statements take the same parameters; the payment is written before the order is
            // marked paid.
            CApp.bll.ExecuteSql("EC_PAGO_EFECTIVO", qp, "PDV");
            CApp.bll.ExecuteSql("EC_ORDEN_PAGADA", qp, "PDV");
            lblVuelto.Text = string.Format("Vuelto: {0:n2}", recibido - total);
            lblDatos.Text += "\nPago registrado";
            // Cleared so a second click cannot record the same payment again.
            orden = null;
            btnPagar.Enabled = false;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
