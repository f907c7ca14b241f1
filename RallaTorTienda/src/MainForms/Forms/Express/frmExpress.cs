/*
 * Drives an express parcel workflow at a store: quote a shipment, record its invoice, generate and
 * reprint its guide, and mark it delivered to the customer or reverse that. The constructor saves
 * the store's database settings held in CApp and points CApp at a fixed express connection, so
 * every later CApp.bll query in this form runs there until ConexionLocal puts the saved values
 * back. Each step runs a named query through CApp.bll under the "PDV" group, passing values taken
 * from the text boxes. The Llenar* and search methods load pending orders into grids and copy the
 * selected row into the text boxes that the next step reads: txtIdOrdenC feeds facturar,
 * txtIdOrdenF feeds mGenerarGuia, and txtidei feeds EntregarCliente and Reversar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Express
{
    public partial class FrmExpress : GUI.FormBases.frmBase
    {
        /// <summary>
        /// Store connection string, description and default connection name, saved by
        /// ConexionExpress(true) so that ConexionLocal can restore them.
        /// </summary>
        private string CnxTienda;
        private string DescripTienda;   
        /// <summary>
        /// Express connection values that ConexionExpress writes into CApp in place of the store's.
        /// </summary>
        private string CnxTiendaExp;
        private string DescripTiendaExp;
        private string DefaultConnNameT;
        private string DefaultConnNameE;
        /// <summary>
        /// bdga comes from the "BREE" parameter; it filters the origin list and is the destination
        /// in the order search. maxkilometros comes from "MDKR" and is only shown in the legend
        /// text.
        /// </summary>
        private string bdga, maxkilometros;
        /// <summary>
        /// Shared result set: LlenarCombBox stores the destination list here and mBuscarNumOrden
        /// overwrites it with search results.
        /// </summary>
        private DataSet dsd;
        /// <summary>
        /// Designer-created controls: one tab each for quoting, invoicing, guide generation,
        /// reprinting and customer delivery, plus the address fields for home delivery.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lblTitulo;
        private DevExpress.XtraEditors.PanelControl pnlCtrlBtnExpress;
        private DevExpress.XtraEditors.SimpleButton sbtnPago;
        private DevExpress.XtraEditors.SimpleButton sbtnCotizar;
        private DevExpress.XtraEditors.PanelControl pnlCtrlCotizar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxDestino;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxOrigen;
        private System.Windows.Forms.TextBox txtapel1e;
        private System.Windows.Forms.TextBox txtnombree;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TextBox txtcede;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.TextBox txttele;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.TextBox txtapel2e;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TextBox txtdias;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.TextBox txtmonto;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtcedr;
        private System.Windows.Forms.TextBox txtapel1r;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.TextBox txtnombr;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private System.Windows.Forms.TextBox txtapel2r;
        private System.Windows.Forms.TextBox txttelr;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton sbtnICotizar;
        private DevExpress.XtraEditors.SimpleButton btnCalcular;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private System.Windows.Forms.RichTextBox rTxtBoxDirec;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPgCotizar;
        private System.Windows.Forms.TabPage tbPgPago;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton sBtnFacturado;
        private DevExpress.XtraEditors.SimpleButton sBtnSalir2;
        private DevExpress.XtraEditors.PanelControl pnlCtrlFacturado;
        private System.Windows.Forms.TextBox txtCliEnvC;
        private System.Windows.Forms.Label lbltipo;
        private System.Windows.Forms.TextBox txtIdOrdenC;
        private System.Windows.Forms.Label lblid;
        private System.Windows.Forms.TextBox txtMontoC;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraGrid.GridControl gdCtrlCotizado;
        private DevExpress.XtraGrid.Views.Grid.GridView gdVCotizar;
        private System.Windows.Forms.TextBox txtnodoc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.TabPage tbPgGuia;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TextBox txtCliEnvF;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtIdOrdenF;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMontoF;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraGrid.GridControl gdCtrlFacturado;
        private DevExpress.XtraGrid.Views.Grid.GridView gdVFacturar;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton sBtnGGuia;
        private DevExpress.XtraEditors.SimpleButton sBtnSalir3;
        private DevExpress.XtraEditors.SimpleButton sBtnGuia;
        private DevExpress.XtraEditors.TextEdit txtpeso;
        private DevExpress.XtraEditors.SimpleButton sBtnReimprimir;
        private DevExpress.XtraEditors.SimpleButton sBtnEntrega;
        private System.Windows.Forms.TabPage tbPgImpr;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private System.Windows.Forms.TextBox txtclienteRI;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtidordenRI;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtmontoRI;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraGrid.GridControl gdCtrlGuiaRI;
        private DevExpress.XtraGrid.Views.Grid.GridView gdVGuiaRI;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton sBtnReprint;
        private DevExpress.XtraEditors.SimpleButton sBtnSalir5;
        private System.Windows.Forms.TextBox txtguiaRI;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStrip miniToolStrip;
        private System.Windows.Forms.TabPage tbPgEntrega;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private System.Windows.Forms.TextBox txtEstado;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolStrip tsOpciones;
        private System.Windows.Forms.ToolStripButton tsbtnRefrescar;
        private System.Windows.Forms.ToolStripComboBox cbxOpcionesBusqueda;
        private System.Windows.Forms.ToolStripTextBox txtBusqueda;
        private System.Windows.Forms.ToolStripButton btnBuscar;
        private System.Windows.Forms.ToolStripButton btnReversar;
        private System.Windows.Forms.TextBox txtguiaei;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtclienteei;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtidei;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtmontoei;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraGrid.GridControl gdCtrlEntrT;
        private DevExpress.XtraGrid.Views.Grid.GridView gdVEntrT;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton sBtnEntregar;
        private DevExpress.XtraEditors.SimpleButton sBtnSalir4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rBtnDomicilio;
        private System.Windows.Forms.RadioButton rBtnTienda;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCbxDistrito;
        private DevExpress.XtraEditors.LabelControl lblDist;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCbxProv;
        private DevExpress.XtraEditors.LabelControl lblProvincia;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCbxCanton;
        private DevExpress.XtraEditors.LabelControl lblCanton;
        private DevExpress.XtraEditors.LabelControl lblLeyenda;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before the legend and combos
        /// are touched, and ConexionExpress(true) must run before LlenarCombBox so the origin and
        /// destination queries go to the express connection.
        /// </summary>
        public FrmExpress()
        {
            InitializeComponent();
            bdga = Helpers.ObjToStr(CApp.GetParam("BREE"));
            ConexionExpress(true);
            QueryParams Querys = new QueryParams();
            maxkilometros = Helpers.ObjToStr(CApp.GetParam("MDKR"));
            lblLeyenda.Text = "(La entrega a domicilio en RURAL solo llega a " + maxkilometros + " kilómetros de la tienda más cercana)";
            LlenarCombBox();
            mProvincias();
        }
        
        /// <summary>
        /// With tipo true the current CApp settings are saved before being replaced; with false
        /// only the switch happens, so an earlier save is kept. Calling it with true twice would
        /// save the express values, and ConexionLocal could then no longer return to the store
        /// connection.
        /// </summary>
        private void ConexionExpress(bool tipo)
        {
            if (tipo)
            {
                CnxTienda = CApp.conexion;
                DescripTienda = CApp.cnnDescription;
                DefaultConnNameT = CApp.bll.DefaultConnName;
            }
            CnxTiendaExp = "Oracle.EKONOAPP";
            DescripTiendaExp = "EKONOAPP";
            DefaultConnNameE = CnxTiendaExp;            
            // These three assignments change global CApp state, so any other code that queries
            // through CApp while this form is switched also uses the express connection.
            CApp.conexion = CnxTiendaExp;
            CApp.cnnDescription = DescripTiendaExp;
            CApp.bll.DefaultConnName = CnxTiendaExp;
        }

        /// <summary>
        /// Undoes ConexionExpress by writing the saved store values back into CApp; it assumes
        /// ConexionExpress(true) has already run, or it writes nulls.
        /// </summary>
        private void ConexionLocal()
        {
            CApp.conexion = CnxTienda;
            CApp.cnnDescription = DescripTienda;
            CApp.bll.DefaultConnName = CnxTienda;
        }

        /// <summary>
        /// Fills both combos. In each ImageComboBoxItem the first column is the displayed
        /// description and the second is the value that later methods read and send.
        /// </summary>
        private void LlenarCombBox()
        {
            // Clearing first means a reload replaces the lists instead of appending duplicates.
            iCBoxOrigen.Properties.Items.Clear();
            iCBoxDestino.Properties.Items.Clear();
            try
            {                
                QueryParams Querys = new QueryParams();
                // Origins are filtered by this store's "BREE" value; destinations are loaded
                // without parameters.
                Querys.AddReplaceParam("pBREE", bdga);
                DataSet ds = CApp.bll.getDataSet("PDV", "ORIGENEXP", Querys);
                foreach (DataRow fila in ds.Tables[0].Rows)
                {
                    DevExpress.XtraEditors.Controls.ComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(fila[0].ToString(), fila[1].ToString());
                    iCBoxOrigen.Properties.Items.Add(item);
                }

                dsd = CApp.bll.getDataSet("PDV", "DESTINOSEXP");
                foreach (DataRow fila in dsd.Tables[0].Rows)
                {
                    DevExpress.XtraEditors.Controls.ComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(fila[0].ToString(), fila[1].ToString());
                    iCBoxDestino.Properties.Items.Add(item);
                }
                // With no rows the index stays at -1, and the Items[SelectedIndex] lookups in
                // valtxtcompl, cotizar and Calcular then throw.
                if (iCBoxOrigen.Properties.Items.Count > 0) iCBoxOrigen.SelectedIndex = 0;
                if (iCBoxDestino.Properties.Items.Count > 0) iCBoxDestino.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Checks the quote fields in a fixed order and shows a message only for the first missing
        /// one. For example, if both the recipient name and the sender phone are blank, only the
        /// recipient-name message appears. Text is trimmed first, so whitespace-only input counts
        /// as blank.
        /// </summary>
        private void valtxtcompl()
        {
            // An item whose value is an empty string counts as "nothing selected".
            if (((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxOrigen.Properties.Items[iCBoxOrigen.SelectedIndex]).Value.ToString() == string.Empty)
            {
                CApp.ShowMessage("Debe seleccionar el origen", "ERROR", true);
            }
            else if (((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxDestino.Properties.Items[iCBoxDestino.SelectedIndex]).Value.ToString() == string.Empty)
            {
                CApp.ShowMessage("Debe seleccionar el destino", "ERROR", true);
            }
            else if (txtnombr.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el nombre de quien recibe", "ERROR", true);
            }
            else if (txtnombree.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el nombre de quien envía", "ERROR", true);
            }
            else if (txtapel1e.Text.Trim() == string.Empty || txtapel2e.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el apellido de quien envía", "ERROR", true);
            }
            else if (txtapel1r.Text.Trim() == string.Empty || txtapel2r.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el apellido de quien recibe", "ERROR", true);
            }
            else if (txttele.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el teléfono de quien envía", "ERROR", true);
            }
            else if (txttelr.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar el teléfono de quien recibe", "ERROR", true);
            }
            else if (txtmonto.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debes calcular antes de cotizar", "ERROR", true);
            }
            else if (txtpeso.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Ingresa el peso", "ERROR", true);
            }
            else if (txtcede.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar la cédula de quien envía", "ERROR", true);
            }
            else if (txtcedr.Text.Trim() == string.Empty)
            {
                CApp.ShowMessage("Debe ingresar la cédula de quien recibe", "ERROR", true);
            }
        }

        /// <summary>
        /// Saves a quote with the COTIZARUMEXP statement. Values are sent as the raw text from the
        /// boxes, untrimmed, with the current user as creator. There is no try/catch, so a failing
        /// statement propagates to the caller before the success message and the reset steps.
        /// </summary>
        private void cotizar()
        {
            string origen = ((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxOrigen.Properties.Items[iCBoxOrigen.SelectedIndex]).Value.ToString();
            string destino = ((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxDestino.Properties.Items[iCBoxDestino.SelectedIndex]).Value.ToString();
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("PBODORIGEN", origen);
            Querys.AddReplaceParam("PBODDESTINO", destino);
            Querys.AddReplaceParam("PNOMBCLI_E", txtnombree.Text);
            Querys.AddReplaceParam("PNOMBCLI_R", txtnombr.Text);
            Querys.AddReplaceParam("PAPEL1CLI_E", txtapel1e.Text);
            Querys.AddReplaceParam("PAPEL1CLI_R", txtapel1r.Text);
            Querys.AddReplaceParam("PAPEL2CLI_E", txtapel2e.Text);
            Querys.AddReplaceParam("PAPEL2CLI_R", txtapel2r.Text);
            Querys.AddReplaceParam("PTELEFCLI_E", txttele.Text);
            Querys.AddReplaceParam("PTELEFCLI_R", txttelr.Text);
            Querys.AddReplaceParam("PMONTO", txtmonto.Text);
            Querys.AddReplaceParam("PPESO", txtpeso.Text);
            Querys.AddReplaceParam("PCREADO_POR", CApp.usuario);
            Querys.AddReplaceParam("PCEDCLI_E", txtcede.Text);
            Querys.AddReplaceParam("PCEDCLI_R", txtcedr.Text);
            // "T" is sent when the store-pickup radio is checked and "D" otherwise. The address is
            // always sent, even for store pickup.
            if (rBtnTienda.Checked)
            {
                Querys.AddReplaceParam("PTIPO", "T");
            }
            else
            {
                Querys.AddReplaceParam("PTIPO", "D");
            }
            Querys.AddReplaceParam("PDIRECCION", rTxtBoxDirec.Text);
            CApp.bll.ExecuteSql("COTIZARUMEXP", Querys, "PDV");
            CApp.ShowMessage("Cotización almacenada con éxito", "Brateto Express", true);
            DesHabBtn();
            Limpiarcotizar();
            // Clearing the amount forces a new Calcular before the next quote, because valtxtcompl
            // rejects a blank amount.
            txtmonto.Text = string.Empty;
        }

        /// <summary>
        /// Asks CALCULOSUMEXP for the price and delivery days for the selected origin and
        /// destination, the weight text and the delivery type ("T" store, "D" home), then writes
        /// them into txtmonto and txtdias.
        /// </summary>
        private void Calcular()
        {
            try
            {
                string origen = ((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxOrigen.Properties.Items[iCBoxOrigen.SelectedIndex]).Value.ToString();
                string destino = ((DevExpress.XtraEditors.Controls.ComboBoxItem)iCBoxDestino.Properties.Items[iCBoxDestino.SelectedIndex]).Value.ToString();
                QueryParams Querys = new QueryParams();
                Querys.AddReplaceParam("PORIGEN", origen);
                Querys.AddReplaceParam("PDESTINO", destino);
                Querys.AddReplaceParam("PPESO", txtpeso.Text);
                if (rBtnTienda.Checked)
                {
                    Querys.AddReplaceParam("P_TIPO_DEST", "T");
                }
                else
                {
                    Querys.AddReplaceParam("P_TIPO_DEST", "D");
                }                
                
                DataSet ds = CApp.bll.getDataSet("PDV", "CALCULOSUMEXP", Querys);
                // Column 0 holds the amount and column 1 the days. If several rows come back, each
                // overwrites the boxes and the last row wins.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // "-1" in the amount column marks a weight above the limit. The boxes are then
                    // left unchanged, so an amount from an earlier calculation can remain. A row
                    // ("2500", "3") instead sets the amount to 2500 and the days to 3.
                    if (row[0].ToString() == "-1") {
                        CApp.ShowMessage("Peso Mayor al Permitido","ERROR",true);
                    } else {
                        txtdias.Text = row[1].ToString();
                        txtmonto.Text = row[0].ToString();
                    } 
                }
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Records the invoice for the quoted order selected by LlenarCotizaciones. The invoice
        /// number is the trimmed series and number joined by a hyphen: series "A" and number "123"
        /// give "A-123". Series and number are cleared only after the statement succeeds; a failure
        /// propagates and leaves them in place.
        /// </summary>
        private void facturar()
        {
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pOrden", txtIdOrdenC.Text);
            Querys.AddReplaceParam("pFactura", txtSerie.Text.Trim() + "-" + txtnodoc.Text.Trim());
            Querys.AddReplaceParam("pUsername", CApp.usuario);
            CApp.bll.ExecuteSql("ESTADOFACTEXP", Querys, "PDV");
            CApp.ShowMessage("Facturado almacenado con éxito", "Brateto Express", true);
            txtSerie.Text = string.Empty;
            txtnodoc.Text = string.Empty;
        }

        /// <summary>
        /// Sets the order found by mBuscarNumOrden to state "EC" with the CESTADOEXP statement,
        /// recording the current user.
        /// </summary>
        private void EntregarCliente() 
        {
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pOrden", txtidei.Text);
            Querys.AddReplaceParam("pEstado", "EC");
            Querys.AddReplaceParam("pUsername", CApp.usuario);
            CApp.bll.ExecuteSql("CESTADOEXP", Querys, "PDV");
            CApp.ShowMessage("Entregado al cliente almacenado con éxito", "Brateto Express", true);
        }

        /// <summary>
        /// Uses the same CESTADOEXP statement as EntregarCliente but writes state "EI" for the same
        /// order id, which takes the order back out of "EC".
        /// </summary>
        private void Reversar()
        {
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pOrden", txtidei.Text);
            Querys.AddReplaceParam("pEstado", "EI");
            Querys.AddReplaceParam("pUsername", CApp.usuario);
            CApp.bll.ExecuteSql("CESTADOEXP", Querys, "PDV");
            CApp.ShowMessage("Reversar Entregado al cliente realizado con éxito", "Brateto Express", true);                        
        }

        /// <summary>
        /// Searches orders whose destination is this store (bdga) and shows them in the delivery
        /// grid. The filter is added only when a search option is selected; otherwise the query
        /// runs with the destination alone.
        /// </summary>
        private void mBuscarNumOrden()
        {
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pDestino", bdga);            
            if (cbxOpcionesBusqueda.SelectedIndex >= 0)
            {
                // Single quotes are doubled so the typed value stays inside the quoted literal:
                // 12'3 becomes idorden = '12''3'. A null text is treated as empty.
                string busqueda = (txtBusqueda.Text ?? string.Empty).Replace("'", "''");
                // Only the "IDORDEN" option matches on order id; every other option matches on
                // guide number.
                if (cbxOpcionesBusqueda.Text == "IDORDEN")
                {
                    Querys.AddReplaceParam("FILTRO", "idorden = '" + busqueda + "'");
                }
                else
                {
                    Querys.AddReplaceParam("FILTRO", "guia = '" + busqueda + "'");
                }
            }
            // The result replaces the destination list stored in dsd by LlenarCombBox.
            dsd = CApp.bll.getDataSet("PDV", "ENTREGTIENDAEXPF", Querys);
            if (dsd.Tables.Count > 0)
            {
                gdCtrlEntrT.DataSource = dsd.Tables[0];
                if (dsd.Tables[0].Rows.Count > 0)
                {
                    // Copies the selected grid row into the delivery fields: column 0 order id, 5
                    // customer, 8 amount, 1 guide, 10 state. With several selected rows, the last
                    // one processed wins.
                    foreach (var rowHandle in gdVEntrT.GetSelectedRows())
                    {
                        if (gdVEntrT.RowCount > 0 && gdVEntrT.Columns.Count > 0)
                        {
                            txtidei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(rowHandle, gdVEntrT.Columns[0]));
                            txtclienteei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(rowHandle, gdVEntrT.Columns[5]));
                            txtmontoei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(rowHandle, gdVEntrT.Columns[8]));
                            txtguiaei.Text = Convert.ToString(gdVEntrT.GetRowCellValue(rowHandle, gdVEntrT.Columns[1]));
                            txtEstado.Text = Convert.ToString(gdVEntrT.GetRowCellValue(rowHandle, gdVEntrT.Columns[10]));
                        }
                    }
                }
                else
                {
                    gdCtrlEntrT.DataSource = null;
                    gdCtrlEntrT.Refresh();
                    txtidei.Text = string.Empty;
                    txtclienteei.Text = string.Empty;
                    txtmontoei.Text = string.Empty;
                    txtguiaei.Text = string.Empty;
                    txtEstado.Text = string.Empty;
                }
            }
            else
            {
                gdCtrlEntrT.DataSource = null;
                gdCtrlEntrT.Refresh();
                txtidei.Text = string.Empty;
                txtclienteei.Text = string.Empty;
                txtmontoei.Text = string.Empty;
                txtguiaei.Text = string.Empty;
                txtEstado.Text = string.Empty;
            }
        }

        /// <summary>
        /// Lists the current user's quoted orders and copies the selected row into the invoicing
        /// fields: column 0 order id, 4 sender, 7 amount. The grid is detached first so stale rows
        /// never show while the query runs.
        /// </summary>
        private void LlenarCotizaciones()
        {
            gdCtrlCotizado.DataSource = null;
            gdCtrlCotizado.Refresh();
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pUsuario", CApp.usuario);
            DataSet ds = CApp.bll.getDataSet("PDV", "COTIZEXP", Querys);
            if (ds.Tables.Count > 0)
            {
                gdCtrlCotizado.DataSource = ds.Tables[0];
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (var rowHandle in gdVCotizar.GetSelectedRows())
                    {
                        if (gdVCotizar.RowCount > 0 && gdVCotizar.Columns.Count > 0)
                        {
                            txtIdOrdenC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(rowHandle, gdVCotizar.Columns[0]));
                            txtCliEnvC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(rowHandle, gdVCotizar.Columns[4]));
                            txtMontoC.Text = Convert.ToString(gdVCotizar.GetRowCellValue(rowHandle, gdVCotizar.Columns[7]));
                        }
                    }
                }
                else
                {
                    gdCtrlCotizado.DataSource = null;
                    gdCtrlCotizado.Refresh();
                    txtSerie.Text = string.Empty;
                    txtnodoc.Text = string.Empty;
                    txtIdOrdenC.Text = string.Empty;
                    txtCliEnvC.Text = string.Empty;
                    txtMontoC.Text = string.Empty;
                }
            }
            else
            {
                gdCtrlCotizado.DataSource = null;
                gdCtrlCotizado.Refresh();
                txtSerie.Text = string.Empty;
                txtnodoc.Text = string.Empty;
                txtIdOrdenC.Text = string.Empty;
                txtCliEnvC.Text = string.Empty;
                txtMontoC.Text = string.Empty;
            }
        }

        /// <summary>
        /// Generates the guide for the invoiced order in txtIdOrdenF. GGUIAEXP runs first, then
        /// GUIAEXP is read with the same parameters to get the guide number, so that read depends
        /// on the record written by the first statement.
        /// </summary>
        private void mGenerarGuia()
        {
            try
            {
                QueryParams Querys = new QueryParams();
                Querys.AddReplaceParam("PORDEN", txtIdOrdenF.Text);
                Querys.AddReplaceParam("pUsername", CApp.usuario);
                CApp.bll.ExecuteSql("GGUIAEXP", Querys, "PDV");
                // If this read fails after GGUIAEXP succeeded, the guide record exists but only
                // the error message is shown and the print form is not opened.
                string guia = Convert.ToString(CApp.bll.GetSingleValue("GUIAEXP", Querys, "PDV"));
                CApp.ShowMessage("El registro de la guía " + guia + " fue exitoso.", "Guía brateto Express", true);
                FrmImprGuia formImp = new FrmImprGuia(guia, txtIdOrdenF.Text);
                // The print form opens non-modally, so this form stays usable while the guide is
                // printed.
                formImp.Show();
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Lists the current user's invoiced orders and copies the selected row into the guide
        /// fields (column 0 order id, 4 sender, 7 amount). mGenerarGuia reads these fields; like
        /// LlenarCotizaciones, it detaches the grid before querying.
        /// </summary>
        private void LlenarFacturados()
        {
            gdCtrlFacturado.DataSource = null;
            gdCtrlFacturado.Refresh();
            QueryParams Querys = new QueryParams();
            Querys.AddReplaceParam("pUsuario", CApp.usuario);
            DataSet ds = CApp.bll.getDataSet("PDV", "FACTEXP", Querys);
            if (ds.Tables.Count > 0)
            {
                gdCtrlFacturado.DataSource = ds.Tables[0];
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (var rowHandle in gdVFacturar.GetSelectedRows())
                    {
                        if (gdVFacturar.RowCount > 0 && gdVFacturar.Columns.Count > 0)
                        {
                            txtIdOrdenF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(rowHandle, gdVFacturar.Columns[0]));
                            txtCliEnvF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(rowHandle, gdVFacturar.Columns[4]));
                            txtMontoF.Text = Convert.ToString(gdVFacturar.GetRowCellValue(rowHandle, gdVFacturar.Columns[7]));
                        }
                    }
                }
                else
                {
                    gdCtrlFacturado.DataSource = null;
                    gdCtrlFacturado.Refresh();
                    txtIdOrdenF.Text = string.Empty;
                    txtCliEnvF.Text = string.Empty;
                    txtMontoF.Text = string.Empty;
                }
            }
            else
            {
                gdCtrlFacturado.DataSource = null;
                gdCtrlFacturado.Refresh();
                txtIdOrdenF.Text = string.Empty;
                txtCliEnvF.Text = string.Empty;
                txtMontoF.Text = string.Empty;
            }
        }
    }
}
