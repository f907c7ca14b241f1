using System.Collections;

namespace Impresion
{
    /// <summary>
    /// One line of a format (a row of PAR_FORMATO_IMPRESIONES): the variable whose query gives its
    /// values, its layout, its title text and font, its columns (keyed 1..n) and the SECUENCIA of its
    /// child lines (keyed 1..n). A child line (Detalle) prints only under a row of its parent.
    /// </summary>
    public class DetalleImpresion
    {
        private int secuencia;
        private Orientacion orientacion;
        private long variable;
        private string valor;
        private string tipoletra;
        private float tamanno;
        private string atributos;
        private bool detalle;
        private Hashtable columnas = new Hashtable();
        private Hashtable detalles = new Hashtable();

        public DetalleImpresion(int p_secuencia, Orientacion p_orientacion, long p_variable, string p_valor,
            string p_tipoletra, float p_tamanno, string p_atributos)
        {
            secuencia = p_secuencia;
            orientacion = p_orientacion;
            variable = p_variable;
            valor = p_valor;
            tipoletra = p_tipoletra;
            tamanno = p_tamanno;
            atributos = p_atributos;
        }

        public int Secuencia
        {
            get { return secuencia; }
        }
        public Orientacion Orientacion
        {
            get { return orientacion; }
        }
        public long Variable
        {
            get { return variable; }
        }
        public string Valor
        {
            get { return valor; }
        }
        public string TipoLetra
        {
            get { return tipoletra; }
        }
        public float Tamanno
        {
            get { return tamanno; }
        }
        public string Atributos
        {
            get { return atributos; }
        }
        public bool Detalle
        {
            get { return detalle; }
            set { detalle = value; }
        }
        public Hashtable Columnas
        {
            get { return columnas; }
        }
        public Hashtable Detalles
        {
            get { return detalles; }
        }
    }
}
