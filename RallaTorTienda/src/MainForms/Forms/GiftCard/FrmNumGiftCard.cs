/*
 * Reads a gift card number, asks the points service for its balance and hands card and balance
 * back through tarj and saldo. Load reads the service URL and company code first. Then the consult
 * button, or Enter, posts the card through ConsultarSaldo and RequestPOST. An accepted reply
 * stores both values and closes with OK; leaving by button or Esc clears them and closes with
 * Cancel.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using RallaTor.GUI;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.GiftCard
{
    /// <summary>
    /// Reads the gift card a sale is paid with and asks the points and gift card service (C_PPTS) for
    /// its balance. The caller reads tarj and saldo ("0" when the card was not accepted).
    /// </summary>
    public partial class FrmNumGiftCard : Form
    {
        /// <summary>
        /// These are the base URL and company code, columns 0 and 1 of the first C_PPTS row. Every
        /// request is built from them, so Load must have run before any query.
        /// </summary>
        private string varUrlPts;
        private string varCodemprPts;

        public string tarj = "";
        public string saldo = "0";

        public FrmNumGiftCard()
        {
            InitializeComponent();
        }

        private void FrmNumGiftCard_Load(object sender, EventArgs e)
        {
            tarj = "";
            saldo = "0";
            // Rows[0] needs at least one row in the result; an empty result throws here.
            DataSet ds = CApp.bll.getDataSet("PDV", "C_PPTS", new QueryParams());
            object[] datos = ds.Tables[0].Rows[0].ItemArray;
            varUrlPts = datos[0].ToString();
            varCodemprPts = datos[1].ToString();
            txtTarjeta.Focus();
        }

        /// <summary>
        /// The balance of the card: a reply of at least five words whose fourth is "10" carries the
        /// balance in its third (decimals cut off); any other reply means the card was not accepted.
        /// </summary>
        private string ConsultarSaldo(string tarjeta)
        {
            string reply = RequestPOST(varUrlPts + "consultar_tarjeta_regalo.inc.php", "url_respuesta=" + varUrlPts + "prueba_respuesta.php" +
                "&tipo_respuesta=1&cod_empresa=" + varCodemprPts + "&numero_tarjeta=" + tarjeta);
            string[] words = reply.Trim().Split(' ');
            if (words.Length > 4 && words[3] == "10")
            {
                string balance = words[2];
                // The check is LastIndexOf > 0, so a value starting with a dot is left alone:
                // "25000.75" becomes "25000", while ".75" is returned unchanged.
                if (balance.LastIndexOf('.') > 0)
                    balance = balance.Substring(0, balance.LastIndexOf('.'));
                return balance;
            }
            // The raw reply is shown as the reason the card was refused. The empty return tells
            // btnConsultar_Click to keep the form open.
            CApp.ShowMessage(reply, "Gift Card", true);
            return "";
        }

        private string RequestPOST(string URL, string PostData)
        {
            WebRequest req = WebRequest.Create(URL);
            req.Method = "POST";
            byte[] bytes = Encoding.UTF8.GetBytes(PostData);
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = bytes.Length;
            // ContentLength is set before the request stream opens. The body is fully written and
            // its stream closed before the response is read.
            using (Stream os = req.GetRequestStream())
                os.Write(bytes, 0, bytes.Length);
            using (WebResponse response = req.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                return sr.ReadToEnd();
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            string tarjeta = Helpers.ObjToStr(txtTarjeta.EditValue).Trim();
            if (tarjeta == "")
            {
                CApp.ShowMessage("Ingrese el número de la tarjeta", "Gift Card", true);
                return;
            }
            try
            {
                string balance = ConsultarSaldo(tarjeta);
                if (balance == "")
                    return;
                tarj = tarjeta;
                saldo = balance;
                // The balance is parsed with the current culture and shown with two decimals. For
                // example, "25000" is shown as 25,000.00 under a culture that groups with commas.
                lblSaldo.Text = "Saldo: " + Convert.ToDecimal(balance).ToString("n2");
                // On a modal form, setting DialogResult also closes it.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CApp.ShowMessage(ex.Message, "Gift Card", true);
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            tarj = "";
            saldo = "0";
            DialogResult = DialogResult.Cancel;
        }

        private void txtTarjeta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // Enter runs the same check as the button. Handled keeps the key from reaching the
                // text box.
                btnConsultar_Click(null, null);
            }
        }

        private void FrmNumGiftCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnSalir_Click(null, null);
        }
    }
}
