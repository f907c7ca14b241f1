using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    /// <summary>
    /// Shown after an invoice moved the points card's holder to another category (PTS_F_ACTTIPO): it
    /// tells the new category (PTS_CATEGORIA_TARJETA) and takes the card of that category handed to
    /// the customer, which replaces the old one (PTS_P_CAMBIO_TARJETA). Leaving it keeps the old card.
    /// </summary>
    public partial class FrmCambCatTarj : Form
    {
        private readonly string tarjeta;

        public FrmCambCatTarj(string pTarjeta)
        {
            InitializeComponent();
            tarjeta = pTarjeta;
        }

        private void FrmCambCatTarj_Load(object sender, EventArgs e)
        {
            lblTarjetaActual.Text = tarjeta;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pTARJETA", tarjeta);
            string categoria = Helpers.ObjToStr(CApp.bll.GetSingleValue("PTS_CATEGORIA_TARJETA", qp, "PDV"));
            lblMensaje.Text = "El cliente pasó a la categoría " + categoria + ". Entréguele la tarjeta de su nueva categoría.";
            txtTarjetaNueva.Focus();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string nueva = Helpers.ObjToStr(txtTarjetaNueva.EditValue).Trim();
            if (nueva == "" || nueva == tarjeta)
            {
                CApp.ShowMessage("Ingrese el número de la tarjeta nueva", "Cambio de Categoría", true);
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pTARJETA", tarjeta);
            qp.AddReplaceParam("pTARJETA_NUEVA", nueva);
            qp.AddReplaceParam("pUSUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("PTS_P_CAMBIO_TARJETA", qp, "PDV");
            DialogResult = DialogResult.OK;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmCambCatTarj_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12: btnAceptar_Click(null, null); break;
                case Keys.Escape: btnSalir_Click(null, null); break;
            }
        }
    }
}
