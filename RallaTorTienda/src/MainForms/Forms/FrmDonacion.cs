using System;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Takes the amount the customer donates; the caller adds it to the order as the donation item
    /// (parameter SADO) when monto is above zero.
    /// </summary>
    public partial class FrmDonacion : frmBase
    {
        public int monto;

        public FrmDonacion()
        {
            InitializeComponent();
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            monto = 0;
            txtMonto.EditValue = null;
            ActiveControl = txtMonto;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            decimal valor;
            if (!decimal.TryParse(Helpers.ObjToStr(txtMonto.EditValue), out valor) || valor <= 0 || valor != decimal.Truncate(valor) || valor > int.MaxValue)
            {
                CApp.ShowMessage("Ingrese el monto de la donación", "Donación", true);
                txtMonto.Focus();
                return;
            }
            monto = (int)valor;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            monto = 0;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
