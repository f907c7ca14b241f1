using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraEditors;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Crear Notas de Crédito: finds the invoices of a number, code or customer NIT and makes a credit note of
    /// the open shift against the focused one, for an amount up to what it can still be credited and with its
    /// reason. frmLogin opens it once, keeps it, and calls Init again each time it comes back; closing it only
    /// hides it.
    /// </summary>
    public class frmCrearNotaCredito : frmGridBase
    {
        private TextEdit txtMonto;
        private TextEdit txtObservaciones;

        public frmCrearNotaCredito()
        {
            CrearFiltro("Factura o NIT", 98, 200);
            txtMonto = Texto("txtMonto", 50, 110, 3);
            txtObservaciones = Texto("txtObservaciones", 212, 220, 4);
            CrearPantalla("frmCrearNotaCredito", "Crear Notas de Crédito", "Facturas", new Size(780, 420), false, false,
                Etiqueta("lblMonto", "Monto", 12), txtMonto, Etiqueta("lblObservaciones", "Motivo", 168), txtObservaciones,
                Boton("btnCrear", "&Crear", 440, 100, 5, this.btnCrear_Click));
            gvDatos.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvFacturas_FocusedRowChanged);
            ocultarAlCerrar = true;
        }

        /// <summary>Starts again: clears the invoice typed, the list and the note's amount and reason.</summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            LimpiarBusqueda();
            txtMonto.EditValue = null;
            txtObservaciones.EditValue = null;
            txtFiltro.Focus();
        }

        /// <summary>The invoices of that number, code or customer NIT, with what can still be credited.</summary>
        protected override void LlenarGrid()
        {
            LlenarPorFiltro("FacturasNotaCredito");
        }

        /// <summary>The amount proposed is all that the focused invoice can still be credited.</summary>
        private void gvFacturas_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow row = FilaActual();
            txtMonto.EditValue = row == null ? null : (object)Convert.ToDecimal(row["DISPONIBLE"]).ToString("0.00", CultureInfo.CurrentCulture);
        }

        private void btnCrear_Click(object sender, EventArgs e)
        {
            DataRow row = FilaActual();
            if (row == null)
            {
                CApp.ShowMessage("Seleccione la factura de la nota de crédito", "Crear Notas de Crédito", true);
                return;
            }
            decimal monto, jornada;
            if (!MontoValido(txtMonto.EditValue, out monto) || monto > Convert.ToDecimal(row["DISPONIBLE"]))
            {
                CApp.ShowMessage("El monto debe ser mayor que cero y no mayor que lo disponible de la factura", "Crear Notas de Crédito", true);
                return;
            }
            if (!JornadaAbierta(out jornada))
                return;
            try
            {
                QueryParams qp = new QueryParams();
                qp.AddReplaceParam("DOCUMENTO", Convert.ToDecimal(row["DOCUMENTO"]).ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("MONTO", monto.ToString(CultureInfo.InvariantCulture));
                qp.AddReplaceParam("OBSERVACIONES", Helpers.ObjToStr(txtObservaciones.EditValue).Trim().Replace("'", "''"));
                ParametrosCaja(qp, jornada);
                CApp.bll.ExecuteSql("CrearNotaCredito", qp, "PDV");
                CApp.ShowMessage("Nota de crédito creada", "Crear Notas de Crédito");
                txtObservaciones.EditValue = null;
                LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Crear Notas de Crédito", true);
            }
        }
    }
}
