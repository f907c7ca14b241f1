using System;
using System.Windows.Forms;
using RallaTor.GUI;

namespace RallaTor.Tienda.MainForms.Controls
{
    /// <summary>
    /// The lines of the open order (frmOrderDetail): the grid shows TDA_DETALLE_PEDIDO of the billing
    /// screen's DsPedido, and frmMainPOS reads the focused line through bgvDetail (LINEA, SKU, VALE,
    /// CANTIDAD, ...) for the line options (delete, discount, line data, series).
    /// </summary>
    public partial class ctlDetail : UserControl
    {
        public ctlDetail()
        {
            InitializeComponent();
            CApp.TraducirForm(this);
        }

        /// <summary>
        /// Binds the grid to the order lines of the billing screen (the table itself, which the grid
        /// follows as RefreshData reloads it). The code on the label and the price with tax come with
        /// the lines besides the typed columns; they are put in the table first, so that the grid
        /// shows them from the start.
        /// </summary>
        public void Init(RallaTor.Model.PDV.DsPDV pPedido)
        {
            System.Data.DataTable lineas = pPedido.TDA_DETALLE_PEDIDO;
            if (!lineas.Columns.Contains("SKU_ALTERNO"))
                lineas.Columns.Add("SKU_ALTERNO", typeof(string));
            if (!lineas.Columns.Contains("PRECIO"))
                lineas.Columns.Add("PRECIO", typeof(decimal));
            gdDetail.DataSource = lineas;
        }

        private void gdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a line hands the focus back to the SKU box, so scanning goes on.
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && Program.FrmMainPos != null && Program.FrmMainPos.pos != null)
            {
                e.Handled = true;
                Program.FrmMainPos.pos.ActiveControl = Program.FrmMainPos.pos.ctlAddSkus1;
                Program.FrmMainPos.pos.ctlAddSkus1.txtSku.Focus();
            }
        }
    }
}
