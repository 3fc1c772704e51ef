/*
 * Dialog that prefills an email box with the address given to the constructor, then on send trims
 * and checks it with Utils.IsValidEmail; only a valid address sets DialogResult.OK, leaving it in
 * toAddress.
 */
using CustomLibrary.Controls.Dialogs;
using System;
using System.Windows.Forms;
using Utilities;

namespace DorneRo.Forms
{
    public partial class ShareInvoiceForm : Form
    {
        /// <summary>
        /// Read by the caller after OK; holds the trimmed text box value.
        /// </summary>
        public string toAddress = string.Empty;
        
        public ShareInvoiceForm(string toAddress)
        {
            InitializeComponent();

            this.toAddress = toAddress;
        }

        private void ShareInvoiceForm_Load(object sender, EventArgs e)
        {
            // Cargar los datos
            shareByEmailUserTxt.Text = toAddress;
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void ShareByEmailBtn_Click(object sender, EventArgs e)
        {
            toAddress = shareByEmailUserTxt.Text.Trim();
            // Blank input leaves the dialog open with no message, though toAddress is already
            // overwritten with the empty string.
            if(string.IsNullOrEmpty(toAddress))
                return;

            if (!Utils.IsValidEmail(toAddress))
            {
                new MessageDialogV2("Correo electrónico inválido", "El correo electrónico ingresado es inválido. Por favor, verifica e intenta nuevamente:\n\n" + toAddress).ShowDialog();
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
