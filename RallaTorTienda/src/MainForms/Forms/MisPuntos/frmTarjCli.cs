/*
 * Takes a card number typed by the cashier and checks that it is numeric and that an order exists.
 * It then runs WMS_ADocTarMisPts with the card and the order number, and reloads the order through
 * Program.FrmMainPos. On load it shows the card that the order already carries, if there is one.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    /// <summary>
    /// Attaches the frequent-customer (Mis Puntos) card to the current order (TARJETA1 of the
    /// document, WMS_ADocTarMisPts) and reloads the order, so the caller sees the card.
    /// </summary>
    public partial class frmTarjCli : frmBase
    {
        public frmTarjCli()
        {
            InitializeComponent();
            ActiveControl = txtTarjeta;
        }

        private void frmTarjCli_Load(object sender, EventArgs e)
        {
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count > 0)
            {
                string actual = Helpers.ObjToStr(Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0]["TARJETA1"]);
                // An order whose TARJETA1 is empty leaves lblActual unchanged.
                if (actual != "")
                    lblActual.Text = string.Format("Tarjeta del pedido: {0}", actual);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string tarjeta = txtTarjeta.Text.Trim();
            // long.TryParse rejects letters, inner spaces and values beyond the long range, such
            // as "12 34" or a 20-digit number. The trimmed text, not the parsed number, is what
            // goes to the query, so "007" is sent as "007".
            if (tarjeta == "" || !long.TryParse(tarjeta, out long numero))
            {
                CApp.ShowMessage("Ingrese el número de la tarjeta", "Cliente Frecuente", true);
                txtTarjeta.Focus();
                return;
            }
            // Both an empty document table and an order number of 0 are refused before any
            // statement runs.
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0 || Program.FrmMainPos.Order == 0)
            {
                CApp.ShowMessage("No ha ingresado ningún producto al pedido", "Cliente Frecuente", true);
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pTARJETA", tarjeta);
            qp.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.Order.ToString());
            CApp.bll.ExecuteSql("WMS_ADocTarMisPts", qp, "PDV");
            // Reloading only after the statement has run is what makes DsPedido, and any later
            // load of this form, show the new TARJETA1.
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
