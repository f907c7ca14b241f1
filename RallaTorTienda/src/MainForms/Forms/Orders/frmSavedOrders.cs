using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Orders
{
    /// <summary>
    /// Lists the orders saved with "Grabar Pedido" (GuardarPedido) and lets the cashier choose one.
    /// CApp.CreateForm fills the list (Init with arguments) and shows the dialog; the caller then
    /// calls Init() to bring the chosen order into the billing screen.
    /// </summary>
    public partial class frmSavedOrders : frmBase
    {
        private decimal? pedido;

        public frmSavedOrders()
        {
            InitializeComponent();
        }

        /// <summary>The order the cashier chose, or null.</summary>
        public decimal? Pedido
        {
            get { return pedido; }
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            pedido = null;
            DataSet ds = CApp.bll.getDataSet("PDV", "PedidosGrabados");
            gcPedidos.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        /// <summary>
        /// Loads the chosen order into the billing screen and takes it off the saved list; nothing
        /// happens when no order was chosen.
        /// </summary>
        public void Init()
        {
            if (DialogResult != DialogResult.OK || !pedido.HasValue)
                return;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", pedido.Value.ToString());
            CApp.bll.ExecuteSql("RecuperarPedido", qp, "PDV");
            Program.FrmMainPos.GetOrder(new object[] { pedido.Value, Program.opcion });
        }

        private void btnRecuperar_Click(object sender, EventArgs e)
        {
            object documento = gvPedidos.GetFocusedRowCellValue("DOCUMENTO");
            if (documento == null || documento == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione un pedido", "Pedidos Grabados", true);
                return;
            }
            pedido = Convert.ToDecimal(documento);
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
