using System.Drawing;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Consulta de Productos: the products whose code or description contains what is typed, with their price.
    /// frmLogin opens it once, keeps it, and calls Init again each time it comes back (closing it then only hides
    /// it); billing opens a new one as a dialog with Init(flag) or Init(flag, code of the focused product).
    /// </summary>
    public class frmPricesConsole : frmGridBase
    {
        public frmPricesConsole()
        {
            CrearFiltro("Código o descripción", 140, 260);
            CrearPantalla("frmPricesConsole", "Consulta de Productos", "Productos", new Size(720, 420), false, false);
            ocultarAlCerrar = true;
        }

        /// <summary>From the log-in: starts a new search.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            Init(0, null);
        }

        /// <summary>From billing (pFlag 1): the console opens as a dialog over the order.</summary>
        public void Init(int pFlag)
        {
            Init(pFlag, null);
        }

        /// <summary>From billing with the product of the focused line: its code is looked up at once. pFlag
        /// tells where the console is opened from (1: billing).</summary>
        public void Init(int pFlag, string pSku)
        {
            LimpiarBusqueda();
            txtFiltro.EditValue = pSku;
            if (Helpers.ObjToStr(pSku).Trim() != string.Empty)
                Buscar();
        }

        /// <summary>The products whose code or description contains the text typed, with their price.</summary>
        protected override void LlenarGrid()
        {
            LlenarPorFiltro("ConsultaPrecios");
        }
    }
}
