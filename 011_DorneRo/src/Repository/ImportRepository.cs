/*
 * Lets the user pick a source document (invoice, layaway, order or quotation) in a modal dialog
 * and, once the dialog is confirmed, starts the thread the caller passed in so the caller's own
 * import work can run. ImportInvoice chooses one private method by the enum value. Each of those
 * methods shows its dialog and starts the thread unless the result is Cancel. The invoice path
 * first awaits an edit-authorization check and returns silently if that check is denied.
 */
using System;
using System.Threading;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using DorneRo.Forms;
using DorneRo.UserControls;

namespace DorneRo.Repository
{
    public class ImportRepository
    {
        /// <summary>
        /// Each member maps to exactly one private dialog method in ImportInvoice.
        /// </summary>
        public enum SourceDocument
        {
            Invoice, Order, Quotation, Layaway
        }

        /// <summary>
        /// A value cast to this enum outside the four named members matches no branch, so nothing
        /// is shown and the thread is never started.
        /// </summary>
        public static void ImportInvoice(SourceDocument documentType, Thread thread)
        {
            if (documentType.Equals(SourceDocument.Invoice))
            {
                EditInvoices(thread);
            }else if (documentType.Equals(SourceDocument.Layaway))
            {
                Layaways(thread);
            }
            else if (documentType.Equals(SourceDocument.Order))
            {
                UnbilledOrders(thread);
            }
            else if (documentType.Equals(SourceDocument.Quotation))
            {
                UnbilledQuotations(thread);
            }
        }

        /// <summary>
        /// Because this is async void, ImportInvoice returns to its caller at the first await,
        /// before the authorization result or the dialog exists.
        /// </summary>
        private static async void EditInvoices(Thread thread)
        {
            var authorized = await PosRepository.GetEditInvoiceAuthorization();

            if (!authorized)
                return;
            
            using (var form = new EditInvoiceForm())
            {
                // Only Cancel stops here, so any other dialog result starts the import thread.
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                // Thread.Start throws ThreadStateException on a thread that has already been
                // started, so every call needs a fresh, unstarted thread.
                thread.Start();
            }
        }

        /// <summary>
        /// Follows the same dialog-then-start steps as EditInvoices but with no authorization
        /// check, and it runs synchronously on the caller's thread.
        /// </summary>
        private static void Layaways(Thread thread)
        {
            using (var form = new LayawaySearchForm(""))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                thread.Start();
            }
        }

        private static void UnbilledOrders(Thread thread)
        {
            using (var form = new OrderSearchForm(""))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                thread.Start();
            }
        }

        private static void UnbilledQuotations(Thread thread)
        {
            using (var form = new QuotationSearchForm(""))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return;

                thread.Start();
            }
        }
    }
}
