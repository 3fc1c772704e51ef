/*
 * Holds a merchandise reservation: the customer's contact data, notes, seller, price type,
 * amounts, advance payment and balance, plus its line items. The constructor creates an empty
 * Details list, so AddDetails can append right away. Amounts here are double, unlike the decimal
 * amounts on invoices.
 */
using System;
using System.Collections.Generic;

namespace Entities.POS
{
    public class ReservedMerchandise
    {
        public ReservedMerchandise()
        {
            Details = new List<ReservedMerchandiseDetail>();
        }

        public string CompanyCode { get; set; }
        public string TransactionCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public DateTime Date { get; set; }
        public string NoteOne { get; set; }
        public string NoteTwo { get; set; }
        public double GrossAmount { get; set; }
        public double DiscountAmount { get; set; }
        public double TaxAmount { get; set; }
        public double Amount { get; set; }
        public double Charge { get; set; }
        public string SellerCode { get; set; }
        public double TaxPercent { get; set; }
        public double DiscountPercent { get; set; }
        public string OrderCode { get; set; }
        public string Type { get; set; }
        public string Attention { get; set; }
        public string PriceType { get; set; }
        public double Conditions { get; set; }
        public double PaidInAdvanceAmount { get; set; }
        public string CostCenterCode { get; set; }
        public string Status { get; set; }
        public double Balance { get; set; }
        public List<ReservedMerchandiseDetail> Details { get; set; }

        /// <summary>
        /// Appends all given lines in order after any existing ones, and duplicates are kept. A
        /// null argument throws, and so does this call if a caller has set Details to null.
        /// </summary>
        public void AddDetails(List<ReservedMerchandiseDetail> detail)
        {
            Details.AddRange(detail);
        }
    }
}
