/*
 * Runs a cashier window for bank services. It creates a serial card-reader driver and a terminal
 * service client, and it loads its operating limits and service companies from the "PDV" data
 * source through RallaTor.GUI.CApp.bll.getDataSet. The constructor runs InitializeComponent first
 * and then mInicializar. mInicializar sets the process-wide TLS protocol, builds the service
 * client, credentials and transaction detail objects, calls the terminal and credential routines,
 * and then empties the string fields it shares with the rest of the form. The loader methods fill
 * the credential, limit and print-count fields and the company combo from query results, and each
 * reads result rows by column position. The clearing methods reset on-screen inputs and move focus
 * without touching most fields, while mLimpiarBac drops the transaction detail object, which
 * mInicializar recreates.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Data;
using Logistika;
using CrystalDecisions.Windows.Forms;
using PELNODEX.Authorizer.Framework.XmlOperator.Pinpad;
using PELNODEX.Authorizer.Framework.Pinpad;
using PELNODEX.Authorizer.Framework.Pinpad.StreamFormats.iPP320;
using PELNODEX.Authorizer.Framework.StreamFormats;
using Impresion;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using Newtonsoft.Json;
using RallaTor.Utils;
using RallaTor.Tienda.RapiBac2;

namespace RallaTor.Tienda.MainForms.Forms.OtrosServ.RapiBAC
{
	public partial class FrmRapibac : Form
	{
		#region Variables Globales

		/// <summary>
		/// Store code, user and password fields. mLlenarParametros fills them from columns 0 to 2
		/// of the first C_BAC row, and mInicializar sets them to "" each time it runs.
		/// </summary>
		private string vBacTienda;
		private string vBacUsuario;
		private string vBacClave;
		private string vtcVenta;
		private string vtcCompra;
		/// <summary>
		/// Holds the first column of the first CMONTO_MAX row as text. mInicializar never resets
		/// it, so it stays null until mCargaMontoMaximo finds at least one row.
		/// </summary>
		private string vMontoMaximo;
		private string vDisponible;
		private string vEfectivoCaja;
		/// <summary>
		/// Set only when the CMONTO_MAX query returns two or more rows. Otherwise it keeps its
		/// earlier value, which is null on a fresh form.
		/// </summary>
		private string vMontoRetiroMax;
		private string varCanton, varProvincia, varDistrito;
		private string varCod, varCodQ, varCodP;
		private string varCBanco, varCAgencia, varCCanal, varCLlave, varCEmpresa, varLlave, varInstit;
		private string varCConvenio, varConvenio, varComprob;
		/// <summary>
		/// Card-read values: both tracks, PIN block and KSN. They are emptied by mInicializar and
		/// filled with fixed values by mTarjetaPruebas.
		/// </summary>
		private string vTrack1, vTrack2, vPinBlock, vKsn;
		private string vNumTarjeta, vNombreCliente, vEmpresa, vNumFactura, vDetRespuesta, vNumTerminal;
		private string vTipoCambio, sec_BacInvoice;
		/// <summary>
		/// An int field, so it starts at 0 rather than null, unlike the string fields around it.
		/// </summary>
		private int sec_BcSequence;
		/// <summary>
		/// Kept as a string. mInicializar sets it to "10" after clearing the other fields, so it is
		/// never empty after initialisation.
		/// </summary>
		private string vMontoConsulta;
		/// <summary>
		/// Starts as an empty string instead of null, so string operations on it are safe before
		/// anything assigns it.
		/// </summary>
		private string vVarError = "";
		/// <summary>
		/// Default print count of 1. mLlenarParametros replaces it with column 3 of the C_BAC row,
		/// parsed with int.Parse.
		/// </summary>
		private int varCantImp = 1;
		/// <summary>
		/// Built as a field initializer, so it runs for every new form before the constructor body
		/// and before InitializeComponent. It opens on the port named by CApp.vLectorBac at 9600
		/// baud, no parity, 8 data bits and one stop bit, followed by two arguments of 50000.
		/// </summary>
		private iPP320DriverDALTALIN vPinpad = new iPP320DriverDALTALIN(RallaTor.GUI.CApp.vLectorBac, 9600, System.IO.Ports.Parity.None, 8, System.IO.Ports.StopBits.One, 50000, 50000);

		/// <summary>
		/// Counters start at zero and the exchange-rate strings start empty. mInicializar does not
		/// reset any of them.
		/// </summary>
		private int varSECdeposito = 0;
		private string varTCompra = "";
		private string varTCventa = "";
		private string sec_BacTC = "";
		private int varSECconsulta = 0;
		private int varSECretiros = 0;
		/// <summary>
		/// Untyped ArrayList that starts empty, so any element read from it needs a cast.
		/// </summary>
		private ArrayList lConvenios = new ArrayList();

		#endregion
		
		/// <summary>
		/// All three stay null until mInicializar creates them. mLimpiarBac sets vDetTransaccion
		/// back to null, so it must be recreated before its members are used again.
		/// </summary>
		ClientTerminalServiceClient vTerminalService = null;
		ClientTerminalServiceClient.clsDaltalinCredentials vBacCredenciales = null;
		ClientTerminalServiceClient.Detalle vDetTransaccion = null;

		#region Controles

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl pnlAgua;
		private System.Windows.Forms.Panel panel3;
		private DevExpress.XtraEditors.PanelControl pnAgua_Area;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraLayout.LayoutControl layoutControl2;
		private System.Windows.Forms.TextBox txtmonto;
		private System.Windows.Forms.TextBox txtmoneda;
		private System.Windows.Forms.TextBox txtNombClient;
		private System.Windows.Forms.TextBox txtICEMES;
		private DevExpress.XtraGrid.GridControl gridCtrlAguaPend;
		private System.Windows.Forms.TextBox txtLlave;
		private DevExpress.XtraEditors.SimpleButton btnConsAgua;
		private System.Windows.Forms.ComboBox cBoxAgua_Llave;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.TextBox textBox4;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
		private System.Windows.Forms.TextBox textBox5;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private System.Windows.Forms.ComboBox comboBox1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraGrid.GridControl gridCtrlAgua;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraEditors.PanelControl panelControl6;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CRVAgua;
		private System.Windows.Forms.Panel panel4;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl3;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		private DevExpress.XtraLayout.LayoutControl layoutControl3;
		private DevExpress.XtraEditors.SimpleButton sBtnRevP;
		private DevExpress.XtraGrid.GridControl gCtrlHRev;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
		private DevExpress.XtraEditors.PanelControl pnButtons;
		private DevExpress.XtraEditors.SimpleButton sBtnEnviar;
		private DevExpress.XtraEditors.SimpleButton sbtnPagar;
		private DevExpress.XtraEditors.SimpleButton sbtnImprimir;
		private DevExpress.XtraEditors.SimpleButton btnRecargar;
		private DevExpress.XtraEditors.SimpleButton btnCancelar;
		private System.Windows.Forms.Panel panel2;
		private DevExpress.XtraEditors.PanelControl panelControl7;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl4;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		private DevExpress.XtraLayout.LayoutControl layoutControl4;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
		private DevExpress.XtraEditors.PanelControl panelControl8;
		private System.Windows.Forms.Panel pnlCobroYReimpresion;
		private DevExpress.XtraEditors.PanelControl pnlConsultaBac2;
		/// <summary>
		/// In this naming, a field ending in G is the GridControl and the matching field ending in
		/// S is its GridView. gCtrlHRevG/gCtrlHRevS and gridControlBacPendG/gridControlBacPendS
		/// follow the same pairing.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gridCRepJornG;
		private DevExpress.XtraGrid.Views.Grid.GridView gridCRepJornS;
		private DevExpress.XtraEditors.PanelControl panelControl11;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.Windows.Forms.Panel pnlReversion;
		private DevExpress.XtraEditors.PanelControl panelControl12;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl6;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
		private DevExpress.XtraLayout.LayoutControl layoutControl6;
		private DevExpress.XtraEditors.SimpleButton btnReversarPago;
		private DevExpress.XtraGrid.GridControl gCtrlHRevG;
		private DevExpress.XtraGrid.Views.Grid.GridView gCtrlHRevS;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
		private DevExpress.XtraEditors.PanelControl panelControl13;
		private DevExpress.XtraGrid.GridControl gridControl6;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView9;
		private DevExpress.XtraEditors.PanelControl panelControl14;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
		private DevExpress.XtraEditors.PanelControl panelControl15;
		private DevExpress.XtraEditors.SimpleButton sBtnRevBac;
		private DevExpress.XtraEditors.SimpleButton sBtnRepBac;
		private DevExpress.XtraEditors.SimpleButton sBtnBac_Reimp;
		private System.Windows.Forms.Panel panel7;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// Filled by mCargarEmpresas with one item per C_INST_BACSERV row. mLimpiar2 moves focus
		/// here after clearing.
		/// </summary>
		private DevExpress.XtraEditors.ImageComboBoxEdit cboEmpBac;
		private DevExpress.XtraEditors.ImageComboBoxEdit cboConvBac;
		private DevExpress.XtraEditors.PanelControl pnlConsultaBac;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl5;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
		private DevExpress.XtraLayout.LayoutControl layoutControl5;
		private System.Windows.Forms.TextBox txtMonedaBac;
		private System.Windows.Forms.TextBox txtNombreClienteBac;
		private System.Windows.Forms.TextBox txtValorDeBusqueda;
		private DevExpress.XtraEditors.SimpleButton sBtnConsultarBac;
		/// <summary>
		/// Receives focus at the end of mLimpiar, after the text boxes are cleared.
		/// </summary>
		private System.Windows.Forms.ComboBox cboConsultaBac;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
		private System.Windows.Forms.Panel panel8;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.SimpleButton btnConsultar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
		private DevExpress.XtraTab.XtraTabControl xtcPagos;
		private DevExpress.XtraTab.XtraTabPage xtpTarjetas;
		private DevExpress.XtraTab.XtraTabPage xtpServicios;
		private DevExpress.XtraLayout.LayoutControl layoutControl7;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
		private DevExpress.XtraLayout.LayoutControlItem lciTipoIdentificacion;
		private System.Windows.Forms.ComboBox cboTipoIdentificacion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
		private System.Windows.Forms.TextBox txtIdentificacion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
		private System.Windows.Forms.TextBox txtMontoPago;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
		private System.Windows.Forms.ComboBox cboMonedaPago;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
		private System.Windows.Forms.ComboBox cboMonedaSaldo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControl layoutControl8;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
		private DevExpress.XtraGrid.GridControl gridControlBacPendG;
		private DevExpress.XtraGrid.Views.Grid.GridView gridControlBacPendS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
		private System.Windows.Forms.TextBox txtMontoServicioBac;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
		private System.Windows.Forms.TextBox txtMesCobroBac;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
		private System.Windows.Forms.TextBox txtMontoPagado;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
		private System.Windows.Forms.TextBox txtVuelto;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl7;
		private DevExpress.XtraEditors.SimpleButton sbtnRevisarPagoBac;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage8;
		private DevExpress.XtraLayout.LayoutControl layoutControl10;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.TextBox textBox12;
		private DevExpress.XtraGrid.GridControl gridControl3;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem69;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem70;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem71;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem72;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
		private DevExpress.XtraLayout.LayoutControl layoutControl9;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
		private System.Windows.Forms.TextBox textBox6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem68;
		private System.Windows.Forms.TextBox textBox7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem67;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
		private System.Windows.Forms.ComboBox comboBox2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
		private System.Windows.Forms.ComboBox comboBox3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
		private System.Windows.Forms.TextBox textBox8;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
		private System.Windows.Forms.ComboBox comboBox4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
		private System.Windows.Forms.TextBox textBox9;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage10;
		private DevExpress.XtraLayout.LayoutControl layoutControl12;
		private System.Windows.Forms.TextBox textBox17;
		private System.Windows.Forms.TextBox textBox18;
		private System.Windows.Forms.TextBox textBox19;
		private DevExpress.XtraGrid.GridControl gridControl4;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem79;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem80;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem81;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem82;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage9;
		private DevExpress.XtraLayout.LayoutControl layoutControl11;
		private System.Windows.Forms.TextBox textBox16;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.ComboBox comboBox6;
		private System.Windows.Forms.ComboBox comboBox5;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.TextBox textBox13;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem73;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem74;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem75;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem76;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem77;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem78;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
		private DevExpress.XtraTab.XtraTabControl xtraDepositos;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
		private DevExpress.XtraLayout.LayoutControl layoutControl13;
		private System.Windows.Forms.ComboBox cbxMoneda;
		private System.Windows.Forms.TextBox textCedula;
		private System.Windows.Forms.ComboBox cbxTipoIdentificacion;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem83;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem84;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem86;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage12;
		private DevExpress.XtraLayout.LayoutControl layoutControl14;
		private System.Windows.Forms.TextBox textBox24;
		private System.Windows.Forms.TextBox textBox25;
		private System.Windows.Forms.TextBox textBox26;
		private DevExpress.XtraGrid.GridControl gridControl5;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem90;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem91;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem92;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem93;
		private System.Windows.Forms.TextBox textConversion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem94;
		private DevExpress.XtraEditors.SimpleButton btnDepositar;
		private System.Windows.Forms.TextBox textObservacion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem89;
		private System.Windows.Forms.TextBox textBoxCancelaCon;
		private System.Windows.Forms.TextBox textMontoDepositar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem85;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem88;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup18;
		private System.Windows.Forms.TextBox textMonedaCuenta;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem96;
		private System.Windows.Forms.TextBox textVuelto;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem97;
		private System.Windows.Forms.TextBox textTCventa;
		private System.Windows.Forms.TextBox textTCompra;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem87;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem95;
		private System.Windows.Forms.TextBox textEdicion;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem98;
		private System.Windows.Forms.Label labelCuenta;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem99;
		private DevExpress.XtraTab.XtraTabControl xtraRetiros;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage13;
		private DevExpress.XtraLayout.LayoutControl layoutControl15;
		private System.Windows.Forms.TextBox textPagaRetiros;
		private System.Windows.Forms.TextBox textMensaje;
		private System.Windows.Forms.ComboBox cbxMonedaRetiro;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup19;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup20;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem101;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem108;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem110;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage14;
		private DevExpress.XtraLayout.LayoutControl layoutControl16;
		private System.Windows.Forms.TextBox textBox33;
		private System.Windows.Forms.TextBox textBox34;
		private System.Windows.Forms.TextBox textBox35;
		private DevExpress.XtraGrid.GridControl gridControl7;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView10;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup21;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem113;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem114;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem115;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem116;
		private DevExpress.XtraEditors.SimpleButton simplebtnRetirar;
		private System.Windows.Forms.TextBox textMontoConfirma;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem100;
		private System.Windows.Forms.TextBox textFondoDisponible;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem102;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup22;

		#endregion

		#region Inicializar

		/// <summary>
		/// Field initializers, including vPinpad, have already run when this body starts. An
		/// exception thrown by mInicializar propagates out of the constructor, so no form instance
		/// is returned.
		/// </summary>
		public FrmRapibac()
		{
			InitializeComponent();
			// Cargamos las variables genericas que contienen los datos de Rapibac
			mInicializar();
		}

		#endregion

		#region Sub-rutinas
		/// <summary>
		/// Este metodo es para realizar pruebas de tarjeta
		/// </summary>
		private void mTarjetaPruebas()
		{
			// Overwrites the six card fields with fixed values and never reads the card reader. A
			// later mInicializar call empties these fields again, so the order of the two calls
			// decides which values remain.
			vPinBlock = "28039DCEAC6A76A7";
			vNombreCliente = "JUAN PEREZ MORA";
			vKsn = "2222222222003B800320";
			vTrack1 = "8295A8416B1346179CB845FCFCE235E553083FE3480183ABD7D7CBB8EA63F173FA9CA6C804B561AAD16FB510F4AAE88A40D8C861E088DB1176202F9DE8A901BCD64434378AD494C8B7ECD66C5C5363CC";
			vTrack2 = "13F5D9E03EE800E9EF4655AE71477BE8F42715B891C60E93619E5FA08B4CB32CF140558BE49E8A02";
			vNumTarjeta = "4921XXXXXXXX2163";
		}
		/// <summary>
		/// limpia la pantalla
		/// </summary>
		private void mLimpiar()
		{
			// Shows the pay button and hides the reload button. It then clears five text boxes and
			// focuses cboConsultaBac. It leaves vDetTransaccion and all card and amount fields
			// untouched. Control.Focus returns false without moving focus if cboConsultaBac is
			// hidden or disabled at that moment.
			sbtnPagar.Visible = true;
			btnRecargar.Visible = false;

			txtNombreClienteBac.Text = "";
			txtMonedaBac.Text = "";
			txtLlave.Text = "";
			txtmonto.Text = "";
			txtICEMES.Text = "";
			cboConsultaBac.Focus();
		}

		/// <summary>
		/// LimpiaCampos del Objeto
		/// </summary>
		private void mInicializar()
		{
			//Habilitando el protocolo TLS12 en la comnunicación
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			// Each call creates new objects, so calling mInicializar again discards the previous
			// client, credentials and transaction detail. It also reverses an earlier mLimpiarBac.
			vTerminalService = new ClientTerminalServiceClient();         // Instancia del Cliente de Servicios
			vBacCredenciales = new ClientTerminalServiceClient.clsDaltalinCredentials();       // Informacion para acceso al servicio
            vDetTransaccion = new ClientTerminalServiceClient.Detalle();				// Objeto que contiene la transaccion enviada y recibida

			// These two calls run after the service objects exist and before the string resets
			// below. Any of the reset fields assigned inside these calls would be overwritten with
			// "" immediately afterward.
			mIdentificarTerminal();                                                 // Obtenemos, validamos y cargamos la direccion IPv4 e IPv6
			mValidarCredenciales();                                                 // Obtenemos información del cliente y las credenciales de acceso         

			// Resets most shared strings to "" but not vMontoMaximo, vDisponible, vEfectivoCaja,
			// vMontoRetiroMax, vNumTerminal, sec_BacInvoice, sec_BacTC or the numeric counters.
			// Those keep whatever value they already had, which is null or 0 on first use.
			vBacTienda = "";
			vBacUsuario = "";
			vBacClave = "";
			varCanton = "";
			varProvincia = "";
			varDistrito = "";
			varCod = "";
			varCodQ = "";
			varCodP = "";
			varCBanco = "";
			varCAgencia = "";
			varCCanal = "";
			varCLlave = "";
			varCEmpresa = "";
			varLlave = "";
			varInstit = "";
			varCConvenio = "";
			varConvenio = "";
			varComprob = "";
			vTrack1 = "";
			vTrack2 = "";
			vPinBlock = "";
			vKsn = "";
			vNumTarjeta = "";
			vNombreCliente = "";
			vEmpresa = "";
			vDetRespuesta = "";
			vNumFactura = "";
			vTipoCambio = "";
			vtcVenta = "";
			vtcCompra = "";

			// Set last, so it is the only string this routine leaves non-empty.
			vMontoConsulta = "10";
		}


		/// <summary>
		/// limpia la pantalla
		/// </summary>
		private void mLimpiar2()
		{
			// Clears the search value, client name, currency, identification and both payment
			// amounts. It reloads the identification-type and both currency combos through their
			// loader methods, then focuses cboEmpBac. txtMontoServicioBac, txtMesCobroBac and
			// txtVuelto keep their text.
			txtValorDeBusqueda.Text = "";
			txtNombreClienteBac.Text = "";
			txtMonedaBac.Text = "";
			mCargarTipoIdentificacion();
			mCargarMonedasPago();
			mCargarMonedasSaldo();
			txtIdentificacion.Text = "";
			txtMontoPago.Text = "";
			txtMontoPagado.Text = "";

			cboEmpBac.Focus();

		}

		private void mLimpiarBac()
		{
            // Only drops the transaction detail object. Any later member access on vDetTransaccion
            // throws NullReferenceException until mInicializar assigns a new instance.
            vDetTransaccion = null;
		}

		/// <summary>
		/// carga los datos de la Base de Datos
		/// </summary>
		private void mLlenarParametros()
		{
			//C_BAC
			QueryParams p = new QueryParams();
			// The single query parameter pCaja is the current cashier number converted to text, so
			// each till reads its own C_BAC row.
			p.AddReplaceParam("pCaja", Program.Caja.ToString());
			
			DataSet ds;
			ds = RallaTor.GUI.CApp.bll.getDataSet("PDV", "C_BAC", p);

			// The five-element array is replaced at once by ItemArray, whose length equals the
			// column count. Reading Rows[0] throws IndexOutOfRangeException when the query returns
			// no rows, and reading indexes 0 to 4 also throws when the row has fewer than five
			// columns.
			object[] valores = new object[5];
			valores = ds.Tables[0].Rows[0].ItemArray;
			vBacTienda = valores[0].ToString();
			vBacUsuario = valores[1].ToString();
			vBacClave = valores[2].ToString();
            // A DBNull column becomes "" through ToString, and int.Parse("") throws
            // FormatException. A non-integer text such as "2.5" also throws. The exception leaves
            // this method, and any fields already assigned above keep their new values.
            varCantImp = int.Parse(valores[3].ToString());
            // Column 4 is parsed the same way as the print count, with the same FormatException on
            // empty or non-integer text.
            vtiempo = int.Parse(valores[4].ToString());

		}

		/// <summary>
		/// carga el monto maximo que puede recibir la caja, el de pagos y el de retiros
		/// </summary>
		private void mCargaMontoMaximo()
		{
			// Both limit codes go to the single CMONTO_MAX query under the keys CMONTO_MAX and
			// CMONTORETIRO_MAX. Each result row carries one limit in its first column.
			QueryParams p = new QueryParams();
			p.AddReplaceParam("CMONTO_MAX", "RBAC");
			p.AddReplaceParam("CMONTORETIRO_MAX", "BRMX");


			DataSet ds;
			ds = RallaTor.GUI.CApp.bll.getDataSet("PDV", "CMONTO_MAX", p);
			// With zero rows nothing is assigned, so both limit fields keep their previous values.
			// For example, rows ["500000"] and ["200000"] give vMontoMaximo = "500000" and
			// vMontoRetiroMax = "200000". Only column 0 of each row is read, and any rows after
			// the second are ignored.
			if (ds.Tables[0].Rows.Count > 0)
			{
				// This allocation is replaced on the next line by the row's ItemArray, so its size
				// does not limit how many columns are read.
				object[] valores = new object[2];

				valores = ds.Tables[0].Rows[0].ItemArray;
				vMontoMaximo = valores[0].ToString();
				// The second row holds the withdrawal maximum. When only one row comes back,
				// vMontoRetiroMax keeps its previous value. The code relies on
				// the database returning the deposit limit first and the withdrawal limit second.
				if (ds.Tables[0].Rows.Count > 1)
				{
					valores = ds.Tables[0].Rows[1].ItemArray;
					vMontoRetiroMax = valores[0].ToString();
				}

			}

		}

		/// <summary>
		/// Obtiene informacion relacionada a Empresa
		/// </summary>
		private void mCargarEmpresas()
		{
			// A failure in the query or while adding items is reported in a message box titled
			// "ERROR" instead of being thrown. Items added before the failure stay in the combo.
			// Items are appended without clearing first, so calling this twice lists each company
			// twice.
			try
			{
				//C_INST_BACSERV
				DataSet ds;
				ds = RallaTor.GUI.CApp.bll.getDataSet("PDV", "C_INST_BACSERV");
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					// ImageComboBoxItem takes the description first and the value second. Column 1
					// is therefore the text the user sees and column 0 is the stored value. It is
					// held in a ComboBoxItem variable because ImageComboBoxItem derives from that
					// type.
					DevExpress.XtraEditors.Controls.ComboBoxItem cbItem = new ImageComboBoxItem(dr[1].ToString(), dr[0].ToString());
					cboEmpBac.Properties.Items.Add(cbItem);
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is shown, and the method returns normally, so callers
				// cannot tell whether the combo was filled completely.
				RallaTor.GUI.CApp.ShowMessage(ex.Message, "ERROR", true);
			}
		}

		#endregion
	}
}
