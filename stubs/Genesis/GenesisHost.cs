// Stand-in for the Genesis web service of the CrediCuotas credit (the SOAP service behind the client
// RallaTor.Tienda.wsGenesis.Service, namespace http://tempuri.org/). It listens on 127.0.0.1 over HTTP and
// answers the three methods the program calls, as its callers read them: ConsultaSaldo (frmNumTarjeta,
// Pelrotra.mObtener_Saldo), RealizaCompra (frmPayments, CrediCuotas payment) and AnulaCompra (FrmMarchamos'
// void). Each answer is the method's Result element holding a "resultado" element with one "datos" element
// (no namespace) whose children are the fields the callers pick: the error code (1 = the request was
// processed), the state code (ConsultaSaldo 3 = balance given, RealizaCompra/AnulaCompra 1 = done) with its
// description, and the figures. It keeps the accounts (id, name, available credit) and the purchases in
// memory: a purchase lowers the account's available credit and gets its own transaction number; a void of a
// purchase it holds gives the amount back. Purchases and voids need the user and password given at start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Genesis
{
    public class GenesisHost
    {
        public class Cuenta
        {
            public string Cedula, Nombre;
            public decimal Disponible;
        }

        public class Compra
        {
            public string Id, Cedula, Sucursal, Caja, Jornada, Fecha;
            public decimal Monto;
            public bool Anulada;
        }

        private const string Tns = "http://tempuri.org/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private readonly HttpListener Listener = new HttpListener();
        private readonly Dictionary<string, Cuenta> Cuentas = new Dictionary<string, Cuenta>();
        private readonly List<Compra> Compras = new List<Compra>();
        private readonly string Usuario, Clave;
        private int Secuencia = 7000;
        private readonly object Cerrojo = new object();

        public int Port { get; private set; }

        /// <summary>Raised with the method's name as each request arrives, before it is answered.</summary>
        public event Action<string> Solicitud;

        /// <param name="Port">port on 127.0.0.1</param>
        /// <param name="pUsuario">the service user (usrg) that purchases and voids must give</param>
        /// <param name="pClave">its password (pwdg)</param>
        public GenesisHost(int pPort, string pUsuario, string pClave)
        {
            Port = pPort;
            Usuario = pUsuario;
            Clave = pClave;
            Listener.Prefixes.Add("http://127.0.0.1:" + pPort + "/");
        }

        public void AgregarCuenta(string pCedula, string pNombre, decimal pDisponible)
        {
            lock (Cerrojo)
                Cuentas[pCedula] = new Cuenta { Cedula = pCedula, Nombre = pNombre, Disponible = pDisponible };
        }

        public Cuenta ObtenerCuenta(string pCedula)
        {
            lock (Cerrojo)
            {
                Cuenta c;
                return Cuentas.TryGetValue(pCedula, out c) ? c : null;
            }
        }

        public List<Compra> ObtenerCompras()
        {
            lock (Cerrojo) return new List<Compra>(Compras);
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
                try { Responder(ctx); }
                catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
            }
        }

        private void Responder(HttpListenerContext ctx)
        {
            XmlDocument pedido = new XmlDocument();
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                pedido.LoadXml(sr.ReadToEnd());
            XmlNamespaceManager nsm = new XmlNamespaceManager(pedido.NameTable);
            nsm.AddNamespace("s", SoapNs);
            XmlElement metodo = pedido.SelectSingleNode("/s:Envelope/s:Body/*", nsm) as XmlElement;
            Dictionary<string, string> p = new Dictionary<string, string>();
            if (metodo != null)
                foreach (XmlNode n in metodo.ChildNodes)
                    if (n is XmlElement) p[n.LocalName] = n.InnerText.Trim();

            string nombre = metodo == null ? "" : metodo.LocalName;
            Action<string> aviso = Solicitud;
            if (aviso != null)
                aviso(nombre);
            List<KeyValuePair<string, string>> datos;
            lock (Cerrojo)
            {
                switch (nombre)
                {
                    case "ConsultaSaldo": datos = ConsultaSaldo(p); break;
                    case "RealizaCompra": datos = RealizaCompra(p); break;
                    case "AnulaCompra": datos = AnulaCompra(p); break;
                    default: datos = null; break;
                }
            }

            string cuerpo;
            int estado = 200;
            if (datos == null)
            {
                estado = 500;
                cuerpo = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Método desconocido: "
                    + SecurityElement(nombre) + "</faultstring></soap:Fault>";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<" + nombre + "Response xmlns=\"" + Tns + "\"><" + nombre + "Result><resultado xmlns=\"\"><datos>");
                foreach (KeyValuePair<string, string> kv in datos)
                    sb.Append("<" + kv.Key + ">" + SecurityElement(kv.Value) + "</" + kv.Key + ">");
                sb.Append("</datos></resultado></" + nombre + "Result></" + nombre + "Response>");
                cuerpo = sb.ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\""
                + SoapNs + "\"><soap:Body>" + cuerpo + "</soap:Body></soap:Envelope>");
            ctx.Response.StatusCode = estado;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.OutputStream.Close();
        }

        private static string SecurityElement(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        private static string Valor(Dictionary<string, string> p, string k)
        {
            string v;
            return p.TryGetValue(k, out v) ? v : "";
        }

        private static bool Monto(string s, out decimal m)
        {
            return decimal.TryParse((s ?? "").Replace(",", "."), NumberStyles.Number, Inv, out m);
        }

        private static string Texto(decimal m)
        {
            return m.ToString("0.00", Inv);
        }

        private static void Agregar(List<KeyValuePair<string, string>> l, string k, string v)
        {
            l.Add(new KeyValuePair<string, string>(k, v));
        }

        // ConsultaSaldo(id_cliente, valor_compra, comercio, terminal): the account's available credit, what
        // would be left after the purchase and the monthly instalment of it over six months.
        private List<KeyValuePair<string, string>> ConsultaSaldo(Dictionary<string, string> p)
        {
            List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
            decimal valor;
            string cedula = Valor(p, "id_cliente");
            if (cedula == "" || !Monto(Valor(p, "valor_compra"), out valor) || valor < 0)
            {
                Agregar(r, "err_cod_est", "0");
                Agregar(r, "err_descripcion", "Parámetros inválidos: identificación y monto de compra");
                return r;
            }
            Agregar(r, "err_cod_est", "1");
            Agregar(r, "err_descripcion", "");
            Cuenta c;
            if (!Cuentas.TryGetValue(cedula, out c))
            {
                Agregar(r, "cod_estado", "2");
                Agregar(r, "desc_estado", "Cliente no registrado en CrediCuotas");
                return r;
            }
            Agregar(r, "cod_estado", "3");
            Agregar(r, "desc_estado", "Consulta exitosa");
            Agregar(r, "per_cedula", c.Cedula);
            Agregar(r, "per_nombre", c.Nombre);
            Agregar(r, "per_saldo_disp", Texto(c.Disponible));
            Agregar(r, "per_saldo_post", Texto(c.Disponible - valor));
            Agregar(r, "per_cuota_tmp", Texto(Math.Round(valor / 6m, 2)));
            return r;
        }

        // RealizaCompra(sucursal, usuario, caja, jornada, id_cliente, valor_compra, fecha, usrg, pwdg): charges
        // the purchase to the account when the service user is right and the credit covers it.
        private List<KeyValuePair<string, string>> RealizaCompra(Dictionary<string, string> p)
        {
            List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
            decimal valor;
            string cedula = Valor(p, "id_cliente");
            if (Valor(p, "usrg") != Usuario || Valor(p, "pwdg") != Clave)
            {
                Agregar(r, "err_cod_estado", "0");
                Agregar(r, "err_descripcion", "Usuario o clave del comercio inválidos");
                return r;
            }
            if (cedula == "" || !Monto(Valor(p, "valor_compra"), out valor) || valor <= 0)
            {
                Agregar(r, "err_cod_estado", "0");
                Agregar(r, "err_descripcion", "Parámetros inválidos: identificación y monto de compra");
                return r;
            }
            Agregar(r, "err_cod_estado", "1");
            Agregar(r, "err_descripcion", "");
            Cuenta c;
            if (!Cuentas.TryGetValue(cedula, out c))
            {
                Agregar(r, "cod_estado", "2");
                Agregar(r, "desc_estado", "Cliente no registrado en CrediCuotas");
                return r;
            }
            if (valor > c.Disponible)
            {
                Agregar(r, "cod_estado", "3");
                Agregar(r, "desc_estado", "Saldo insuficiente: disponible " + Texto(c.Disponible));
                return r;
            }
            c.Disponible -= valor;
            Compra compra = new Compra
            {
                Id = (++Secuencia).ToString(Inv), Cedula = cedula, Monto = valor, Sucursal = Valor(p, "sucursal"),
                Caja = Valor(p, "caja"), Jornada = Valor(p, "jornada"), Fecha = Valor(p, "fecha")
            };
            Compras.Add(compra);
            Agregar(r, "cod_estado", "1");
            Agregar(r, "desc_estado", "Compra aprobada");
            Agregar(r, "id_trans", compra.Id);
            Agregar(r, "tran_cedula", c.Cedula);
            Agregar(r, "tran_nombre", c.Nombre);
            Agregar(r, "tran_monto", Texto(valor));
            Agregar(r, "tran_fecha", compra.Fecha == "" ? DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", Inv) : compra.Fecha);
            return r;
        }

        // AnulaCompra(id_cliente, tipo, usrid, usuario, caja, jornada, saldo_compra, recibo_id, srecrud, usrg,
        // pwdg): voids the purchase recibo_id of the account (its transaction number) and gives its amount back.
        private List<KeyValuePair<string, string>> AnulaCompra(Dictionary<string, string> p)
        {
            List<KeyValuePair<string, string>> r = new List<KeyValuePair<string, string>>();
            if (Valor(p, "usrg") != Usuario || Valor(p, "pwdg") != Clave)
            {
                Agregar(r, "err_cod_est", "0");
                Agregar(r, "err_desc", "Usuario o clave del comercio inválidos");
                return r;
            }
            Agregar(r, "err_cod_est", "1");
            Agregar(r, "err_desc", "");
            string cedula = Valor(p, "id_cliente");
            string recibo = Valor(p, "recibo_id");
            Compra compra = Compras.Find(x => x.Id == recibo && x.Cedula == cedula);
            if (compra == null)
            {
                Agregar(r, "cod_estado", "2");
                Agregar(r, "desc_estado", "No existe la compra " + recibo + " del cliente " + cedula);
                return r;
            }
            if (compra.Anulada)
            {
                Agregar(r, "cod_estado", "3");
                Agregar(r, "desc_estado", "La compra " + recibo + " ya fue anulada");
                return r;
            }
            compra.Anulada = true;
            Cuenta c = Cuentas[cedula];
            c.Disponible += compra.Monto;
            Agregar(r, "cod_estado", "1");
            Agregar(r, "desc_estado", "Compra anulada");
            Agregar(r, "id_trans_anulacion", (++Secuencia).ToString(Inv));
            Agregar(r, "tran_jornada", Valor(p, "jornada"));
            Agregar(r, "tran_cedula", c.Cedula);
            Agregar(r, "tran_nombre", c.Nombre);
            Agregar(r, "tran_monto", Texto(compra.Monto));
            Agregar(r, "tran_fecha", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", Inv));
            return r;
        }

        /// <summary>Genesis.exe PORT USER PASSWORD [id:name:credit ...]: serves until Enter is pressed.</summary>
        public static void Main(string[] args)
        {
            GenesisHost h = new GenesisHost(args.Length > 0 ? int.Parse(args[0]) : 8212,
                args.Length > 1 ? args[1] : "genesis", args.Length > 2 ? args[2] : "genesis");
            for (int i = 3; i < args.Length; i++)
            {
                string[] c = args[i].Split(':');
                h.AgregarCuenta(c[0], c[1], decimal.Parse(c[2], Inv));
            }
            h.Start();
            Console.WriteLine("Genesis listening on 127.0.0.1:" + h.Port);
            // Started in the background (input closed), it serves until it is stopped.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            h.Stop();
        }
    }
}
