/*
 * Performs card sales, refunds, annulments and settlements through a host-connected terminal
 * client. Each public method calls SetVerifone, which validates the host, auth, merchant,
 * terminal, timeout and log settings, puts a new client in the static quaberix field and logs on.
 * The method then runs the operation and inserts the raw response as a log row. On approval it
 * keeps the receipt in the shared VerifoneRepository fields and, except for settlement, updates
 * the invoice or card operation record. Each method catches its exceptions, logs them with
 * LogHelper and returns false with the exception text.
 */
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;
using Devices;
using Newtonsoft.Json;
using System.Globalization;
using System.Windows.Forms;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class QuaberixRepository : AppRepository
    {
        /// <summary>
        /// Rebuilt and logged on again by every SetVerifone call, so no logon state carries over
        /// between operations.
        /// </summary>
        private static Quaberix quaberix;

        /// <summary>
        /// Requires two host names, two auth values, merchant and terminal IDs, a positive timeout
        /// and a log path. The client also gets the inherited country currency. A failed logon
        /// returns false, with the client's error text appended to the connection message after a
        /// blank line.
        /// </summary>
        private static bool SetVerifone()
        {
            if (string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.HostName) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.HostName2) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.Auth1) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.Auth2) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.MerchantID) ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.TerminalID) ||
                settings.QuaberixIngenicoSettings.Timeout <= 0 ||
                string.IsNullOrEmpty(settings.QuaberixIngenicoSettings.LogPath))
            {
                VerifoneRepository.returnMessage = "Esta caja no tiene la configuración de verifon necesaria.";
                return false;
            }
            quaberix = new Quaberix(settings.QuaberixIngenicoSettings, countryCurrency);
            var logon = quaberix.LogOn();
            if (quaberix == null || !logon)
            {
                VerifoneRepository.returnMessage = "No se pudo establecer la conexión con el verifone." + (quaberix != null ? "\n\n" + quaberix.ErrorMessage : string.Empty);
                return false;
            }

            quaberix.MerchantName = company.Name;
            quaberix.MerchantDescription = company.Address;
            return true;
        }

        /// <summary>
        /// orderid is sent to the terminal with the sale and also becomes the voucher's transaction
        /// ID.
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
                retvalue = quaberix.Sale(saleAmount, tax, orderid, 1);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberix.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Sale });

                // Declines are logged too, since the log row is inserted before this check.
                if (retvalue)
                {
                    // Hour must be six digits in HHmmss form, e.g. "093015" becomes "09:30:15".
                    // Anything else throws FormatException, and the method returns false although
                    // the terminal approved.
                    var hour = DateTime.ParseExact(quaberix.Hour, "HHmmss", null).ToString("HH:mm:ss");
                    // TerminalID and MerchandID come from the settings, not the response. Every
                    // numeric field here uses TryParse with 0 as fallback, so an orderid of "A12"
                    // gives TransactionID 0 and a reference of " 000123 " gives 123. Date must
                    // match yy/MM/dd exactly or the catch takes over. ReceiptMerchant is kept
                    // alongside Printing.
                    var voucher = new Vouchers()
                    {
                        CardType = quaberix.CardType ?? string.Empty,
                        CardNumber = quaberix.CardNumber ?? string.Empty,
                        TransactionMode = quaberix.TransactionMode ?? string.Empty,
                        ApplicationID = quaberix.ApplicationID ?? string.Empty,
                        AuthorizationNumber = quaberix.AuthorizationNumber ?? string.Empty,
                        TerminalID = int.TryParse(settings.QuaberixIngenicoSettings.TerminalID, out int terminalid) == true ? terminalid : 0,
                        ReferenceNumber = decimal.TryParse(quaberix.ReferenceNumber?.Trim(), out decimal referencenumber) == true ? referencenumber : 0,
                        ReferenceRecoveringID = quaberix.RetrievalReferenceNumber ?? string.Empty,
                        TransactionID = decimal.TryParse(orderid, out decimal orderids) == true ? orderids : 0,
                        ApplicationVersion = "0",
                        OwnerName = quaberix.HolderName ?? string.Empty,
                        AppliedAmount = quaberix.Amount,
                        Host = 0,
                        PaymentWay = 1,
                        Provider = (int)VerifoneRepository.Provider.Quaberix,
                        Printing = quaberix.Printing ?? string.Empty,
                        ReceiptMerchant = quaberix.ReceiptMerchant ?? string.Empty,
                        DigitalSign = quaberix.Signature ?? string.Empty,
                        TaxAmount = quaberix.Tax,
                        MerchandID = decimal.TryParse(settings.QuaberixIngenicoSettings.MerchantID, out decimal merchantid) == true ? merchantid : 0,
                        Lot = quaberix.BatchNumber,
                        Date = DateTime.ParseExact(quaberix.Date, "yy/MM/dd", CultureInfo.InvariantCulture)
                    };
                    // Rejoins the date and the formatted hour as yyyy-MM-dd HH:mm:ss text parsed
                    // with the invariant culture, so ServerDateTime has the terminal's time while
                    // Date stays at midnight.
                    voucher.ServerDateTime = Convert.ToDateTime($"{voucher.Date.ToString("yyyy-MM-dd")} {hour}", CultureInfo.InvariantCulture);
                    var response = await VouchersRepository.InsertVoucher(voucher);
                    // Only a positive returned ID marks the voucher as saved; the voucher then
                    // gets that ID, becomes the current voucher and joins the temporary invoice
                    // header. A failed save still leaves the method returning true.
                    if (response != null && response.ReturnedObject != null && response.ReturnedObject.ID > 0)
                    {
                        voucher.ID = response.ReturnedObject.ID;
                        VerifoneRepository.currentVoucher = voucher;
                        invoiceHeaderTemporary.Vouchers.Add(voucher);
                    }
                }
                else
                {
                    // The code and message go on separate lines, each empty when the client leaves
                    // it null.
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberix.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberix.ResponseMessage ?? string.Empty);
                }
            }
            catch (Exception ex)
            {
                // LogHelper records the full exception; returnMessage gets only its message text.
                new LogHelper("\n\nError en pago con tarjeta:\n\n", ex);
                VerifoneRepository.returnMessage = "Error: " + ex.Message;
                return false;
            }
            return retvalue;
        }

        /// <summary>
        /// The original operation's RecoveryReference is sent along with amount and tax.
        /// </summary>
        public static async Task<bool> Refund(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;
            try
            {
                // Cleared before setup so a failed refund leaves no earlier receipt behind.
                VerifoneRepository.refundVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberix.Refund(cardReaderOperation.Amount, cardReaderOperation.TaxAmount, cardReaderOperation.RecoveryReference, 1);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberix.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Refund });

                if (retvalue)
                {
                    VerifoneRepository.refundVoucher = new Vouchers()
                    {
                        Printing = quaberix.Printing ?? string.Empty
                    };
                    // Marked as returned only after approval. A database error sets alert and
                    // appends to returnMessage, which is not cleared beforehand, without changing
                    // the result.
                    var response = await CardReaderRepository.MarkAsReturned(cardReaderOperation);
                    if (response.Error)
                    {
                        VerifoneRepository.alert = true;
                        VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                    }
                }
                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberix.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberix.ResponseMessage ?? string.Empty);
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

        public static async Task<bool> Annulment(CardReaderOperation cardReaderOperation)
        {
            bool retvalue = false;

            try
            {
                // The previous annulment receipt is cleared first; the client then receives the
                // whole operation record.
                VerifoneRepository.annulmentVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberix.Annulment(cardReaderOperation, 1);
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberix.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Annulment });

                if (retvalue)
                {
                    VerifoneRepository.annulmentVoucher = new Vouchers()
                    {
                        Printing = quaberix.Printing ?? string.Empty
                    };
                    // Marked as canceled only after approval; a failed update sets alert and
                    // appends its error.
                    var response = await CardReaderRepository.MarkAsCanceled(cardReaderOperation);
                    if (response.Error)
                    {
                        VerifoneRepository.alert = true;
                        VerifoneRepository.returnMessage += "Error: " + response.ResponseError.Message + "\n\n";
                    }
                }

                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberix.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberix.ResponseMessage ?? string.Empty);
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
                // The settlement is requested from the pin pad. Only the receipt is kept, no card
                // operation or batch records are updated, and alert and returnMessage are not
                // reset first.
                VerifoneRepository.closureVoucher = null;
                if (!SetVerifone())
                {
                    return retvalue;
                }
                retvalue = quaberix.RequestPinPadSettle();
                // Failed settlements are logged too, because the log row is written before the
                // result is checked.
                await VouchersRepository.InsertLog(new LogVouchers() { Provider = (int)VerifoneRepository.Provider.Quaberix, PetitionType = 1, DataLog = quaberix.XMLResponse ?? string.Empty, OperationType = (int)VerifoneRepository.OperationType.Closure });

                if (retvalue)
                {
                    VerifoneRepository.closureVoucher = new Vouchers()
                    {
                        Printing = quaberix.Printing ?? string.Empty
                    };
                }
                if (retvalue == false)
                {
                    VerifoneRepository.returnMessage = "Código de error: " + (quaberix.ResponseCode ?? string.Empty) + "\n" + "Mensaje: " + (quaberix.ResponseMessage ?? string.Empty);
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
