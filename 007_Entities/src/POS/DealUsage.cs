using System;

namespace Entities.POS
{
    /// <summary>
    /// Used and still available quantities of a deal.
    /// </summary>
    public class DealUsage
    {
        public decimal Used { get; set; }

        public decimal Available { get; set; }
    }
}
