using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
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
            this.FormClosing += new FormClosingEventHandler(this.frmAdvanced_FormClosing);
        }

        private void frmAdvanced_Load(object sender, EventArgs e)
        {
            LlenarGrid();
        }

        /// <summary>The parameters of the POS with their values; only the value can be changed.</summary>
        private void LlenarGrid()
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

        /// <summary>frmLogin keeps this screen to show it again: closing it by hand only hides it.</summary>
        private void frmAdvanced_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Program.CloseWindow(this);
            }
        }
    }
}
