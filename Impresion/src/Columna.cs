/*
 * Holds the layout of one printed column as plain read-write properties, each backed by its own
 * private field. Nothing is checked or defaulted, so unset strings stay null and numbers stay zero
 * until the caller fills them.
 */
namespace Impresion
{
    /// <summary>
    /// One column of a format line (a row of PAR_COLUMNAS_FORMATO): the font, size, width (mm),
    /// alignment and line limit of its values, and the same for its heading (the ...E fields).
    /// </summary>
    public class Columna
    {
        private Alineacion alineacion;
        private float ancho;
        private string atributos;
        /// <summary>
        /// Encabezado is the heading text itself, so it has no ...E twin. The heading's own width,
        /// size, font, alignment and attributes are the ...E fields below.
        /// </summary>
        private string encabezado;
        /// <summary>
        /// Lineas has no heading counterpart, so only the values carry a line limit.
        /// </summary>
        private int lineas;
        private float tamanno;
        private string tipoletra;
        private Alineacion alineacione;
        private float anchoe;
        private string atributose;
        private float tamannoe;
        private string tipoletrae;

        public Alineacion Alineacion
        {
            get { return alineacion; }
            set { alineacion = value; }
        }
        public float Ancho
        {
            get { return ancho; }
            set { ancho = value; }
        }
        public string Atributos
        {
            get { return atributos; }
            set { atributos = value; }
        }
        public string Encabezado
        {
            get { return encabezado; }
            set { encabezado = value; }
        }
        public int Lineas
        {
            get { return lineas; }
            set { lineas = value; }
        }
        public float Tamanno
        {
            get { return tamanno; }
            set { tamanno = value; }
        }
        public string TipoLetra
        {
            get { return tipoletra; }
            set { tipoletra = value; }
        }
        public Alineacion AlineacionE
        {
            get { return alineacione; }
            set { alineacione = value; }
        }
        public float AnchoE
        {
            get { return anchoe; }
            set { anchoe = value; }
        }
        public string AtributosE
        {
            get { return atributose; }
            set { atributose = value; }
        }
        public float TamannoE
        {
            get { return tamannoe; }
            set { tamannoe = value; }
        }
        /// <summary>
        /// The name is TipoletraE with a lowercase l, unlike TipoLetra, so code that reaches these
        /// by name must use each spelling as it stands.
        /// </summary>
        public string TipoletraE
        {
            get { return tipoletrae; }
            set { tipoletrae = value; }
        }
    }
}
