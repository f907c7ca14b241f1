using System;
using System.Data;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Finders;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The invoices of one customer, newest first, with their total and what is still owed on them
    /// (query HistoricoFactSocio). CApp.CreateForm hands the customer code (SOCIO) in pArgs[0].
    /// </summary>
    public class frmHistoricoFactSocio : frmListaBase
    {
        public frmHistoricoFactSocio()
        {
            CrearPantalla("frmHistoricoFactSocio", "Histórico de Facturas del Cliente", "Facturas", null, "[Esc]   Salir",
                Columna("Documento", "Documento", "DOCUMENTO", 0, 90),
                Columna("Serie", "Serie", "SERIE", 1, 60),
                Columna("NoDocumento", "Factura", "NO_DOCUMENTO", 2, 100),
                Columna("Fecha", "Fecha", "FECHA_EMISION", 3, 110, "d"),
                Columna("Total", "Total", "TOTAL", 4, 120, "n2"),
                Columna("Saldo", "Saldo", "SALDO", 5, 120, "n2"));
        }

        /// <summary>Reads the invoices of the customer given in pArgs[0]; without one the list stays empty.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            gcDatos.DataSource = null;
            gcDatos.DataMember = null;
            object socio = pArgs != null && pArgs.Length > 0 ? pArgs[0] : null;
            if (Helpers.ObjToStr(socio) != string.Empty)
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("SOCIO", Convert.ToDecimal(socio).ToString(System.Globalization.CultureInfo.InvariantCulture));
                DataSet ds = CApp.bll.getDataSet("PDV", "HistoricoFactSocio", qp);
                if (ds.Tables.Count > 0)
                {
                    gcDatos.DataSource = ds;
                    gcDatos.DataMember = ds.Tables[0].TableName;
                    if (ds.Tables[0].Rows.Count > 0)
                        lbCaption.Text = "Histórico de Facturas - " + Helpers.ObjToStr(ds.Tables[0].Rows[0]["NOMBRE"]);
                }
            }
            CApp.TraducirForm(this);
        }

        /// <summary>[Esc]   Salir closes the screen.</summary>
        protected override void Cancelar()
        {
            Close();
        }
    }
}
