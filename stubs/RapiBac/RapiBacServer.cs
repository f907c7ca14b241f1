// Stand-in for the RapiBAC correspondent-banking service: the WCF terminal service
// (ClientTerminalService.svc, operation ExcecuteTransaction over basicHttpBinding, SOAP 1.1) that the
// point-of-sale screen FrmRapibac calls. It listens on 127.0.0.1 and answers each request from its fields:
// the terminal must be one it knows, with its user and password, and opened (AperturaTerminal) before any
// other transaction; an account is found by the card's track 2 (field 2, enciphered by the PIN pad under the
// terminal's working key, 3DES CBC with a zero IV) or by its number (field 7); a deposit (field 6, the amount
// in cents, field 5 the currency: 1 colones, 2 dollars) goes to the account the same invoice queried and must
// be in the account's currency; a withdrawal needs the balance; a reversal takes back the movement of that
// invoice once. A credit card (found by its track 2) is queried for its holder and paid (field 12 the currency
// paid in, 13 that of the card's balance): the payment lowers what the card owes. Every answer carries its own
// trace number; movements and balances live in memory.
// Codes: 00 approved, 03 account or card unknown, 06 currency not that of the account, 12 terminal, user or
// transaction not valid, 13 amount not valid (or above what the card owes), 25 the movement to reverse is
// unknown or reversed, 51 balance not enough.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;

namespace RapiBac
{
    public class Cuenta
    {
        public string Numero, Titular, Cedula, Tarjeta;
        /// <summary>"colones" or "dólares".</summary>
        public string Moneda;
        public decimal Saldo;
    }

    public class Movimiento
    {
        public string Terminal, Invoice, Tipo, Autorizacion;
        public int Secuencia;
        public Cuenta Cuenta;
        public decimal Monto;
        public bool Reversado, Aplicado;
    }

    public class RapiBacServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly byte[] llaveTerminal;
        private readonly object candado = new object();
        private readonly Dictionary<string, string[]> terminales = new Dictionary<string, string[]>();
        private readonly HashSet<string> abiertas = new HashSet<string>();
        private readonly Dictionary<string, Cuenta> consultas = new Dictionary<string, Cuenta>();
        private int traza;
        private readonly List<TcpClient> abiertos = new List<TcpClient>();

        public readonly List<Cuenta> Cuentas = new List<Cuenta>();
        public readonly List<Movimiento> Movimientos = new List<Movimiento>();
        /// <summary>Credit cards: Tarjeta the card number, Saldo what it owes.</summary>
        public readonly List<Cuenta> Tarjetas = new List<Cuenta>();
        /// <summary>The agency's code, first on each card-payment voucher.</summary>
        public string Agencia = "0101";

        /// <summary>How long a deposit takes before it is applied and answered (a slow host).</summary>
        public int DemoraDepositoMs;

        /// <param name="llave">The terminal's track working key (hex), the one the PIN pad enciphers under; empty for tracks in clear.</param>
        public RapiBacServer(int puerto, string llave)
        {
            llaveTerminal = Hex(llave ?? "");
            listener = new TcpListener(IPAddress.Loopback, puerto);
        }

        public void Terminal(string numero, string usuario, string clave)
        {
            lock (candado) terminales[numero] = new[] { usuario, clave };
        }

        public Cuenta AgregarCuenta(string numero, string titular, string cedula, string moneda, decimal saldo, string tarjeta)
        {
            Cuenta c = new Cuenta { Numero = numero, Titular = titular, Cedula = cedula, Moneda = moneda, Saldo = saldo, Tarjeta = tarjeta };
            lock (candado) Cuentas.Add(c);
            return c;
        }

