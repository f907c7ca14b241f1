// Stand-in for the Nicaragua top-up web service that the client RallaTor.Tienda.LanmeTia.WSgenericRT calls
// (SOAP 1.1, RPC/encoded, namespace urn:WSgenericRT, at the address of the setting Tienda_LanmeTia_WSgenericRT,
// 127.0.0.1 here). It keeps in memory the store's account (one user code and access key, with a balance in
// dollars) and the top-ups it made, and answers the four operations from the request:
//   GetExisteUser        Value true when the user code and access key are the account's;
//   GetExisteSubscriptor Value true for a known user and a Nicaragua number (505 and 8 digits);
//   GetSaldo             Value the account's balance (0 for an unknown user);
//   SendRecharge         CodState "0" with its own transaction number when the top-up is made (the balance goes
//                        down by the amount), else 1 unknown user or key, 2 not a Nicaragua number, 3 amount not
//                        above zero, 4 balance below the amount.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace LanmeTiaHost
{
    public class Servidor : IDisposable
    {
        public class Recarga
        {
            public string NumberTrans, NumberPhoneTarget, NumberPhoneSource, IDAccountBranch;
            public int Amount;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly string usuario, clave;
        private decimal saldo;
        private int secuencia;
        public readonly List<Recarga> Recargas = new List<Recarga>();

        public Servidor(int puerto, string usuario, string clave, decimal saldo)
        {
            this.usuario = usuario;
            this.clave = clave;
            this.saldo = saldo;
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            Thread t = new Thread(Atender) { IsBackground = true };
            t.Start();
        }

        public decimal Saldo
        {
            get { lock (Recargas) return saldo; }
        }

        public static void Main(string[] args)
        {
            // LanmeTiaHost.exe PORT USER KEY BALANCE
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8209;
            using (new Servidor(puerto, args.Length > 1 ? args[1] : "TIENDA01", args.Length > 2 ? args[2] : "clave",
                args.Length > 3 ? decimal.Parse(args[3], CultureInfo.InvariantCulture) : 1000m))
            {
                Console.WriteLine("WSgenericRT on 127.0.0.1:" + puerto);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                try
                {
                    XmlDocument doc = new XmlDocument();
                    using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        doc.LoadXml(r.ReadToEnd());
                    XmlNode body = doc.DocumentElement.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0];
                    XmlElement metodo = null;
                    foreach (XmlNode n in body.ChildNodes)
                        if (n is XmlElement) { metodo = (XmlElement)n; break; }
                    string respuesta = Responder(metodo.LocalName, doc);
                    byte[] bytes = Encoding.UTF8.GetBytes(respuesta);
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Any failure, including an unknown operation or a request that is not
                        // XML, is answered here with HTTP 500 and only the exception's message as
                        // plain text; that differs from a SOAP 1.1 service, which answers a
                        // failure with a soap:Fault element inside a SOAP envelope.
                        ctx.Response.StatusCode = 500;
                        byte[] bytes = Encoding.UTF8.GetBytes(ex.Message);
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                    catch { }
                }
                try { ctx.Response.Close(); } catch { }
            }
        }

        /// <summary>The value of the request's field of this name (RPC/encoded: the fields stand inline or in a referenced element).</summary>
        private static string Campo(XmlDocument doc, string nombre)
        {
            foreach (XmlNode n in doc.GetElementsByTagName("*"))
                if (n.LocalName == nombre)
                    return n.InnerText.Trim();
            return string.Empty;
        }

        private static bool Nicaragua(string numero)
        {
            if (numero.Length != 11 || !numero.StartsWith("505"))
                return false;
            foreach (char c in numero)
                if (!char.IsDigit(c)) return false;
            return true;
        }

        private string Responder(string metodo, XmlDocument doc)
        {
            bool cliente = Campo(doc, "UserCode") == usuario && Campo(doc, "UserAccessKey") == clave;
            lock (Recargas)
            {
                switch (metodo)
                {
                    case "GetExisteUser":
                        return Sobre(metodo, "ExisteUserRes", Valor("Value", "boolean", cliente ? "true" : "false"));
                    case "GetExisteSubscriptor":
                        return Sobre(metodo, "ExisteSubscriptorRes", Valor("Value", "boolean", cliente && Nicaragua(Campo(doc, "NumberPhone")) ? "true" : "false"));
                    case "GetSaldo":
                        return Sobre(metodo, "SaldoRes", Valor("Value", "decimal", (cliente ? saldo : 0m).ToString(CultureInfo.InvariantCulture)));
                    case "SendRecharge":
                        string destino = Campo(doc, "NumberPhoneTarget");
                        int monto;
                        int.TryParse(Campo(doc, "Amount"), NumberStyles.Integer, CultureInfo.InvariantCulture, out monto);
                        string estado, transaccion = string.Empty;
                        if (!cliente) estado = "1";
                        else if (!Nicaragua(destino)) estado = "2";
                        else if (monto <= 0) estado = "3";
                        else if (monto > saldo) estado = "4";
                        else
                        {
                            estado = "0";
                            saldo -= monto;
                            transaccion = "NI" + (++secuencia).ToString("D8");
                            Recargas.Add(new Recarga
                            {
                                NumberTrans = transaccion, NumberPhoneTarget = destino, NumberPhoneSource = Campo(doc, "NumberPhoneSource"),
                                IDAccountBranch = Campo(doc, "IDAccountBranch"), Amount = monto
                            });
                        }
                        return Sobre(metodo, "RechargeRes", Valor("CodState", "string", estado) + Valor("NumberTrans", "string", transaccion)
                            + Valor("NumberPhoneTarget", "string", destino));
                    default:
                        throw new InvalidOperationException("Operación desconocida " + metodo);
                }
            }
        }

        private static string Valor(string nombre, string tipo, string valor)
        {
            return "<" + nombre + " xsi:type=\"xsd:" + tipo + "\">" + SecurityElement.Escape(valor) + "</" + nombre + ">";
        }

        private static string Sobre(string metodo, string tipo, string campos)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:soapenc=\"http://schemas.xmlsoap.org/soap/encoding/\""
                + " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:tns=\"urn:WSgenericRT\">"
                + "<soap:Body soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">"
                + "<tns:" + metodo + "Response><return xsi:type=\"tns:" + tipo + "\">" + campos + "</return></tns:" + metodo + "Response>"
                + "</soap:Body></soap:Envelope>";
        }
    }
}
