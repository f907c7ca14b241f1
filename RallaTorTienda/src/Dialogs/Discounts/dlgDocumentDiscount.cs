using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// Discount of the whole open order (frmMainPOS, F5): every line of a sale (not returns nor gift
    /// certificates) gets the percentage typed, at most the lowest that the products of the order
    /// allow (DescuentoMaximoPedido); F12 applies it (DescuentoPedido) and reloads the order, Esc
    /// leaves it. A percentage of 0 takes the discounts off.
    /// </summary>
    public class dlgDocumentDiscount : dlgDescuentoBase
    {
        public dlgDocumentDiscount()
        {
            consultaDescuento = "DescuentoPedido";
            CrearPantalla("dlgDocumentDiscount", "Descuento por Pedido", "lblPedido");
        }

        /// <summary>Takes the order and the discount its products allow.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            mensaje = null;
            MainForms.frmMainPOS pos = Program.FrmMainPos;
            if (pos.DsPedido.TDA_DETALLE_PEDIDO.Count == 0)
            {
                mensaje = "No ha ingresado ningún producto al pedido";
                return;
            }
            if (pos.pos.ctlAddSkus1.Negative)
            {
                mensaje = "No se puede aplicar descuento a una devolución";
                return;
            }
            LeerMaximo("DescuentoMaximoPedido", string.Format(CApp.TraducirPalabra("Pedido {0}"), pos.Order));
            txtPorcentaje.EditValue = 0m;
        }

        /// <summary>The gift certificates' products take no discount.</summary>
        protected override void ParametrosDescuento(QueryParams qp)
        {
            qp.AddReplaceParam("SPIV", Helpers.scm(Helpers.ObjToStr(CApp.GetParam("SPIV"))));
            qp.AddReplaceParam("SPIC", Helpers.scm(Helpers.ObjToStr(CApp.GetParam("SPIC"))));
        }
    }
}
