namespace Entities.POS
{
    /// <summary>
    /// One comment line for the fiscal printer with its print attributes.
    /// </summary>
    public class FiscalFCommentsList
    {
        /// <summary>
        /// From a configured fiscal comment: its value, bold when its style is "N", and its
        /// barcode settings.
        /// </summary>
        public FiscalFCommentsList(FiscalComment comment)
            : this(comment.Value, comment.Style == "N", false, false, false, false, comment.IsBarcode, comment.BarcodeType, 0, 0, true)
        {
        }

        public FiscalFCommentsList(string texto, bool negrita, bool dobleAlto, bool dobleAncho, bool subrayado, bool reducido,
            bool codigoBarra, int tipoCodigoBarra, int alto, int ancho, bool imprime)
        {
            Texto = texto;
            Negrita = negrita;
            DobleAlto = dobleAlto;
            DobleAncho = dobleAncho;
            Subrayado = subrayado;
            Reducido = reducido;
            CodigoBarra = codigoBarra;
            TipoCodigoBarra = tipoCodigoBarra;
            Alto = alto;
            Ancho = ancho;
            Imprime = imprime;
        }

        public string Texto { get; set; }
        public bool Negrita { get; set; }
        public bool DobleAlto { get; set; }
        public bool DobleAncho { get; set; }
        public bool Subrayado { get; set; }
        public bool Reducido { get; set; }
        public bool CodigoBarra { get; set; }
        public int TipoCodigoBarra { get; set; }
        public int Alto { get; set; }
        public int Ancho { get; set; }
        public bool Imprime { get; set; }
    }
}
