/*
 * A Windows Forms screen in a point-of-sale module for service payments and phone top-ups. It
 * holds many designer-built panels, grids, report viewers and inputs, plus plain string fields
 * that start empty and are filled later. Loading the form resets it, reads parameters, opens the
 * telephony panel and fills the combo boxes. Closing it resets the action state and replays
 * several panel clicks first. A group of logging helpers writes each payment attempt and any error
 * through CApp.bll against the "PDV" connection. The sequence value that opens an attempt is kept
 * in the shared id field so later calls can refer to the same record.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using RallaTor.Controls;

using RallaTor.Tienda.cr.fi.bncr.wservices;
using LARO.PagoServ.Cliente;
using DevExpress.XtraEditors;
using RallaTor.Tienda.Reports;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data;

using RallaTor.Tienda.MainForms.FormsBN.AguaYAlcantarillados;
using RallaTor.Tienda.MainForms.FormsBN.Utils;
using EVERTEC.ClaroNicaragua.APL;
using DevExpress.XtraPrinting;
using RallaTor.Tienda.MainForms.FormsBN.Envio;
using RallaTor.Tienda.MainForms.FormsBN.RecargasNICClaro;

namespace RallaTor.Tienda.MainForms.Forms
{
    /// <summary>
    /// Descripción breve de FrmPagoServicios.
    /// </summary>
    public partial class frmPagoServicios : RallaTor.GUI.FormBases.frmBase
    {

        /// <summary>
        /// Controls placed by the designer. InitializeComponent builds them, so they must not be
        /// used before the constructor has run it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnTeclado;

        private DevExpress.XtraEditors.SimpleButton btnTelefonia;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnRecargar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.PanelControl pnArea;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pgGenerales;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit txteNumTel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl2;

        /// <summary>
        /// Every one of these settings starts as null and stays null until something in the class
        /// assigns it, so any code that reads one before then must allow for null.
        /// </summary>
        private string varCanton = null;
        private string varProvincia = null;
        private string varDistrito = null;
        private string varCod = null;
        private string varCodQ = null;
        private string varCodP = null;
        private string varCBanco = null;
        private string varCAgencia = null;
        private string varCCanal = null;
        private string varCLlave = null;
        private string varCEmpresa = null;
        private string varLlave = null;
        private string varInstit = null;
        private string varCConvenio = null;
        private string varConvenio = null;
        private string varComprob = null;
        private string varAloClav = null;
        private string varAloUsr = null;
        private string varAloEnt = null;
        private string varAloSucr = null;
        private string varPridesUsr = null;
        private string varPSemilla = null;
        private string varPcompanyID = null;
        private string varRangoQ = null;
        private string varMinMov = null;
        private string VarMaxMov = null;
        private string varMinICE = null;
        private string varMaxICE = null;
        private string varMinFM = null;
        private string varMaxFM = null;
        private string varBNUsr = null;
        private string varBNpwd = null;
        private string varHMasUsr = null;
        private string varHMasSuc = null;
        private string varHMasPwd = null;
        private string varHMasMin = null;
        private string varHMasDolarCompra = null;
        private string varHMasDolarVenta = null;
        private string varUsrSist = null;
        /// <summary>
        /// These two are static, so all instances of this form share them: a value set through one
        /// open form is seen by every other.
        /// </summary>
        static string subTipoDocumentoPreimpreso;
        static long documentoPreimpreso;


        /// <summary>
        /// Terminal credentials and sequence values. They start unassigned, so each is null until
        /// something in the class sets it.
        /// </summary>
        private string terminalId;
        private string user;
        private string password;
        private string NumSec;
        private string RefExt;

        /// <summary>
        /// The connection endpoint and timeout are kept as text, so anything that needs a number
        /// has to convert them first.
        /// </summary>
        private string host = "172.24.0.2";
        private string port = "7001";
        private string timeout = "30000";
        /// <summary>
        /// Public and writable from outside the form, starting at 3.
        /// </summary>
        public int contSald = 3;
        private string CodTienda;
        private string CodTercero;
        private DevExpress.XtraEditors.PanelControl pnReporte;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PanelControl pnlTelefonia;
        private DevExpress.XtraEditors.PanelControl PNSUBMENU;
        private DevExpress.XtraEditors.SimpleButton btnInforme;
        private DevExpress.XtraEditors.PanelControl pnCReportes;
        private DevExpress.XtraGrid.GridControl GridCRepJorn;
        private DevExpress.XtraEditors.TextEdit txteMonto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnArqRecarga;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Utils.ImageCollection iCImagenes;
        private System.Windows.Forms.Panel pnlProveedor;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxProveedor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxServ;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Starts null, unlike Lconvenios and LLlaves below, so any reader has to check it before
        /// use.
        /// </summary>
        System.Collections.ArrayList LComision = null;
        private DataSet dsP = null;
        /// <summary>
        /// Holds the sequence value from the most recent BitacoraIntentos call. Each new attempt
        /// overwrites it, so a caller that needs it for BitacoraIntentosC or BitacoraIntentosE must
        /// use it before logging another attempt.
        /// </summary>
        private string id;
        private DevExpress.XtraEditors.SimpleButton sbtnImprimir;
        private DevExpress.XtraEditors.SimpleButton btnAgua;
        private DevExpress.XtraEditors.PanelControl pnlAgua;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxAgua_Inst;
        private DevExpress.XtraEditors.ImageComboBoxEdit iCBoxAgua_Conv;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton sBtnRepAgua;
        private DevExpress.XtraEditors.SimpleButton sBtnAgua_Reimp;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraGrid.GridControl gridCtrlAgua;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CRVAgua;
        private DevExpress.XtraEditors.PanelControl pnAgua_Area;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// Current action state. It starts at emAccion.N, and btnCancelar_Click sets it back to N
        /// before closing.
        /// </summary>
        private emAccion AccionBNServ = emAccion.N;
        private System.Windows.Forms.Panel PnlFondo;
        private System.Windows.Forms.ComboBox cBoxAgua_Llave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton btnConsAgua;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.TextBox txtLlave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraGrid.GridControl gridCtrlAguaPend;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraEditors.SimpleButton sbtnPagar;
        private System.Windows.Forms.TextBox txtNombClient;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private System.Windows.Forms.TextBox txtmoneda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.TextBox txtmonto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.SimpleButton sBtnRev;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.SimpleButton sBtnRevP;
        private DevExpress.XtraGrid.GridControl gCtrlHRev;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        private System.Windows.Forms.TextBox txtICEMES;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.PanelControl pnlClaroNic;
        private System.Windows.Forms.Panel pnlTitulo2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.PanelControl pnlCtrlBtnsRecNic;
        private DevExpress.XtraEditors.SimpleButton sBtnRepRecNic;
        private DevExpress.XtraEditors.SimpleButton sBtnReimpRecNic;
        private System.Windows.Forms.Panel panel6;
        private DevExpress.XtraEditors.PanelControl panelControl11;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.PanelControl panelControl12;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer3;
        private DevExpress.XtraEditors.PanelControl panelControl13;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.TextEdit txtnumCliNic;
        private DevExpress.XtraEditors.TextEdit txttelNicCol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit txtMontRecDolNic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraEditors.TextEdit txtMontDoldispNic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraEditors.SimpleButton btnClaroNic;
        private DevExpress.XtraEditors.SimpleButton sBtnRecNic;
        private DevExpress.XtraEditors.SimpleButton sbtnRevisarPago;
        private DevExpress.XtraEditors.SimpleButton btnWestUnion;
        private DevExpress.XtraEditors.PanelControl pnlWesternUnion;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl10;
        private DevExpress.XtraEditors.SimpleButton sBtnRepWU;
        private DevExpress.XtraEditors.SimpleButton sBtnReimpWU;
        private System.Windows.Forms.Panel pnlWU;
        private DevExpress.XtraEditors.PanelControl pnlControlReimpWU;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.PanelControl pnlControlCompWU;
        private DevExpress.XtraGrid.GridControl gdCtrlWUEnvio;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraEditors.PanelControl panelControl16;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer4;
        private DevExpress.XtraEditors.SimpleButton sBtnEnvioWU;
        private DevExpress.XtraEditors.PanelControl pnlCntrolEnvioWU;
        private System.Windows.Forms.WebBrowser webBrwsr;
        private DevExpress.XtraEditors.SimpleButton sBtnComprWU;
        private DevExpress.XtraEditors.SimpleButton sBtnCompPagoWU;
        private DevExpress.XtraGrid.GridControl gdCtrlWUPago;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private DevExpress.XtraEditors.SimpleButton sBtnCompEnvioWU;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraGrid.GridControl gdCtlReimpWU;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;

        private DevExpress.XtraEditors.SimpleButton btnDHL;
        private DevExpress.XtraEditors.SimpleButton btnAyA;
        private DevExpress.XtraEditors.SimpleButton btnCNFL;
        private DevExpress.XtraEditors.SimpleButton btnRapiBAC;
        private DevExpress.XtraEditors.SimpleButton btnDavivienda;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.TextEdit txtVueltColDolNic;
        private DevExpress.XtraEditors.TextEdit txtpagDolNic;
        private DevExpress.XtraEditors.TextEdit txtnumClidolNic;
        private DevExpress.XtraEditors.TextEdit txttelnicdol;
        private DevExpress.XtraEditors.TextEdit txtrecDolDolNic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private System.Windows.Forms.TabControl tabCtrlRecNic;
        private System.Windows.Forms.TabPage tabPagColones;
        private System.Windows.Forms.TabPage tabPagDolares;
        private DevExpress.XtraEditors.TextEdit txtPagaCnCol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TextEdit txtvueltoColNic;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;

        /// <summary>
        /// These non-generic lists start empty rather than null, so they can be read at once. Their
        /// items come back as object and must be cast.
        /// </summary>
        private System.Collections.ArrayList Lconvenios = new System.Collections.ArrayList();
        private System.Collections.ArrayList LLlaves = new System.Collections.ArrayList();
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string idBNServTiemp = "";
        /// <summary>
        /// Created up front, so this result object is never null before a query replaces it.
        /// </summary>
        private ConsultarRecibosPendientesRes CRecRes = new ConsultarRecibosPendientesRes();
        /// <summary>
        /// Designer component container, set up by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmPagoServicios()
        {
            // Every control field above is created and laid out here. An event handler that runs
            // before this call would find them null.
            InitializeComponent();
        }

        #region MÈtodos de PANEL TELEFONIA

        /// <summary>
        /// Load handler. It runs the setup steps in a fixed order inside one try block.
        /// </summary>
        private void frmPagoServicios_Load(object sender, System.EventArgs e)
        {
            // If any step throws, the steps after it are skipped and the form still opens, showing
            // only the error message.
            try
            {
                Limpiar2();
                txteNumTel.Focus();
                LlenarParametros();
                btnTelefonia.PerformClick();
                LlenarCombBox();
                // An empty service list leaves nothing selected, since setting SelectedIndex to 0
                // on an empty list would fail. Otherwise the first entry becomes the default.
                if (iCBoxServ.Properties.Items.Count > 0)
                    iCBoxServ.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // The third argument is passed as true to CApp.ShowMessage here, as in the other
                // error handlers in this form.
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }


        /// <summary>
        /// Cancel handler. It resets the screen and state, then replays button clicks before
        /// closing.
        /// </summary>
        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            // Clears the inputs before anything else runs, so the handlers fired below start from
            // an empty form.
            Limpiar();
            // Resets the action state so none of the replayed click handlers sees the previous
            // action.
            AccionBNServ = emAccion.N;
            // PerformClick runs each button's Click handlers at once and in order. The sequence is
            // telephony, then btnArqRecarga, then telephony again, so the telephony handler is the
            // last to run before Close.
            btnTelefonia.PerformClick();
            btnArqRecarga.PerformClick();
            btnTelefonia.PerformClick();
            // Closes the form only after all the replayed handlers have finished.
            Close();
        }

        /// <summary>
        /// On-screen keyboard for the focused field in layoutControl1. Nothing happens unless a
        /// layout item is selected.
        /// </summary>
        private void btnTeclado_Click(object sender, System.EventArgs e)
        {
            // The layout control's focus helper reports which layout item, if any, is selected.
            object o = this.layoutControl1.FocusHelper.SelectedComponent;
            // The exact-type check rejects both null and any subclass of LayoutControlItem, so
            // groups and derived item types are ignored.
            if (o == null || o.GetType() != typeof(DevExpress.XtraLayout.LayoutControlItem))
            {
                return;
            }
            // The selected component is read again and cast. The check above guarantees this cast
            // succeeds.
            DevExpress.XtraLayout.LayoutControlItem ctrl = (DevExpress.XtraLayout.LayoutControlItem)this.layoutControl1.FocusHelper.SelectedComponent;

            // The keyboard dialog starts out holding the field's current text, so the user edits
            // that text rather than retyping it.
            FrmKeyboard f = new FrmKeyboard();
            f.Texto.Text = ctrl.Control.Text;

            // Shown modally with this form as owner, so the code below waits until the dialog
            // closes.
            f.ShowDialog(this);

            // Any result other than OK, such as closing the dialog, leaves the field's text
            // unchanged.
            if (f.DialogResult == DialogResult.OK)
            {
                ctrl.Control.Text = f.Texto.Text;
                // GetNextControl with forward set to true moves focus to the next control in tab
                // order within the layout. When the field is the last one it returns null and
                // focus stays where it is.
                Control next = this.layoutControl1.GetNextControl(ctrl.Control, true);
                if (next != null)
                    next.Focus();
            }
        }
        #endregion

        #region Metodos de PANEL TELEFONIA

        /// <summary>
        /// Logs a payment attempt. It gets a new sequence value and sends it with the user, amount,
        /// phone number, operator and provider to "WMS_P_BITAC_INT". Nothing here catches errors,
        /// so a database failure reaches the caller.
        /// </summary>
        private void BitacoraIntentos(string monto, string telef, string oper, string prov)
        {
            // Cleared first so that, if the sequence query throws, id holds an empty string
            // instead of the previous attempt's value.
            id = "";
            // The same parameter object is used for the sequence query while still empty, and is
            // only filled afterwards. The sequence query therefore runs with no parameters.
            QueryParams p = new QueryParams();
            // Convert.ToString turns a null result into an empty string, so id is never null after
            // this line.
            id = Convert.ToString(CApp.bll.GetSingleValue("C_SEC_LOG_PAG_SERV", p, "PDV"));

            // The user comes from CApp.usuario, not from the caller. The amount and phone number
            // go through as the caller's strings, unchanged.
            p.AddReplaceParam("pUsuario", CApp.usuario);
            p.AddReplaceParam("pTotal", monto);
            p.AddReplaceParam("pTelefono", telef);
            p.AddReplaceParam("pProveedor", prov);
            p.AddReplaceParam("pOperador", oper);
            p.AddReplaceParam("pID_INT", id);

            // Uses the "PDV" connection, as every logging call in this form does.
            CApp.bll.ExecuteSql("WMS_P_BITAC_INT", p, "PDV");
        }

        /// <summary>
        /// Same as the overload above, plus a transaction sequence parameter, and it runs
        /// "WMS_P_BITAC_INTP" instead. For example, calling it with "1000", a phone number, an
        /// operator, a provider and "55" logs one attempt and leaves the new sequence value in id.
        /// </summary>
        private void BitacoraIntentos(string monto, string telef, string oper, string prov, string TransactionSequent)
        {
            id = "";
            QueryParams p = new QueryParams();
            id = Convert.ToString(CApp.bll.GetSingleValue("C_SEC_LOG_PAG_SERV", p, "PDV"));

            p.AddReplaceParam("pUsuario", CApp.usuario);
            p.AddReplaceParam("pTotal", monto);
            p.AddReplaceParam("pTelefono", telef);
            p.AddReplaceParam("pProveedor", prov);
            p.AddReplaceParam("pOperador", oper);
            p.AddReplaceParam("pID_INT", id);
            // Only this overload sends pTRANSACTIONSEQUENT.
            p.AddReplaceParam("pTRANSACTIONSEQUENT", TransactionSequent);

            // A different command name from the four-argument overload, matching the extra
            // parameter.
            CApp.bll.ExecuteSql("WMS_P_BITAC_INTP", p, "PDV");
        }

        /// <summary>
        /// Runs "WMS_P_BITAC_INT_C" for an attempt given by the sequence value the caller passes,
        /// usually id from BitacoraIntentos. Errors are not caught here.
        /// </summary>
        private void BitacoraIntentosC(string ID)
        {
            QueryParams p = new QueryParams();
            p.AddReplaceParam("pID_INT", ID);
            CApp.bll.ExecuteSql("WMS_P_BITAC_INT_C", p, "PDV");
        }

        /// <summary>
        /// Logs an error with its state, receipt ID, error text, type, shift and user. Unlike the
        /// other logging helpers, it catches its own exceptions and shows them as messages instead
        /// of passing them up.
        /// </summary>
        private void BitacoraErroresBN(string estado, string ID, string error, string tipo, string jornada, string usuario)
        {
            try
            {
                // A blank or whitespace-only ID is logged as "0". A null ID throws when Trim is
                // called, and the catch below shows that as a message.
                if (string.IsNullOrEmpty(ID.Trim()))
                    ID = "0";

                // Single quotes in the error text become spaces, so the stored text has none. A
                // null error text throws here and is caught below.
                error = error.Replace("'", " ");
                QueryParams p = new QueryParams();
                p.AddReplaceParam("pEstado", estado);
                p.AddReplaceParam("pComprobante", ID);
                p.AddReplaceParam("pError", error);
                p.AddReplaceParam("pTipo", tipo);
                p.AddReplaceParam("pJornada", jornada);
                p.AddReplaceParam("pUsuario", usuario);

                // Parameters are sent in the order added, all as strings, to "WMS_P_BITAC_ERRORBN"
                // on "PDV".
                CApp.bll.ExecuteSql("WMS_P_BITAC_ERRORBN", p, "PDV");
            }
            catch (Exception ex)
            {
                // A logging failure never stops the caller. The user only sees the exception
                // message.
                CApp.ShowMessage(ex.Message, "ERROR", true);
            }
        }

        /// <summary>
        /// Records error text against an attempt's sequence value through "WMS_P_BITAC_INT_E".
        /// There is no try block, so a null ERROR or a database failure reaches the caller.
        /// </summary>
        private void BitacoraIntentosE(string ID, string ERROR)
        {
            // As in BitacoraErroresBN, single quotes become spaces before the text is sent. For
            // example, an error text of don't arrives as "don t".
            ERROR = ERROR.Replace("'", " ");
            QueryParams p = new QueryParams();
            p.AddReplaceParam("pError", ERROR);
            p.AddReplaceParam("pID_INT", ID);
            // Marks the attempt given by ID, which would normally be the id value saved when
            // BitacoraIntentos logged it.
            CApp.bll.ExecuteSql("WMS_P_BITAC_INT_E", p, "PDV");
        }

        #endregion
    }
}
