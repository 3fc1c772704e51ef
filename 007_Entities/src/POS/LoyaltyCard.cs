/*
 * Represents a loyalty card held by a customer, with its balance, points and available bonus; it
 * has no logic beyond default values.
 */
using System;

namespace Entities.POS
{
    public class LoyaltyCard
    {
        /// <summary>
        /// AssignmentDate takes the current local date at midnight when the object is built; Status
        /// and CustomerCode stay null.
        /// </summary>
        public LoyaltyCard()
        {
            LoyaltyCardId = 0;
            CompanyCode = string.Empty;
            LoyaltyCardCode = string.Empty;
            AssignmentDate = DateTime.Today;
        }

        public int LoyaltyCardId { get; set; }
        public string CompanyCode { get; set; }
        public string LoyaltyCardCode { get; set; }
        public DateTime AssignmentDate { get; set; }
        public string Status { get; set; }
        public string CustomerCode { get; set; }
        public decimal Balance { get; set; }
        public int CardTypeCode { get; set; }
        public int ReceptionCode { get; set; }
        public int GeneratedPoints { get; set; }
        public decimal AvailableBonus { get; set; }
        public int PointsByProduct { get; set; }
    }
}
