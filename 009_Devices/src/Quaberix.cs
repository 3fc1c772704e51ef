/*
 * Wraps a payment-terminal client so the rest of the program can run card operations through one
 * object. LogOn must run first: it builds and configures the Client, and every later operation
 * sends one request through it. Sale, Refund, Annulment, initialization, totals, settlement and
 * last-transaction queries each build a request from the settings, the caller's arguments and card
 * fields set on this instance, send it, and pass the result to CreateResponse or
 * CreateResponseClosure. Those two methods copy response fields onto the public members and
 * rewrite a text file under LogPath. Callers therefore read results from the instance after each
 * call, since the methods return only a boolean.
 */
using QUABERIX.MCM;
using QUABERIX.MCM.Requests;
using QUABERIX.MCM.Responses;
using Entities;
using Entities.POS;
using System;
using System.IO;

namespace Devices
{
    /// <summary>
    /// Instances hold state: every operation overwrites the same public result fields, and the card
    /// input fields feed the next Sale or Refund request.
    /// </summary>
    public class Quaberix
    {
        /// <summary>
        /// Supplies the merchant and terminal IDs, host names, credentials, timeout and the LogPath
        /// folder used for logs, vouchers and the response file.
        /// </summary>
        readonly QuaberixIngenicoSettings quaberixSettings;
        readonly Currency countryCurrency;

        /// <summary>
        /// CreditCardNumber, CreditCardExpiration and CreditCardCV are inputs the caller sets
        /// before a request. The rest are outputs filled by CreateResponse or
        /// CreateResponseClosure. An output keeps the value from an earlier call until some later
        /// response overwrites it, so fields a given path does not touch can be stale.
        /// </summary>
        public string AuthorizationNumber = "",
                      ErrorMessage = "",
                      CreditCardNumber = "",
                      CreditCardExpiration = "",
                      CreditCardCV = "",
                      XMLResponse = string.Empty,
                      ResponseMessage = string.Empty,
                      ResponseCode = string.Empty,
                      ResponseError = string.Empty,
                      CardType = string.Empty,
                      CardNumber = string.Empty,
                      TransactionMode = string.Empty,
                      ReferenceNumber = string.Empty,
                      RetrievalReferenceNumber = string.Empty,
                      HolderName = string.Empty,
                      Sequence = string.Empty,
                      Signature = string.Empty,
                      Date = string.Empty,
                      Hour = string.Empty,
                      ISOCode = string.Empty,
                      MerchantName = string.Empty,
                      MerchantDescription = string.Empty,
                      TerminalID = string.Empty,
                      MerchantID = string.Empty,
                      ApplicationID = string.Empty,
                      ReceiptClient = string.Empty,
                      ReceiptMerchant = string.Empty,
                      Printing = string.Empty;

        /// <summary>
        /// Parsed from response field 19. It stays 0 when that field is empty.
        /// </summary>
        public int BatchNumber = 0;

        /// <summary>
        /// Amount and Tax change only after an approved Sale, Refund or Annulment, and then hold
        /// the two-decimal values actually sent.
        /// </summary>
        public decimal Amount;
        public decimal Tax;

        /// <summary>
        /// Approval is an exact, case-sensitive match of ResponseMessage against this text.
        /// </summary>
        readonly string ApprovedText = "APROBADA";
        readonly string VoidText = "ANULACION";
        /// <summary>
        /// VerifyLastTransaction returns false only when ResponseMessage equals this text exactly.
        /// </summary>
        readonly string NotFoundText = "TRX_NOT_FOUND";

        /// <summary>
        /// Created by LogOn. Every send method dereferences it, so calling one before LogOn throws
        /// NullReferenceException.
        /// </summary>
        public Client client;
        public BaseMCMResponse response;
        public BaseMCMRequest baseMCMRequest;
        public GetLastTrxResponse lastTrxResponse;
        public IMCMBaseResponse baseResponse;
        public IMCMRequest imcmrequest;

        public Quaberix(QuaberixIngenicoSettings quaberixSettings, Currency countryCurrency)
        {
            this.quaberixSettings = quaberixSettings;
            this.countryCurrency = countryCurrency;
        }

