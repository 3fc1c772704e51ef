/*
 * Asks for a supervisor password and accepts it only when the repository finds a matching
 * supervisor whose password has not expired, storing that supervisor and setting DialogResult to
 * OK. The accept button and the Enter key run the same check. Escape and the close button hide the
 * on-screen keyboard and return Cancel.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using System;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class SupervisorAuthorizationForm : BaseForm
    {
        /// <summary>
        /// Stays null until a password passes every check; set just before DialogResult becomes OK,
        /// so callers read it after an OK result.
        /// </summary>
        public Entities.POS.Supervisor supervisor;

        /// <summary>
        /// A null or empty title keeps the label text loaded from resources.
        /// </summary>
        public SupervisorAuthorizationForm(string tittleAction = "")
        {
            InitializeComponent();
            // Links the text box to this form and makes it follow the app-wide virtual keyboard
            // setting.
            txtAuthorization.parentForm = this;
            txtAuthorization.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            if (!string.IsNullOrEmpty(tittleAction))
            {
                lblTittleAction.Text = tittleAction;
            }
        }

        /// <summary>
        /// Declared async void so it can be both the Click handler and called from KeyDown; it
        /// never reads sender or e, so the null arguments passed on Enter are harmless.
        /// </summary>
        async void SupervisorPassword(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input counts as blank, and the trimmed text is what gets sent to
                // both lookups.
                if (txtAuthorization.Text.Trim() == string.Empty)
                {
                    SmallMessageDialogV1 _dialog = new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "La clave no puede estar en blanco.", DialogType.Error, true);
                    _dialog.ShowDialog();
                    return;
                }

                Response<Entities.POS.Supervisor> response = await SupervisorRepository.Get(txtAuthorization.Text.Trim());
                if (response == null || response.Error)
                {
                    SmallMessageDialogV1 _dialog = new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "La contraseña es incorrecta", DialogType.Error, true);
                    _dialog.ShowDialog();
                    txtAuthorization.SelectAll();
                    return;
                }

                // A successful response that matched no rows is treated like a wrong password;
                // SelectAll lets the user type over the old entry.
                if (response.AffectedRows == 0)
                {
                    SmallMessageDialogV1 _dialog = new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "La contraseña es incorrecta", DialogType.Error, true);
                    _dialog.ShowDialog();
                    txtAuthorization.SelectAll();
                    return;
                }
                Response<Entities.POS.SupervisorExpired> responseExpired = await SupervisorRepository.IsPaswordExpired(txtAuthorization.Text.Trim());
                // DialogResult is set to OK only inside this branch, so a null or failed expiry
                // response leaves the form open without a message.
                if (responseExpired != null && !responseExpired.Error)
                {
                    if (responseExpired.ReturnedObject.Expired)
                    {
                        SmallMessageDialogV1 _dialog = new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "Su contraseña de supervisor esta vencida, favor comunicarse con el administrador.", DialogType.Error, true);
                        _dialog.ShowDialog();
                        txtAuthorization.SelectAll();
                        return;
                    }

                    supervisor = response.ReturnedObject;
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and the form stays open with its DialogResult
                // unchanged.
                new LogHelper(ex, LogHelper.LogType.Error);
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void TxtAuthorization_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Suppressing the key press keeps Escape and Enter from reaching the text box as
                // input.
                e.SuppressKeyPress = true;
                CloseForm();
                return;
            }
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                txtAuthorization.HideKeyboard();
                SupervisorPassword(this, null);
                return;
            }
        }

        private void CloseForm()
        {
            txtAuthorization.HideKeyboard();
            // Setting DialogResult on a form shown with ShowDialog closes it.
            DialogResult = DialogResult.Cancel;
        }
    }
}
