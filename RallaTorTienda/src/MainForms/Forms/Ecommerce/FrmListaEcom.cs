/*
 * Lists e-commerce invoices in a grid and lets the user filter, search, export, open and reverse
 * them. Two filter lists come from the "Filtros" query, one for module "EnviosListadoPos" that
 * feeds the toolbar filter combo and one for "EnviosListado_Combo" that feeds the search-option
 * combo; in each, column 0 is the name shown and column 1 is the clause text. LlenarGrid and
 * mBuscarNumOrden both run "FacturasEcom" with a FILTRO clause built from those lists, then bind
 * the first table or clear the grid when nothing comes back. Row actions read the focused row's
 * CNUM_ORDEN, CFACTURA and CCOD_ESTADO cells.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Ecommerce
{
    public partial class FrmListaEcom : Form
    {
        /// <summary>
        /// vFacturas holds the last result bound to the grid; ds_filtros is null until Filtros
        /// runs, and vDs_Filtros starts empty so mClausFiltroCombo returns an empty clause before
        /// mFiltrosBusqueda fills it.
        /// </summary>
        DataSet vFacturas, ds_filtros;
        DataSet vDs_Filtros = new DataSet();
        public static bool procesar = false;

        public FrmListaEcom()
        {
            InitializeComponent();
        }

        #region "Utils"
        /// <summary>
        /// Only reached when the toolbar combo has a selection, which happens only after Filtros
        /// has loaded ds_filtros. Each call also runs "ModifFiltro" with the module and the chosen
        /// name, sending "BLANCO" for the blank entry, so this runs on every grid reload.
        /// </summary>
        private string ClausFiltro()
        {
            string Filtro ="";
            if (ds_filtros.Tables.Count > 0 && ds_filtros.Tables[0].Rows.Count > 0)
            {
                QueryParams Parametros = new QueryParams();

                Parametros.AddReplaceParam("MODULE", "EnviosListadoPos");

                DataTable Dt_Col_Filtros = ds_filtros.Tables[0];

                if (tscbxFiltro.Items[tscbxFiltro.SelectedIndex].ToString() == "")
                    Parametros.AddReplaceParam("FILTER", "BLANCO");
                else
                {
                    // If several rows share the name, the loop keeps the last one's clause; if
                    // none match, the returned clause stays empty.
                    DataRow[] row_color =
                        Dt_Col_Filtros.Select("FILTER_NAME = '" +
                        this.tscbxFiltro.Items[this.tscbxFiltro.SelectedIndex] + "'");

                    foreach (DataRow row in row_color)
                        Filtro = row[1].ToString();

                    Parametros.AddReplaceParam("FILTER",
                        tscbxFiltro.Items[tscbxFiltro.SelectedIndex].ToString());
                }

                CApp.bll.ExecuteSql("ModifFiltro", Parametros, "PDV");
            }
            return Filtro;
        }

        /// <summary>
        /// Reapplies the toolbar filter only, so any result from a search is replaced.
        /// </summary>
        private void LlenarGrid()
        {
            QueryParams parametros = new QueryParams();

            if (!(this.tscbxFiltro.SelectedIndex < 0))
                parametros.AddReplaceParam("FILTRO",this.ClausFiltro());
            else
                parametros.AddReplaceParam("FILTRO", "");

            this.vFacturas = CApp.bll.getDataSet("PDV", "FacturasEcom", parametros);

            // A table with zero rows clears the grid instead of binding an empty table.
            if (this.vFacturas.Tables.Count > 0 && this.vFacturas.Tables[0].Rows.Count > 0)
            {
                this.gcFacturas.DataSource = this.vFacturas;
                this.gcFacturas.DataMember = this.vFacturas.Tables[0].ToString();
            }
            else
            {
                this.gcFacturas.DataSource = null;
                this.gcFacturas.DataMember = null;
            }
        }

        /// <summary>
        /// Rebuilds the toolbar combo with a leading blank entry. Setting SelectedIndex to 0 fires
        /// tscbxFiltro_SelectedIndexChanged, so the grid already loads here, after ds_filtros has
        /// been assigned.
        /// </summary>
        private void Filtros()
        {
            ds_filtros = new DataSet();
            QueryParams parametros = new QueryParams();

            parametros.AddReplaceParam("MODULE", "EnviosListadoPos");

            ds_filtros = CApp.bll.getDataSet("PDV", "Filtros", parametros);

            int valor_0 = 0;

            this.tscbxFiltro.Items.Clear();
            if (ds_filtros.Tables.Count > 0 && ds_filtros.Tables[0].Rows.Count > 0)
            {
                this.tscbxFiltro.Enabled = true;
                this.tscbxFiltro.Items.Add("");
                foreach (DataRow row in ds_filtros.Tables[0].Rows)
                {
                    this.tscbxFiltro.Items.Add(row.ItemArray[0]);
                }
                this.tscbxFiltro.SelectedIndex = valor_0;
            }
            else
                this.tscbxFiltro.Enabled = false;
        }

        /// <summary>
        /// Uses only the search-option clause, ignoring the toolbar filter.
        /// </summary>
        private void mBuscarNumOrden()
        {
            QueryParams parametros = new QueryParams();

            if (!(this.cbxOpcionesBusqueda.SelectedIndex < 0))
            {
                string Filtro = this.mClausFiltroCombo();
                // Every "@" in the clause is replaced by the typed text with single quotes
                // doubled, e.g. the text A'B goes in as A''B.
                Filtro = Filtro.Replace("@", this.txtBusqueda.Text.Replace("'", "''"));
                parametros.AddReplaceParam("FILTRO", Filtro);
            }
            else
            {
                parametros.AddReplaceParam("FILTRO", "");
            }

            this.vFacturas = CApp.bll.getDataSet("PDV", "FacturasEcom", parametros);

            if (this.vFacturas.Tables.Count > 0 && this.vFacturas.Tables[0].Rows.Count > 0)
            {
                this.gcFacturas.DataSource = this.vFacturas;
                this.gcFacturas.DataMember = this.vFacturas.Tables[0].ToString();
            }
            else
            {
                this.gcFacturas.DataSource = null;
                this.gcFacturas.DataMember = null;
            }
        }

        /// <summary>
        /// The blank option, or a name with no matching row, yields an empty clause, which
        /// mBuscarNumOrden sends as an unfiltered query.
        /// </summary>
        private string mClausFiltroCombo()
        {
            string Filtro = "";
            if (vDs_Filtros.Tables.Count > 0 && vDs_Filtros.Tables[0].Rows.Count > 0)
            {
                QueryParams Parametros = new QueryParams();

                Parametros.AddReplaceParam("MODULE", "EnviosListado_Combo");

                DataTable Dt_Col_Filtros = vDs_Filtros.Tables[0];

                if (this.cbxOpcionesBusqueda.Items[this.cbxOpcionesBusqueda.SelectedIndex].ToString() == "")
                    Parametros.AddReplaceParam("FILTER", "BLANCO");
                else
                {
                    DataRow[] row_color =
                        Dt_Col_Filtros.Select("FILTER_NAME = '" +
                        this.cbxOpcionesBusqueda.Items[this.cbxOpcionesBusqueda.SelectedIndex] + "'");

                    foreach (DataRow row in row_color)
                        Filtro = row[1].ToString();
                }
            }
            return Filtro;
        }

        /// <summary>
        /// Setting SelectedIndex to 0 fires cbxOpcionesBusqueda_SelectedIndexChanged; the blank
        /// entry's empty Text clears the search box and reloads the grid with no clause.
        /// </summary>
        private void mFiltrosBusqueda()
        {
            QueryParams parametros = new QueryParams();

            parametros.AddReplaceParam("MODULE", "EnviosListado_Combo");

            vDs_Filtros = CApp.bll.getDataSet("PDV", "Filtros", parametros);

            this.cbxOpcionesBusqueda.Items.Clear();
            if (vDs_Filtros.Tables.Count > 0 && vDs_Filtros.Tables[0].Rows.Count > 0)
            {
                this.cbxOpcionesBusqueda.Enabled = true;
                this.cbxOpcionesBusqueda.Items.Add("");
                foreach (DataRow row in vDs_Filtros.Tables[0].Rows)
                {
                    this.cbxOpcionesBusqueda.Items.Add(row.ItemArray[0]);
                }
                this.cbxOpcionesBusqueda.SelectedIndex = 0;
            }
            else
            {
                this.cbxOpcionesBusqueda.Enabled = false;
            }
        }

        /// <summary>
        /// Acts on the focused row; the caller has already checked access, status and confirmation.
        /// </summary>
        private void mReversarEntrega()
        {
            QueryParams parametros = new QueryParams();
            parametros.AddReplaceParam("pCNUM_ORDEN", Convert.ToString(gvFacturas.GetRowCellValue(gvFacturas.FocusedRowHandle, "CNUM_ORDEN")));
            // A non-empty CApp.Sup is recorded as the user in preference to CApp.usuario.
            if (CApp.Sup != null && CApp.Sup != "")
                parametros.AddReplaceParam("pUSUARIO", CApp.Sup);
            else
                parametros.AddReplaceParam("pUSUARIO", CApp.usuario);
            // If this throws, the caller's catch shows the error and neither the success message
            // nor the refresh runs.
            CApp.bll.ExecuteSql("EC_P_REVERSAR_ENTREGA", parametros, "PDV");
            CApp.ShowMessage("Reversión realizada con éxito", "Facturas Ecommerce", true);
            // Refreshes through the button so the grid is reloaded with the toolbar filter,
            // dropping any search result.
            tsbtnRefrescar.PerformClick();
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Order matters: Filtros must fill ds_filtros before LlenarGrid can build a clause. With
        /// both lists present the grid ends up loaded three times, the last time by the search
        /// combo's blank selection.
        /// </summary>
        private void FrmListaEcom_Load(object sender, EventArgs e)
        {
            try
            {
                this.Filtros();
                this.LlenarGrid();
                this.mFiltrosBusqueda();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void tsbtnRefrescar_Click(object sender, EventArgs e)
        {
            try
            {
                this.LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void tsbtnExportar_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the dialog exports nothing.
                if (this.sfdExportar.ShowDialog() == DialogResult.OK)
                {
                    this.gvFacturas.ExportToXls(this.sfdExportar.FileName);
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        /// <summary>
        /// Negative handles mean no data row is focused, so nothing opens.
        /// </summary>
        private void gcFacturas_DoubleClick(object sender, EventArgs e)
        {
            if (!(gvFacturas.FocusedRowHandle < 0))
            {
                string Num_Orden = Convert.ToString(gvFacturas.GetRowCellValue(gvFacturas.FocusedRowHandle, "CNUM_ORDEN"));
                string estado = Convert.ToString(gvFacturas.GetRowCellValue(gvFacturas.FocusedRowHandle, "CCOD_ESTADO"));
                // The order and status reach FrmDetalleEcom through its static fields, so they are
                // set before the form is created.
                FrmDetalleEcom.numorden = Num_Orden;
                FrmDetalleEcom.estado = estado;
                FrmDetalleEcom frm = new FrmDetalleEcom();
                frm.ShowDialog();
                // Reloads after the detail dialog closes, whatever it returned, so status changes
                // made there appear.
                LlenarGrid();
            }
        }

        private void tscbxFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.LlenarGrid();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Receives keys before child controls because the form has KeyPreview set; any key pressed
        /// with Alt does nothing here.
        /// </summary>
        private void FrmListaEcom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Alt)
            {
            }
            else
            {
                Keys tecla = e.KeyCode;
                switch (tecla)
                {
                    case Keys.Escape:
                        this.btnCancelar_Click(null, null);
                        break;

                }
            }
        }

        private void txtBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter goes through the Buscar button so the same empty-text check applies.
                if (e.KeyCode == Keys.Return)
                {
                    this.btnBuscar.PerformClick();
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Text is required only when a named option is chosen; the blank option with empty
                // text runs an unfiltered search.
                if (this.cbxOpcionesBusqueda.Text != string.Empty && this.txtBusqueda.Text == string.Empty)
                {
                    CApp.ShowMessage("Favor ingrese un valor para hacer la búsqueda", "Facturas Ecommerce", true);
                    this.txtBusqueda.Focus();
                }
                else
                {
                    this.mBuscarNumOrden();
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void btnReversar_Click(object sender, EventArgs e)
        {
            try
            {
                string estado = string.Empty;
                string factura = string.Empty;
                // Without the "ECOM_Reversion_Entrega" access, or with no row focused, the click
                // does nothing further here.
                if (CApp.ValidateAccess("ECOM_Reversion_Entrega", "Facturas Ecommerce"))
                {
                    if (!(gvFacturas.FocusedRowHandle < 0))
                    {
                        estado = Convert.ToString(gvFacturas.GetRowCellValue(gvFacturas.FocusedRowHandle, "CCOD_ESTADO"));
                        factura = Convert.ToString(gvFacturas.GetRowCellValue(gvFacturas.FocusedRowHandle, "CFACTURA"));
                        // Only rows whose CCOD_ESTADO is exactly "EC" may be reversed; any other
                        // value shows the refusal message.
                        if (estado == "EC")
                        {
                            // The four-argument ShowMessage is used as a confirmation; only OK
                            // proceeds.
                            if (CApp.ShowMessage("¿Está seguro de reversar la entrega a cliente de la factura " + factura + "?", "Facturas Ecommerce", true, true) == DialogResult.OK)
                            {
                                mReversarEntrega();
                            }
                        }
                        else
                        {
                            CApp.ShowMessage("No se puede reversar la entrega, pues la factura no está entregada al cliente", "Facturas Ecommerce", true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        private void cbxOpcionesBusqueda_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing the blank option resets the search at once; choosing a named option
                // waits for Buscar or Enter.
                if (cbxOpcionesBusqueda.Text == string.Empty)
                {
                    txtBusqueda.Text = string.Empty;
                    mBuscarNumOrden();
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Facturas Ecommerce", true);
            }
        }

        #endregion

        /// <summary>
        /// Requires the "ECOM_Entrega_Inmediata" access; the grid is not reloaded after the dialog
        /// closes.
        /// </summary>
        private void btnInmediato_Click(object sender, EventArgs e)
        {
            if (CApp.ValidateAccess("ECOM_Entrega_Inmediata", "Facturas Ecommerce"))
            {
                FrmEntregaInmediata frm = new FrmEntregaInmediata();
                frm.ShowDialog();
            }
        }

    }
}
