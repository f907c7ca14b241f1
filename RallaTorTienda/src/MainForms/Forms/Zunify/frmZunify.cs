/*
 * Charges the amount on the Zunify control through an HTTP service and, once the customer
 * approves, records it as a payment on that control. The caller is expected to run TestAPI before
 * showing the form, because only TestAPI loads the service address and credentials that every
 * later request uses. Load then creates the charge and keeps its id in cobro. A 3-second timer
 * polls the charge's state until it is approved or rejected. Closing the form in any other way
 * withdraws a charge still pending, and the flag terminado tells FormClosing whether that is
 * needed.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RallaTor.GUI;
using RallaTor.Tienda.MainForms.Controls;
using RallaTor.Utils;

namespace RallaTor.Tienda.MainForms.Forms.Zunify
{
    /// <summary>
    /// A Zunify payment of the amount in the Zunify control for the order's document. The Zunify
    /// service (C_PZUNIFY: URL, merchant, key) is asked for a charge, which the customer approves on
    /// his phone; the form follows its state and, once approved, adds the payment through the control
    /// with the charge's reference. Its answers are JSON objects: a charge { "id", "mensaje" }, a state
    /// { "estado": PENDIENTE, APROBADO or RECHAZADO, "referencia", "mensaje" }.
    /// </summary>
    public partial class frmZunify : Form
    {
        private readonly ctlZunify control;
        private readonly string documento;
        private readonly decimal monto;
        /// <summary>
        /// Base address from C_PZUNIFY; request paths such as "estado" and "cobros/estado" are
        /// appended to it exactly as they are, with no separator added.
        /// </summary>
        private string url = "";
        private string comercio = "";
        private string llave = "";
        /// <summary>
        /// Id of the charge created in Load; it stays empty when no charge exists, which tells
        /// FormClosing there is nothing to withdraw.
        /// </summary>
        private string cobro = "";
        /// <summary>
        /// Set once the charge is settled or abandoned by the form itself, so FormClosing does not
        /// send a withdrawal for it; it is never reset.
        /// </summary>
        private bool terminado;

        public frmZunify(ctlZunify pControl, string pDocumento)
        {
            InitializeComponent();
            control = pControl;
            documento = pDocumento;
            // A null amount becomes 0, which TestAPI then rejects.
            monto = Convert.ToDecimal(Helpers.Nvl(pControl.rowMONTO.Properties.Value, 0));
        }

        /// <summary>
        /// Reads the first row of C_PZUNIFY by column position (URL, merchant, key), and fails when
        /// there is no row or the URL is empty.
        /// </summary>
        private bool LlenarParametros()
        {
            DataSet ds = CApp.bll.getDataSet("PDV", "C_PZUNIFY", new QueryParams());
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return false;
            object[] datos = ds.Tables[0].Rows[0].ItemArray;
            url = Helpers.ObjToStr(datos[0]);
            comercio = Helpers.ObjToStr(datos[1]);
            llave = Helpers.ObjToStr(datos[2]);
            return url != "";
        }

        /// <summary>
        /// Posts form-encoded data with a 30-second timeout and returns the response body; network
        /// and HTTP errors surface as exceptions that every caller catches.
        /// </summary>
        private static string Enviar(string pUrl, string pDatos)
        {
            WebRequest req = WebRequest.Create(pUrl);
            req.Method = "POST";
            req.Timeout = 30000;
            byte[] bytes = Encoding.UTF8.GetBytes(pDatos);
            req.ContentType = "application/x-www-form-urlencoded";
            req.ContentLength = bytes.Length;
            using (Stream os = req.GetRequestStream())
                os.Write(bytes, 0, bytes.Length);
            using (WebResponse response = req.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                return sr.ReadToEnd();
        }

        private string Credenciales()
        {
            // Every request starts with the escaped credentials, and callers append their other
            // fields with "&".
            return "comercio=" + Uri.EscapeDataString(comercio) + "&llave=" + Uri.EscapeDataString(llave);
        }

        /// <summary>Whether the Zunify service answers; tells the cashier when it does not.</summary>
        public bool TestAPI()
        {
            // Checked before any network call, so an amount of zero never reaches the service.
            if (monto <= 0)
            {
                CApp.ShowMessage("El monto a pagar debe ser mayor a cero", "Zunify", true);
                return false;
            }
            try
            {
                if (LlenarParametros())
                {
                    // Any failure here, whether a network error, a body that isn't JSON, or a
                    // state other than "OK", falls through to the same unavailable message.
                    JObject estado = JObject.Parse(Enviar(url + "estado", Credenciales()));
                    if (Helpers.ObjToStr((string)estado["estado"]) == "OK")
                        return true;
                }
            }
            catch (Exception)
            {
            }
            CApp.ShowMessage("El servicio de Zunify no está disponible", "Zunify", true);
            return false;
        }

        private void frmZunify_Load(object sender, EventArgs e)
        {
            lblMontoValor.Text = monto.ToString("n2");
            try
            {
                // The amount is sent in invariant culture, so 1250.5 travels as "1250.5" even
                // where the local decimal separator is a comma.
                JObject respuesta = JObject.Parse(Enviar(url + "cobros", Credenciales() + "&documento=" + Uri.EscapeDataString(documento)
                    + "&monto=" + monto.ToString(CultureInfo.InvariantCulture)));
                cobro = Helpers.ObjToStr((string)respuesta["id"]);
                // An empty id means the service refused the charge, and its mensaje is shown.
                if (cobro == "")
                {
                    Terminar(Helpers.ObjToStr((string)respuesta["mensaje"]));
                    return;
                }
                lblEstado.Text = "Esperando la aprobación del cliente...";
                tmrEstado.Start();
            }
            catch (Exception ex)
            {
                Terminar(ex.Message);
            }
        }

        private void tmrEstado_Tick(object sender, EventArgs e)
        {
            // The timer stays stopped while the request runs and is restarted only for a charge
            // still pending, so each poll is timed from the end of the previous one.
            tmrEstado.Stop();
            try
            {
                JObject respuesta = JObject.Parse(Enviar(url + "cobros/estado", Credenciales() + "&id=" + Uri.EscapeDataString(cobro)));
                switch (Helpers.ObjToStr((string)respuesta["estado"]))
                {
                    case "APROBADO":
                        // Set before Close so FormClosing does not withdraw the approved charge;
                        // the payment is added to the control after the form has closed.
                        terminado = true;
                        Close();
                        control.AgregarPago(null, monto, Helpers.ObjToStr((string)respuesta["referencia"]));
                        return;
                    case "RECHAZADO":
                        Terminar(Helpers.ObjToStr((string)respuesta["mensaje"]));
                        return;
                }
                // Any other state, including PENDIENTE or a missing one, means polling again.
                tmrEstado.Start();
            }
            catch (Exception ex)
            {
                Terminar(ex.Message);
            }
        }

        private void Terminar(string mensaje)
        {
            // Set before Close so the failed or refused charge is not sent for withdrawal.
            terminado = true;
            tmrEstado.Stop();
            CApp.ShowMessage(mensaje == "" ? "El pago con Zunify no fue aprobado" : mensaje, "Zunify", true);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancelling only closes the form; FormClosing withdraws a charge still pending.
            Close();
        }

        /// <summary>A charge still waiting is withdrawn when the form closes.</summary>
        private void frmZunify_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrEstado.Stop();
            if (!terminado && cobro != "")
            {
                try
                {
                    Enviar(url + "cobros/anular", Credenciales() + "&id=" + Uri.EscapeDataString(cobro));
                }
                catch (Exception ex)
                {
                    // A failed withdrawal is reported, but the form still closes.
                    CApp.ShowMessage(ex.Message, "Zunify", true);
                }
            }
            // Marks the form finished so a repeated close does not send the withdrawal again.
            terminado = true;
        }

        private void frmZunify_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnCancelar_Click(null, null);
        }
    }
}
