/*
 * Static helpers behind the point-of-sale screens. They gate sensitive actions, keep the shared
 * temporary invoice in AppRepository.invoiceHeaderTemporary in step with its stored copy, price
 * lines with deals and read weighed-item barcodes and scale weight. They also drive printing, the
 * cash drawer and the on-screen keyboard. Most gates follow one pattern: a cashbox or cashier
 * flag, then SupervisorAuthorizationForm, then SupervisorRepository.InsertSupervisorAudit before
 * the real work. InsertDetail and DeleteTemporaryDetail write through InvoiceTemporaryRepository
 * first and change the in-memory invoice only after success, and several methods end by starting a
 * Thread the caller supplies. State shared across forms lives in AppRepository and in this class's
 * static keyboard, scanner and progress dialog fields.
 */
using MiroVia.Ncf;
using BusinessLayer.Repositories.POS;
using Devices;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.User;
using CustomLibrary.Properties;
using Entities;
using Entities.POS;
using DorneRo.Forms;
using DorneRo.Properties;
using DorneRo.Strings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Utilities;
using MiroVia;
namespace DorneRo.Repository
{
    /// <summary>
    /// Every member is static, so all forms share one set of device handles and read and write the
    /// same AppRepository state; nothing here holds per-instance data.
    /// </summary>
    public class PosRepository
    {
        /// <summary>
        /// The on-screen keyboard opened by ShowKeyboard, or null when none is held; CloseKeyboard
        /// disposes it and sets it back to null.
        /// </summary>
        public static KeyboardForm keyboardForm;
        /// <summary>
        /// Assigned only by InitializeScanner when the cashbox has an electronic scale;
        /// GetScannerWeight returns zero while it is null.
        /// </summary>
        public static ScannerScale scanner;
        /// <summary>
        /// One progress dialog reused by ShowProgressDialog and HideProgressDialog around long
        /// awaits; ShowProgressDialog recreates it if it is found null.
        /// </summary>
        public static ProgressDialogFunTest progressDialogFun = new ProgressDialogFunTest();

        public static void PlayStartupSound()
        {
            // SoundPlayer.Play plays on a separate thread, so startup does not wait for the sound
            // to end.
            SoundPlayer sound = new SoundPlayer(DorneRo.Properties.Resources.sound_startup);
            sound.Play();
        }

        public static void SetLogHelper()
        {
            // LogHelper's properties are static, so this single copy of the file path and mail
            // settings applies to every later LogHelper use in the process.
            LogHelper.LogFilePath = CustomLibrary.Properties.Settings.Default.LogFilePath;
            LogHelper.LogFromMail = CustomLibrary.Properties.Settings.Default.LogFromMail;
            LogHelper.LogFromPassword = CustomLibrary.Properties.Settings.Default.LogFromPassword;
            LogHelper.LogToMail = CustomLibrary.Properties.Settings.Default.LogToMail;
            LogHelper.SmtpHost = CustomLibrary.Properties.Settings.Default.SmtpHost;
            LogHelper.SmtpPort = CustomLibrary.Properties.Settings.Default.SmtpPort;
            LogHelper.SmtpEnableSsl = CustomLibrary.Properties.Settings.Default.SmtpEnableSsl;
        }

        public static void SetLastUserLogged(string lastUserLogged)
        {
            DorneRo.Properties.Settings.Default.LastUserLogged = lastUserLogged;
            // Save writes the user-scoped setting to disk so the value survives a restart; without
            // it the change lives only in memory for this run.
            DorneRo.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs the return flow as a chain of guards ending in the modal ReturnForm. Being async
        /// void, it cannot be awaited: the caller resumes once the first await yields, and
        /// exceptions raised after that are not returned to the caller.
        /// </summary>
        public static async void SalesReturn()
        {

            // Returns are refused while the temporary invoice has lines, so a return never starts
            // on top of an open sale.
            if (AppRepository.invoiceHeaderTemporary.Details.Count > 0)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Venta en proceso.", "Hay una venta en proceso, terminela para continuar.", DialogType.Alert);
                messageDialog.ShowDialog();
                return;
            }

            // A true SaleReturns flag on the cashbox ends the flow with an alert before any
            // supervisor is asked.
            if (AppRepository.cashbox.SaleReturns)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Esta caja no tiene permisos para realizar devoluciones.", DialogType.Alert);
                messageDialog.ShowDialog();
                return;
            }

