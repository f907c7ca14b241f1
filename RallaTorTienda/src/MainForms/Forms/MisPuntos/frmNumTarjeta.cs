/*
 * Lets a cashier identify a loyalty card by card number or by cédula/passport. It fetches the
 * customer's name and points balance from an HTTP web service, ties the card to the open sale,
 * shows the results and then closes. Load first reads the service base URL, company code and
 * branch code from the database, and every web call depends on them. The accept path runs database
 * checks that can swap in a valid card or open the affiliation dialog, then calls the web lookups,
 * writes the card to the sale's first document row and shows any membership message. The two input
 * boxes empty each other as the user types, so only one of them drives a lookup, and the result is
 * left in the public tarjeta and pts fields for the opener.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RallaTor.Data;
using RallaTor.Data.Transactions;
using RallaTor.Data.BLL;
using RallaTor.Data.Info;
using System.Net;
using System.IO;
using RallaTor.Utils;
using RallaTor.GUI;
using Microsoft.Win32;
using RALLATOR.DEL;
using RallaTor.Tienda.DEL;
using System.Text;
using System.Text.RegularExpressions;



namespace RallaTor.Tienda.MainForms.Forms.MisPuntos
{
    /// <summary>
    /// Modal form. Its visible outcome is the pair of public fields tarjeta and pts plus the card
    /// and customer written into the current sale.
    /// </summary>
    public class frmNumTarjeta : System.Windows.Forms.Form
    {
        /// <summary>
        /// Base URL of the points service, filled by LlenarParametros on Load. Page names such as
        /// consultar_puntos.php are appended to it directly.
        /// </summary>
        private string varUrlPts;
        /// <summary>
        /// Company and branch codes sent as cod_empresa and cod_sucursal in every web request.
        /// Until Load has run they are null, and concatenation turns null into empty text.
        /// </summary>
        private string varCodemprPts;
        private string varCodsucPts;
        private DevExpress.XtraEditors.PanelControl pnlModAfiliac;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.SimpleButton btnSalir;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtTarjet;
        private DevExpress.XtraEditors.SimpleButton btnTarjeta;
        private DevExpress.XtraEditors.PanelControl pnCaption;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnConsCed;
        /// <summary>
        /// Switches between the masked cédula format and free passport text in
        /// rbtnmpasaport_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtcedula;
        private System.Windows.Forms.RadioButton rbtnmpasaport;
        private System.Windows.Forms.RadioButton rbtnmcedula;

        /// <summary>
        /// These are read by the opener after close. "0" means no card and no points.
        /// </summary>
        public string tarjeta = "0";
        /// <summary>
        /// Only Consultar_Puntos sets this, and Load does not reset it. A path that finds no card
        /// leaves it at its previous value, "0" on a new form.
        /// </summary>
        public string pts = "0";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// tarjeta keeps its initializer "0" here, and Load sets it to "0" again.
        /// </summary>
        public frmNumTarjeta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pre-fills the card for a document. When several rows match, the loop keeps the last one.
        /// When none match, the field is left empty.
        /// </summary>
        public frmNumTarjeta(string doc)
        {
            InitializeComponent();
            // This query goes straight to the database, so it does not need the web parameters
            // that Load fills later.
            string tarj = TarjetaDoc(doc);
            // Setting the text raises txtTarjet_TextChanged, which empties txtcedula. The accept
            // path then takes the card branch for a pre-filled card.
            txtTarjet.Text = tarj;
        }

        /// <summary>
        /// Decides by the cédula field alone. If GET_ACTUALIZA_VALUE is "S", a missing or malformed
        /// e-mail forces the affiliation dialog. Otherwise a per-customer flag decides whether an
        /// update is requested.
        /// </summary>
        private void mConsDatosCedSinWeb()
        {
            // ced is used only in the cédula branch below. The card branch reads TarjNo.
            string ced = txtcedula.Text;
            string TarjNo = txtTarjet.Text;
            // Only lowercase letters match, and the last label must be 2 or 3 letters. So an
            // e-mail with capitals also triggers the update prompt.
            Regex emailReg = new Regex(@"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,3})$");
            // One parameter set serves both branches. The card branch adds TARJETA and the cédula
            // branch adds CEDULA, so each query sees only its own key.
            QueryParams qPa = new QueryParams();
            // The mask's literal '-' splits the text. A blank first segment means no cédula digit
            // was entered.
            string[] arestos = txtcedula.Text.Split('-');
            // In passport mode there is no mask and usually no '-', so arestos[0] is the whole
            // text. For example, "A123" gives arestos[0] = "A123", which is not " ", and the
            // cédula branch runs.
            if ((arestos[0].Equals(" ") || arestos[0] == null) || txtcedula.Text == "")
            {
                qPa.AddReplaceParam("TARJETA", TarjNo);
                // The same query runs once here as an existence test and again below to read its
                // value.
                if (CApp.bll.GetSingleValue("ConsultaEmailxTarjeta", qPa, "PDV") == null)
                {
                    // An empty result means no usable card exists for this number.
                    string cTarjT = frmGestionCbb.ObtenerTarjetaValida(TarjNo);
                    if (cTarjT != "")
                    {
                        txtTarjet.Text = cTarjT;//SI EXISTE LA TARJETA, LA ACTIVA LA CARD SWAP
                    }
                    else
                    {
                        CApp.ShowMessage("No existe tarjeta", "Mis Puntos", false);
                    }
                }
                else
                {
                    string EmailT = CApp.bll.GetSingleValue("ConsultaEmailxTarjeta", qPa, "PDV").ToString();
                    // This value takes no customer parameter, so it is one setting for the whole
                    // point of sale.
                    string cValor = CApp.bll.GetSingleValue("GET_ACTUALIZA_VALUE", "PDV").ToString();
                    if (cValor == "S")
                    {
                        if (EmailT == "" || !emailReg.IsMatch(EmailT))
                        {
                            CApp.ShowMessage("Tiene el email nulo o incorrecto, verifique por favor", "Mis Puntos", false);//Dice que la modificación de afiliación es obligatoria
                            frmAfiliacion Form = new frmAfiliacion();
                            // The affiliation dialog gets the card number currently in the box,
                            // which may already be the swapped card.
                            Form.txtMTarjet.Text = txtTarjet.Text;
                            Form.ShowDialog();
                        }
                    }
                    else
                    {
                        // Per-card flag keyed by the TARJETA parameter. It is checked only when
                        // the global setting is not "S".
                        string cPert = CApp.bll.GetSingleValue("GET_ACTUALIZA_PERT", qPa, "PDV").ToString();
                        if (cPert == "S")
                        {
                            CApp.ShowMessage("Favor actualizar los datos del cliente", "Mis Puntos", false);//Dice que la modificación de afiliación es obligatoria
                            frmAfiliacion Form = new frmAfiliacion();
                            Form.txtMTarjet.Text = txtTarjet.Text;
                            Form.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                qPa.AddReplaceParam("CEDULA", ced);
                if (CApp.bll.GetSingleValue("ConsultaEmail", qPa, "PDV") == null)
                {
                    CApp.ShowMessage("No existe cédula", "Mis Puntos", false);
                }
                else
                {
                    string EmailC = CApp.bll.GetSingleValue("ConsultaEmail", qPa, "PDV").ToString();
                    string cValor = CApp.bll.GetSingleValue("GET_ACTUALIZA_VALUE", "PDV").ToString();
                    if (cValor == "S")
                    {
                        if (EmailC == "" || !emailReg.IsMatch(EmailC))
                        {
                            // The radio state decides whether the affiliation dialog is switched
                            // to passport mode before it opens.
                            if (rbtnmcedula.Checked)
                            {
                                CApp.ShowMessage("Tiene el email nulo, debe actualizar los datos", "Mis Puntos", false);//Dice que la modificación de afiliación es obligatoria
                                frmAfiliacion Form = new frmAfiliacion();
                                Form.txtMCed.Text = txtcedula.Text;
                                Form.ShowDialog();
                            }
                            else
                            {
                                CApp.ShowMessage("Tiene el Email nulo, Debe actualizar los datos", "Mis Puntos", false);//Dice que la modificación de afiliación es obligatoria
                                frmAfiliacion Form = new frmAfiliacion();
                                Form.rbtnmpasaport.Checked = true;
                                Form.txtMCed.Text = txtcedula.Text;
                                Form.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        // Per-document flag keyed by the CEDULA parameter, the cédula-branch
                        // counterpart of GET_ACTUALIZA_PERT.
                        string cPerc = CApp.bll.GetSingleValue("GET_ACTUALIZA_PERC", qPa, "PDV").ToString();
                        if (cPerc == "S")
                        {
                            CApp.ShowMessage("Favor actualizar los datos del cliente", "Mis Puntos", false);//Dice que la modificación de afiliación es obligatoria
                            frmAfiliacion Form = new frmAfiliacion();
                            // Copies the passport choice, so the dialog opens in the same document
                            // mode as this form.
                            Form.rbtnmpasaport.Checked = rbtnmpasaport.Checked;
                            Form.txtMCed.Text = txtcedula.Text;
                            Form.ShowDialog();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reads column 0 of the first table only. Convert.ToString turns a DBNull value into an
        /// empty string.
        /// </summary>
        private string TarjetaDoc(string doc)
        {
            string tarjeta = "";
            QueryParams qPa = new QueryParams();
            qPa.AddReplaceParam("pDocumento", doc);
            DataSet DataSPTS = CApp.bll.getDataSet("PDV", "TarjetaDOC", qPa);
            // With no table at all, the result stays "" and the card box is left empty.
            if (DataSPTS.Tables.Count > 0)
            {
                foreach (DataRow dr in DataSPTS.Tables[0].Rows)
                {
                    tarjeta = Convert.ToString(dr[0]);
                }
            }
            return tarjeta;
        }

        private void btnTarjeta_Click(object sender, System.EventArgs e)
        {
            string cliente = "";
            // Points divided by this factor give the colones value. Example: 1500 points with a
            // factor of 10 gives 150. A factor of 0 makes the division below throw
            // DivideByZeroException.
            decimal dFactor = decimal.Parse(CApp.bll.GetSingleValue("C_Factor", "PDV").ToString());//Consulta la equivalencia
            
            // " -    -" is what the masked box returns for the default cédula mask with no digits
            // typed. It counts as "no cédula", and the card number is used instead.
            if (txtcedula.Text == "" || txtcedula.Text == " -    -")
            {
                // This must run before reading txtTarjet. When the typed card is not found, it can
                // swap in a valid card number, and that number is what gets linked and queried.
                mConsDatosCedSinWeb();
                tarjeta = txtTarjet.Text;
                // ConsDatos reads txtTarjet itself, so it also queries a card that
                // mConsDatosCedSinWeb swapped in.
                cliente = ConsDatos();
                // "0" is the no-card value set on Load. Only the sale's first document row (index
                // 0) is linked, so the current sale must already have that row.
                if (tarjeta != "0")
                {
                    // pts is filled before linking, and the message below uses it.
                    pts = Consultar_Puntos(tarjeta);
                    QueryParams qPa1 = new QueryParams();
                    qPa1.AddReplaceParam("pTARJETA", tarjeta);
                    qPa1.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                    // The link is stored in the database and also in the in-memory sale row, so
                    // both stay in step.
                    CApp.bll.ExecuteSql("WMS_ADocTarMisPts", qPa1, "PDV");
                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].TARJETA1 = tarjeta;
                    // The customer name found by the web lookup goes into the sale's observations.
                    Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].OBSERVACIONES = cliente;
                }
                // The name is empty when the web reply did not start with "<br>", so no points
                // message is shown then.
                if (cliente != "")
                {
                    decimal dPts = decimal.Parse(pts) / dFactor;
                    string sPts = dPts.ToString();
                    // The text is cut at the last '.', so the value is truncated, not rounded.
                    // Example: 1000 / 3 = 333.333… gives "333".
                    if (sPts.IndexOf('.') > 0) { sPts = sPts.ToString().Substring(0, sPts.ToString().LastIndexOf('.')); }
                    bool bEstado = false;
                    var creditIxsavio = new CreditIxsavio.Pelrotra();
                    string dCreditIxsavio = creditIxsavio.mObtener_Saldo(ref bEstado, tarjeta);
                    // Credit is shown only when the lookup reports success and the balance text is
                    // not exactly "0".
                    if (bEstado && dCreditIxsavio != "0")
                    {
                        CApp.ShowMessage("Cliente: " + cliente + "). Disponible Pelrotra: " + dCreditIxsavio + ". Puntos: " + pts + " (" + sPts +" colones)", "Mis Puntos", true);
                    }
                    else
                    {
                        CApp.ShowMessage("Cliente: " + cliente + " Puntos: " + pts + " (" + sPts + " colones)", "Mis Puntos", true);
                    }
                }
                QueryParams qPC = new QueryParams();
                // This branch looks up the membership message by card only. The cédula branch
                // below does the opposite.
                qPC.AddReplaceParam("pCEDULA", "");
                qPC.AddReplaceParam("pTARJETA", tarjeta);
                // A null result maps to "-1", which means there is no membership message to show.
                string cDatA = Convert.ToString(Helpers.Nvl(CApp.bll.GetSingleValue("MSJPLUSC", qPC, "PDV"), "-1"));
                if (cDatA != "-1")
                {
                    CApp.ShowMessage(cDatA, "Membresia Plus", true);
                }
            }
            else
            {
                // If both boxes somehow held text, neither branch runs and the form just closes.
                if (txtTarjet.Text == "" && txtcedula.Text != "")
                {
                    mConsDatosCedSinWeb();
                    // ConsDatosCed sets the tarjeta field as a side effect, so it must run before
                    // the check below.
                    cliente = ConsDatosCed();
                    // In this branch tarjeta changes only when ConsDatosCed parses a card from the
                    // response. Otherwise it stays "0" and nothing is linked to the sale.
                    if (tarjeta != "0")
                    {
                        QueryParams qPa1 = new QueryParams();
                        qPa1.AddReplaceParam("pTARJETA", tarjeta);
                        qPa1.AddReplaceParam("pDOCUMENTO", Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].DOCUMENTO.ToString());
                        CApp.bll.ExecuteSql("WMS_ADocTarMisPts", qPa1, "PDV");
                        Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].TARJETA1 = tarjeta;
                        Program.FrmMainPos.DsPedido.WMS_DOCUMENTOS[0].OBSERVACIONES = cliente;
                        // Points here are read after the link is written. Consultar_Puntos only
                        // reads tarjeta, so the order has no effect on the result.
                        pts = Consultar_Puntos(tarjeta);
                    }
                    if (cliente != "")
                    {
                        decimal dPts = decimal.Parse(pts) / dFactor;
                        string sPts = dPts.ToString();
                        if (sPts.IndexOf('.') > 0) { sPts = sPts.ToString().Substring(0, sPts.ToString().LastIndexOf('.')); }
                        bool bEstado = false;
                        var creditIxsavio = new CreditIxsavio.Pelrotra();
                        string dCreditIxsavio = creditIxsavio.mObtener_Saldo(ref bEstado, tarjeta);
                        if(bEstado && dCreditIxsavio!="0")
                        {
                            CApp.ShowMessage("Cliente: " + cliente + "). Disponible Pelrotra: " + dCreditIxsavio + ". Puntos: " + pts + " (" + sPts + " colones)", "Mis Puntos", true);
                        }
                        else
                        {
                            CApp.ShowMessage("Cliente: " + cliente + " Puntos: " + pts + " (" + sPts + " colones)", "Mis Puntos", true);
                        }
                    }
                    QueryParams qPA = new QueryParams();
                    // Trim drops padding from the masked text before the membership query.
                    qPA.AddReplaceParam("pCEDULA", txtcedula.Text.Trim());
                    qPA.AddReplaceParam("pTARJETA", "");
                    string cDatA = Convert.ToString(Helpers.Nvl(CApp.bll.GetSingleValue("MSJPLUSC", qPA, "PDV"), "-1"));
                    if (cDatA != "-1")
                    {
                        CApp.ShowMessage(cDatA, "Membresia Plus", true);
                    }
                }
            }
            // The form closes on every path, even when nothing was found. The caller reads the
            // public tarjeta and pts fields afterwards.
            this.Close();
        }

        private void frmNumTarjeta_Load(object sender, System.EventArgs e)
        {
            tarjeta = "0";
            // This must come before any web call, because every request URL and body is built from
            // the values it loads.
            LlenarParametros();
        }

        private void btnSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void txtTarjet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Null sender and args are fine because the handler reads neither.
                btnTarjeta_Click(null, null);
            }
        }

        private void btnConsCed_Click(object sender, EventArgs e)
        {
            // Opening affiliation requires this access right.
            if (CApp.ValidateAccess("Afiliacion", "Integracion Pago de Servicios"))
            {
                // The dialog opens empty. Unlike the automatic prompts, no card or cédula is
                // passed in.
                frmAfiliacion frmAfil = new frmAfiliacion();
                frmAfil.ShowDialog();
            }
        }

        private string Consultar_Puntos(string ptarjeta)
        {
            string tarj = "";
            // An empty argument falls back to the tarjeta field.
            if (ptarjeta == "")
                tarj = tarjeta;
            else
                tarj = ptarjeta;
            // The body is plain concatenation. url_respuesta and tipo_respuesta=1 are fixed parts,
            // and the card goes in as numero_tarjeta.
            string info = RequestPOST(varUrlPts + "consultar_puntos.php", "url_respuesta=" + varUrlPts + "prueba_respuesta.php&tipo_respuesta=1" +
                "&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&numero_tarjeta=" + tarj);
            // A valid reply has exactly six space-separated tokens, and the third is the balance.
            // Example: "a b 1234.00 c d e" gives "1234". Any other shape gives "0".
            string[] arInfo = info.Split(' ');
            if (arInfo.Length == 6)
            {
                string pPts = arInfo[2].ToString();
                if (pPts.LastIndexOf('.') > 0) pPts = pPts.Substring(0, pPts.LastIndexOf('.'));
                return pPts;
            }
            else return "0";
        }

        private string ConsDatos()
        {
            string result = "";
            // consulta_cedula=0 asks the service to look up by card number, taken straight from
            // the box.
            string sParam = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1" +
                "&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=0&numero_tarjeta=" + txtTarjet.Text;

            string info = RequestPOST(varUrlPts + "consultar_informacion.php", sParam);
            info = info.Trim();
            // A reply starting with "<br>" is data. Anything else is taken as an error text, shown
            // to the cashier and logged.
            if (info.StartsWith("<br>"))
            {
                info = info.Replace("<br>", "*");
                // Item 0 is the empty text before the first "<br>". Items 1 and 2 are key=value
                // pairs whose values are joined with a space to form the customer name.
                string[] arInfo = info.Split('*');
                if (arInfo.Length > 1)
                {
                    // Keys are ignored and only the values after '=' are used, by position.
                    // Example: "<br>a=X<br>b=Y" becomes "*a=X*b=Y", which gives "X Y".
                    result = arInfo[1].ToString().Split('=').GetValue(1).ToString() + " " + arInfo[2].ToString().Split('=').GetValue(1).ToString();
                }
            }
            else
            {
                CApp.ShowMessage(info, "Tarjeta Cliente - Consulta Datos", true);
                // The log entry pairs the service page and error text with the request body sent.
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + info, sParam);
            }
            return result;
        }
        private string ConsDatosCed()
        {
            string result = "";
            // consulta_cedula=1 makes numero_tarjeta carry the document as the box shows it,
            // including the mask's dashes, for example 1-2345-6789.
            string sParam = "url_respuesta=" + varUrlPts + "prueba_respuesta_informacion.php&tipo_respuesta=1" +
                "&cod_empresa=" + varCodemprPts + "&cod_sucursal=" + varCodsucPts + "&consulta_cedula=1&numero_tarjeta=" + txtcedula.Text;
            string info = RequestPOST(varUrlPts + "consultar_informacion.php", sParam);
            info = info.Trim();
            if (info.StartsWith("<br>"))
            {
                info = info.Replace("<br>", "*");
                string[] arInfo = info.Split('*');
                if (arInfo.Length > 1)
                {
                    result = arInfo[1].ToString().Split('=').GetValue(1).ToString() + " " + arInfo[2].ToString().Split('=').GetValue(1).ToString();
                    // Item 16 holds the card number in the cédula reply, and it replaces the
                    // tarjeta field.
                    tarjeta = arInfo[16].ToString().Split('=').GetValue(1).ToString();
                }
            }
            else
            {
                // Same error handling as ConsDatos, under a different message title.
                CApp.ShowMessage(info, "Afiliación - Consulta Datos Cédula", true);
                BitacoraErrorWS("WS=" + varUrlPts + "consultar_informacion.php " + info, sParam);
            }
            return result;
        }
        /// <summary>
        /// The body is sent as given, so callers must pass it already form-encoded. Network and
        /// HTTP errors propagate to the caller, since nothing here catches them.
        /// </summary>
        private string RequestPOST(string URL, string PostData)
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create(URL);
            req.Method = "POST";
            // The body is encoded as UTF-8 bytes once, and those bytes give both the length and
            // the data written.
            byte[] sentData = System.Text.Encoding.UTF8.GetBytes(PostData);

            req.ContentType = "application/x-www-form-urlencoded";
            // The length must be the UTF-8 byte count, not the character count, or multibyte text
            // would be cut off.
            req.ContentLength = sentData.Length;

            Stream sendStream = req.GetRequestStream();
            sendStream.Write(sentData, 0, sentData.Length);//Send the data.
            sendStream.Close();//Close

            // The call blocks the UI thread, so the form does not respond until the service
            // replies.
            WebResponse res = req.GetResponse();

            sendStream = res.GetResponseStream();
            // StreamReader decodes the reply as UTF-8 by default unless a byte order mark says
            // otherwise.
            StreamReader sr = new StreamReader(sendStream);
            string resultstring = sr.ReadToEnd();

            sr.Close();
            sendStream.Close();
            res.Close();

            return resultstring;
        }
        /// <summary>
        /// The first row of C_PPTS holds the base URL, company code and branch code. Page names are
        /// appended straight to the URL, so it must end with its separator. An empty result throws
        /// at Rows[0].
        /// </summary>
        private void LlenarParametros()
        {
            QueryParams qPa = new QueryParams();
            DataSet DataSPTS=CApp.bll.getDataSet("PDV", "C_PPTS", qPa);
            object[] ReqObj = new object[3];
            // The array created above is replaced at once by the row's own values.
            ReqObj = DataSPTS.Tables[0].Rows[0].ItemArray;
            // The columns are read by position: URL, then company code, then branch code.
            varUrlPts = ReqObj[0].ToString();
            varCodemprPts = ReqObj[1].ToString();
            varCodsucPts = ReqObj[2].ToString();
        }
        /// <summary>
        /// Used by ConsDatos and ConsDatosCed whenever a web reply does not start with
        /// "&lt;br&gt;".
        /// </summary>
        private void BitacoraErrorWS(string pError, string pWServ)
        {
            // Only the first 300 characters of the request body are stored.
            if (pWServ.Length > 300) pWServ = pWServ.Substring(0, 300);
            QueryParams qPa = new QueryParams();
            // pError is stored in full. Only pWServ is cut to 300 characters.
            qPa.AddReplaceParam("pError", pError);
            qPa.AddReplaceParam("pWServ", pWServ);
            CApp.bll.ExecuteSql("WMS_P_BITAC_E_AFIL", qPa, "PDV");

        }

        /// <summary>
        /// Passports take free text, so the mask is removed. Cédula restores the 0-0000-0000
        /// format.
        /// </summary>
        private void rbtnmpasaport_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios are in the same group, so this handler also runs when the cédula radio
            // is chosen, and it restores the mask.
            if (rbtnmpasaport.Checked == true)
            {
                this.txtcedula.Mask = "";
            }
            else
            {
                this.txtcedula.Mask = "0-0000-0000";
            }
        }

        /// <summary>
        /// Only one of the two fields is meant to hold a value, so typing in one empties the other.
        /// </summary>
        private void txtTarjet_TextChanged(object sender, EventArgs e)
        {
            // This runs for changes made by code as well, such as the constructor's pre-fill and
            // the card swap in mConsDatosCedSinWeb.
            txtcedula.Text = "";
        }

        private void txtcedula_TextChanged(object sender, EventArgs e)
        {
            // Between this handler and txtTarjet_TextChanged, at most one of the two boxes keeps a
            // value after a user edit.
            txtTarjet.Text = "";
        }

        /// <summary>
        /// Enter in either field runs the same accept path as the button.
        /// </summary>
        private void txtcedula_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnTarjeta_Click(null, null);
            }
        }

      
        /// <summary>
        /// Standard disposal of designer components, followed by the base form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The cédula radio starts checked with mask 0-0000-0000, the card box
        /// accepts at most 21 characters, and the Enter keys, text changes, buttons and Load are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNumTarjeta));
            this.pnlModAfiliac = new DevExpress.XtraEditors.PanelControl();
            this.btnConsCed = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtcedula = new System.Windows.Forms.MaskedTextBox();
            this.rbtnmpasaport = new System.Windows.Forms.RadioButton();
            this.rbtnmcedula = new System.Windows.Forms.RadioButton();
            this.btnSalir = new DevExpress.XtraEditors.SimpleButton();
            this.label32 = new System.Windows.Forms.Label();
            this.txtTarjet = new System.Windows.Forms.TextBox();
            this.btnTarjeta = new DevExpress.XtraEditors.SimpleButton();
            this.pnCaption = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlModAfiliac)).BeginInit();
            this.pnlModAfiliac.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).BeginInit();
            this.pnCaption.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlModAfiliac
            // 
            this.pnlModAfiliac.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlModAfiliac.Controls.Add(this.btnConsCed);
            this.pnlModAfiliac.Controls.Add(this.groupBox3);
            this.pnlModAfiliac.Location = new System.Drawing.Point(0, 28);
            this.pnlModAfiliac.Name = "pnlModAfiliac";
            this.pnlModAfiliac.Size = new System.Drawing.Size(522, 221);
            this.pnlModAfiliac.TabIndex = 35;
            // 
            // btnConsCed
            // 
            this.btnConsCed.AllowFocus = false;
            this.btnConsCed.Appearance.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsCed.Appearance.Options.UseFont = true;
            this.btnConsCed.Appearance.Options.UseTextOptions = true;
            this.btnConsCed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnConsCed.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnConsCed.Image = RallaTor.Tienda.Properties.Resources.ec0046_24;
            this.btnConsCed.Location = new System.Drawing.Point(483, 20);
            this.btnConsCed.Name = "btnConsCed";
            this.btnConsCed.Size = new System.Drawing.Size(34, 35);
            this.btnConsCed.TabIndex = 52;
            this.btnConsCed.TabStop = false;
            this.btnConsCed.Text = "Consulta Información";
            this.btnConsCed.Click += new System.EventHandler(this.btnConsCed_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtcedula);
            this.groupBox3.Controls.Add(this.rbtnmpasaport);
            this.groupBox3.Controls.Add(this.rbtnmcedula);
            this.groupBox3.Controls.Add(this.btnSalir);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.txtTarjet);
            this.groupBox3.Controls.Add(this.btnTarjeta);
            this.groupBox3.Location = new System.Drawing.Point(12, 20);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(465, 164);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tarjeta del Cliente";
            // 
            // txtcedula
            // 
            this.txtcedula.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcedula.Location = new System.Drawing.Point(218, 58);
            this.txtcedula.Mask = "0-0000-0000";
            this.txtcedula.Name = "txtcedula";
            this.txtcedula.Size = new System.Drawing.Size(233, 29);
            this.txtcedula.TabIndex = 29;
            this.txtcedula.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcedula_KeyDown);
            this.txtcedula.TextChanged += new System.EventHandler(this.txtcedula_TextChanged);
            // 
            // rbtnmpasaport
            // 
            this.rbtnmpasaport.AutoSize = true;
            this.rbtnmpasaport.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnmpasaport.Location = new System.Drawing.Point(98, 59);
            this.rbtnmpasaport.Name = "rbtnmpasaport";
            this.rbtnmpasaport.Size = new System.Drawing.Size(115, 26);
            this.rbtnmpasaport.TabIndex = 31;
            this.rbtnmpasaport.Text = "Pasaporte";
            this.rbtnmpasaport.UseVisualStyleBackColor = true;
            this.rbtnmpasaport.CheckedChanged += new System.EventHandler(this.rbtnmpasaport_CheckedChanged);
            // 
            // rbtnmcedula
            // 
            this.rbtnmcedula.AutoSize = true;
            this.rbtnmcedula.Checked = true;
            this.rbtnmcedula.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnmcedula.Location = new System.Drawing.Point(6, 58);
            this.rbtnmcedula.Name = "rbtnmcedula";
            this.rbtnmcedula.Size = new System.Drawing.Size(88, 26);
            this.rbtnmcedula.TabIndex = 30;
            this.rbtnmcedula.TabStop = true;
            this.rbtnmcedula.Text = "Cédula";
            this.rbtnmcedula.UseVisualStyleBackColor = true;
            // 
            // btnSalir
            // 
            this.btnSalir.AllowFocus = false;
            this.btnSalir.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Appearance.Options.UseFont = true;
            this.btnSalir.Appearance.Options.UseTextOptions = true;
            this.btnSalir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnSalir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSalir.Image = RallaTor.Tienda.Properties.Resources.ni0072_32;
            this.btnSalir.Location = new System.Drawing.Point(250, 107);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(115, 42);
            this.btnSalir.TabIndex = 27;
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(57, 26);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(112, 22);
            this.label32.TabIndex = 26;
            this.label32.Text = "Tarjeta No. :";
            // 
            // txtTarjet
            // 
            this.txtTarjet.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTarjet.Location = new System.Drawing.Point(218, 22);
            this.txtTarjet.MaxLength = 21;
            this.txtTarjet.Name = "txtTarjet";
            this.txtTarjet.Size = new System.Drawing.Size(233, 29);
            this.txtTarjet.TabIndex = 23;
            this.txtTarjet.TextChanged += new System.EventHandler(this.txtTarjet_TextChanged);
            this.txtTarjet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarjet_KeyDown);
            // 
            // btnTarjeta
            // 
            this.btnTarjeta.AllowFocus = false;
            this.btnTarjeta.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTarjeta.Appearance.Options.UseFont = true;
            this.btnTarjeta.Appearance.Options.UseTextOptions = true;
            this.btnTarjeta.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnTarjeta.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnTarjeta.Image = ((System.Drawing.Image)(resources.GetObject("btnTarjeta.Image")));
            this.btnTarjeta.Location = new System.Drawing.Point(99, 107);
            this.btnTarjeta.Name = "btnTarjeta";
            this.btnTarjeta.Size = new System.Drawing.Size(115, 42);
            this.btnTarjeta.TabIndex = 22;
            this.btnTarjeta.TabStop = false;
            this.btnTarjeta.Text = "Aceptar";
            this.btnTarjeta.Click += new System.EventHandler(this.btnTarjeta_Click);
            // 
            // pnCaption
            // 
            this.pnCaption.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.pnCaption.Appearance.Options.UseBackColor = true;
            this.pnCaption.Controls.Add(this.label1);
            this.pnCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCaption.Location = new System.Drawing.Point(0, 0);
            this.pnCaption.Name = "pnCaption";
            this.pnCaption.Size = new System.Drawing.Size(522, 40);
            this.pnCaption.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(518, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "Puntos";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmNumTarjeta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 236);
            this.ControlBox = false;
            this.Controls.Add(this.pnCaption);
            this.Controls.Add(this.pnlModAfiliac);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNumTarjeta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmNumTarjeta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlModAfiliac)).EndInit();
            this.pnlModAfiliac.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnCaption)).EndInit();
            this.pnCaption.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
