using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>
    /// Picks a geographic region (a classification of the region catalogue, query
    /// RegionesGeograficas). The regions are read when the dialog opens; typing narrows the list to
    /// those whose description holds the text. When the dialog closes with OK, Clasificacion and
    /// DescRegion hold the chosen region.
    /// </summary>
    public class frmRegionGeografica : frmListaBase
    {
        private decimal? clasificacion;
        private string descRegion;
        private DataSet dsRegiones;

        private GridColumn colClasificacion;
        private GridColumn colDescripcion;

        public frmRegionGeografica()
        {
            colClasificacion = Columna("Clasificacion", "Código", "CLASIFICACION", 0, 100);
            colDescripcion = Columna("Descripcion", "Descripción", "DESCRIPCION", 2, 500);
            CrearPantalla("frmRegionGeografica", "Región Geográfica", "Regiones", "Región:", "[Esc]   Cancelar", colClasificacion, colDescripcion);
            mensajeSeleccion = "Seleccione una región";
            busquedaLocal = true;
            this.Load += new System.EventHandler(this.frmRegionGeografica_Load);
        }

        #region Public Properties

        /// <summary>The code of the chosen region; null when none was chosen.</summary>
        public decimal? Clasificacion
        {
            get { return clasificacion; }
        }

        /// <summary>The description of the chosen region.</summary>
        public string DescRegion
        {
            get { return descRegion; }
        }

        #endregion

        #region Private Methods

        private void CargarRegiones()
        {
            dsRegiones = CApp.bll.getDataSet("PDV", "RegionesGeograficas", new QueryParams());
            if (dsRegiones.Tables.Count > 0)
            {
                gcDatos.DataSource = dsRegiones.Tables[0].DefaultView;
                gcDatos.DataMember = null;
            }
            else
                gcDatos.DataSource = null;
        }

        /// <summary>Shows only the regions whose description holds the typed text.</summary>
        protected override void Buscar()
        {
            if (dsRegiones == null || dsRegiones.Tables.Count == 0)
                return;
            string texto = Helpers.ObjToStr(txtBuscar.EditValue).Trim().ToUpper();
            // RowFilter takes a quoted literal, so its quotes are doubled and its wildcards escaped.
            texto = texto.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            DataView vista = dsRegiones.Tables[0].DefaultView;
            vista.RowFilter = texto == string.Empty ? string.Empty : "DESCRIPCION LIKE '%" + texto + "%'";
            gcDatos.DataSource = null;
            gcDatos.DataSource = vista;
            if (vista.Count > 0)
                gvDatos.FocusedRowHandle = 0;
        }

        /// <summary>Takes the focused region.</summary>
        protected override void TomarSeleccion()
        {
            clasificacion = Convert.ToDecimal(gvDatos.GetFocusedRowCellValue(colClasificacion));
            descRegion = Helpers.ObjToStr(gvDatos.GetFocusedRowCellValue(colDescripcion));
        }

        protected override void LimpiarSeleccion()
        {
            clasificacion = null;
            descRegion = null;
        }

        #endregion

        private void frmRegionGeografica_Load(object sender, EventArgs e)
        {
            clasificacion = null;
            descRegion = null;
            try
            {
                CargarRegiones();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Región Geográfica", true);
            }
            CApp.TraducirForm(this);
        }
    }
}
