/*
 * Lists the FONABE sales of Program.Jornada from "FONABE_VENTAS", and returns the focused sale by
 * running FONABE_P_DEVOLUCION with its DOCUMENTO and CApp.usuario. Cargar runs on Load and again
 * after every return, so the grid's ESTADO column shows the change. Before running the return, the
 * click checks that a row is focused and that the row is not already "DEVUELTA", then asks the
 * cashier to confirm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// The FONABE sales of the shift, with whether the student's biometric check passed; the cashier
    /// returns a sale (FONABE_P_DEVOLUCION), for example one whose biometric check failed.
    /// </summary>
    public partial class frmDevolFONABE : frmBase
    {
        public frmDevolFONABE()
        {
            InitializeComponent();
        }

        private void frmDevolFONABE_Load(object sender, EventArgs e)
        {
            Cargar();
        }

        private void Cargar()
        {
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("JORNADA", Helpers.ObjToStr(Helpers.Nvl(Program.Jornada, 0)));
            DataSet ds = CApp.bll.getDataSet("PDV", "FONABE_VENTAS", qp);
            // A null DataSet or one without tables leaves the grid empty.
            gcVentas.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void btnDevolver_Click(object sender, EventArgs e)
        {
            object documento = gvVentas.GetFocusedRowCellValue("DOCUMENTO");
            if (documento == null || documento == DBNull.Value)
            {
                CApp.ShowMessage("Seleccione una venta", "Devoluciones FONABE", true);
                return;
            }
            // The value must match "DEVUELTA" exactly; any other text lets the return go ahead.
            if (Helpers.ObjToStr(gvVentas.GetFocusedRowCellValue("ESTADO")) == "DEVUELTA")
            {
                CApp.ShowMessage("La venta ya fue devuelta", "Devoluciones FONABE", true);
                return;
            }
            // Only an OK answer continues; otherwise nothing is sent and the list is not reloaded.
            if (CApp.ShowMessage(string.Format("¿Desea devolver la venta {0}?", gvVentas.GetFocusedRowCellValue("FACTURA")), "Devoluciones FONABE", true, true) != DialogResult.OK)
                return;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento.ToString());
            qp.AddReplaceParam("USUARIO", CApp.usuario);
            CApp.bll.ExecuteSql("FONABE_P_DEVOLUCION", qp, "PDV");
            // Reloads from the database so the returned sale's new state shows at once.
            Cargar();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
