using System;
using System.Globalization;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.Dialogs.Discounts
{
    /// <summary>
    /// Discount of one line of the open order (frmMainPOS, Alt+F5): the line focused in the order's
    /// grid gets the percentage typed, at most the one its product allows (DescuentoMaximoLinea);
    /// F12 applies it (DescuentoLinea) and reloads the order, Esc leaves it. Returns and gift
    /// certificates take no discount; a percentage of 0 takes the line's discount off.
    /// </summary>
    public class dlgLineDiscount : dlgDescuentoBase
    {
        private decimal linea = 0;

        public dlgLineDiscount()
        {
            consultaDescuento = "DescuentoLinea";
            CrearPantalla("dlgLineDiscount", "Descuento por Línea", "lblLinea");
        }

        /// <summary>Takes the line focused in the order's grid and the discount its product allows.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            mensaje = null;
            MainForms.frmMainPOS pos = Program.FrmMainPos;
            if (pos.DsPedido.TDA_DETALLE_PEDIDO.Count == 0 || pos.pos.ctlDetail1.bgvDetail.FocusedRowHandle < 0)
            {
                mensaje = "No ha ingresado ningún producto al pedido";
                return;
            }
            DevExpress.XtraGrid.Views.Grid.GridView detalle = pos.pos.ctlDetail1.bgvDetail;
            string sku = Helpers.ObjToStr(detalle.GetFocusedRowCellValue("SKU"));
            if (sku == Helpers.ObjToStr(CApp.GetParam("SPIV")) || sku == Helpers.ObjToStr(CApp.GetParam("SPIC")))
            {
                mensaje = "No se puede aplicar descuento a un certificado de regalo";
                return;
            }
            if (Convert.ToDecimal(Helpers.Nvl(detalle.GetFocusedRowCellValue("CANTIDAD"), 0)) < 0)
            {
                mensaje = "No se puede aplicar descuento a la línea de una devolución";
                return;
            }
            linea = Convert.ToDecimal(detalle.GetFocusedRowCellValue("LINEA"));
            LeerMaximo("DescuentoMaximoLinea", Helpers.ObjToStr(detalle.GetFocusedRowCellValue("DESCRIPCION")));
            txtPorcentaje.EditValue = Helpers.Nvl(detalle.GetFocusedRowCellValue("PORCENTAJE1"), 0m);
        }

        protected override void ParametrosDescuento(QueryParams qp)
        {
            qp.AddReplaceParam("LINEA", linea.ToString(CultureInfo.InvariantCulture));
        }
    }
}
