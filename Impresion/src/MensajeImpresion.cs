namespace Impresion
{
    /// <summary>
    /// A print request as the screens hand it to Impresion.SetMensajeImpresion: the format, its kind,
    /// the printer (part of its name), the copies and the keys of what to print (Llave1 the document or
    /// voucher, Llave2 a second key such as the warranty).
    /// </summary>
    public class MensajeImpresion
    {
        private TipoFormato tipoformato;
        private string impresora;
        private long llave1;
        private long llave2;
        private long llave3;
        private long formato;
        private int copias;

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
        public long Formato
        {
            get { return formato; }
            set { formato = value; }
        }
        public int Copias
        {
            get { return copias; }
            set { copias = value; }
        }
    }
}
