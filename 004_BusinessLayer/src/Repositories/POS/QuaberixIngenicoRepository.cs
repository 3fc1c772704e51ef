/*
 * Refund, annulment and closure first clear their own result voucher. Every method then calls
 * SetVerifone to check the settings and open a new terminal object, runs the operation, inserts
 * the raw response as a log row, and on approval keeps the printable receipt. Refunds and
 * annulments then flag the card operation record. Declines put the terminal's response code and
 * message into returnMessage. Only Sale builds and saves a full voucher and attaches it to the
 * inherited temporary invoice header.
 */
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;
using Devices;
using System.Globalization;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Sends card operations to the Quaberix Ingenico terminal and records each result as log rows,
    /// vouchers and card operation status. All state is static, so calls share one device instance
    /// and the shared messages in VerifoneRepository.
    /// </summary>
    public class QuaberixIngenicoRepository : AppRepository
    {
        /// <summary>
        /// Rebuilt by every SetVerifone call, so each operation talks to a fresh device object and
        /// reads its response fields right after the call.
        /// </summary>
        private static QuaberixIngenico quaberixIngenico;

        /// <summary>
        /// Only the log path and port are required, and the device also receives the inherited
        /// country currency. A device that reports no connection yields false, with its own error
        /// text appended to the connection message after a blank line.
        /// </summary>
        private static bool SetVerifone()
        {
            if (string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.LogPath) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.Port))
            {
                VerifoneRepository.returnMessage = "Esta caja no tiene la configuración de verifon necesaria.";
                return false;
            }
            quaberixIngenico = new QuaberixIngenico(settings.QuaberixIngenicoSettings, countryCurrency);
            if (quaberixIngenico == null || !quaberixIngenico.clientConnected)
            {
                VerifoneRepository.returnMessage = "No se pudo establecer la conexión con el verifone." + (quaberixIngenico != null ? "\n\n" + quaberixIngenico.ErrorMessage : string.Empty);
                return false;
            }

            quaberixIngenico.MerchantName = company.Name;
            quaberixIngenico.MerchantDescription = company.Address;
            return true;
        }

        /// <summary>
        /// orderid is not sent to the terminal; it only becomes the voucher's transaction ID.
        /// </summary>
        public static async Task<bool> Sale(decimal saleAmount, decimal tax, string orderid)
        {
            bool retvalue = false;

            try
            {
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberixIngenico.Sale(saleAmount, tax);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberixIngenico.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Sale });

                // The log row above is inserted before this check, so declined attempts are
                // recorded too.
                if (retvalue)
                {
                    // Hour must be six digits in HHmmss form, e.g. "143005" becomes "14:30:05".
                    // Anything else throws FormatException, which the catch turns into false even
                    // though the terminal already approved and the response was logged.
                    var hour = DateTime.ParseExact(quaberixIngenico.Hour, "HHmmss", null).ToString("HH:mm:ss");
                    // TerminalID and ReferenceNumber fall back to 0 when unparseable; " 000123 "
                    // is trimmed and read as 123. TransactionID and MerchandID use Convert and
                    // throw on non-numeric text, though a null value becomes 0. Date must be a
                    // six-digit yyMMdd string. Any such throw ends in the catch.
                    var voucher = new Vouchers()
                    {
                        CardType = quaberixIngenico.CardType ?? string.Empty,
                        CardNumber = quaberixIngenico.CardNumber ?? string.Empty,
                        TransactionMode = quaberixIngenico.TransactionMode ?? string.Empty,
                        ApplicationID = quaberixIngenico.ApplicationID ?? string.Empty,
                        AuthorizationNumber = quaberixIngenico.AuthorizationNumber ?? string.Empty,
                        TerminalID = int.TryParse(quaberixIngenico.TerminalID, out int terminalid) ? terminalid : 0,
                        ReferenceNumber = decimal.TryParse(quaberixIngenico.ReferenceNumber?.Trim(), out decimal referencenumber) ? referencenumber : 0,
                        ReferenceRecoveringID = quaberixIngenico.RetrievalReferenceNumber ?? string.Empty,
                        TransactionID = Convert.ToDecimal(orderid ?? "0"),
                        ApplicationVersion = "0",
                        OwnerName = quaberixIngenico.HolderName ?? string.Empty,
                        AppliedAmount = quaberixIngenico.Amount,
                        Host = 0,
                        PaymentWay = 1,
                        Provider = (int)VerifoneRepository.Provider.Quaberix,
                        Printing = quaberixIngenico.Printing ?? string.Empty,
                        DigitalSign = quaberixIngenico.Signature ?? string.Empty,
                        TaxAmount = quaberixIngenico.Tax,
                        MerchandID = Convert.ToInt64(quaberixIngenico.MerchantID ?? "0"),
                        Lot = quaberixIngenico.BatchNumber,
                        Date = DateTime.ParseExact(quaberixIngenico.Date, "yyMMdd", CultureInfo.InvariantCulture)
                    };
                    // Date and time are rejoined as yyyy-MM-dd HH:mm:ss text and parsed with the
                    // invariant culture, so ServerDateTime carries the terminal's time while Date
                    // stays at midnight.
                    voucher.ServerDateTime = Convert.ToDateTime($"{voucher.Date.ToString("yyyy-MM-dd")} {hour}", CultureInfo.InvariantCulture);
                    var response = await VouchersRepository.InsertVoucher(voucher);
                    // A positive returned ID is the only sign the voucher was saved. Without it
                    // the method still returns true, but the voucher is neither made current nor
                    // added to the invoice.
                    if (response != null && response.ReturnedObject != null && response.ReturnedObject.ID > 0)
                    {
                        voucher.ID = response.ReturnedObject.ID;
                        VerifoneRepository.currentVoucher = voucher;
                        invoiceHeaderTemporary.Vouchers.Add(voucher);
                    }
                }
                else
                {
                    // The code and message go on separate lines; either part is empty when the
                    // device leaves it null.
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberixIngenico.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberixIngenico.ResponseMessage ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                // LogHelper keeps the full exception, while returnMessage gets only its message
                // text.
                new LogHelper("\n\nError en pago con tarjeta:\n\n", ex);
                VerifoneRepository.returnMessage = "Error: " + ex.Message;
                return false;
            }
            return retvalue;
        }

        /// <summary>
        /// Only amount and tax reach the terminal; no reference to the original sale is sent.
        /// </summary>
        public static async Task<bool> Refund(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;
            try
            {
                // Cleared before setup so a failed refund never leaves an earlier receipt in
                // place.
                VerifoneRepository.refundVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberixIngenico.Refund(cardReaderOperation.Amount, cardReaderOperation.TaxAmount);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberixIngenico.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Refund });

                if (retvalue)
                {
                    VerifoneRepository.refundVoucher = new Vouchers()
                    {
                        Printing = quaberixIngenico.Printing ?? string.Empty
                    };
                    // The record is marked as returned only after approval. A database error sets
                    // alert and appends to returnMessage, which this method does not clear
                    // beforehand, without changing the result.
                    var response = await CardReaderRepository.MarkAsReturned(cardReaderOperation);
                    if (response.Error)
                    {
                        VerifoneRepository.alert = true;
                        VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                    }
                }
                // A decline replaces returnMessage with the terminal's code and message.
                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberixIngenico.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberixIngenico.ResponseMessage ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                new LogHelper("\n\nError en devolución con tarjeta:\n\n", ex);
                VerifoneRepository.returnMessage = "Error: " + ex.Message;
                return false;
            }
            return retvalue;
        }

        /// <summary>
        /// Voids the operation through the terminal's invoice number (its RecoveryReference), then marks
        /// it as canceled on success.
        /// </summary>
        public static async Task<bool> Annulment(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;

            try
            {
                VerifoneRepository.annulmentVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberixIngenico.Annulment(cardReaderOperation.Amount, cardReaderOperation.TaxAmount, cardReaderOperation.RecoveryReference);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberixIngenico.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Annulment });

                // Declined annulments are logged too, since the log row is inserted before this
                // check.
                if (retvalue)
                {
                    VerifoneRepository.annulmentVoucher = new Vouchers()
                    {
                        Printing = quaberixIngenico.Printing ?? string.Empty
                    };
                    // A failed canceled update sets alert and appends its error, but the method
                    // still reports the terminal's approval.
                    var response = await CardReaderRepository.MarkAsCanceled(cardReaderOperation);
                    if (response.Error)
                    {
                        VerifoneRepository.alert = true;
                        VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                    }
                }

                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberixIngenico.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberixIngenico.ResponseMessage ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                new LogHelper("\n\nError en anulación con tarjeta:\n\n", ex);
                VerifoneRepository.returnMessage = "Error: " + ex.Message;
                return false;
            }
            return retvalue;
        }

        public static async Task<bool> Closure()
        {
            bool retvalue = false;

            try
            {
                // Closure only stores the receipt: no card operation or batch records are updated,
                // and alert and returnMessage are not reset first.
                VerifoneRepository.closureVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberixIngenico.Closure();
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberixIngenico.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Closure });

                if (retvalue)
                {
                    VerifoneRepository.closureVoucher = new Vouchers()
                    {
                        Printing = quaberixIngenico.Printing ?? string.Empty
                    };
                }
                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberixIngenico.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberixIngenico.ResponseMessage ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                new LogHelper("\n\nError en cierre de operaciones con lector de tarjetas:\n\n", ex);
                VerifoneRepository.returnMessage = "Error: " + ex.Message;
                return false;
            }
            return retvalue;
        }
    }
}
