/*
 * Runs card operations through a payment terminal client. Sale, Refund, Annulment and Closure each
 * build a request, send it through the shared client, serialize the reply to XML text and hand it
 * to CreateResponse. CreateResponse copies reply fields into the public fields and decides the
 * approval text. It builds a printable receipt for approved card operations or reformats the
 * closing totals, then writes a tag-per-line response file and reads it back into XMLResponse. The
 * public fields therefore describe the most recent operation, and each step is appended to a
 * timestamped request log that every new instance starts empty.
 */
using QUABERIX.Ingenico4;
using QUABERIX.Ingenico4.Requests;
using QUABERIX.Ingenico4.Responses;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Devices
{
    public class QuaberixIngenico
    {
        /// <summary>
        /// Filled from the request's double amount converted back to decimal, so it reflects the
        /// value actually sent to the terminal.
        /// </summary>
        public decimal Amount;
        public string MerchantID = "";
        public string TerminalID = "";
        public string AuthorizationNumber = "";
        public string ResponseCode = "";
        public string CardType = "";
        public string CardNumber = "";
        public string TransactionMode = "";
        public string ReferenceNumber = "";
        public string RetrievalReferenceNumber = "";
        public string HolderName = "";
        public string Printing = "";
        public string Signature = "";
        public string Date = "";
        public string Hour = "";
        /// <summary>
        /// CreateResponse appends every line of the response file here and nothing in this class
        /// resets it, so it grows with each operation on the same instance.
        /// </summary>
        public string XMLResponse = "";
        public string ResponseMessage = "";
        public string ErrorMessage = "";
        /// <summary>
        /// Parsed from the reply's batch text; it stays 0 when the reply carries no batch number.
        /// </summary>
        public int BatchNumber;
        /// <summary>
        /// These two are read by AppendHeader when a receipt is built, so the caller sets them
        /// before running an operation; left empty, they print as blank lines.
        /// </summary>
        public string MerchantName = "";
        public string MerchantDescription = "";
        public string logFile = "";
        /// <summary>
        /// Set by each card operation and read by AppendAmounts, where it is subtracted from the
        /// reply amount to print a subtotal.
        /// </summary>
        public decimal Tax;
        public bool clientConnected;
        readonly Client client;
        readonly QuaberixIngenicoSettings quaberixIngenicoSettings;
        public string ApplicationID = "";
        /// <summary>
        /// Must match the literal "APROBADA" that CreateResponse assigns, because every operation
        /// decides success by comparing ResponseMessage with this value.
        /// </summary>
        readonly string ApprovedText = "APROBADA";
        readonly string VoidText = "ANULACION";
        readonly Currency countryCurrency;

        public QuaberixIngenico(QuaberixIngenicoSettings quaberixIngenicoSettings, Currency countryCurrency)
        {
            this.quaberixIngenicoSettings = quaberixIngenicoSettings;
            this.countryCurrency = countryCurrency;

            // The loop removes any earlier log, so each instance starts an empty log that the
            // first CreateLog call recreates through File.AppendText.
            logFile = Path.Combine(quaberixIngenicoSettings.LogPath, "RequestLog.txt");
            while (File.Exists(logFile)) File.Delete(logFile);

            // CreateLog writes to logFile, so logFile has to be assigned before this first call.
            CreateLog("Leyendo parametros");

            CreateLog("Inicializando objeto de Conexion QUABERIX Ingenico");
            client = new Client(quaberixIngenicoSettings.Port, quaberixIngenicoSettings.LogPath);

            clientConnected = client != null;

            CreateLog("Autorizando");
        }

        /// <summary>
        /// These tags travel as requestType: CreateResponse compares them to choose the approval
        /// rule and between a receipt and closing totals, and the full receipt prints the tag in
        /// upper case.
        /// </summary>
        public static class QuaberixOperation
        {
            public const string SaleRequest = "VENTA";
            public const string RefundRequest = "DEVOLUCION";
            public const string VoidRequest = "ANULACION";
            public const string CloseTotals = "CIERRE";
        }


        public bool Sale(decimal amount, decimal tax)
        {
            CreateLog("Preparando peticion - VENTA");
            // The amount crosses to double for the request; Amount below is read back from
            // Request.Amount rather than from the argument.
            SaleRequest Request = new SaleRequest(Convert.ToDouble(amount));
            BaseResponse response = client.Send(Request);

            // The serializer is built from the runtime type, so fields of whatever derived
            // response the client returns are included in the XML text.
            XmlSerializer x = new XmlSerializer(response.GetType());

            Amount = Convert.ToDecimal(Request.Amount);
            // Tax has to be stored before CreateResponse runs, because the receipt built inside it
            // computes its subtotal from this field.
            Tax = tax;

            string XmlizedString = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                x.Serialize(memoryStream, response);
                // Rewinding is required; without it the reader starts at the end of the stream and
                // returns an empty string.
                memoryStream.Position = 0;
                XmlizedString = new StreamReader(memoryStream).ReadToEnd();
            }

            CreateResponse(response, XmlizedString, QuaberixOperation.SaleRequest);

            // Only "APROBADA" counts as success; "DENEGADA" or an exception message left by
            // CreateResponse returns false.
            if (ResponseMessage != ApprovedText) return false;

            return true;
        }

        public bool Refund(decimal amount, decimal tax)
        {
            CreateLog("Preparando peticion - DEVOLUCION");
            // Follows the same sequence as Sale; only the request type and the tag passed to
            // CreateResponse differ.
            RefundRequest Request = new RefundRequest(Convert.ToDouble(amount));
            BaseResponse response = client.Send(Request);

            XmlSerializer x = new XmlSerializer(response.GetType());

            Amount = Convert.ToDecimal(Request.Amount);
            Tax = tax;

            string XmlizedString = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                x.Serialize(memoryStream, response);
                memoryStream.Position = 0;
                XmlizedString = new StreamReader(memoryStream).ReadToEnd();
            }

            CreateResponse(response, XmlizedString, QuaberixOperation.RefundRequest);
            if (ResponseMessage != ApprovedText) return false;

            return true;
        }

        public bool Annulment(decimal amount, decimal tax, string orderId)
        {
            CreateLog("Preparando peticion - ANULACION");
            // The request carries the caller's orderId together with the amount, converted to
            // double as in Sale.
            VoidRequest Request = new VoidRequest(orderId) { Amount = Convert.ToDouble(amount) };

            // The void sets Tax from its argument, so its receipt subtotal uses the tax given here.
            Amount = Convert.ToDecimal(Request.Amount);
            Tax = tax;
            BaseResponse response = client.Send(Request);

            XmlSerializer x = new XmlSerializer(response.GetType());

            string XmlizedString = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                x.Serialize(memoryStream, response);
                memoryStream.Position = 0;
                XmlizedString = new StreamReader(memoryStream).ReadToEnd();
            }

            CreateResponse(response, XmlizedString, QuaberixOperation.VoidRequest);
            // Unlike the other operations, a void also succeeds when ResponseMessage holds
            // VoidText.
            if (ResponseMessage != ApprovedText && ResponseMessage != VoidText) return false;

            return true;
        }

        public bool Closure()
        {
            CreateLog("Preparando peticion - CIERRE");
            // A closure sends no amount, so Amount and Tax keep the values from the previous
            // operation on this instance.
            CloseTotals Request = new CloseTotals();

            BaseResponse response = client.Send(Request);
            XmlSerializer x = new XmlSerializer(response.GetType());

            string XmlizedString = string.Empty;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                x.Serialize(memoryStream, response);
                memoryStream.Position = 0;
                XmlizedString = new StreamReader(memoryStream).ReadToEnd();
            }

            CreateResponse(response, XmlizedString, QuaberixOperation.CloseTotals);
            if (ResponseMessage != ApprovedText) return false;

            return true;
        }

        private void CreateResponse(BaseResponse baseResponse, object request, string requestType)
        {
            try
            {
                CreateLog("Tipo de peticion -> " + requestType);
                string voucher = "";

                // Two routes give "APROBADA". A closure whose overall status is "00" is approved
                // even when TerminalResponse is empty. Any operation whose TerminalResponse is
                // exactly "Success" is approved, whatever its overall status. Everything else is
                // "DENEGADA".
                ResponseMessage = (requestType.Equals(QuaberixOperation.CloseTotals) && baseResponse.TransactionOverallStatus == "00") || (!string.IsNullOrEmpty(baseResponse.TerminalResponse) && baseResponse.TerminalResponse == "Success") ? "APROBADA" : "DENEGADA";

                CardType = baseResponse.RangeName;
                TransactionMode = GetEntryMode(baseResponse.EntryMode);
                AuthorizationNumber = baseResponse.HostAuthorizationCode;
                ReferenceNumber = baseResponse.TransactionReference;
                HolderName = baseResponse.CardHolderName;
                Date = baseResponse.Date;
                Hour = baseResponse.Time;
                RetrievalReferenceNumber = baseResponse.InvoiceNumber;
                ErrorMessage = baseResponse.HostResponse;
                TerminalID = baseResponse.TerminalId;
                MerchantID = baseResponse.MerchantId;
                ApplicationID = baseResponse.AID;
                // Printing is blanked here; it receives the final receipt or closing text just
                // before the response file is written.
                Printing = voucher;
                CardNumber = GetCardNumber(baseResponse.BIN, baseResponse.MaskedPAN);
                // Convert.ToInt32 throws on non-numeric text, which jumps to the catch block and
                // leaves the remaining assignments from this reply undone.
                BatchNumber = string.IsNullOrEmpty(baseResponse.BatchNumber) ? 0 : Convert.ToInt32(baseResponse.BatchNumber);

                if (requestType.Equals(QuaberixOperation.SaleRequest) || requestType.Equals(QuaberixOperation.RefundRequest) || requestType.Equals(QuaberixOperation.VoidRequest))
                {
                    CreateLog("Generando voucher. "+ baseResponse.TransactionOverallStatus);
                    // A receipt is built only when the overall status is "00", so an approved
                    // reply with another status still leaves Printing empty.
                    if (baseResponse.TransactionOverallStatus == "00")
                    {
                            voucher = GenerateVoucher(baseResponse, requestType);
                    }
                }
                         
                if (requestType.Equals(QuaberixOperation.CloseTotals) && baseResponse.CloseTotals != null)
                {
                    // In C# source "\\r\\n" is the four characters backslash, r, backslash, n, so
                    // escape text inside CloseTotals becomes real line breaks; any backslash left
                    // over then becomes a space.
                    voucher = baseResponse.CloseTotals.Replace("\\r\\n", Environment.NewLine);
                    voucher = voucher.Replace("\\"," ");
                }

                CreateLog(" Voucher o Cierre: " + voucher);

                var path = Path.Combine(quaberixIngenicoSettings.LogPath, "Respuesta_Quaberix.txt");
                while (File.Exists(path)) File.Delete(path);

                CreateLog("Leyendo respuesta de la peticion");

                using (StreamWriter sw = File.CreateText(path))
                {
                    Printing = voucher;

                    // Values are concatenated between tags without escaping. ControlText and
                    // Signature are written empty.
                    sw.WriteLine("<ControlText>" + string.Empty + "</ControlText>");
                    sw.WriteLine("<ResponseMessage>" + ResponseMessage + "</ResponseMessage>");
                    sw.WriteLine("<ErrorDescription>" + baseResponse.HostResponse + "</ErrorDescription>");
                    sw.WriteLine("<Fecha>" + baseResponse.Date + "</Fecha>");
                    sw.WriteLine("<Hora>" + baseResponse.Time + "</Hora>");
                    sw.WriteLine("<MerchantId>" + baseResponse.MerchantId + "</MerchantId>");
                    sw.WriteLine("<TerminalId>" + baseResponse.TerminalId + "</TerminalId>");
                    sw.WriteLine("<TipoTarjeta>" + baseResponse.RangeName + "</TipoTarjeta>");
                    sw.WriteLine("<NumeroTarjeta>" + GetCardNumber(baseResponse.BIN, baseResponse.MaskedPAN) + "</NumeroTarjeta>");
                    sw.WriteLine("<TransactionMode>" + GetEntryMode(baseResponse.EntryMode) + "</TransactionMode>");
                    sw.WriteLine("<AuthorizationNumber>" + baseResponse.HostAuthorizationCode + "</AuthorizationNumber>");
                    sw.WriteLine("<ReferenceNumber>" + baseResponse.TransactionReference + "</ReferenceNumber>");
                    sw.WriteLine("<Batch>" + (baseResponse.BatchNumber) + "</Batch>");
                    sw.WriteLine("<NombrePropietario>" + baseResponse.CardHolderName + "</NombrePropietario>");
                    sw.WriteLine("<ReceiptMerchant>" + voucher + "</ReceiptMerchant>");
                    // Receipt carries the raw CloseTotals text, while ReceiptMerchant carries the
                    // reformatted voucher.
                    sw.WriteLine("<Receipt>" + baseResponse.CloseTotals + "</Receipt>");
                    sw.WriteLine("<RetrievalReferenceNumber>" + baseResponse.InvoiceNumber + "</RetrievalReferenceNumber>");
                    sw.WriteLine("<Signature></Signature>");
                    sw.WriteLine("<IsoCode>" + baseResponse.TransactionOverallStatus + "</IsoCode>");
                }

                // The file just written is read back line by line, and each line is appended to
                // XMLResponse with a platform newline.
                string[] lines = System.IO.File.ReadAllLines(path);

                foreach (string s in lines)
                {
                    XMLResponse += s + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                // An approval already recorded survives the exception, so the calling operation
                // still returns true. Otherwise the exception text replaces ResponseMessage and
                // the caller's comparison returns false.
                LogHelper exLog = new LogHelper("Error al guardar la respuesta quaberix", ex, LogHelper.LogType.Error);
                ResponseCode = "Error al guardar la respuesta quaberix";
                if (ResponseMessage != ApprovedText) ResponseMessage = ex.Message;
                CreateLog("Error al guardar la respuesta: " + ex.Message);
            }
        }

        private void CreateLog(string action)
        {
            // The log file is opened and closed on every call; the timestamp uses the current
            // culture's default date format.
            using (StreamWriter w = File.AppendText(logFile))
            {
                string now = DateTime.Now.ToString();
                w.WriteLine(now + " | " + action);
            }
        }

        public string GetCardNumber(string BIN, string MaskedPAN)
        {
            // Keeps the BIN and drops the first six characters of the masked number. For example,
            // BIN "411111" and "411111******1234" give "411111******1234". A MaskedPAN of exactly
            // six characters contributes nothing, and one of five or fewer is appended whole.
            return BIN + (MaskedPAN.Length > 5 ? MaskedPAN.Substring(6) : MaskedPAN);
        }

        public string GetEntryMode(string entryModeCode)
        {
            string EntryModeText;

            // A null or unlisted code reaches default and yields an empty string, which then
            // prints as a blank entry mode.
            switch (entryModeCode)
            {
                case "01":
                    EntryModeText = "MANUAL";
                    break;

                case "05":
                    EntryModeText = "CHIP";
                    break;

                case "02":
                    EntryModeText = "BANDA";
                    break;

                case "07":
                    EntryModeText = "TAP CHIP";
                    break;

                default:
                    EntryModeText = string.Empty;
                    break;
            }
            return EntryModeText;
        }

        /// <summary>
        /// Centres text in a fixed width. For "ABC" at width 10, padding is 7/2 + 3 = 6, PadLeft
        /// gives "   ABC" and PadRight gives "   ABC    ". Text longer than the width is cut first,
        /// so the result is always exactly length characters.
        /// </summary>
        private string JustifyText(string source, int length)
        {
            // Verificar la longitud máxima permitida del output
            if (source.Length > length)
            {
                source = source.Substring(0, length);
            }

            // Calcular dónde debe ir la posición del texto dentro de los parámetros indicados
            int padding = ((length - source.Length) / 2) + source.Length;
            return source.PadLeft(padding).PadRight(length);
        }

        private string AlignText(string leftText, string rightText, int length)
        {
            // Pads the left label so that the right text ends at column length. For "Total" and a
            // nine-character amount at width 40, the label is padded to 31 characters. A longer
            // label is not cut, so the line exceeds the width.
            return leftText.PadRight(length - rightText.Length) + rightText;
        }

        private string JustifyMultilineText(string text, int length = 40)
        {
            List<string> lines = new List<string>();
            string[] words = text.Split(' ');

            StringBuilder currentLine = new StringBuilder();
            foreach (var word in words)
            {
                // The +1 reserves room for the joining space, so a line is flushed once adding the
                // next word would pass the width; each flushed line is centred by JustifyText.
                if (currentLine.Length + word.Length + 1 > length)
                {
                    lines.Add(JustifyText(currentLine.ToString().Trim(), length));
                    currentLine.Clear();
                }

                if (currentLine.Length > 0)
                    currentLine.Append(" ");

                currentLine.Append(word);
            }

            // For empty text, Split yields one empty word, nothing is added, and the method
            // returns "".
            if (currentLine.Length > 0)
                lines.Add(JustifyText(currentLine.ToString().Trim(), length));

            // Lines are joined with "\n" rather than Environment.NewLine.
            return string.Join("\n", lines);
        }

        /// <summary>
        /// The full layout stacks header, transaction details, amounts and footer. The compact
        /// layout packs the same data into 40-column rows; the call in CreateResponse uses the full
        /// layout.
        /// </summary>
        public string GenerateVoucher(BaseResponse baseResponse, string requestType, bool isCompact = false)
        {
            CreateLog($" Compacto: {isCompact}");
            StringBuilder strReceipt = new StringBuilder();
            if (!isCompact)
            {
                // Encabezado
                AppendHeader(strReceipt, baseResponse);

                // Cuerpo
                AppendTransactionDetails(strReceipt, baseResponse, requestType);
                AppendAmounts(strReceipt, baseResponse, requestType);

                // Pie
                AppendFooter(strReceipt, baseResponse);
            }
            else
            {
                AppendCompactFormat(strReceipt, baseResponse, requestType);
            }

            return strReceipt.ToString();
        }

        private void AppendHeader(StringBuilder sb, BaseResponse baseResponse)
        {
            // FormatDate and FormatTime need at least six characters each, so short Date or Time
            // values throw here.
            string formattedDate = FormatDate(baseResponse.Date);
            string formattedTime = FormatTime(baseResponse.Time);

            sb.AppendLine(JustifyMultilineText(MerchantName, 40));
            sb.AppendLine(JustifyMultilineText(MerchantDescription, 40));
            sb.AppendLine();

            sb.AppendLine($"Fecha: {formattedDate} {formattedTime}");
            sb.AppendLine($"No. transacción: {baseResponse.InvoiceNumber}");
            sb.AppendLine();
        }

        private void AppendTransactionDetails(StringBuilder sb, BaseResponse baseResponse, string requestType)
        {
            sb.AppendLine(JustifyText("REGISTRO DE LA TRANSACCION", 40));
            sb.AppendLine();

            sb.AppendLine($"No. terminal:   {baseResponse.TerminalId}");
            sb.AppendLine($"ID comerciante: {baseResponse.MerchantId}");
            sb.AppendLine();

            // A null RangeName prints nothing before the bracketed request tag.
            sb.AppendLine($"{baseResponse.RangeName?.Trim()} [{requestType.ToUpper()}]");
            sb.AppendLine($"No. tarjeta:     {GetCardNumber(baseResponse.BIN, baseResponse.MaskedPAN)}");
            sb.AppendLine($"Modo de entrada: {GetEntryMode(baseResponse.EntryMode)}");
            sb.AppendLine($"AID: {baseResponse.AID}");
            sb.AppendLine($"TVR: {baseResponse.TVR}");
            sb.AppendLine($"IAD: {baseResponse.TransactionEMVCryptogram}");
            sb.AppendLine($"TSI: {baseResponse.TSI ?? string.Empty}");
            sb.AppendLine($"ARC: {baseResponse.TransactionOverallStatus}");
            sb.AppendLine($"Modo de autorización: {baseResponse.AuthorizationType ?? string.Empty}");
            sb.AppendLine();
        }

        private void AppendAmounts(StringBuilder sb, BaseResponse baseResponse, string requestType)
        {
            // The reply amount is parsed with the current culture, and 0 is used if parsing fails.
            // With Amount "112.00" and Tax 12, the subtotal is 100.00.
            decimal totalAmount = decimal.TryParse(baseResponse.Amount, out decimal amount) ? amount : 0;
            decimal subTotal = totalAmount - Tax;

            // Subtotal and tax lines appear only when the setting enables them and the tag is a
            // sale, refund or void; the total line always appears.
            if (quaberixIngenicoSettings.TaxesInVoucher && IsTransactionWithTax(requestType))
            {
                sb.AppendLine(AlignText("Subtotal", $"{countryCurrency.Symbol.Trim()}${subTotal:#,0.00}", 40));
                sb.AppendLine(AlignText("Impuesto", $"{countryCurrency.Symbol.Trim()}${Tax:#,0.00}", 40));
            }
            sb.AppendLine(AlignText("Total", $"{countryCurrency.Symbol.Trim()}${totalAmount:#,0.00}", 40));
            sb.AppendLine();

            // DCCIndicator "1" adds the currency-conversion lines; NUL characters are stripped
            // from each reply value before printing.
            if (baseResponse.DCCIndicator == "1")
            {
                decimal baseAmount = decimal.TryParse(baseResponse.BaseAmount, out amount) ? amount : 0;
                string dccRate = baseResponse.DCCRate?.Replace("\0", "");
                // Any trailing percent sign is trimmed and exactly one is appended: "3.5%\0"
                // becomes "3.5%", and a null margin prints as "%".
                string dccMargin = baseResponse.DCCMargin?.Replace("\0", "").TrimEnd('%') + "%";
                string currencyAndAmount = baseResponse.Currency?.Replace("\0", "") + baseResponse.DCCOriginalAmount?.Replace("\0", "");

                sb.AppendLine(AlignText("Monto base", $"{countryCurrency.Symbol.Trim()}${baseAmount:#,0.00}", 40));
                sb.AppendLine(AlignText("Tipo de cambio", dccRate, 40));
                sb.AppendLine(AlignText("Int. margen", dccMargin, 40));
                sb.AppendLine(AlignText("Trans. moneda", currencyAndAmount, 40));
                sb.AppendLine();
            }
        }

        private void AppendFooter(StringBuilder sb, BaseResponse baseResponse)
        {
            sb.AppendLine(JustifyText(baseResponse.HostResponse, 40));
            sb.AppendLine();

            sb.AppendLine($"Referencia:   {baseResponse.TransactionReference}");
            sb.AppendLine($"Autorización: {baseResponse.HostAuthorizationCode}");
            sb.AppendLine($"Lote:         {baseResponse.BatchNumber}");
            sb.AppendLine();

            // The same DCCIndicator test as in AppendAmounts adds the cardholder currency
            // statements, wrapped and centred at 40 columns.
            if (baseResponse.DCCIndicator == "1")
            {
                string dccMessage = "I have been offered a choice of currencies and agree to pay in the Transaction Currency above.";
                string dccProvider = "Currency Conversion is provided by the merchant.";

                sb.AppendLine(JustifyMultilineText(dccMessage, 40));
                sb.AppendLine(JustifyMultilineText(dccProvider, 40));
            }
        }

        private void AppendCompactFormat(StringBuilder sb, BaseResponse baseResponse, string requestType)
        {
            // Each row pads its left part to 20 and its right part to 20, giving 40 columns when
            // both fit; longer parts are not cut.
            sb.AppendLine($"TYPE: {requestType.Replace("Request", "").ToUpper()}".PadRight(20) + $"TRXNO: {baseResponse.InvoiceNumber}".PadLeft(20));

            sb.AppendLine($"MID: {baseResponse.MerchantId}".PadRight(20) + $"TID: {baseResponse.TerminalId}".PadLeft(20));

            string cardBrand = GetCardBrand(baseResponse.BIN);

            sb.AppendLine($"CRN: {GetCardNumber(baseResponse.BIN, baseResponse.MaskedPAN)}".PadRight(30) + cardBrand.PadLeft(10));

            // The compact layout prints the raw entry-mode code, not the text GetEntryMode
            // returns.
            sb.AppendLine($"ENTRY: {baseResponse.EntryMode}".PadRight(20) + $"AUTH: {baseResponse.HostAuthorizationCode}".PadLeft(20));

            if (baseResponse.DCCIndicator == "1")
            {
                sb.AppendLine($"RATE:{baseResponse.DCCRate}".PadRight(13) +
                    $"MARGIN:{baseResponse.DCCMargin}".PadLeft(13) +
                    $" CURR:{baseResponse.Currency + baseResponse.DCCOriginalAmount}".PadLeft(14));
            }
        }

        private string FormatDate(string date)
        {
            // Splits the first six characters into pairs: "240315" becomes "24-03-15".
            return date.Substring(0, 2) + "-" + date.Substring(2, 2) + "-" + date.Substring(4, 2);
        }

        private string FormatTime(string time)
        {
            return time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
        }

        private bool IsTransactionWithTax(string requestType)
        {
            // The literals equal three of the QuaberixOperation tags, so a closure tag returns
            // false.
            return requestType.Equals("VENTA") || requestType.Equals("DEVOLUCION") || requestType.Equals("ANULACION");
        }

        private string GetCardBrand(string bin)
        {
            // Chooses the brand from the BIN's first digit alone, and any other digit returns "".
            // An empty BIN throws IndexOutOfRangeException.
            switch (bin[0])
            {
                case '3': //AMEX
                    return "AMEX";
                      
                case '4': //VISA
                    return "VS";
                        
                case '5': //MASTERCARD
                    return "MC";
                       
                case '6': //DISCOVER
                    return "DS";
            }

            return "";
        }
    }
}
