using System;

namespace Entities.POS
{
    /// <summary>
    /// Result of a tax-id lookup, with the registered name, trade name, category, payment regime,
    /// status and phone, plus the Ncf type that goes with it.
    /// </summary>
    public class CustomerRnc
    {
        public CustomerRnc()
        {

        }
        /// <summary>
        /// Only the tax id and name are required; the other text values default to empty strings
        /// and the type id defaults to 0. Address is not set by either constructor and stays null.
        /// </summary>
        public CustomerRnc(string rnc, string name, string tradeName = "", string category = "", string paymentRegime = "", string status = "", string phone = "", 
            int ncfTypeId = 0, string ncfTypeCode = "", string ncfTypeMessage = "")
        {
            Rnc = rnc;
            Name = name;
            TradeName = tradeName;
            Category = category;
            PaymentRegime = paymentRegime;
            Status = status;
            Phone = phone;
            NcfTypeId = ncfTypeId;
            NcfTypeCode = ncfTypeCode;
            NcfTypeMessage = ncfTypeMessage;
        }
        public string Rnc { get; set; }
        public string Name { get; set; }
        public string TradeName { get; set; }
        public string Category { get; set; }
        public string PaymentRegime { get; set; }
        public string Status { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public int NcfTypeId { get; set; }
        public string NcfTypeCode { get; set; }
        public string NcfTypeMessage { get; set; }
    }
}
