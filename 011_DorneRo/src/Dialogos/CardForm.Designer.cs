namespace DorneRo.Dialogos
{
    partial class CardForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardForm));
            this.customLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            this.customLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.btnCardAmount = new CustomLibrary.Controls.Custom.cButton();
            this.label2 = new CustomLibrary.Controls.Custom.cLabel();
            this.countryCardAmountTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.cardNumberTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.amountToPayLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.requiredFieldsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cPanelVerifone1 = new CustomLibrary.Controls.Custom.cPanelVerifone();
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            this.cpanel2 = new CustomLibrary.Controls.Custom.cPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.cardExpirationLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.cardTypeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.bankNameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cardNumberLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNameTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.exitBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.amountToPayLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.countryCurrencyLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.pendingAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardTypeDropDown = new CustomLibrary.Controls.Custom.cComboBox();
            this.cardBankDropDown = new CustomLibrary.Controls.Custom.cComboBox();
            this.cardExpirationMonthCB = new CustomLibrary.Controls.Custom.cComboBox();
            this.cardExpirationYearCB = new CustomLibrary.Controls.Custom.cComboBox();
            this.paymentDetailsListFLP = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).BeginInit();
            this.cpanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // customLabel4
            // 
            resources.ApplyResources(this.customLabel4, "customLabel4");
            this.customLabel4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.customLabel4.Name = "customLabel4";
            // 
            // customLabel2
            // 
            resources.ApplyResources(this.customLabel2, "customLabel2");
            this.customLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.customLabel2.Name = "customLabel2";
            // 
            // btnCardAmount
            // 
            this.btnCardAmount.BackColor = System.Drawing.Color.Transparent;
            this.btnCardAmount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.btnCardAmount.FlatAppearance.BorderSize = 0;
            this.btnCardAmount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCardAmount, "btnCardAmount");
            this.btnCardAmount.ForeColor = System.Drawing.Color.FromArgb(94, 53, 177);
            this.btnCardAmount.Name = "btnCardAmount";
            this.btnCardAmount.UseVisualStyleBackColor = false;
            this.btnCardAmount.Click += new System.EventHandler(this.Func_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Name = "label2";
            // 
            // countryCardAmountTxt
            // 
            this.countryCardAmountTxt.BackColor = System.Drawing.Color.White;
            this.countryCardAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.countryCardAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.countryCardAmountTxt, "countryCardAmountTxt");
            this.countryCardAmountTxt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.countryCardAmountTxt.Name = "countryCardAmountTxt";
            this.countryCardAmountTxt.PlaceHolderText = null;
            this.countryCardAmountTxt.TabOnEnter = false;
            this.countryCardAmountTxt.Validated = false;
            this.countryCardAmountTxt.TextChanged += new System.EventHandler(this.Func_TextChanged);
            this.countryCardAmountTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.countryCardAmountTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Func_KeyPress);
            // 
            // cardNumberTxt
            // 
            this.cardNumberTxt.BackColor = System.Drawing.Color.White;
            this.cardNumberTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cardNumberTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cardNumberTxt, "cardNumberTxt");
            this.cardNumberTxt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cardNumberTxt.Name = "cardNumberTxt";
            this.cardNumberTxt.PlaceHolderText = null;
            this.cardNumberTxt.TabOnEnter = false;
            this.cardNumberTxt.Validated = false;
            this.cardNumberTxt.TextChanged += new System.EventHandler(this.CardNumberTxt_TextChanged);
            this.cardNumberTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.cardNumberTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Func_KeyPress);
            // 
            // amountToPayLabel
            // 
            resources.ApplyResources(this.amountToPayLabel, "amountToPayLabel");
            this.amountToPayLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.amountToPayLabel.Name = "amountToPayLabel";
            // 
            // requiredFieldsErrorProvider
            // 
            this.requiredFieldsErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.requiredFieldsErrorProvider, "requiredFieldsErrorProvider");
            // 
            // cPanelVerifone1
            // 
            this.cPanelVerifone1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cPanelVerifone1, "cPanelVerifone1");
            this.cPanelVerifone1.Name = "cPanelVerifone1";
            // 
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = true;
            // 
            // cpanel2
            // 
            this.cpanel2.BackColor = System.Drawing.Color.FromArgb(13, 71, 161);
            resources.ApplyResources(this.cpanel2, "cpanel2");
            this.cpanel2.Controls.Add(this.pictureBox3);
            this.cpanel2.Controls.Add(this.cardExpirationLabel);
            this.cpanel2.Controls.Add(this.cardNameLabel);
            this.cpanel2.Controls.Add(this.cardTypeLbl);
            this.cpanel2.Controls.Add(this.bankNameLabel);
            this.cpanel2.Controls.Add(this.pictureBox2);
            this.cpanel2.Controls.Add(this.pictureBox1);
            this.cpanel2.Controls.Add(this.cardNumberLabel);
            this.cpanel2.Name = "cpanel2";
            this.cpanel2.Validar = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::DorneRo.Properties.Resources.ic_american_express_48;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // cardExpirationLabel
            // 
            this.cardExpirationLabel.AutoEllipsis = true;
            this.cardExpirationLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cardExpirationLabel, "cardExpirationLabel");
            this.cardExpirationLabel.ForeColor = System.Drawing.Color.White;
            this.cardExpirationLabel.Name = "cardExpirationLabel";
            // 
            // cardNameLabel
            // 
            this.cardNameLabel.AutoEllipsis = true;
            this.cardNameLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cardNameLabel, "cardNameLabel");
            this.cardNameLabel.ForeColor = System.Drawing.Color.White;
            this.cardNameLabel.Name = "cardNameLabel";
            // 
            // cardTypeLbl
            // 
            this.cardTypeLbl.AutoEllipsis = true;
            this.cardTypeLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cardTypeLbl, "cardTypeLbl");
            this.cardTypeLbl.ForeColor = System.Drawing.Color.White;
            this.cardTypeLbl.Name = "cardTypeLbl";
            // 
            // bankNameLabel
            // 
            this.bankNameLabel.AutoEllipsis = true;
            this.bankNameLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.bankNameLabel, "bankNameLabel");
            this.bankNameLabel.ForeColor = System.Drawing.Color.White;
            this.bankNameLabel.Name = "bankNameLabel";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::DorneRo.Properties.Resources.ic_mastercard;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // cardNumberLabel
            // 
            this.cardNumberLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cardNumberLabel, "cardNumberLabel");
            this.cardNumberLabel.ForeColor = System.Drawing.Color.White;
            this.cardNumberLabel.Name = "cardNumberLabel";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel1.Name = "cLabel1";
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel2.Name = "cLabel2";
            // 
            // cardNameTxt
            // 
            this.cardNameTxt.BackColor = System.Drawing.Color.White;
            this.cardNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cardNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cardNameTxt, "cardNameTxt");
            this.cardNameTxt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cardNameTxt.Name = "cardNameTxt";
            this.cardNameTxt.PlaceHolderText = null;
            this.cardNameTxt.TabOnEnter = false;
            this.cardNameTxt.Validated = false;
            this.cardNameTxt.TextChanged += new System.EventHandler(this.CardNameTxt_TextChanged);
            this.cardNameTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CardNameTxt_KeyPress);
            // 
            // cLabel3
            // 
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel3.Name = "cLabel3";
            // 
            // exitBtn
            // 
            this.exitBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.focusable = false;
            this.exitBtn.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // amountToPayLbl
            // 
            resources.ApplyResources(this.amountToPayLbl, "amountToPayLbl");
            this.amountToPayLbl.ForeColor = System.Drawing.SystemColors.Highlight;
            this.amountToPayLbl.Name = "amountToPayLbl";
            // 
            // countryCurrencyLbl
            // 
            resources.ApplyResources(this.countryCurrencyLbl, "countryCurrencyLbl");
            this.countryCurrencyLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.countryCurrencyLbl.Name = "countryCurrencyLbl";
            // 
            // pendingAmountLbl
            // 
            resources.ApplyResources(this.pendingAmountLbl, "pendingAmountLbl");
            this.pendingAmountLbl.ForeColor = System.Drawing.Color.Green;
            this.pendingAmountLbl.Name = "pendingAmountLbl";
            // 
            // cardTypeDropDown
            // 
            this.cardTypeDropDown.BackColor = System.Drawing.Color.White;
            this.cardTypeDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cardTypeDropDown, "cardTypeDropDown");
            this.cardTypeDropDown.FormattingEnabled = true;
            this.cardTypeDropDown.Name = "cardTypeDropDown";
            this.cardTypeDropDown.TabOnEnter = false;
            this.cardTypeDropDown.Validated = false;
            this.cardTypeDropDown.SelectedIndexChanged += new System.EventHandler(this.CardTypeDropDown_SelectedIndexChanged);
            // 
            // cardBankDropDown
            // 
            this.cardBankDropDown.BackColor = System.Drawing.Color.White;
            this.cardBankDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cardBankDropDown, "cardBankDropDown");
            this.cardBankDropDown.FormattingEnabled = true;
            this.cardBankDropDown.Name = "cardBankDropDown";
            this.cardBankDropDown.TabOnEnter = false;
            this.cardBankDropDown.Validated = false;
            this.cardBankDropDown.SelectedIndexChanged += new System.EventHandler(this.CardBankDropDown_SelectedIndexChanged);
            // 
            // cardExpirationMonthCB
            // 
            this.cardExpirationMonthCB.BackColor = System.Drawing.Color.White;
            this.cardExpirationMonthCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cardExpirationMonthCB, "cardExpirationMonthCB");
            this.cardExpirationMonthCB.FormattingEnabled = true;
            this.cardExpirationMonthCB.Items.AddRange(new object[] {
            resources.GetString("cardExpirationMonthCB.Items"),
            resources.GetString("cardExpirationMonthCB.Items1"),
            resources.GetString("cardExpirationMonthCB.Items2"),
            resources.GetString("cardExpirationMonthCB.Items3"),
            resources.GetString("cardExpirationMonthCB.Items4"),
            resources.GetString("cardExpirationMonthCB.Items5"),
            resources.GetString("cardExpirationMonthCB.Items6"),
            resources.GetString("cardExpirationMonthCB.Items7"),
            resources.GetString("cardExpirationMonthCB.Items8"),
            resources.GetString("cardExpirationMonthCB.Items9"),
            resources.GetString("cardExpirationMonthCB.Items10"),
            resources.GetString("cardExpirationMonthCB.Items11")});
            this.cardExpirationMonthCB.Name = "cardExpirationMonthCB";
            this.cardExpirationMonthCB.TabOnEnter = false;
            this.cardExpirationMonthCB.Validated = false;
            this.cardExpirationMonthCB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CardExpirationMonthCB_KeyPress);
            this.cardExpirationMonthCB.Leave += new System.EventHandler(this.CardExpirationMonthCB_Leave);
            // 
            // cardExpirationYearCB
            // 
            this.cardExpirationYearCB.BackColor = System.Drawing.Color.White;
            this.cardExpirationYearCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cardExpirationYearCB, "cardExpirationYearCB");
            this.cardExpirationYearCB.FormattingEnabled = true;
            this.cardExpirationYearCB.Name = "cardExpirationYearCB";
            this.cardExpirationYearCB.TabOnEnter = false;
            this.cardExpirationYearCB.Validated = false;
            this.cardExpirationYearCB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CardExpirationYearCB_KeyPress);
            this.cardExpirationYearCB.Leave += new System.EventHandler(this.CardExpirationYearCB_Leave);
            // 
            // paymentDetailsListFLP
            // 
            resources.ApplyResources(this.paymentDetailsListFLP, "paymentDetailsListFLP");
            this.paymentDetailsListFLP.Name = "paymentDetailsListFLP";
            // 
            // CardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.paymentDetailsListFLP);
            this.Controls.Add(this.cardExpirationYearCB);
            this.Controls.Add(this.cardExpirationMonthCB);
            this.Controls.Add(this.cardBankDropDown);
            this.Controls.Add(this.cardTypeDropDown);
            this.Controls.Add(this.pendingAmountLbl);
            this.Controls.Add(this.countryCurrencyLbl);
            this.Controls.Add(this.amountToPayLbl);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cLabel3);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.cardNameTxt);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.cpanel2);
            this.Controls.Add(this.cPanelVerifone1);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.btnCardAmount);
            this.Controls.Add(this.customLabel4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.amountToPayLabel);
            this.Controls.Add(this.customLabel2);
            this.Controls.Add(this.cardNumberTxt);
            this.Controls.Add(this.countryCardAmountTxt);
            this.Name = "CardForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CardForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.countryCardAmountTxt, 0);
            this.Controls.SetChildIndex(this.cardNumberTxt, 0);
            this.Controls.SetChildIndex(this.customLabel2, 0);
            this.Controls.SetChildIndex(this.amountToPayLabel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.customLabel4, 0);
            this.Controls.SetChildIndex(this.btnCardAmount, 0);
            this.Controls.SetChildIndex(this.ucNumericKeyBoard1, 0);
            this.Controls.SetChildIndex(this.cPanelVerifone1, 0);
            this.Controls.SetChildIndex(this.cpanel2, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.cardNameTxt, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.cLabel3, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.exitBtn, 0);
            this.Controls.SetChildIndex(this.amountToPayLbl, 0);
            this.Controls.SetChildIndex(this.countryCurrencyLbl, 0);
            this.Controls.SetChildIndex(this.pendingAmountLbl, 0);
            this.Controls.SetChildIndex(this.cardTypeDropDown, 0);
            this.Controls.SetChildIndex(this.cardBankDropDown, 0);
            this.Controls.SetChildIndex(this.cardExpirationMonthCB, 0);
            this.Controls.SetChildIndex(this.cardExpirationYearCB, 0);
            this.Controls.SetChildIndex(this.paymentDetailsListFLP, 0);
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).EndInit();
            this.cpanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel customLabel4;
        private CustomLibrary.Controls.Custom.cLabel customLabel2;
        private CustomLibrary.Controls.Custom.cTextBox countryCardAmountTxt;
        private System.Windows.Forms.ErrorProvider requiredFieldsErrorProvider;
        private CustomLibrary.Controls.Custom.cLabel label2;
        private CustomLibrary.Controls.Custom.cTextBox cardNumberTxt;
        private CustomLibrary.Controls.Custom.cLabel amountToPayLabel;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private CustomLibrary.Controls.Custom.cPanelVerifone cPanelVerifone1;
        private CustomLibrary.Controls.Custom.cButton btnCardAmount;
        private CustomLibrary.Controls.Custom.cPanel cpanel2;
        private CustomLibrary.Controls.Custom.cLabel cardNumberLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLibrary.Controls.Custom.cLabel cardTypeLbl;
        private CustomLibrary.Controls.Custom.cLabel bankNameLabel;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cTextBox cardNameTxt;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private CustomLibrary.Controls.Custom.cLabel cardExpirationLabel;
        private CustomLibrary.Controls.Custom.cLabel cardNameLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton exitBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cLabel amountToPayLbl;
        private CustomLibrary.Controls.Custom.cLabel countryCurrencyLbl;
        private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
        private CustomLibrary.Controls.Custom.cComboBox cardBankDropDown;
        private CustomLibrary.Controls.Custom.cComboBox cardTypeDropDown;
        private CustomLibrary.Controls.Custom.cComboBox cardExpirationMonthCB;
        private CustomLibrary.Controls.Custom.cComboBox cardExpirationYearCB;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.FlowLayoutPanel paymentDetailsListFLP;
    }
}
