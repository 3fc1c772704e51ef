/*
 * Turns single-cashbox mode on or off and names the cashbox it uses.
 */
namespace Entities
{
    public class SingleCashboxMode
    {
        public bool Active { get; set; }
        public string CashboxCode { get; set; }

        public SingleCashboxMode()
        {
        }
    }
}
