using System;
using System.Data;
using DevExpress.XtraGrid.Columns;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Finders
{
    /// <summary>
    /// Finds a customer of WMS_SOCIOS by part of its name or tax id (query BuscarClientes). When the
    /// dialog closes with OK, Socio and Nombre hold the chosen customer; otherwise Socio is null.
    /// </summary>
    public class frmFindCustomer : frmListaBase
    {
        private decimal? socio;
        private string nombre;
        private DataSet dsClientes;

        private GridColumn colSocio;
        private GridColumn colNombre;

        public frmFindCustomer()
        {
            colSocio = Columna("Socio", "Código", "SOCIO", 0, 70);
            colNombre = Columna("Nombre", "Nombre", "NOMBRE", 2, 230);
            CrearPantalla("frmFindCustomer", "Buscar Cliente", "Clientes", "Nombre o identificación:", "[Esc]   Cancelar",
                colSocio,
                Columna("Nit", "Identificación", "NIT", 1, 120),
                colNombre,
                Columna("Telefonos", "Teléfono", "TELEFONOS", 3, 100),
                Columna("Direccion", "Dirección", "DIRECCION1", 4, 150));
            mensajeSeleccion = "Seleccione un cliente";
        }

        #region Public Properties

        /// <summary>The code (SOCIO) of the chosen customer; null when none was chosen.</summary>
        public decimal? Socio
        {
            get { return socio; }
        }

        /// <summary>The name of the chosen customer.</summary>
        public string Nombre
        {
            get { return nombre; }
        }

        #endregion

        /// <summary>
        /// Clears the last search. A text argument is searched at once.
        /// </summary>
        public override void Init(object[] pArgs)
        {
            base.Init(pArgs);
            socio = null;
            nombre = null;
            txtBuscar.EditValue = null;
            gcDatos.DataSource = null;
            gcDatos.DataMember = null;
            if (pArgs != null && pArgs.Length > 0 && Helpers.ObjToStr(pArgs[0]).Trim() != string.Empty)
            {
                txtBuscar.EditValue = Helpers.ObjToStr(pArgs[0]).Trim();
                Buscar();
            }
            CApp.TraducirForm(this);
        }

        #region Private Methods

        protected override void Buscar()
        {
            string texto = Helpers.ObjToStr(txtBuscar.EditValue).Trim().ToUpper();
            if (texto == string.Empty)
            {
                CApp.ShowMessage("Digite parte del nombre o de la identificación del cliente", "Buscar Cliente", true);
                txtBuscar.Focus();
                return;
            }

            QueryParams qp = new QueryParams();
            // The text goes inside a quoted LIKE pattern, so its quotes are doubled.
            qp.AddReplaceParam("BUSQUEDA", texto.Replace("'", "''"));
            dsClientes = CApp.bll.getDataSet("PDV", "BuscarClientes", qp);

            if (dsClientes.Tables.Count > 0 && dsClientes.Tables[0].Rows.Count > 0)
            {
                gcDatos.DataSource = dsClientes;
                gcDatos.DataMember = dsClientes.Tables[0].TableName;
                gvDatos.FocusedRowHandle = 0;
                gcDatos.Focus();
            }
            else
            {
                gcDatos.DataSource = null;
                gcDatos.DataMember = null;
                CApp.ShowMessage("No se encontró ningún cliente", "Buscar Cliente", true);
                txtBuscar.Focus();
            }
        }

        /// <summary>Takes the focused customer.</summary>
        protected override void TomarSeleccion()
        {
            socio = Convert.ToDecimal(gvDatos.GetFocusedRowCellValue(colSocio));
            nombre = Helpers.ObjToStr(gvDatos.GetFocusedRowCellValue(colNombre));
        }

        protected override void LimpiarSeleccion()
        {
            socio = null;
            nombre = null;
        }

        #endregion
    }
}
