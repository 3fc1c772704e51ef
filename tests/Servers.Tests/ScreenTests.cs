/*
 * Drives real screens end to end against the database and local servers. LogIn fills the static
 * AppRepository state that the forms read. Drive shows a screen on one dedicated UI thread while a
 * timer polls the form on top. One test types an RNC and waits for the trade name to be filled;
 * the other shares an invoice by mail twice and checks the confirmations and the stored mails.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Forms;
using DorneRo.Repository;
using Entities.POS;
using Xunit;

namespace Servers.Tests
{
    // Needs the RNC and SMTP stand-ins (stubs/servers.sh start) and the database that
    // database/setup.sh loads; the program's settings default to both.
    public class ScreenTests
    {
        /// <summary>
        /// Order matters here: settings load first, the cashier lookup needs the company and user
        /// found before it, and First throws if the company has no cashbox.
        /// </summary>
        private static async Task LogIn()
        {
            SettingsRepository.SetSettings();
            AppRepository.user = (await UserRepository.Get("ADMIN", "1234")).ReturnedObject;
            AppRepository.company = (await CompanyRepository.GetDefault()).ReturnedObject;
            AppRepository.cashier = (await CashierRepository.Get(AppRepository.company.CompanyCatalogCode, AppRepository.user.CashierCode)).ReturnedObject;
            AppRepository.cashbox = (await CashboxRepository.GetAll(AppRepository.company.CompanyCatalogCode)).ReturnedObjectList.First();
            AppRepository.costCenter = (await CostCenterRepository.Get()).ReturnedObject;
            AppRepository.companySettings = (await CompanySettingsRepository.Get()).ReturnedObject;
            AppRepository.taxClassifications = (await TaxClassificationRepository.GetAll(DateTime.Today.ToString("yyyy-MM-dd"))).ReturnedObjectList;
        }

        /// <summary>
        /// Searches child controls at any depth and takes the first match; it gives null when none
        /// is found, and the cast throws if the match has another type.
        /// </summary>
        private static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).FirstOrDefault();

        // Mono's WinForms hands every async continuation to the thread that first made a control,
        // so all screens of these tests run on one thread of their own.
        private static readonly BlockingCollection<Action> uiWork = StartUiThread();

        /// <summary>
        /// The consumer is a background thread, so it never keeps the test process alive; queued
        /// actions run one at a time, in the order they were added.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            var queue = new BlockingCollection<Action>();
            new Thread(() => { foreach (var work in queue.GetConsumingEnumerable()) work(); }) { IsBackground = true }.Start();
            return queue;
        }

        // Every 100 ms the step acts on the form on top until it says it is done; after 30 s every
        // open form is closed, so a stuck test fails instead of hanging.
        private static void Drive(Action show, Func<Form, bool> step)
        {
            var finished = new TaskCompletionSource<Exception>();
            uiWork.Add(() =>
            {
                var limit = DateTime.Now.AddSeconds(30);
                try
                {
                    // This timer ticks on the UI thread's message loop, so its ticks fire only
                    // while show runs a modal loop such as ShowDialog.
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                            if ((top != null && step(top)) || DateTime.Now > limit)
                            {
                                timer.Stop();
                                // Closing from the newest form down shuts dialogs before their
                                // owners; ToList copies the list because closing a form changes
                                // OpenForms.
                                foreach (var open in Application.OpenForms.Cast<Form>().Reverse().ToList())
                                    open.Close();
                            }
                        };
                        timer.Start();
                        // Blocks until the shown screen closes, which the tick handler forces once
                        // the step finishes or time runs out.
                        show();
                    }
                    finished.SetResult(null);
                }
                catch (Exception ex)
                {
                    finished.SetResult(ex);
                }
            });
            // Reading Result blocks the test thread until the queued work is done, and a failure
            // on the UI thread is rethrown here, wrapped.
            if (finished.Task.Result != null)
                throw new AggregateException(finished.Task.Result);
        }

        [Fact]
        public async Task RncMissingFromTheLocalTableIsFoundThroughTheService()
        {
            await LogIn();
            string name = null;
            bool typed = false;

            NcfTypeForm form = null;
            Drive(() => { using (form = new NcfTypeForm()) form.ShowDialog(); }, top =>
            {
                // Any other form on top, such as a message box, is closed and polling goes on.
                if (top != form) { top.Close(); return false; }
                if (!typed)
                {
                    // On the first tick the RNC is typed and focus moves off its box; later ticks
                    // wait for the trade name box to be filled.
                    Find<TextBox>(form, "rncTxt").Text = "130222334";
                    Find<Control>(form, "tradeNameTxt").Focus();
                    typed = true;
                    return false;
                }
                name = Find<Control>(form, "tradeNameTxt").Text;
                return name.Length > 0;
            });

            Assert.Equal("DISTRIBUIDORA CARIBE AZUL SRL", name);
        }

        [Fact]
        public async Task SharedInvoiceArrivesAsMailWithThePdfAttached()
        {
            await LogIn();
            string folder = Path.Combine(Path.GetTempPath(), "share-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppRepository.settings.ShareSettings.ShareInvoicePath = folder;
            AppRepository.settings.ShareSettings.ShareInvoiceByEmailUser = "caja1@tienda.do";
            AppRepository.settings.ShareSettings.ShareInvoiceByEmailPassword = "clave";
            // A random id tells this run's mails apart from older ones still stored.
            int invoiceId = new Random().Next(100000, 999999);
            var header = new InvoiceHeaderTemporary { InvoiceId = invoiceId, CustomerName = "JOSE RAMON DE LA CRUZ", CustomerEmail = "jose@correo.do" };
            int sent = 0;

            // Shared twice: the second export writes the same PDF the first mail attached.
            for (int round = 0; round < 2; round++)
                Drive(() => new ShareRepository().Share(header), top =>
                {
                    // The share form gets its email button clicked; a message dialog counts as one
                    // sent mail; any form other than the share form ends the round.
                    if (top is ShareInvoiceForm) { Find<Button>(top, "shareByEmailBtn").PerformClick(); return false; }
                    if (top is MessageDialogV1) sent++;
                    return true;
                });

            // The share log is read before the folder is deleted, and it becomes the failure
            // message if the count of confirmations is not two.
            string log = File.ReadAllText(Path.Combine(folder, "ShareLog.txt"));
            Directory.Delete(folder, true);
            Assert.True(sent == 2, log);
            string mailFolder = Path.Combine(Root(), "stubs", "SmtpReceiver", "mail");
            var mails = Directory.GetFiles(mailFolder, "*.eml").Select(File.ReadAllText).Where(text => text.Contains($"Factura: {invoiceId}")).ToList();
            Assert.Equal(2, mails.Count);
            Assert.Contains("To: jose@correo.do", mails[0]);
            Assert.Contains($"filename={invoiceId}.pdf", mails[0]);
        }

        /// <summary>
        /// Walks up from the test binaries until a folder holds stubs/servers.sh; if none does,
        /// GetDirectoryName reaches null and Path.Combine throws.
        /// </summary>
        internal static string Root()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "servers.sh")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            return root;
        }
    }
}
