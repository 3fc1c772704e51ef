/*
 * Generates, saves and reloads the tickets for one invoice, but only when ticket settings are
 * loaded, activated and enabled for the point of sale. GenerateTickets chains Generate,
 * SaveTickets and Get, and stops at the first step that reports an error or returns no object.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class TicketsRepository : AppRepository
    {
        public static async Task<Response<Tickets>> GenerateTickets(int InvoiceID, bool StoreTickets = false)
        {
            Response<Tickets> response = new Response<Tickets>();

            // When tickets are switched off, the caller gets an empty response rather than an
            // error.
            if (ticketsSettings == null || !ticketsSettings.Activated ||
                !ticketsSettings.GenerateTicketsPos) return response;

            response = await Generate(InvoiceID, StoreTickets);
            if (response.Error || response.ReturnedObject == null) return response;

            // A count of zero ends the chain with the Generate response, so nothing is saved or
            // reloaded.
            if (response.ReturnedObject.TicketCount == 0) return response;

            response = await SaveTickets(InvoiceID);
            if (response.Error || response.ReturnedObject == null) return response;

            response = await Get(InvoiceID);

            return response;
        }

        public static async Task<Response<Tickets>> Generate(int InvoiceID, bool StoreTickets)
        {
            return await new TicketsModel().GenerateTickets(InvoiceID, StoreTickets);
        }

        public static async Task<Response<Tickets>> SaveTickets(int InvoiceID)
        {
            return await new TicketsModel().SaveTickets(InvoiceID);
        }

        public static async Task<Response<Tickets>> Get(int InvoiceID)
        {
            return await new TicketsModel().GetTickets(InvoiceID);
        }

    }
}
