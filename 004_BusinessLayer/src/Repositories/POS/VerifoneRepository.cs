/*
 * Routes card sale, refund, closure and annulment requests to one terminal handler and returns
 * whether that handler reported success. The handler is chosen from the shared cashbox flags and
 * the loaded settings. Each operation returns false when neither the QuaberixConnected nor the
 * CardNetConnected flag is set. The static voucher, message and alert fields are shared state for
 * the card flow; nothing in this class writes them.
 */
using System;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Sends card operations to whichever terminal the cashbox has; Quaberix wins if both flags are
    /// set.
    /// </summary>
    public class VerifoneRepository : AppRepository
    {
        public enum Provider
        {
            CardNET = 1,
            Quaberix = 2,
            VisaNet = 3,
        }
        /// <summary>
        /// These fields are static, so one set of vouchers, one message and one alert flag are held
        /// per process and shared by every caller.
        /// </summary>
        public static Vouchers currentVoucher;
        public static Vouchers refundVoucher;
        public static Vouchers annulmentVoucher;
        public static Vouchers closureVoucher;
        public static string returnMessage;
        public static bool alert;


        public enum OperationType
        {
            Sale = 1,
            Refund = 2,
            Closure = 3,
            Annulment = 4
        }

        /// <summary>
        /// The value is not random: it is the current local time as day, month, two-digit year,
        /// 24-hour hour, minute and second, 12 digits in all. Two calls within the same second
        /// return the same id.
        /// </summary>
        public static string GenerateRandomId()
        {
            return DateTime.Now.ToString("ddMMyyHHmmss");
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so ids range from 1 to 999998.
        /// </summary>
        public static int GenerateRandomIntId()
        {
            return new Random().Next(1, 999999);
        }

        /// <summary>
        /// The Ingenico flag chooses between the two Quaberix handlers; CardNet gets a zero third
        /// amount.
        /// </summary>
        public static async Task<bool> Sale(decimal amount, decimal tax)
        {
            if (cashbox.QuaberixConnected)
            {
                // This reads settings.QuaberixIngenicoSettings, which SetSettings always creates.
                if (settings.QuaberixIngenicoSettings.Ingenico)
                {
                    // The QuaberixIngenicoRepository and QuaberixRepository handlers get the
                    // time-based string id, while CardNetVerifoneRepository gets an integer id.
                    return await QuaberixIngenicoRepository.Sale( amount, tax, GenerateRandomId() );
                }
                else
                {
                    return await QuaberixRepository.Sale( amount, tax, GenerateRandomId() );
                }
            }
            else if (cashbox.CardNetConnected)
            {
                return await CardNetVerifoneRepository.Sale( amount, tax, decimal.Zero, GenerateRandomIntId() );
            }

            return false;
        }

        public static async Task<bool> Refund(CardReaderOperation cardReaderOperation)
        {
            // Refund, Closure and Annulment repeat Sale's routing with separate if blocks. The
            // order is the same because each branch returns.
            if (cashbox.QuaberixConnected)
            {
                if (settings.QuaberixIngenicoSettings.Ingenico)
                {
                    return await QuaberixIngenicoRepository.Refund(cardReaderOperation);
                }
                else
                {
                    return await QuaberixRepository.Refund(cardReaderOperation);
                }
            }

            if (cashbox.CardNetConnected)
            {
                return await CardNetVerifoneRepository.Refund( cardReaderOperation );
            }

            return false;
        }

        public static async Task<bool> Closure()
        {
            if (cashbox.QuaberixConnected)
            {
                if (settings.QuaberixIngenicoSettings.Ingenico)
                {
                    return await QuaberixIngenicoRepository.Closure();
                }
                else
                {
                    return await QuaberixRepository.Closure();
                }
            }

            if (cashbox.CardNetConnected)
            {
                return await CardNetVerifoneRepository.Closure();
            }

            return false;
        }

        public static async Task<bool> Annulment(CardReaderOperation cardReaderOperation)
        {
            if (cashbox.QuaberixConnected)
            {
                if (settings.QuaberixIngenicoSettings.Ingenico)
                {
                    return await QuaberixIngenicoRepository.Annulment(cardReaderOperation);
                }
                else
                {
                    return await QuaberixRepository.Annulment(cardReaderOperation);
                }
            }

            if (cashbox.CardNetConnected)
            {
                return await CardNetVerifoneRepository.Annulment( cardReaderOperation );
            }

            return false;
        }
    }
}
