/*
 * Holds a company's switches for ticket activation and point-of-sale generation.
 */
namespace Entities.POS
{
    public class TicketsSettings
    {
        public string CompanyCode { get; set; }
        public bool Activated { get; set; }
        public bool GenerateTicketsPos { get; set; }
    }
}
