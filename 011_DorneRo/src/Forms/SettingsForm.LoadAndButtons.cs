using System;
using System.Windows.Forms;

using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Properties;
using MaterialSkin.Controls;

namespace DorneRo.Forms
{
    public partial class SettingsForm : BaseForm
    {
        public SettingsForm()
        {
            InitializeComponent();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            LoadSettings();
        }

        /// <summary>
        /// Fills every page from Settings.Default. Reset calls it again after the defaults are
        /// restored.
        /// </summary>
        private void LoadSettings()
        {
            LoadGeneralSettings();
            LoadGeneralOptionsSettings();
            LoadRightSideOptionsSettings();
            LoadOtherOptionsSettings();
            LoadQuaberixSettings();
            LoadCardNetSettings();
            LoadShareSettings();
        }

        private void LoadOtherOptionsSettings()
        {
            PutOtherOptionsPositionInTags();
            LoadOtherOptionsSettingsByTag();
        }

        private void PutOtherOptionsPositionInTags()
        {
            btnCashierPreCashboxBalancing.Tag = Settings.Default.OtherOptionsPreCashboxBalancing;
            btnQuotation.Tag = Settings.Default.OtherOptionsQuotation;
            btnReprintInvoice.Tag = Settings.Default.OtherOptionsReprintInvoice;
            btnCancelInvoice.Tag = Settings.Default.OtherOptionsInvalidateInvoice;
            btnEditInvoice.Tag = Settings.Default.OtherOptionsEditInvoice;
            btnPrinterSettings.Tag = Settings.Default.OtherOptionsPrinterSettings;
            btnSalesReturns.Tag = Settings.Default.OtherOptionsSalesReturns;
            layawayBtn.Tag = Settings.Default.OtherOptionsLayaways;
            btnOrders.Tag = Settings.Default.OtherOptionsOrders;
            btnCollectReceipt.Tag = Settings.Default.OtherOptionsCollectReceipt;
            btnCashboxEgress.Tag = Settings.Default.OtherOptionsCashboxEgress;
        }

        /// <summary>
        /// Accept writes every page into Settings.Default, saves it and applies it; Reset restores the
        /// defaults and shows them; Cancel and Exit close without applying anything.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == btnAccept)
            {
                ApplyGeneralSettings();
                ApplyGeneralOptionsSettingsChanges();
                ApplyRightSideOptionsSettingsChanges();
                ApplyOtherOptionsSettingsChanges();
                ApplyQuaberixSettings();
                ApplyCardNetSettings();
                ApplyShareSettings();
                // Under Mono the settings provider writes only the values assigned since loading
                // and blanks the rest, so the values no page shows are assigned again too.
                foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
                    Settings.Default[property.Name] = Settings.Default[property.Name];
                Settings.Default.Save();
                // The program reads the settings loaded from Settings.Default, so they are loaded again.
                SettingsRepository.SetSettings();
                Close();
            }
            else if (sender == btnReset)
            {
                Settings.Default.Reset();
                LoadSettings();
            }
            else if (sender == btnCancelChanges || sender == btnExitSettings)
            {
                Close();
            }
        }

        /// <summary>
        /// Each colour button shows its colour as its BackColor; the dialog opens on it and the
        /// chosen colour replaces it.
        /// </summary>
        private void Button_Color_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            colorDialogSettings.Color = button.BackColor;
            if (colorDialogSettings.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = colorDialogSettings.Color;
            }
        }

        /// <summary>
        /// Each font button shows its font in its own Font and names it in its text.
        /// </summary>
        private void Button_Font_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            fontDialogSettings.Font = button.Font;
            if (fontDialogSettings.ShowDialog() == DialogResult.OK)
            {
                button.Font = fontDialogSettings.Font;
                button.Text = $"{fontDialogSettings.Font.Name}, {fontDialogSettings.Font.SizeInPoints}";
                toolTipSettings.SetToolTip(button, button.Text);
            }
        }

        /// <summary>
        /// A products-grid column label toggles the check box beside it.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            MaterialCheckBox checkBox =
                sender == lblItemNumber ? cbItemNumber :
                sender == lblName ? cbName :
                sender == lblUnit ? cbUnit :
                sender == lblPrice ? cbPrice :
                sender == lblQuantity ? cbQuantity :
                sender == lblDiscount ? cbDiscount :
                sender == lblAmount ? cbAmount :
                sender == lblReference2 ? cbReference : null;

            if (checkBox != null)
            {
                checkBox.Checked = !checkBox.Checked;
            }
        }
    }
}
