/*
 * Models card payment vouchers and their logging. Vouchers holds one card transaction's terminal,
 * authorization, amounts, state flags and receipt data, with TextoVouchers carrying its text
 * lines. LogVouchers records one request or operation tied to a Provider number, and
 * VoucherSupplier pairs a supplier id with a name for selection lists. The Vouchers, LogVouchers
 * and parameterless TextoVoucher constructors fill strings with empty values, so new instances of
 * those carry no null strings.
 */
using System;
using System.Collections.Generic;

namespace Entities.POS
{
    public class Vouchers
    {
        public int ID { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string TransactionMode { get; set; }
        public string ApplicationID { get; set; }
        public string AuthorizationNumber { get; set; }
        public int TerminalID { get; set; }
        public decimal ReferenceNumber { get; set; }
        public string ReferenceRecoveringID { get; set; }
        public string VoucherTransactionID { get; set; }
        public string ApplicationVersion { get; set; }
        public string CompanyCode { get; set; }
        public string CashBoxCode { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string OwnerName { get; set; }
        public int Dues { get; set; }
        public DateTime ServerDateTime { get; set; }
        /// <summary>
        /// A public field rather than a property, so code that reflects over properties only, such
        /// as Type.GetProperties, does not see it.
        /// </summary>
        public DateTime Date;
        public decimal AppliedAmount { get; set; }
        public int Host { get; set; }
        public bool Void { get; set; }
        public bool Refunded { get; set; }
        public decimal TransactionID { get; set; }
        public string TransationType { get; set; }
        public int PaymentWay { get; set; }
        public int Provider { get; set; }
        public string Printing { get; set; }
        public string ReceiptMerchant { get; set; }
        public string DigitalSign { get; set; }
        public int Lot { get; set; }
        public bool Closed { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal MerchandID { get; set; }
        public int OriginalCode { get; set; }
        public List<TextoVoucher> TextoVouchers { get; set; }

        /// <summary>
        /// Sets every string to empty, numbers to zero, flags to false and TextoVouchers to a new
        /// empty list. ServerDateTime and Date each read DateTime.Now separately, so the two can
        /// differ by a few ticks.
        /// </summary>
        public Vouchers()
        {
            ID = 0;
            CardType = string.Empty;
            CardNumber = string.Empty;
            TransactionMode = string.Empty;
            ApplicationID = string.Empty;
            AuthorizationNumber = string.Empty;
            TerminalID = 0;
            ReferenceNumber = 0.0M;
            ReferenceRecoveringID = string.Empty;
            VoucherTransactionID = string.Empty;
            ApplicationVersion = string.Empty;
            CompanyCode = string.Empty;
            CashBoxCode = string.Empty;
            UserID = 0;
            UserName = string.Empty;
            OwnerName = string.Empty;
            Dues = 0;
            ServerDateTime = DateTime.Now;
            Date = DateTime.Now;
            AppliedAmount = 0.0M;
            Host = 0;
            Void = false;
            Refunded = false;
            TransactionID = 0.0M;
            TransationType = string.Empty;
            PaymentWay = 0;
            Provider = 0;
            Printing = string.Empty;
            ReceiptMerchant = string.Empty;
            DigitalSign = string.Empty;
            Lot = 0;
            Closed = false;
            TaxAmount = 0.0M;
            MerchandID = 0.0M;
            OriginalCode = 0;
            TextoVouchers = new List<TextoVoucher>();
        }
    }

    public class LogVouchers
    {
        public int ID { get; set; }
        public DateTime DateTime { get; set; }
        public int Provider { get; set; }
        public int PetitionType { get; set; }
        public string DataLog { get; set; }
        public int OperationType { get; set; }
        public int OperationCode { get; set; }

        /// <summary>
        /// Stamps DateTime with the current local time and sets every other member to zero or
        /// empty. Inside this class DateTime names both the property and the System type, and
        /// DateTime.Now still resolves to the type's static member.
        /// </summary>
        public LogVouchers()
        {
            ID = 0;
            DateTime = DateTime.Now;
            Provider = 0;
            PetitionType = 0;
            DataLog = string.Empty;
            OperationType = 0;
            OperationCode = 0;
        }

        /// <summary>
        /// Watch the parameter order: operationType comes before dataLog, unlike the property
        /// order. ID and OperationCode stay 0, and the timestamp is taken at construction.
        /// </summary>
        public LogVouchers(int provider, int petitionType, int operationType, string dataLog)
        {
            ID = 0;
            DateTime = DateTime.Now;
            Provider = provider;
            PetitionType = petitionType;
            DataLog = dataLog;
            OperationType = operationType;
            OperationCode = 0;
        }
    }

    public class TextoVoucher
    {
        public string texto { get; set; }

        /// <summary>
        /// Starts with empty text, so a default instance never holds null.
        /// </summary>
        public TextoVoucher()
        {
            texto = string.Empty;
        }

        /// <summary>
        /// Stores the text as given, so passing null leaves texto null.
        /// </summary>
        public TextoVoucher(string texto)
        {
            this.texto = texto;
        }
    }

    public class VoucherSupplier
    {
        public int VoucherSupplierId { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Leaves VoucherSupplierId at 0 and Name null.
        /// </summary>
        public VoucherSupplier()
        { }

        public VoucherSupplier(int voucherSupplierId, string name)
        {
            VoucherSupplierId = voucherSupplierId;
            Name = name;
        }

        /// <summary>
        /// Uses nameof, so the returned names follow renames. VoucherSupplierId is the value member
        /// and Name the display member.
        /// </summary>
        public static string GetValueMember()
        {
            return nameof(VoucherSupplierId);
        }

        public static string GetDisplayMember()
        {
            return nameof(Name);
        }
    }
}
