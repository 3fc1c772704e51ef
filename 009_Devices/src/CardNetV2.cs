/*
 * Drives a card terminal through ECRti.Framework.Core and turns its JSON replies into printable
 * receipts and a tagged response file. The constructor applies the timeout and the local and
 * remote endpoints. Each public operation (sale, refund, annulment, closure) then calls
 * Initialice, runs the terminal call and deserializes the reply with Newtonsoft.Json. On a usable
 * reply, a CreateResponse or CreateClosureResponse overload builds a 40-column voucher through the
 * GenerateVoucher family and the JustifyText, AlignText and JustifyMultilineText helpers, rewrites
 * Respuesta_CardNET.txt under LogPath and appends its text to XMLResponse. Sale and Refund store
 * their amounts in public fields that the voucher reads later, and every step is appended to
 * RequestLog.txt, whose path the constructor must set first.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Newtonsoft.Json;
using Entities.POS;
using static Devices.CardNetV2;

namespace Devices
{
    /// <summary>
    /// One instance keeps the outcome of its latest call in public fields. cardNetResponse,
    /// cardNetClosure and voucher are overwritten by later operations, ErrorMessage is set only on
    /// failure and only the constructor resets it, and XMLResponse is only ever appended to, so it
    /// keeps every response written by the instance.
    /// </summary>
    public class CardNetV2
    {
        /// <summary>
        /// Supplies LogPath, where both the request log and the response file live, plus the
        /// timeout and endpoints applied once in the constructor.
        /// </summary>
        readonly Entities.CardNetSettingsV2 cardNetSettings;
        /// <summary>
        /// Terminal core; each call made on it here returns a JSON string that is deserialized into
        /// a status or response object before anything is decided.
        /// </summary>
        readonly ECRti.Framework.Core core;

        /// <summary>
        /// Reply of the latest Sale or Refund; stays null until one of them reaches the processing
        /// step.
        /// </summary>
        public CardNetResponse cardNetResponse;
        /// <summary>
        /// Reply of the latest Closure; its Closures array is what the closure voucher and response
        /// file print.
        /// </summary>
        public CardNetClosure cardNetClosure;

        /// <summary>
        /// True only when the timeout, the local endpoint and the remote endpoint were all
        /// accepted; it stays false if the constructor threw. Operations in this class do not read
        /// it.
        /// </summary>
        public bool clientConnected;
        /// <summary>
        /// Holds the terminal's error text or an exception message; a later successful operation
        /// does not clear it.
        /// </summary>
        public string ErrorMessage = string.Empty;
        /// <summary>
        /// Full path of RequestLog.txt; CreateLog appends to it, so it must be set before the first
        /// log call.
        /// </summary>
        public string logFile = string.Empty;

        /// <summary>
        /// Amount, Tax, OtherTaxes and OrderId are copied from the last Sale or Refund and read by
        /// GenerateVoucher for the totals and the transaction number.
        /// </summary>
        public decimal Amount;
        public decimal Tax;
        public decimal OtherTaxes;
        public int OrderId;

        /// <summary>
        /// Grows by every response file written, one line plus Environment.NewLine per file line.
        /// </summary>
        public string XMLResponse = string.Empty;
        /// <summary>
        /// Printed wrapped and centered at the top of every voucher; it must be non-null because
        /// JustifyMultilineText splits it, and an empty value yields an empty header line.
        /// </summary>
        public string merchantName = string.Empty;
        public string merchantDescription = string.Empty;

        /// <summary>
        /// Text of the most recently generated receipt; the sale/refund CreateResponse clears it
        /// before deciding whether to build one.
        /// </summary>
        public string voucher = string.Empty;        

        /// <summary>
        /// All three configuration calls run before any result is checked, so a rejected timeout
        /// still leaves the endpoints applied. Exceptions, for example from a null LogPath or a
        /// missing log directory, are caught and leave clientConnected false.
        /// </summary>
        public CardNetV2(Entities.CardNetSettingsV2 cardNetSettings)
        {
            try
            {
                this.cardNetSettings = cardNetSettings;

                core = new ECRti.Framework.Core();
                logFile = Path.Combine(cardNetSettings.LogPath, "RequestLog.txt");

                // Deletes the previous log so each instance starts a fresh RequestLog.txt; the
                // loop repeats until File.Exists reports the file gone.
                while (File.Exists(logFile))
                {
                    File.Delete(logFile);
                }

                CreateLog("Inicializando objeto de Conexion CardNET");
                CreateLog("Timeout: " + cardNetSettings.Timeout);

                // The SetTimeout reply is kept and only inspected after both endpoints have been
                // set.
                CardNetOpeationStatus timeoutConfig = JsonConvert.DeserializeObject<CardNetOpeationStatus>(core.SetTimeout(cardNetSettings.Timeout));

                CreateLog("Local endpoint: " + cardNetSettings.LocalHost + ':' + cardNetSettings.LocalPort);

                CardNetOpeationStatus localEndpointConfig = JsonConvert.DeserializeObject<CardNetOpeationStatus>(core.SetLocalEndPoint(cardNetSettings.LocalHost, cardNetSettings.LocalPort));

                CreateLog("Remote endpoint: " + cardNetSettings.RemoteHost + ':' + cardNetSettings.RemotePort);

                CardNetOpeationStatus remoteEndpointConfig = JsonConvert.DeserializeObject<CardNetOpeationStatus>(core.SetRemoteEndPoint(cardNetSettings.RemoteHost, cardNetSettings.RemotePort));

                // Checks run in the order the settings were applied, so with a good timeout and a
                // failed local endpoint the local endpoint's ErrorMessages is reported even if the
                // remote one also failed.
                if (timeoutConfig.Status != OperationStatus.Successful)
                {
                    clientConnected = false;
                    ErrorMessage = timeoutConfig.ErrorMessages;
                }
                else if (localEndpointConfig.Status != OperationStatus.Successful)
                {
                    clientConnected = false;
                    ErrorMessage = localEndpointConfig.ErrorMessages;
                }
                else if (remoteEndpointConfig.Status != OperationStatus.Successful)
                {
                    clientConnected = false;
                    ErrorMessage = remoteEndpointConfig.ErrorMessages;
                }
                else
                {
                    clientConnected = true;
                    ErrorMessage = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // clientConnected keeps its default false here, and the exception text replaces
                // any error already recorded.
                ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Opens the file, appends one line and closes it again on each call, prefixing the local
        /// time in the current culture's default format followed by " | ".
        /// </summary>
        void CreateLog(string action)
        {
            using (StreamWriter file = File.AppendText(logFile))
            {
                var now = DateTime.Now.ToString();
                file.WriteLine(now + " | " + action);
            }
        }

        /// <summary>
        /// Returns true when the reply's Status is Successful; Approved is logged and printed but
        /// never tested. Any exception, including deserialization errors, is logged with its stack
        /// trace and yields false without touching ErrorMessage.
        /// </summary>
        public bool Sale(decimal amount, decimal tax, decimal otherTaxes, int orderId)
        {
            try
            {
                CreateLog("Preparando peticion - VENTA");

                // Stored before the terminal is contacted, because GenerateVoucher prints
                // Subtotal, Impuesto and Total from these fields rather than from the reply.
                Amount = amount;
                Tax = tax;
                OtherTaxes = otherTaxes;
                OrderId = orderId;

                // Initialice must succeed before every operation; if it fails, the sale is never
                // sent.
                String status = core.Initialice();
                CardNetOpeationStatus opeationStatus =
                    JsonConvert.DeserializeObject<CardNetOpeationStatus>(status);
                if (opeationStatus.Status != OperationStatus.Successful)
                {
                    ErrorMessage = opeationStatus.ErrorMessages;
                    return false;
                }

                // Amounts go to the terminal as whole cents: multiplying by 100 and casting to int
                // truncates toward zero, so 150.75 becomes 15075 and 12.345 becomes 1234. Above
                // int.MaxValue cents (21,474,836.47) the decimal cast throws OverflowException,
                // which the catch turns into false.
                status = core.ProcessNormalSale((int)(amount * 100), (int)(tax * 100), (int)(otherTaxes * 100), orderId);
                cardNetResponse =
                    JsonConvert.DeserializeObject<CardNetResponse>(status);

                CreateLog("Estado: " + cardNetResponse.Approved);

                // On success CreateResponse writes the voucher and the response file; on failure
                // only ErrorMessage changes.
                if (cardNetResponse.Status != OperationStatus.Successful)
                    ErrorMessage = cardNetResponse.ErrorMessages;
                else
                    CreateResponse(cardNetResponse, CardNetOperation.SaleRequest);

                return cardNetResponse.Status.Equals(OperationStatus.Successful);
            }
            catch (Exception ex)
            {
                // The cause goes only to the log; callers see false.
                CreateLog("Error al guardar la respuesta: " + ex.Message + "\n" + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Same sequence as Sale but through ProcessReturn and without a try/catch, so
        /// deserialization, overflow and file exceptions propagate to the caller.
        /// </summary>
        public bool Refund(decimal amount, decimal tax, decimal otherTaxes, int orderId)
        {
            CreateLog("Preparando peticion - DEVOLUCION");

            Amount = amount;
            Tax = tax;
            OtherTaxes = otherTaxes;
            OrderId = orderId;

            String status = core.Initialice();
            CardNetOpeationStatus opeationStatus =
                JsonConvert.DeserializeObject<CardNetOpeationStatus>(status);
            if (opeationStatus.Status != OperationStatus.Successful)
            {
                ErrorMessage = opeationStatus.ErrorMessages;
                return false;
            }

            // Same truncating conversion to cents as Sale.
            status = core.ProcessReturn((int)(amount * 100), (int)(tax * 100), (int)(otherTaxes * 100), orderId);
            cardNetResponse =
                JsonConvert.DeserializeObject<CardNetResponse>(status);

            CreateLog("Estado: " + cardNetResponse.Approved);

            if (cardNetResponse.Status != OperationStatus.Successful)
                ErrorMessage = cardNetResponse.ErrorMessages;
            else
                CreateResponse(cardNetResponse, CardNetOperation.RefundRequest);

            return cardNetResponse.Status.Equals(OperationStatus.Successful);
        }

        /// <summary>
        /// Voids an earlier operation identified by its Host and ReferenceNumber. The voucher's
        /// amounts and card data come from cardReaderOperation, not from the reply.
        /// </summary>
        public bool Annulment(CardReaderOperation cardReaderOperation)
        {
            CreateLog("Preparando peticion - ANULACION");

            CardNetOpeationStatus status = JsonConvert.DeserializeObject<CardNetOpeationStatus>(core.Initialice());
            if (status.Status != OperationStatus.Successful)
            {
                ErrorMessage = status.ErrorMessages;
                return false;
            }

            // ReferenceNumber is narrowed to int for the terminal call.
            status = JsonConvert.DeserializeObject<CardNetOpeationStatus>(core.ProcessAnnulment(cardReaderOperation.Host, (int)cardReaderOperation.ReferenceNumber));

            if (status.Status != OperationStatus.Successful)
                ErrorMessage = status.ErrorMessages;

            // Unlike Sale and Refund, the voucher and response file are produced whether or not
            // the annulment succeeded; ResponseMessage prints status.Approved either way.
            CreateResponse(cardReaderOperation, status, CardNetOperation.VoidRequest);

            return status.Status.Equals(OperationStatus.Successful);
        }

        /// <summary>
        /// Closes the batch. The returned flag reflects Status only, while whether a closure
        /// voucher is printed depends on ClosureQuantity.
        /// </summary>
        public bool Closure()
        {
            CreateLog("Preparando peticion - CIERRE");
            String status = core.Initialice();
            CardNetOpeationStatus opeationStatus =
                JsonConvert.DeserializeObject<CardNetOpeationStatus>(status);
            if (opeationStatus.Status != OperationStatus.Successful)
            {
                ErrorMessage = opeationStatus.ErrorMessages;
                return false;
            }

            // The ProcessClose reply carries ClosureQuantity and the per-host Closures array used
            // below.
            status = core.ProcessClose();
            cardNetClosure =
                JsonConvert.DeserializeObject<CardNetClosure>(status);

            if (cardNetClosure.Status != OperationStatus.Successful)
                ErrorMessage = cardNetClosure.ErrorMessages;

            // The voucher and response file are built whenever ClosureQuantity is positive, even
            // if Status failed; with zero, voucher and the response file keep their previous
            // contents.
            if (cardNetClosure.ClosureQuantity > 0)
            {
                CreateClosureResponse(cardNetClosure.Closures, CardNetOperation.Closure);
            }


            return cardNetClosure.Status.Equals(OperationStatus.Successful);
        }

        /// <summary>
        /// Clears voucher, builds it for the three transaction request types, then recreates
        /// Respuesta_CardNET.txt with one tag per line and echoes those lines into XMLResponse.
        /// </summary>
        void CreateResponse(CardNetResponse cardNetResponse, string requestType)
        {
            CreateLog("Tipo de peticion -> " + requestType);
            voucher = string.Empty;

            // A failed reply leaves voucher empty and writes no response file, so the previous
            // Respuesta_CardNET.txt stays on disk.
            if (cardNetResponse.Status != OperationStatus.Successful)
            {
                return;
            }

            // Only the three CardNetOperation transaction values get a voucher; any other
            // requestType still writes the file, with an empty ReceiptMerchant.
            if (requestType.Equals(CardNetOperation.SaleRequest) || requestType.Equals(CardNetOperation.RefundRequest) || requestType.Equals(CardNetOperation.VoidRequest))
            {
                CreateLog("Generando voucher. " + requestType);
                if (cardNetResponse.Status.Equals(OperationStatus.Successful))
                {
                    // GenerateVoucher runs outside the try below, so its exceptions reach Sale's
                    // catch or Refund's caller.
                    voucher = GenerateVoucher(cardNetResponse, requestType);
                }
            }

            CreateLog(" Voucher o Cierre: " + voucher);

            String fileName;
            fileName = Path.Combine(cardNetSettings.LogPath, "Respuesta_CardNET.txt");

            // The file is deleted outside the try, so a failure to delete propagates instead of
            // being logged.
            while (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            try
            {
                CreateLog("Leyendo respuesta de la peticion");
                using (StreamWriter file = File.CreateText(fileName))
                {
                    // DataTime is parsed with the current culture; text it cannot read throws
                    // FormatException before any write, which leaves an empty file and is caught
                    // below.
                    var date = DateTime.Parse(cardNetResponse.Transaction.DataTime).ToString("dd/MM/yyyy");
                    // hh:mm:ss tt is a 12-hour clock with the AM/PM designator, so 14:05:09 prints
                    // as 02:05:09 PM in a culture whose designator is PM.
                    var time = DateTime.Parse(cardNetResponse.Transaction.DataTime).ToString("hh:mm:ss tt");

                    file.WriteLine("<ControlText>" + string.Empty + "</ControlText>");
                    file.WriteLine("<ResponseMessage>" + cardNetResponse.Approved + "</ResponseMessage>");
                    file.WriteLine("<ErrorDescription>" + cardNetResponse.ErrorMessages + "</ErrorDescription>");
                    file.WriteLine("<Fecha>" + date + "</Fecha>");
                    file.WriteLine("<Hora>" + time + "</Hora>");
                    file.WriteLine("<MerchantId>" + cardNetResponse.MerchantID + "</MerchantId>");
                    file.WriteLine("<TerminalId>" + cardNetResponse.TerminalID + "</TerminalId>");
                    file.WriteLine("<Batch>" + cardNetResponse.Batch + "</Batch>");
                    // Card, Mode and Transaction are dereferenced without null checks; a missing
                    // object throws NullReferenceException into the catch, leaving the file partly
                    // written.
                    file.WriteLine("<TipoTarjeta>" + cardNetResponse.Card.Product + "</TipoTarjeta>");
                    file.WriteLine("<NumeroTarjeta>" + cardNetResponse.Card.CardNumber + "</NumeroTarjeta>");
                    file.WriteLine("<NombrePropietario>" + cardNetResponse.Card.HolderName + "</NombrePropietario>");
                    file.WriteLine("<TransactionMode>" + cardNetResponse.Mode.Description + "</TransactionMode>");
                    file.WriteLine("<AuthorizationNumber>" + cardNetResponse.Transaction.AuthorizationNumber + "</AuthorizationNumber>");
                    file.WriteLine("<ReferenceNumber>" + cardNetResponse.Transaction.Reference + "</ReferenceNumber>");
                    file.WriteLine("<RetrievalReferenceNumber>" + cardNetResponse.Transaction.RetrievalReference.ToString() + "</RetrievalReferenceNumber>");
                    file.WriteLine("<ReceiptMerchant>" + voucher + "</ReceiptMerchant>");
                    file.WriteLine("<Receipt>" + string.Empty + "</Receipt>");
                    file.WriteLine("<Signature></Signature>");
                    file.WriteLine("<IsoCode>" + string.Empty + "</IsoCode>");
                }

                // Reads the just-written file back, so XMLResponse receives exactly the lines on
                // disk.
                foreach (string line in File.ReadAllLines(fileName)) { XMLResponse += line + Environment.NewLine; }
            }
            catch (Exception ex)
            {
                CreateLog("Error al guardar la respuesta: " + ex.Message);
            }
        }

        /// <summary>
        /// Takes every printed value from the original operation record and only ResponseMessage
        /// and ErrorDescription from the annulment status; it writes no ControlText or IsoCode
        /// tags.
        /// </summary>
        void CreateResponse(CardReaderOperation cardReaderOperation, CardNetOpeationStatus status, string requestType)
        {
            CreateLog("Tipo de peticion -> " + requestType);
            CreateLog("Generando voucher. " + requestType);

            // A voucher is generated here even when the status failed.
            voucher = GenerateVoucher(cardReaderOperation, status, requestType);

            CreateLog(" Voucher o Cierre: " + voucher);

            String fileName;
            fileName = Path.Combine(cardNetSettings.LogPath, "Respuesta_CardNET.txt");

            while (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            CreateLog("Leyendo respuesta de la peticion");
            try
            {
                using (StreamWriter file = File.CreateText(fileName))
                {
                    var date = cardReaderOperation.Date.ToString("dd/MM/yyyy");
                    // Hour is printed as stored, not reformatted like Fecha.
                    var time = cardReaderOperation.Hour;

                    file.WriteLine("<ResponseMessage>" + status.Approved + "</ResponseMessage>");
                    file.WriteLine("<ErrorDescription>" + status.ErrorMessages + "</ErrorDescription>");
                    file.WriteLine("<Fecha>" + date + "</Fecha>");
                    file.WriteLine("<Hora>" + time + "</Hora>");
                    file.WriteLine("<MerchantId>" + cardReaderOperation.CommerceId + "</MerchantId>");
                    file.WriteLine("<TerminalId>" + cardReaderOperation.TerminalId + "</TerminalId>");
                    file.WriteLine("<Batch>" + cardReaderOperation.LotNumber + "</Batch>");
                    file.WriteLine("<TipoTarjeta>" + cardReaderOperation.CardType + "</TipoTarjeta>");
                    file.WriteLine("<NumeroTarjeta>" + cardReaderOperation.CardNumber + "</NumeroTarjeta>");
                    file.WriteLine("<NombrePropietario>" + cardReaderOperation.Owner + "</NombrePropietario>");
                    file.WriteLine("<TransactionMode>" + cardReaderOperation.TransactionMode + "</TransactionMode>");
                    file.WriteLine("<AuthorizationNumber>" + cardReaderOperation.AuthNumber + "</AuthorizationNumber>");
                    file.WriteLine("<ReferenceNumber>" + cardReaderOperation.ReferenceNumber + "</ReferenceNumber>");
                    file.WriteLine("<RetrievalReferenceNumber>" + cardReaderOperation.RecoveryReference + "</RetrievalReferenceNumber>");
                    file.WriteLine("<ReceiptMerchant>" + voucher + "</ReceiptMerchant>");
                    file.WriteLine("<Receipt>" + string.Empty + "</Receipt>");
                    file.WriteLine("<Signature></Signature>");
                }

                foreach (string line in File.ReadAllLines(fileName))
                {
                    XMLResponse += line + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                CreateLog("Error al guardar la respuesta: " + ex.Message);
            }
        }

        /// <summary>
        /// Single-closure form, with the same tag layout as the array form but one block and no
        /// trailing blank line.
        /// </summary>
        void CreateClosureResponse(Closure closure, string requestType)
        {
            CreateLog("Tipo de peticion -> " + requestType);
            // The voucher is built before the try, so an unparsable DataTime or a missing
            // Purchases object there propagates to the caller.
            voucher = GenerateClosureVoucher(closure, requestType);

            CreateLog(" Voucher o Cierre: " + voucher);

            String fileName;
            fileName = Path.Combine(cardNetSettings.LogPath, "Respuesta_CardNET.txt");

            while (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            CreateLog("Leyendo respuesta de la peticion");
            try
            {
                using (StreamWriter file = File.CreateText(fileName))
                {
                    var date = DateTime.Parse(closure.DataTime).ToString("dd/MM/yyyy");
                    var time = DateTime.Parse(closure.DataTime).ToString("hh:mm:ss tt");

                    file.WriteLine("<ResponseMessage>" + closure.Approved + "</ResponseMessage>");
                    file.WriteLine("<ErrorDescription>" + closure.ErrorMessages + "</ErrorDescription>");
                    file.WriteLine("<Fecha>" + date + "</Fecha>");
                    file.WriteLine("<Hora>" + time + "</Hora>");
                    // MerchantID, TerminalID and Host become empty text when null; Batch and
                    // Approved are written as they are.
                    file.WriteLine("<MerchantId>" + (closure.MerchantID ?? string.Empty) + "</MerchantId>");
                    file.WriteLine("<TerminalId>" + (closure.TerminalID ?? string.Empty) + "</TerminalId>");
                    file.WriteLine("<Batch>" + closure.Batch + "</Batch>");
                    file.WriteLine("<Host>" + (closure.Host ?? string.Empty) + "</Host>");
                    file.WriteLine("<ReceiptMerchant>" + voucher + "</ReceiptMerchant>");
                    file.WriteLine("<Receipt>" + string.Empty + "</Receipt>");
                }

                foreach (string line in File.ReadAllLines(fileName))
                {
                    XMLResponse += line + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                CreateLog("Error al guardar la respuesta: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes one block of eight tag lines per closure, each followed by a blank line, then a
        /// single ReceiptMerchant that holds the combined voucher for all hosts.
        /// </summary>
        void CreateClosureResponse(Closure[] closures, string requestType)
        {
            CreateLog("Tipo de peticion -> " + requestType);
            // Closure calls this outside any try, so exceptions in GenerateClosureVoucher reach
            // Closure's caller.
            voucher = GenerateClosureVoucher(closures, requestType);

            CreateLog(" Voucher o Cierre: " + voucher);

            String fileName;
            fileName = Path.Combine(cardNetSettings.LogPath, "Respuesta_CardNET.txt");

            while (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            CreateLog("Leyendo respuesta de la peticion");
            try
            {
                using (StreamWriter file = File.CreateText(fileName))
                {
                    foreach (var closure in closures)
                    {
                        var date = DateTime.Parse(closure.DataTime).ToString("dd/MM/yyyy");
                        var time = DateTime.Parse(closure.DataTime).ToString("hh:mm:ss tt");

                        file.WriteLine("<ResponseMessage>" + closure.Approved + "</ResponseMessage>");
                        file.WriteLine("<ErrorDescription>" + closure.ErrorMessages + "</ErrorDescription>");
                        file.WriteLine("<Fecha>" + date + "</Fecha>");
                        file.WriteLine("<Hora>" + time + "</Hora>");
                        file.WriteLine("<MerchantId>" + (closure.MerchantID ?? string.Empty) + "</MerchantId>");
                        file.WriteLine("<TerminalId>" + (closure.TerminalID ?? string.Empty) + "</TerminalId>");
                        file.WriteLine("<Batch>" + closure.Batch + "</Batch>");
                        file.WriteLine("<Host>" + (closure.Host ?? string.Empty) + "</Host>");
                        // The blank separator between blocks also ends up in XMLResponse.
                        file.WriteLine("");
                    }
                    file.WriteLine("<ReceiptMerchant>" + voucher + "</ReceiptMerchant>");
                    file.WriteLine("<Receipt>" + string.Empty + "</Receipt>");
                }

                foreach (string line in File.ReadAllLines(fileName))
                {
                    XMLResponse += line + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                CreateLog("Error al guardar la respuesta: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the sale/refund receipt 40 characters wide. Transaction details come from the
        /// reply, but the totals come from the Amount, Tax and OtherTaxes fields set by Sale or
        /// Refund.
        /// </summary>
        public string GenerateVoucher(CardNetResponse cardNetResponse, string requestType)
        {
            StringBuilder voucher = new StringBuilder();

            // Datos del comercio.
            voucher.AppendLine(JustifyMultilineText(merchantName, 40));
            // JustifyMultilineText joins its lines with \n while AppendLine adds
            // Environment.NewLine, so one receipt can mix both line endings.
            voucher.AppendLine(JustifyMultilineText(merchantDescription, 40));
            voucher.AppendLine();

            // Datos del registro.
            voucher.AppendLine("Fecha: " + DateTime.Parse(cardNetResponse.Transaction.DataTime).ToString("dd/MM/yyyy hh:mm:ss tt"));
            // OrderId comes from the field, not from the reply.
            voucher.AppendLine($"No. transacción: {OrderId}");
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("Registro de la transacción", 40));
            voucher.AppendLine();
            voucher.AppendLine("No. terminal:   " + cardNetResponse.TerminalID);
            voucher.AppendLine("ID comerciante: " + cardNetResponse.MerchantID);
            voucher.AppendLine();
            // The CardNetOperation values contain no "Request", so Replace leaves them intact and
            // VENTA prints centered as [VENTA].
            voucher.AppendLine(JustifyText("[" + requestType.Replace("Request", "").ToUpper() + "]", 40));
            // Datos de la tarjeta y la transacción.
            voucher.AppendLine("No. tarjeta:  " + cardNetResponse.Card.CardNumber);
            voucher.AppendLine("Modo entrada: " + cardNetResponse.Mode.Description);
            voucher.AppendLine("AID: " + cardNetResponse.Transaction.ApplicationIdentifier);

            // The currency conversion block prints only when all three numbers are positive and
            // all three strings are non-null; a single zero or null drops the whole block.
            if (
                cardNetResponse.DynamicCurrencyConversion.Amount > 0 &&
                cardNetResponse.DynamicCurrencyConversion.DisplayRate > 0 &&
                cardNetResponse.DynamicCurrencyConversion.MarginRate > 0 &&
                cardNetResponse.DynamicCurrencyConversion.TransactionCurrency != null &&
                cardNetResponse.DynamicCurrencyConversion.CalculationAccepted != null &&
                cardNetResponse.DynamicCurrencyConversion.SalesIndicator != null)
            {
                voucher.AppendLine();
                voucher.AppendLine(AlignText("Monto", cardNetResponse.DynamicCurrencyConversion.Amount.ToString(), 40));
                voucher.AppendLine();
                voucher.AppendLine(AlignText("Int. margen", cardNetResponse.DynamicCurrencyConversion.MarginRate.ToString(), 40));
                voucher.AppendLine(AlignText("Tipo de cambio", cardNetResponse.DynamicCurrencyConversion.DisplayRate.ToString(), 40));
                voucher.AppendLine(AlignText("Trans. moneda", cardNetResponse.DynamicCurrencyConversion.TransactionCurrency ?? string.Empty, 40));
                voucher.AppendLine();
            }

            // Datos de los importes.
            voucher.AppendLine();
            // Impuesto is the sum of both tax fields, and Subtotal is what remains of Amount: with
            // Amount 118, Tax 18 and OtherTaxes 0 the lines read Subtotal 100.00, Impuesto 18.00,
            // Total 118.00.
            var allTaxes = Tax + OtherTaxes;
            var subTotal = Amount - allTaxes;
            // #,0.00 always shows two decimals and the current culture's separators, so 1234.5
            // prints as 1,234.50 where comma groups thousands.
            voucher.AppendLine(AlignText("Subtotal", subTotal.ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Impuesto", (allTaxes).ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Total", Amount.ToString("#,0.00"), 40));
            voucher.AppendLine();
            // A null Approved makes JustifyText throw NullReferenceException.
            voucher.AppendLine(JustifyText(cardNetResponse.Approved, 40));
            voucher.AppendLine();
            voucher.AppendLine($"Referencia:   {cardNetResponse.Transaction.Reference}");
            voucher.AppendLine("Autorización: " + cardNetResponse.Transaction.AuthorizationNumber);
            voucher.AppendLine($"Lote :        {cardNetResponse.Batch}");
            voucher.AppendLine();
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("No requiere firma", 40));
            voucher.AppendLine();

            return voucher.ToString();
        }

        /// <summary>
        /// Annulment receipt built entirely from the stored operation record, except the centered
        /// Approved line taken from the status.
        /// </summary>
        public string GenerateVoucher(CardReaderOperation cardReaderOperation, CardNetOpeationStatus status, string requestType)
        {
            StringBuilder voucher = new StringBuilder();

            // Datos del comercio.
            voucher.AppendLine(JustifyMultilineText(merchantName, 40));
            voucher.AppendLine(JustifyMultilineText(merchantDescription, 40));
            voucher.AppendLine();

            // Datos del registro.
            voucher.AppendLine("Fecha: " + cardReaderOperation.Date.ToString("dd/MM/yyyy") + " " + cardReaderOperation.Hour);
            voucher.AppendLine("No. transacción: " + cardReaderOperation.TransactionId);
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("Registro de la transacción", 40));
            voucher.AppendLine();
            voucher.AppendLine($"No. terminal:   {cardReaderOperation.TerminalId}");
            voucher.AppendLine($"ID comerciante: {cardReaderOperation.CommerceId}");
            voucher.AppendLine();
            // requestType is only upper-cased here, so VoidRequest prints as [ANULACION].
            voucher.AppendLine(JustifyText("[" + requestType.ToUpper() + "]", 40));
            // Datos de la tarjeta y la transacción.
            voucher.AppendLine("No. tarjeta:  " + cardReaderOperation.CardNumber);
            voucher.AppendLine("Modo entrada: " + cardReaderOperation.TransactionMode);
            voucher.AppendLine("AID: " + cardReaderOperation.ApplicationIdentifier);
            // Subtotal is Amount minus TaxAmount, so Amount 59 with TaxAmount 9 prints Subtotal
            // 50.00, Impuesto 9.00, Total 59.00.
            voucher.AppendLine();

            // Datos de los importes.
            voucher.AppendLine(AlignText("Subtotal", (cardReaderOperation.Amount - cardReaderOperation.TaxAmount).ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Impuesto", cardReaderOperation.TaxAmount.ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Total", cardReaderOperation.Amount.ToString("#,0.00"), 40));
            voucher.AppendLine();
            voucher.AppendLine(JustifyText(status.Approved, 40));
            voucher.AppendLine();
            voucher.AppendLine($"Referencia:   {cardReaderOperation.ReferenceNumber}");
            voucher.AppendLine($"Autorización: " + cardReaderOperation.AuthNumber);
            voucher.AppendLine($"Lote:         {cardReaderOperation.LotNumber}");
            voucher.AppendLine();
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("No requiere firma", 40));
            voucher.AppendLine();

            return voucher.ToString();
        }

        /// <summary>
        /// Closure receipt for one host: the sales block subtracts both kinds of tax, while the
        /// returns block subtracts only Returns.Tax.
        /// </summary>
        public string GenerateClosureVoucher(Closure closure, string requestType)
        {
            StringBuilder voucher = new StringBuilder();

            // Datos del comercio.
            voucher.AppendLine(JustifyMultilineText(merchantName, 40));
            voucher.AppendLine(JustifyMultilineText(merchantDescription, 40));
            voucher.AppendLine();

            // Datos del registro.
            voucher.AppendLine("Fecha: " + DateTime.Parse(closure.DataTime).ToString("dd/MM/yyyy hh:mm:ss tt"));
            voucher.AppendLine($"Lote:  {closure.Batch}");
            voucher.AppendLine("Host:  " + (closure.Host ?? string.Empty));
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("Cierre", 40));
            voucher.AppendLine();
            voucher.AppendLine("No. terminal:   " + (closure.TerminalID ?? string.Empty));
            voucher.AppendLine("ID comerciante: " + (closure.MerchantID ?? string.Empty));
            voucher.AppendLine();
            // Datos del los importes.
            var taxes = closure.Purchases.Tax + closure.Purchases.OtherTax;
            // With Purchases.Amount 1180, Tax 180 and OtherTax 0, the block prints Subtotal
            // 1,000.00, Impuesto 180.00, Total 1,180.00.
            var subTotal = closure.Purchases.Amount - taxes;
            voucher.AppendLine(JustifyText("[Ventas]", 40));
            voucher.AppendLine(AlignText("Cantidad", closure.Purchases.Quantity.ToString(), 40));
            voucher.AppendLine(AlignText("Subtotal", subTotal.ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Impuesto", taxes.ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Total", closure.Purchases.Amount.ToString("#,0.00"), 40));
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("[Devoluciones]", 40));
            voucher.AppendLine(AlignText("Cantidad", closure.Returns.Quantity.ToString(), 40));
            // Returns have no OtherTax term: Amount 236 with Tax 36 gives Subtotal 200.00.
            voucher.AppendLine(AlignText("Subtotal", (closure.Returns.Amount - closure.Returns.Tax).ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Impuesto", closure.Returns.Tax.ToString("#,0.00"), 40));
            voucher.AppendLine(AlignText("Total", closure.Returns.Amount.ToString("#,0.00"), 40));
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("Lote transmitido", 40));
            voucher.AppendLine();

            return voucher.ToString();
        }

        /// <summary>
        /// Prints one shared header, then one block per host closure; an empty array yields only
        /// the merchant lines and the CIERRE title.
        /// </summary>
        public string GenerateClosureVoucher(Closure[] closures, string requestType)
        {
            StringBuilder voucher = new StringBuilder();

            // Datos del comercio.
            voucher.AppendLine(JustifyMultilineText(merchantName, 40));
            voucher.AppendLine(JustifyMultilineText(merchantDescription, 40));
            voucher.AppendLine();
            voucher.AppendLine(JustifyText("CIERRE", 40));
            voucher.AppendLine();

            foreach (var closure in closures)
            {
                // Datos del registro.
                voucher.AppendLine(JustifyText("----------------------------------------", 40));
                voucher.AppendLine("Host:     " + (closure.Host ?? string.Empty));
                voucher.AppendLine($"Lote:     {closure.Batch}");
                voucher.AppendLine("Fecha:    " + DateTime.Parse(closure.DataTime).ToString("dd/MM/yyyy hh:mm:ss tt"));
                voucher.AppendLine("Terminal: " + (closure.TerminalID ?? string.Empty));
                voucher.AppendLine();
                // Datos del los importes.
                var taxes = closure.Purchases.Tax + closure.Purchases.OtherTax;
                var subTotal = closure.Purchases.Amount - taxes;
                voucher.AppendLine(JustifyText("[Ventas]", 40));
                voucher.AppendLine(AlignText("Cantidad", closure.Purchases.Quantity.ToString(), 40));
                voucher.AppendLine(AlignText("Subtotal", subTotal.ToString("#,0.00"), 40));
                voucher.AppendLine(AlignText("Impuesto", taxes.ToString("#,0.00"), 40));
                voucher.AppendLine(AlignText("Total", closure.Purchases.Amount.ToString("#,0.00"), 40));
                voucher.AppendLine();
                voucher.AppendLine(JustifyText("[Devoluciones]", 40));
                voucher.AppendLine(AlignText("Cantidad", closure.Returns.Quantity.ToString(), 40));
                voucher.AppendLine(AlignText("Subtotal", (closure.Returns.Amount - closure.Returns.Tax).ToString("#,0.00"), 40));
                voucher.AppendLine(AlignText("Impuesto", closure.Returns.Tax.ToString("#,0.00"), 40));
                voucher.AppendLine(AlignText("Total", closure.Returns.Amount.ToString("#,0.00"), 40));
                voucher.AppendLine();
                voucher.AppendLine(JustifyText("Lote transmitido", 40));
                voucher.AppendLine();
            }

            return voucher.ToString();
        }

        /// <summary>
        /// Centers source in length columns: the left padding is half the spare space rounded down,
        /// and the rest goes to the right. For [VENTA] (7 characters) in 40, leftPadding = 33/2 + 7
        /// = 23, giving 16 spaces before and 17 after. Text longer than length comes back unpadded
        /// and unclipped, and a null source throws.
        /// </summary>
        string JustifyText(string source, int length)
        {
            int leftPadding = (length - source.Length) / 2 + source.Length;
            return source.PadLeft(leftPadding).PadRight(length);
        }

        /// <summary>
        /// Right-aligns rightText at column length by padding leftText: Total with 1,180.00 (8
        /// characters) pads Total to 32, making 40 in all. A leftText longer than that space is not
        /// cut, so the line runs past length, and a rightText longer than length makes PadRight
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        string AlignText(string leftText, string rightText, int length)
        {
            return leftText.PadRight(length - rightText.Length) + rightText;
        }

        /// <summary>
        /// Greedy word wrap followed by centering of each line. A word starts a new line when
        /// current length + word + 1 would exceed length: a 34-character line still takes a
        /// 5-character word (34 + 5 + 1 = 40), but a 35-character line does not (41).
        /// </summary>
        string JustifyMultilineText(string text, int length = 40)
        {
            List<string> justifyLines = new List<string>();
            // Splits on single spaces only, so a double space yields an empty word that still adds
            // a separator.
            string[] words = text.Split(' ');

            StringBuilder line = new StringBuilder();
            foreach (string word in words)
            {
                // The +1 is counted even while line is empty, so a first word of 40 or more
                // characters first emits a line of 40 spaces, then stands alone unclipped.
                if ((line.Length + word.Length + 1) > length)
                {
                    justifyLines.Add(JustifyText(line.ToString().Trim(), length));
                    line.Clear();
                }

                if (line.Length > 0)
                    line.Append(" ");

                line.Append(word);
            }

            // Adds the last partial line; empty text returns an empty string because line never
            // grows.
            if (line.Length > 0)
                justifyLines.Add(JustifyText(line.ToString().Trim(), length));

            return string.Join("\n", justifyLines);
        }

        /// <summary>
        /// requestType values passed to the response and voucher builders and printed in headers
        /// and the log; CreateResponse matches them with ordinal, case-sensitive equality.
        /// </summary>
        public static class CardNetOperation
        {
            public const string SaleRequest = "VENTA";
            public const string RefundRequest = "DEVOLUCION";
            public const string VoidRequest = "ANULACION";
            public const string Closure = "CIERRE";
        }

        /// <summary>
        /// Expected values of the Status field in the terminal's JSON; comparisons here are ordinal
        /// and case-sensitive, so any other spelling counts as not successful.
        /// </summary>
        public static class OperationStatus
        {
            public const string Successful = "Successful";
            public const string Failed = "Failed";
        }
    }
}
