using System;
using T = System.String;

namespace Entities.POS
{
    public class CustomerRnc
    {
        /// <summary>
        /// Leaves every string null, Address included.
        /// </summary>
        public CustomerRnc()
        {

        }
        /// <summary>
        /// Only rnc and name are required. The other strings default to empty and NcfTypeId to 0,
        /// while Address is never set here and stays null.
        /// </summary>
        public CustomerRnc(T rnc, T name, T tradeName = "", T category = "", T paymentRegime = "", T status = "", T phone = "", 
            int ncfTypeId = 0, T ncfTypeCode = "", T ncfTypeMessage = "")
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
        public T Rnc { get; set; }
        public T Name { get; set; }
        public T TradeName { get; set; }
        public T Category { get; set; }
        public T PaymentRegime { get; set; }
        public T Status { get; set; }
        public T Phone { get; set; }
        public T Address { get; set; }
        public int NcfTypeId { get; set; }
        public T NcfTypeCode { get; set; }
        public T NcfTypeMessage { get; set; }
    }
}
