/*
 * Works on the order open in the main billing screen (Program.FrmMainPos.Order). On load it shows
 * that order's parent document. Ligar checks the entered number and stores it as the parent, and
 * Desligar stores "NULL" through the same statement. After each change the link is read back with
 * DocumentoLigado, so the label and the Desligar button follow the stored value.
 */
using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.SATComun
{
    /// <summary>
    /// Links the current order to another document (its DOCUMENTO_PADRE) or removes the link.
    /// </summary>
    public partial class frm_ligar_desligar_documentos : frmBase
    {
        /// <summary>
        /// Current order number as text; stays null for an empty order, when both buttons are
        /// disabled.
        /// </summary>
        private string documento;

        public frm_ligar_desligar_documentos()
        {
            InitializeComponent();
            ActiveControl = txtDocumento;
        }

        private void frm_ligar_desligar_documentos_Load(object sender, EventArgs e)
        {
            // An order with no lines or with number 0 has nothing to link.
            if (Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS.Count == 0 || Program.FrmMainPos.Order == 0)
            {
                lblActual.Text = "No ha ingresado ningún producto al pedido";
                btnLigar.Enabled = btnDesligar.Enabled = false;
                return;
            }
            documento = Program.FrmMainPos.Order.ToString();
            MostrarLigado();
        }

        private void MostrarLigado()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            string padre = Helpers.ObjToStr(CApp.bll.GetSingleValue("DocumentoLigado", qp, "PDV"));
            lblActual.Text = padre == ""
                ? string.Format("El pedido {0} no está ligado a otro documento", documento)
                : string.Format("El pedido {0} está ligado al documento {1}", documento, padre);
            // Desligar is enabled only while a parent is stored; an empty result means no link.
            btnDesligar.Enabled = padre != "";
        }

        private void Ligar(string padre)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            qp.AddReplaceParam("DOCUMENTO_PADRE", padre);
            CApp.bll.ExecuteSql("LigarDocumento", qp, "PDV");
            // The billing screen reloads the order, so that saving its header later keeps the link.
            Program.FrmMainPos.RefreshData();
            MostrarLigado();
        }

        private void btnLigar_Click(object sender, EventArgs e)
        {
            long padre = Helpers.StringToLong(Helpers.ObjToStr(txtDocumento.EditValue), 0);
            // Rejects zero, negatives and the order itself, e.g. entering 1520 while documento is
            // "1520".
            if (padre <= 0 || padre.ToString() == documento)
            {
                CApp.ShowMessage("Ingrese el número de otro documento", "Ligar Documentos", true);
                txtDocumento.Focus();
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", padre.ToString());
            // The parent must exist: a result of 0, or none, stops the link.
            if (Convert.ToInt32(Helpers.Nvl(CApp.bll.GetSingleValue("ExisteDocumento", qp, "PDV"), 0)) == 0)
            {
                CApp.ShowMessage("El documento no existe", "Ligar Documentos", true);
                return;
            }
            Ligar(padre.ToString());
            // Cleared only after a successful link, so a rejected number stays for correcting.
            txtDocumento.EditValue = null;
        }

        private void btnDesligar_Click(object sender, EventArgs e)
        {
            Ligar("NULL");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
