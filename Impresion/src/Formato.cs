using System.Collections;

namespace Impresion
{
    /// <summary>
    /// The print job Impresion works on: the request (format code, kind, printer, keys, copies), the
    /// printer code being printed, the format's lines (Detalles, keyed by SECUENCIA), their SECUENCIA
    /// values in print order (Lista) and the paper margins in millimetres.
    /// </summary>
    public class Formato
    {
        private long codigoformato;
        private TipoFormato tipoformato;
        private string impresora;
        private long codigoimpresora;
        private long llave1;
        private long llave2;
        private long llave3;
        private int copias;
        private Hashtable detalles = new Hashtable();
        private ArrayList lista = new ArrayList();
        private Papel papel = new Papel();

        public long CodigoFormato
        {
            get { return codigoformato; }
            set { codigoformato = value; }
        }
        public TipoFormato TipoFormato
        {
            get { return tipoformato; }
            set { tipoformato = value; }
        }
        public string Impresora
        {
            get { return impresora; }
            set { impresora = value; }
        }
        public long CodigoImpresora
        {
            get { return codigoimpresora; }
            set { codigoimpresora = value; }
        }
        public long Llave1
        {
            get { return llave1; }
            set { llave1 = value; }
        }
        public long Llave2
        {
            get { return llave2; }
            set { llave2 = value; }
        }
        public long Llave3
        {
            get { return llave3; }
            set { llave3 = value; }
        }
        public int Copias
        {
            get { return copias; }
            set { copias = value; }
        }
        public Hashtable Detalles
        {
            get { return detalles; }
        }
        public ArrayList Lista
        {
            get { return lista; }
        }
        public Papel Papel
        {
            get { return papel; }
        }
    }

    /// <summary>Margins of the paper, in millimetres from the printable area's edge.</summary>
    public class Papel
    {
        private float margenizquierdo;
        private float margenderecho;
        private float margensuperior;

        public float MargenIzquierdo
        {
            get { return margenizquierdo; }
            set { margenizquierdo = value; }
        }
        public float MargenDerecho
        {
            get { return margenderecho; }
            set { margenderecho = value; }
        }
        public float MargenSuperior
        {
            get { return margensuperior; }
            set { margensuperior = value; }
        }
    }
}
