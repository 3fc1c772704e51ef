/*
 * Describes a point-of-sale user: login data, cashier and seller links, default price, tax and
 * discount permissions, and the assigned cashboxes. GetValue and SetValue read and write any
 * public instance property by its name through reflection.
 */
using System.Collections.Generic;

namespace Entities.POS
{
    public class User
    {
        public int UserId { get; set; }
        public double UserType { get; set; }
        public string CashierCode { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string SellerCode { get; set; }
        public string SellerName { get; set; }
        public int UserSale { get; set; }
        public string CashboxCode { get; set; }
        public string DefaultPrice { get; set; }
        public int ChangeTax { get; set; }
        public bool ProductDiscount { get; set; }
        public List<UserCashbox> UserCashboxes { get; set; }

        /// <summary>
        /// The lookup is case-sensitive. An unknown name makes GetProperty return null, and the
        /// call then throws a NullReferenceException.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return typeof(User).GetProperty(propertyName).GetValue(this, null);
        }

        /// <summary>
        /// The value must match the property's type, for example an int for UserId. Passing a
        /// string there throws an ArgumentException, and unknown names throw as in GetValue.
        /// </summary>
        public void SetValue(string propertyName, object value)
        {
            typeof(User).GetProperty(propertyName).SetValue(this, value, null);
        }
    }
}
