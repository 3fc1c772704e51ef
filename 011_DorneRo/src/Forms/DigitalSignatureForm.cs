using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Shows the cardholder's signature that the card terminal returned with an operation. The
    /// terminal sends it as an image encoded in base64; anything that does not decode to an image
    /// is reported as no signature.
    /// </summary>
    public partial class DigitalSignatureForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        public DigitalSignatureForm(string signature)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Firma digital";

            Image image = GetImage(signature);
            signaturePictureBox.Image = image;
            signaturePictureBox.Visible = image != null;
            noSignatureLbl.Visible = image == null;
        }

        private static Image GetImage(string signature)
        {
            if (string.IsNullOrWhiteSpace(signature))
                return null;

            try
            {
                byte[] bytes = Convert.FromBase64String(signature.Trim());
                using (var stream = new MemoryStream(bytes))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        private void Func_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
