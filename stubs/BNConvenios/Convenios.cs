// Stand-in for the BN service-payment web service (Convenios.asmx, SOAP 1.1 document/literal, namespace
// http://bncr.fi.cr/WSConvenios/, its data types in http://bncr.fi.cr/WSIConvenios/) that the BN panel of
// frmPagoServicios calls through cr.fi.bncr.wservices.Convenios. It listens on 127.0.0.1 and keeps in memory the
// billers (company and convention), the services of each (a key of a kind, the holder, the currency) with their
// receipts, and the payments it applied. Every answer is computed from the request:
//
//   ConsultarRecibosPendientes: the receipts of the service not yet paid (with what is left of each).
//   EjecutarPagoServicio: pays a pending receipt with the amount sent; the receipt is paid off when the amount
//     reaches what is left of it; the payment is kept under its voucher (nNumComprobante) as applied (state 1).
//   ConsultarTransaccion: the state (1 applied, 2 reversed), amount, date, bank and agency of a voucher.
//   ReversarPagoServicio: takes an applied payment back (the receipt is owed again); state 2.
//
// Answer codes: 00 done; 01 unknown biller (company and convention); 02 unknown service key; 03 unknown
// transaction (voucher); 04 receipt not pending; 05 voucher already used; 06 amount not above zero, above what is
// left of the receipt, or not the amount paid (reversal); 07 transaction already reversed; 08 currency other than
// the service's; 30 request not understood.
//
//   mono BNConvenios.exe PORT [SERVICES-FILE]     (PORT 0 takes a free one; the first line tells it)
//
// A services file has one receipt a line, fields separated by ';':
//   company;convention;key kind;key;holder;currency;receipt;invoice;period;amount;due date (yyyy-MM-dd)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace BNConvenios
{
    /// <summary>
    /// Recibo, Servicio and Transaccion are plain records that Servidor keeps in its service list
    /// and its voucher dictionary, and a Transaccion holds its Recibo so that a reversal can add
    /// the amount back to it. Services and receipts must be added, by Cargar or the Agregar
    /// methods, before any request can find them, and a second AgregarServicio with the same
    /// company, convention, key kind and key returns the first service. A background thread takes
    /// each request, reads the SOAP body into a field dictionary, runs the operation under one lock
    /// and writes the result back as a SOAP response.
    /// </summary>
    public class Recibo
    {
        public string Numero, Factura, Periodo;
        public decimal Monto, Pendiente;
        public DateTime Vence;
        public int Verificacion, Cuotas = 1;
    }

    public class Servicio
    {
        public int Empresa, Convenio, TipoLlave;
        public string Llave, Cliente, Moneda;
        public readonly List<Recibo> Recibos = new List<Recibo>();
    }

    public class Transaccion
    {
        public int Banco, Agencia, Empresa, Convenio, Comprobante;
        public string Canal, Numero, Estado;
        public decimal Monto;
        public DateTime Fecha;
        public Recibo Recibo;
    }

    public class Servidor : IDisposable
    {
        const string Ns = "http://bncr.fi.cr/WSConvenios/";
        const string NsTipos = "http://bncr.fi.cr/WSIConvenios/";
        const string NsSoap = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly HttpListener listener = new HttpListener();
        readonly Thread hilo;
        readonly object candado = new object();
        readonly List<Servicio> servicios = new List<Servicio>();
        readonly Dictionary<string, Transaccion> transacciones = new Dictionary<string, Transaccion>();
        int secuencia;

        public int Puerto { get; private set; }

        public Servidor(int puerto)
        {
            if (puerto == 0)
            {
                TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
                libre.Stop();
            }
            Puerto = puerto;
            listener.Prefixes.Add("http://127.0.0.1:" + puerto + "/");
            listener.Start();
            hilo = new Thread(Atender) { IsBackground = true, Name = "BNConvenios" };
            hilo.Start();
        }

        /// <summary>A service of a biller: its key (of this kind), holder and currency.</summary>
        public Servicio AgregarServicio(int empresa, int convenio, int tipoLlave, string llave, string cliente, string moneda)
        {
            lock (candado)
            {
                Servicio s = Buscar(empresa, convenio, tipoLlave, llave);
                if (s == null)
                {
                    s = new Servicio { Empresa = empresa, Convenio = convenio, TipoLlave = tipoLlave, Llave = llave, Cliente = cliente, Moneda = moneda };
                    servicios.Add(s);
                }
                return s;
            }
        }

        /// <summary>A receipt owed on the service.</summary>
        public Recibo AgregarRecibo(Servicio servicio, string numero, string factura, string periodo, decimal monto, DateTime vence)
        {
            lock (candado)
            {
                Recibo r = new Recibo { Numero = numero, Factura = factura, Periodo = periodo, Monto = monto, Pendiente = monto, Vence = vence, Verificacion = Verificador(numero) };
                servicio.Recibos.Add(r);
                return r;
            }
        }

        /// <summary>The payment kept under this voucher of the biller, or null.</summary>
        public Transaccion BuscarTransaccion(int empresa, int convenio, int comprobante)
        {
            lock (candado)
            {
                Transaccion t;
                return transacciones.TryGetValue(Clave(empresa, convenio, comprobante.ToString(CultureInfo.InvariantCulture)), out t) ? t : null;
            }
        }

        public void Cargar(string archivo)
        {
            foreach (string linea in File.ReadAllLines(archivo))
            {
                if (linea.Trim() == "" || linea.StartsWith("#")) continue;
                string[] c = linea.Split(';');
                Servicio s = AgregarServicio(int.Parse(c[0]), int.Parse(c[1]), int.Parse(c[2]), c[3], c[4], c[5]);
                AgregarRecibo(s, c[6], c[7], c[8], decimal.Parse(c[9], CultureInfo.InvariantCulture),
                    DateTime.ParseExact(c[10], "yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
        }

        static int Verificador(string numero)
        {
            int suma = 0;
            foreach (char ch in numero)
                if (char.IsDigit(ch)) suma += ch - '0';
            return suma % 10;
        }

        static string Clave(int empresa, int convenio, string comprobante)
        {
            return empresa + "|" + convenio + "|" + comprobante.Trim();
        }

        Servicio Buscar(int empresa, int convenio, int tipoLlave, string llave)
        {
            return servicios.FirstOrDefault(s => s.Empresa == empresa && s.Convenio == convenio && s.TipoLlave == tipoLlave && s.Llave == (llave ?? "").Trim());
        }

        bool ExisteConvenio(int empresa, int convenio)
        {
            return servicios.Any(s => s.Empresa == empresa && s.Convenio == convenio);
        }

        void Atender()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch { return; }
                try { Responder(ctx); }
                catch (Exception ex)
                {
                    try
                    {
                        ctx.Response.StatusCode = 500;
                        byte[] b = Encoding.UTF8.GetBytes(ex.Message);
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                    catch { }
                }
            }
        }

        void Responder(HttpListenerContext ctx)
        {
            XmlDocument pedido = new XmlDocument();
            using (Stream s = ctx.Request.InputStream)
                pedido.Load(s);
            XmlElement cuerpo = Hijos(pedido.DocumentElement).FirstOrDefault(e => e.LocalName == "Body");
            XmlElement operacion = cuerpo == null ? null : Hijos(cuerpo).FirstOrDefault();
            XmlElement req = operacion == null ? null : Hijos(operacion).FirstOrDefault(e => e.LocalName == "req");
            Dictionary<string, string> campos = new Dictionary<string, string>();
            if (req != null)
                foreach (XmlElement e in Hijos(req))
                    campos[e.LocalName] = e.InnerText;

            List<KeyValuePair<string, object>> res;
            lock (candado)
            {
                switch (operacion == null ? "" : operacion.LocalName)
                {
                    case "ConsultarRecibosPendientes": res = Pendientes(campos); break;
                    case "EjecutarPagoServicio": res = Pagar(campos, req); break;
                    case "ConsultarTransaccion": res = Consultar(campos); break;
                    case "ReversarPagoServicio": res = Reversar(campos); break;
                    default: res = Codigo("30", "Solicitud no reconocida"); break;
                }
            }

            string nombre = operacion == null ? "Respuesta" : operacion.LocalName;
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { Encoding = Encoding.UTF8 }))
            {
                w.WriteStartElement("soap", "Envelope", NsSoap);
                w.WriteStartElement("soap", "Body", NsSoap);
                w.WriteStartElement(nombre + "Response", Ns);
                w.WriteStartElement(nombre + "Result", Ns);
                Escribir(w, res);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\""));
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        static IEnumerable<XmlElement> Hijos(XmlNode n)
        {
            return n.ChildNodes.OfType<XmlElement>();
        }

        /// <summary>Fields in the data types' namespace; a list of pairs is an element holding them, a list of such lists an array.</summary>
        static void Escribir(XmlWriter w, List<KeyValuePair<string, object>> campos)
        {
            foreach (KeyValuePair<string, object> c in campos)
            {
                w.WriteStartElement(c.Key, NsTipos);
                if (c.Value is List<KeyValuePair<string, object>>)
                    Escribir(w, (List<KeyValuePair<string, object>>)c.Value);
                else if (c.Value is DateTime)
                    w.WriteString(((DateTime)c.Value).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
                else if (c.Value is decimal)
                    w.WriteString(((decimal)c.Value).ToString(CultureInfo.InvariantCulture));
                else
                    w.WriteString(Convert.ToString(c.Value, CultureInfo.InvariantCulture));
                w.WriteEndElement();
            }
        }

        static List<KeyValuePair<string, object>> Lista(params object[] pares)
        {
            List<KeyValuePair<string, object>> l = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < pares.Length; i += 2)
                l.Add(new KeyValuePair<string, object>((string)pares[i], pares[i + 1]));
            return l;
        }

        static List<KeyValuePair<string, object>> Codigo(string codigo, string descripcion)
        {
            return Lista("strCodRespuesta", codigo, "strDescripcionRespuesta", descripcion);
        }

        static int Entero(Dictionary<string, string> c, string nombre)
        {
            string v;
            int n;
            return c.TryGetValue(nombre, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        static decimal Decimal(Dictionary<string, string> c, string nombre)
        {
            string v;
            decimal n;
            return c.TryGetValue(nombre, out v) && decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out n) ? n : 0;
        }

        static string Texto(Dictionary<string, string> c, string nombre)
        {
            string v;
            return c.TryGetValue(nombre, out v) ? v : "";
        }

        List<KeyValuePair<string, object>> Pendientes(Dictionary<string, string> c)
        {
            int empresa = Entero(c, "nCodEmpresa"), convenio = Entero(c, "nCodConvenio");
            if (!ExisteConvenio(empresa, convenio))
                return Codigo("01", "Convenio no existe");
            Servicio s = Buscar(empresa, convenio, Entero(c, "nTipoLlave"), Texto(c, "strValorServicio"));
            if (s == null)
                return Codigo("02", "Servicio no existe");
            List<KeyValuePair<string, object>> recibos = new List<KeyValuePair<string, object>>();
            foreach (Recibo r in s.Recibos.Where(r => r.Pendiente > 0).OrderBy(r => r.Vence))
                recibos.Add(new KeyValuePair<string, object>("Recibos", Lista("strRecibo", r.Numero, "strNumFactura", r.Factura,
                    "strPeriodo", r.Periodo, "nMonto", r.Pendiente, "dtFechaVto", r.Vence, "nSelfVerificacion", r.Verificacion, "nNumCuotas", r.Cuotas)));
            List<KeyValuePair<string, object>> res = Codigo("00", recibos.Count == 0 ? "Sin recibos pendientes" : "Consulta exitosa");
            res.AddRange(Lista("strNombreCliente", s.Cliente, "strCodMoneda", s.Moneda, "arrRecibos", recibos));
            return res;
        }

        List<KeyValuePair<string, object>> Pagar(Dictionary<string, string> c, XmlElement req)
        {
            int banco = Entero(c, "nCodBanco"), agencia = Entero(c, "nCodAgencia"), empresa = Entero(c, "nCodEmpresa"),
                convenio = Entero(c, "nCodConvenio"), comprobante = Entero(c, "nNumComprobante");
            string canal = Texto(c, "strTipoCanal");
            decimal monto = Decimal(c, "nMontoTotal");
            List<KeyValuePair<string, object>> res = Lista("nCodBanco", banco, "nCodAgencia", agencia, "strTipoCanal", canal);
            Action<string, string> codigo = (cod, desc) => res.AddRange(Codigo(cod, desc));

            Servicio s = Buscar(empresa, convenio, Entero(c, "nTipoLlave"), Texto(c, "strValorServicio"));
            Recibo r = s == null ? null : s.Recibos.FirstOrDefault(x => x.Numero == Texto(c, "strRecibo"));
            if (!ExisteConvenio(empresa, convenio))
                codigo("01", "Convenio no existe");
            else if (s == null)
                codigo("02", "Servicio no existe");
            else if (transacciones.ContainsKey(Clave(empresa, convenio, comprobante.ToString(CultureInfo.InvariantCulture))))
                codigo("05", "Comprobante ya utilizado");
            else if (r == null || r.Pendiente <= 0)
                codigo("04", "Recibo no pendiente");
            else if (Texto(c, "strCodMoneda") != "" && Texto(c, "strCodMoneda") != s.Moneda)
                codigo("08", "Moneda no corresponde al servicio");
            else if (monto <= 0 || monto > r.Pendiente)
                codigo("06", "Monto inválido, pendiente " + r.Pendiente.ToString("F2", CultureInfo.InvariantCulture));
            else
            {
                DateTime ahora = DateTime.Now;
                Transaccion t = new Transaccion
                {
                    Banco = banco, Agencia = agencia, Canal = canal, Empresa = empresa, Convenio = convenio, Comprobante = comprobante,
                    Numero = (++secuencia).ToString("D8", CultureInfo.InvariantCulture), Estado = "1", Monto = monto, Fecha = ahora, Recibo = r
                };
                transacciones[Clave(empresa, convenio, comprobante.ToString(CultureInfo.InvariantCulture))] = t;
                r.Pendiente -= monto;
                codigo("00", "Transacción exitosa");
                res.AddRange(Lista("dtFecha", ahora, "nCantConceptosInformativos", 3, "nCantConceptosPago", 1,
                    "arrConceptosInformativos", new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("ConceptosInformativos", Lista("nCodConcepto", 1, "strDescripcionConcepto", "Cliente", "strValorConcepto", s.Cliente)),
                        new KeyValuePair<string, object>("ConceptosInformativos", Lista("nCodConcepto", 2, "strDescripcionConcepto", "Recibo", "strValorConcepto", r.Numero)),
                        new KeyValuePair<string, object>("ConceptosInformativos", Lista("nCodConcepto", 3, "strDescripcionConcepto", "Saldo pendiente", "strValorConcepto", r.Pendiente.ToString("F2", CultureInfo.InvariantCulture))),
                    },
                    "arrConceptosPago", new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("ConceptosPago", Lista("nCodConcepto", 1, "strDescripcionConcepto", "Periodo " + r.Periodo, "nMontoConcepto", monto)),
                    },
                    "strNumTransaccionPago", t.Numero));
                return res;
            }
            res.AddRange(Lista("dtFecha", DateTime.Now, "nCantConceptosInformativos", 0, "nCantConceptosPago", 0,
                "arrConceptosInformativos", new List<KeyValuePair<string, object>>(), "arrConceptosPago", new List<KeyValuePair<string, object>>()));
            return res;
        }

        List<KeyValuePair<string, object>> Consultar(Dictionary<string, string> c)
        {
            Transaccion t;
            if (!transacciones.TryGetValue(Clave(Entero(c, "nCodEmpresa"), Entero(c, "nCodConvenio"), Texto(c, "strComprobante")), out t))
            {
                List<KeyValuePair<string, object>> no = Lista("nCodBanco", Entero(c, "nCodBanco"), "nCodAgencia", Entero(c, "nCodAgencia"), "dtFecha", DateTime.Now, "nMonto", 0m, "strEstado", "0");
                no.AddRange(Codigo("03", "Transacción no existe"));
                return no;
            }
            List<KeyValuePair<string, object>> res = Lista("nCodBanco", t.Banco, "nCodAgencia", t.Agencia, "dtFecha", t.Fecha, "nMonto", t.Monto, "strEstado", t.Estado);
            res.AddRange(Codigo("00", t.Estado == "1" ? "Transacción aplicada" : "Transacción reversada"));
            return res;
        }

        List<KeyValuePair<string, object>> Reversar(Dictionary<string, string> c)
        {
            Transaccion t;
            if (!transacciones.TryGetValue(Clave(Entero(c, "nCodEmpresa"), Entero(c, "nCodConvenio"), Texto(c, "nNumComprobante")), out t))
                return Codigo("03", "Transacción no existe");
            if (t.Estado == "2")
                return Codigo("07", "Transacción ya reversada");
            if (Decimal(c, "nMonto") != t.Monto)
                return Codigo("06", "Monto no corresponde al pago");
            t.Estado = "2";
            t.Recibo.Pendiente += t.Monto;
            return Codigo("00", "Reversión exitosa");
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }

        public static void Main(string[] args)
        {
            Servidor s = new Servidor(args.Length > 0 ? int.Parse(args[0]) : 8207);
            if (args.Length > 1)
                s.Cargar(args[1]);
            Console.WriteLine(s.Puerto);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
