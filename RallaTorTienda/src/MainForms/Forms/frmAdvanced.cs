using System;
using System.Data;
using System.Drawing;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Parámetros (the log-in's "Parametros" option): the parameters of the POS (CG_PARAMETERS) in a grid whose
    /// values can be changed and saved. frmLogin opens it once and keeps it; closing it only hides it.
    /// </summary>
    public class frmAdvanced : frmGridBase
    {
        public frmAdvanced()
        {
            CrearPantalla("frmAdvanced", "Parámetros", "Parametros", new Size(720, 420), true, true);
            this.Load += new EventHandler(this.frmAdvanced_Load);
            ocultarAlCerrar = true;
        }

        private void frmAdvanced_Load(object sender, EventArgs e)
        {
            LlenarGrid();
        }

        /// <summary>The parameters of the POS with their values; only the value can be changed.</summary>
        protected override void LlenarGrid()
        {
            dsDatos = CApp.bll.getDataSet("General", "Parametros");
            dsDatos.Tables[0].Columns["PARAMETRO"].ReadOnly = true;
            dsDatos.Tables[0].Columns["DESCRIPCION"].ReadOnly = true;
            dsDatos.AcceptChanges();
            gcDatos.DataSource = dsDatos.Tables[0];
        }

        /// <summary>Saves each value changed through CApp.SetParam.</summary>
        protected override void Guardar()
        {
            if (GuardarCambios(row =>
            {
                CApp.SetParam(Helpers.ObjToStr(row["PARAMETRO"]), Helpers.ObjToStr(row["VALOR"]).Replace("'", "''"));
                return true;
            }))
                CApp.ShowMessage("Parámetros guardados", "Parámetros");
        }
    }
}
