/*
 * Holds invoice-sharing options: a general flag, an email flag with user and password, and a
 * folder path. It has no logic.
 */
namespace Entities
{
    public class ShareSettings
    {
        public ShareSettings()
        {
        }
        public bool ShareInvoice { get; set; }
        public bool ShareInvoiceByEmail { get; set; }
        public string ShareInvoiceByEmailUser { get; set; }
        public string ShareInvoiceByEmailPassword { get; set; }
        public string ShareInvoicePath { get; set; }
    }
}
