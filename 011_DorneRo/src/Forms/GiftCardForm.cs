using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using DorneRo.UserControls;

namespace DorneRo.Forms
{
    public class GiftCardForm : ToolbarForm
    {
        private System.ComponentModel.IContainer components;
        private cSecundaryButton cancelBtn;
        private cPrimaryButton acceptBtn;
        private System.Windows.Forms.FlowLayoutPanel giftCardPanel;
        private cPrimaryButton addGiftCardBtn;
        private cLabel cLabel16;
        private MetroFramework.Controls.MetroTextBox addresseeTxt;
        private MetroFramework.Controls.MetroTextBox quantityTxt;
        private cLabel cLabel10;
        private cLabel cLabel12;
        private MetroFramework.Controls.MetroTextBox amountTxt;
        private System.Windows.Forms.DateTimePicker expirationDateDtp;
        private cLabel cLabel1;
        private cLabel totalQuantityLbl;
        private cLabel totalAmountLbl;
        private CheckBox giftCardExpiresCb;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds a window class style bit to the form's class styles; the rest of the
                // creation parameters come from the base unchanged.
                cp.ClassStyle = cp.ClassStyle | 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// Public so the caller can read the certificates after the dialog returns OK; it stays
        /// bound to no control and is filled only through AddGiftCard.
        /// </summary>
        public BindingList<GiftCard> giftCards = new BindingList<GiftCard>();
        public GiftCardForm()
        {
            InitializeComponent();
            this.Text = "Certificado de regalo";
        }