        public Cuenta AgregarTarjeta(string numero, string titular, string moneda, decimal saldo)
        {
            Cuenta c = new Cuenta { Numero = numero, Tarjeta = numero, Titular = titular, Cedula = "", Moneda = moneda, Saldo = saldo };
            lock (candado) Tarjetas.Add(c);
            return c;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Escuchar) { IsBackground = true }.Start();
        }

        /// <summary>Stops listening and closes the connections still open (an answer still delayed is not sent).</summary>
        public void Dispose()
        {
            listener.Stop();
            lock (abiertos)
                foreach (TcpClient c in abiertos.ToArray())
                    c.Close();
        }

        private void Escuchar()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// An HTTP POST: its SOAP envelope in, the answer out with Connection: close, so that a client does not
        /// keep the connection for a stand-in that may stop; a request sent on it all the same is answered.
        /// </summary>
        private void Atender(TcpClient cliente)
        {
            lock (abiertos) abiertos.Add(cliente);
            using (cliente)
            {
                try
                {
                    NetworkStream red = cliente.GetStream();
                    string linea;
                    while ((linea = Linea(red)) != null)
                    {
                        // a line end the client sends after a body
                        if (linea == "")
                            continue;
                        Dictionary<string, string> cabeceras = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        while (!string.IsNullOrEmpty(linea = Linea(red)))
                        {
                            int dos = linea.IndexOf(':');
                            if (dos > 0) cabeceras[linea.Substring(0, dos).Trim()] = linea.Substring(dos + 1).Trim();
                        }
                        // no interim "100 Continue" is sent: a client that asked for one sends the body after a short
                        // wait anyway, and one sent late may be taken as the answer
                        string valor;
                        int largo = cabeceras.TryGetValue("Content-Length", out valor) ? int.Parse(valor) : 0;
                        byte[] cuerpo = new byte[largo];
                        for (int leido = 0, n; leido < largo; leido += n)
                            if ((n = red.Read(cuerpo, leido, largo - leido)) <= 0) return;
                        int estado = 200;
                        byte[] respuesta;
                        try
                        {
                            respuesta = Sobre(Cuerpo(cuerpo));
                        }
                        catch (Exception ex)
                        {
                            estado = 500;
                            respuesta = Sobre(w => Falla(w, ex.Message));
                        }
                        Enviar(red, Encoding.ASCII.GetBytes("HTTP/1.1 " + estado + (estado == 200 ? " OK" : " Internal Server Error")
                            + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + respuesta.Length + "\r\nConnection: close\r\n\r\n"));
                        Enviar(red, respuesta);
                        // the connection is closed by the client after it has read the answer (so that the close
                        // does not reset it first); a request it still sent on it before it saw the close is
                        // answered too, and a connection left idle is closed
                        red.ReadTimeout = 5000;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    lock (abiertos) abiertos.Remove(cliente);
                }
            }
        }

        /// <summary>The answer's body to a request's envelope.</summary>
        private Action<XmlWriter> Cuerpo(byte[] cuerpo)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(new MemoryStream(cuerpo));
            XmlNode nodo = doc.GetElementsByTagName("request", Espacios.Servicio).Cast<XmlNode>().FirstOrDefault();
            if (nodo == null)
                throw new InvalidOperationException("Operación no soportada");
            Solicitud sol = (Solicitud)new DataContractSerializer(typeof(Solicitud), "request", Espacios.Servicio).ReadObject(new XmlNodeReader(nodo));
            Respuesta resp = Responder(sol);
            return w =>
            {
                w.WriteStartElement("ExcecuteTransactionResponse", Espacios.Servicio);
                new DataContractSerializer(typeof(Respuesta), "ExcecuteTransactionResult", Espacios.Servicio).WriteObject(w, resp);
                w.WriteEndElement();
            };
        }

        private static string Linea(NetworkStream red)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = red.ReadByte()) >= 0 && b != '\n')
                if (b != '\r') sb.Append((char)b);
            return b < 0 && sb.Length == 0 ? null : sb.ToString();
        }

        private static void Enviar(NetworkStream red, byte[] datos)
        {
            red.Write(datos, 0, datos.Length);
            red.Flush();
        }

        private static void Falla(XmlWriter w, string texto)
        {
            w.WriteStartElement("s", "Fault", "http://schemas.xmlsoap.org/soap/envelope/");
            w.WriteElementString("faultcode", "s:Client");
            w.WriteElementString("faultstring", texto);
            w.WriteEndElement();
        }

        private static byte[] Sobre(Action<XmlWriter> cuerpo)
        {
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                cuerpo(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        /// <summary>The answer to one transaction, by its name.</summary>
        public Respuesta Responder(Solicitud sol)
        {
            Encabezado h = sol.Header;
            Transaccion t = h == null ? null : h.Transaction;
            Dictionary<int, string> campos = (sol.Content == null || sol.Content.RequestFields == null ? new Campo[0] : sol.Content.RequestFields)
                .GroupBy(c => c.Id).ToDictionary(g => g.Key, g => g.Last().Value ?? "");
            string terminal = h == null ? "" : (h.TerminalNumber ?? "").Trim();
            string[] usuario;
            lock (candado)
            {
                if (t == null || !terminales.TryGetValue(terminal, out usuario) || h.Credentials == null
                    || usuario[0] != h.Credentials.Username || usuario[1] != h.Credentials.Password)
                    return Error("12", "TERMINAL O USUARIO NO VALIDO");
                if (t.Name == "AperturaTerminal")
                {
                    abiertas.Add(terminal);
                    return Exito(Campos("00", "TERMINAL APERTURADA"));
                }
                if (!abiertas.Contains(terminal))
                    return Error("12", "TERMINAL NO APERTURADA");
            }
            switch (t.Name)
            {
                case "ConsultaCuentaBancaria": return ConsultarCuenta(terminal, t, campos);
                case "DepositoCuentaBancaria": return Depositar(terminal, t, campos);
                case "ConsultaRetiroCuentaBancaria": return ConsultarCuenta(terminal, t, campos);
                case "RetiroCuentaBancaria": return Retirar(terminal, t, campos);
                case "ConsultaPagoTarjetaCredito": return ConsultarTarjeta(campos);
                case "PagoTarjetaCredito": return PagarTarjeta(terminal, t, campos);
                case "ReversarDepositoEnCuentaBancaria": return Reversar(terminal, t, "DEPO");
                case "ReversarRetiroDeCuentaBancaria": return Reversar(terminal, t, "RETI");
                default: return Error("12", "TRANSACCION NO VALIDA: " + t.Name);
            }
        }

        private Respuesta ConsultarCuenta(string terminal, Transaccion t, Dictionary<int, string> campos)
        {
            Cuenta c = Buscar(campos);
            if (c == null)
                return Error("03", "CUENTA O TARJETA NO EXISTE");
            decimal monto = Monto(campos);
            lock (candado) consultas[terminal + "/" + t.Invoice] = c;
            bool retiro = t.Name == "ConsultaRetiroCuentaBancaria";
            if (retiro && monto > c.Saldo)
                return Error("51", "FONDOS INSUFICIENTES");
            if (retiro)
                return Exito(Campos("00", "APROBADA", Cents(monto), c.Titular));
            // state, customer, account, currency, short of funds, kind of id, the amount in the account's currency
            return Exito(Campos("00", "APROBADA", "ACTIVA", c.Titular, "CUENTA " + Mascara(c.Numero), "CUENTA " + c.Moneda,
                "N", c.Cedula.Length > 9 ? "J" : "F", monto.ToString("0.00", CultureInfo.InvariantCulture)));
        }

        private Respuesta Depositar(string terminal, Transaccion t, Dictionary<int, string> campos)
        {
            Cuenta c;
            Movimiento m;
            lock (candado)
            {
                if (!consultas.TryGetValue(terminal + "/" + t.Invoice, out c))
                    return Error("12", "DEPOSITO SIN CONSULTA DE CUENTA");
                decimal monto = Monto(campos);
                if (monto <= 0)
                    return Error("13", "MONTO NO VALIDO");
                if (Moneda(campos) != c.Moneda)
                    return Error("06", "LA MONEDA NO ES LA DE LA CUENTA");
                m = new Movimiento { Terminal = terminal, Invoice = t.Invoice, Secuencia = t.Sequence, Tipo = "DEPO", Cuenta = c, Monto = monto, Autorizacion = Autorizacion() };
                Movimientos.Add(m);
            }
            if (DemoraDepositoMs > 0)
                Thread.Sleep(DemoraDepositoMs);
            lock (candado)
            {
                if (m.Reversado)
                    return Error("25", "TRANSACCION REVERSADA");
                c.Saldo += m.Monto;
                m.Aplicado = true;
                return Exito(Campos("00", "DEPOSITO APLICADO", m.Autorizacion), Recibo(m, "DEPOSITO A CUENTA", campos));
            }
        }

        private Respuesta Retirar(string terminal, Transaccion t, Dictionary<int, string> campos)
        {
            lock (candado)
            {
                Cuenta c = Buscar(campos);
                if (c == null)
                    return Error("03", "CUENTA O TARJETA NO EXISTE");
                decimal monto = Monto(campos);
                if (monto <= 0)
                    return Error("13", "MONTO NO VALIDO");
                if (monto > c.Saldo)
                    return Error("51", "FONDOS INSUFICIENTES");
                Movimiento m = new Movimiento { Terminal = terminal, Invoice = t.Invoice, Secuencia = t.Sequence, Tipo = "RETI", Cuenta = c, Monto = monto, Autorizacion = Autorizacion() };
                Movimientos.Add(m);
                c.Saldo -= monto;
                m.Aplicado = true;
                return Exito(Campos("00", "RETIRO APLICADO", m.Autorizacion), ReciboRetiro(m));
            }
        }

        /// <summary>The card of the track, paid in the currency of its balance: the holder (54); no exchange rate (58) applies.</summary>
        private Respuesta ConsultarTarjeta(Dictionary<int, string> campos)
        {
            Cuenta c;
            Respuesta error = Tarjeta(campos, out c);
            if (error != null)
                return error;
            List<Campo> respuesta = Campos("00", "APROBADA");
            respuesta.Add(new Campo { Id = 54, Name = "Cliente", Value = c.Titular });
            respuesta.Add(new Campo { Id = 58, Name = "TipoCambio", Value = "" });
            return Exito(respuesta);
        }

        private Respuesta PagarTarjeta(string terminal, Transaccion t, Dictionary<int, string> campos)
        {
            lock (candado)
            {
                Cuenta c;
                Respuesta error = Tarjeta(campos, out c);
                if (error != null)
                    return error;
                decimal monto = Monto(campos);
                if (monto > c.Saldo)
                    return Error("13", "MONTO MAYOR AL SALDO DE LA TARJETA");
                Movimiento m = new Movimiento { Terminal = terminal, Invoice = t.Invoice, Secuencia = t.Sequence, Tipo = "PATA", Cuenta = c, Monto = monto, Autorizacion = Autorizacion() };
                Movimientos.Add(m);
                c.Saldo -= monto;
                m.Aplicado = true;
                return Exito(Campos("00", "PAGO APLICADO", m.Autorizacion), ReciboPago(m));
            }
        }

        /// <summary>The card of the track (field 2) with the amount (6) and the currencies (12 paid, 13 the balance's) it can take.</summary>
        private Respuesta Tarjeta(Dictionary<int, string> campos, out Cuenta c)
        {
            string valor, pagada;
            c = null;
            if (campos.TryGetValue(2, out valor) && valor.Trim() != "")
            {
                string pan = Pista(valor.Trim());
                lock (candado) c = Tarjetas.FirstOrDefault(x => x.Tarjeta == pan);
            }
            if (c == null)
                return Error("03", "CUENTA O TARJETA NO EXISTE");
            if (Monto(campos) <= 0)
                return Error("13", "MONTO NO VALIDO");
            string saldo = campos.TryGetValue(13, out valor) && valor == "2" ? "dólares" : "colones";
            if (saldo != c.Moneda || (campos.TryGetValue(12, out pagada) ? pagada : "") != (campos.TryGetValue(13, out valor) ? valor : ""))
                return Error("06", "LA MONEDA NO ES LA DE LA TARJETA");
            return null;
        }

        /// <summary>
        /// The card payment's voucher, read by words: the agency's code after the heading (up to its first 0),
        /// then invoice, terminal, batch, reference, date, time, authorization, card; the customer (between
        /// "Cliente:" and "Monto "), the amount with its currency and the exchange rate, "NO APLICA".
        /// </summary>
        private string ReciboPago(Movimiento m)
        {
            DateTime ahora = DateTime.Now;
            return string.Join("\n", new[]
            {
                "AGENCIA RAPIBAC " + Agencia,
                "PAGO TARJETA DE CREDITO",
                "Factura " + m.Invoice + "-" + m.Secuencia,
                "Terminal: " + m.Terminal + " Lote: " + m.Secuencia + " Ref: " + m.Invoice,
                "Fecha Hora Autorizacion",
                ahora.ToString("dd/MM/yyyy") + " " + ahora.ToString("HH:mm:ss") + " " + m.Autorizacion,
                "Tarjeta No. " + Mascara(m.Cuenta.Tarjeta),
                "Cliente: " + m.Cuenta.Titular,
                "Monto pagado en " + (m.Cuenta.Moneda == "dólares" ? "$" : "¢") + " " + m.Monto.ToString("0.00", CultureInfo.InvariantCulture),
                "Tipo cambio: NO APLICA",
                "GRACIAS POR SU VISITA"
            });
        }

        private Respuesta Reversar(string terminal, Transaccion t, string tipo)
        {
            lock (candado)
            {
                Movimiento m = Movimientos.LastOrDefault(x => x.Terminal == terminal && x.Invoice == t.Invoice && x.Tipo == tipo);
                if (m == null || m.Reversado)
                    return Error("25", m == null ? "TRANSACCION NO EXISTE" : "TRANSACCION YA REVERSADA");
                m.Reversado = true;
                // a deposit still in process is then not applied; one applied is taken back
                if (m.Aplicado)
                    m.Cuenta.Saldo += tipo == "DEPO" ? -m.Monto : m.Monto;
                return Exito(Campos("00", "REVERSION APLICADA"), Recibo(m, "REVERSION", new Dictionary<int, string>()));
            }
        }

        private Cuenta Buscar(Dictionary<int, string> campos)
        {
            string valor;
            lock (candado)
            {
                if (campos.TryGetValue(7, out valor) && valor.Trim() != "")
                    return Cuentas.FirstOrDefault(c => c.Numero == valor.Trim());
                if (!campos.TryGetValue(2, out valor) || valor.Trim() == "")
                    return null;
                string pan = Pista(valor.Trim());
                return pan == null ? null : Cuentas.FirstOrDefault(c => c.Tarjeta == pan);
            }
        }

        /// <summary>The card number of a track 2 as the PIN pad sends it (hex of its enciphered bytes); null when it does not decipher.</summary>
        private string Pista(string hex)
        {
            try
            {
                byte[] datos = Hex(hex);
                if (llaveTerminal.Length > 0)
                {
                    SymmetricAlgorithm cifra = llaveTerminal.Length == 8 ? (SymmetricAlgorithm)DES.Create() : TripleDES.Create();
                    cifra.Key = llaveTerminal;
                    cifra.IV = new byte[8];
                    cifra.Mode = CipherMode.CBC;
                    cifra.Padding = PaddingMode.None;
                    datos = cifra.CreateDecryptor().TransformFinalBlock(datos, 0, datos.Length);
                }
                string pista = Encoding.GetEncoding("iso-8859-1").GetString(datos).TrimEnd('\0').Trim(';', '?');
                int igual = pista.IndexOf('=');
                return igual > 0 ? pista.Substring(0, igual) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static decimal Monto(Dictionary<int, string> campos)
        {
            string v;
            long centimos;
            return campos.TryGetValue(6, out v) && long.TryParse(v, out centimos) ? centimos / 100m : 0m;
        }

        private static string Moneda(Dictionary<int, string> campos)
        {
            string v;
            return campos.TryGetValue(5, out v) && v == "2" ? "dólares" : "colones";
        }

        private static string Cents(decimal monto)
        {
            return ((long)(monto * 100)).ToString(CultureInfo.InvariantCulture);
        }

        private static string Mascara(string numero)
        {
            return numero.Length <= 4 ? numero : new string('X', numero.Length - 4) + numero.Substring(numero.Length - 4);
        }

        private string Autorizacion()
        {
            return (100000 + (Interlocked.Increment(ref traza) * 7919) % 900000).ToString();
        }

        private static readonly string[] Nombres = { "CodigoRespuesta", "Message", "Estado", "Cliente", "Destino", "Moneda", "SaldoInsuficiente", "TipoCedula", "Conversion" };

        private static List<Campo> Campos(params string[] valores)
        {
            return valores.Select((v, i) => new Campo { Id = i + 1, Name = i < Nombres.Length ? Nombres[i] : "Dato" + i, Value = v }).ToList();
        }

        private Respuesta Exito(List<Campo> campos, string recibo = null)
        {
            if (recibo != null)
                campos.Add(new Campo { Id = 99, Name = "Print", Value = recibo });
            return new Respuesta
            {
                Header = new EncabezadoRespuesta { Status = Estado.Success, Description = "APROBADA", SystemTraceNumber = Interlocked.Increment(ref traza).ToString("000000") },
                Content = new ContenidoRespuesta { ResponseFields = campos.ToArray() }
            };
        }

        private Respuesta Error(string codigo, string mensaje)
        {
            return new Respuesta
            {
                Header = new EncabezadoRespuesta { Status = Estado.Error, Description = mensaje, SystemTraceNumber = Interlocked.Increment(ref traza).ToString("000000") },
                Content = new ContenidoRespuesta { ResponseFields = Campos(codigo, mensaje).ToArray() }
            };
        }

        /// <summary>
        /// The printed voucher of a deposit or reversal, one line a row, values in columns (words split by single spaces, empty
        /// columns between them): agency, transaction, invoice, terminal/batch/date/time, date/time/authorization,
        /// customer, account, amount, exchange rate.
        /// </summary>
        private string Recibo(Movimiento m, string titulo, Dictionary<int, string> campos)
        {
            DateTime ahora = DateTime.Now;
            string fecha = ahora.ToString("dd/MM/yyyy"), hora = ahora.ToString("HH:mm:ss");
            string monto = m.Monto.ToString("0.00", CultureInfo.InvariantCulture);
            return string.Join("\n", new[]
            {
                "AGENTE RAPIBAC " + m.Terminal,
                titulo,
                "",
                "Factura",
                m.Invoice + "-" + m.Secuencia,
                "",
                "Terminal Lote Fecha Hora",
                Columnas(1, m.Terminal, 3, m.Secuencia.ToString(), 5, fecha, 7, hora, 0, "Terminal:", 2, "Lote:", 4, "Fecha:", 6, "Hora:"),
                "",
                "Fecha Hora Autorizacion",
                Columnas(0, fecha, 6, hora, 15, m.Autorizacion),
                "Cliente: " + m.Cuenta.Titular,
                "",
                "",
                Columnas(0, "Cuenta:", 16, Mascara(m.Cuenta.Numero)),
                "Monto: " + monto + " " + m.Cuenta.Moneda,
                "",
                "",
                Columnas(0, "Tipo", 1, "de", 2, "cambio:", 20, "No", 21, "aplica"),
                "GRACIAS POR SU VISITA"
            });
        }

        /// <summary>
        /// The withdrawal's voucher, one line a row, values in columns: the agency (line 1), the transaction
        /// (4), terminal, batch and reference (6), date, time and authorization (9), the account (11) and
        /// the exchange rate, "No aplica" (14).
        /// </summary>
        private string ReciboRetiro(Movimiento m)
        {
            DateTime ahora = DateTime.Now;
            return string.Join("\n", new[]
            {
                "AGENTE RAPIBAC " + m.Terminal,
                Agencia,
                "COMPROBANTE",
                "",
                "RETIRO DE CUENTA",
                "",
                Columnas(0, "Terminal:", 1, m.Terminal, 2, "Lote:", 3, m.Secuencia.ToString(), 4, "Factura:", 5, m.Invoice + "-" + m.Secuencia, 6, "Ref:", 7, m.Invoice),
                "",
                "Fecha Hora Autorizacion",
                Columnas(0, ahora.ToString("dd/MM/yyyy"), 4, ahora.ToString("HH:mm:ss"), 15, m.Autorizacion),
                "Cliente: " + m.Cuenta.Titular,
                Columnas(0, "Cuenta:", 16, Mascara(m.Cuenta.Numero)),
                "Monto: " + m.Monto.ToString("0.00", CultureInfo.InvariantCulture) + " " + m.Cuenta.Moneda,
                "",
                Columnas(0, "Tipo", 1, "de", 2, "cambio:", 20, "No", 21, "aplica"),
                "GRACIAS POR SU VISITA"
            });
        }

        private static string Columnas(params object[] pares)
        {
            string[] col = new string[pares.Length == 0 ? 0 : pares.Where((p, i) => i % 2 == 0).Cast<int>().Max() + 1];
            for (int i = 0; i < pares.Length; i += 2)
                col[(int)pares[i]] = (string)pares[i + 1];
            return string.Join(" ", col.Select(c => c ?? ""));
        }

        private static byte[] Hex(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return b;
        }
    }
}
