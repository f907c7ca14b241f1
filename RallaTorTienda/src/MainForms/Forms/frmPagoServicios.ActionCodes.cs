/*
 * Adds to a partial form class a public static string field and a private enum of short action
 * codes, each carrying a longer Description label.
 */
using System.ComponentModel;

namespace RallaTor.Tienda.MainForms.Forms
{
    public partial class frmPagoServicios : RallaTor.GUI.FormBases.frmBase
    {
        public static string testMessage = "VENTARECARGA";
        /// <summary>
        /// The Description text holds the readable label, so RA maps to ReversionAutomatica.
        /// </summary>
        private enum emAccion { 

            [Description("Consulta")]
            C,

            [Description("Ninguno")]
            N,

            [Description("Pago")]
            P,

            [Description("Reversion")]
            R,

            [Description("ReversionAutomatica")]
            RA,

            [Description("RevisionReversion")]
            RR
        };
    }
}
