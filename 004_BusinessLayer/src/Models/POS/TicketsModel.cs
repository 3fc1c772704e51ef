/*
 * Works out how many tickets an invoice earns from its lines and products, stores the missing ones
 * in vtas.boletas and reads them back. GenerateTickets counts them and, when asked, calls
 * SaveTickets. SaveTickets compares the earned count with the tickets already stored for that
 * invoice, so calling it again adds only the difference. Ticket numbers come from the
 * vtas.boletas_numero_seq sequence.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class TicketsModel
    {
        readonly string table_name = "vtas.boletas";
        readonly string fields = "id as ID, fecha_asignacion as AssignmentDate, boleta_numero as TicketNumber, boleta_id as TicketID, cia_codigo as CompanyCode, estado as TicketStatus";

        /// <summary>
        /// Tickets an invoice earns: for each line of a product with a ticket amount, one batch of
        /// the product's ticket quantity per whole ticket amount sold (quantity × sale price).
        /// </summary>
        readonly string count_query = "SELECT h.cia_codigo, COALESCE(SUM(FLOOR((i.item_cantidad * i.item_preciov) / p.prod_monto_boletas) * COALESCE(p.prod_cant_boletas, 0)), 0)::integer AS cantidad " +
                                      "FROM inv_mov_head h " +
                                      "INNER JOIN inv_mov_item i ON (i.cia_codigo = h.cia_codigo AND i.mov_transaccion = h.mov_transaccion AND i.mov_codigo = h.mov_codigo AND i.numcen = h.numcen) " +
                                      "INNER JOIN inv_productos p ON (p.cia_codigo = h.cia_codigo AND p.prod_referencia = i.prod_referencia) " +
                                      "WHERE h.mov_secuencia = @invoiceId AND h.mov_transaccion = '3' AND COALESCE(p.prod_monto_boletas, 0) > 0 " +
                                      "GROUP BY h.cia_codigo";

        /// <summary>
        /// Counts the tickets the invoice earns; with storeTickets the missing ones are also saved.
        /// </summary>
        public async Task<Response<Tickets>> GenerateTickets(int invoiceId, bool storeTickets)
        {
            // Example: a line of 3 units at 50 sells 150. With prod_monto_boletas 40 that is
            // FLOOR(3.75) = 3 whole amounts, and with prod_cant_boletas 2 the line earns 6
            // tickets. If no line qualifies, the subqueries return no row and COALESCE yields an
            // empty CompanyCode and a count of 0, so one row still comes back.
            string sql = $"SELECT COALESCE((SELECT cia_codigo FROM ({count_query}) c), '') as CompanyCode, COALESCE((SELECT cantidad FROM ({count_query}) c), 0) as TicketCount;";
            var response = await BaseModel.Get<Tickets>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["invoiceId"] = invoiceId });
            // Saving runs only when the count succeeded and is above zero. If the save fails, its
            // response is returned in place of the count.
            if (storeTickets && !response.Error && response.ReturnedObject != null && response.ReturnedObject.TicketCount > 0)
            {
                var saveResponse = await SaveTickets(invoiceId);
                if (saveResponse.Error)
                {
                    return saveResponse;
                }
            }
            return response;
        }

        /// <summary>
        /// Stores the tickets the invoice earns and has not stored yet, numbered from the ticket
        /// sequence; returns the rows added.
        /// </summary>
        public async Task<Response<Tickets>> SaveTickets(int invoiceId)
        {
            // generate_series runs from 1 to earned minus already stored: 6 earned and 4 stored
            // gives 2 new rows, and when nothing is missing the series is empty and nothing is
            // inserted. Each nextval value is padded to ten digits for boleta_numero, so 57
            // becomes 0000000057, and new rows get status 'A'.
            string sql = $"WITH c AS ({count_query}) " +
                         $"INSERT INTO {table_name} (cia_codigo, mov_secuencia, boleta_id, boleta_numero, fecha_asignacion, estado) " +
                         "SELECT c.cia_codigo, @invoiceId, n.boleta_id, LPAD(n.boleta_id::text, 10, '0'), NOW(), 'A' FROM c " +
                         $"CROSS JOIN LATERAL (SELECT nextval('vtas.boletas_numero_seq') AS boleta_id FROM generate_series(1, c.cantidad - (SELECT COUNT(*) FROM {table_name} b WHERE b.mov_secuencia = @invoiceId)::integer)) n " +
                         $"RETURNING {fields};";
            return await BaseModel.Insert<Tickets>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["invoiceId"] = invoiceId });
        }

        public async Task<Response<Tickets>> GetTickets(int invoiceId)
        {
            string sql = $"SELECT {fields}, (SELECT COUNT(*) FROM {table_name} t WHERE t.mov_secuencia = @invoiceId)::integer as TicketCount FROM {table_name} WHERE mov_secuencia = @invoiceId ORDER BY boleta_id;";
            return await BaseModel.GetList<Tickets>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["invoiceId"] = invoiceId });
        }
    }
}
