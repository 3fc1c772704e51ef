/*
 * Runs the point-of-sale login screen. It checks the user name and password, then loads the
 * session into static fields of AppRepository through a chain of async steps, and finally opens
 * the sales form. Most steps await one repository call, store the result, and then either await
 * the next step or, on an error flag or a null result, hide the spinner and show a dialog, which
 * ends the chain. ShowProgress(true) locks the inputs when a login starts, and the failure
 * branches call ShowProgress(false) to release them. Later steps read what earlier ones stored, so
 * the order of the chain matters. The language buttons switch the thread culture and rebuild every
 * control from resources.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.Notifications;
using Entities.POS;
using DorneRo.Repository;
using DorneRo.Strings;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Login window built on BaseForm. The base class supplies Objects_Validated, Answer and
    /// OpenForm, which this form uses to validate input and to hand over to the next screen.
    /// </summary>
    public class LoginForm : BaseForm
    {
        #region VARIABLES

        /// <summary>
        /// Designer container that owns the ErrorProvider, so Dispose can release it together with
        /// the form.
        /// </summary>
        private IContainer components = null;
        private CustomLibrary.Controls.Custom.cPanel panelLeft;
        private System.Windows.Forms.PictureBox pbMainImage;
        private CustomLibrary.Controls.Custom.cPanel panelRight;
        private System.Windows.Forms.PictureBox pbPassword;
        /// <summary>
        /// Password text box. The designer masks it with the system password character, turns off
        /// shortcuts and upper-cases its input.
        /// </summary>
        private CustomLibrary.Controls.Custom.cTextBox lblUserPass;
        private System.Windows.Forms.PictureBox pbUser;
        /// <summary>
        /// User name text box. Like the password box, CharacterCasing.Upper upper-cases whatever is
        /// typed into it.
        /// </summary>
        private CustomLibrary.Controls.Custom.cTextBox lblUserName;
        private CustomLibrary.Controls.Custom.cButton btnExit;
        private CustomLibrary.Controls.Custom.cButton btnEnglish;
        private CustomLibrary.Controls.Custom.cButton btnSpanish;
        /// <summary>
        /// Primary sign-in button. Its EnabledChanged handler swaps its back colour whenever
        /// ShowProgress toggles it.
        /// </summary>
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSingIn;
        private CustomLibrary.Controls.Custom.cLabel lblUserOrPassError;
        private System.Windows.Forms.LinkLabel linkLblCompanyUrl;
        private CustomLibrary.Controls.Custom.cLabel lblPassError;
        private CustomLibrary.Controls.Custom.cLabel lblUserError;
        private CustomLibrary.Controls.Custom.cLabel lblTittle;
        private CustomLibrary.Controls.Custom.cLabel lblPassword;
        private CustomLibrary.Controls.Custom.cLabel lblUser;
        /// <summary>
        /// Shows an error icon next to the user and password captions. SetUserError and
        /// SetPassError clear the icon by passing null.
        /// </summary>
        private System.Windows.Forms.ErrorProvider epFields;
        private CustomLibrary.Controls.Custom.cButton btnSettings;
        /// <summary>
        /// Spinner shown while a login or language switch is running. It is visible only between
        /// ShowProgress(true) and ShowProgress(false).
        /// </summary>
        private MetroFramework.Controls.MetroProgressSpinner pbLogin;
        private CustomLibrary.Controls.Custom.cButton keyboardBtn;

        #endregion VARIABLES

        #region CONSTRUCTORS

        /// <summary>
        /// Only builds the controls here. Settings, language and the last user are all applied
        /// later in LoginForm_Load.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
        }

        #endregion CONSTRUCTORS

        #region FUNCTIONS

        /// <summary>
        /// The order of these steps matters. SetLanguage may clear and rebuild every control, so
        /// ShowProgress(false) and GetLastUserLogged must run after it. Otherwise they would act on
        /// text boxes that have just been replaced, and a prefilled user name would be lost.
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            SettingsRepository.SetSettings();
            PosRepository.SetLogHelper();
            Text = "Nova POS - Login";
            ShowProgress(true);
            SetLanguage(SettingsRepository.GetLanguage());
            ShowProgress(false);
            GetLastUserLogged();
        }

        #endregion FUNCTIONS

        #region EVENTS

        /// <summary>
        /// KeyPreview is true, so the form sees each key first with sender == this, and then the
        /// focused text box sees it with itself as sender. The sender guards let Escape act only at
        /// form level and Enter act only from the two text boxes.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape when sender == this:

                    // SuppressKeyPress stops the key from also reaching the focused control.
                    e.SuppressKeyPress = true;
                    Exit();
                    break;

                case Keys.Enter when sender == lblUserName:

                    // Enter in the user box moves to the password box and selects its text, so
                    // typing replaces any old password.
                    e.SuppressKeyPress = true;
                    lblUserPass.Focus();
                    lblUserPass.SelectAll();
                    break;

                case Keys.Enter when sender == lblUserPass:

                    e.SuppressKeyPress = true;
                    // Enter in the password box goes through Objects_Validated, which runs the
                    // base validation, rather than through CheckFields. The e argument is passed
                    // as null.
                    Objects_Validated(this, null);
                    break;
            }
        }

        private void CompanyUrlLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands the address returned by SettingsRepository.GetUrl to Process.Start.
            Process.Start(SettingsRepository.GetUrl());
        }

        private void SingInButton_EnabledChanged(object sender, EventArgs e)
        {
            // Fires whenever SetEnabledControls toggles the button, so a disabled button during a
            // login shows the light accent colour.
            btnSingIn.BackColor = btnSingIn.Enabled ? CustomLibrary.Properties.Settings.Default.AccentColor : CustomLibrary.Properties.Settings.Default.LightAccentColor;
        }

        #endregion EVENTS

        #region FUNCTIONS

        /// <summary>
        /// The chained assignment gives the same value to the two language buttons, the sign-in
        /// button and both text boxes. Exit, settings and keyboard are left out of the chain, so
        /// they stay usable while the spinner runs.
        /// </summary>
        private void SetEnabledControls(bool enabled)
        {
            btnSpanish.Enabled =
                btnEnglish.Enabled =
                    btnSingIn.Enabled =
                        lblUserPass.Enabled =
                            lblUserName.Enabled = enabled;
        }

        public void Exit()
        {
            // Environment.Exit ends the process at once with code 0, without closing the form
            // first.
            Environment.Exit(0);
        }

        /// <summary>
        /// Showing the spinner disables the inputs, and hiding it enables them again. The two
        /// states always move together.
        /// </summary>
        public void ShowProgress(bool show)
        {
            pbLogin.Visible = show;
            SetEnabledControls(!show);
        }

        private void SetLanguage(string lang)
        {
            // This compares the full culture name. For example, if the current culture is "en-US"
            // and the English button passes "en", the names differ, so the culture is switched to
            // "en". Clicking the button of the language already in use only shows a notification.
            if (Thread.CurrentThread.CurrentCulture.Name.Equals(lang))
            {
                LanguageSelected();
                return;
            }
            // Both cultures are set. CurrentUICulture decides which resources ApplyResources loads
            // when the controls are rebuilt, while CurrentCulture controls formatting.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
            LanguageChanged();
        }

        private void LanguageSelected()
        {
            CustomNotification.Show(repository.LangSelectedMsg + "\n" + Thread.CurrentThread.CurrentCulture.DisplayName, NotificationType.info, 5, false, Properties.Resources.ic_language_white_96);
        }

        private void LanguageChanged()
        {
            // Removes the old panels before InitializeComponent creates and adds new ones. Without
            // this step, the controls for the new language would be added next to the old ones.
            Controls.Clear();
            InitializeComponent();
            CustomNotification.Show(repository.LangChangedMsg + "\n" + Thread.CurrentThread.CurrentCulture.DisplayName, NotificationType.success, 5, false, Properties.Resources.ic_language_white_96);
        }

        /// <summary>
        /// Every button's Click is wired to this one handler, which picks the action by comparing
        /// sender with each field. The fields are compared by reference, so after a rebuild they
        /// must point to the new controls, which InitializeComponent takes care of.
        /// </summary>
        private void Func_Click(object sender, EventArgs eventArgs)
        {
            if (sender == btnExit)
            {
                Exit();
                return;
            }

            if (sender == btnSpanish)
            {
                // "es-DO" and "en" are the only cultures the buttons offer.
                SetLanguage("es-DO");
                return;
            }

            if (sender == btnEnglish)
            {
                SetLanguage("en");
                return;
            }

            if (sender == btnSingIn)
            {
                CheckFields();
                return;
            }

            if (sender == btnSettings)
            {
                ShowSettingsForm();
                return;
            }

            if (sender == keyboardBtn)
            {
                // Sign-in runs CheckFields, settings goes through a supervisor prompt, and this
                // branch asks KeyboardRepository to show the on-screen keyboard.
                KeyboardRepository.ShowTabTip();
                return;
            }
        }

        private void Func_MouseEnter(object sender, EventArgs e)
        {
            // Only the language and exit buttons get a hover border. The back colour is reset to
            // transparent on both enter and leave.
            if (sender == btnSpanish || sender == btnEnglish || sender == btnExit)
            {
                ((Button)sender).FlatAppearance.BorderSize = 1;
                ((Button)sender).BackColor = Color.Transparent;
            }
        }

        private void Func_MouseLeave(object sender, EventArgs e)
        {
            if (sender == btnSpanish || sender == btnEnglish || sender == btnExit)
            {
                ((Button)sender).FlatAppearance.BorderSize = 0;
                ((Button)sender).BackColor = Color.Transparent;
            }
        }

        public void CheckFields()
        {
            // Trimming means input made only of spaces counts as empty. For example, "   " trims
            // to length 0, so user is false.
            bool user = lblUserName.Text.ToString().Trim().Length > 0;
            bool password = lblUserPass.Text.ToString().Trim().Length > 0;
            // This is true only when both fields have text, the same as user && password.
            bool correctData = !(!user || !password);

            // Each Set*Error call with true focuses its own box. When both fields are empty, the
            // password calls run last, so focus ends on the password box. When only the user name
            // is empty, focus ends on the user box.
            SetUserError(!user, !user ? repository.RequiredUser : "");
            SetPassError(!password, !password ? repository.RequiredPassword : "");

            if (!user)
            {
                SetUserError(!user, repository.RequiredUser);
            }

            if (!password)
            {
                SetPassError(!password, repository.RequiredPassword);
            }

            if (correctData)
            {
                // Both values are trimmed before they are sent. Since the boxes upper-case their
                // input, the credentials arrive trimmed and in upper case.
                LoginUser(lblUserName.Text.Trim(), lblUserPass.Text.Trim());
            }
        }

        public void SetUserError(bool error, string message)
        {
            // Passing null to ErrorProvider.SetError removes the icon, so a call with false clears
            // any earlier error.
            epFields.SetError(lblUser, error ? message : null);
            lblUserError.Text = error ? message : "";
            lblUserError.Visible = error;
            if (error)
            {
                lblUserName.Focus();
                lblUserName.SelectAll();
            }
        }

        public void SetPassError(bool error, string message)
        {
            epFields.SetError(lblPassword, error ? message : null);
            lblPassError.Text = error ? message : "";
            lblPassError.Visible = error;
            // The password box is focused and its text selected only when there is an error. A
            // call with false just hides the label and the icon.
            if (!error)
            {
                return;
            }

            lblUserPass.Select();
            lblUserPass.Focus();
            lblUserPass.SelectAll();
        }

        /// <summary>
        /// Shows the combined wrong-login message under the fields, then puts the cursor in the
        /// password box with its text selected so it can be retyped.
        /// </summary>
        public void SetLoginError(bool error, string message)
        {
            lblUserOrPassError.Visible = error ? true : false;
            lblUserOrPassError.Text = error ? message : "";
            if (!error)
            {
                return;
            }

            lblUserPass.Select();
            lblUserPass.Focus();
            lblUserPass.SelectAll();
        }

        /// <summary>
        /// This is the entry to the whole loading chain. It is async void, so callers cannot await
        /// it. Exceptions that escape any awaited step end up in this catch, which re-enables the
        /// form and shows the message.
        /// </summary>
        public async void LoginUser(string user, string password)
        {
            try
            {
                ShowProgress(true);

                await GetUser(user, password);
            }
            catch (Exception ex)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message ?? "", DialogType.Error, ex, Properties.Resources.ic_error_white_96).ShowDialog();
            }
        }

        public async Task GetUser(string user, string password)
        {
            // A response with Error set is a failed call. A null ReturnedObject without Error
            // means the credentials did not match, which falls through to the wrong-login message.
            var response = await UserRepository.Get(user, password);
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // AppRepository.user is read by many later steps: its Name in messages, its
            // CashierCode when opening a shift, and its UserId when loading cashboxes.
            AppRepository.user = response.ReturnedObject;

            if (AppRepository.user != null)
            {
                // The name is saved only after a successful match, so GetLastUserLogged can
                // prefill it on the next start.
                PosRepository.SetLastUserLogged(user);
                await GetCompany();
                return;
            }
            ShowProgress(false);
            SetLoginError(true, repository.WrongLogin);
        }

        /// <summary>
        /// Closing the picker with Abort ends the process. OK resumes the chain at the general
        /// settings. Any other result gives the login screen back.
        /// </summary>
        private async Task ShowCompanyForm()
        {
            using (var frmCompanyForm = new CompanyForm())
            {
                // For the OK result, the rest of the chain runs inside this using block, so the
                // picker is disposed only after that chain has finished.
                var result = frmCompanyForm.ShowDialog();
                if (result == DialogResult.Abort)
                {
                    Exit();
                    return;
                }
                if (result == DialogResult.OK)
                {
                    await GetGeneralSettings();
                    return;
                }
            }
            // This line is reached when the picker returns neither Abort nor OK, for example
            // Cancel. It unlocks the form so the user can log in again.
            ShowProgress(false);
        }

        private async Task GetCompany()
        {
            var response = await CompanyRepository.GetDefault();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // At least one company must have Visible equal to "S". An empty list, or a list where
            // no entry has "S", stops the login with a message built around the user's name.
            if (response.ReturnedObjectList.Count == 0 || !response.ReturnedObjectList.Any(x => x.Visible == "S"))
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, "El usuario [" + (AppRepository.user.Name) + "] no tiene compañías asignadas.", DialogType.Alert).ShowDialog();
                return;
            }
            // With two or more visible companies the user chooses in the picker. For example,
            // three companies with two marked "S" open CompanyForm, while a single "S" entry
            // continues with the default object below.
            if (response.ReturnedObjectList.Where(x => x.Visible == "S").ToList().Count > 1)
            {
                await ShowCompanyForm();
                return;
            }

            // With exactly one visible company, the response's ReturnedObject is used rather than
            // the list entry. A null value there stops the chain.
            AppRepository.company = response.ReturnedObject;

            if (AppRepository.company != null)
            {
                await GetGeneralSettings();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2(repository.UnexpectedErrorTittle, "El usuario [" + (AppRepository.user.Name) + "] no tiene una compañía predeterminada asignada.", DialogType.Alert).ShowDialog();
        }

        private async Task GetGeneralSettings()
        {
            var response = await GeneralSettingsRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // General settings are needed later by SetInvoiceDate, which reads ServerDate from
            // them.
            AppRepository.generalSettings = response.ReturnedObject;

            if (AppRepository.generalSettings != null)
            {
                await GetCompanySettings();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Configuración general", "Configuración general no encontrada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetCompanySettings()
        {
            var response = await CompanySettingsRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.companySettings = response.ReturnedObject;

            if (AppRepository.companySettings != null)
            {
                await GetCashboxBalancing();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Configuración de compañía", "Configuración de compañía no encontrada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetCashboxBalancing()
        {
            // A null balancing without an error means the user has no open shift. In that case the
            // user is offered the chance to open one instead of the login failing.
            var response = await CashboxBalancingRepository.GetByUser();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // When ServerDate is off, SetInvoiceDate takes its invoice date from this balancing's
            // Date.
            AppRepository.cashboxBalancing = response.ReturnedObject;
            if (AppRepository.cashboxBalancing != null)
            {
                await GetCashier();
                return;
            }

            await CreateCashboxBalancing();
        }

        private async Task CreateCashboxBalancing()
        {
            // The cashbox code is added to the question only when single-cashbox mode is active
            // and has a non-empty code. Otherwise the sentence just ends after "activo".
            var message = "El cajero asociado a este usuario [" + (AppRepository.user.CashierCode) + "] no tiene ningún turno activo " + (AppRepository.settings.SingleCashboxMode.Active && !string.IsNullOrEmpty(AppRepository.settings.SingleCashboxMode.CashboxCode) ? "en la caja [" + AppRepository.settings.SingleCashboxMode.CashboxCode + "]." : ".") + " ¿Desea abrir un turno para este usuario?";
            // The buttons are labelled "No" and "Si". Only DialogResult.Yes goes on to open a
            // shift, and any other answer unlocks the form.
            var dialogResult = new YesNoDialogV1("Ningún turno abierto", message, DialogColor.Gray, "No", "Si").ShowDialog();
            if (dialogResult != DialogResult.Yes)
            {
                ShowProgress(false);
                return;
            }

            using (var frmOpenCashbox = new OpenCashboxForm())
            {
                // The shift form is given the cashier code of the logged-in user.
                frmOpenCashbox.cashierCode = AppRepository.user.CashierCode;
                var result = frmOpenCashbox.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    ShowProgress(false);
                    return;
                }
                if (result == DialogResult.OK)
                {
                    // After a shift is opened, the balancing is read again. This repeats the
                    // check, and the form opens again only if that read still finds no shift.
                    await GetCashboxBalancing();
                    return;
                }
            }
        }

        private async Task GetCashier()
        {
            var response = await CashierRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // The cashier stored here provides the CashierCode that GetCashierCashboxes later
            // passes to its repository.
            AppRepository.cashier = response.ReturnedObject;

            if (AppRepository.cashier != null)
            {
                await GetTicketsSettings();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Cajero no asociado", "El usuario [" + (AppRepository.user.Name) + "] no tiene un cajero asociado!", DialogType.Alert).ShowDialog();
        }

        private async Task GetTicketsSettings()
        {
            var response = await TicketsSettingsRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // Ticket settings are stored without a null check, so the chain continues even if none
            // were returned.
            AppRepository.ticketsSettings = response.ReturnedObject;

            await GetOrdersSettings();
        }

        private async Task GetOrdersSettings()
        {
            var response = await OrdersSettingsRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.ordersSettings = response.ReturnedObject;

            if (AppRepository.ordersSettings != null)
            {
                await GetUserCashboxes();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Configuración de pedidos", "Configuración de pedidos no encontrada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetUserCashboxes()
        {
            // Uses the UserId of the user stored by GetUser.
            var response = await UserCashboxRepository.Get(AppRepository.user.UserId);
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.user.UserCashboxes = response.ReturnedObjectList;

            if (AppRepository.user.UserCashboxes != null)
            {
                await GetCashierCashboxes();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Ninguna caja asociada", "El usuario [" + (AppRepository.user.Name) + "] no tiene ninguna caja asociada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetCashierCashboxes()
        {
            // Uses the CashierCode of the cashier stored by GetCashier.
            var response = await CashierCashboxRepository.Get(AppRepository.cashier.CashierCode);
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.cashier.CashierCashboxes = response.ReturnedObjectList;

            if (AppRepository.cashier.CashierCashboxes != null)
            {
                await GetCashboxSettings();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Ninguna caja asociada", "El cajero [" + AppRepository.cashier.CashierCode + "] no tiene ninguna caja asociada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetCashboxSettings()
        {
            var response = await CashboxRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.cashbox = response.ReturnedObject;

            if (AppRepository.cashbox != null)
            {
                var responseComents = await CashboxRepository.GetFiscalCommentsForInvoice();
                if (responseComents.Error)
                {
                    ShowProgress(false);
                    new MessageDialogV2(repository.UnexpectedErrorTittle, responseComents.ResponseError.Message ?? "", DialogType.Error, responseComents.ResponseError.Exception).ShowDialog();
                    return;
                }
                // The fiscal comments are wrapped in a BindingList before being stored in
                // AppRepository.fiscalComments.
                AppRepository.fiscalComments = new BindingList<FiscalComment>(responseComents.ReturnedObjectList);

                // The extra settings and print formats below are attached to the cashbox stored
                // above, so they need it to be non-null. Any error in these calls stops the chain.
                var responseQuaberix = await CashboxRepository.GetQuaberixSettings();
                if (responseQuaberix.Error)
                {
                    ShowProgress(false);
                    new MessageDialogV2(repository.UnexpectedErrorTittle, responseQuaberix.ResponseError.Message ?? "", DialogType.Error, responseQuaberix.ResponseError.Exception).ShowDialog();
                    return;
                }
                AppRepository.cashbox.QuaberixSettings = responseQuaberix.ReturnedObject;

                var responsePF = await PrintFormatRepository.GetPrintFormats();
                if (responsePF.Error)
                {
                    ShowProgress(false);
                    new MessageDialogV2(repository.UnexpectedErrorTittle, responsePF.ResponseError.Message ?? "", DialogType.Error, responsePF.ResponseError.Exception).ShowDialog();
                    return;
                }
                AppRepository.cashbox.PrintFormats = responsePF.ReturnedObjectList;

                var responseCPOSO = await CashboxRepository.GetCashboxPOSOperations();
                // A failure to load POS operations shows an error dialog but does not stop the
                // chain, which still goes on to the cost center. CashboxPOSOperations is then left
                // as it was.
                if (!responseCPOSO.Error)
                {
                    AppRepository.cashbox.CashboxPOSOperations = responseCPOSO.ReturnedObjectList;
                }
                else
                {
                    new MessageDialogV2(repository.UnexpectedErrorTittle, responseCPOSO.ResponseError.Message ?? "", DialogType.Error, responseCPOSO.ResponseError.Exception).ShowDialog();
                }
                await GetCostCenter();
                return;
            }
        }

        private async Task GetCostCenter()
        {
            var response = await CostCenterRepository.Get();

            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.costCenter = response.ReturnedObject;

            if (AppRepository.costCenter != null)
            {
                await GetSequenceSettings();
                return;
            }
            ShowProgress(false);
            // The message names the cashbox code, which is why this step runs only after the
            // cashbox has been loaded.
            new MessageDialogV2("Centro de costo", "La caja [" + AppRepository.cashbox.CashboxCode + "] no tiene ningún centro de costo asociado!", DialogType.Alert).ShowDialog();
        }

        private async Task GetSequenceSettings()
        {
            var response = await SequenceSettingsRepository.Get();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            AppRepository.sequenceSettings = response.ReturnedObject;
            if (AppRepository.sequenceSettings != null)
            {
                // SetInvoiceDate is async void and is not awaited, so this method returns while
                // the rest of the chain keeps running. That is why SetInvoiceDate has its own
                // try/catch: its exceptions would not reach the catch in LoginUser.
                SetInvoiceDate();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Configuración de secuencias", "Configuración de secuencias no encontrada!", DialogType.Alert).ShowDialog();
        }

        private async void SetInvoiceDate()
        {
            try
            {
                if (AppRepository.generalSettings == null)
                {
                    ShowProgress(false);
                    new MessageDialogV2(repository.UnexpectedErrorTittle, "565: AppRepository.generalSettings", DialogType.Error).ShowDialog();
                    return;
                }
                // When ServerDate is on, the invoice date comes from the server clock. Otherwise
                // it is the date of the open cashbox balancing loaded earlier in the chain.
                if (AppRepository.generalSettings.ServerDate)
                {
                    var serverDateTime = await AppRepository.GetServerDateTime();
                    // A null server time stops the chain with an error dialog.
                    if (serverDateTime == null)
                    {
                        ShowProgress(false);
                        new MessageDialogV2(repository.UnexpectedErrorTittle, "571: serverDateTime", DialogType.Error).ShowDialog();
                        return;
                    }
                    AppRepository.invoiceDate = serverDateTime.DateAndTime;
                }
                else
                {
                    AppRepository.invoiceDate = AppRepository.cashboxBalancing.Date;
                }
                await GetTaxClassifications();
            }
            catch (Exception ex)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, ex.Message, DialogType.Error, ex).ShowDialog();
            }
        }

        private async Task GetTaxClassifications()
        {
            // The date is sent as text with a four-digit year and two-digit month and day, joined
            // by dashes. This makes tax classifications depend on the invoice date chosen just
            // before.
            var response = await TaxClassificationRepository.GetAll(AppRepository.invoiceDate.ToString("yyyy-MM-dd"));
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            AppRepository.taxClassifications = response.ReturnedObjectList;

            if (AppRepository.taxClassifications != null)
            {
                await GetCurrencies();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Clasificación de impuestos", "Clasificación de impuestos no encontrada!", DialogType.Alert).ShowDialog();
        }

        private async Task GetCurrencies()
        {
            var response = await CurrencyRepository.GetCurrencies();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // A null list is replaced with an empty one before SetCurrencies is called. The check
            // below reads back whatever SetCurrencies stored in AppRepository.currencies.
            AppRepository.SetCurrencies(response.ReturnedObjectList ?? new System.Collections.Generic.List<Entities.POS.Currency>());

            if (AppRepository.currencies != null)
            {
                await GetProductProgramSettings();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Monedas", "Monedas no encontradas!", DialogType.Alert).ShowDialog();
        }

        private async Task GetProductProgramSettings()
        {
            var response = await ProductProgramSettingRepository.GetAll();
            if (response.Error)
            {
                ShowProgress(false);
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }
            // An empty list is stored when none was returned, so an empty result still reaches
            // OpenPos.
            AppRepository.productProgramSettings = response.ReturnedObjectList ?? new System.Collections.Generic.List<Entities.POS.ProductProgramSetting>();

            if (AppRepository.productProgramSettings != null)
            {
                OpenPos();
                return;
            }
            ShowProgress(false);
            new MessageDialogV2("Programas", "Programas de productos no encontrados!", DialogType.Alert).ShowDialog();
        }

        private void OpenPos()
        {
            // This is the last step of the chain. It passes this form and a new PosFormDemo to the
            // base class's OpenForm.
            OpenForm(this, new PosFormDemo());
        }

        public override void Objects_Validated(object sender, EventArgs e)
        {
            // The base validation sets Answer. When it is false, a fixed Spanish message is shown
            // instead of the per-field messages that CheckFields uses.
            base.Objects_Validated(sender, e);
            if (!Answer)
            {
                SetLoginError(true, "Campos obligatorios");
                return;
            }

            // Unlike CheckFields, this path relies on the base validation instead of the
            // trim-length checks.
            LoginUser(lblUserName.Text.Trim(), lblUserPass.Text.Trim());
        }

        private void ShowSettingsForm()
        {
            // SettingsForm opens only when the supervisor dialog returns OK, and the dialog is
            // disposed afterwards.
            using (var frmRestricted = new SupervisorAuthorizationForm($"ACCESO PARA CAMBIAR LA CONFIGURACION"))
            {
                if (frmRestricted.ShowDialog() == DialogResult.OK)
                {
                    OpenForm(this, new SettingsForm());
                }
            }
        }

        private void GetLastUserLogged()
        {
            // This is the name saved by SetLastUserLogged after the last successful login.
            var lastUserLogged = Properties.Settings.Default.LastUserLogged;
            if (string.IsNullOrWhiteSpace(lastUserLogged))
            {
                // With no saved name, the cursor starts in the user box. Otherwise the name is
                // filled in and the cursor starts in the password box.
                lblUserName.Select();
                return;
            }
            lblUserName.Text = lastUserLogged;
            lblUserPass.Select();
            lblUserPass.Focus();
        }

        #endregion FUNCTIONS

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            // Follows the standard designer pattern: the components container is released only on
            // an explicit dispose, and then the base class is always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, wires the handlers and applies layout and text from the form's
        /// resources for the current UI culture. LanguageChanged calls it again after clearing
        /// Controls, and that second call is what puts the new language on the screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.panelLeft = new CustomLibrary.Controls.Custom.cPanel();
            this.pbMainImage = new System.Windows.Forms.PictureBox();
            this.panelRight = new CustomLibrary.Controls.Custom.cPanel();
            this.keyboardBtn = new CustomLibrary.Controls.Custom.cButton();
            this.pbLogin = new MetroFramework.Controls.MetroProgressSpinner();
            this.btnSettings = new CustomLibrary.Controls.Custom.cButton();
            this.pbPassword = new System.Windows.Forms.PictureBox();
            this.lblUserPass = new CustomLibrary.Controls.Custom.cTextBox();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.lblUserName = new CustomLibrary.Controls.Custom.cTextBox();
            this.btnExit = new CustomLibrary.Controls.Custom.cButton();
            this.btnEnglish = new CustomLibrary.Controls.Custom.cButton();
            this.btnSpanish = new CustomLibrary.Controls.Custom.cButton();
            this.btnSingIn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lblUserOrPassError = new CustomLibrary.Controls.Custom.cLabel();
            this.linkLblCompanyUrl = new System.Windows.Forms.LinkLabel();
            this.lblPassError = new CustomLibrary.Controls.Custom.cLabel();
            this.lblUserError = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTittle = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPassword = new CustomLibrary.Controls.Custom.cLabel();
            this.lblUser = new CustomLibrary.Controls.Custom.cLabel();
            this.epFields = new System.Windows.Forms.ErrorProvider(this.components);
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.panelLeft.Controls.Add(this.pbMainImage);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Validar = false;
            // 
            // pbMainImage
            // 
            this.pbMainImage.BackColor = System.Drawing.Color.Transparent;
            this.pbMainImage.Image = global::DorneRo.Properties.Resources.pos3;
            resources.ApplyResources(this.pbMainImage, "pbMainImage");
            this.pbMainImage.Name = "pbMainImage";
            this.pbMainImage.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.Transparent;
            this.panelRight.Controls.Add(this.keyboardBtn);
            this.panelRight.Controls.Add(this.pbLogin);
            this.panelRight.Controls.Add(this.btnSettings);
            this.panelRight.Controls.Add(this.pbPassword);
            this.panelRight.Controls.Add(this.lblUserPass);
            this.panelRight.Controls.Add(this.pbUser);
            this.panelRight.Controls.Add(this.lblUserName);
            this.panelRight.Controls.Add(this.btnExit);
            this.panelRight.Controls.Add(this.btnEnglish);
            this.panelRight.Controls.Add(this.btnSpanish);
            this.panelRight.Controls.Add(this.btnSingIn);
            this.panelRight.Controls.Add(this.lblUserOrPassError);
            this.panelRight.Controls.Add(this.linkLblCompanyUrl);
            this.panelRight.Controls.Add(this.lblPassError);
            this.panelRight.Controls.Add(this.lblUserError);
            this.panelRight.Controls.Add(this.lblTittle);
            this.panelRight.Controls.Add(this.lblPassword);
            this.panelRight.Controls.Add(this.lblUser);
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            this.panelRight.Validar = false;
            // 
            // keyboardBtn
            // 
            this.keyboardBtn.BackColor = System.Drawing.Color.Transparent;
            this.keyboardBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.keyboardBtn.FlatAppearance.BorderSize = 0;
            this.keyboardBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.keyboardBtn, "keyboardBtn");
            this.keyboardBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.keyboardBtn.Image = global::DorneRo.Properties.Resources.keyboard_50;
            this.keyboardBtn.Name = "keyboardBtn";
            this.keyboardBtn.UseVisualStyleBackColor = false;
            this.keyboardBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // pbLogin
            // 
            resources.ApplyResources(this.pbLogin, "pbLogin");
            this.pbLogin.Maximum = 100;
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.UseCustomBackColor = true;
            this.pbLogin.UseSelectable = true;
            this.pbLogin.Value = 50;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.btnSettings.Image = global::DorneRo.Properties.Resources.ic_settings_50;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.Func_Click);
            // 
            // pbPassword
            // 
            this.pbPassword.BackColor = System.Drawing.Color.White;
            this.pbPassword.Image = global::DorneRo.Properties.Resources.ic_pass_gray_48;
            resources.ApplyResources(this.pbPassword, "pbPassword");
            this.pbPassword.Name = "pbPassword";
            this.pbPassword.TabStop = false;
            // 
            // lblUserPass
            // 
            this.lblUserPass.BackColor = System.Drawing.Color.White;
            this.lblUserPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUserPass.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.lblUserPass, "lblUserPass");
            this.lblUserPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserPass.Name = "lblUserPass";
            this.lblUserPass.PlaceHolderText = null;
            this.lblUserPass.ShortcutsEnabled = false;
            this.lblUserPass.TabOnEnter = true;
            this.lblUserPass.UseSystemPasswordChar = true;
            this.lblUserPass.Validated = true;
            this.lblUserPass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // pbUser
            // 
            this.pbUser.BackColor = System.Drawing.Color.White;
            this.pbUser.Image = global::DorneRo.Properties.Resources.ic_user_gray_48;
            resources.ApplyResources(this.pbUser, "pbUser");
            this.pbUser.Name = "pbUser";
            this.pbUser.TabStop = false;
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.White;
            this.lblUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUserName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.PlaceHolderText = null;
            this.lblUserName.TabOnEnter = true;
            this.lblUserName.Validated = true;
            this.lblUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
            this.btnExit.MouseEnter += new System.EventHandler(this.Func_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.Func_MouseLeave);
            // 
            // btnEnglish
            // 
            this.btnEnglish.BackColor = System.Drawing.Color.Transparent;
            this.btnEnglish.FlatAppearance.BorderSize = 0;
            this.btnEnglish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnEnglish, "btnEnglish");
            this.btnEnglish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.UseVisualStyleBackColor = false;
            this.btnEnglish.Click += new System.EventHandler(this.Func_Click);
            this.btnEnglish.MouseEnter += new System.EventHandler(this.Func_MouseEnter);
            this.btnEnglish.MouseLeave += new System.EventHandler(this.Func_MouseLeave);
            // 
            // btnSpanish
            // 
            this.btnSpanish.BackColor = System.Drawing.Color.Transparent;
            this.btnSpanish.FlatAppearance.BorderSize = 0;
            this.btnSpanish.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSpanish, "btnSpanish");
            this.btnSpanish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.btnSpanish.Name = "btnSpanish";
            this.btnSpanish.UseVisualStyleBackColor = false;
            this.btnSpanish.Click += new System.EventHandler(this.Func_Click);
            this.btnSpanish.MouseEnter += new System.EventHandler(this.Func_MouseEnter);
            this.btnSpanish.MouseLeave += new System.EventHandler(this.Func_MouseLeave);
            // 
            // btnSingIn
            // 
            this.btnSingIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnSingIn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnSingIn, "btnSingIn");
            this.btnSingIn.ForeColor = System.Drawing.Color.White;
            this.btnSingIn.Name = "btnSingIn";
            this.btnSingIn.UseVisualStyleBackColor = false;
            this.btnSingIn.EnabledChanged += new System.EventHandler(this.SingInButton_EnabledChanged);
            this.btnSingIn.Click += new System.EventHandler(this.Func_Click);
            // 
            // lblUserOrPassError
            // 
            resources.ApplyResources(this.lblUserOrPassError, "lblUserOrPassError");
            this.lblUserOrPassError.BackColor = System.Drawing.Color.White;
            this.lblUserOrPassError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblUserOrPassError.Name = "lblUserOrPassError";
            // 
            // linkLblCompanyUrl
            // 
            this.linkLblCompanyUrl.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(98)))), ((int)(((byte)(255)))));
            this.linkLblCompanyUrl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.linkLblCompanyUrl, "linkLblCompanyUrl");
            this.linkLblCompanyUrl.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(138)))), ((int)(((byte)(255)))));
            this.linkLblCompanyUrl.Name = "linkLblCompanyUrl";
            this.linkLblCompanyUrl.TabStop = true;
            this.linkLblCompanyUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CompanyUrlLink_LinkClicked);
            // 
            // lblPassError
            // 
            resources.ApplyResources(this.lblPassError, "lblPassError");
            this.lblPassError.BackColor = System.Drawing.Color.White;
            this.lblPassError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblPassError.Name = "lblPassError";
            // 
            // lblUserError
            // 
            resources.ApplyResources(this.lblUserError, "lblUserError");
            this.lblUserError.BackColor = System.Drawing.Color.White;
            this.lblUserError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblUserError.Name = "lblUserError";
            // 
            // lblTittle
            // 
            resources.ApplyResources(this.lblTittle, "lblTittle");
            this.lblTittle.BackColor = System.Drawing.Color.White;
            this.lblTittle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTittle.Name = "lblTittle";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.BackColor = System.Drawing.Color.White;
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPassword.Name = "lblPassword";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.BackColor = System.Drawing.Color.White;
            this.lblUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUser.Name = "lblUser";
            // 
            // epFields
            // 
            this.epFields.ContainerControl = this;
            resources.ApplyResources(this.epFields, "epFields");
            // 
            // LoginForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.KeyPreview = true;
            this.Name = "LoginForm";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMainImage)).EndInit();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epFields)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion DESIGNER
    }
}
