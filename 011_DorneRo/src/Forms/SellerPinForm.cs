/*
 * Asks for a seller's PIN in a text box that can use an on-screen keyboard, looks the seller up by
 * that PIN in the current company catalog, and closes with OK once the stored password matches.
 * The accept button or Enter in the PIN box starts LoadSeller, while the close button or Escape on
 * the form cancels. LoadSeller awaits the repository, shows a spinner meanwhile, and hands a found
 * seller to SetSeller. SetSeller validates it and fills the public fields that describe the chosen
 * seller.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Notifications;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Strings;
using System;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class SellerPinForm : CustomLibrary.Controls.Forms.BaseForm
    {
        //Variable keys
        public string sellerCode;
        /// <summary>
        /// Start as the constructor arguments; SetSeller replaces them with the trimmed values of
        /// the found seller.
        /// </summary>
        public string sellerName;
        /// <summary>
        /// Set only when the lookup returns a seller, so it stays null after a cancel or a failed
        /// lookup.
        /// </summary>
        public Seller seller;

        //Constructor
        public SellerPinForm(string seller_code = "", string seller_name = "") : base()
        {
            InitializeComponent();

            sellerPasswordTxt.parentForm = this;
            sellerPasswordTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            sellerCode = seller_code;
            sellerName = seller_name;

            sellerPasswordTxt.Focus();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the drop-shadow class style to the window.
                cp.ClassStyle |= 0x00020000; // CS_DROPSHADOW == 0x00020000
                return cp;
            }
        }

        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == acceptBtn)
            {
                LoadSeller();
                return;
            }

            if (sender == closeBtn)
            {
                Cancel();
                return;
            }
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            switch (key)
            {
                case Keys.Return:
                    // Enter acts only in the PIN box; suppressing the key press keeps it from
                    // reaching the box, and the keyboard is hidden before the lookup.
                    if (sender == sellerPasswordTxt)
                    {
                        e.SuppressKeyPress = true;
                        sellerPasswordTxt.HideKeyboard();
                        LoadSeller();
                    }
                    break;

                case Keys.Escape:
                    // Escape counts only when the form itself raised the event.
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }

                    break;
            }
        }

        private void Cancel()
        {
            // Setting DialogResult closes a form that is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        private async void LoadSeller()
        {

            // A blank or whitespace-only PIN does nothing, and the spinner is never shown.
            if (string.IsNullOrEmpty(sellerPasswordTxt.Text.Trim())) return;

            searchProgressbar.Visible = true;

            var response = await SellerRepository.GetByPin(AppRepository.company.CompanyCatalogCode, sellerPasswordTxt.Text.Trim());

            if (response.Error)
            {

                new MessageDialogV2("Error al cargar vendedor", response.ResponseError.Exception.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                searchProgressbar.Visible = false;
                return;
            }

            // Without an error, a null object means no seller has this PIN.
            if (response.ReturnedObject != null)
            {
                seller = response.ReturnedObject;
                SetSeller();
            }
            else
            {
                new MessageDialogV2("No encontrado!", "Vendedor no encontrado!", DialogType.Alert).ShowDialog();
            }

            searchProgressbar.Visible = false;

        }


        private void SetSeller()
        {
            if(seller == null) return;

            sellerCode = seller.SellerCode.Trim();
            sellerName = seller.SellerName.Trim();

            // A seller whose code trims to empty is rejected even though the lookup found it.
            if (string.IsNullOrEmpty(sellerCode))
            {
                new SmallMessageDialogV1(repository.GenericAlertMessageTitle, "Seleccione el vendedor", DialogType.Alert).ShowDialog();
                return;
            }

            // The trimmed input must equal the stored password exactly; for example, " 1234 "
            // matches a stored "1234", but it does not match "1234 ".
            if (!string.IsNullOrEmpty(sellerPasswordTxt.Text.Trim()) && sellerPasswordTxt.Text.Trim() == seller.SellerPassword)
            {
                CustomNotification.Show("Vendedor: " + sellerName, NotificationType.info, 5, false, Resources.ic_user_white_96);
                DialogResult = DialogResult.OK;

            }else
            {
                new SmallMessageDialogV1(repository.GenericAlertMessageTitle, "La contraseña es incorrecta", DialogType.Alert).ShowDialog();
                // Selecting all the text lets the next entry replace the wrong PIN.
                sellerPasswordTxt.Select();
                sellerPasswordTxt.Focus();
                sellerPasswordTxt.SelectAll();
            }
        }

    }
}
