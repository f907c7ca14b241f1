// Stand-in for the Zunify payment service that frmZunify reaches at the address of C_PZUNIFY: HTTP on
// 127.0.0.1, form-encoded POSTs carrying the merchant and its key, JSON answers. "estado" answers OK to the
// merchant it knows; "cobros" (documento, monto) opens a charge, PENDIENTE, and gives its id; "cobros/estado"
// (id) tells the charge's state: the customer's phone answers a pending charge at the first asking, and
// approves it when his wallet covers the amount (the wallet is charged and the charge gets its reference),
// else rejects it; "cobros/anular" (id) withdraws a charge still pending. Wallet and charges are in memory;
// a wrong merchant or key, or an unknown charge, is answered with the reason in "mensaje".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Zunify
{
    public class ZunifyHost
    {
        public class Cobro
        {
            public string Id, Documento, Estado, Referencia;
            public decimal Monto;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly HttpListener Listener = new HttpListener();
        private readonly string Comercio, Llave;
        private readonly List<Cobro> Cobros = new List<Cobro>();
        private readonly object Cerrojo = new object();
        private int Secuencia = 5100;

        /// <summary>What is left in the customer's wallet.</summary>
        public decimal Saldo { get; private set; }

        /// <param name="pPrefijo">the address it serves, e.g. http://127.0.0.1:8093/zunify/</param>
        public ZunifyHost(string pPrefijo, string pComercio, string pLlave, decimal pSaldo)
        {
            Listener.Prefixes.Add(pPrefijo.EndsWith("/") ? pPrefijo : pPrefijo + "/");
            Comercio = pComercio;
            Llave = pLlave;
            Saldo = pSaldo;
        }

        public List<Cobro> ObtenerCobros()
        {
            lock (Cerrojo) return new List<Cobro>(Cobros);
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
                    string ruta = ctx.Request.Url.AbsolutePath.TrimEnd('/');
                    string json;
                    lock (Cerrojo)
                    {
                        if (p["comercio"] != Comercio || p["llave"] != Llave)
                            json = Json("estado", "ERROR", "mensaje", "Comercio o llave inválidos");
                        else if (ruta.EndsWith("/cobros/estado")) json = Estado(p);
                        else if (ruta.EndsWith("/cobros/anular")) json = Anular(p);
                        else if (ruta.EndsWith("/cobros")) json = Cobrar(p);
                        else if (ruta.EndsWith("/estado")) json = Json("estado", "OK", "mensaje", "");
                        else json = Json("estado", "ERROR", "mensaje", "Operación desconocida");
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(json);
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.OutputStream.Close();
                }
                catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
            }
        }

        private string Cobrar(NameValueCollection p)
        {
            decimal monto;
            if (!decimal.TryParse(p["monto"], NumberStyles.Number, Inv, out monto) || monto <= 0)
                return Json("id", "", "mensaje", "Monto inválido");
            Cobro c = new Cobro { Id = "ZC" + (++Secuencia).ToString(Inv), Documento = p["documento"], Monto = monto, Estado = "PENDIENTE" };
            Cobros.Add(c);
            return Json("id", c.Id, "mensaje", "");
        }

        private string Estado(NameValueCollection p)
        {
            Cobro c = Cobros.Find(x => x.Id == p["id"]);
            if (c == null)
                return Json("estado", "RECHAZADO", "referencia", "", "mensaje", "Cobro desconocido");
            string mensaje = "";
            if (c.Estado == "PENDIENTE")
            {
                if (c.Monto <= Saldo)
                {
                    Saldo -= c.Monto;
                    c.Estado = "APROBADO";
                    c.Referencia = (++Secuencia).ToString(Inv);
                }
                else
                    c.Estado = "RECHAZADO";
            }
            if (c.Estado == "RECHAZADO")
                mensaje = "El cliente no tiene saldo suficiente en Zunify";
            else if (c.Estado == "ANULADO")
                mensaje = "El cobro fue anulado";
            return Json("estado", c.Estado, "referencia", c.Referencia ?? "", "mensaje", mensaje);
        }

        private string Anular(NameValueCollection p)
        {
            Cobro c = Cobros.Find(x => x.Id == p["id"]);
            if (c == null || c.Estado != "PENDIENTE")
                return Json("estado", c == null ? "ERROR" : c.Estado, "mensaje", "Solo se anula un cobro pendiente");
            c.Estado = "ANULADO";
            return Json("estado", "ANULADO", "mensaje", "");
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

        /// <summary>Zunify.exe URL MERCHANT KEY WALLET: serves until Enter is pressed.</summary>
        public static void Main(string[] args)
        {
            ZunifyHost h = new ZunifyHost(args.Length > 0 ? args[0] : "http://127.0.0.1:8093/zunify/",
                args.Length > 1 ? args[1] : "comercio", args.Length > 2 ? args[2] : "llave",
                args.Length > 3 ? decimal.Parse(args[3], Inv) : 100000m);
            h.Start();
            Console.WriteLine("Zunify listening");
            // Started in the background (input closed), it serves until it is stopped.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            h.Stop();
        }
    }
}
