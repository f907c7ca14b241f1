using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Reads of the program's parameters (CG_PARAMETERS) by their code, as the service screens need
    /// them: the number of copies and the pause between copies of a receipt, and the like.
    /// </summary>
    public static class Logica
    {
        /// <summary>
        /// The value of the parameter as text; an empty string when the parameter is not defined.
        /// </summary>
        public static string GET_CG_PARAMETERS_VALUE(string pParametro)
        {
            return Helpers.ObjToStr(CApp.GetParam(pParametro));
        }
    }
}
