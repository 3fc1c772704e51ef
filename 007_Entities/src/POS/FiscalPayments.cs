using System.Collections.Generic;

namespace Entities.POS
{
    /// <summary>
    /// Payment types of the fiscal printer: 1 cash, 2 cheque, 3 credit card, 4 debit card,
    /// 5 own card, 6 coupon, 7-10 others, 11 credit note.
    /// </summary>
    public class FiscalPayments
    {
        private const int FirstType = 1;
        private const int LastType = 11;

        /// <summary>
        /// One entry per payment type, all at zero, so every type can be looked up and added to.
        /// </summary>
        public List<FiscalPaymentsList> FillPaymentList()
        {
            var list = new List<FiscalPaymentsList>();
            for (int type = FirstType; type <= LastType; type++)
                list.Add(new FiscalPaymentsList(type));
            return list;
        }
    }
}
