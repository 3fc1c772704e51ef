namespace Entities.POS
{
    /// <summary>
    /// Amount paid with one fiscal-printer payment type, with up to three description lines.
    /// </summary>
    public class FiscalPaymentsList
    {
        public FiscalPaymentsList(int tipoPago)
        {
            TipoPago = tipoPago;
            MontoPago = 0;
            Descripcion1 = string.Empty;
            Descripcion2 = string.Empty;
            Descripcion3 = string.Empty;
        }

        public int TipoPago { get; set; }
        public decimal MontoPago { get; set; }
        public string Descripcion1 { get; set; }
        public string Descripcion2 { get; set; }
        public string Descripcion3 { get; set; }
    }
}
