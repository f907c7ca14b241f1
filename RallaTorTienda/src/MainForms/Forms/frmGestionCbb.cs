using System;
using System.Collections.Generic;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The Club de Bebé (CBB) of the points program: its cards, and the gift list whose articles an
    /// invoice delivers. The list and the articles (with their quantities) being sold from it are kept
    /// here for the invoice, which discounts them from the list once it is billed.
    /// </summary>
    public static class frmGestionCbb
    {
        /// <summary>The gift list the order sells from, or empty.</summary>
        public static string _idListaClubBebe = "";

        /// <summary>The articles of the list in the order and their quantities, in the same order.</summary>
        public static List<string> listaSkus = new List<string>();
        public static List<string> listaSkusCant = new List<string>();

        /// <summary>Whether the gift list exists and is open (CBB_F_LISTA_VALIDA).</summary>
        public static bool Validate(string idLista)
        {
            if (string.IsNullOrEmpty(idLista))
                return false;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pID_LISTA", idLista);
            return Convert.ToInt32(Helpers.Nvl(CApp.bll.GetSingleValue("CBB_F_LISTA_VALIDA", qp, "PDV"), 0)) > 0;
        }

        /// <summary>"1" when the document is a billed invoice (CBB_F_DOC_FACTURADO), else "0".</summary>
        public static string DocumentoFacturado(string documento)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pDOCUMENTO", documento);
            return Helpers.ObjToStr(Helpers.Nvl(CApp.bll.GetSingleValue("CBB_F_DOC_FACTURADO", qp, "PDV"), "0"));
        }

        /// <summary>Discounts from the gift list each article the invoice delivered, with its quantity.</summary>
        public static void DescontarArticulosCBB(List<string> skus, string documento, List<string> cantidades, string idLista, string usuario)
        {
            for (int i = 0; i < skus.Count; i++)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("pID_LISTA", idLista);
                qp.AddReplaceParam("pSKU", skus[i]);
                qp.AddReplaceParam("pCANTIDAD", i < cantidades.Count ? cantidades[i] : "1");
                qp.AddReplaceParam("pDOCUMENTO", documento);
                qp.AddReplaceParam("pUSUARIO", usuario);
                CApp.bll.ExecuteSql("CBB_P_DESCONTAR_ARTICULO", qp, "PDV");
            }
        }

        /// <summary>
        /// The card in force for a card number (CBB_F_TARJETA_VALIDA): the number itself, or the card
        /// that replaced it; empty when no card has that number.
        /// </summary>
        public static string ObtenerTarjetaValida(string tarjeta)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pTARJETA", tarjeta);
            return Helpers.ObjToStr(CApp.bll.GetSingleValue("CBB_F_TARJETA_VALIDA", qp, "PDV")).Trim();
        }

        /// <summary>Whether the card is an active Club de Bebé card (CBB_F_TARJETA_ACTIVA).</summary>
        public static bool TarjetaCBBActiva(string tarjeta)
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("pTARJETA", tarjeta);
            return Convert.ToInt32(Helpers.Nvl(CApp.bll.GetSingleValue("CBB_F_TARJETA_ACTIVA", qp, "PDV"), 0)) > 0;
        }
    }
}
