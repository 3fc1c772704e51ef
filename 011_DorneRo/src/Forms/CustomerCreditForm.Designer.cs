namespace DorneRo.Forms
{
    partial class CustomerCreditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard customerCodeTxt;
        private CustomLibrary.Controls.Custom.cLabel label1;
        private CustomLibrary.Controls.Custom.cSecundaryButton searchCustomerBtn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLibrary.Controls.Custom.cLabel conditionsLabel;
        private CustomLibrary.Controls.Custom.cLabel phoneLabel;
        private CustomLibrary.Controls.Custom.cLabel rncLbl;
        private CustomLibrary.Controls.Custom.cLabel idCardLabel;
        private CustomLibrary.Controls.Custom.cLabel addressLabel;
        private CustomLibrary.Controls.Custom.cLabel customerNameLabel;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLibrary.Controls.Custom.cLabel label10;
        private System.Windows.Forms.NumericUpDown printCopiesUpDown;
        private CustomLibrary.Controls.Custom.cLabel label7;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard socialReasonTxt;
        private CustomLibrary.Controls.Custom.cLabel label9;
        private CustomLibrary.Controls.Custom.cComboBox ncfTypeDropDown;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private System.Windows.Forms.ErrorProvider requiredFieldsErrorProvider;
        private CustomLibrary.Controls.Custom.cPanel panelAddCustomer;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cPanel panelCustomerInfo;
        private System.Windows.Forms.GroupBox customerInfoGB;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;
        private CustomLibrary.Controls.Custom.cLabel discountLabel;
        private System.Windows.Forms.PictureBox pictureBox6;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerCreditForm));
            this.requiredFieldsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pendingAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.customerCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.label1 = new CustomLibrary.Controls.Custom.cLabel();
            this.searchCustomerBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.conditionsLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.phoneLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.rncLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.idCardLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.addressLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.customerNameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.label7 = new CustomLibrary.Controls.Custom.cLabel();
            this.socialReasonTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.label9 = new CustomLibrary.Controls.Custom.cLabel();
            this.ncfTypeDropDown = new CustomLibrary.Controls.Custom.cComboBox();
            this.printCopiesUpDown = new System.Windows.Forms.NumericUpDown();
            this.label10 = new CustomLibrary.Controls.Custom.cLabel();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.panelCustomerInfo = new CustomLibrary.Controls.Custom.cPanel();
            this.discountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.panelAddCustomer = new CustomLibrary.Controls.Custom.cPanel();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.customerInfoGB = new System.Windows.Forms.GroupBox();
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printCopiesUpDown)).BeginInit();
            this.panelCustomerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.panelAddCustomer.SuspendLayout();
            this.customerInfoGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // requiredFieldsErrorProvider
            // 
            this.requiredFieldsErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.requiredFieldsErrorProvider, "requiredFieldsErrorProvider");
            // 
            // pendingAmountLbl
            // 
            resources.ApplyResources(this.pendingAmountLbl, "pendingAmountLbl");
            this.pendingAmountLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.pendingAmountLbl.Name = "pendingAmountLbl";
            // 
            // customerCodeTxt
            // 
            this.customerCodeTxt.BackColor = System.Drawing.Color.White;
            this.customerCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.customerCodeTxt, "customerCodeTxt");
            this.customerCodeTxt.Name = "customerCodeTxt";
            this.customerCodeTxt.TabOnEnter = false;
            this.customerCodeTxt.Validated = false;
            this.customerCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Name = "label1";
            // 
            // searchCustomerBtn
            // 
            this.searchCustomerBtn.BackColor = System.Drawing.Color.White;
            this.searchCustomerBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            resources.ApplyResources(this.searchCustomerBtn, "searchCustomerBtn");
            this.searchCustomerBtn.focusable = false;
            this.searchCustomerBtn.ForeColor = System.Drawing.Color.White;
            this.searchCustomerBtn.Name = "searchCustomerBtn";
            this.searchCustomerBtn.UseVisualStyleBackColor = false;
            this.searchCustomerBtn.Click += new System.EventHandler(Func_Click);
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // conditionsLabel
            // 
            resources.ApplyResources(this.conditionsLabel, "conditionsLabel");
            this.conditionsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.conditionsLabel.Name = "conditionsLabel";
            // 
            // phoneLabel
            // 
            resources.ApplyResources(this.phoneLabel, "phoneLabel");
            this.phoneLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.phoneLabel.Name = "phoneLabel";
            // 
            // rncLbl
            // 
            resources.ApplyResources(this.rncLbl, "rncLbl");
            this.rncLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rncLbl.Name = "rncLbl";
            // 
            // idCardLabel
            // 
            resources.ApplyResources(this.idCardLabel, "idCardLabel");
            this.idCardLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.idCardLabel.Name = "idCardLabel";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoEllipsis = true;
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.addressLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.addressLabel.Name = "addressLabel";
            // 
            // customerNameLabel
            // 
            this.customerNameLabel.AutoEllipsis = true;
            resources.ApplyResources(this.customerNameLabel, "customerNameLabel");
            this.customerNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.customerNameLabel.Name = "customerNameLabel";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label7.Name = "label7";
            // 
            // socialReasonTxt
            // 
            this.socialReasonTxt.BackColor = System.Drawing.Color.White;
            this.socialReasonTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.socialReasonTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.socialReasonTxt, "socialReasonTxt");
            this.socialReasonTxt.Name = "socialReasonTxt";
            this.socialReasonTxt.TabOnEnter = false;
            this.socialReasonTxt.Validated = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label9.Name = "label9";
            // 
            // ncfTypeDropDown
            // 
            this.ncfTypeDropDown.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ncfTypeDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ncfTypeDropDown, "ncfTypeDropDown");
            this.ncfTypeDropDown.FormattingEnabled = true;
            this.ncfTypeDropDown.Name = "ncfTypeDropDown";
            this.ncfTypeDropDown.TabOnEnter = false;
            this.ncfTypeDropDown.Validated = false;
            // 
            // printCopiesUpDown
            // 
            this.printCopiesUpDown.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.printCopiesUpDown, "printCopiesUpDown");
            this.printCopiesUpDown.Name = "printCopiesUpDown";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label10.Name = "label10";
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(Func_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(Func_Click);
            // 
            // panelCustomerInfo
            // 
            this.panelCustomerInfo.Controls.Add(this.discountLabel);
            this.panelCustomerInfo.Controls.Add(this.pictureBox6);
            this.panelCustomerInfo.Controls.Add(this.pictureBox3);
            this.panelCustomerInfo.Controls.Add(this.customerNameLabel);
            this.panelCustomerInfo.Controls.Add(this.pictureBox1);
            this.panelCustomerInfo.Controls.Add(this.addressLabel);
            this.panelCustomerInfo.Controls.Add(this.conditionsLabel);
            this.panelCustomerInfo.Controls.Add(this.pictureBox5);
            this.panelCustomerInfo.Controls.Add(this.pictureBox2);
            this.panelCustomerInfo.Controls.Add(this.idCardLabel);
            this.panelCustomerInfo.Controls.Add(this.phoneLabel);
            this.panelCustomerInfo.Controls.Add(this.pictureBox4);
            this.panelCustomerInfo.Controls.Add(this.rncLbl);
            resources.ApplyResources(this.panelCustomerInfo, "panelCustomerInfo");
            this.panelCustomerInfo.Name = "panelCustomerInfo";
            this.panelCustomerInfo.Validar = false;
            // 
            // discountLabel
            // 
            resources.ApplyResources(this.discountLabel, "discountLabel");
            this.discountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.discountLabel.Name = "discountLabel";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::DorneRo.Properties.Resources.ic_discount_24;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // panelAddCustomer
            // 
            this.panelAddCustomer.Controls.Add(this.cLabel1);
            resources.ApplyResources(this.panelAddCustomer, "panelAddCustomer");
            this.panelAddCustomer.Name = "panelAddCustomer";
            this.panelAddCustomer.Validar = false;
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(152)))), ((int)(((byte)(219)))));
            this.cLabel1.Name = "cLabel1";
            // 
            // customerInfoGB
            // 
            this.customerInfoGB.Controls.Add(this.panelCustomerInfo);
            this.customerInfoGB.Controls.Add(this.panelAddCustomer);
            resources.ApplyResources(this.customerInfoGB, "customerInfoGB");
            this.customerInfoGB.Name = "customerInfoGB";
            this.customerInfoGB.TabStop = false;
            // 
            // searchProgressbar
            // 
            resources.ApplyResources(this.searchProgressbar, "searchProgressbar");
            this.searchProgressbar.Maximum = 100;
            this.searchProgressbar.Name = "searchProgressbar";
            this.searchProgressbar.UseCustomBackColor = true;
            this.searchProgressbar.UseSelectable = true;
            this.searchProgressbar.Value = 50;
            // 
            // CustomerCreditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.searchProgressbar);
            this.Controls.Add(this.customerInfoGB);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.printCopiesUpDown);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.socialReasonTxt);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ncfTypeDropDown);
            this.Controls.Add(this.searchCustomerBtn);
            this.Controls.Add(this.customerCodeTxt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pendingAmountLbl);
            this.Name = "CustomerCreditForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CustomerCreditForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.pendingAmountLbl, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.customerCodeTxt, 0);
            this.Controls.SetChildIndex(this.searchCustomerBtn, 0);
            this.Controls.SetChildIndex(this.ncfTypeDropDown, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.socialReasonTxt, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.printCopiesUpDown, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.customerInfoGB, 0);
            this.Controls.SetChildIndex(this.searchProgressbar, 0);
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printCopiesUpDown)).EndInit();
            this.panelCustomerInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panelAddCustomer.ResumeLayout(false);
            this.panelAddCustomer.PerformLayout();
            this.customerInfoGB.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
