/*
 * Forwards card operation queries and status changes to a new CardReaderModel on each call and
 * returns its Response as is. It lists operations for the inherited company code within a date
 * range and optional filters, marks one operation as returned, canceled or closed, and records a
 * batch closure. The terminal repositories call the returned, canceled and batch methods after
 * their device operations.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CardReaderRepository : AppRepository
    {
        /// <summary>
        /// Every optional filter is passed through unchanged, including the empty-string, -1 and 0
        /// defaults; the dates are strings handed to the model as given.
        /// </summary>
        public static async Task<Response<CardReaderOperation>> GetAll(string fromDate, string toDate, string cardNumber = "", string cashboxCode = "", string lotNumber = "", string cardType = "", int returned = -1, int canceled = -1, int supplier = 0)
        {
            return await new CardReaderModel().GetAll(company.CompanyCode, fromDate, toDate, cardNumber, cashboxCode, lotNumber, cardType, returned, canceled, supplier);
        }

        public static async Task<Response<CardReaderOperation>> CloseBatchOperations(Closure closure)
        {
            return await new CardReaderModel().CloseBatchOperations(closure);
        }

        public static async Task<Response<CardReaderOperation>> MarkAsReturned(CardReaderOperation cardReaderOperation)
        {
            return await new CardReaderModel().MarkAsReturned(cardReaderOperation);
        }

        public static async Task<Response<CardReaderOperation>> MarkAsCanceled(CardReaderOperation cardReaderOperation)
        {
            return await new CardReaderModel().MarkAsCanceled(cardReaderOperation);
        }

        public static async Task<Response<CardReaderOperation>> MarkAsClosed(CardReaderOperation cardReaderOperation)
        {
            return await new CardReaderModel().MarkAsClosed(cardReaderOperation);
        }
    }
}
