/*
 * Shows a modal picker in which the user finds a seller, either by typing a code and pressing
 * Enter or by choosing from a searchable list, then closes with OK or Cancel. Enter in the code
 * box looks the seller up, and Enter in the name box or the accept button confirms. On
 * confirmation, SetSeller copies the trimmed box contents into the public fields for the caller to
 * read after the dialog closes. The seller field is filled separately, by the lookup and by the
 * list choice.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities.POS;
using DorneRo.Strings;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class ChooseSellerForm : ToolbarForm
    {
        //Variable keys
        public string sellerCode;
        public string sellerName;
        public string sellerPassword;
        /// <summary>
        /// Set only by LoadSeller and the search button, independently of sellerCode and
        /// sellerName, which SetSeller reads from the text boxes.
        /// </summary>
        public Seller seller;

        /// <summary>
        /// Both parameters default to empty, so the boxes start blank unless the caller pre-fills
        /// them.
        /// </summary>
        public ChooseSellerForm(string seller_code = "", string seller_name = "") : base()
        {
            InitializeComponent();

            sellerCodeTxt.parentForm = this;
            sellerCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            sellerNameTxt.parentForm = this;
            sellerNameTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            sellerCodeTxt.Text = seller_code ;
            sellerNameTxt.Text = seller_name;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000; // CS_DROPSHADOW == 0x00020000
                return cp;
            }
        }

        //Events
        private void Fun_Click(object sender, EventArgs e)
        {
            // Shared click handler that dispatches on which button raised the event.
            if (sender == acceptBtn)
            {
                SetSeller();
                return;
            }

            if (sender == cancelBtn)
            {
                Cancel();
                return;
            }
        }


        //Functions
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            switch (key)
            {
                case Keys.Return:
                    if (sender == sellerCodeTxt)
                    {
                        // Suppressing the key press keeps Enter from reaching the text box itself.
                        e.SuppressKeyPress = true;
                        // Focus moves before the lookup starts, so the name box is ready when the
                        // result fills it.
                        sellerNameTxt.Focus();
                        LoadSeller();
                    }
                    else if (sender == sellerNameTxt)
                    {
                        e.SuppressKeyPress = true;
                        sellerNameTxt.HideKeyboard();
                        SetSeller();
                    }
                    break;

                case Keys.Escape:
                    // Escape cancels only when the event is raised by the form, not by either text
                    // box.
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
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Async void, so the caller continues at once while the progress bar stays visible until
        /// the lookup finishes.
        /// </summary>
        private async void LoadSeller()
        {

            // A blank or whitespace-only code skips the lookup and leaves the name box and seller
            // as they were.
            if (string.IsNullOrEmpty(sellerCodeTxt.Text.Trim())) return;

            searchProgressbar.Visible = true;

            var response = await SellerRepository.Get(AppRepository.company.CompanyCatalogCode, sellerCodeTxt.Text.Trim());

            // On error, the name box and seller keep their previous values.
            if (response.Error)
            {

                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                searchProgressbar.Visible = false;
                return;
            }

            if (response.ReturnedObject != null)
            {
                sellerNameTxt.Text = response.ReturnedObject.SellerName;
                seller = response.ReturnedObject;
            }
            else
            {
                // No match clears both the name box and seller before the alert.
                sellerNameTxt.Text = "";
                seller = null;
                new MessageDialogV2("No encontrado!", "Vendedor no encontrado!", DialogType.Alert).ShowDialog();
            }

            searchProgressbar.Visible = false;

        }

        private async void SearchSellerBtn_Click(object sender, EventArgs e)
        {
            // Called without a code, so the response is read as a list of sellers.
            var response = await SellerRepository.Get(AppRepository.company.CompanyCatalogCode);

            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, response.ResponseError.Message, 
                    DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            using (GenericSearchForm frm = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
            {
                frm.Title = "Consulta de Vendedores";
                // Each row's key is the trimmed code and its text is code-name. For example, code
                // " 07 " and name "X " give key "07" and text "07-X".
                frm.SetData(response.ReturnedObjectList.Select(seller => new f<string, string>(seller.SellerCode.Trim(), seller.SellerCode.Trim() + "-" + seller.SellerName.Trim())), 1);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    sellerCodeTxt.Text = Result<string>._Return;
                    // Matches the chosen code against the same list, comparing trimmed codes.
                    seller = response.ReturnedObjectList.FirstOrDefault(seller => seller.SellerCode.Trim() == sellerCodeTxt.Text.Trim());
                    sellerNameTxt.Text = seller.SellerName;
                }
                else
                {
                    // A cancelled search leaves both boxes and seller unchanged.
                    return;
                }
            }
        }

        private void SetSeller()
        {
            sellerCode = sellerCodeTxt.Text.Trim();
            sellerName = sellerNameTxt.Text.Trim();

            // An empty name counts as no seller, whatever the code box holds. If the confirmation
            // returns Cancel, the form stays open; otherwise it closes with OK and an empty name.
            if (string.IsNullOrEmpty(sellerName))
            {
                if (new YesNoDialogV1("Omitir vendedor", "¿Está seguro que desea omitir el vendedor?", DialogColor.Blue, "No", "Omitir").ShowDialog() == DialogResult.Cancel) return;
                
                DialogResult = DialogResult.OK;

                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
