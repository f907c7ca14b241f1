using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Observations
{
    /// <summary>
    /// Edits the observations of the order whose number the caller put in Helpers.pdocumento. The
    /// caller stores the text (ACTUALIZAOBSERVACIONES) when the dialog closes with OK.
    /// </summary>
    public partial class dlgObservationPedido : frmBase
    {
        public dlgObservationPedido()
        {
            InitializeComponent();
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", Helpers.ObjToStr(Helpers.pdocumento));
            txtObservaciones.Text = Helpers.ObjToStr(CApp.bll.GetSingleValue("ObservacionesPedido", qp, "PDV"));
            ActiveControl = txtObservaciones;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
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
