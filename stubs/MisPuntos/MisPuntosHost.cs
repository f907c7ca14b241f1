// Stand-in for the "Mis Puntos" loyalty service: the PHP pages that frmNumTarjeta, frmAfiliacion, FrmNumGiftCard
// and frmPayments post form fields to (the address, company and branch come from the named query C_PPTS). It
// listens on 127.0.0.1 over HTTP and keeps in memory the loyalty cards with their holder and points, the point
// redemptions, and the gift cards with their balance. Each page answers from the request in the shape its callers
// read: a status word first ("10" done; 20 unknown card, 21 card already there, 22 not enough points or balance,
// 23 a value missing), the values the caller picks by position after it; consultar_puntos.php gives accumulated,
// redeemed and available points then the status; consultar_informacion.php the holder as "<br>name=value" pairs;
// consultar_tarjeta_regalo.inc.php the balance then the status; ws_carga_transaccion_detalle.php "10 ...=points".
// Points are earned at one for each whole hundred of the products' amount.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace MisPuntos
{
    public class MisPuntosHost
    {
        public class Tarjetahabiente
        {
            public string Tarjeta, Cedula, Nombre, Apellido1, Apellido2, Fecha, Email, TelOficina, TelCasa, TelMovil,
                Distrito, Provincia, Canton, Genero, Comentario, Tipo = "1", Cajero;
            public decimal Acumulados, Redimidos;

            public decimal Disponibles { get { return Acumulados - Redimidos; } }
        }

        public class Redencion
        {
            public string Id, Tarjeta, Factura;
            public decimal Puntos;
            public bool Regalo, Confirmada;
        }

        public class TarjetaRegalo
        {
            public string Tarjeta;
            public bool Activa;
            public decimal Saldo;
        }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Tarjetahabiente> tarjetas = new Dictionary<string, Tarjetahabiente>();
        private readonly Dictionary<string, TarjetaRegalo> regalos = new Dictionary<string, TarjetaRegalo>();
        private readonly List<Redencion> redenciones = new List<Redencion>();
        private readonly object cerrojo = new object();
        private int secuencia = 5000;

        public int Port { get; private set; }

        public MisPuntosHost(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>A loyalty card as the service holds it (null when unknown).</summary>
        public Tarjetahabiente Tarjeta(string numero)
        {
            lock (cerrojo)
            {
                Tarjetahabiente t;
                return tarjetas.TryGetValue(numero ?? "", out t) ? t : null;
            }
        }

        /// <summary>An enrolled card with its points, as if earned before.</summary>
        public void Agregar(Tarjetahabiente t)
        {
            lock (cerrojo) tarjetas[t.Tarjeta] = t;
        }

        /// <summary>A gift card in stock (not active, no balance) or active with a balance.</summary>
        public void AgregarRegalo(string numero, bool activa, decimal saldo)
        {
            lock (cerrojo) regalos[numero] = new TarjetaRegalo { Tarjeta = numero, Activa = activa, Saldo = saldo };
        }

        public TarjetaRegalo Regalo(string numero)
        {
            lock (cerrojo)
            {
                TarjetaRegalo r;
                return regalos.TryGetValue(numero ?? "", out r) ? r : null;
            }
        }

        public List<Redencion> Redenciones()
        {
            lock (cerrojo) return new List<Redencion>(redenciones);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Atender(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        private void Atender(HttpListenerContext ctx)
        {
            string cuerpo;
            using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                cuerpo = sr.ReadToEnd();
            string pagina = ctx.Request.Url.AbsolutePath.TrimStart('/');
            string respuesta;
            try
            {
                lock (cerrojo)
                    respuesta = Responder(pagina, Campos(cuerpo));
            }
            catch (Exception ex)
            {
                respuesta = "99 Error " + ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(respuesta);
            ctx.Response.ContentType = "text/html; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>The form fields as the callers send them: name=value pairs joined by '&amp;', values not encoded.</summary>
        private static Dictionary<string, string> Campos(string cuerpo)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            foreach (string par in cuerpo.Split('&'))
            {
                int igual = par.IndexOf('=');
                if (igual > 0)
                    campos[par.Substring(0, igual)] = par.Substring(igual + 1);
            }
            return campos;
        }

        private static string Valor(Dictionary<string, string> campos, string nombre)
        {
            string v;
            return campos.TryGetValue(nombre, out v) ? v.Trim() : "";
        }

        private static decimal Numero(string texto)
        {
            decimal d;
            return decimal.TryParse(texto, NumberStyles.Number, Inv, out d) ? d : -1;
        }

        private static string Monto(decimal d)
        {
            return d.ToString("F2", Inv);
        }

        private string Responder(string pagina, Dictionary<string, string> f)
        {
            string numero = Valor(f, "numero_tarjeta");
            Tarjetahabiente t;
            tarjetas.TryGetValue(numero, out t);
            TarjetaRegalo r;
            regalos.TryGetValue(numero, out r);
            switch (pagina)
            {
                case "afiliacion.php":
                    if (numero == "" || Valor(f, "cedula") == "" || Valor(f, "nombre") == "")
                        return "23 Faltan datos del tarjetahabiente";
                    if (t != null)
                        return "21 Tarjeta ya afiliada " + numero;
                    tarjetas[numero] = new Tarjetahabiente
                    {
                        Tarjeta = numero, Cedula = Valor(f, "cedula"), Nombre = Valor(f, "nombre"), Apellido1 = Valor(f, "apellido1"),
                        Apellido2 = Valor(f, "apellido2"), Fecha = Valor(f, "fecha"), Email = Valor(f, "correo"), Genero = Valor(f, "genero"),
                        Provincia = Valor(f, "localidad"), Canton = Valor(f, "ciudad"), Distrito = Valor(f, "distrito"), Comentario = Valor(f, "comentario"),
                        TelOficina = Valor(f, "tel_oficina_th"), TelCasa = Valor(f, "tel_casa_th"), TelMovil = Valor(f, "tel_movil_th"),
                        Cajero = Valor(f, "nombre_cajero")
                    };
                    return "10 Tarjeta afiliada " + numero;

                case "modificacion_tarjetahabiente.php":
                    if (t == null)
                        return "20 Tarjeta no existe " + numero;
                    t.Nombre = Valor(f, "nombre_th"); t.Apellido1 = Valor(f, "apellido1_th"); t.Apellido2 = Valor(f, "apellido2_th");
                    t.Cedula = Valor(f, "cedula_th"); t.Fecha = Valor(f, "fecha_th"); t.Email = Valor(f, "email_th"); t.Genero = Valor(f, "genero_th");
                    t.Provincia = Valor(f, "localidad"); t.Canton = Valor(f, "ciudad"); t.Distrito = Valor(f, "distrito");
                    t.Comentario = Valor(f, "comentario_th"); t.TelOficina = Valor(f, "tel_oficina_th"); t.TelCasa = Valor(f, "tel_casa_th");
                    t.TelMovil = Valor(f, "tel_movil_th");
                    return "10 Datos actualizados " + numero;

                case "reemplazo_tarjeta.php":
                    {
                        string nueva = Valor(f, "numero_nueva_tarjeta");
                        if (t == null)
                            return "20 Tarjeta no existe " + numero;
                        if (nueva == "" || tarjetas.ContainsKey(nueva))
                            return "21 Tarjeta nueva no disponible " + nueva;
                        tarjetas.Remove(numero);
                        t.Tarjeta = nueva;
                        tarjetas[nueva] = t;
                        return "10 Tarjeta reemplazada " + nueva;
                    }

                case "cambio_tipo_tarjeta.php":
                    if (t == null)
                        return "20 Tarjeta no existe " + numero;
                    t.Tipo = Valor(f, "id_tipo_tarjeta");
                    return "10 Tipo cambiado " + numero;

                case "consultar_puntos.php":
                    if (t == null)
                        return "20 Tarjeta no existe";
                    return Monto(t.Acumulados) + " " + Monto(t.Redimidos) + " " + Monto(t.Disponibles) + " 10 Consulta exitosa";

                case "consultar_informacion.php":
                    if (Valor(f, "consulta_cedula") == "1")
                        t = tarjetas.Values.FirstOrDefault(x => x.Cedula == numero);
                    if (t == null)
                        return "20 No existe el tarjetahabiente " + numero;
                    return "<br>nombre=" + t.Nombre + "<br>apellido1=" + t.Apellido1 + "<br>apellido2=" + t.Apellido2 + "<br>fecha=" + t.Fecha
                        + "<br>email=" + t.Email + "<br>tel_oficina=" + t.TelOficina + "<br>tel_casa=" + t.TelCasa + "<br>tel_movil=" + t.TelMovil
                        + "<br>distrito=" + t.Distrito + "<br>provincia=" + t.Provincia + "<br>canton=" + t.Canton + "<br>genero=" + t.Genero
                        + "<br>comentario=" + t.Comentario + "<br>cedula=" + t.Cedula + "<br>tipo_tarjeta=" + t.Tipo + "<br>numero_tarjeta=" + t.Tarjeta;

                case "redimir_puntos.php":
                    {
                        decimal puntos = Numero(Valor(f, "puntos"));
                        if (t == null)
                            return "20 Tarjeta no existe " + numero;
                        if (puntos <= 0)
                            return "23 Puntos invalidos " + Valor(f, "puntos");
                        if (puntos > t.Disponibles)
                            return "22 Puntos insuficientes " + Monto(t.Disponibles);
                        t.Redimidos += puntos;
                        Redencion red = new Redencion { Id = (++secuencia).ToString(Inv), Tarjeta = numero, Factura = Valor(f, "numero_factura"), Puntos = puntos };
                        redenciones.Add(red);
                        return "10 Puntos redimidos " + red.Id + " " + Monto(t.Disponibles);
                    }

                case "redimir_puntos_update.php":
                case "redimir_monto_tarjeta_regalo_update.php":
                    {
                        Redencion red = redenciones.FirstOrDefault(x => x.Id == Valor(f, "id_maestro"));
                        if (red == null)
                            return "20 Transaccion no existe " + Valor(f, "id_maestro");
                        red.Factura = Valor(f, "numero_factura");
                        red.Confirmada = true;
                        return "10 Transaccion actualizada " + red.Id;
                    }

                case "ws_carga_transaccion_detalle.php":
                    {
                        if (t == null)
                            return "20 Tarjeta no existe " + numero;
                        decimal monto = 0;
                        foreach (KeyValuePair<string, string> c in f)
                            if (c.Key.StartsWith("producto[") && c.Key.EndsWith("[monto]"))
                                monto += Math.Max(Numero(c.Value), 0);
                        decimal ganados = Math.Floor(monto / 100);
                        t.Acumulados += ganados;
                        return "10 Puntos acumulados=" + Monto(ganados);
                    }

                case "consultar_tarjeta_regalo.inc.php":
                    if (r == null || !r.Activa)
                        return "20 Tarjeta de regalo no activa " + numero;
                    return "Saldo " + numero + " " + Monto(r.Saldo) + " 10 Consulta exitosa";

                case "activar_tarjeta_regalo.inc.php":
                    {
                        decimal monto = Numero(Valor(f, "monto"));
                        if (r == null)
                            return "20 Tarjeta de regalo no existe " + numero;
                        if (r.Activa)
                            return "21 Tarjeta de regalo ya activa " + numero;
                        if (monto <= 0)
                            return "23 Monto invalido " + Valor(f, "monto");
                        r.Activa = true;
                        r.Saldo = monto;
                        return "10 Tarjeta activada " + numero + " " + Monto(r.Saldo);
                    }

                case "ws_recarga_tarjeta_regalo.php":
                    {
                        decimal monto = Numero(Valor(f, "monto_recarga"));
                        if (r == null || !r.Activa)
                            return "20 Tarjeta de regalo no activa " + numero;
                        if (monto <= 0)
                            return "23 Monto invalido " + Valor(f, "monto_recarga");
                        r.Saldo += monto;
                        return "10 Recarga aplicada " + numero + " " + Monto(r.Saldo);
                    }

                case "redimir_monto_tarjeta_regalo.inc.php":
                    {
                        decimal monto = Numero(Valor(f, "monto"));
                        if (r == null || !r.Activa)
                            return "20 Tarjeta de regalo no activa " + numero;
                        if (monto <= 0)
                            return "23 Monto invalido " + Valor(f, "monto");
                        if (monto > r.Saldo)
                            return "22 Saldo insuficiente " + Monto(r.Saldo);
                        r.Saldo -= monto;
                        Redencion red = new Redencion { Id = (++secuencia).ToString(Inv), Tarjeta = numero, Factura = "", Puntos = monto, Regalo = true };
                        redenciones.Add(red);
                        return "10 Monto redimido " + red.Id + " " + Monto(r.Saldo);
                    }
            }
            return "404 Pagina desconocida " + pagina;
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            MisPuntosHost host = new MisPuntosHost(port);
            // The gift cards issued to the store, not yet active (sold, they are activated with their amount).
            for (int i = 1; i < args.Length; i++)
                host.AgregarRegalo(args[i], false, 0m);
            host.Start();
            Console.WriteLine("Mis Puntos stand-in on http://127.0.0.1:" + host.Port + "/");
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            host.Stop();
        }
    }
}
