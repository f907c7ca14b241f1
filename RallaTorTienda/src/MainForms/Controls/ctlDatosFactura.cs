using System;
using System.Windows.Forms;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The data of a hand-written invoice (F10 of frmPayments): series, number and date of issue.
    /// When any of them is given, frmPayments numbers the invoice with them instead of the
    /// invoice book (CreateInvoice), and asks for the number and the date that are missing.
    /// </summary>
    public partial class ctlDatosFactura : UserControl
    {
        public ctlDatosFactura()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        private void ctlDatosFactura_Load(object sender, EventArgs e)
        {
            Vgc.FocusedRow = rowSerie;
        }

        private void Vgc_FocusedRecordCellChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
            Vgc.ShowEditor();
        }
    }
}
