namespace Entities.POS
{
    /// <summary>
    /// Log row of a shift opening ("A") or closing ("C") (bitacora_cuadres).
    /// </summary>
    public class CashboxBalancingBinacle
    {
        public CashboxBalancingBinacle()
        {
        }

        public CashboxBalancingBinacle(double sequence, string user, string terminal, string action)
        {
            Sequence = sequence;
            User = user;
            Terminal = terminal;
            Action = action;
        }

        public double Sequence { get; set; }
        public string User { get; set; }
        public string Terminal { get; set; }
        public string Action { get; set; }
    }
}
