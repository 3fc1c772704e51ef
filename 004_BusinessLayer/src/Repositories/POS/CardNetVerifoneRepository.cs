/*
 * Runs card sales, refunds, annulments and batch closures on a terminal reached through configured
 * hosts and ports, and records each result. Every public method first calls SetVerifone, which
 * checks the settings and puts a fresh device object in the static cardNet field. The method then
 * calls the device, inserts the raw response as a log row and, depending on the result, keeps the
 * receipt or a full voucher and updates card operation records. Results leave through the boolean
 * return and shared static fields on VerifoneRepository, so overlapping calls would overwrite each
 * other's device and messages.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Entities;
using Devices;
using Entities.POS;

using Newtonsoft.Json;
using BusinessLayer.Models.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CardNetVerifoneRepository : AppRepository
    {
        /// <summary>
        /// Rebuilt by every SetVerifone call, so it holds only the device of the latest operation;
        /// the public methods read its response, receipt and error properties right after calling
        /// it.
        /// </summary>
        private static CardNetV2 cardNet;

        /// <summary>
        /// Returns false with a configuration message when a host or the log path is empty, or a
        /// port or the timeout is zero or negative. Returns false with a connection message when
        /// the new device reports no connected client. Callers stop on false, since cardNet may
        /// then be stale or unconnected.
        /// </summary>
        private static bool SetVerifone()
        {
            if (string.IsNullOrEmpty(settings.CardNetSettings.LocalHost)
                || settings.CardNetSettings.LocalPort <= 0
                || string.IsNullOrEmpty(settings.CardNetSettings.RemoteHost)
                || settings.CardNetSettings.RemotePort <= 0
                || string.IsNullOrEmpty(settings.CardNetSettings.LogPath)
                || settings.CardNetSettings.Timeout <= 0)
            {
                VerifoneRepository.returnMessage = "Esta caja no tiene la configuración de verifon necesaria.";
                return false;
            }
            cardNet = new CardNetV2(settings.CardNetSettings);
            if (cardNet == null || cardNet.clientConnected == false)
            {
                VerifoneRepository.returnMessage = "No se pudo establecer la conexión con el verifon.";
                return false;
            }

            cardNet.merchantName = company.Name;
            cardNet.merchantDescription = company.Address;
            return true;
        }

        /// <summary>
        /// Appends one line to RequestLog.txt in the configured log folder: the local time in the
        /// current culture's format, a bar, then the text. File.AppendText creates the file if it
        /// is missing. Only Sale's catch block calls it.
        /// </summary>
        private static void CreateLog(string action)
        {
            using (StreamWriter w = File.AppendText(System.IO.Path.Combine(settings.CardNetSettings.LogPath, "RequestLog.txt")))
            {
                string currentDateTime = DateTime.Now.ToString();
                w.WriteLine(currentDateTime + " | " + action);
            }
        }

        /// <summary>
        /// The result is the terminal's approval, not the save result. An approved charge returns
        /// true even when the voucher insert gives back no ID; that voucher is then neither made
        /// current nor added to the inherited temporary invoice header.
        /// </summary>
        public static async Task<bool> Sale(decimal amount, decimal tax, decimal otherTaxes, int orderid)
        {
            // Declared before the try so the catch can log whatever JSON was already built; if the
            // failure comes before serialization they are logged empty.
            string jsonCardNet = string.Empty;
            string jsonVoucher = string.Empty;
            try
            {
                bool retvalue = false;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = cardNet.Sale(amount, tax, otherTaxes, orderid);
                // Provider 1 identifies CardNet in the log; the Quaberix flows use 2.
                await VouchersRepository.InsertLog(new LogVouchers(1, 1, 1, cardNet.XMLResponse ?? string.Empty));

                // The response log row was inserted before this check, so declined attempts are
                // recorded too.
                if (retvalue)
                {
                    var voucher = new Vouchers();
                    voucher.ApplicationVersion = "0";
                    voucher.PaymentWay = 1;
                    voucher.Provider = (int)VerifoneRepository.Provider.CardNET;
                    voucher.DigitalSign = string.Empty;
                    if (cardNet != null)
                    {
                        jsonCardNet = JsonConvert.SerializeObject(cardNet, Formatting.Indented);
                        voucher.TransactionID = cardNet.OrderId;
                        voucher.AppliedAmount = cardNet.Amount;
                        // Stored tax adds both tax parts, e.g. 18.00 tax and 2.00 other taxes give
                        // 20.00.
                        voucher.TaxAmount = cardNet.Tax + cardNet.OtherTaxes;
                        voucher.Printing = cardNet.voucher ?? string.Empty;
                        if (cardNet.cardNetResponse != null)
                        {
                            voucher.Lot = cardNet.cardNetResponse.Batch;
                            // Terminal and merchant IDs arrive as text; a non-numeric value such
                            // as "T01" becomes 0 instead of throwing.
                            voucher.TerminalID = int.TryParse(cardNet.cardNetResponse.TerminalID, out int terminalid) ? terminalid : 0;
                            voucher.MerchandID = long.TryParse(cardNet.cardNetResponse.MerchantID, out long merchantid) ? merchantid : 0;
                            if (cardNet.cardNetResponse.Card != null)
                            {
                                voucher.CardType = cardNet.cardNetResponse.Card.Product ?? string.Empty;
                                voucher.CardNumber = cardNet.cardNetResponse.Card.CardNumber ?? string.Empty;
                                voucher.OwnerName = cardNet.cardNetResponse.Card.HolderName ?? string.Empty;
                            }
                            if (cardNet.cardNetResponse.Transaction != null)
                            {
                                voucher.ReferenceNumber = cardNet.cardNetResponse.Transaction.Reference;
                                voucher.ApplicationID = cardNet.cardNetResponse.Transaction.ApplicationIdentifier ?? string.Empty;
                                voucher.AuthorizationNumber = cardNet.cardNetResponse.Transaction.AuthorizationNumber ?? string.Empty;
                                // An unparseable transaction date falls back to the local current
                                // time, and ServerDateTime takes the same value.
                                voucher.Date = DateTime.TryParse(cardNet.cardNetResponse.Transaction.DataTime, out DateTime requestDate) ? requestDate : DateTime.Now;
                                voucher.ServerDateTime = voucher.Date;
                                voucher.ReferenceRecoveringID = cardNet.cardNetResponse.Transaction.RetrievalReference.ToString();
                            }
                            voucher.Host = cardNet.cardNetResponse.Host != null ? cardNet.cardNetResponse.Host.Value : 0;
                            voucher.TransactionMode = cardNet.cardNetResponse.Mode != null && cardNet.cardNetResponse.Mode.Description != null ? cardNet.cardNetResponse.Mode.Description : string.Empty;
                        }
                    }
                    jsonVoucher = JsonConvert.SerializeObject(voucher, Formatting.Indented);
                    var response = await VouchersRepository.InsertVoucher(voucher);
                    // Only a positive returned ID counts as saved; the voucher then takes that ID,
                    // becomes the current voucher and joins the temporary invoice header's
                    // vouchers.
                    if (response != null && response.ReturnedObject != null && response.ReturnedObject.ID > 0)
                    {
                        voucher.ID = response.ReturnedObject.ID;
                        VerifoneRepository.currentVoucher = voucher;
                        invoiceHeaderTemporary.Vouchers.Add(voucher);
                    }
                }

                else
                {
                    // A decline replaces returnMessage with the device's error text, or with just
                    // "Error: " when that text is null.
                    VerifoneRepository.returnMessage = "Error: " + (cardNet.ErrorMessage ?? string.Empty);
                }
                return retvalue;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the database, is written to the request log
                // together with the serialized device and voucher. returnMessage is not set here,
                // so it keeps any earlier text.
                CreateLog("Error al guardar la respuesta: " + ex.Message + "\n" + ex.StackTrace);
                CreateLog("CardNET jsonCardNet " + jsonCardNet);
                CreateLog("CardNET jsonVoucher " + jsonVoucher);
                return false;
            }
        }

        public static async Task<bool> Refund(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;

            // Cleared first so a failed refund leaves no receipt from an earlier one. This method
            // has no try/catch, so exceptions from the device, the ID conversion or the database
            // reach the caller.
            VerifoneRepository.refundVoucher = null;
            if (!SetVerifone())
            {
                return retvalue;
            }
            // The stored transaction ID is converted to int, which throws when the value cannot be
            // represented as one.
            retvalue = cardNet.Refund(cardReaderOperation.Amount, cardReaderOperation.TaxAmount, 0, Convert.ToInt32(cardReaderOperation.TransactionId));
            await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.CardNET, PetitionType = 1, DataLog = cardNet.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Refund });

            if (retvalue)
            {
                VerifoneRepository.refundVoucher = new Vouchers()
                {
                    Printing = cardNet.voucher ?? string.Empty
                };
                // The operation is marked as returned only after approval. A database error sets
                // alert and appends to returnMessage; this method never clears returnMessage, so
                // older text stays in front.
                var response = await CardReaderRepository.MarkAsReturned(cardReaderOperation);
                if (response.Error)
                {
                    VerifoneRepository.alert = true;
                    VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                }
            }

            if (retvalue == false)
            {
                VerifoneRepository.returnMessage = "Error: " + (cardNet.ErrorMessage ?? string.Empty);
            }

            return retvalue;
        }

        public static async Task<bool> Annulment(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;

            // As in Refund, the previous annulment receipt is cleared first and no exception is
            // caught here; the device receives the whole operation record.
            VerifoneRepository.annulmentVoucher = null;
            if (!SetVerifone())
            {
                return retvalue;
            }
            retvalue = cardNet.Annulment(cardReaderOperation);
            await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.CardNET, PetitionType = 1, DataLog = cardNet.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Annulment });

            if (retvalue)
            {
                VerifoneRepository.annulmentVoucher = new Vouchers()
                {
                    Printing = cardNet.voucher ?? string.Empty
                };

                // Marked as canceled only after the terminal approves; a database error sets alert
                // and appends its message.
                var response = await CardReaderRepository.MarkAsCanceled(cardReaderOperation);
                if (response.Error)
                {
                    VerifoneRepository.alert = true;
                    VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                }
            }

            if (retvalue == false)
            {
                VerifoneRepository.returnMessage = "Error: " + (cardNet.ErrorMessage ?? string.Empty);
            }

            return retvalue;
        }

        public static async Task<bool> Closure()
        {
            bool retvalue = false;

            // Unlike the other operations, closure also resets alert and returnMessage, so batch
            // errors are collected starting from an empty message.
            VerifoneRepository.closureVoucher = null;
            VerifoneRepository.alert = false;
            VerifoneRepository.returnMessage = string.Empty;
            if (!SetVerifone())
            {
                return retvalue;
            }
            retvalue = cardNet.Closure();
            await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.CardNET, PetitionType = 1, DataLog = cardNet.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Closure });

            if (retvalue)
            {
                VerifoneRepository.closureVoucher = new Vouchers()
                {
                    Printing = cardNet.voucher ?? string.Empty
                };
            }

            // Batch records are closed whenever the device exposes closure data, even if the
            // closure call returned false. Each failing update sets alert and appends its error;
            // two failures add two "Error: ..." blocks separated by blank lines.
            if (cardNet.cardNetClosure != null && cardNet.cardNetClosure.Closures != null)
            {
                foreach (Closure closure in cardNet.cardNetClosure.Closures)
                {
                    var response = await CardReaderRepository.CloseBatchOperations(closure);
                    if (response.Error)
                    {
                        VerifoneRepository.alert = true;
                        VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                    }
                }
            }

            // On failure returnMessage is replaced, so batch error text appended above is not
            // kept.
            if (retvalue == false)
            {
                VerifoneRepository.returnMessage = "Error: " + (cardNet.ErrorMessage ?? string.Empty);
            }

            return retvalue;
        }
    }
}
