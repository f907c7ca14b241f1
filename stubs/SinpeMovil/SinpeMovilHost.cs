// Stand-in for the SINPE Móvil service of the store's bank that frmPayments reaches at the address of
// C_PSINPE (mObtenerTokenSinpe, mVincular_Pago_Sinpe): HTTP on 127.0.0.1, form-encoded POSTs, JSON answers.
// It holds the SINPE Móvil transfers the store's number has received (payer's identification, amount, the
// bank's reference), in memory. "token" (usuario, clave, documento) gives a token for the document when the
// store's user and password are right, else an empty token and the reason; "vincular" (token, id, cedula,
// monto, documento) links one transfer of that payer for that amount, not yet linked, to the document the
// token was given for: "00" and the transfer's reference, or "01" with the reason (no such transfer, a token
// unknown or of another document).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace SinpeMovil
{
    public class SinpeMovilHost
    {
        public class Transferencia
        {
            public string Referencia, Cedula, Documento;
            public decimal Monto;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly HttpListener Listener = new HttpListener();
        private readonly string Usuario, Clave;
        private readonly List<Transferencia> Transferencias = new List<Transferencia>();
        private readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        private readonly object Cerrojo = new object();
        private int Secuencia = 880000;

        /// <param name="pPrefijo">the address it serves, e.g. http://127.0.0.1:8092/sinpe/</param>
        public SinpeMovilHost(string pPrefijo, string pUsuario, string pClave)
        {
            Listener.Prefixes.Add(pPrefijo.EndsWith("/") ? pPrefijo : pPrefijo + "/");
            Usuario = pUsuario;
            Clave = pClave;
        }

        /// <summary>A transfer received from the payer; returns the bank's reference of it.</summary>
        public string Recibir(string pCedula, decimal pMonto)
        {
            lock (Cerrojo)
            {
                Transferencia t = new Transferencia { Referencia = "SM" + (++Secuencia).ToString(Inv), Cedula = pCedula, Monto = pMonto };
                Transferencias.Add(t);
                return t.Referencia;
            }
        }

        /// <summary>The document a transfer was linked to (null while it is not).</summary>
        public string Documento(string pReferencia)
        {
            lock (Cerrojo)
            {
                Transferencia t = Transferencias.Find(x => x.Referencia == pReferencia);
                return t == null ? null : t.Documento;
            }
        }

        public void Start()
        {
            Listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            try { Listener.Stop(); Listener.Close(); } catch (Exception) { }
        }

        private void Atender()
        {
            while (Listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = Listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string cuerpo;
                    using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        cuerpo = sr.ReadToEnd();
                    NameValueCollection p = Formulario(cuerpo);
                    string operacion = ctx.Request.Url.AbsolutePath.TrimEnd('/');
                    operacion = operacion.Substring(operacion.LastIndexOf('/') + 1);
                    string json;
                    int estado = 200;
                    lock (Cerrojo)
                    {
                        if (operacion == "token") json = Token(p);
                        else if (operacion == "vincular") json = Vincular(p);
                        else { estado = 404; json = Json("codigo", "99", "mensaje", "Operación desconocida: " + operacion); }
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(json);
                    ctx.Response.StatusCode = estado;
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.OutputStream.Close();
                }
                catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
            }
        }

        private string Token(NameValueCollection p)
        {
            if (p["usuario"] != Usuario || p["clave"] != Clave)
                return Json("token", "", "mensaje", "Usuario o clave del comercio inválidos");
            if (string.IsNullOrEmpty(p["documento"]))
                return Json("token", "", "mensaje", "Falta el documento");
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = p["documento"];
            return Json("token", token, "mensaje", "");
        }

        private string Vincular(NameValueCollection p)
        {
            string documento;
            if (p["token"] == null || !Tokens.TryGetValue(p["token"], out documento))
                return Json("codigo", "01", "mensaje", "Token inválido");
            decimal monto;
            if (!decimal.TryParse(p["monto"], NumberStyles.Number, Inv, out monto))
                return Json("codigo", "01", "mensaje", "Monto inválido");
            Tokens.Remove(p["token"]);
            Transferencia t = Transferencias.Find(x => x.Documento == null && x.Cedula == p["cedula"] && x.Monto == monto);
            if (t == null)
                return Json("codigo", "01", "mensaje", "No hay una transferencia SINPE Móvil de " + p["cedula"] + " por " + monto.ToString("n2", Inv) + " sin vincular");
            t.Documento = p["documento"];
            return Json("codigo", "00", "mensaje", "Transferencia vinculada", "referencia", t.Referencia);
        }

        /// <summary>The fields of a form-encoded body.</summary>
        private static NameValueCollection Formulario(string cuerpo)
        {
            NameValueCollection p = new NameValueCollection();
            foreach (string par in cuerpo.Split('&'))
            {
                if (par == "") continue;
                int i = par.IndexOf('=');
                string nombre = i < 0 ? par : par.Substring(0, i);
                string valor = i < 0 ? "" : par.Substring(i + 1);
                p[Uri.UnescapeDataString(nombre.Replace('+', ' '))] = Uri.UnescapeDataString(valor.Replace('+', ' '));
            }
            return p;
        }

        private static string Json(params string[] pares)
        {
            StringBuilder sb = new StringBuilder("{");
            for (int i = 0; i < pares.Length; i += 2)
                sb.Append(i == 0 ? "" : ",").Append('"').Append(pares[i]).Append("\":\"").Append(pares[i + 1].Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
            return sb.Append('}').ToString();
        }

        /// <summary>SinpeMovil.exe URL USER PASSWORD [cedula:monto ...]: serves until Enter is pressed.</summary>
        public static void Main(string[] args)
        {
            SinpeMovilHost h = new SinpeMovilHost(args.Length > 0 ? args[0] : "http://127.0.0.1:8092/sinpe/",
                args.Length > 1 ? args[1] : "sinpe", args.Length > 2 ? args[2] : "sinpe");
            for (int i = 3; i < args.Length; i++)
            {
                string[] t = args[i].Split(':');
                Console.WriteLine(h.Recibir(t[0], decimal.Parse(t[1], Inv)));
            }
            h.Start();
            Console.WriteLine("SINPE Móvil listening");
            // Started in the background (input closed), it serves until it is stopped.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            h.Stop();
        }
    }
}