        /// <summary>
        /// Builds a new Client on each call, replacing any earlier one, and returns true whenever
        /// it gets to the end. It has no try block, so an exception from the constructor or a
        /// setter reaches the caller.
        /// </summary>
        public bool LogOn()
        {
            client = new Client(quaberixSettings.MerchantID,
                                quaberixSettings.TerminalID,
                                quaberixSettings.HostName,
                                quaberixSettings.Timeout);

            client.SetAuth(quaberixSettings.Auth1, quaberixSettings.Auth2);
            // HostName2 is registered as the failover for HostName. Logs and vouchers go to
            // separate subfolders of LogPath, the same folder that holds the response file.
            client.SetFailoverHostName(quaberixSettings.HostName2);
            client.SetLogPath(Path.Combine(quaberixSettings.LogPath, "Logs"));
            client.SetVoucherPath(Path.Combine(quaberixSettings.LogPath, "Vouchers"));

            return true;
        }
        /// <summary>
        /// Success here is decided by IsoCode "00", not by ResponseMessage as in Sale.
        /// </summary>
        public bool Initialize(string OrderID)
        {
            IMCMRequest request = null;

            var PinpadInitRequest = new PinpadInitRequest
            {
                MerchantId = quaberixSettings.MerchantID,
                TerminalId = quaberixSettings.TerminalID
            };

            request = PinpadInitRequest;

            var response = client.Send(PinpadInitRequest);

            // CreateResponse runs before the IsoCode check, so the result fields are refreshed
            // even when initialization fails.
            CreateResponse(OrderID, request, response);

            if (response.IsoCode != "00")
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Round-tripping through ToString("F") and decimal.Parse rounds to the current culture's
        /// default number of decimals, usually two. For example, 10.456m becomes "10.46" and then
        /// 10.46m. Both calls use the same culture, so the round-trip parses back.
        /// </summary>
        public bool Sale(decimal SaleAmount, decimal Tax, string OrderID, int url = 1)
        {
            // Card data comes from the public fields, not from parameters. The request carries
            // whatever CreditCardNumber, CreditCardExpiration and CreditCardCV hold at call time,
            // which is empty strings unless the caller set them.
            var SaleRequest = new SaleRequest
            {
                Amount = decimal.Parse(SaleAmount.ToString("F")),
                Itbis = decimal.Parse(Tax.ToString("F")),
                OrderNumber = OrderID,
                Installment = 0,
                UseMultiMessaging = false,
                PromoData = "",
                CreditCardNumber = CreditCardNumber,
                CreditCardExpiration = CreditCardExpiration,
                CreditCardCVC = CreditCardCV,
                MerchantId = quaberixSettings.MerchantID,
                TerminalId = quaberixSettings.TerminalID
            };

            IMCMRequest request = SaleRequest;

            var response = client.Send(SaleRequest);

            // CreateResponse runs whatever the outcome, so a declined sale still fills CardType,
            // AuthorizationNumber and the other result fields.
            CreateResponse(OrderID, request, response);

            // Approval follows the host's message text rather than IsoCode. If CreateResponse
            // failed on a non-BaseMCMResponse, ResponseMessage holds exception text and this
            // returns false.
            if (ResponseMessage != ApprovedText)
            {
                return false;
            }

            // Reached only on approval. `this.Tax` is needed because the parameter named Tax hides
            // the field.
            Amount = SaleRequest.Amount;
            this.Tax = SaleRequest.Itbis;
            return true;

        }
        /// <summary>
        /// Unlike Sale, the request sets no MerchantId or TerminalId, and IsoCode is checked before
        /// CreateResponse runs.
        /// </summary>
        public bool Refund(decimal RefundAmount, decimal Tax, string OrderID, int url = 1)
        {
            var RefundRequest = new RefundRequest
            {
                Amount = decimal.Parse(RefundAmount.ToString("F")),
                Itbis = decimal.Parse(Tax.ToString("F")),
                OrderNumber = OrderID,
                CreditCardNumber = CreditCardNumber,
                CreditCardExpiration = CreditCardExpiration,
                CreditCardCVC = CreditCardCV
            };

            IMCMRequest request = RefundRequest;

            var response = client.Send(RefundRequest);

            // On a non-"00" code, only ResponseMessage is set, to "DENEGADA". Every other result
            // field still holds the previous call's values, because CreateResponse is skipped.
            if (response.IsoCode != "00")
            {
                ResponseMessage = "DENEGADA";
                return false;
            }

            CreateResponse(OrderID, request, response);

            // A "00" IsoCode alone is not enough. The parsed message must also equal ApprovedText.
            if (ResponseMessage != ApprovedText)
            {
                return false;
            }

            Amount = RefundRequest.Amount;
            this.Tax = RefundRequest.Itbis;
            return true;
        }
        /// <summary>
        /// Cancels the sale described by cardReaderOperation. Its RecoveryReference is sent as the
        /// order number and reused as the control text, and its AuthNumber and CardNumber identify
        /// the original transaction. Expiration and CVC still come from this instance's fields.
        /// </summary>
        public bool Annulment(CardReaderOperation cardReaderOperation, int url = 1)
        {
            var SaleCancellationRequest = new SaleCancellationRequest
            {
                Amount = decimal.Parse(cardReaderOperation.Amount.ToString("F")),
                Itbis = decimal.Parse(cardReaderOperation.TaxAmount.ToString("F")),
                OrderNumber = cardReaderOperation.RecoveryReference,
                AuthorizationNumber = cardReaderOperation.AuthNumber,
                CreditCardNumber = cardReaderOperation.CardNumber,
                CreditCardExpiration = CreditCardExpiration,
                CreditCardCVC = CreditCardCV
            };

            IMCMRequest request = SaleCancellationRequest;

            var response = client.Send(SaleCancellationRequest);

            // As in Refund, a non-"00" code sets only ResponseMessage and skips response parsing.
            if (response.IsoCode != "00")
            {
                ResponseMessage = "DENEGADA";
                return false;
            }

            CreateResponse(cardReaderOperation.RecoveryReference, request, response);

            if (ResponseMessage != ApprovedText)
            {
                return false;
            }

            Amount = SaleCancellationRequest.Amount;
            // No parameter named Tax exists here, so the plain name refers to the field.
            Tax = SaleCancellationRequest.Itbis;
            return true;
        }
        /// <summary>
        /// Returns true whenever IsoCode is "00", without checking ResponseMessage. A failure
        /// inside CreateResponse does not change the result.
        /// </summary>
        public bool RequestTransactionsTotals(string OrderID)
        {
            var PinpadSettleRequest = new PinpadTransactionTotalsRequest
            {
                MerchantId = quaberixSettings.MerchantID,
                TerminalId = quaberixSettings.TerminalID
            };

            IMCMRequest request = PinpadSettleRequest;

            var response = client.Send(PinpadSettleRequest);

            if (response.IsoCode != "00")
            {
                ResponseMessage = "DENEGADA";
                return false;
            }

            CreateResponse(OrderID, request, response);

            return true;
        }
        /// <summary>
        /// Uses CreateResponseClosure, which takes no control text. It returns true after any "00"
        /// response, even when that method hit an exception.
        /// </summary>
        public bool RequestPinPadSettle()
        {
            var PinpadSettleRequest = new PinpadSettleRequest
            {
                MerchantId = quaberixSettings.MerchantID,
                TerminalId = quaberixSettings.TerminalID
            };

            IMCMRequest request = PinpadSettleRequest;

            var response = client.Send(PinpadSettleRequest);

            if (response.IsoCode != "00")
            {
                ResponseMessage = "DENEGADA";
                return false;
            }

            CreateResponseClosure(request, response);

            return true;
        }
        /// <summary>
        /// GetLastTrxRequest sends CreateResponse down its short branch, which fills only
        /// ResponseCode, ResponseMessage and ResponseError. IsoCode is not consulted, so any
        /// message other than TRX_NOT_FOUND, including exception text, yields true.
        /// </summary>
        public bool VerifyLastTransaction(string OrderID)
        {
            var GetLastTrxRequest = new GetLastTrxRequest
            {
                MerchantId = quaberixSettings.MerchantID,
                TerminalId = quaberixSettings.TerminalID
            };

            IMCMRequest request = GetLastTrxRequest;

            var response = client.Send(GetLastTrxRequest);

            CreateResponse(OrderID, request, response);

            return ResponseMessage != NotFoundText;
        }

        /// <summary>
        /// Writes the latest response to Respuesta_Quaberix.txt under LogPath and copies its fields
        /// onto this object's public members. The file is replaced on every call, so it only ever
        /// holds the last response. XMLResponse, on the other hand, is appended to and never
        /// cleared here, so it builds up across calls on the same instance.
        /// </summary>
        private void CreateResponse(string vTextoControl, object Req, object Res)
        {
            try
            {
                // The local named Path shadows System.IO.Path, which is why the class is fully
                // qualified here.
                string Path = System.IO.Path.Combine(quaberixSettings.LogPath, "Respuesta_Quaberix.txt");
                // Removes the previous response so the file holds only this call's lines.
                // CreateText would also truncate an existing file.
                while (System.IO.File.Exists(Path))
                {
                    File.Delete(Path);
                }

                using (StreamWriter streamWriter = System.IO.File.CreateText(Path))
                {
                    // Chooses the cast by request type: GetLastTrxRequest pairs with
                    // GetLastTrxResponse, and every other request with BaseMCMResponse. A response
                    // of the other type throws InvalidCastException into the catch.
                    if (Req.GetType() != typeof(GetLastTrxRequest))
                    {
                        // ResponseFields is read by fixed position (12, 40, 9, 15, 16 and so on),
                        // so these lines depend on the client returning fields in that exact
                        // order. The "SGN" lookup is done by name instead. If Find returns null,
                        // or an index is out of range, the exception goes to the catch below. The
                        // catch then takes ResponseCode and ResponseMessage from the response
                        // itself.
                        var _aux = (BaseMCMResponse)Res;
                        CardType = _aux.ResponseFields[12].Value;
                        // Builds the full displayed number from the BIN in field 40 and the masked
                        // PAN in field 9. See GetCardNumber.
                        CardNumber = GetCardNumber(_aux.ResponseFields[40].Value, _aux.ResponseFields[9].Value);
                        TransactionMode = GetEntryMode(_aux.ResponseFields[15].Value);
                        AuthorizationNumber = _aux.ResponseFields[16].Value;
                        ReferenceNumber = _aux.ResponseFields[17].Value;
                        RetrievalReferenceNumber = _aux.OrderNumber;
                        HolderName = _aux.ResponseFields[34].Value;
                        Printing = _aux.ReceiptClient;
                        ReceiptClient = _aux.ReceiptClient;
                        ReceiptMerchant = _aux.ReceiptMerchant;
                        Sequence = _aux.ResponseFields[18].Value;
                        // An empty field gives 0. Non-numeric text throws FormatException, leaving
                        // the fields assigned above updated and those below still holding the
                        // previous call's values.
                        BatchNumber = string.IsNullOrEmpty(_aux.ResponseFields[19].Value) ? 0 : Convert.ToInt32(_aux.ResponseFields[19].Value);
                        Signature = _aux.ResponseFields.Find(x => x.Name == "SGN").Value;
                        Date = _aux.ResponseFields[20].Value;
                        Hour = _aux.ResponseFields[21].Value;
                        ResponseMessage = _aux.ResponseMessage;
                        ResponseCode = _aux.ResponseCode;
                        ISOCode = _aux.IsoCode;
                        ApplicationID = _aux.ResponseFields[44].Value;

                        // Lines are built by plain concatenation, so values are written exactly as
                        // received, with no escaping.
                        streamWriter.WriteLine("<ControlText>" + vTextoControl + "</ControlText>");
                        streamWriter.WriteLine("<ResponseMessage>" + _aux.ResponseMessage + "</ResponseMessage>");
                        streamWriter.WriteLine("<ErrorDescription>" + _aux.ErrorDescription + "</ErrorDescription>");
                        streamWriter.WriteLine("<Fecha>" + Date + "</Fecha>");
                        streamWriter.WriteLine("<Hora>" + Hour + "</Hora>");
                        streamWriter.WriteLine("<MerchantId>" + quaberixSettings.MerchantID + "</TerminalID>");
                        streamWriter.WriteLine("<TerminalID>" + quaberixSettings.TerminalID + "</TerminalID>");
                        streamWriter.WriteLine("<TipoTarjeta>" + CardType + "</TipoTarjeta>");
                        streamWriter.WriteLine("<NumeroTarjeta>" + CardNumber + "</NumeroTarjeta>");
                        streamWriter.WriteLine("<TransactionMode>" + TransactionMode + "</TransactionMode>");
                        streamWriter.WriteLine("<AuthorizationNumber>" + AuthorizationNumber + "</AuthorizationNumber>");
                        streamWriter.WriteLine("<ReferenceNumber>" + ReferenceNumber + "</ReferenceNumber>");
                        streamWriter.WriteLine("<NombrePropietario>" + HolderName + "</NombrePropietario>");
                        streamWriter.WriteLine("<RetrievalReferenceNumber>" + RetrievalReferenceNumber + "</RetrievalReferenceNumber>");
                        streamWriter.WriteLine("<Signature>" + Signature + "</Signature>");
                        streamWriter.WriteLine("<IsoCode>" + ISOCode + "</IsoCode>");
                        streamWriter.WriteLine("<Batch>" + BatchNumber.ToString() + "</Batch>");
                        streamWriter.WriteLine("<ReceiptMerchant>" + _aux.ReceiptMerchant + "</ReceiptMerchant>");
                        streamWriter.WriteLine("<Receipt>" + _aux.Receipt + "</Receipt>");
                    }
                    else
                    {
                        // The last-transaction response has no field list, so only the three
                        // status values are copied. Card and receipt fields keep earlier values.
                        var _aux = (GetLastTrxResponse)Res;
                        streamWriter.WriteLine("<ControlText>" + vTextoControl + "</ControlText>");
                        streamWriter.WriteLine("<ResponseCode>" + _aux.ResponseCode + "</ResponseCode>");
                        streamWriter.WriteLine("<ResponseMessage>" + _aux.ResponseMessage + "</ResponseMessage>");
                        streamWriter.WriteLine("<ErrorDescription>" + _aux.ErrorDescription + "</ErrorDescription>");
                        ResponseCode = _aux.ResponseCode;
                        ResponseMessage = _aux.ResponseMessage;
                        ResponseError = _aux.ErrorDescription;
                    }
                }

                // Reading happens after the writer is disposed, so every written line has been
                // flushed to the file. Each line is re-terminated with Environment.NewLine before
                // being appended.
                foreach (var line in File.ReadAllLines(Path))
                {
                    XMLResponse += line + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                // After this, ResponseMessage holds the host's message when the response is a
                // BaseMCMResponse, so the approval check still follows the host. Otherwise it holds
                // the exception text, which differs from NotFoundText, so VerifyLastTransaction
                // returns true.
                new LogHelper("Error al guardar la respuesta quaberix", ex, LogHelper.LogType.Error);
                var baseRes = Res as BaseMCMResponse;
                ResponseCode = baseRes != null ? baseRes.ResponseCode : "Error al guardar la respuesta quaberix";
                ResponseMessage = baseRes != null ? baseRes.ResponseMessage : ex.Message;
            }
        }
        /// <summary>
        /// Settlement counterpart of CreateResponse. Most fields are looked up by name rather than
        /// by position; BatchNumber still comes from index 19. Its catch always overwrites
        /// ResponseCode and ResponseMessage with fixed and exception text, even when Res is a
        /// BaseMCMResponse.
        /// </summary>
        private void CreateResponseClosure(object Req, object Res)
        {
            try
            {
                string Path = System.IO.Path.Combine(quaberixSettings.LogPath, "Respuesta_Quaberix.txt");
                while (System.IO.File.Exists(Path))
                {
                    File.Delete(Path);
                }

                using (StreamWriter streamWriter = System.IO.File.CreateText(Path))
                {
                    if (Req.GetType() != typeof(GetLastTrxRequest))
                    {
                        var _aux = (BaseMCMResponse)Res;
                        // The IDs come from the settings, not from the response.
                        TerminalID = quaberixSettings.TerminalID;
                        MerchantID = quaberixSettings.MerchantID;
                        // Find returns null when a name is absent, and reading Value then throws
                        // NullReferenceException into the catch. Fields assigned before that point
                        // keep their new values.
                        Date = _aux.ResponseFields.Find(x => x.Name == "DAT").Value;
                        Hour = _aux.ResponseFields.Find(x => x.Name == "TIM").Value;
                        Sequence = _aux.ResponseFields.Find(x => x.Name == "SEQ").Value;
                        BatchNumber = string.IsNullOrEmpty(_aux.ResponseFields[19].Value) ? 0 : Convert.ToInt32(_aux.ResponseFields[19].Value);
                        Signature = _aux.ResponseFields.Find(x => x.Name == "SGN").Value;
                        // Printing takes Receipt here, whereas CreateResponse sets it from
                        // ReceiptClient.
                        Printing = _aux.Receipt;
                        ReceiptClient = _aux.ReceiptClient;
                        ReceiptMerchant = _aux.ReceiptMerchant;
                        ResponseMessage = _aux.ResponseMessage;
                        ResponseCode = _aux.ResponseCode;
                        ISOCode = _aux.IsoCode;

                        streamWriter.WriteLine("<ControlText></ControlText>");
                        streamWriter.WriteLine("<ResponseMessage>" + _aux.ResponseMessage + "</ResponseMessage>");
                        streamWriter.WriteLine("<ErrorDescription>" + _aux.ErrorDescription + "</ErrorDescription>");
                        streamWriter.WriteLine("<Fecha>" + Date + "</Fecha>");
                        streamWriter.WriteLine("<Hora>" + Hour + "</Hora>");
                        streamWriter.WriteLine("<NerchantID>" + MerchantID + "</TerminalID>");
                        streamWriter.WriteLine("<TerminalID>" + TerminalID + "</TerminalID>");
                        streamWriter.WriteLine("<Receipt>" + _aux.Receipt + "</Receipt>");
                        streamWriter.WriteLine("<ReceiptMerchant>" + _aux.ReceiptMerchant + "</ReceiptMerchant>");
                        streamWriter.WriteLine("<Receipt>" + _aux.Receipt + "</Receipt>");
                        streamWriter.WriteLine("<Signature>" + Signature + "</Signature>");
                        streamWriter.WriteLine("<IsoCode>" + _aux.IsoCode + "</IsoCode>");
                    }
                    else
                    {
                        var _aux = (GetLastTrxResponse)Res;
                        streamWriter.WriteLine("<ControlText></ControlText>");
                        streamWriter.WriteLine("<ResponseCode>" + _aux.ResponseCode + "</ResponseCode>");
                        streamWriter.WriteLine("<ResponseMessage>" + _aux.ResponseMessage + "</ResponseMessage>");
                        streamWriter.WriteLine("<ErrorDescription>" + _aux.ErrorDescription + "</ErrorDescription>");
                        ResponseCode = _aux.ResponseCode;
                        ResponseMessage = _aux.ResponseMessage;
                        ResponseError = _aux.ErrorDescription;
                    }
                }

                // Appends to XMLResponse exactly as CreateResponse does, so settlement output
                // accumulates alongside transaction output.
                foreach (var line in File.ReadAllLines(Path))
                {
                    XMLResponse += line + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                // RequestPinPadSettle ignores ResponseMessage, so after this catch it still
                // returns true.
                new LogHelper("Error al guardar la respuesta del cierre quaberix", ex, LogHelper.LogType.Error);
                ResponseCode = "Error al guardar la respuesta del cierre quaberix";
                ResponseMessage = ex.Message;
            }
        }

        /// <summary>
        /// Appends the masked PAN with its first six characters dropped to the BIN. For example,
        /// BIN "123456" and masked "123456XXXXXX7890" give "123456XXXXXX7890". With a length of
        /// exactly 6, only the BIN remains. With five or fewer characters, the whole masked value
        /// is appended. A null MaskedPAN throws.
        /// </summary>
        public string GetCardNumber(string BIN, string MaskedPAN)
        {
            return BIN + (MaskedPAN.Length > 5 ? MaskedPAN.Substring(6) : MaskedPAN);
        }
        /// <summary>
        /// Maps the two-digit entry-mode code to a label. A null or unknown code falls to default
        /// and yields an empty string.
        /// </summary>
        public string GetEntryMode(string entryModeCode)
        {
            switch (entryModeCode)
            {
                case "01":
                    return "MANUAL";
                case "05":
                    return "CHIP";
                case "02":
                    return "BANDA";
                case "07":
                    return "TAP CHIP";
                default:
                    return string.Empty;
            }
        }
    }
}
