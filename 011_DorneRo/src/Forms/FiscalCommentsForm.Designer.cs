namespace DorneRo.Forms
{
    partial class FiscalCommentsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalCommentsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.commentTypeCombo = new CustomLibrary.Controls.Custom.cComboBox();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rightRadioButton = new CustomLibrary.Controls.Custom.cRadioButton();
            this.centerRadioButton = new CustomLibrary.Controls.Custom.cRadioButton();
            this.leftRadioButton = new CustomLibrary.Controls.Custom.cRadioButton();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.styleCombo = new CustomLibrary.Controls.Custom.cComboBox();
            this.barcodeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.barcodeUpDown = new CustomLibrary.Custom.cNumericUpDown();
            this.cLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            this.identifierCombo = new CustomLibrary.Controls.Custom.cComboBox();
            this.cLabel5 = new CustomLibrary.Controls.Custom.cLabel();
            this.identifierLabelTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.addCommentBtn = new CustomLibrary.Controls.Custom.cButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.IdentifierDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifierlabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.style = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isbarcode = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.alignment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnGridScrollUp = new CustomLibrary.Controls.Custom.cButton();
            this.btnGridScrollDown = new CustomLibrary.Controls.Custom.cButton();
            this.companyLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSearchCashbox = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.cashboxNameTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.cashboxCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.cButton1 = new CustomLibrary.Controls.Custom.cButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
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
            // commentTypeCombo
            // 
            this.commentTypeCombo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.commentTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.commentTypeCombo, "commentTypeCombo");
            this.commentTypeCombo.FormattingEnabled = true;
            this.commentTypeCombo.Name = "commentTypeCombo";
            this.commentTypeCombo.TabOnEnter = false;
            this.commentTypeCombo.Validated = false;
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.Name = "cLabel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rightRadioButton);
            this.groupBox1.Controls.Add(this.centerRadioButton);
            this.groupBox1.Controls.Add(this.leftRadioButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rightRadioButton
            // 
            resources.ApplyResources(this.rightRadioButton, "rightRadioButton");
            this.rightRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rightRadioButton.ForeColor = System.Drawing.Color.GhostWhite;
            this.rightRadioButton.Name = "rightRadioButton";
            this.rightRadioButton.TabStop = true;
            this.rightRadioButton.UseVisualStyleBackColor = false;
            // 
            // centerRadioButton
            // 
            resources.ApplyResources(this.centerRadioButton, "centerRadioButton");
            this.centerRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.centerRadioButton.ForeColor = System.Drawing.Color.GhostWhite;
            this.centerRadioButton.Name = "centerRadioButton";
            this.centerRadioButton.TabStop = true;
            this.centerRadioButton.UseVisualStyleBackColor = false;
            // 
            // leftRadioButton
            // 
            resources.ApplyResources(this.leftRadioButton, "leftRadioButton");
            this.leftRadioButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(64)))));
            this.leftRadioButton.Checked = true;
            this.leftRadioButton.ForeColor = System.Drawing.Color.GhostWhite;
            this.leftRadioButton.Name = "leftRadioButton";
            this.leftRadioButton.TabStop = true;
            this.leftRadioButton.UseVisualStyleBackColor = false;
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.Name = "cLabel2";
            // 
            // styleCombo
            // 
            this.styleCombo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.styleCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.styleCombo, "styleCombo");
            this.styleCombo.FormattingEnabled = true;
            this.styleCombo.Name = "styleCombo";
            this.styleCombo.TabOnEnter = false;
            this.styleCombo.Validated = false;
            // 
            // barcodeCheckBox
            // 
            resources.ApplyResources(this.barcodeCheckBox, "barcodeCheckBox");
            this.barcodeCheckBox.Name = "barcodeCheckBox";
            this.barcodeCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cLabel3);
            this.groupBox2.Controls.Add(this.barcodeUpDown);
            this.groupBox2.Controls.Add(this.barcodeCheckBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cLabel3
            // 
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.Name = "cLabel3";
            // 
            // barcodeUpDown
            // 
            this.barcodeUpDown.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.barcodeUpDown, "barcodeUpDown");
            this.barcodeUpDown.Name = "barcodeUpDown";
            this.barcodeUpDown.SelectedText = "";
            this.barcodeUpDown.SelectionLength = 0;
            this.barcodeUpDown.SelectionStart = 0;
            this.barcodeUpDown.TabOnEnter = false;
            this.barcodeUpDown.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // cLabel4
            // 
            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.Name = "cLabel4";
            // 
            // identifierCombo
            // 
            this.identifierCombo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.identifierCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.identifierCombo, "identifierCombo");
            this.identifierCombo.FormattingEnabled = true;
            this.identifierCombo.Name = "identifierCombo";
            this.identifierCombo.TabOnEnter = false;
            this.identifierCombo.Validated = false;
            this.identifierCombo.SelectedIndexChanged += new System.EventHandler(this.IdentifierCombo_SelectedIndexChanged);
            // 
            // cLabel5
            // 
            resources.ApplyResources(this.cLabel5, "cLabel5");
            this.cLabel5.Name = "cLabel5";
            // 
            // identifierLabelTxt
            // 
            this.identifierLabelTxt.BackColor = System.Drawing.Color.White;
            this.identifierLabelTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.identifierLabelTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.identifierLabelTxt, "identifierLabelTxt");
            this.identifierLabelTxt.Name = "identifierLabelTxt";
            this.identifierLabelTxt.TabOnEnter = false;
            this.identifierLabelTxt.Validated = false;
            // 
            // addCommentBtn
            // 
            this.addCommentBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.addCommentBtn, "addCommentBtn");
            this.addCommentBtn.ForeColor = System.Drawing.Color.White;
            this.addCommentBtn.Name = "addCommentBtn";
            this.addCommentBtn.UseVisualStyleBackColor = false;
            this.addCommentBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgData, "dgData");
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdentifierDescription,
            this.identifierlabel,
            this.style,
            this.isbarcode,
            this.alignment,
            this.order});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowTemplate.Height = 30;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DgData_KeyDown);
            // 
            // IdentifierDescription
            // 
            this.IdentifierDescription.DataPropertyName = "IdentifierDescription";
            resources.ApplyResources(this.IdentifierDescription, "IdentifierDescription");
            this.IdentifierDescription.Name = "IdentifierDescription";
            this.IdentifierDescription.ReadOnly = true;
            // 
            // identifierlabel
            // 
            this.identifierlabel.DataPropertyName = "identifierlabel";
            resources.ApplyResources(this.identifierlabel, "identifierlabel");
            this.identifierlabel.Name = "identifierlabel";
            this.identifierlabel.ReadOnly = true;
            // 
            // style
            // 
            this.style.DataPropertyName = "style";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.style.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.style, "style");
            this.style.Name = "style";
            this.style.ReadOnly = true;
            // 
            // isbarcode
            // 
            this.isbarcode.DataPropertyName = "isbarcode";
            this.isbarcode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.isbarcode, "isbarcode");
            this.isbarcode.Name = "isbarcode";
            this.isbarcode.ReadOnly = true;
            this.isbarcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isbarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // alignment
            // 
            this.alignment.DataPropertyName = "Alignment";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.alignment.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.alignment, "alignment");
            this.alignment.Name = "alignment";
            this.alignment.ReadOnly = true;
            // 
            // order
            // 
            this.order.DataPropertyName = "order";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.order.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.order, "order");
            this.order.Name = "order";
            this.order.ReadOnly = true;
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnAccept.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Fun_Click);
            // 
            // btnGridScrollUp
            // 
            this.btnGridScrollUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btnGridScrollUp.BackgroundImage = global::DorneRo.Properties.Resources.ic_up_arrow;
            resources.ApplyResources(this.btnGridScrollUp, "btnGridScrollUp");
            this.btnGridScrollUp.FlatAppearance.BorderSize = 0;
            this.btnGridScrollUp.Name = "btnGridScrollUp";
            this.btnGridScrollUp.UseVisualStyleBackColor = false;
            this.btnGridScrollUp.Click += new System.EventHandler(this.BtnGridScrollUp_Click);
            // 
            // btnGridScrollDown
            // 
            this.btnGridScrollDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.btnGridScrollDown.BackgroundImage = global::DorneRo.Properties.Resources.ic_down_arrow;
            resources.ApplyResources(this.btnGridScrollDown, "btnGridScrollDown");
            this.btnGridScrollDown.FlatAppearance.BorderSize = 0;
            this.btnGridScrollDown.Name = "btnGridScrollDown";
            this.btnGridScrollDown.UseVisualStyleBackColor = false;
            this.btnGridScrollDown.Click += new System.EventHandler(this.BtnGridScrollDown_Click);
            // 
            // companyLabel
            // 
            resources.ApplyResources(this.companyLabel, "companyLabel");
            this.companyLabel.BackColor = System.Drawing.Color.Transparent;
            this.companyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.companyLabel.Name = "companyLabel";
            // 
            // btnSearchCashbox
            // 
            this.btnSearchCashbox.BackColor = System.Drawing.Color.White;
            this.btnSearchCashbox.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            resources.ApplyResources(this.btnSearchCashbox, "btnSearchCashbox");
            this.btnSearchCashbox.focusable = false;
            this.btnSearchCashbox.ForeColor = System.Drawing.Color.White;
            this.btnSearchCashbox.Name = "btnSearchCashbox";
            this.btnSearchCashbox.UseVisualStyleBackColor = false;
            this.btnSearchCashbox.Click += new System.EventHandler(this.Fun_Click);
            // 
            // cashboxNameTxt
            // 
            this.cashboxNameTxt.BackColor = System.Drawing.Color.White;
            this.cashboxNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cashboxNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cashboxNameTxt, "cashboxNameTxt");
            this.cashboxNameTxt.Name = "cashboxNameTxt";
            this.cashboxNameTxt.PlaceHolderText = null;
            this.cashboxNameTxt.TabOnEnter = false;
            this.cashboxNameTxt.Validated = false;
            // 
            // cashboxCodeTxt
            // 
            this.cashboxCodeTxt.BackColor = System.Drawing.Color.White;
            this.cashboxCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cashboxCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cashboxCodeTxt, "cashboxCodeTxt");
            this.cashboxCodeTxt.Name = "cashboxCodeTxt";
            this.cashboxCodeTxt.TabOnEnter = true;
            this.cashboxCodeTxt.Validated = false;
            this.cashboxCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // cButton1
            // 
            this.cButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(175)))), ((int)(((byte)(80)))));
            resources.ApplyResources(this.cButton1, "cButton1");
            this.cButton1.Name = "cButton1";
            this.cButton1.UseVisualStyleBackColor = true;
            this.cButton1.Click += new System.EventHandler(this.cButton1_Click);
            // 
            // FiscalCommentsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.cButton1);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.btnSearchCashbox);
            this.Controls.Add(this.cashboxNameTxt);
            this.Controls.Add(this.cashboxCodeTxt);
            this.Controls.Add(this.btnGridScrollDown);
            this.Controls.Add(this.btnGridScrollUp);
            this.Controls.Add(this.addCommentBtn);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.identifierLabelTxt);
            this.Controls.Add(this.cLabel5);
            this.Controls.Add(this.cLabel4);
            this.Controls.Add(this.identifierCombo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.styleCombo);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.commentTypeCombo);
            this.Name = "FiscalCommentsForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FiscalCommentsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.commentTypeCombo, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.styleCombo, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.identifierCombo, 0);
            this.Controls.SetChildIndex(this.cLabel4, 0);
            this.Controls.SetChildIndex(this.cLabel5, 0);
            this.Controls.SetChildIndex(this.identifierLabelTxt, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.dgData, 0);
            this.Controls.SetChildIndex(this.addCommentBtn, 0);
            this.Controls.SetChildIndex(this.btnGridScrollUp, 0);
            this.Controls.SetChildIndex(this.btnGridScrollDown, 0);
            this.Controls.SetChildIndex(this.cashboxCodeTxt, 0);
            this.Controls.SetChildIndex(this.cashboxNameTxt, 0);
            this.Controls.SetChildIndex(this.btnSearchCashbox, 0);
            this.Controls.SetChildIndex(this.companyLabel, 0);
            this.Controls.SetChildIndex(this.cButton1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barcodeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CustomLibrary.Controls.Custom.cComboBox commentTypeCombo;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomLibrary.Controls.Custom.cRadioButton rightRadioButton;
        private CustomLibrary.Controls.Custom.cRadioButton centerRadioButton;
        private CustomLibrary.Controls.Custom.cRadioButton leftRadioButton;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cComboBox styleCombo;
        private System.Windows.Forms.CheckBox barcodeCheckBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private CustomLibrary.Custom.cNumericUpDown barcodeUpDown;
        private CustomLibrary.Controls.Custom.cLabel cLabel4;
        private CustomLibrary.Controls.Custom.cComboBox identifierCombo;
        private CustomLibrary.Controls.Custom.cLabel cLabel5;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard identifierLabelTxt;
        private CustomLibrary.Controls.Custom.cButton addCommentBtn;
        public CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private CustomLibrary.Controls.Custom.cButton btnGridScrollUp;
        private CustomLibrary.Controls.Custom.cButton btnGridScrollDown;
        private CustomLibrary.Controls.Custom.cLabel companyLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCashbox;
        private CustomLibrary.Controls.Custom.cTextBox cashboxNameTxt;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard cashboxCodeTxt;
        private CustomLibrary.Controls.Custom.cButton cButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn IdentifierDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn identifierlabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn style;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isbarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn alignment;
        private System.Windows.Forms.DataGridViewTextBoxColumn order;
    }
}
