using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Model.General;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// One small dialog with three uses, chosen by the constructor. With no arguments it receives the
    /// company cash ("efectivo empresa", named by parameter TPEE) of the current order; with the
    /// observation it edits that text for the payment screen, which reads it back through Observacion;
    /// with a document and a flag it shows the price list of the document and, when the flag allows,
    /// changes it.
    /// </summary>
    public partial class dlgEfectivoEmpresa : frmBase
    {
        private enum Uso { EfectivoEmpresa, Observacion, ListaPrecios }

        private readonly Uso uso;
        private string documento;

        public dlgEfectivoEmpresa()
        {
            InitializeComponent();
            uso = Uso.EfectivoEmpresa;
            lblValor.Text = "Monto recibido";
            txtMonto.Visible = true;
            ActiveControl = txtMonto;
        }

        public dlgEfectivoEmpresa(string observacion)
        {
            InitializeComponent();
            uso = Uso.Observacion;
            lbCaption.Text = "Observación";
            Text = lbCaption.Text;
            lblValor.Text = "Observación del documento";
            txtObservacion.Visible = true;
            txtObservacion.Text = observacion ?? "";
            ActiveControl = txtObservacion;
        }

        /// <summary>
        /// The price list of a document. A document without lines is not stored yet, so its list can
        /// only be seen (pHabilitado false).
        /// </summary>
        public dlgEfectivoEmpresa(string pDocumento, bool pHabilitado)
        {
            InitializeComponent();
            uso = Uso.ListaPrecios;
            documento = pDocumento;
            lbCaption.Text = "Lista de Precios";
            Text = lbCaption.Text;
            lblValor.Text = "Lista de precios del pedido";
            lkLista.Visible = true;
            lkLista.Properties.ReadOnly = !pHabilitado;
            btnAceptar.Enabled = pHabilitado;
            ActiveControl = lkLista;

            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("RV_DOMAIN", "LISTAS DE PRECIOS");
            CgRefCodes listas = new CgRefCodes();
            Helpers.Merge(CApp.bll.getTypedDataSet(listas.GetType(), listas.DOMAINS.TableName, qp), listas);
            lkLista.Properties.DataSource = listas.DOMAINS;
            lkLista.Properties.ValueMember = "RV_LOW_VALUE";
            lkLista.Properties.DisplayMember = "RV_MEANING";

            qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            lkLista.EditValue = CApp.bll.GetSingleValue("ListaPreciosDocto", qp, "PDV");
        }

        /// <summary>Shows the company cash already received for the current order.</summary>
        public void Init()
        {
            documento = Program.FrmMainPos.Order.ToString();
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            object monto = CApp.bll.GetSingleValue("EfectivoEmpresa", qp, "PDV");
            txtMonto.EditValue = monto == null || monto == DBNull.Value ? (object)null : Convert.ToDecimal(monto);
            Text = lbCaption.Text;
        }

        public string Observacion()
        {
            return txtObservacion.Text;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento);
            switch (uso)
            {
                case Uso.EfectivoEmpresa:
                    decimal monto;
                    if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), out monto) || monto < 0)
                    {
                        CApp.ShowMessage("Ingrese un monto válido", lbCaption.Text, true);
                        txtMonto.Focus();
                        return;
                    }
                    qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                    CApp.bll.ExecuteSql("RecEfectivoEmpresa", qp, "PDV");
                    break;
                case Uso.ListaPrecios:
                    if (lkLista.EditValue == null || lkLista.EditValue == DBNull.Value)
                    {
                        CApp.ShowMessage("Seleccione una lista de precios", lbCaption.Text, true);
                        return;
                    }
                    qp.AddReplaceParam("LISTA", lkLista.EditValue.ToString().Replace("'", "''"));
                    CApp.bll.ExecuteSql("CambiarListaPrecios", qp, "PDV");
                    // The billing header shows the chosen list instead of the customer's.
                    Program.FrmMainPos.listaPrecio = lkLista.Text;
                    break;
            }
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
