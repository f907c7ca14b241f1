/*
 * Init must run before the form is shown, because it records the line's SKU and number that both
 * buttons use. Buscar looks up the typed warranty number, shows its details and runs three checks
 * in order: same SKU, not expired, not already applied. Only when all pass does it store the
 * number and enable Aplicar. Aplicar writes that number to the line in the current order and
 * refreshes the main sale screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Applies a warranty the customer holds to a line of the current order (the product brought in
    /// under warranty): the warranty must be for the line's product, still in force and not applied
    /// to another line. The line keeps the warranty and its expiry (SKU_GARANTIA,
    /// VENCIMIENTO_GARANTIA).
    /// </summary>
    public partial class frmAppGarantias : frmBase
    {
        private string sku;
        private string linea;
        /// <summary>
        /// Null until a search passes every check; holds the number Aplicar writes.
        /// </summary>
        private string garantia;

        public frmAppGarantias()
        {
            InitializeComponent();
            btnAplicar.Enabled = false;
            ActiveControl = txtGarantia;
        }

        /// <summary>The SKU and the line number of the focused line.</summary>
        public void Init(object pSku, object pLinea)
        {
            sku = Helpers.ObjToStr(pSku);
            linea = Helpers.ObjToStr(pLinea);
            lblProducto.Text = string.Format("Producto {0}, línea {1}", sku, linea);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Cleared first so a failed search after a good one cannot apply the earlier number.
            garantia = null;
            btnAplicar.Enabled = false;
            // Any result below zero, including the -1 fallback passed here, counts as no number
            // entered.
            long numero = Helpers.StringToLong(txtGarantia.Text.Trim(), -1);
            if (numero < 0)
            {
                lblDetalle.Text = "Ingrese el número de la garantía";
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("GARANTIA", numero.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "DatosGarantia", qp);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                lblDetalle.Text = "La garantía no existe";
                return;
            }
            DataRow row = ds.Tables[0].Rows[0];
            lblDetalle.Text = string.Format("{0} - {1}\nSerie: {2}\nFactura: {3}\nVence: {4:d}", row["SKU"], row["DESCRIPCION"],
                row["SERIE"], row["FACTURA"], row["VENCIMIENTO"]);
            // The SKU must match the one given to Init exactly, as text.
            if (Helpers.ObjToStr(row["SKU"]) != sku)
            {
                lblDetalle.Text += "\nLa garantía no corresponde al producto de la línea";
                return;
            }
            // A null expiry passes. Only dates strictly before today fail, so a warranty expiring
            // today is still accepted.
            if (row["VENCIMIENTO"] != DBNull.Value && Convert.ToDateTime(row["VENCIMIENTO"]).Date < DateTime.Today)
            {
                lblDetalle.Text += "\nLa garantía está vencida";
                return;
            }
            // The same parameters, still holding GARANTIA, gain the order and line for the next
            // query.
            qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            qp.AddReplaceParam("LINEA", linea);
            // A null result becomes 0 and counts as not applied.
            if (Convert.ToInt32(Helpers.Nvl(CApp.bll.GetSingleValue("GarantiaAplicada", qp, "PDV"), 0)) > 0)
            {
                lblDetalle.Text += "\nLa garantía ya fue aplicada";
                return;
            }
            garantia = numero.ToString();
            btnAplicar.Enabled = true;
        }

        private void btnAplicar_Click(object sender, EventArgs e)
        {
            if (garantia == null)
                return;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Program.FrmMainPos.Order.ToString());
            qp.AddReplaceParam("LINEA", linea);
            qp.AddReplaceParam("GARANTIA", garantia);
            CApp.bll.ExecuteSql("AplicarGarantiaLinea", qp, "PDV");
            // Refreshes the main screen before closing so it shows the updated line.
            Program.FrmMainPos.RefreshData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
