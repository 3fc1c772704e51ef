/*
 * Records one assigned ticket: its number and ids, company, status, count and assignment date.
 */
using System;

namespace Entities.POS
{
    public class Tickets
    {
        public double ID { get; set; }
        public DateTime AssignmentDate { get; set; }
        public string TicketNumber { get; set; }
        public double TicketID { get; set; }
        public string CompanyCode { get; set; }
        public string TicketStatus { get; set; }
        public int TicketCount { get; set; }
    }
}
