/*
 * Runs the "ConsultaFacturas" query over a date range and a search text, shows its first table in
 * the invoice grid, then loads the lines of the focused invoice with "ConsultaFacturasDetalle",
 * keyed by its DOCUMENTO. Init sets both dates to today and searches once. The search button
 * reruns Buscar, and each change of focused row reruns MostrarDetalle. Buscar always ends by
 * calling MostrarDetalle, so the detail grid matches the new list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Looks up invoices by date and by series, number or customer, and shows the lines of the one
    /// focused.
    /// </summary>
    public partial class frmConsultaFacturas : frmBase
    {
        public frmConsultaFacturas()
        {
            InitializeComponent();
        }

        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            dtDesde.EditValue = DateTime.Today;
            dtHasta.EditValue = DateTime.Today;
            Buscar();
        }

        private void Buscar()
        {
            // If a date editor holds no DateTime, for example after it is cleared, today is used,
            // so the query always gets both dates.
            DateTime desde = dtDesde.EditValue is DateTime ? (DateTime)dtDesde.EditValue : DateTime.Today;
            DateTime hasta = dtHasta.EditValue is DateTime ? (DateTime)dtHasta.EditValue : DateTime.Today;
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("FECHA_INI", desde.ToString("yyyy-MM-dd"));
            qp.AddReplaceParam("FECHA_FIN", hasta.ToString("yyyy-MM-dd"));
            // The search text is trimmed and uppercased, and its single quotes are doubled:
            // "o'neil " becomes "O''NEIL".
            qp.AddReplaceParam("BUSQUEDA", txtBuscar.Text.Trim().ToUpper().Replace("'", "''"));
            DataSet ds = CApp.bll.getDataSet("PDV", "ConsultaFacturas", qp);
            // A null DataSet or one without tables leaves the grid empty.
            gcFacturas.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            MostrarDetalle();
        }

        private void MostrarDetalle()
        {
            object documento = gvFacturas.GetFocusedRowCellValue("DOCUMENTO");
            // With no focused row, as when the list is empty, the value is null and the detail
            // grid is cleared.
            if (documento == null || documento == DBNull.Value)
            {
                gcDetalle.DataSource = null;
                return;
            }
            QueryParams qp = new QueryParams();
            qp.AddReplaceParam("DOCUMENTO", documento.ToString());
            DataSet ds = CApp.bll.getDataSet("PDV", "ConsultaFacturasDetalle", qp);
            gcDetalle.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            Buscar();
        }

        private void gvFacturas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            MostrarDetalle();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