        private void GiftCardForm_Load(object sender, EventArgs e)
        {
            addresseeTxt.Focus();
            expirationDateDtp.Value = DateTime.Now.AddYears(1);
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                Cancel();
            }
            else if (sender == cancelBtn)
            {
                Cancel();
            }
            else if (sender == acceptBtn)
            {
                SetGiftCards();
            }
            else if (sender == addGiftCardBtn)
            {
                AddGiftCard();
            }
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Return adds the certificate only from the quantity box, the last input in
                    // tab order; elsewhere the key is left to the control.
                    if (sender == quantityTxt)
                    {
                        e.SuppressKeyPress = true;
                        AddGiftCard();
                    }
                    break;
                case Keys.Escape:
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }
                    break;
            }
        }

        private void Func_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender == amountTxt)
            {
                // Allow only digits, control keys and one decimal point.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
                // A second decimal point is rejected; a pasted value can still bypass this filter,
                // which is why AddGiftCard parses again.
                if (e.KeyChar == '.' && (sender as MetroFramework.Controls.MetroTextBox).Text.IndexOf('.') > -1) e.Handled = true;
            }
            else if (sender == quantityTxt)
            {
                // Quantity is integer.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
                // Digits and control keys only; the '.' let through by the line above is blocked
                // here.
                if (e.KeyChar == '.') e.Handled = true;
            }
        }

        private void GiftCardExpiresCb_CheckedChanged(object sender, EventArgs e)
        {
            // The expiry picker is usable only while the card is marked as expiring.
            expirationDateDtp.Enabled = giftCardExpiresCb.Checked;
        }

        private void Cancel() => this.DialogResult = DialogResult.Cancel;

        private void AddGiftCard()
        {
            // A parse failure, or an empty or whitespace entry, becomes zero, so it is rejected by
            // the checks below and does not throw.
            int quantity = int.TryParse(quantityTxt.Text, out int q) && !string.IsNullOrWhiteSpace(quantityTxt.Text) ? q : 0;
            decimal amount = decimal.TryParse(amountTxt.Text, out decimal a) && !string.IsNullOrWhiteSpace(amountTxt.Text) ? a : 0.00m;

            if (quantity <= 0)
            {
                new MessageDialogV2("Cantidad inválida", "La cantidad a agregar debe ser mayor a cero.", DialogType.Alert, null, null, true).ShowDialog();
                quantityTxt.Focus();
                quantityTxt.SelectAll();
                return;
            }

            if (amount <= 0m)
            {
                new MessageDialogV2("Monto inválido", "El monto debe ser mayor a cero.", DialogType.Alert, null, null, true).ShowDialog();
                amountTxt.Focus();
                amountTxt.SelectAll();
                return;
            }

            for (int i = 0; i < quantity; i++)
            {
                GiftCard giftCard = new GiftCard()
                {
                    CompanyCode = AppRepository.company.CompanyCustomerCatalogCode,
                    GiftCardStatus = "A",
                    Addressee = addresseeTxt.Text.Trim(),
                    Amount = amount,
                    Expires = giftCardExpiresCb.Checked,
                    Expirationdate = giftCardExpiresCb.Checked ? expirationDateDtp.Value : DateTime.Now.AddYears(1)
                };
                giftCards.Add(giftCard);
                GiftCardItem giftCardItem = new GiftCardItem(giftCard);
                giftCardPanel.Controls.Add(giftCardItem);
                giftCardItem.Click += GiftCardControls_Click;
                // The card's own Click handler does not fire for clicks on its child controls, so
                // every nested child is wired to the same handler.
                WireChildControls(giftCardItem);
            }

            SetTotals();
            ClearFields();
        }

        private void SetTotals()
        {
            // An empty list gives count 0 and total 0, shown as "Cantidad: 0" and "$0.00" in the
            // default format.
            var count = giftCards?.Count ?? 0;
            var total = giftCards != null
                ? giftCards.Sum(g => g.Amount)
                : 0.0000m;

            totalQuantityLbl.Text = $"Cantidad: {count}";
            totalAmountLbl.Text = $"${total.ToString(DorneRo.Strings.repository.AmountDecimalFormat)}";
        }

        private void ClearFields()
        {
            addresseeTxt.Clear();
            // The reset values match the designer defaults, so the next entry starts from amount
            // 0.00 and quantity 1.
            amountTxt.Text = "0.00";
            expirationDateDtp.Value = DateTime.Now.AddYears(1);
            quantityTxt.Text = "1";
            addresseeTxt.Focus();
        }

        private void WireChildControls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                child.Click += GiftCardControls_Click;

                if (child.HasChildren)
                {
                    WireChildControls(child);
                }
            }
        }

        private void GiftCardControls_Click(object sender, EventArgs e)
        {
            GiftCardItem giftCardItem = null;
            // Only clicks that come from a cButton inside a card, at most three levels down,
            // resolve a card; any other click leaves giftCardItem null and removal does nothing.
            if (((sender as Control) is cButton))
            {
                if ((sender as Control).Parent is GiftCardItem)
                {
                    giftCardItem = (sender as Control).Parent as GiftCardItem;
                }
                else if ((sender as Control).Parent.Parent is GiftCardItem)
                {
                    giftCardItem = (sender as Control).Parent.Parent as GiftCardItem;
                }
                else if ((sender as Control).Parent.Parent.Parent is GiftCardItem)
                {
                    giftCardItem = (sender as Control).Parent.Parent.Parent as GiftCardItem;
                }
            }
            RemoveGiftCard(giftCardItem);
        }

        private void RemoveGiftCard(GiftCardItem giftCardItem)
        {
            if (giftCardItem == null)
            {
                return;
            }

            YesNoDialogV1 yesNoDialogV = new YesNoDialogV1("Eliminar", "¿Desea eliminar este certificado?", DialogColor.Red, "Cancelar", "Eliminar");
            if (yesNoDialogV.ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            // Remove takes out only the first occurrence of this instance; the other entries added
            // in the same batch stay in the list.
            giftCards.Remove(giftCardItem.giftCard);
            giftCardPanel.Controls.Remove(giftCardItem);
            giftCardItem.Dispose();

            SetTotals();
        }

        private void SetGiftCards()
        {
            // Accepting an empty list does nothing and leaves the dialog open instead of returning
            // OK with no certificates.
            if (giftCards.Count == 0)
            {
                return;
            }

            YesNoDialogV1 yesNoDialogV = new YesNoDialogV1("Agregar certificados", "¿Desea agregar los certificados seleccionados?", default(DialogColor), "Cancelar", "Agregar");
            if (yesNoDialogV.ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            // Setting DialogResult closes the modal dialog and returns OK to the caller, which
            // then reads giftCards.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            giftCardPanel = new FlowLayoutPanel();
            addGiftCardBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            cLabel16 = new CustomLibrary.Controls.Custom.cLabel();
            addresseeTxt = new MetroFramework.Controls.MetroTextBox();
            quantityTxt = new MetroFramework.Controls.MetroTextBox();
            cLabel10 = new CustomLibrary.Controls.Custom.cLabel();
            cLabel12 = new CustomLibrary.Controls.Custom.cLabel();
            amountTxt = new MetroFramework.Controls.MetroTextBox();
            expirationDateDtp = new DateTimePicker();
            cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            totalQuantityLbl = new CustomLibrary.Controls.Custom.cLabel();
            totalAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            giftCardExpiresCb = new CheckBox();
            SuspendLayout();
            // 
            // exitButton
            // 
            exitButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            exitButton.Dock = DockStyle.Right;
            exitButton.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            exitButton.Location = new System.Drawing.Point(763, 0);
            exitButton.Size = new System.Drawing.Size(37, 37);
            exitButton.Click += Func_Click;
            // 
            // lblTitle
            // 
            lblTitle.Size = new System.Drawing.Size(177, 21);
            lblTitle.Text = "Certificado de regalo";
            // 
            // cancelBtn
            // 
            cancelBtn.BackColor = System.Drawing.Color.White;
            cancelBtn.FlatStyle = FlatStyle.Flat;
            cancelBtn.focusable = false;
            cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            cancelBtn.ImeMode = ImeMode.NoControl;
            cancelBtn.Location = new System.Drawing.Point(403, 538);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(163, 50);
            cancelBtn.TabIndex = 7;
            cancelBtn.Text = "Cancelar";
            cancelBtn.UseVisualStyleBackColor = false;
            cancelBtn.Click += Func_Click;
            // 
            // acceptBtn
            // 
            acceptBtn.BackColor = System.Drawing.Color.FromArgb((int)(0), (int)(150), (int)(136));
            acceptBtn.FlatAppearance.BorderSize = 0;
            acceptBtn.FlatStyle = FlatStyle.Flat;
            acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            acceptBtn.ForeColor = System.Drawing.Color.White;
            acceptBtn.ImeMode = ImeMode.NoControl;
            acceptBtn.Location = new System.Drawing.Point(234, 538);
            acceptBtn.Name = "acceptBtn";
            acceptBtn.Size = new System.Drawing.Size(163, 50);
            acceptBtn.TabIndex = 6;
            acceptBtn.Text = "Aceptar";
            acceptBtn.UseVisualStyleBackColor = false;
            acceptBtn.Click += Func_Click;
            // 
            // giftCardPanel
            // 
            giftCardPanel.AutoScroll = true;
            giftCardPanel.BackColor = System.Drawing.Color.White;
            giftCardPanel.Location = new System.Drawing.Point(12, 88);
            giftCardPanel.Margin = new Padding(3, 4, 3, 4);
            giftCardPanel.Name = "giftCardPanel";
            giftCardPanel.Size = new System.Drawing.Size(776, 416);
            giftCardPanel.TabIndex = 287;
            // 
            // addGiftCardBtn
            // 
            addGiftCardBtn.BackColor = System.Drawing.Color.FromArgb((int)(0), (int)(150), (int)(136));
            addGiftCardBtn.FlatAppearance.BorderSize = 0;
            addGiftCardBtn.FlatStyle = FlatStyle.Flat;
            addGiftCardBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            addGiftCardBtn.ForeColor = System.Drawing.Color.White;
            addGiftCardBtn.ImeMode = ImeMode.NoControl;
            addGiftCardBtn.Location = new System.Drawing.Point(638, 43);
            addGiftCardBtn.Name = "addGiftCardBtn";
            addGiftCardBtn.Size = new System.Drawing.Size(150, 38);
            addGiftCardBtn.TabIndex = 5;
            addGiftCardBtn.Text = "Agregar";
            addGiftCardBtn.UseVisualStyleBackColor = false;
            addGiftCardBtn.Click += Func_Click;
            // 
            // cLabel16
            // 
            cLabel16.AutoSize = true;
            cLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            cLabel16.ForeColor = System.Drawing.Color.FromArgb((int)(64), (int)(64), (int)(64));
            cLabel16.ImeMode = ImeMode.NoControl;
            cLabel16.Location = new System.Drawing.Point(12, 40);
            cLabel16.Name = "cLabel16";
            cLabel16.Size = new System.Drawing.Size(79, 16);
            cLabel16.TabIndex = 330;
            cLabel16.Text = "Destinatario";
            cLabel16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // addresseeTxt
            // 
            // 
            // addresseeTxt.CustomButton
            // 
            addresseeTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            addresseeTxt.CustomButton.Image = null;
            addresseeTxt.CustomButton.Location = new System.Drawing.Point(249, 2);
            addresseeTxt.CustomButton.Name = "";
            addresseeTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            addresseeTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            addresseeTxt.CustomButton.TabIndex = 1;
            addresseeTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            addresseeTxt.CustomButton.UseSelectable = true;
            addresseeTxt.CustomButton.Visible = false;
            addresseeTxt.Lines = new string[0];
            addresseeTxt.Location = new System.Drawing.Point(12, 59);
            addresseeTxt.MaxLength = 100;
            addresseeTxt.Name = "addresseeTxt";
            addresseeTxt.PasswordChar = '\0';
            addresseeTxt.ScrollBars = ScrollBars.None;
            addresseeTxt.SelectedText = "";
            addresseeTxt.SelectionLength = 0;
            addresseeTxt.SelectionStart = 0;
            addresseeTxt.ShortcutsEnabled = true;
            addresseeTxt.Size = new System.Drawing.Size(269, 22);
            addresseeTxt.TabIndex = 0;
            addresseeTxt.UseSelectable = true;
            addresseeTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            addresseeTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            // 
            // quantityTxt
            // 
            // 
            // quantityTxt.CustomButton
            // 
            quantityTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            quantityTxt.CustomButton.Image = null;
            quantityTxt.CustomButton.Location = new System.Drawing.Point(40, 2);
            quantityTxt.CustomButton.Name = "";
            quantityTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            quantityTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            quantityTxt.CustomButton.TabIndex = 1;
            quantityTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            quantityTxt.CustomButton.UseSelectable = true;
            quantityTxt.CustomButton.Visible = false;
            quantityTxt.Lines = new string[] { "1" };
            quantityTxt.Location = new System.Drawing.Point(572, 59);
            quantityTxt.MaxLength = 6;
            quantityTxt.Name = "quantityTxt";
            quantityTxt.PasswordChar = '\0';
            quantityTxt.ScrollBars = ScrollBars.None;
            quantityTxt.SelectedText = "";
            quantityTxt.SelectionLength = 0;
            quantityTxt.SelectionStart = 0;
            quantityTxt.ShortcutsEnabled = true;
            quantityTxt.Size = new System.Drawing.Size(60, 22);
            quantityTxt.TabIndex = 4;
            quantityTxt.Text = "1";
            quantityTxt.UseSelectable = true;
            quantityTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            quantityTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            quantityTxt.KeyDown += Func_KeyDown;
            quantityTxt.KeyPress += Func_KeyPress;
            // 
            // cLabel10
            // 
            cLabel10.AutoSize = true;
            cLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            cLabel10.ForeColor = System.Drawing.Color.FromArgb((int)(64), (int)(64), (int)(64));
            cLabel10.ImeMode = ImeMode.NoControl;
            cLabel10.Location = new System.Drawing.Point(569, 40);
            cLabel10.Name = "cLabel10";
            cLabel10.Size = new System.Drawing.Size(61, 16);
            cLabel10.TabIndex = 332;
            cLabel10.Text = "Cantidad";
            cLabel10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cLabel12
            // 
            cLabel12.AutoSize = true;
            cLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            cLabel12.ForeColor = System.Drawing.Color.FromArgb((int)(64), (int)(64), (int)(64));
            cLabel12.ImeMode = ImeMode.NoControl;
            cLabel12.Location = new System.Drawing.Point(284, 40);
            cLabel12.Name = "cLabel12";
            cLabel12.Size = new System.Drawing.Size(44, 16);
            cLabel12.TabIndex = 334;
            cLabel12.Text = "Monto";
            cLabel12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // amountTxt
            // 
            // 
            // amountTxt.CustomButton
            // 
            amountTxt.CustomButton.FlatStyle = FlatStyle.Flat;
            amountTxt.CustomButton.Image = null;
            amountTxt.CustomButton.Location = new System.Drawing.Point(90, 2);
            amountTxt.CustomButton.Name = "";
            amountTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            amountTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            amountTxt.CustomButton.TabIndex = 1;
            amountTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            amountTxt.CustomButton.UseSelectable = true;
            amountTxt.CustomButton.Visible = false;
            amountTxt.Lines = new string[] { "0.00" };
            amountTxt.Location = new System.Drawing.Point(287, 59);
            amountTxt.MaxLength = 32767;
            amountTxt.Name = "amountTxt";
            amountTxt.PasswordChar = '\0';
            amountTxt.ScrollBars = ScrollBars.None;
            amountTxt.SelectedText = "";
            amountTxt.SelectionLength = 0;
            amountTxt.SelectionStart = 0;
            amountTxt.ShortcutsEnabled = true;
            amountTxt.Size = new System.Drawing.Size(110, 22);
            amountTxt.TabIndex = 1;
            amountTxt.Text = "0.00";
            amountTxt.TextAlign = HorizontalAlignment.Right;
            amountTxt.UseSelectable = true;
            amountTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            amountTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Italic, GraphicsUnit.Pixel);
            amountTxt.KeyPress += Func_KeyPress;
            // 
            // expirationDateDtp
            // 
            expirationDateDtp.CustomFormat = "dd/MM/yyyy";
            expirationDateDtp.Enabled = false;
            expirationDateDtp.Format = DateTimePickerFormat.Custom;
            expirationDateDtp.Location = new System.Drawing.Point(466, 60);
            expirationDateDtp.Name = "expirationDateDtp";
            expirationDateDtp.Size = new System.Drawing.Size(100, 20);
            expirationDateDtp.TabIndex = 3;
            // 
            // cLabel1
            // 
            cLabel1.AutoSize = true;
            cLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            cLabel1.ForeColor = System.Drawing.Color.FromArgb((int)(64), (int)(64), (int)(64));
            cLabel1.ImeMode = ImeMode.NoControl;
            cLabel1.Location = new System.Drawing.Point(463, 40);
            cLabel1.Name = "cLabel1";
            cLabel1.Size = new System.Drawing.Size(81, 16);
            cLabel1.TabIndex = 336;
            cLabel1.Text = "Vencimiento";
            cLabel1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // totalQuantityLbl
            // 
            totalQuantityLbl.AutoSize = true;
            totalQuantityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            totalQuantityLbl.ForeColor = System.Drawing.Color.FromArgb((int)(64), (int)(64), (int)(64));
            totalQuantityLbl.ImeMode = ImeMode.NoControl;
            totalQuantityLbl.Location = new System.Drawing.Point(12, 508);
            totalQuantityLbl.Name = "totalQuantityLbl";
            totalQuantityLbl.Size = new System.Drawing.Size(74, 16);
            totalQuantityLbl.TabIndex = 337;
            totalQuantityLbl.Text = "Cantidad: 0";
            totalQuantityLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // totalAmountLbl
            // 
            totalAmountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold);
            totalAmountLbl.ForeColor = System.Drawing.Color.Green;
            totalAmountLbl.ImeMode = ImeMode.NoControl;
            totalAmountLbl.Location = new System.Drawing.Point(403, 508);
            totalAmountLbl.Name = "totalAmountLbl";
            totalAmountLbl.Size = new System.Drawing.Size(385, 27);
            totalAmountLbl.TabIndex = 338;
            totalAmountLbl.Text = "$0.00";
            totalAmountLbl.TextAlign = ContentAlignment.MiddleRight;
            // 
            // giftCardExpiresCb
            // 
            giftCardExpiresCb.AutoSize = true;
            giftCardExpiresCb.Checked = true;
            giftCardExpiresCb.CheckState = CheckState.Checked;
            giftCardExpiresCb.Enabled = false;
            giftCardExpiresCb.Location = new System.Drawing.Point(403, 61);
            giftCardExpiresCb.Name = "giftCardExpiresCb";
            giftCardExpiresCb.Size = new System.Drawing.Size(57, 17);
            giftCardExpiresCb.TabIndex = 2;
            giftCardExpiresCb.Text = "Vence";
            giftCardExpiresCb.UseVisualStyleBackColor = true;
            giftCardExpiresCb.CheckedChanged += GiftCardExpiresCb_CheckedChanged;
            // 
            // GiftCardForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.GhostWhite;
            ClientSize = new System.Drawing.Size(800, 600);
            Controls.Add(giftCardExpiresCb);
            Controls.Add(totalAmountLbl);
            Controls.Add(totalQuantityLbl);
            Controls.Add(expirationDateDtp);
            Controls.Add(cLabel1);
            Controls.Add(cLabel12);
            Controls.Add(amountTxt);
            Controls.Add(quantityTxt);
            Controls.Add(cLabel10);
            Controls.Add(cLabel16);
            Controls.Add(addresseeTxt);
            Controls.Add(addGiftCardBtn);
            Controls.Add(giftCardPanel);
            Controls.Add(cancelBtn);
            Controls.Add(acceptBtn);
            Name = "GiftCardForm";
            Text = "GiftCardForm";
            Load += GiftCardForm_Load;
            KeyDown += Func_KeyDown;
            Controls.SetChildIndex(acceptBtn, 0);
            Controls.SetChildIndex(cancelBtn, 0);
            Controls.SetChildIndex(giftCardPanel, 0);
            Controls.SetChildIndex(addGiftCardBtn, 0);
            Controls.SetChildIndex(addresseeTxt, 0);
            Controls.SetChildIndex(cLabel16, 0);
            Controls.SetChildIndex(cLabel10, 0);
            Controls.SetChildIndex(quantityTxt, 0);
            Controls.SetChildIndex(amountTxt, 0);
            Controls.SetChildIndex(cLabel12, 0);
            Controls.SetChildIndex(cLabel1, 0);
            Controls.SetChildIndex(expirationDateDtp, 0);
            Controls.SetChildIndex(totalQuantityLbl, 0);
            Controls.SetChildIndex(totalAmountLbl, 0);
            Controls.SetChildIndex(giftCardExpiresCb, 0);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
