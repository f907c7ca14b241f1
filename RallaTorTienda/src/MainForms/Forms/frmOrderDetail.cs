using System;
using System.Windows.Forms;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The order tab of the billing screen (an MDI child of frmMainPOS, built by its Load): the SKU entry
    /// with the order's total on top (ctlAddSkus1) and the order's lines below (ctlDetail1), both on the
    /// billing screen's DsPedido. The keys of the billing screen reach its KeyDown (KeyPreview).
    /// </summary>
    public partial class frmOrderDetail : RallaTor.GUI.FormBases.frmBase
    {
        public frmOrderDetail()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Binds the lines to the order of the billing screen and puts the focus in the SKU box; the
        /// total is shown as the billing screen loads the order (RefreshData).
        /// </summary>
        public void Init()
        {
            base.Init(null);
            ctlDetail1.Init(Program.FrmMainPos.DsPedido);
            ctlAddSkus1.Total = string.Empty;
            ActiveControl = ctlAddSkus1;
            ctlAddSkus1.txtSku.Focus();
        }

        private void frmOrderDetail_Activated(object sender, EventArgs e)
        {
            ActiveControl = ctlAddSkus1;
            ctlAddSkus1.txtSku.Focus();
        }
    }
}
