// Stand-in for the phone top-up web service WS_RecargasH2HSkt that the client RallaTor.Tienda.WSQCARGA.ws_consultasocket
// calls (SOAP 1.1, document/literal, namespace http://tempuri.org/, at the address of the setting
// Tienda_WSQCARGA_ws_consultasocket, 127.0.0.1 here). It keeps in memory the top-ups it made, by the sequence number
// of the till's attempt, and answers verificatiempoaire from the request: a sequence it already holds answers that
// top-up again (no air time is credited twice); a new one is made, with estadorecarga "00" and its own authorization
// in detallerecarga, when the phone is a Costa Rica mobile (8 digits, starting with 6, 7 or 8), the operator is
// named and the amount is above zero; else 14 (not a mobile number), 12 (no operator) or 13 (amount). Demora holds
// every answer back (a host that is slow to answer).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace RecargasHost
{
    public class Servidor : IDisposable
    {
        public class Recarga
        {
            public string Secuencia, Telefono, Operador, Estado, Detalle;
            public decimal Monto;
        }

        private readonly HttpListener listener = new HttpListener();
        private int autorizacion = 100000;
        public readonly Dictionary<string, Recarga> Recargas = new Dictionary<string, Recarga>();
        public TimeSpan Demora = TimeSpan.Zero;

        public Servidor(int puerto)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            Thread t = new Thread(Atender) { IsBackground = true };
            t.Start();
        }

        public static void Main(string[] args)
        {
            // RecargasHost.exe PORT
            int puerto = args.Length > 0 ? int.Parse(args[0]) : 8202;
            using (new Servidor(puerto))
            {
                Console.WriteLine("WS_RecargasH2HSkt on 127.0.0.1:" + puerto);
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
                ThreadPool.QueueUserWorkItem(_ => Responder(ctx));
            }
        }

        private void Responder(HttpListenerContext ctx)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    doc.LoadXml(r.ReadToEnd());
                if (doc.GetElementsByTagName("verificatiempoaire", "http://tempuri.org/").Count == 0)
                    throw new InvalidOperationException("Operación desconocida");
                Recarga rec = Verificar(Campo(doc, "telefono"), Campo(doc, "monto"), Campo(doc, "operador"), Campo(doc, "secuencia"));
                if (Demora > TimeSpan.Zero)
                    Thread.Sleep(Demora);
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                    + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<verificatiempoaireResponse xmlns=\"http://tempuri.org/\"><verificatiempoaireResult>"
                    + "<detallerecarga>" + SecurityElement.Escape(rec.Detalle) + "</detallerecarga>"
                    + "<estadorecarga>" + rec.Estado + "</estadorecarga>"
                    + "</verificatiempoaireResult></verificatiempoaireResponse></soap:Body></soap:Envelope>";
                byte[] bytes = Encoding.UTF8.GetBytes(xml);
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {
                // The caller may have gone (it stopped waiting) or the server closed: nothing to answer then.
                try
                {
                    ctx.Response.StatusCode = 500;
                    byte[] bytes = Encoding.UTF8.GetBytes(ex.Message);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                catch { }
            }
            try { ctx.Response.Close(); } catch { }
        }

        private static string Campo(XmlDocument doc, string nombre)
        {
            XmlNodeList l = doc.GetElementsByTagName(nombre, "http://tempuri.org/");
            return l.Count > 0 ? l[0].InnerText.Trim() : string.Empty;
        }

        private Recarga Verificar(string telefono, string monto, string operador, string secuencia)
        {
            lock (Recargas)
            {
                Recarga rec;
                if (secuencia != string.Empty && Recargas.TryGetValue(secuencia, out rec))
                    return rec;
                decimal valor;
                decimal.TryParse(monto, NumberStyles.Number, CultureInfo.InvariantCulture, out valor);
                rec = new Recarga { Secuencia = secuencia, Telefono = telefono, Operador = operador, Monto = valor };
                long n;
                if (telefono.Length != 8 || !long.TryParse(telefono, out n) || "678".IndexOf(telefono[0]) < 0)
                { rec.Estado = "14"; rec.Detalle = "Número no es un celular prepago"; }
                else if (operador == string.Empty)
                { rec.Estado = "12"; rec.Detalle = "Operador no indicado"; }
                else if (valor <= 0)
                { rec.Estado = "13"; rec.Detalle = "Monto inválido"; }
                else
                { rec.Estado = "00"; rec.Detalle = "AUT" + (++autorizacion); }
                if (secuencia != string.Empty)
                    Recargas[secuencia] = rec;
                return rec;
            }
        }
    }
}
