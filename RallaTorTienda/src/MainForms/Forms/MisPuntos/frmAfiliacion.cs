/*
 * Looks up loyalty points and personal data for a card or identity number by posting form-encoded
 * parameters to scripts under the base address varUrlPts, then writes the reply into the form's
 * controls. Each lookup sits between a BitacoraTiempo call, made with the searched key and script
 * name, and BitacoraTiempoF(id), and sends the company and branch codes held in the form fields.
 * Points come back as space-separated tokens. Personal data comes back as "<br>"-separated
 * key=value pieces that are read by fixed position. The _CBB lookups fill a second set of
 * controls, ask the PDV database whether the identity number is already a CBB member, and switch
 * the association buttons to match. Rejected replies are shown to the user as they arrived and
 * passed to BitacoraErrorWS together with the URL and the parameters sent.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid;
using System.Windows.Forms.VisualStyles;
using System.Resources;
using RallaTor.DAL;
using RallaTor.GUI;
using RallaTor.GUI.FormBases;
using RallaTor.Utils;
using RallaTor.Properties;
using System.Web;
using RallaTor.Tienda.MainForms.Forms.CierreConsol;
using RallaTor.Tienda.MainForms.Forms.MisPuntos;
using RestSharp;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    public partial class frmAfiliacion : frmBase
    {
        /// <summary>
        /// Base address of the points service. Script names such as consultar_puntos.php are
        /// appended to it directly, so it must already end with the path separator. The same prefix
        /// also builds the url_respuesta parameter of every request.
        /// </summary>
        String varUrlPts;
        /// <summary>
        /// Sent as cod_empresa in every request, and the next field as cod_sucursal; both are
        /// concatenated into the parameter string as they are.
        /// </summary>
        String varCodemprPts;
        String varCodsucPts;
        /// <summary>
        /// Passed to BitacoraTiempoF after every web call in these methods; none of the methods
        /// shown here assign it.
        /// </summary>
        String id;

        /// <summary>
        /// Controls whose names end in _CBB are written only by ConsDatos_CBB and ConsDatosCed_CBB.
        /// The unsuffixed txtM/cBxM/cBoxM set is written by ConsDatos and ConsDatosCed.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnButtons;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private DevExpress.XtraEditors.PanelControl pnlModAfiliac;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtRNewTarj;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtRTarjet;
        private DevExpress.XtraEditors.SimpleButton btnRePlastico;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtPtsDisp;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtPtsRedim;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtPtsAcumul;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txttarjeta;
        private DevExpress.XtraEditors.SimpleButton btnConsPts;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.SimpleButton btnActDatos;
        private DevExpress.XtraEditors.SimpleButton btnConsDatos;
        private System.Windows.Forms.MaskedTextBox mTxtMTelef2;
        private System.Windows.Forms.MaskedTextBox mTxtMTelef1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cBxMProvincia;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbxMGenero;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker dTPMFecha;
        private System.Windows.Forms.RadioButton rbtnmcedula;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtMApellido2;
        private System.Windows.Forms.TextBox txtMApellido1;
        private System.Windows.Forms.TextBox txtmnombre;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtMCorreo;
        private DevExpress.XtraEditors.PanelControl pnlAfiliacion;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.MaskedTextBox mtxtTelefono2;
        private System.Windows.Forms.MaskedTextBox mtxtTelefono1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxProvincia;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxGenero;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpfechaNac;
        private System.Windows.Forms.RadioButton rbtnPasaporte;
        private System.Windows.Forms.RadioButton rbtnCedula;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtApellido2;
        private System.Windows.Forms.TextBox txtApellido1;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.TextBox txtNTarjet;
        private DevExpress.XtraEditors.SimpleButton btnAfiliacion;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.ComboBox cBoxMCanton;
        private System.Windows.Forms.ComboBox cBoxMDistrito;
        private System.Windows.Forms.ComboBox cBxDistrito;
        private System.Windows.Forms.ComboBox cBxCanton;
        private DevExpress.XtraEditors.SimpleButton btnConsCed;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.MaskedTextBox txtCedula;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private DevExpress.XtraEditors.PanelControl pnlAsociac;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.MaskedTextBox TxtCedASO;
        private DevExpress.XtraEditors.SimpleButton sBtnCCedASO;
        private DevExpress.XtraEditors.SimpleButton sBtnCTarjASO;
        private System.Windows.Forms.RadioButton rBtnPasapASO;
        private System.Windows.Forms.RadioButton rBtnCedASO;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtApel2ASO;
        private System.Windows.Forms.TextBox txtApel1ASO;
        private System.Windows.Forms.TextBox txtnombrASO;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txttarjASO;
        private DevExpress.XtraGrid.GridControl gridCtrlAso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cBoxASO;
        private DevExpress.XtraEditors.SimpleButton sBtnIAso;
        private DevExpress.XtraEditors.SimpleButton sBtnEAso;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtEASO;
        private System.Windows.Forms.TextBox txtboxDASO;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox txtNitPelroTra;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox txttarjPelroTra;
        private DevExpress.XtraEditors.SimpleButton btnAsoPelroTraPts;
        private DevExpress.XtraEditors.SimpleButton btnEAsoPelroTraPts;
        private DevExpress.XtraEditors.PanelControl pnlSubirNivel;
        private System.Windows.Forms.GroupBox groupBox10;
        private DevExpress.XtraEditors.SimpleButton sBtnSubirNivel;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox txttarjsubnvl;
        private DevExpress.XtraEditors.SimpleButton btnHistorial;
        private DevExpress.XtraGrid.GridControl grcCatTarj;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSubCat;
        private DevExpress.XtraGrid.Columns.GridColumn gcANTERIOR;
        private DevExpress.XtraGrid.Columns.GridColumn gcNUEVO;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rICEConfirmar;
        private DevExpress.XtraGrid.Columns.GridColumn gcFECHA;
        private DevExpress.XtraGrid.Columns.GridColumn gcMOVIMIENTO;
        /// <summary>
        /// Public rather than private, so other classes can read or set these controls directly,
        /// for example to preload a card or identity number before a lookup.
        /// </summary>
        public System.Windows.Forms.TextBox txtMTarjet;
        public System.Windows.Forms.MaskedTextBox txtMCed;
        public System.Windows.Forms.RadioButton rbtnmpasaport;
        private DevExpress.XtraEditors.SimpleButton sbtnNewTarj;
        private DevExpress.XtraEditors.SimpleButton btnMAfiliacCBB;
        public DevExpress.XtraEditors.SimpleButton sBtnSNivel;
        public DevExpress.XtraEditors.SimpleButton btnAsociaciones;
        private DevExpress.XtraEditors.SimpleButton btnMDatos;
        private DevExpress.XtraEditors.SimpleButton btnMAfiliac;
        private System.Windows.Forms.Label lbCaption;
        private DevExpress.XtraEditors.PanelControl pnlAsociacCBB;
        private System.Windows.Forms.GroupBox groupBox7;
        private DevExpress.XtraEditors.SimpleButton btn_ElimC_CBB;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtMCed_A_CBB;
        private DevExpress.XtraEditors.SimpleButton btn_AsoC_CBB;
        private System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.MaskedTextBox txtMCed_CBB;
        private DevExpress.XtraEditors.SimpleButton btnConsC_CBB;
        private System.Windows.Forms.ComboBox cBoxMDistrito_CBB;
        private System.Windows.Forms.ComboBox cBoxMCanton_CBB;
        private DevExpress.XtraEditors.SimpleButton btnConsDatos_CBB;
        private System.Windows.Forms.MaskedTextBox mTxtMTelef2_CBB;
        private System.Windows.Forms.MaskedTextBox mTxtMTelef1_CBB;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.ComboBox cBxMProvincia_CBB;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox cbxMGenero_CBB;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.DateTimePicker dTPMFecha_CBB;
        public System.Windows.Forms.RadioButton rbtnmpasaport_CBB;
        private System.Windows.Forms.RadioButton rbtnmcedula_CBB;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox txtMApellido2_CBB;
        private System.Windows.Forms.TextBox txtMApellido1_CBB;
        private System.Windows.Forms.TextBox txtmnombre_CBB;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox txtMCorreo_CBB;
        public System.Windows.Forms.TextBox txtMTarjet_CBB;
        private System.Windows.Forms.Label label47;
        public System.Windows.Forms.TextBox txtTarje_A_CBB;
        private System.Windows.Forms.GroupBox gpB_GestionDeseos_cbb;
        public System.Windows.Forms.TextBox txt_tarjeta_Micbb;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txt_cedula_Micbb;
        private System.Windows.Forms.Label label49;
        private DevExpress.XtraEditors.SimpleButton btn_VerConf_cbb;
        private System.Windows.Forms.Label label46;
        private DevExpress.XtraEditors.SimpleButton sBtnPlus;
        private CachedCRRegistroCajero cachedCRRegistroCajero1;
        private DevExpress.XtraEditors.SimpleButton sBtnBuscar;

        /// <summary>
        /// Fetches accumulated, redeemed and available points for the card typed in txttarjeta and
        /// shows them in the three points boxes. Any reply other than a well-formed success leaves
        /// an error message on screen and a log entry.
        /// </summary>
        void Consultar_Puntos()
        {

            // The timing entry is opened with the card number and script name before the request,
            // and closed right after it with BitacoraTiempoF.
            BitacoraTiempo(this.txttarjeta.Text, "consultar_puntos.php");

            // The card text is appended as the last parameter, exactly as typed, after the fixed
            // url_respuesta, tipo_respuesta, company and branch values.
            string parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + this.txttarjeta.Text;
            string respuesta = RequestPOST(varUrlPts + "consultar_puntos.php", parametros);
            BitacoraTiempoF(id);
            // Trimming keeps a leading or trailing space or line break from producing empty tokens
            // at the ends of the split below.
            respuesta = respuesta.Trim();


            // The split uses single spaces only. Two spaces in a row yield an empty token and push
            // every later value one position to the right.
            String[] campos = respuesta.Split(' ');

            // At least five tokens are needed. For example, "150 30 120 10 ok" gives 150
            // accumulated, 30 redeemed and 120 available, with token 3 equal to "10".
            if (campos.Length > 4)
            {
                // The literal "10" in the fourth token is the only value treated as success. Any
                // other value keeps whatever numbers the boxes already showed and reports the
                // whole reply.
                if (campos[3].ToString().Equals("10"))
                {
                    // The positions are fixed: token 0 is accumulated, token 1 is redeemed and
                    // token 2 is available. Any tokens after index 3 are ignored.
                    txtPtsAcumul.Text = campos[0].ToString();
                    txtPtsRedim.Text = campos[1].ToString();
                    txtPtsDisp.Text = campos[2].ToString();
                }
                else
                {
                    // The raw reply is shown as the message text, so the user sees exactly what
                    // the service returned.
                    CApp.ShowMessage(respuesta, "Afiliación - ConsultarPuntos", true);
                    //Bitácora
                    BitacoraErrorWS("WS=" + varUrlPts + "consultar_puntos.php " + respuesta, parametros);
                }
            }
            else
            {
                // A short reply first resets the three boxes to zero, so numbers from a previous
                // card do not stay on screen next to the error.
                txtPtsAcumul.Text = "0";
                txtPtsRedim.Text = "0";
                txtPtsDisp.Text = "0";

                CApp.ShowMessage(respuesta, "Afiliación - ConsultarPuntos", true);
                //Bitácora
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_puntos.php " + respuesta, parametros);

            }

        }

        /// <summary>
        /// Loads personal data for the card in txtMTarjet into the unsuffixed edit controls. It
        /// parses the same reply layout as ConsDatosCed, but searches by card instead of identity
        /// number.
        /// </summary>
        void ConsDatos()
        {
            BitacoraTiempo(this.txtMTarjet.Text, "consultar_informacion.php");
            // consulta_cedula=0 goes with a card number in numero_tarjeta. The Ced variants send 1
            // and put the identity number in that same parameter.
            string parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=0&numero_tarjeta=" + this.txtMTarjet.Text;
            string respuesta = RequestPOST(varUrlPts + "consultar_informacion.php", parametros);
            BitacoraTiempoF(id);
            respuesta = respuesta.Trim();

            // Only a reply that begins with "<br>" is parsed as data. Anything else, including an
            // empty reply, is treated as error text.
            if (respuesta.StartsWith("<br>"))
            {
                // Trace: "<br>a=Ana<br><br>b=Mora" becomes "*a=Ana**b=Mora", then "*a=Ana*b=Mora",
                // then ["", "a=Ana", "b=Mora"]. Collapsing "**" removes the empty piece that a
                // doubled marker would leave, so the positions stay aligned.
                respuesta = respuesta.Replace("<br>", "*");
                respuesta = respuesta.Replace("**", "*");
                String[] campos = respuesta.Split('*');
                // The controls are cleared with false here, while ConsDatosCed passes true.
                // Clearing happens after a valid-looking reply and before any field is written.
                LimpiarM(false);
                // campos[0] is always the empty piece in front of the leading marker, so the data
                // starts at index 1. Every assignment below reads a fixed position, up to index
                // 16.
                if (campos.Length > 1)
                {
                    // Split('=') followed by GetValue(1) keeps the text between the first '=' and
                    // the next one. "k=Ana" gives "Ana", and "k=a=b" gives only "a".
                    txtmnombre.Text = campos[1].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido1.Text = campos[2].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido2.Text = campos[3].ToString().Split('=').GetValue(1).ToString();
                    // The text is handed to the date picker, which parses it as a date instead of
                    // storing the string.
                    dTPMFecha.Text = campos[4].ToString().Split('=').GetValue(1).ToString();
                    txtMCorreo.Text = campos[5].ToString().Split('=').GetValue(1).ToString();

                    // The reply order does not follow the form order. Position 8 feeds phone 1 and
                    // 7 feeds phone 2, while 9, 10 and 11 hold district, province and canton.
                    // Positions 6, 13 and 15 are not read.
                    mTxtMTelef1.Text = campos[8].ToString().Split('=').GetValue(1).ToString();
                    mTxtMTelef2.Text = campos[7].ToString().Split('=').GetValue(1).ToString();
                    cBxMProvincia.Text = campos[10].ToString().Split('=').GetValue(1).ToString();
                    cBoxMCanton.Text = campos[11].ToString().Split('=').GetValue(1).ToString();
                    cBoxMDistrito.Text = campos[9].ToString().Split('=').GetValue(1).ToString();

                    cbxMGenero.Text = campos[12].ToString().Split('=').GetValue(1).ToString();
                    txtMCed.Text = campos[14].ToString().Split('=').GetValue(1).ToString();

                    // The card number from the reply replaces the typed one and is copied into
                    // txttarjPelroTra. The association box therefore holds the same card the
                    // service confirmed.
                    txtMTarjet.Text = campos[16].ToString().Split('=').GetValue(1).ToString();
                    txttarjPelroTra.Text = campos[16].ToString().Split('=').GetValue(1).ToString();


                }
            }
            else
            {
                // On an error reply the message and log come first, and only then are the controls
                // cleared, again with false.
                CApp.ShowMessage(respuesta, "Afiliación - Consulta Datos", true);
                //Bitácora
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + respuesta, parametros);
                LimpiarM(false);
            }

        }


        /// <summary>
        /// Looks up a card for the CBB panel and then decides whether the person can be associated.
        /// It does this by checking their identity number against the cbb_CLIENTE_EXISTE query in
        /// PDV, and sets the three association controls to match.
        /// </summary>
        void ConsDatos_CBB()
        {
            BitacoraTiempo(this.txtMTarjet_CBB.Text, "consultar_informacion.php");
            // The first request uses the typed card; the code below may replace both the
            // parameters and the reply.
            string parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=0&numero_tarjeta=" + this.txtMTarjet_CBB.Text;
            string respuesta = RequestPOST(varUrlPts + "consultar_informacion.php", parametros);

            // The "20" prefix is checked on the untrimmed reply. When it matches,
            // frmGestionCbb.ObtenerTarjetaValida receives the typed card, and only a non-empty
            // result triggers a second query.
            if (respuesta.StartsWith("20"))
            {
                string tarjetaValida = frmGestionCbb.ObtenerTarjetaValida(txtMTarjet_CBB.Text);

                if (tarjetaValida != "")
                {
                    // Reassigning parametros means that an error logged further down shows the
                    // second request, not the first.
                    parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=0&numero_tarjeta=" + tarjetaValida;
                    respuesta = RequestPOST(varUrlPts + "consultar_informacion.php", parametros);
                }
            }


            // The timing entry is closed only after both possible requests, so it spans the retry
            // as well.
            BitacoraTiempoF(id);
            respuesta = respuesta.Trim();

            if (respuesta.StartsWith("<br>"))
            {
                respuesta = respuesta.Replace("<br>", "*");
                respuesta = respuesta.Replace("**", "*");
                String[] campos = respuesta.Split('*');
                // This method does not clear the _CBB controls before writing them. It relies on
                // every position below overwriting its control, and calls LimpiarM_CBB only on the
                // error path.
                if (campos.Length > 1)
                {
                    txtmnombre_CBB.Text = campos[1].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido1_CBB.Text = campos[2].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido2_CBB.Text = campos[3].ToString().Split('=').GetValue(1).ToString();
                    dTPMFecha_CBB.Text = campos[4].ToString().Split('=').GetValue(1).ToString();
                    txtMCorreo_CBB.Text = campos[5].ToString().Split('=').GetValue(1).ToString();

                    mTxtMTelef1_CBB.Text = campos[8].ToString().Split('=').GetValue(1).ToString();
                    mTxtMTelef2_CBB.Text = campos[7].ToString().Split('=').GetValue(1).ToString();
                    cBxMProvincia_CBB.Text = campos[10].ToString().Split('=').GetValue(1).ToString();
                    cBoxMCanton_CBB.Text = campos[11].ToString().Split('=').GetValue(1).ToString();
                    cBoxMDistrito_CBB.Text = campos[9].ToString().Split('=').GetValue(1).ToString();

                    cbxMGenero_CBB.Text = campos[12].ToString().Split('=').GetValue(1).ToString();
                    txtMCed_CBB.Text = campos[14].ToString().Split('=').GetValue(1).ToString();

                    // The card from the reply replaces the typed one. If ObtenerTarjetaValida
                    // supplied a different card, the box now shows that card.
                    txtMTarjet_CBB.Text = campos[16].ToString().Split('=').GetValue(1).ToString();

                    // The identity number is copied into the association section, and the
                    // association card box is opened by default before the membership check.
                    txtMCed_A_CBB.Text = campos[14].ToString().Split('=').GetValue(1).ToString();
                    txtTarje_A_CBB.Enabled = true;

                    // The membership check runs only when the reply has a non-empty identity
                    // number. Otherwise txtTarje_A_CBB stays enabled and the two buttons keep
                    // their earlier state.
                    if (campos[14].ToString().Split('=').GetValue(1).ToString() != "")
                    {
                        String p_CEDULA = campos[14].ToString().Split('=').GetValue(1).ToString();
                        int result1 = 0;
                        QueryParams pcedula = new QueryParams();
                        pcedula = new QueryParams();
                        pcedula.AddReplaceParam("p_C_CEDULA", p_CEDULA);

                        // GetSingleValue runs cbb_CLIENTE_EXISTE against PDV with the identity
                        // number. Convert.ToInt32 turns a null result into 0, which leads to the
                        // non-member branch.
                        result1 = Convert.ToInt32(CApp.bll.GetSingleValue("cbb_CLIENTE_EXISTE", pcedula, "PDV"));
                        if (result1 > 0)
                        {
                            // For an existing member, the number is copied to the lookup box.
                            // Association is locked and only the view button stays usable, so the
                            // same person cannot be associated twice from here.
                            txt_cedula_Micbb.Text = campos[14].ToString().Split('=').GetValue(1).ToString();
                            txtTarje_A_CBB.Enabled = false;
                            btn_AsoC_CBB.Enabled = false;
                            btn_VerConf_cbb.Enabled = true;
                            CApp.ShowMessage("Esta persona ya pertenece al Club del Bebé", "Afiliación - Consulta Datos Cédula Club del Bebé", true);

                        }
                        else
                        {
                            // For a non-member, association input is enabled and the view button
                            // is disabled, the reverse of the member branch.
                            txtTarje_A_CBB.Enabled = true;
                            btn_AsoC_CBB.Enabled = true;
                            btn_VerConf_cbb.Enabled = false;

                        }



                    }


                }
            }
            else
            {
                // The association button is disabled before the message, so a failed lookup cannot
                // be followed by associating stale data. The controls are then cleared with true.
                btn_AsoC_CBB.Enabled = false;
                CApp.ShowMessage(respuesta, "Afiliación - Consulta Datos Cédula Club del Bebé", true);
                //Bitácora
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + respuesta, parametros);
                LimpiarM_CBB(true);
            }

        }

        /// <summary>
        /// Looks up a person by the identity number in txtMCed_CBB and fills the _CBB controls. If
        /// PDV has no local record, it also inserts one, then checks CBB membership and whether
        /// that membership's card is active.
        /// </summary>
        void ConsDatosCed_CBB()
        {
            BitacoraTiempo(this.txtMCed_CBB.Text, "consultar_informacion.php");
            // consulta_cedula=1 sends the identity number in the numero_tarjeta parameter. Unlike
            // ConsDatos_CBB, there is no retry with another card.
            string parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=1&numero_tarjeta=" + this.txtMCed_CBB.Text;
            string respuesta = RequestPOST(varUrlPts + "consultar_informacion.php", parametros);
            BitacoraTiempoF(id);
            respuesta = respuesta.Trim();
            // The reply is parsed exactly as in ConsDatos: split on "<br>", then the value after
            // '=' at fixed positions.
            if (respuesta.StartsWith("<br>"))
            {
                respuesta = respuesta.Replace("<br>", "*");
                respuesta = respuesta.Replace("**", "*");
                String[] campos = respuesta.Split('*');

                if (campos.Length > 1)
                {
                    txtmnombre_CBB.Text = campos[1].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido1_CBB.Text = campos[2].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido2_CBB.Text = campos[3].ToString().Split('=').GetValue(1).ToString();
                    dTPMFecha_CBB.Text = campos[4].ToString().Split('=').GetValue(1).ToString();
                    txtMCorreo_CBB.Text = campos[5].ToString().Split('=').GetValue(1).ToString();

                    mTxtMTelef1_CBB.Text = campos[8].ToString().Split('=').GetValue(1).ToString();
                    mTxtMTelef2_CBB.Text = campos[7].ToString().Split('=').GetValue(1).ToString();
                    cBxMProvincia_CBB.Text = campos[10].ToString().Split('=').GetValue(1).ToString();
                    cBoxMCanton_CBB.Text = campos[11].ToString().Split('=').GetValue(1).ToString();
                    cBoxMDistrito_CBB.Text = campos[9].ToString().Split('=').GetValue(1).ToString();

                    cbxMGenero_CBB.Text = campos[12].ToString().Split('=').GetValue(1).ToString();
                    txtMCed_CBB.Text = campos[14].ToString().Split('=').GetValue(1).ToString();

                    txtMTarjet_CBB.Text = campos[16].ToString().Split('=').GetValue(1).ToString();

                    txtMCed_A_CBB.Text = campos[14].ToString().Split('=').GetValue(1).ToString();
                    txtTarje_A_CBB.Enabled = true;


                    // The local insert and the membership checks need a non-empty identity number.
                    // With an empty one, only the controls above are filled.
                    if (campos[14].ToString().Split('=').GetValue(1).ToString() != "")
                    {
                        String p_CEDULA = campos[14].ToString().Split('=').GetValue(1).ToString();
                        DataSet dcli;
                        QueryParams pcli = new QueryParams();
                        pcli.AddReplaceParam("pCed", p_CEDULA);
                        // ClixCedPts is queried in PDV by identity number, and only Tables[0] is
                        // inspected.
                        dcli = CApp.bll.getDataSet("PDV", "ClixCedPts", pcli);
                        // When the first table has no rows, the person is inserted locally before
                        // the membership check, so that check and any later step can find them in
                        // PDV.
                        if (!(dcli.Tables[0].Rows.Count > 0))
                        {
                            QueryParams p1 = new QueryParams();
                            // Apart from the date and the two fixed values, each parameter takes
                            // the service's value at the same position used to fill the controls
                            // above.
                            p1.AddReplaceParam("pTARJETA", campos[16].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pCEDULA", campos[14].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pNOMBRE", campos[1].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pAPELLIDO1", campos[2].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pAPELLIDO2", campos[3].ToString().Split('=').GetValue(1).ToString());
                            // An empty phone 1 is stored as "-", while phone 2 is passed as is
                            // even when empty. A reply piece "t=" therefore stores "-".
                            p1.AddReplaceParam("pTELEFONO1", String.IsNullOrEmpty(campos[8].ToString().Split('=').GetValue(1).ToString()) ? "-" : campos[8].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pTELEFONO2", campos[7].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pEMAIL", campos[5].ToString().Split('=').GetValue(1).ToString());
                            // The birth date is taken from the picker's parsed Value, not the raw
                            // reply text, and formatted with ToShortDateString, so it follows the
                            // current culture.
                            p1.AddReplaceParam("pFECHA_NAC", dTPMFecha_CBB.Value.ToShortDateString());
                            p1.AddReplaceParam("pGENERO", campos[12].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pPROVINCIA", campos[10].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pCANTON", campos[11].ToString().Split('=').GetValue(1).ToString());
                            p1.AddReplaceParam("pDISTRITO", campos[9].ToString().Split('=').GetValue(1).ToString());
                            // Each inserted row is tagged with the fixed origin "MisPts" and the
                            // current CApp.usuario as cashier.
                            p1.AddReplaceParam("pPERTENECE_A", "MisPts");
                            p1.AddReplaceParam("pCAJERO", CApp.usuario);
                            CApp.bll.ExecuteSql("WMS_IClienteMisPts", p1, "PDV");
                        }


                        // The membership lookup is the same cbb_CLIENTE_EXISTE query used in
                        // ConsDatos_CBB, and a null result again counts as 0.
                        int result1 = 0;
                        QueryParams pcedula = new QueryParams();
                        pcedula = new QueryParams();
                        pcedula.AddReplaceParam("p_C_CEDULA", p_CEDULA);

                        result1 = Convert.ToInt32(CApp.bll.GetSingleValue("cbb_CLIENTE_EXISTE", pcedula, "PDV"));
                        if (result1 > 0)
                        {
                            txt_cedula_Micbb.Text = campos[14].ToString().Split('=').GetValue(1).ToString();
                            txtTarje_A_CBB.Enabled = false;
                            btn_AsoC_CBB.Enabled = false;
                            btn_VerConf_cbb.Enabled = true;
                            CApp.ShowMessage("Esta persona ya pertenece al Club del Bebé", "Afiliación - Consulta Datos Cédula Club del Bebé", true);



                            // After the member branch enables the view button, TarjetaCBBActiva is
                            // asked about the same identity number. A false result disables the
                            // button again and tells the user the membership card is inactive.
                            if (!frmGestionCbb.TarjetaCBBActiva(campos[14].ToString().Split('=').GetValue(1).ToString()))
                            {
                                btn_VerConf_cbb.Enabled = false;
                                CApp.ShowMessage("Tarjeta Club Bebé se encuentra inactiva, por favor crear una nueva lista de regalo para activar la tarjeta", "Club del Bebé", true);
                            }

                        }
                        else
                        {
                            // Same non-member state as in ConsDatos_CBB: the association card box
                            // and button are enabled and the view button is disabled.
                            txtTarje_A_CBB.Enabled = true;
                            btn_AsoC_CBB.Enabled = true;
                            btn_VerConf_cbb.Enabled = false;


                        }
                    }
                }
            }
            else
            {
                // Error path: association is disabled, the raw reply is shown and logged, and the
                // _CBB controls are cleared with true.
                btn_AsoC_CBB.Enabled = false;
                CApp.ShowMessage(respuesta, "Afiliación - Consulta Datos Cédula Club del Bebé", true);
                //Bitácora
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + respuesta, parametros);
                LimpiarM_CBB(true);
            }

        }

        /// <summary>
        /// Loads personal data by the identity number in txtMCed into the unsuffixed controls. It
        /// uses the same parsing and positions as ConsDatos but sends consulta_cedula=1, and it has
        /// no database side effects.
        /// </summary>
        void ConsDatosCed()
        {
            BitacoraTiempo(this.txtMCed.Text, "consultar_informacion.php");
            string parametros = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=1&numero_tarjeta=" + this.txtMCed.Text;
            string respuesta = RequestPOST(varUrlPts + "consultar_informacion.php", parametros);
            BitacoraTiempoF(id);
            respuesta = respuesta.Trim();
            if (respuesta.StartsWith("<br>"))
            {
                respuesta = respuesta.Replace("<br>", "*");
                respuesta = respuesta.Replace("**", "*");
                String[] campos = respuesta.Split('*');

                // The controls are cleared with true, where ConsDatos passes false. In both
                // methods the clear happens between receiving a data reply and filling the fields.
                this.LimpiarM(true);
                if (campos.Length > 1)
                {
                    txtmnombre.Text = campos[1].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido1.Text = campos[2].ToString().Split('=').GetValue(1).ToString();
                    txtMApellido2.Text = campos[3].ToString().Split('=').GetValue(1).ToString();
                    dTPMFecha.Text = campos[4].ToString().Split('=').GetValue(1).ToString();
                    txtMCorreo.Text = campos[5].ToString().Split('=').GetValue(1).ToString();

                    mTxtMTelef1.Text = campos[8].ToString().Split('=').GetValue(1).ToString();
                    mTxtMTelef2.Text = campos[7].ToString().Split('=').GetValue(1).ToString();
                    cBxMProvincia.Text = campos[10].ToString().Split('=').GetValue(1).ToString();
                    cBoxMCanton.Text = campos[11].ToString().Split('=').GetValue(1).ToString();
                    cBoxMDistrito.Text = campos[9].ToString().Split('=').GetValue(1).ToString();

                    cbxMGenero.Text = campos[12].ToString().Split('=').GetValue(1).ToString();
                    // The identity number in the box is replaced with the one the service
                    // returned, so it may differ in format from what was typed.
                    txtMCed.Text = campos[14].ToString().Split('=').GetValue(1).ToString();

                    // The card found for this person fills both the card box and txttarjPelroTra,
                    // which lets a card-based action follow an identity-number lookup.
                    txtMTarjet.Text = campos[16].ToString().Split('=').GetValue(1).ToString();
                    txttarjPelroTra.Text = campos[16].ToString().Split('=').GetValue(1).ToString();
                }
            }
            else
            {
                // The error path here differs from ConsDatos only in the message caption and the
                // true passed to LimpiarM.
                CApp.ShowMessage(respuesta, "Afiliación - Consulta Datos Cédula", true);
                //Bitácora
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + respuesta, parametros);
                LimpiarM(true);
            }

        }
    }
}
