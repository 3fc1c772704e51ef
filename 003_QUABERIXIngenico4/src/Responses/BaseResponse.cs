/*
 * Holds one parsed terminal reply as strings, assigned by name through reflection in
 * Utilities.SerializeHexResponse or directly by Client. Most properties are plain. The amount
 * setters turn raw digit strings into decimal text, and TerminalResponse swaps a status code for
 * its description, so a property can return something other than what was assigned. The
 * constructor fills the properties with empty strings, which the custom setters pass through.
 * ToJSON and ToXML serialize the result.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace QUABERIX.Ingenico4.Responses
{
    public class BaseResponse
    {
        public String TransactionOverallStatus { get; set; }
        public String TransactionReference { get; set; }
        public String CVM { get; set; }
        public String Date { get; set; }
        public String Time { get; set; }
        public String EntryMode { get; set; }
        public String BIN { get; set; }
        public String DetailedStatusCode { get; set; }
        public String TransactionRequest { get; set; }
        public String RequestReference { get; set; }
        public String MaskedPAN { get; set; }
        private string _amount;
        /// <summary>
        /// A non-empty value without '.' is read as minor units. "000000001250" becomes
        /// "0000000012.50", is parsed with the invariant culture to 12.50m, and is stored as
        /// "12.50" in the current culture's format, since decimal keeps its two-place scale. Text
        /// already holding '.', such as Client's "25.00", and the empty string are stored
        /// unchanged. A one-character value makes Insert throw ArgumentOutOfRangeException.
        /// </summary>
        public String Amount{
            get
            {
                return _amount;
            }
            set
            {
                if (value != "" && !value.Contains("."))
                {
                    _amount = Convert.ToDecimal(value.Insert(value.Length - 2, ".")
                                                    , CultureInfo.InvariantCulture)
                                                    .ToString();
                }
                else
                {
                    _amount = value;
                }
            }
        }

        private string _baseAmount;

        /// <summary>
        /// Uses the same conversion as Amount; Utilities copies Amount into it after the DCC swap.
        /// </summary>
        public String BaseAmount
        {
            get
            {
                return _baseAmount;
            }
            set
            {
                if (value != "" && !value.Contains("."))
                {
                    _baseAmount = Convert.ToDecimal(value.Insert(value.Length - 2, ".")
                                                    , CultureInfo.InvariantCulture)
                                                    .ToString();
                }
                else
                {
                    _baseAmount = value;
                }
            }
        }
        public String TipAmount { get; set; }

        public String Tax1Amount { get; set; }

        public String AdditionalAmount { get; set; }

        public String AuthorizationType { get; set; }

        public String SettlementStatus { get; set; }

        public String HostResponse { get; set; }

        public String HostAuthorizationCode { get; set; }

        public String EMVAppFileName { get; set; }

        public String TransactionEMVCryptogram { get; set; }

        public String AID { get; set; }

        public String TVR { get; set; }

        public String TSI { get; set; }

        public String CardHolderName { get; set; }

        public String AdditionalDataContainer { get; set; }

        public String InstallmentGraceFlag { get; set; }

        private string _terminalResponse;

        /// <summary>
        /// Stores the description from GetTerminalResponseDesc in place of the code, so reading it
        /// back gives the description or an empty string.
        /// </summary>
        public String TerminalResponse
        {
            get
            {
                return _terminalResponse;
            }
            set
            {
                _terminalResponse = GetTerminalResponseDesc(value);
            }
        }
        public String InvoiceNumber { get; set; }

        public String TerminalId { get; set; }

        public String MerchantId { get; set; }

        public String BatchNumber { get; set; }

        public String RangeName { get; set; }

        public String CloseTotals { get; set; }

        public String DCCCurrencyCode { get; set; }

        public String DCCRate { get; set; }

        public String DCCMargin { get; set; }

        private string _dccOriginalAmount;
        /// <summary>
        /// Uses the same conversion as Amount; when DCCIndicator is "1" the parser swaps this value
        /// with Amount after both have been converted.
        /// </summary>
        public String DCCOriginalAmount
        {
            get
            {
                return _dccOriginalAmount;
            }
            set
            {
                if (value != "" && !value.Contains("."))
                {
                    _dccOriginalAmount = Convert.ToDecimal(value.Insert(value.Length - 2, ".")
                                                    , CultureInfo.InvariantCulture)
                                                    .ToString();
                }
                else
                {
                    _dccOriginalAmount = value;
                }
            }
        }

        public String DCCIndicator { get; set; }

        public String Currency { get; set; }

        public String PartialAuthResult { get; set; }

        private string _partialAuthOriginalAmount;
        /// <summary>
        /// Inserts the decimal point into every non-empty value, then parses and formats it as
        /// Amount does.
        /// </summary>
        public String PartialAuthOriginalAmount
        {
            get
            {
                return _partialAuthOriginalAmount;
            }
            set
            {
                if (value != "")
                {
                    _partialAuthOriginalAmount = Convert.ToDecimal(value.Insert(value.Length - 2, ".")
                                                    , CultureInfo.InvariantCulture)
                                                    .ToString();
                }
                else
                {
                    _partialAuthOriginalAmount = value;
                }
            }
        }

        /// <summary>
        /// Starts each listed property as an empty string so voucher and JSON code find text rather
        /// than null. The converting setters keep "" as it is, and TerminalResponse maps it to "".
        /// </summary>
        public BaseResponse()
        {
            TransactionOverallStatus = "";
            TransactionReference = "";
            CVM = "";
            Date = "";
            Time = "";
            EntryMode = "";
            BIN = "";
            DetailedStatusCode = "";
            TransactionRequest = "";
            RequestReference = "";
            MaskedPAN = "";
            Amount = "";
            BaseAmount = "";
            TipAmount = "";
            Tax1Amount = "";
            AdditionalAmount = "";
            AuthorizationType = "";
            SettlementStatus = "";
            HostResponse = "";
            HostAuthorizationCode = "";
            EMVAppFileName = "";
            TransactionEMVCryptogram = "";
            AID = "";
            TVR = "";
            TSI = "";
            CardHolderName = "";
            AdditionalDataContainer = "";
            InstallmentGraceFlag = "";
            TerminalResponse = "";
            InvoiceNumber = "";
            TerminalId = "";
            MerchantId = "";
            BatchNumber = "";
            RangeName = "";
            DCCCurrencyCode = "";
            DCCRate = "";
            DCCMargin = "";
            DCCOriginalAmount = "";
            DCCIndicator = "";
            Currency = "";
            PartialAuthResult = "";
            PartialAuthOriginalAmount = "";
        }

        /// <summary>
        /// Produces indented Json.NET output of the public properties as read through their
        /// getters, so amounts appear in converted form.
        /// </summary>
        public String ToJSON()
        {
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// XmlSerializer writes the public read/write properties of the runtime type into an
        /// in-memory string.
        /// </summary>
        public string ToXML()
        {
            var xmlserializer = new XmlSerializer(GetType());
            using (var stringWriter = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(stringWriter))
                {
                    xmlserializer.Serialize(writer, this);
                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Matches the value exactly against the keys below, which are eight uppercase hex digits
        /// like those the parser builds from X2-formatted bytes; the table is rebuilt on every
        /// call.
        /// </summary>
        private string GetTerminalResponseDesc(string status_code)
        {
            var tags = new Dictionary<string, string>
            {
                 { "00000000","Success" },
                 { "00000001","A mandatory request argument is missing" },
                 { "00000002","Timeout" },
                 { "00000003","Operation aborted by user" },
                 { "00000004","The transaction specified by DE tag is not found" },
                 { "00000005","The transaction is already reversed" },
                 { "00000006","Amount differs from the amount stored on terminal" },
                 { "00000007","Wrong card provided for reversal" },
                 { "00000008","Signature not provided by cardholder" },
                 { "00000009","Card reading failure" },
                 { "00000010","Card is not in white-list" },
                 { "00000011","Functionality is not available" },
                 { "00000012","No updates for the terminal" },
                 { "00000013","Updates available for the terminal" },
                 { "00000014","Error during the updating of the terminal" },
                 { "FFFFFFFF","Unspecified failure" }
            };
            // An empty code yields an empty string. A code missing from the table makes the
            // indexer throw KeyNotFoundException, which escapes through the TerminalResponse
            // setter.
            if (status_code != "")
            {
                return tags[status_code];
            }
            else
            {
                return "";
            }
        }        
    }
}