            // RequestPasswordInReturns is an int; only the value 1 makes a supervisor sign in.
            if (AppRepository.cashier.RequestPasswordInReturns == 1)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.SalesReturn)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // The audit row is written only when the dialog was not cancelled, and before
                    // the return form opens.
                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.SalesReturn);
                }
            }


            using (ReturnForm returnForm = new ReturnForm())
            {
                returnForm.ShowDialog();
            }
        }

        public static void ShowCardReaderOperations()
        {
            using (CardReaderForm cardReaderForm = new CardReaderForm(""))
            {
                cardReaderForm.ShowDialog();
            }
        }

        public static void ShowCashierPreBalancing()
        {
            using (CashierPreBalancingForm cashierPreBalance = new CashierPreBalancingForm())
            {
                cashierPreBalance.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike SalesReturn, a supervisor sign-in is always asked for here. The InvalidateInvoice
        /// permission check and the audit run only when the form hands back a supervisor object.
        /// The invalidation form opens after either of those cases.
        /// </summary>
        public static async void InvalidateInvoices()
        {
            using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.InvalidateInvoice)}"))
            {
                if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                if (authorizationForm.supervisor != null)
                {
                    if (!authorizationForm.supervisor.InvalidateInvoice)
                    {
                        MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Supervisor no tiene permiso para anular facturas.", DialogType.Alert);
                        messageDialog.ShowDialog();
                        return;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.InvalidateInvoice);
                }

                using (InvalidateInvoiceForm invalidateInvoiceForm = new InvalidateInvoiceForm())
                {
                    invalidateInvoiceForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The cashbox flag is checked first. The cashier's ReprintInvoice flag then decides
        /// whether a supervisor holding the ReprintInvoice permission must sign in and be audited.
        /// The reprint dialog's result only decides the early return.
        /// </summary>
        public static async void ReprintInvoices()
        {
            if (AppRepository.cashbox.ReprintInvoice)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Esta caja no tiene permiso para reimprimir facturas.", DialogType.Alert);
                messageDialog.ShowDialog();
                return;
            }

            if (AppRepository.cashier.ReprintInvoice)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.ReprintInvoice)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    if (authorizationForm.supervisor != null)
                    {
                        if (!authorizationForm.supervisor.ReprintInvoice)
                        {
                            MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Supervisor no tiene permiso para reimprimir facturas.", DialogType.Alert);
                            messageDialog.ShowDialog();
                            return;
                        }

                        await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.ReprintInvoice);
                    }
                }
            }


            using (ReprintInvoiceForm reprintInvoiceForm = new ReprintInvoiceForm())
            {
                if (reprintInvoiceForm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
            }
        }

        public static void OpenPrinterSettings()
        {
            using (FiscalCommentsForm printerSettingsForm = new FiscalCommentsForm())
            {
                printerSettingsForm.ShowDialog();
            }
        }

        /// <summary>
        /// Matches by Name and not by reference, so a different open instance that carries the same
        /// Name also counts as open.
        /// </summary>
        public static bool CheckIfFormIsOpen(Form formToCheck)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name == formToCheck.Name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the drawer through the printer or the serial port, after an optional audited
        /// supervisor check. Being async void, callers cannot await the drawer opening.
        /// </summary>
        public static async void OpenCashDrawer(Form parent)
        {
            // When the cashbox is set to open the drawer only on abort, this manual request does
            // nothing.
            if (AppRepository.cashbox.SetCashDrawer == (int)Entities.POS.Cashbox.CashDrawer.OnlyWhenAbort)
            {
                return;
            }


            // A set OpenCashDrawer flag on the cashier makes a supervisor sign in first;
            // cancelling leaves the drawer shut.
            if (AppRepository.cashier.OpenCashDrawer)
            {
                using (SupervisorAuthorizationForm supervisorAuthorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.OpenCashDrawer)}"))
                {
                    if (supervisorAuthorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(
                        supervisorAuthorizationForm.supervisor,
                        AppRepository.ActionType.OpenCashDrawer);
                }
            }

            // Connection 1 sends the drawer command through a printer. A fiscal cashbox asks
            // PrinterRepository to do it, and any other cashbox uses the default Windows printer.
            // Any other connection value writes to the cashbox's serial port.
            if (AppRepository.cashbox.CashDrawerConnection.Equals(1))
            {
                if (AppRepository.cashbox.Fiscal == (int)Entities.POS.Cashbox.FiscalPrinter.Fiscal)
                {
                    PrinterRepository.OpenCashDrawer(parent);
                }
                else
                {
                    // A new PrinterSettings starts on the system default printer, so that
                    // printer's name is what CashDrawerHelper receives.
                    PrinterSettings settings = new PrinterSettings();
                    CashDrawerHelper.OpenCashDrawer(settings.PrinterName);
                }
            }
            else
            {
                SerialPortHelper helper = new SerialPortHelper(AppRepository.cashbox.SerialPort);
                // The drawer on the serial line is driven by writing the text "0" through
                // SerialPortHelper.
                helper.Write("0");
            }
        }

        /// <summary>
        /// Asks TicketsRepository for tickets for the current invoice id and keeps only those with
        /// a positive TicketID. For example, returned ids 0, 15 and 16 leave Tickets holding 15 and
        /// 16. On error the message is shown and Tickets is untouched, as it is when the list is
        /// null, empty or has no positive id.
        /// </summary>
        public static async Task GenerateTickets()
        {
            Response<Tickets> response = await TicketsRepository.GenerateTickets(AppRepository.invoiceHeaderTemporary.InvoiceId, false);

            if (response.Error)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Error al generar boletas", response.ResponseError.Message ?? "", DialogType.Alert, response.ResponseError.Exception);
                messageDialog.ShowDialog();
                return;
            }

            if (response.ReturnedObjectList != null && response.ReturnedObjectList.Count > 0)
            {
                if (response.ReturnedObjectList.Any(x => x.TicketID > 0))
                {
                    AppRepository.invoiceHeaderTemporary.Tickets = response.ReturnedObjectList.Where(x => x.TicketID > 0).ToList();
                }
            }
        }

        /// <summary>
        /// Maps NCF type numbers 1 to 5 to the matching string properties of the repository class.
        /// Any other number, zero and negatives included, gives an empty string; for example, 2
        /// returns repository.FinalConsumer.
        /// </summary>
        public static string GetNcfTypeMessage(int ncfType)
        {
            string message;

            switch (ncfType)
            {
                case 1:
                    message = repository.FiscalCredit;
                    break;
                case 2:
                    message = repository.FinalConsumer;
                    break;
                case 3:
                    message = repository.SpecialRegime;
                    break;
                case 4:
                    message = repository.GovernmentVouchers;
                    break;
                case 5:
                    message = repository.SingleIncome;
                    break;

                default:
                    message = "";
                    break;
            }

            return message;
        }


        /// <summary>
        /// Gives the deal's discount to the cheaper line of each consecutive pair of lines
        /// belonging to offerID, and no discount to the rest. CheckDeal calls it when a discount
        /// applies only to the second product.
        /// </summary>
        public static void ApplyDiscountSecondProduct(int offerID, decimal discount)
        {
            decimal recordNumber;

            // The matching lines are copied into a list in their current order, and that order
            // decides how they pair up below.
            var detail = AppRepository.invoiceHeaderTemporary.Details.Where(deal => deal.DealId.Equals(offerID)).ToList();

            // Every line of the deal first loses its discount, so only the lines chosen below end
            // up discounted, and lines from an earlier pairing are cleared.
            foreach (var item in AppRepository.invoiceHeaderTemporary.Details)
            {
                if (item.DealId == offerID)
                {
                    item.DiscountPercent = 0;
                }
            }

            int detailAux = 0;
            recordNumber = 0;
            decimal minPrice = 0;
            // The first line of a pair sets the reference price and the candidate, and the second
            // line replaces the candidate only if it is strictly cheaper. Then the candidate is
            // discounted and the counter resets. With GrossAmount 10, 8, 12 and 15, pair (10, 8)
            // discounts the 8 line and pair (12, 15) discounts the 12 line. A third, unpaired line
            // keeps zero discount, and equal amounts favour the first line.
            foreach (var itemRecord in detail)
            {
                detailAux = detailAux + 1;
                if (detailAux == 1)
                {
                    minPrice = itemRecord.GrossAmount;
                    recordNumber = itemRecord.DetailId;
                }
                if (detailAux == 2)
                {
                    if (itemRecord.GrossAmount < minPrice)
                    {
                        recordNumber = itemRecord.DetailId;
                    }
                    AppRepository.invoiceHeaderTemporary.Details.Where(dt => dt.DetailId.Equals(recordNumber)).ToList().ForEach(ds => { ds.DiscountPercent = discount; });
                    detailAux = 0;
                }
            }

        }

        /// <summary>
        /// Shows the supervisor dialog and checks the permission that fits actionType. It returns
        /// true only when the dialog is not cancelled, a supervisor comes back and that supervisor
        /// holds the permission. Action types missing from the switch leave authorization false, so
        /// they are always refused here.
        /// </summary>
        public static async Task<bool> GetSupervisorAuthorization(AppRepository.ActionType actionType, bool audit)
        {
            string permissionMessage = $"ACCESO PARA {AppRepository.GetActionMessage(actionType)}";

            using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm(permissionMessage))
            {
                if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                // A dialog closed without cancel but with no supervisor counts as a refusal and
                // shows no message.
                if (authorizationForm.supervisor == null)
                {
                    return false;
                }

                bool authorization = false;
                switch (actionType)
                {
                    case AppRepository.ActionType.SaleWithoutStock:
                        authorization = authorizationForm.supervisor.SaleWithoutStock;
                        break;
                    case AppRepository.ActionType.EditQuantity:
                        authorization = authorizationForm.supervisor.EditQuantity;
                        break;
                    case AppRepository.ActionType.EditPrice:
                        authorization = authorizationForm.supervisor.EditPrice;
                        break;
                    case AppRepository.ActionType.EditDiscount:
                        authorization = authorizationForm.supervisor.Discount;
                        break;

                    // Ending the journal with lines pending and cancelling a sale both rest on the
                    // CancelInvoice permission.
                    case AppRepository.ActionType.EndJournalWithItems:
                        authorization = authorizationForm.supervisor.CancelInvoice;
                        break;
                    case AppRepository.ActionType.CancelSale:
                        authorization = authorizationForm.supervisor.CancelInvoice;
                        break;

                    case AppRepository.ActionType.DeleteItems:
                        authorization = authorizationForm.supervisor.DeleteItem;
                        break;
                }

                if (!authorization)
                {
                    // The action message is lowercased so it reads inside the sentence of the
                    // denial text.
                    MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", $"Supervisor no tiene permiso para {AppRepository.GetActionMessage(actionType).ToLower()}.", DialogType.Alert);
                    messageDialog.ShowDialog();
                    return false;
                }

                // With audit on, the supervisor is stored in the shared
                // SupervisorRepository.supervisor field, where it stays after this method returns,
                // and an audit row is written. With audit off, neither happens.
                if (audit)
                {
                    SupervisorRepository.supervisor = authorizationForm.supervisor;
                    await SupervisorRepository.InsertSupervisorAudit(SupervisorRepository.supervisor, actionType);

                }


                return authorization;
            }
        }

        /// <summary>
        /// Starts from the embedded logo and uses the file at LogoPath instead only if the file
        /// exists and loads. Any exception while loading is swallowed, and the embedded image is
        /// returned. Image.FromFile keeps the file locked for as long as the returned image lives.
        /// </summary>
        public static System.Drawing.Image LoadLogo()
        {
            string logoPath = CustomLibrary.Properties.Settings.Default.LogoPath;
            System.Drawing.Image logoImage = DorneRo.Properties.Resources.logoadg;


            try
            {

                if (File.Exists(logoPath))
                {
                    logoImage = System.Drawing.Image.FromFile(logoPath);
                }
            }
            catch
            {

            }


            return logoImage;
        }

        /// <summary>
        /// Ends the cashier's session. It needs an audited supervisor when lines are pending,
        /// offers a balancing close, deletes the pending temporary lines and exits the process.
        /// Being async void, callers cannot await it.
        /// </summary>
        public static async void CloseForm(Form parent)
        {
            // With no lines no authorization is needed; with lines, a supervisor holding
            // CancelInvoice must approve, and the approval is audited.
            bool authorized = AppRepository.invoiceHeaderTemporary.Details.Count <= 0 ? true : await GetSupervisorAuthorization(AppRepository.ActionType.EndJournalWithItems, true);

            if (!authorized)
            {
                return;
            }


            DialogResult dialogResult = new YesNoCancelDialogV1(
                "Cierre de caja",
                "¿Desea realizar el cierre de caja?",
                DialogColor.Green,
                "Salir sin cerrar",
                "Cerrar caja",
                "Cancelar").ShowDialog();

            // Only Yes and No go on; any other result leaves the application running with the sale
            // untouched.
            if (dialogResult != DialogResult.Yes && dialogResult != DialogResult.No)
            {
                return;
            }

            // Both remaining paths can end the process, so pending temporary lines are deleted
            // first; the delete's result is not read.
            if (AppRepository.invoiceHeaderTemporary.Details.Count > 0)
            {
                await InvoiceTemporaryRepository.Delete();
            }

            // Yes leads to a second confirmation. Only that dialog's Yes submits the cashbox
            // balancing close, and its other answer exits without closing.
            if (dialogResult == DialogResult.Yes)
            {
                if (new YesNoDialogV1(
                    "Cierre de caja",
                    "¿Está seguro que desea cerrar la caja?",
                    DialogColor.Green,
                    "Salir sin cerrar",
                    "Cerrar caja").ShowDialog() == DialogResult.Yes)
                {
                    // The progress dialog covers the remote close and is hidden before any
                    // message, so it never sits over the warning dialog.
                    ShowProgressDialog(parent);
                    Response<CashboxBalancing> response =
                        await CashboxBalancingRepository.CloseCashBoxBalancing(AppRepository.cashboxBalancing);
                    HideProgressDialog();
                    // Only a Warning-type error keeps the application open, showing the response
                    // title or the generic alert title when that is empty. Any other error, or a
                    // null response, falls through to Environment.Exit like a success.
                    if (response != null && response.Error)
                    {
                        if (response.MessageType.Equals(MessageType.Warning))
                        {
                            SmallMessageDialogV2 messageDialog =
                                new SmallMessageDialogV2(string.IsNullOrEmpty(response.ResponseError.Title) ? Strings.repository.GenericAlertMessageTitle : response.ResponseError.Title,
                                    response.ResponseError.Message ?? "",
                                    DialogType.Alert);
                            messageDialog.ShowDialog();
                            return;
                        }
                    }

                    // Environment.Exit ends the process with exit code 0 and does not return to
                    // the caller.
                    Environment.Exit(0);
                }
                else
                {
                    Environment.Exit(0);
                }
            }
            else if (dialogResult == DialogResult.No)
            {
                Environment.Exit(0);
            }

        }

        /// <summary>
        /// Asks for the seller only at the start of a sale. It returns true without asking when
        /// Details is null, when lines exist, when ValidateSellerInPos is not 1 or when
        /// AskForSellerInPos is off. Otherwise SellerPinInPos picks a PIN reader or a pick list.
        /// Cancelling either returns false and leaves the seller fields as they were.
        /// </summary>
        public static bool ChooseSeller()
        {
            if (AppRepository.invoiceHeaderTemporary.Details == null ||
                AppRepository.invoiceHeaderTemporary.Details.Count > 0 ||
                AppRepository.generalSettings.ValidateSellerInPos != 1 ||
                !AppRepository.generalSettings.AskForSellerInPos)
            {
                return true;
            }


            if (AppRepository.generalSettings.SellerPinInPos)
            {
                using (SellerPinReaderForm form = new SellerPinReaderForm())
                {
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                    AppRepository.invoiceHeaderTemporary.SellerCode = form.sellerCode;
                    AppRepository.invoiceHeaderTemporary.SellerName = form.sellerName;
                    return true;
                }
            }
            else
            {
                // The current seller code and name are passed trimmed, or as empty text when null,
                // so the list opens on the present choice.
                using (ChooseSellerForm chooseSellerForm = new ChooseSellerForm(AppRepository.invoiceHeaderTemporary.SellerCode != null ? AppRepository.invoiceHeaderTemporary.SellerCode.Trim() : "", AppRepository.invoiceHeaderTemporary.SellerName != null ? AppRepository.invoiceHeaderTemporary.SellerName.Trim() : ""))
                {
                    if (chooseSellerForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    AppRepository.invoiceHeaderTemporary.SellerCode = chooseSellerForm.sellerCode;
                    AppRepository.invoiceHeaderTemporary.SellerName = chooseSellerForm.sellerName;
                }

                return true;
            }
        }

        /// <summary>
        /// Reads the product reference from a weighed-item barcode. It skips as many characters as
        /// the trimmed ElectronicWeightIdentifier has, then takes GetElectronicWeightLenght()
        /// characters. With identifier "20", length 5 and criteria "2001234015007", this gives
        /// "01234", or "1234" when DeleteInitialsZerosElectronicWeight is 1. int.Parse throws
        /// FormatException on non-digit text, and Substring throws ArgumentOutOfRangeException when
        /// criteria is too short.
        /// </summary>
        public static string GetProductReference(string criteria)
        {
            string reference = criteria.Substring(AppRepository.companySettings.ElectronicWeightIdentifier.Trim().Length, AppRepository.GetElectronicWeightLenght()); //Se le resta el identificador y la ponderacion.
            reference = AppRepository.companySettings.DeleteInitialsZerosElectronicWeight == 1 ? Convert.ToString(int.Parse(reference)) : reference.Trim();
            return reference;
        }

        /// <summary>
        /// Reads the same layout with a ScaleSettings. The identifier is skipped only when
        /// DeleteElectronicWeightIdentifier is 1; otherwise the reference starts at index 0. With
        /// identifier not deleted, length 5 and criteria "0123401500", this gives "01234".
        /// </summary>
        public static string GetProductReference(ScaleSettings scaleSettings, string criteria)
        {
            int identifierLenght = scaleSettings.DeleteElectronicWeightIdentifier == 1 ? scaleSettings.ElectronicWeightIdentifier.Trim().Length : 0;
            string reference = criteria.Substring(identifierLenght, AppRepository.GetElectronicWeightLenght(scaleSettings)); //Se le resta el identificador y la ponderacion.
            reference = scaleSettings.DeleteInitialsZerosElectronicWeight == 1 ? Convert.ToString(int.Parse(reference)) : reference.Trim();
            return reference;
        }

        /// <summary>
        /// The weight digits follow the reference. The code skips identifier plus reference length
        /// and takes 5 characters when ElectronicWeightCodeLenght is 1, or 6 otherwise. It may drop
        /// the last one, then scales by the configured decimals. With "2001234015007", identifier
        /// "20" and length 5, the digits are "01500". With DeleteLastZero 1 they become "0150",
        /// which is 150, giving 0.15 with 3 decimals or 1.5 otherwise.
        /// </summary>
        public static decimal GetProductWeight(string criteria)
        {
            string weightString = criteria.
                    Substring(
                    AppRepository.companySettings.ElectronicWeightIdentifier.Trim().Length +
                    AppRepository.GetElectronicWeightLenght())
                    .Substring(0,
                    AppRepository.companySettings.ElectronicWeightCodeLenght == 1 ? 5 : 6);


            // The final character is cut whatever it is, so the digits that remain carry one place
            // less.
            if (AppRepository.companySettings.DeleteLastZero == 1)
            {
                weightString = weightString.Substring(0, weightString.Length - 1);
            }

            // Text that does not parse as a decimal gives a weight of 0 instead of an exception.
            decimal weight = decimal.TryParse(weightString, out _) ? decimal.Parse(weightString) : 0;
            // Any decimal count other than 3 divides by 100, so 1500 becomes 1.5 with three
            // decimals and 15 otherwise.
            weight = AppRepository.GetElectronicWeightDecimals() == 3 ? weight / 1000 : weight / 100;
            return weight;
        }

        /// <summary>
        /// Reads the weight like the overload above, but with all settings taken from the scale.
        /// The identifier is skipped only when DeleteElectronicWeightIdentifier is 1. The reference
        /// length, code length, last-zero rule and decimal count all come from scaleSettings.
        /// </summary>
        public static decimal GetProductWeight(ScaleSettings scaleSettings, string criteria)
        {
            int identifierLenght = scaleSettings.DeleteElectronicWeightIdentifier == 1 ? scaleSettings.ElectronicWeightIdentifier.Trim().Length : 0;
            string weightString = criteria.
                    Substring(identifierLenght + AppRepository.GetElectronicWeightLenght(scaleSettings))
                    .Substring(0,
                    scaleSettings.ElectronicWeightCodeLenght == 1 ? 5 : 6);


            if (scaleSettings.DeleteLastZero == 1)
            {
                weightString = weightString.Substring(0, weightString.Length - 1);
            }

            decimal weight = decimal.TryParse(weightString, out _) ? decimal.Parse(weightString) : 0;
            weight = AppRepository.GetElectronicWeightDecimals(scaleSettings) == 3 ? weight / 1000 : weight / 100;
            return weight;
        }

        /// <summary>
        /// A non-empty Message in the existence response means the quantity cannot be covered. The
        /// cashier sees it, and an audited supervisor holding SaleWithoutStock must approve. An
        /// empty message returns true with no dialog.
        /// </summary>
        public static async Task<bool> GetProductExistence(string reference, decimal quantity)
        {
            bool authorized = true;
            Response<Existence> response = await ExistenceRepository.GetExistence(reference, quantity, 0, 0);

            if (!string.IsNullOrEmpty(response.ReturnedObject.Message))
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Sin existencia", response.ReturnedObject.Message, DialogType.Alert, response.ResponseError.Exception);
                messageDialog.ShowDialog();


                authorized = await GetSupervisorAuthorization(AppRepository.ActionType.SaleWithoutStock, true);
            }

            return authorized;
        }

        /// <summary>
        /// Rechecks stock for each line not already authorized and collects one "reference name"
        /// line per shortage, so a single supervisor approval covers them all. Two short lines give
        /// a two-line list and one SaleWithoutStock prompt; no shortage returns true. The progress
        /// dialog stays up through the whole loop of remote calls.
        /// </summary>
        public static async Task<bool> CheckExistenceBeforeSaveInvoice(Form parent)
        {
            bool authorized = true;
            string productWithoutStock = "";
            ShowProgressDialog(parent);

            // ToList takes a snapshot of the filtered lines first, so the loop walks that list and
            // not the live Details collection across awaits.
            foreach (InvoiceDetailTemporary detail in AppRepository.invoiceHeaderTemporary.Details.Where(item => item.Authorized == false).ToList())
            {
                Response<Existence> response = await ExistenceRepository.GetExistence(detail.Reference, detail.Quantity, 0, 0);

                if (!string.IsNullOrEmpty(response.ReturnedObject.Message))
                    productWithoutStock += $"{detail.Reference} {detail.Name}{Environment.NewLine}";
            }

            HideProgressDialog();

            if (!string.IsNullOrEmpty(productWithoutStock))
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Articulos sin existencia suficiente", $"Los siguientes articulos no tienen existencia para facturar: {Environment.NewLine}{productWithoutStock}", DialogType.Alert);
                messageDialog.ShowDialog();
                authorized = await GetSupervisorAuthorization(AppRepository.ActionType.SaleWithoutStock, true);
            }

            return authorized;
        }
        /// <summary>
        /// Returns the held invoice picked in InvoicesOnHoldForm. It returns null when the cashier
        /// keeps the current lines, the supervisor step is cancelled or no invoice is chosen.
        /// Confirming the discard does not clear the current sale here; it only lets the flow go
        /// on.
        /// </summary>
        public static async Task<InvoiceHeaderTemporary> ShowInvoicesOnHold()
        {

            if (AppRepository.invoiceHeaderTemporary.Details.Count > 0)
            {
                DialogResult discardDialog = new YesNoDialogV1("Venta en proceso", "¿Quiere descartar los detalles digitados?", DialogColor.Red, "Cancelar", "Descartar").ShowDialog();

                if (discardDialog == DialogResult.Cancel)
                {
                    return null;
                }
            }

            // A set LoadInvoiceOnHold flag on the cashier makes loading a held invoice need an
            // audited supervisor.
            if (AppRepository.cashier.LoadInvoiceOnHold)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.LoadInvoiceOnHold)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return null;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.LoadInvoiceOnHold);
                }
            }

            using (InvoicesOnHoldForm invoicesOnHoldForm = new InvoicesOnHoldForm())
            {
                if (invoicesOnHoldForm.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }


                if (invoicesOnHoldForm.invoiceOnHold != null)
                {
                    return invoicesOnHoldForm.invoiceOnHold;
                }
            }

            return null;
        }
        /// <summary>
        /// Acts as a toggle for the custom keyboard: if one is already open it is closed and
        /// nothing new opens. Otherwise a new KeyboardForm is placed at a tenth of the form's width
        /// and a third of its height, for example (192, 360) on a 1920 by 1080 form.
        /// </summary>
        public static void ShowKeyboard(Form form)
        {
            if (CustomLibrary.Properties.Settings.Default.PersonalizedKeyboard)
            {
                if (keyboardForm != null)
                {
                    if (CheckIfFormIsOpen(keyboardForm))
                    {
                        CloseKeyboard();
                        return;
                    }
                }

                Point location = new Point(form.Width / 10, form.Height / 3);
                keyboardForm = new KeyboardForm()
                {
                    StartPosition = FormStartPosition.Manual,
                    Location = location
                };

                keyboardForm.Show();
            }
            else
            {
                // Without the custom keyboard, the Windows on-screen keyboard starts through
                // cmd.exe under the Sysnative alias in the Windows folder, which lets a 32-bit
                // process reach the 64-bit system directory.
                Process.Start(Path.Combine(Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).FullName, "Sysnative", "cmd.exe"), "/c osk.exe");
            }
        }

        /// <summary>
        /// Does nothing when no keyboard is held. Otherwise it closes and disposes the form and
        /// clears the field, so ShowKeyboard builds a new one next time.
        /// </summary>
        public static void CloseKeyboard()
        {
            if (keyboardForm == null)
                return;

            keyboardForm.Close();
            keyboardForm.Dispose();
            keyboardForm = null;
        }
        /// <summary>
        /// Only a cashbox with ElectronicScale equal to 1 gets a scanner. Its scanner and scale
        /// names come from SettingsRepository, and Initialize runs right after construction, before
        /// any read.
        /// </summary>
        public static void InitializeScanner()
        {
            if (AppRepository.cashbox.ElectronicScale != 1)
            {
                return;
            }

            scanner = new ScannerScale(SettingsRepository.GetScannerName(), SettingsRepository.GetScaleName());
            scanner.Initialize();
        }
        /// <summary>
        /// Returns 0 when no scanner was set up or when the read reports weightReaded false;
        /// otherwise it returns the scale's weight_in_pounds.
        /// </summary>
        public static decimal GetScannerWeight()
        {
            decimal scannerWeight = new decimal();

            if (scanner == null)
            {
                return scannerWeight;
            }

            scanner.ReadWeight();

            if (scanner.weightReaded)
            {
                scannerWeight = scanner.weight_in_pounds;
            }

            return scannerWeight;
        }
        /// <summary>
        /// A true EditInvoice flag on the cashbox refuses at once, and a cancelled supervisor
        /// dialog also returns false. A supervisor lacking EditInvoice is refused with a message; a
        /// permitted one is audited before true is returned.
        /// </summary>
        public static async Task<bool> GetEditInvoiceAuthorization()
        {
            if (AppRepository.cashbox.EditInvoice)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Esta caja no tiene permiso para modificar facturas.", DialogType.Alert);
                messageDialog.ShowDialog();
                return false;
            }

            using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.EditInvoice)}"))
            {

                if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                if (authorizationForm.supervisor == null)
                {
                    return true;
                }

                if (authorizationForm.supervisor.EditInvoice == false)
                {
                    MessageDialogV2 messageDialog = new MessageDialogV2("Acceso no autorizado.", "Supervisor no tiene permiso para modificar facturas.", DialogType.Alert);
                    messageDialog.ShowDialog();
                    return false;
                }

                await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.EditInvoice);

                return true;
            }
        }

        /// <summary>
        /// Only an open balance, where DifferenceAmount is above 0, can go to credit. The result is
        /// true only when the credit form closes with OK. When the cashier's
        /// RequestPasswordCreditInvoice flag is set, an audited supervisor must approve first.
        /// </summary>
        public static async Task<bool> ShowCustomerCreditForm()
        {
            if (AppRepository.invoiceHeaderTemporary.DifferenceAmount <= 0)
            {
                return false;
            }

            if (AppRepository.cashier.RequestPasswordCreditInvoice)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA REGISTRAR {AppRepository.GetActionMessage(AppRepository.ActionType.CreditInvoice)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.CreditInvoice);
                }
            }


            using (CustomerCreditForm customerCreditForm = new CustomerCreditForm(AppRepository.invoiceHeaderTemporary.CustomerCode))
            {
                return customerCreditForm.ShowDialog() == DialogResult.OK;
            }
        }
        /// <summary>
        /// Refuses invoices that already come from a layaway and those with nothing left to pay.
        /// The layaway form gets the customer code and the logged user's seller code, each as empty
        /// text when null, and the result is true only on OK.
        /// </summary>
        public static bool ShowLayawayForm()
        {
            if (AppRepository.invoiceHeaderTemporary.FromLayaway)
            {
                return false;
            }

            if (AppRepository.invoiceHeaderTemporary.DifferenceAmount <= 0)
            {
                return false;
            }

            using (LayawayForm layawayForm = new LayawayForm(AppRepository.invoiceHeaderTemporary.CustomerCode ?? string.Empty, AppRepository.user.SellerCode ?? string.Empty))
            {
                DialogResult dialogResult = layawayForm.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Returns false for an empty sale, and forced_authorization true skips the supervisor
        /// prompt. The temporary invoice is deleted first; if that fails, false is returned and no
        /// audit is written. A failed cancel audit is shown but still returns true, because the
        /// delete has already succeeded.
        /// </summary>
        public static async Task<bool> CancelSaleInProcess(bool forced_authorization = false)
        {
            if (AppRepository.invoiceHeaderTemporary.Details.Count == 0)
            {
                return false;
            }
            bool authorized = forced_authorization == true ? forced_authorization : await GetSupervisorAuthorization(AppRepository.ActionType.CancelSale, true);

            if (!authorized)
            {
                return false;
            }

            Response<InvoiceDetailTemporary> deleteTemporaryInvoiceResponse = await InvoiceTemporaryRepository.Delete();

            if (deleteTemporaryInvoiceResponse.Error)
            {
                string message = $"Error al eliminar la venta temporal:\n\n{deleteTemporaryInvoiceResponse.ResponseError.Message}";
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, message, DialogType.Error, deleteTemporaryInvoiceResponse.ResponseError.Exception);
                messageDialog.ShowDialog();
                return false;
            }

            Response<Audit> insertAuditResponse = await AuditRepository.InsertCancelInvoiceAudit();


            if (insertAuditResponse.Error)
            {
                string message = $"Error al guardar la bitacora:\n\n{insertAuditResponse.ResponseError.Message}";
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, message, DialogType.Error, insertAuditResponse.ResponseError.Exception);
                messageDialog.ShowDialog();
            }

            return true;

        }

        /// <summary>
        /// Only asks for confirmation and deletes nothing; DeleteTemporaryDetail does the removal.
        /// Plain lines return true with no dialog. A combo line or a bonus line asks whether the
        /// whole group may go. When a line is both, the bonus answer decides because it overwrites
        /// the first.
        /// </summary>
        public static bool DeleteDetail(InvoiceDetailTemporary detail)
        {
            bool result = true;

            if (!string.IsNullOrEmpty(detail.Kit))
            {
                DialogResult dialogResult = new YesNoDialogV1(
                       "Producto en combo",
                       "Este producto pertenece a un combo. ¿Desea eliminar todo el combo?",
                       DialogColor.Red,
                       "Cancelar",
                       "Eliminar").ShowDialog();

                if (dialogResult == DialogResult.Yes)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            if (detail.BonificationCode > 0)
            {
                DialogResult dialogResult = new YesNoDialogV1(
                       "Producto en bonifiación",
                       "Este producto pertenece a una bonifiación. ¿Desea eliminar toda la bonifiación?",
                       DialogColor.Red,
                       "Cancelar",
                       "Eliminar").ShowDialog();

                if (dialogResult == DialogResult.Yes)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }


            return result;
        }
        /// <summary>
        /// Refuses an empty sale or a gift-card sale. Otherwise it runs the optional audited
        /// supervisor step, then either requires a customer name or asks a plain confirmation, and
        /// then saves the sale as held.
        /// </summary>
        public static async Task<bool> SetInvoiceOnHold()
        {
            if (AppRepository.invoiceHeaderTemporary.Details.Count == 0)
            {
                return false;
            }

            if (AppRepository.invoiceHeaderTemporary.IsGiftCardSale)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Venta de giftcard", "No es posible poner en espera una venta de giftcard.", DialogType.Alert);
                messageDialog.ShowDialog();
                return false;
            }

            if (AppRepository.cashier.PutInvoiceOnHold)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA {AppRepository.GetActionMessage(AppRepository.ActionType.PutInvoiceOnHold)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.PutInvoiceOnHold);
                }
            }

            // With ValidateNameFactOnHold set, a held invoice must carry a customer name. If none
            // is set, the customer picker must close with OK, and its code and name are stored on
            // the sale. If a name exists, nothing is asked.
            if (AppRepository.generalSettings.ValidateNameFactOnHold)
            {
                if (string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.CustomerName))
                {
                    using (ChooseCustomerForm chooseCustomerForm = new ChooseCustomerForm())
                    {
                        if (chooseCustomerForm.ShowDialog() != DialogResult.OK)
                        {
                            return false;
                        }

                        AppRepository.invoiceHeaderTemporary.CustomerCode = chooseCustomerForm.customerCode;
                        AppRepository.invoiceHeaderTemporary.CustomerName = chooseCustomerForm.customerName;

                    }
                }
            }
            else
            {
                DialogResult dialogResult = new YesNoDialogV1("Factura en espera", "¿Desea poner la factura en espera?", DialogColor.Red, "No", "Sí").ShowDialog();

                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
            }


            // For a sale loaded from hold with a known code, the stored details under that code
            // are deleted before SetInvoiceOnHold saves the current sale.
            if (AppRepository.invoiceHeaderTemporary.InvoiceOnHold && !string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.InvoiceOnHoldCode))
            {
                await InvoiceOnHoldRepository.DeleteDetails(AppRepository.invoiceHeaderTemporary.CompanyCode, AppRepository.invoiceHeaderTemporary.InvoiceOnHoldCode);
            }

            Response<InvoiceHeaderTemporary> responseInvoiceOnHold = await InvoiceOnHoldRepository.SetInvoiceOnHold(AppRepository.invoiceHeaderTemporary);

            if (responseInvoiceOnHold.Error)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Error al poner la factura en espera", responseInvoiceOnHold.ResponseError.Message ?? "", DialogType.Alert, responseInvoiceOnHold.ResponseError.Exception);
                messageDialog.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cashiers without UseF1Pos need an audited supervisor approval to open the product
        /// search. ValidateSeller must then pass as well, and its result is returned.
        /// </summary>
        public static async Task<bool> AuthorizeProductSearch()
        {
            if (!AppRepository.cashier.UseF1Pos)
            {
                using (SupervisorAuthorizationForm authorizationForm = new SupervisorAuthorizationForm($"ACCESO PARA MOSTRAR LA {AppRepository.GetActionMessage(AppRepository.ActionType.ProductsForm)}"))
                {
                    if (authorizationForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    await SupervisorRepository.InsertSupervisorAudit(authorizationForm.supervisor, AppRepository.ActionType.ProductsForm);
                }
            }

            return ValidateSeller();

        }

        /// <summary>
        /// Unlike ChooseSeller, this runs whatever lines the sale has and asks only when the seller
        /// code or name is missing; blank or whitespace counts as missing. The PIN or list prompt
        /// works the same way.
        /// </summary>
        public static bool ValidateSeller()
        {
            if (AppRepository.generalSettings.ValidateSellerInPos != 1 ||
                !AppRepository.generalSettings.AskForSellerInPos)
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(AppRepository.invoiceHeaderTemporary.SellerCode) &&
                !string.IsNullOrWhiteSpace(AppRepository.invoiceHeaderTemporary.SellerName))
            {
                return true;
            }


            if (AppRepository.generalSettings.SellerPinInPos)
            {
                using (SellerPinReaderForm form = new SellerPinReaderForm())
                {
                    if (form.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }
                    AppRepository.invoiceHeaderTemporary.SellerCode = form.sellerCode;
                    AppRepository.invoiceHeaderTemporary.SellerName = form.sellerName;
                    return true;
                }
            }
            else
            {
                using (ChooseSellerForm chooseSellerForm = new ChooseSellerForm(AppRepository.invoiceHeaderTemporary.SellerCode != null ? AppRepository.invoiceHeaderTemporary.SellerCode.Trim() : "", AppRepository.invoiceHeaderTemporary.SellerName != null ? AppRepository.invoiceHeaderTemporary.SellerName.Trim() : ""))
                {
                    if (chooseSellerForm.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    AppRepository.invoiceHeaderTemporary.SellerCode = chooseSellerForm.sellerCode;
                    AppRepository.invoiceHeaderTemporary.SellerName = chooseSellerForm.sellerName;
                }

                return true;
            }
        }

        /// <summary>
        /// Shows the shared dialog for parent; each call is paired with HideProgressDialog, as
        /// CheckExistenceBeforeSaveInvoice and CloseForm do.
        /// </summary>
        public static void ShowProgressDialog(Form parent)
        {
            if (progressDialogFun == null)
            {
                progressDialogFun = new ProgressDialogFunTest();
            }
            progressDialogFun?.Show(parent);
        }

        public static void HideProgressDialog()
        {
            progressDialogFun?.Close();
        }

        /// <summary>
        /// Opens the customer-facing form and returns it to the caller. With more than one monitor
        /// it moves to the top-left of the first non-primary screen, or of the control's screen if
        /// none is non-primary. On a single monitor it opens at its default position. RefreshForm
        /// runs once after showing.
        /// </summary>
        public static PosCustomerForm SetCustomerScreen(Control control)
        {

            PosCustomerForm posCustomer = new PosCustomerForm();


            if (Screen.AllScreens.Length > 1)
            {
                Screen screenControl = Screen.FromControl(control);
                Screen screen = Screen.AllScreens.FirstOrDefault(s => !s.Primary) ?? screenControl;

                posCustomer.Left = screen.Bounds.Width;
                posCustomer.Top = screen.Bounds.Height;
                posCustomer.StartPosition = FormStartPosition.Manual;
                posCustomer.Location = screen.Bounds.Location;
                posCustomer.Show();

            }
            else
            {
                posCustomer.Show();
            }

            posCustomer?.RefreshForm();

            return posCustomer;
        }

        /// <summary>
        /// Reprices one line from the deals for its reference, quantity and unit. A price deal
        /// replaces ListPrice and GrossPrice; otherwise a discount deal may set DiscountPercent.
        /// The prices saved in the Original fields let each call start again from the undiscounted
        /// prices.
        /// </summary>
        public static async Task CheckDeal(InvoiceDetailTemporary detail, bool ChangePrice)
        {
            // Lines with RecordNumber 0 are left as they are.
            if (detail.RecordNumber == 0)
            {
                return;
            }

            bool Price_Offer = false;

            int OfferID = detail.DealId;

            // Any earlier deal price is undone first, so the deal is worked out again from the
            // original prices for the current quantity.
            if (OfferID > 0)
            {
                detail.ListPrice = detail.OriginalListPrice;
                detail.GrossPrice = detail.OriginalGrossPrice;
                detail.DealId = 0;
            }

            try
            {
                Response<Deals> responseDeal = await DealsRepository.Get(detail.Reference, detail.Quantity, detail.UnitId);

                if (responseDeal.Error)
                {
                    MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, responseDeal.ResponseError.Message, DialogType.Error, responseDeal.ResponseError.Exception);
                    messageDialog.ShowDialog();
                    return;
                }


                if (responseDeal.ReturnedObjectList != null && responseDeal.ReturnedObjectList.Count > 0)
                {
                    // Only the first returned deal is considered, and its usage for this reference
                    // says how many units remain.
                    Response<DealUsage> responseDealusage = await DealsRepository.GetUsage(responseDeal.ReturnedObjectList[0].DealID, detail.Reference);
                    if (responseDealusage.Error)
                    {
                        MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, responseDealusage.ResponseError.Message, DialogType.Error, responseDealusage.ResponseError.Exception);
                        messageDialog.ShowDialog();
                        return;
                    }

                    if (responseDealusage.ReturnedObjectList != null && responseDealusage.ReturnedObjectList.Count > 0)
                    {
                        // When remaining units minus the quantity goes negative, no deal applies.
                        // For example, 3 available and quantity 5 gives -2. The line keeps its
                        // original price, and the discount check is skipped as well.
                        if (responseDealusage.ReturnedObjectList[0].Available - detail.Quantity < 0)
                        {
                            if (OfferID > 0)
                            {
                                detail.ListPrice = detail.OriginalListPrice;
                                detail.GrossPrice = detail.OriginalGrossPrice;
                                detail.DealId = 0;
                            }
                            return;

                        }
                        else
                        {
                            // The price path is taken unless the deal is of type 2 with a
                            // Referecence equal to this line's. It then also needs Reference2 to
                            // match the line's reference after trimming.
                            if (responseDeal.ReturnedObjectList[0].DealType != 2 || responseDeal.ReturnedObjectList[0].Referecence != detail.Reference)
                            {
                                Response<DealCashBox> dealCashbox = await DealsRepository.GetApplyCashBox(responseDeal.ReturnedObjectList[0].DealID, AppRepository.cashbox.CashboxCode);

                                if (responseDeal.ReturnedObjectList[0].Reference2.Trim() == detail.Reference.Trim())
                                {
                                    Response<DealDays> responseOfferDay = await DealsRepository.GetDealDays(responseDeal.ReturnedObjectList[0].DealID);

                                    bool is_day_price_ok = false;
                                    if (responseOfferDay.ReturnedObjectList.Count == 0)
                                    {
                                        is_day_price_ok = true;
                                    }
                                    else
                                    {
                                        // With a day list, the deal applies only if some entry has
                                        // CurrentDayOfWeek equal to DayNumber and above zero; an
                                        // empty list allows any day.
                                        if ((responseOfferDay.ReturnedObjectList.Find(dd => dd.CurrentDayOfWeek.Equals(dd.DayNumber)) != null ? responseOfferDay.ReturnedObjectList.Find(dd => dd.CurrentDayOfWeek.Equals(dd.DayNumber)).CurrentDayOfWeek : 0) > 0)
                                        {
                                            is_day_price_ok = true;
                                        }
                                    }
                                    if (is_day_price_ok == true)
                                    {
                                        // The current prices are saved as originals before the
                                        // deal price replaces ListPrice, so the next CheckDeal can
                                        // restore them. GrossPrice is recomputed from the deal
                                        // price under the ApplyTax setting.
                                        detail.OriginalGrossPrice = detail.GrossPrice;
                                        detail.OriginalListPrice = detail.ListPrice;
                                        detail.ListPrice = responseDeal.ReturnedObjectList[0].DealPrice;
                                        detail.GrossPrice = detail.GetGrossPrice(detail.ListPrice, AppRepository.generalSettings.ApplyTax);
                                        detail.DealId = responseDeal.ReturnedObjectList[0].DealID;
                                    }
                                    else
                                    {
                                        if (responseDeal.ReturnedObjectList[0].DealID > 0)
                                        {
                                            detail.ListPrice = detail.OriginalListPrice;
                                            detail.GrossPrice = detail.OriginalGrossPrice;
                                            detail.DealId = 0;
                                        }
                                    }
                                    // Once the price path ran, whether or not the day matched, the
                                    // discount path below is skipped.
                                    Price_Offer = true;
                                }
                            }
                        }
                    }
                }

                if (Price_Offer)
                {
                    return;
                }

                // Discount path: a positive Discount on an allowed day sets the deal id and
                // percent on this line. For second-product deals, ApplyDiscountSecondProduct then
                // redistributes that percent over all lines of the deal.
                Response<DealDiscount> responseDiscount = await DealsRepository.GetDealDiscount(AppRepository.cashbox.CashboxCode, detail.Reference, "", detail.Quantity, detail.UnitId);

                if (responseDiscount.ReturnedObject.Discount > 0)
                {

                    Response<DealDays> responseOfferDay = await DealsRepository.GetDealDays(responseDiscount.ReturnedObject.DealId);

                    bool is_day_offer_ok = false;
                    if (responseOfferDay.ReturnedObjectList.Count == 0)
                    {
                        is_day_offer_ok = true;
                    }
                    else
                    {
                        if ((responseOfferDay.ReturnedObjectList.Find(dd => dd.CurrentDayOfWeek.Equals(dd.DayNumber)) != null ? responseOfferDay.ReturnedObjectList.Find(dd => dd.CurrentDayOfWeek.Equals(dd.DayNumber)).CurrentDayOfWeek : 0) > 0)
                        {
                            is_day_offer_ok = true;
                        }
                    }

                    if (is_day_offer_ok == true)
                    {
                        detail.DealId = responseDiscount.ReturnedObject.DealId;
                        detail.DiscountPercent = responseDiscount.ReturnedObject.Discount;
                        if (responseDiscount.ReturnedObject.OnlySecondProduct)
                        {
                            ApplyDiscountSecondProduct(detail.DealId, detail.DiscountPercent);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the lookups is shown and not rethrown, so the line keeps
                // whatever prices were set before the failure.
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message ?? "", DialogType.Error, ex);
                messageDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a product line to the sale. It checks the price, inserts the line into temporary
        /// storage, adds it to the in-memory invoice, runs CheckDeal when checkDeal is true and
        /// inserts any bonus lines. Only then does it start the caller's thread.
        /// </summary>
        public static async Task InsertDetail(Product product, decimal quantity, Thread afterEditDetailThread, bool checkDeal = true)
        {

            // A product whose sale price is zero or less is refused unless SellWithoutPrice is
            // nonzero; price 0 with SellWithoutPrice 0 shows the alert and inserts nothing.
            if (product.GetSalePrice(AppRepository.cashbox.ExpressSalePrice) <= 0 && product.SellWithoutPrice == 0)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Precio incorrecto!", $"Precio incorrecto [{product.GetSalePrice(AppRepository.cashbox.ExpressSalePrice)}]" 
                + $" para el producto [{product.Reference}].", DialogType.Alert);
                messageDialog.ShowDialog();
                return;
            }

            Response<InvoiceDetailTemporary> response = await InvoiceTemporaryRepository.InsertDetail(product, quantity);

            if (response.Error)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al intentar insertar el detalle temporal:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception);
                messageDialog.ShowDialog();
                return;
            }

            if (response.ReturnedObject == null)
            {
                return;
            }

            // Authorized is copied from the product so CheckExistenceBeforeSaveInvoice skips lines
            // that were already approved.
            response.ReturnedObject.Authorized = product.Authorized;

            // The line joins the in-memory invoice only after the stored insert reported no error
            // and returned an object.
            AppRepository.invoiceHeaderTemporary.AddDetail(response.ReturnedObject);

            if (checkDeal)
            {
                await CheckDeal(response.ReturnedObject, false);
            }

            // Each bonus line is inserted after the main line; a failing bonus is reported, and
            // the loop goes on with the next one.
            if (product.ProductBonificationDetails != null && product.ProductBonificationDetails.Count > 0)
            {
                foreach (ProductBonificationDetail bonus in product.ProductBonificationDetails)
                {
                    Response<InvoiceDetailTemporary> bonusResponse = await InvoiceTemporaryRepository.InsertProductBonusDetail(bonus, product);
                    if (!bonusResponse.Error)
                    {
                        AppRepository.invoiceHeaderTemporary.AddDetail(bonusResponse.ReturnedObject);
                    }
                    else
                    {
                        MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al intentar insertar el detalle temporal:\n\n{bonusResponse.ResponseError.Message}", DialogType.Error, bonusResponse.ResponseError.Exception);
                        messageDialog.ShowDialog();
                    }
                }

            }

            // The caller's thread starts only after every step above. A Thread can be started only
            // once, so each call needs a fresh one, and the early returns above never start it.
            afterEditDetailThread.Start();

        }

        /// <summary>
        /// Picks the delete by line kind, in this order: a line with a Kit removes its whole combo,
        /// then a positive BonificationCode removes its whole bonus group, and otherwise only this
        /// line goes. The in-memory invoice changes the same way only after the delete reports no
        /// error and at least one affected row.
        /// </summary>
        public static async Task DeleteTemporaryDetail(InvoiceDetailTemporary detail, Thread fillGridThread)
        {
            Response<InvoiceDetailTemporary> response = (string.IsNullOrEmpty(detail.Kit) ? ((detail.BonificationCode <= 0) ? (await InvoiceTemporaryRepository.DeleteDetail(detail)) : (await InvoiceTemporaryRepository.DeleteBonification(detail.BonificationCode))) : (await InvoiceTemporaryRepository.DeleteCombo(detail.Kit)));

            if (response.Error)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Error al eliminar el detalle", response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception);
                messageDialog.ShowDialog();
                return;
            }

            if (response.AffectedRows <= 0)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Eliminando detalle", "No se pudo eliminar el detalle", DialogType.Alert);
                messageDialog.ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(detail.Kit))
            {
                AppRepository.invoiceHeaderTemporary.DeleteDetails(AppRepository.invoiceHeaderTemporary.Details.Where(combo => detail.Kit.Equals(combo.Kit)).ToList());
            }
            else if (detail.BonificationCode > 0)
            {
                AppRepository.invoiceHeaderTemporary.DeleteDetails(AppRepository.invoiceHeaderTemporary.Details.Where(bonification => bonification.BonificationCode.Equals(detail.BonificationCode)).ToList());
            }
            else
            {
                AppRepository.invoiceHeaderTemporary.DeleteDetail(detail);
            }

            // The grid refresh thread starts only on success and, as in InsertDetail, must be a
            // new Thread on each call.
            fillGridThread.Start();

        }

        /// <summary>
        /// Prints the current sale and starts clearSaleThread when the sale may be cleared, then
        /// shares the invoice if sharing is on.
        /// </summary>
        public static async Task PrintInvoiceInProcess(Thread clearSaleThread, Form parent)
        {
            if (AppRepository.cashbox.Fiscal == (int)Entities.POS.Cashbox.FiscalPrinter.Fiscal)
            {
                // Fiscal path: a successful fiscal print clears the sale. A failed one invalidates
                // the invoice in process and then asks whether to void the sale, clearing only on
                // Yes.
                bool printed = PrinterRepository.FiscalPrinting(parent);

                if (printed)
                {
                    clearSaleThread.Start();
                }
                else
                {
                    Response<Entities.POS.Invoice> response = await InvoiceRepository.InvalidateInvoiceInProcess(AppRepository.invoiceHeaderTemporary.InvoiceId);

                    if (!response.Error)
                    {
                        DialogResult dialogResult = new YesNoDialogV1("Anular venta", "¿Desea anular la venta?", DialogColor.Red, "No", "Anular").ShowDialog();

                        if (dialogResult == DialogResult.Yes)
                        {
                            clearSaleThread.Start();
                        }
                    }
                    else
                    {
                        MessageDialogV2 messageDialog = new MessageDialogV2("Anulando venta", $"Ocurrió un error al anular la venta:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception);
                        messageDialog.ShowDialog();
                    }
                }
            }
            else
            {
                // Non-fiscal path: print errors are shown, but the sale is cleared anyway.
                try
                {
                    InvoicePrint invoicePrint = new InvoicePrint();
                    invoicePrint.PrintInvoice(AppRepository.invoiceHeaderTemporary, null, false);
                }
                catch (Exception ex)
                {
                    MessageDialogV2 messageDialog = new MessageDialogV2("Error inesperado", "\nError al imprimir la factura en proceso.", DialogType.Error, ex);
                    messageDialog.ShowDialog();
                }

                clearSaleThread.Start();
            }

            // Sharing runs on both paths, whether or not printing succeeded, and after the clear
            // thread may already have been started.
            if (AppRepository.settings.ShareSettings.ShareInvoice)
            {
                ShareRepository shareRepository = new ShareRepository();
                shareRepository.Share(AppRepository.invoiceHeaderTemporary);
            }
        }

        /// <summary>
        /// Prints only for non-fiscal cashboxes; on a fiscal cashbox nothing is printed here and
        /// clearThread is not started. Print errors are shown, and the clear still runs.
        /// </summary>
        public static async Task PrintReturnInProcess(Thread clearThread, Form parent)
        {
            if (AppRepository.cashbox.Fiscal != (int)Entities.POS.Cashbox.FiscalPrinter.Fiscal)
            {
                try
                {
                    ReturnPrint returnPrint = new ReturnPrint();
                    returnPrint.Print(AppRepository.returnInProcess);
                }
                catch (Exception ex)
                {
                    MessageDialogV2 messageDialog = new MessageDialogV2("Error inesperado", "\nError al imprimir la devolución en proceso.", DialogType.Error, ex);
                    messageDialog.ShowDialog();
                }

                clearThread.Start();
            }
        }
        /// <summary>
        /// Prints the given number of copies of the layaway built from the current invoice;
        /// failures are shown, and clearThread starts in either case.
        /// </summary>
        public static async Task PrintLayawayInProcess(Thread clearThread, Form parent, int copies)
        {
            try
            {
                LayawayPrint layawayPrint = new LayawayPrint();
                layawayPrint.Print(AppRepository.invoiceHeaderTemporary, copies);
            }
            catch (Exception ex)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Error inesperado", "\nError al imprimir el apartado en proceso.", DialogType.Error, ex);
                messageDialog.ShowDialog();
            }

            clearThread.Start();
        }


        /// <summary>
        /// Prints the given advance payment in the given number of copies; failures are shown, and
        /// clearThread starts in either case.
        /// </summary>
        public static async Task PrintAdvancePaymentInProcess(Thread clearThread, Form parent, int copies, AdvancePayment advancePayment)
        {
            try
            {
                AdvancePaymentPrint advancePaymentPrint = new AdvancePaymentPrint();
                advancePaymentPrint.Print(advancePayment, copies);
            }
            catch (Exception ex)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2("Error inesperado", "\nError al imprimir el avance en proceso.", DialogType.Error, ex);
                messageDialog.ShowDialog();
            }

            clearThread.Start();
        }

        /// <summary>
        /// Picks a customer and applies it to the sale, along with any loyalty card, RNC and NCF
        /// type. It returns false with the sale unchanged when the picker is cancelled or returns
        /// no customer, or when the loyalty reload fails.
        /// </summary>
        public static async Task<bool> ChooseCustomer()
        {
            Customer customer = null;
            LoyaltyCard loyaltyCard = null;
            NcfType ncfType = null;

            // CreateCustomersCrm decides which form picks the customer; either form must close
            // with OK and return a customer.
            if (AppRepository.generalSettings.CreateCustomersCrm)
            {
                using (CustomerForm customerForm = new CustomerForm(AppRepository.invoiceHeaderTemporary.CustomerCode))
                {
                    if (customerForm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    if (customerForm.selectedCustomer == null)
                    {
                        return false;
                    }

                    customer = customerForm.selectedCustomer;
                }
            }
            else
            {
                using (CustomerSearchForm customerSearchForm = new CustomerSearchForm(AppRepository.invoiceHeaderTemporary.CustomerCode))
                {
                    if (customerSearchForm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    if (customerSearchForm.customer == null)
                    {
                        return false;
                    }

                    customer = customerSearchForm.customer;
                }
            }

            if (customer == null)
            {
                return false;
            }

            // A customer with a loyalty card is reloaded through its card id, and the reloaded
            // customer and its card replace the one that was picked.
            if (customer.LoyaltyCardId > 0)
            {
                Response<Customer> responseCustomer = await CustomerRepository.GetCustomerByLoyaltyCardCode("", customer.LoyaltyCardId);
                if (responseCustomer.Error)
                {
                    MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al cargar cliente preferencial:\n\n{responseCustomer.ResponseError.Message}", DialogType.Error, responseCustomer.ResponseError.Exception);
                    messageDialog.ShowDialog();
                    return false;
                }
                customer = responseCustomer.ReturnedObject;

                loyaltyCard = customer.LoyaltyCard;
            }

            // NcfType text that is blank or outside 1 to 5 becomes 0. A 0 then defaults to 2
            // without an RNC and to 1 with one, so a blank type with an RNC gives 1 and type "7"
            // without one gives 2. Convert.ToInt32 throws FormatException on non-numeric text.
            int ncfTypeId = customer.NcfType.Trim().Length < 1 || Convert.ToInt32(customer.NcfType) < 1 || Convert.ToInt32(customer.NcfType) > 5 ? 0 : Convert.ToInt32(customer.NcfType);

            if (ncfTypeId == 0)
            {
                ncfTypeId = string.IsNullOrWhiteSpace(customer.Rnc) ? 2 : 1;
            }

            if (ncfTypeId > 0)
            {
                // No NCF type is looked up for type 1 without an RNC, which happens only when the
                // customer record itself says 1. ncfType then stays null, and the invoice's type
                // is left as it is.
                if (ncfTypeId != 1 || !string.IsNullOrWhiteSpace(customer.Rnc))
                {
                    ncfType = NcfRepository.GetNcfType(ncfTypeId);
                }
            }


            AppRepository.invoiceHeaderTemporary.SetCustomer(customer);

            if (loyaltyCard != null)
            {
                AppRepository.invoiceHeaderTemporary.SetLoyaltyCard(loyaltyCard);
            }

            // An invoice without an RNC takes the customer's RNC and NCF type. So does one whose
            // NCF type was not picked by hand. A hand-picked type is replaced only if the customer
            // has a different RNC and the cashier agrees.
            if (string.IsNullOrWhiteSpace(AppRepository.invoiceHeaderTemporary.Rnc))
            {
                AppRepository.invoiceHeaderTemporary.SetCustomerRnc(customer.Rnc, customer.BusinessName, customer.Phones);

                if (ncfType != null)
                {
                    AppRepository.invoiceHeaderTemporary.SetNcfType(ncfType.Id, ncfType.Code, ncfType.Name);
                }
            }
            else if (!AppRepository.invoiceHeaderTemporary.NcfTypeSelected)
            {
                AppRepository.invoiceHeaderTemporary.SetCustomerRnc(customer.Rnc, customer.BusinessName, customer.Phones);

                if (ncfType != null)
                {
                    AppRepository.invoiceHeaderTemporary.SetNcfType(ncfType.Id, ncfType.Code, ncfType.Name);
                }
            }
            else if (AppRepository.invoiceHeaderTemporary.NcfTypeSelected)
            {
                // RNCs are compared after trimming, so "101 " and "101" count as equal, and no
                // question is asked.
                if (!string.IsNullOrWhiteSpace(customer.Rnc) && !AppRepository.invoiceHeaderTemporary.Rnc.Trim().Equals(customer.Rnc.Trim()))
                {
                    DialogResult dialogResult = new YesNoDialogV1("Cambio de RNC", $"El RNC cargado [{AppRepository.invoiceHeaderTemporary.Rnc.Trim()}] es distinto al RNC del cliente seleccionado [{customer.Rnc.Trim()}]. ¿Desea usar el RNC del cliente? Esto afectará el tipo de comprobante seleccionado", DialogColor.Yellow, "No", "Sí").ShowDialog();

                    if (dialogResult == DialogResult.Yes)
                    {
                        AppRepository.invoiceHeaderTemporary.SetCustomerRnc(customer.Rnc, customer.BusinessName, customer.Phones);

                        if (ncfType != null)
                        {
                            AppRepository.invoiceHeaderTemporary.SetNcfType(ncfType.Id, ncfType.Code, ncfType.Name);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sells gift cards through the product with reference "GIFTCARD". It returns false if that
        /// product fails to load or the gift-card form is not confirmed. All cards in one sale go
        /// onto a single detail line.
        /// </summary>
        public static async Task<bool> SaleGiftCard()
        {
            Response<Product> response = await ProductRepository.GetByReference("GIFTCARD");

            if (response.Error)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al cargar el producto [GIFTCARD]:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception);
                messageDialog.ShowDialog();
                return false;
            }

            if (response.ReturnedObject == null)
            {
                MessageDialogV2 messageDialog = new MessageDialogV2(repository.ProductNotFoundTittle, $"{repository.ProductNotFoundMessage} [GIFTCARD]", DialogType.Error);
                messageDialog.ShowDialog();
                return false;
            }

            using (GiftCardForm giftCardForm = new GiftCardForm())
            {

                if (giftCardForm.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // Later cards are appended to the existing gift-card line and their amounts added
                // to its ListPrice; 500 already on it plus cards of 200 and 300 gives 1000. Gross
                // prices are recomputed from that total, OriginalListPrice is reset to the
                // product's sale price, and UpdateDetail saves the change.
                InvoiceDetailTemporary giftCardDetail = AppRepository.invoiceHeaderTemporary.Details.Where(d => d.IsGiftCard).FirstOrDefault();

                if (giftCardDetail != null)
                {
                    if (giftCardDetail.GiftCards == null)
                    {
                        giftCardDetail.GiftCards = new List<GiftCard>();
                    }
                    giftCardDetail.GiftCards.AddRange(giftCardForm.giftCards.ToList());

                    giftCardDetail.ListPrice += giftCardForm.giftCards.Sum(g => g.Amount);
                    giftCardDetail.GrossPrice = response.ReturnedObject.GetGrossPrice(giftCardDetail.ListPrice, AppRepository.generalSettings.ApplyTax);
                    giftCardDetail.OriginalGrossPrice = response.ReturnedObject.GetGrossPrice(giftCardDetail.ListPrice, AppRepository.generalSettings.ApplyTax);
                    giftCardDetail.OriginalListPrice = response.ReturnedObject.GetSalePrice(AppRepository.cashbox.ExpressSalePrice);

                    await InvoiceTemporaryRepository.UpdateDetail(giftCardDetail);

                    return true;

                }

                // A new gift-card line takes RecordNumber one above the highest in the sale, or 1
                // when the sale is empty. Its cost is LastCost when CostMethod is 1 and
                // AverageCost otherwise, its quantity is 1 and its price is the sum of the card
                // amounts.
                giftCardDetail = new InvoiceDetailTemporary(response.ReturnedObject)
                {
                    CompanyCode = AppRepository.company.CompanyCatalogCode,
                    Date = AppRepository.invoiceDate,
                    WarehouseCode = AppRepository.cashbox.WarehouseCode,
                    CashboxBalancingSequence = AppRepository.cashboxBalancing.Sequence,
                    RecordNumber = AppRepository.invoiceHeaderTemporary.Details.Count > 0 ? AppRepository.invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) + 1 : 1,
                    ItemCost = AppRepository.company.CostMethod == 1 ? response.ReturnedObject.LastCost : response.ReturnedObject.AverageCost,
                    Quantity = 1,
                    GiftCards = giftCardForm.giftCards.ToList(),
                    ListPrice = giftCardForm.giftCards.Sum(g => g.Amount),
                };

                giftCardDetail.GrossPrice = response.ReturnedObject.GetGrossPrice(giftCardDetail.ListPrice, AppRepository.generalSettings.ApplyTax);
                giftCardDetail.OriginalGrossPrice = response.ReturnedObject.GetGrossPrice(giftCardDetail.ListPrice, AppRepository.generalSettings.ApplyTax);
                giftCardDetail.OriginalListPrice = response.ReturnedObject.GetSalePrice(AppRepository.cashbox.ExpressSalePrice);

                // The line is added to the in-memory invoice first, then stored through
                // InvoiceTemporaryRepository.InsertDetail.
                AppRepository.invoiceHeaderTemporary.AddDetail(giftCardDetail);
                await InvoiceTemporaryRepository.InsertDetail(giftCardDetail, "", false, 0);

                return true;
            }

        }

    }
}
