/*
 * frmMainPOS is the main point-of-sale window, and it keeps the current order in the typed dataset
 * DsPedido. Init runs first: it opens a cash session (jornada) when one is needed, may prompt for
 * exchange rates, loads sellers and loads the order passed in pArgs. frmMainPOS_Load then creates
 * the frmOrderDetail tab (pos), shows the order total and calls mBloquear_Funcionalidad.
 * RefreshData asks the server to recompute the order with UpdateTotal and then reloads the order
 * tables, keyed by Order (the DOCUMENTO of the first WMS_DOCUMENTOS row). Some toggle buttons keep
 * their on/off state in ButtonStyle, where Simple means on. Init stores this instance in
 * Program.FrmMainPos, and several methods reach the order tab through it.
 */
namespace RallaTor.Tienda.MainForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Web.Services;
    using RestSharp;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;

    using RallaTor.Tienda.MainForms.Forms;
    using RallaTor.Tienda.MainForms.Controls;
    using RallaTor.Tienda.Dialogs.Refunds;
   
    using RallaTor.Utils;
    using RallaTor.Controls;
    using RallaTor.GUI;
    using RallaTor.Reports;
    using RallaTor.Tienda.Reportes;


    using System.ServiceModel;
    using System.Data.SqlClient;

    using DevExpress.XtraReports.UI;

    using RallaTor.Model.PDV;

    public partial class frmMainPOS : RallaTor.GUI.FormBases.frmBase
    {
        private string GiftCard = "";
        /// <summary>
        /// Set back to false by ReseteoPelrotra, together with the style of btnCliPelrotra.
        /// </summary>
        private bool clicredie = false;
        private bool vAsociacion = false;
        //Variables para guardar el tipo de pago establecido para las tarjetas de credito
        private FrmOpcGrupoPago.eTipoPago vTipoPago = FrmOpcGrupoPago.eTipoPago.Ninguno;

        /// <summary>
        /// Each call to Init creates a new wait dialog. It stays open until frmMainPOS_Load or
        /// newOrder closes it.
        /// </summary>
        private DevExpress.Utils.WaitDialogForm wdf;
        /// <summary>
        /// Order detail tab. It stays null until frmMainPOS_Load creates it, and RefreshData only
        /// loads data while it is null.
        /// </summary>
        public RallaTor.Tienda.MainForms.Forms.frmOrderDetail pos;
        public RallaTor.Tienda.Dialogs.Refunds.dlgRefundType refType;
        private RallaTor.Tienda.MainForms.Forms.frmPayments pmt;
        /// <summary>
        /// Init sets this to false on entry and to true only when it reaches its end.
        /// frmMainPOS_Load and newOrder check it before they use the order tab.
        /// </summary>
        private bool isOK = false;
        private RallaTor.Tienda.MainForms.Forms.DlgExentoImpuesto dlg;
        /// <summary>
        /// Read from parameter TPEE in frmMainPOS_Load and put into the {0} placeholder of two
        /// button captions.
        /// </summary>
        private string efectivoEmpresaCaption;
        public string opcion;
        /// <summary>
        /// Backing field for listaPrecio. Init sets it to empty after the session check.
        /// </summary>
        private string ListaPrecio;

        /// <summary>
        /// Cleared by newOrder at the same time as the btnRefunds style is reset and SKU entry goes
        /// back to positive quantities.
        /// </summary>
        public bool refundEnabled;
        public bool exentEnabled;

        private bool notaxesEnabled;
        public string user_pos;
        public string Id_March;
        private string vIVA;
        private RallaTor.Tienda.MainForms.Forms.FrmDatosProducto dat;
        private RallaTor.Tienda.MainForms.Forms.frmPagoServicios serv;

        private System.Windows.Forms.ImageList ilIcons;
        public DevExpress.XtraBars.Docking.DockManager dmControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel2;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        public DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        public DevExpress.XtraEditors.SimpleButton btnDatosCliente;
        private DevExpress.XtraEditors.SimpleButton btnGiftCard;
        private DevExpress.XtraEditors.SimpleButton btnCoupons;
        public DevExpress.XtraEditors.SimpleButton btnRefunds;
        private DevExpress.XtraEditors.SimpleButton btnPayments;
        /// <summary>
        /// Holds the current order: documents, lines, document data, partner and sellers. The
        /// methods below clear it and refill it from the server.
        /// </summary>
        public RallaTor.Model.PDV.DsPDV DsPedido;
        private DevExpress.XtraEditors.SimpleButton btnPedidosGrabados;
        private DevExpress.XtraEditors.SimpleButton btnGrabarPedido;
        private DevExpress.XtraEditors.SimpleButton btnDatosLinea;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        public RallaTor.Model.PDV.DsPDV DsDevolucion;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel3;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
        private DevExpress.XtraEditors.SimpleButton btnDescuentoLinea;
        private DevExpress.XtraEditors.SimpleButton btnDescuentoPedido;
        private DevExpress.XtraEditors.SimpleButton btnCreditCardPct;
        private DevExpress.XtraEditors.SimpleButton btnOfertas;
        private DevExpress.XtraEditors.SimpleButton btnNoTaxes;
        private DevExpress.XtraEditors.SimpleButton btnEfectivoEmpresa;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraEditors.SimpleButton btnConsultaP;
        private DevExpress.XtraEditors.SimpleButton btnEliminar;
        private DevExpress.XtraEditors.SimpleButton btnConsFact;
        private DevExpress.XtraEditors.SimpleButton btnEliminarOfertas;
        /// <summary>
        /// Cleared and its changes accepted each time an order is loaded or a new order starts.
        /// </summary>
        public RallaTor.Model.PDV.DsPDV DsVale;
        private DevExpress.XtraEditors.SimpleButton btnDivideOrder;
        public DevExpress.XtraEditors.SimpleButton btnCotizacion;
        public DevExpress.XtraEditors.SimpleButton btnObservaciones;
        private DevExpress.XtraEditors.SimpleButton btlListaPrecios;
        public DevExpress.XtraEditors.SimpleButton btnExonerar;
        private System.Windows.Forms.PictureBox pictureBox1;
        public DevExpress.XtraEditors.SimpleButton btnPagoServ;
        private DevExpress.XtraEditors.SimpleButton sbtnConstanciaR;
        private DevExpress.XtraEditors.SimpleButton sbtnActCliente;
        private DevExpress.XtraEditors.SimpleButton btnConsGarantia;
        private DevExpress.XtraEditors.SimpleButton btnAppGarantia;
        public DevExpress.XtraEditors.SimpleButton btnClientFrec;
        public DevExpress.XtraEditors.SimpleButton btnSeries;
        public DevExpress.XtraEditors.SimpleButton btnConsEfecEmp;
        public DevExpress.XtraEditors.SimpleButton sbtnDevolFONABE;
        private DevExpress.XtraEditors.SimpleButton sbtnDonacion;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        public DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        public DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
        public DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraEditors.SimpleButton simpleButton21;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraEditors.SimpleButton simpleButton24;
        private DevExpress.XtraEditors.SimpleButton simpleButton25;
        public DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.SimpleButton simpleButton27;
        private DevExpress.XtraEditors.SimpleButton simpleButton28;
        private DevExpress.XtraEditors.SimpleButton simpleButton29;
        private DevExpress.XtraEditors.SimpleButton simpleButton30;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private DevExpress.XtraEditors.SimpleButton simpleButton33;
        private DevExpress.XtraEditors.SimpleButton simpleButton34;
        private DevExpress.XtraEditors.SimpleButton simpleButton35;
        private DevExpress.XtraEditors.SimpleButton simpleButton36;
        private DevExpress.XtraEditors.SimpleButton simpleButton37;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
        public DevExpress.XtraEditors.SimpleButton simpleButton38;
        private DevExpress.XtraEditors.SimpleButton simpleButton39;
        private DevExpress.XtraEditors.SimpleButton simpleButton40;
        private DevExpress.XtraEditors.SimpleButton simpleButton41;
        private DevExpress.XtraEditors.SimpleButton simpleButton42;
        private DevExpress.XtraEditors.SimpleButton simpleButton43;
        public DevExpress.XtraEditors.SimpleButton simpleButton44;
        private DevExpress.XtraEditors.SimpleButton simpleButton45;
        private DevExpress.XtraEditors.SimpleButton simpleButton46;
        private DevExpress.XtraEditors.SimpleButton simpleButton47;
        private DevExpress.XtraEditors.SimpleButton simpleButton48;
        private DevExpress.XtraEditors.SimpleButton simpleButton49;
        private DevExpress.XtraEditors.SimpleButton simpleButton50;
        private DevExpress.XtraEditors.SimpleButton simpleButton51;
        private DevExpress.XtraEditors.SimpleButton simpleButton52;
        private DevExpress.XtraEditors.SimpleButton simpleButton53;
        private DevExpress.XtraEditors.SimpleButton simpleButton54;
        private DevExpress.XtraEditors.SimpleButton simpleButton55;
        private DevExpress.XtraEditors.SimpleButton simpleButton73;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel4;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel4_Container;
        private DevExpress.XtraEditors.SimpleButton btnCuotsCredIxsavio;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
        private DevExpress.XtraEditors.SimpleButton btnCuotsInstC;
        private DevExpress.XtraEditors.SimpleButton btnCuotsMultiC;
        public DevExpress.XtraEditors.SimpleButton btnCliPelrotra;
        public DevExpress.XtraEditors.SimpleButton btnAsociaciones;
        private DevExpress.XtraEditors.SimpleButton btnAplCupnPelroTra;
        private DevExpress.XtraEditors.SimpleButton btnMarchamos;
        private DevExpress.XtraEditors.SimpleButton btnCuponApp;
        private DevExpress.XtraEditors.SimpleButton btn_selecLista_CBB;
        private DevExpress.XtraEditors.SimpleButton btn_ligar_desligar_documentos;
        private DevExpress.XtraEditors.SimpleButton btn_pago_efectivo_ecommerce;
        private DevExpress.XtraEditors.SimpleButton sBtnEknExpress;
        private System.ComponentModel.IContainer components = null;

        public frmMainPOS()
        {
            // The designer controls must exist before TraducirForm can walk the form and translate
            // them.
            InitializeComponent();

            //Translate form
            RallaTor.GUI.CApp.TraducirForm(this);
        }

        public override void Init(object[] pArgs)
        {

            // If Init returns early, isOK stays false, so frmMainPOS_Load closes the form instead
            // of building the order tab.
            isOK = false;

            base.Init(pArgs);
            // Other code reaches this form through Program.FrmMainPos, so it has to be set before
            // any later step.
            Program.FrmMainPos = this;

            // Each button is enabled, and shown, only when its program setting equals "D"; any
            // other value hides it.
            btnNoTaxes.Enabled = Program.FOEI == "D";
            btnCoupons.Enabled = Program.FOVC == "D";
            btnNoTaxes.Visible = btnNoTaxes.Enabled;
            btnCoupons.Visible = btnCoupons.Enabled;


            // A session is opened only for users with access to ModulePrefix + "Payments" and only
            // when a cash register (Program.Caja) is assigned.
            if (RallaTor.GUI.CApp.GetAccess(RallaTor.GUI.CApp.ModulePrefix + "Payments") && Program.Caja != null)
            {
                // The loop repeats as long as Program.Jornada stays null. Each pass shows the
                // opening dialog again.
                while (Program.Jornada == null)
                {
                    frmOpenPOS frm = new frmOpenPOS();
                    frm.Init(null);
                    frm.ShowDialog();

                    // Cancelling the opening dialog closes this window and leaves isOK false.
                    if (frm == null || frm.DialogResult == DialogResult.Cancel)
                    {
                        Program.CloseWindow(this);
                        return;
                    }
                    else
                    {
                        QueryParams prms = new QueryParams();
                        prms.AddReplaceParam("USUARIO", RallaTor.GUI.CApp.usuario);
                        // Convert.ToDecimal returns 0 for a null EditValue, so an empty amount
                        // field sends "0".
                        prms.AddReplaceParam("MONTO", Convert.ToDecimal(frm.txtMonto.EditValue).ToString());
                        prms.AddReplaceParam("CAJA", Program.Caja.ToString());

                        // Runs the OpenPOS statement with the user, the opening amount and the
                        // register; the loop condition then checks Program.Jornada again.
                        RallaTor.GUI.CApp.bll.ExecuteSql("OpenPOS", prms, "PDV");
                    }
                }

                listaPrecio = "";
            }

            string vTCID = Helpers.ObjToStr(CApp.GetParam("TCID"));
            // The exchange-rate prompt runs only when TCID is "X". It is then shown at most once
            // per day, found by comparing UFTC with today's short date string.
            if (vTCID == "X") 
            {
                string vFecha = Helpers.ObjToStr(CApp.GetParam("UFTC"));//fecha del último ingreso
                if (vFecha != DateTime.Today.ToShortDateString())
                {
                    if (CApp.ValidateAccess("ChangeRage", "Tasas de Cambio"))
                    {
                        // The date is stored before the dialog opens. A second start on the same
                        // day then skips the prompt, even if the dialog was dismissed.
                        CApp.SetParam("UFTC", DateTime.Today.ToShortDateString());
                        RallaTor.Tienda.Dialogs.ChangeRate.dlgChangeRage aForm = (RallaTor.Tienda.Dialogs.ChangeRate.dlgChangeRage)CApp.CreateForm(typeof(RallaTor.Tienda.Dialogs.ChangeRate.dlgChangeRage), true);
                    }
                }
            }

            // The wait dialog covers the data loading here and the tab creation in
            // frmMainPOS_Load.
            wdf = new DevExpress.Utils.WaitDialogForm("Iniciando Tienda...", "brateto POS");
            // Sellers are merged into DsPedido once per Init, separately from the order tables
            // that GetOrder and RefreshData reload.
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.VENDEDORES.TableName), DsPedido);
            // When pArgs is null nothing is loaded, as in newOrder.
            GetOrder(pArgs);

            isOK = true;
        }

        public decimal Order
        {
            // Reads and writes the first row of WMS_DOCUMENTOS, so the table must hold at least
            // one row.
            set { this.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO = value; }
            get { return this.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO; }
        }

        public bool ExentoImpuesto
        {
            get
            {
                // The no-taxes button works as a toggle: a Simple border style means tax exemption
                // is active.
                return btnNoTaxes.ButtonStyle == DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        public bool RecargoTarjeta
        {
            get
            {
                // A Simple border style on btnCreditCardPct means the credit-card surcharge is
                // active.
                return btnCreditCardPct.ButtonStyle == DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            }
        }

        /// <summary>
        /// Turns off the Pelrotra client mode and moves focus back to the SKU box. pos must already
        /// exist.
        /// </summary>
        public void ReseteoPelrotra()
        {
            clicredie = false;
            btnCliPelrotra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.pos.ctlAddSkus1.txtSku.Focus();
        }

        public void mBloquear_Funcionalidad()
        {
            RallaTor.Utils.QueryParams prms = new QueryParams();
            prms.AddReplaceParam("JORNADA", Program.Jornada.ToString());

            // Asks the server whether this jornada must be blocked; only the value "S" blocks it.
            string aValid = RallaTor.GUI.CApp.bll.GetSingleValue("IXSAVIO_F_BLOQUEAR_POS", prms, "PDV").ToString();

            if (aValid == "S")
            {
                // Blocking disables dock panels 1, 3 and 4 and SKU entry. dockPanel2 is left as it
                // is.
                dockPanel1.Enabled = false;
                dockPanel3.Enabled = false;
                dockPanel4.Enabled = false;
                pos.ctlAddSkus1.Enabled = false;
                RallaTor.GUI.CApp.ShowMessage("Se ha llegado al límite de oportunidades para realizar el retiro de efectivo, por lo que se bloquearon las funcionalidades", "Cobros y Facturación", true);
            }
            else
            {
                // Any answer other than "S" enables everything again, so this method also lifts an
                // earlier block.
                dockPanel1.Enabled = true;
                dockPanel3.Enabled = true;
                dockPanel4.Enabled = true;
                pos.ctlAddSkus1.Enabled = true;
            }
        }

        private void mRevisar_Monto_Maximo()
        {
            // A missing MMEC becomes 0, and a value of 0 or less skips the whole check.
            decimal aMMEC = Convert.ToDecimal(Helpers.Nvl(RallaTor.GUI.CApp.GetParam("MMEC"), 0));

            QueryParams prms = new QueryParams();
            prms.AddReplaceParam("JORNADA", Program.Jornada.ToString());

            if (aMMEC > 0)
            {
                // CAJA is added only inside this branch, so both amount queries get JORNADA and
                // CAJA.
                prms.AddReplaceParam("CAJA", Program.Caja.ToString());

                decimal aMontoEnCaja = Convert.ToDecimal(Helpers.Nvl(RallaTor.GUI.CApp.bll.GetSingleValue("MontoenCaja", prms, "PDV"), 0));
                decimal aMontoRetiros = Convert.ToDecimal(Helpers.Nvl(RallaTor.GUI.CApp.bll.GetSingleValue("MontoRetiros", prms, "PDV"), 0));

                // Example: MMEC 100000, MontoenCaja 250000 and MontoRetiros 120000 give 130000 >
                // 100000, so the warning appears. A difference exactly equal to MMEC does not
                // trigger it.
                if (aMontoEnCaja - aMontoRetiros > aMMEC)
                {
                    RallaTor.GUI.CApp.ShowMessage("Se ha llegado al Monto máximo establecido para Retiros de caja. Comuniquese con su Supervisor", "Cobros y Facturación", true);

                    // A missing HCPR defaults to "N"; only "S" runs IXSAVIO_P_CONTADOR_BLOQUEO after
                    // the warning.
                    string aHCPR = Helpers.Nvl(RallaTor.GUI.CApp.GetParam("HCPR"), "N").ToString();

                    if (aHCPR == "S")
                    {
                        // A new parameter set holds only JORNADA, so the CAJA added above is not
                        // passed to the counter procedure.
                        prms = new QueryParams();
                        prms.AddReplaceParam("JORNADA", Program.Jornada.ToString());

                        RallaTor.GUI.CApp.bll.ExecuteSql("IXSAVIO_P_CONTADOR_BLOQUEO", prms, "PDV");
                    }
                }
            }
        }
        public void GetOrder(object[] pArgs)
        {
            if (pArgs != null)
            {
                QueryParams prms = new QueryParams();
                // pArgs[0] is the document number; its string form is used as the DOCUMENTO
                // parameter.
                prms.AddReplaceParam("DOCUMENTO", pArgs[0].ToString());
                DsVale.Clear();
                DsVale.AcceptChanges();

                // DsPedido is cleared before the merge so that rows of the previous order do not
                // mix in. FillByOrder must return a document row, because RefreshData reads Order
                // from row 0.
                DsPedido.Clear();
                Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.WMS_DOCUMENTOS.TableName, prms, "FillByOrder"), DsPedido);

                RefreshData();

                // Brings the first MDI page, the order tab, to the front once the manager and a
                // page exist.
                if (xtraTabbedMdiManager1 != null)
                    if (xtraTabbedMdiManager1.Pages.Count > 0)
                        xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[0];
            }
        }


        /// <summary>
        /// Starts an empty order by running Init again without arguments. This may reopen the
        /// session loop and replaces the wait dialog.
        /// </summary>
        public void newOrder()
        {
            Program.opcion = "P";
            Init(null);
            // When Init was cancelled the window has already been closed, so nothing more is done.
            if (isOK)
            {
                Show();
                wdf.Close();
                // Both datasets are cleared and their changes accepted, so the empty state is not
                // treated as pending edits.
                DsPedido.Clear();
                DsPedido.AcceptChanges();
                DsVale.Clear();
                DsVale.AcceptChanges();
                Program.FrmMainPos.pos.ctlAddSkus1.Clear();
                // If refund mode was on, the button style goes back to Default, SKU entry returns
                // to positive quantities and refundEnabled is cleared.
                if (Program.FrmMainPos.btnRefunds.ButtonStyle != DevExpress.XtraEditors.Controls.BorderStyles.Default)
                {
                    Program.FrmMainPos.btnRefunds.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                    Program.FrmMainPos.pos.ctlAddSkus1.SetPositive();
                    refundEnabled = false;                
                }

                // When PCCP is "X", each new order opens the customer data dialog straight away.
                if (CApp.GetParam("PCCP").ToString() == "X")
                    this.btnDatosCliente_Click(null, null);
                Program.FrmMainPos.pos.ctlAddSkus1.DocumentoPTS = 0;
            }
        }


        internal void RefreshData()
        {
            QueryParams prms = new QueryParams();
            // The document number is read here, before WMS_DOCUMENTOS is cleared below. Reading
            // Order after the clear would find no row.
            prms.AddReplaceParam("DOCUMENTO", this.Order.ToString());
            DsPedido.TDA_DETALLE_PEDIDO.Clear();
            DsPedido.WMS_DOCUMENTOS.Clear();
            DsPedido.WMS_SKUS_X_DOCUMENTO.Clear();
            DsPedido.TDA_DATOS_DOCUMENTO.Clear();
            DsPedido.WMS_SOCIOS.Clear();
            
            // UpdateTotal runs on the server before the reload, so the tables merged below show
            // the recomputed totals.
            CApp.bll.ExecuteSql("UpdateTotal", prms, "PDV");

            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.WMS_DOCUMENTOS.TableName, prms), DsPedido);
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.WMS_SKUS_X_DOCUMENTO.TableName, prms), DsPedido);
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.TDA_DATOS_DOCUMENTO.TableName, prms), DsPedido);
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.TDA_DETALLE_PEDIDO.TableName, prms), DsPedido);

            // The partner lookup takes SOCIO from the document row that was just reloaded.
            prms.Clear();
            prms.AddReplaceParam("SOCIO", DsPedido.WMS_DOCUMENTOS[0].SOCIO.ToString());
            Helpers.Merge(CApp.bll.getTypedDataSet(typeof(DsPDV), DsPedido.WMS_SOCIOS.TableName, prms, "FillBySocio"), DsPedido);


            // Before frmMainPOS_Load creates the order tab only the data is loaded; the load
            // handler shows the total once the tab exists.
            if (pos == null)
                return;

            if (DsPedido != null && DsPedido.TDA_DATOS_DOCUMENTO.Rows.Count>0)
            {
                // The total is taken by position, from column 7 of the first TDA_DATOS_DOCUMENTO
                // row, so it depends on the column order of that table.
                pos.ctlAddSkus1.Total = DsPedido.TDA_DATOS_DOCUMENTO.Rows[0].ItemArray[7].ToString();
            }
            else
                pos.ctlAddSkus1.Total = string.Empty;


            //FormPos
            
            if (Program.FrmMainPos.pos != null)
            {
                // The detail grid can take focus and is enabled only when the order has lines.
                // With zero lines, focus stays on SKU entry.
                Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop = DsPedido.TDA_DETALLE_PEDIDO.Count > 0;
                Program.FrmMainPos.pos.ctlDetail1.TabStop = Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop;
                Program.FrmMainPos.pos.ctlDetail1.Enabled = Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop;
            }
            pos.ActiveControl = pos.ctlAddSkus1;
            // Focusing the SKU box and selecting its text lets the next scan or typed code replace
            // what was there.
            pos.ctlAddSkus1.txtSku.Focus();
            pos.ctlAddSkus1.txtSku.SelectAll();
          
        }

        public string listaPrecio
        {
            get
            {
                return ListaPrecio;
            }
            set
            {
                // Stored with no check; Init resets it to an empty string after the session is
                // opened.
                ListaPrecio = value;               
            }
        }

        private void frmMainPOS_Load(object sender, EventArgs e)
        {
            Program.opcion = "P";
          
            // The button captions must contain a {0} placeholder; string.Format puts the TPEE text
            // there.
            efectivoEmpresaCaption = CApp.GetParam("TPEE").ToString();

            btnConsEfecEmp.Text = string.Format(btnConsEfecEmp.Text, efectivoEmpresaCaption);
            btnEfectivoEmpresa.Text = string.Format(btnEfectivoEmpresa.Text, efectivoEmpresaCaption);

            string date = Program.fecha.ToShortDateString();
            user_pos = "";
            user_pos = CApp.usuario.ToString();
            // The dock panel caption shows the program date, cashier, register and jornada that
            // Init set up.
            dockPanel2.Text = string.Format("brateto POS - {0} - Cajero: {1}, Caja: {2}, Jornada: {3}", new object[] { date, user_pos, Program.Caja, Program.Jornada });

            // isOK is true only when Init finished. Otherwise the form closes instead of opening
            // the order tab, and the rest (which needs the order tab) is skipped.
            if (isOK)
            {
                // The main application form is registered only after Init has succeeded.
                CApp.MainForm = Program.FrmMainPos;
                wdf.Caption = "Iniciando Pestaña de Pedido...";
                // The order tab is created as an MDI child of this form. It is shown before its
                // own Init runs.
                pos = new RallaTor.Tienda.MainForms.Forms.frmOrderDetail();
                pos.MdiParent = this;
                pos.Show();
                pos.Init();

                // Uses the same column 7 total as RefreshData, because pos was still null when
                // Init loaded the order.
                if (DsPedido.TDA_DATOS_DOCUMENTO.Rows.Count > 0)
                    pos.ctlAddSkus1.Total = DsPedido.TDA_DATOS_DOCUMENTO.Rows[0].ItemArray[7].ToString();

                // The new order tab is page 0, so selecting it brings the order to the front.
                xtraTabbedMdiManager1.SelectedPage = xtraTabbedMdiManager1.Pages[0];
             
                // The wait dialog is closed before the optional customer dialog, so the two do not
                // overlap.
                wdf.Close();

                if (CApp.GetParam("PCCP").ToString() == "X")
                    this.btnDatosCliente_Click(null, null);

                // Same rule as in RefreshData: the detail grid is enabled and takes focus only
                // when the order has lines.
                Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop = DsPedido.TDA_DETALLE_PEDIDO.Count > 0;
                Program.FrmMainPos.pos.ctlDetail1.TabStop = Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop;
                Program.FrmMainPos.pos.ctlDetail1.Enabled = Program.FrmMainPos.pos.ctlDetail1.gdDetail.TabStop;
            }
            else  
            {   Close();       
                // The form is disposed after closing, and the steps below that need the order tab
                // are skipped.
                Dispose();
                return;
            }

            //Si el parámetro BEBF (Boton Expres de biometría fallida) es N  se quita la opción del panel devolucioes
            string var_biometria = CApp.GetParam("BEBF").ToString();
            if (var_biometria.Equals("N"))
                sbtnDevolFONABE.Visible = false;
            // The block check runs last because it touches pos.ctlAddSkus1, which exists only
            // after the order tab was created above.
            mBloquear_Funcionalidad();
      }
    }
}
