using DorneRo.Forms;

namespace DorneRo.Forms
{
    partial class CashForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.requiredFieldsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            this.cashAmountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.customLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.btnCash1 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCashTotal = new CustomLibrary.Controls.Custom.cButton();
            this.btnCash5 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCash6 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCash4 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCash2 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCash3 = new CustomLibrary.Controls.Custom.cButton();
            this.btnCashAmount = new CustomLibrary.Controls.Custom.cButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cPrimaryButton1 = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.ucNumericKeyBoard2 = new CustomLibrary.User.ucNumericKeyBoard();
            this.currencyPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.currencyTotalLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.dgvOtherCurrencies = new CustomLibrary.Controls.Custom.cDataGridView();
            this.otherCurrencyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otherCurrencyRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.otherCurrencyAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyAmountTxt = new CustomLibrary.Controls.Custom.cTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherCurrencies)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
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
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,   0);
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = true;
            // 
            // cashAmountTxt
            // 
            this.cashAmountTxt.BackColor = System.Drawing.Color.GhostWhite;
            this.cashAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cashAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cashAmountTxt, "cashAmountTxt");
            this.cashAmountTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cashAmountTxt.Name = "cashAmountTxt";
            this.cashAmountTxt.PlaceHolderText = null;
            this.cashAmountTxt.TabOnEnter = false;
            this.cashAmountTxt.UseDecimal = false;
            this.cashAmountTxt.Validated = false;
            this.cashAmountTxt.TextChanged += new System.EventHandler(this.Func_TextChanged);
            this.cashAmountTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // customLabel1
            // 
            resources.ApplyResources(this.customLabel1, "customLabel1");
            this.customLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.customLabel1.Name = "customLabel1";
            // 
            // btnCash1
            // 
            this.btnCash1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash1, "btnCash1");
            this.btnCash1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash1.ForeColor = System.Drawing.Color.White;
            this.btnCash1.Name = "btnCash1";
            this.btnCash1.UseVisualStyleBackColor = false;
            this.btnCash1.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCashTotal
            // 
            this.btnCashTotal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCashTotal, "btnCashTotal");
            this.btnCashTotal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCashTotal.ForeColor = System.Drawing.Color.White;
            this.btnCashTotal.Name = "btnCashTotal";
            this.btnCashTotal.UseVisualStyleBackColor = false;
            this.btnCashTotal.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCash5
            // 
            this.btnCash5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash5, "btnCash5");
            this.btnCash5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash5.ForeColor = System.Drawing.Color.White;
            this.btnCash5.Name = "btnCash5";
            this.btnCash5.UseVisualStyleBackColor = false;
            this.btnCash5.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCash6
            // 
            this.btnCash6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash6, "btnCash6");
            this.btnCash6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash6.ForeColor = System.Drawing.Color.White;
            this.btnCash6.Name = "btnCash6";
            this.btnCash6.UseVisualStyleBackColor = false;
            this.btnCash6.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCash4
            // 
            this.btnCash4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash4, "btnCash4");
            this.btnCash4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash4.ForeColor = System.Drawing.Color.White;
            this.btnCash4.Name = "btnCash4";
            this.btnCash4.UseVisualStyleBackColor = false;
            this.btnCash4.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCash2
            // 
            this.btnCash2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash2, "btnCash2");
            this.btnCash2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash2.ForeColor = System.Drawing.Color.White;
            this.btnCash2.Name = "btnCash2";
            this.btnCash2.UseVisualStyleBackColor = false;
            this.btnCash2.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCash3
            // 
            this.btnCash3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.btnCash3, "btnCash3");
            this.btnCash3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCash3.ForeColor = System.Drawing.Color.White;
            this.btnCash3.Name = "btnCash3";
            this.btnCash3.UseVisualStyleBackColor = false;
            this.btnCash3.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnCashAmount
            // 
            this.btnCashAmount.BackColor = System.Drawing.Color.Transparent;
            this.btnCashAmount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnCashAmount.FlatAppearance.BorderSize = 0;
            this.btnCashAmount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCashAmount, "btnCashAmount");
            this.btnCashAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.btnCashAmount.Name = "btnCashAmount";
            this.btnCashAmount.UseVisualStyleBackColor = false;
            this.btnCashAmount.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.customLabel1);
            this.tabPage1.Controls.Add(this.btnCash3);
            this.tabPage1.Controls.Add(this.btnCash2);
            this.tabPage1.Controls.Add(this.btnCash4);
            this.tabPage1.Controls.Add(this.btnCashAmount);
            this.tabPage1.Controls.Add(this.btnCash6);
            this.tabPage1.Controls.Add(this.ucNumericKeyBoard1);
            this.tabPage1.Controls.Add(this.btnCash5);
            this.tabPage1.Controls.Add(this.cashAmountTxt);
            this.tabPage1.Controls.Add(this.btnCashTotal);
            this.tabPage1.Controls.Add(this.btnCash1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cPrimaryButton1);
            this.tabPage2.Controls.Add(this.cLabel1);
            this.tabPage2.Controls.Add(this.ucNumericKeyBoard2);
            this.tabPage2.Controls.Add(this.currencyPanel);
            this.tabPage2.Controls.Add(this.currencyTotalLbl);
            this.tabPage2.Controls.Add(this.dgvOtherCurrencies);
            this.tabPage2.Controls.Add(this.currencyAmountTxt);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cPrimaryButton1
            // 
            this.cPrimaryButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cPrimaryButton1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.cPrimaryButton1, "cPrimaryButton1");
            this.cPrimaryButton1.ForeColor = System.Drawing.Color.White;
            this.cPrimaryButton1.Name = "cPrimaryButton1";
            this.cPrimaryButton1.UseVisualStyleBackColor = false;
            this.cPrimaryButton1.Click += new System.EventHandler(this.cPrimaryButton1_Click);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel1.Name = "cLabel1";
            // 
            // ucNumericKeyBoard2
            // 
            this.ucNumericKeyBoard2.Button_Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard2.Button_Color_BS = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard2.Button_Color_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard2.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard2.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,   0);
            this.ucNumericKeyBoard2.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard2, "ucNumericKeyBoard2");
            this.ucNumericKeyBoard2.Name = "ucNumericKeyBoard2";
            this.ucNumericKeyBoard2.UseDecimal = true;
            // 
            // currencyPanel
            // 
            resources.ApplyResources(this.currencyPanel, "currencyPanel");
            this.currencyPanel.Name = "currencyPanel";
            // 
            // currencyTotalLbl
            // 
            resources.ApplyResources(this.currencyTotalLbl, "currencyTotalLbl");
            this.currencyTotalLbl.ForeColor = System.Drawing.Color.Green;
            this.currencyTotalLbl.Name = "currencyTotalLbl";
            // 
            // dgvOtherCurrencies
            // 
            this.dgvOtherCurrencies.AllowUserToAddRows = false;
            this.dgvOtherCurrencies.AllowUserToDeleteRows = false;
            this.dgvOtherCurrencies.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvOtherCurrencies.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOtherCurrencies.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOtherCurrencies.BackgroundColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOtherCurrencies.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvOtherCurrencies, "dgvOtherCurrencies");
            this.dgvOtherCurrencies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] 
            {
            this.otherCurrencyName,
            this.otherCurrencyRate,
            this.otherCurrencyAmount});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOtherCurrencies.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOtherCurrencies.EnableHeadersVisualStyles = false;
            this.dgvOtherCurrencies.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOtherCurrencies.MultiSelect = false;
            this.dgvOtherCurrencies.Name = "dgvOtherCurrencies";
            this.dgvOtherCurrencies.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOtherCurrencies.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOtherCurrencies.RowHeadersVisible = false;
            this.dgvOtherCurrencies.RowTemplate.Height = 30;
            this.dgvOtherCurrencies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // otherCurrencyName
            // 
            this.otherCurrencyName.DataPropertyName = "Name";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.otherCurrencyName.DefaultCellStyle = dataGridViewCellStyle5;
            this.otherCurrencyName.FillWeight = 124.2424F;
            resources.ApplyResources(this.otherCurrencyName, "otherCurrencyName");
            this.otherCurrencyName.Name = "otherCurrencyName";
            this.otherCurrencyName.ReadOnly = true;
            // 
            // otherCurrencyRate
            // 
            this.otherCurrencyRate.DataPropertyName = "Rate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.otherCurrencyRate.DefaultCellStyle = dataGridViewCellStyle6;
            this.otherCurrencyRate.FillWeight = 51.02814F;
            resources.ApplyResources(this.otherCurrencyRate, "otherCurrencyRate");
            this.otherCurrencyRate.Name = "otherCurrencyRate";
            this.otherCurrencyRate.ReadOnly = true;
            // 
            // otherCurrencyAmount
            // 
            this.otherCurrencyAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.otherCurrencyAmount.DefaultCellStyle = dataGridViewCellStyle7;
            this.otherCurrencyAmount.FillWeight = 102.0563F;
            resources.ApplyResources(this.otherCurrencyAmount, "otherCurrencyAmount");
            this.otherCurrencyAmount.Name = "otherCurrencyAmount";
            this.otherCurrencyAmount.ReadOnly = true;
            // 
            // currencyAmountTxt
            // 
            this.currencyAmountTxt.BackColor = System.Drawing.Color.GhostWhite;
            this.currencyAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currencyAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.currencyAmountTxt, "currencyAmountTxt");
            this.currencyAmountTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.currencyAmountTxt.Name = "currencyAmountTxt";
            this.currencyAmountTxt.PlaceHolderText = null;
            this.currencyAmountTxt.TabOnEnter = false;
            this.currencyAmountTxt.Validated = false;
            this.currencyAmountTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // CashForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.Name = "CashForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CashFormV2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherCurrencies)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ErrorProvider requiredFieldsErrorProvider;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric cashAmountTxt;
        private CustomLibrary.Controls.Custom.cLabel customLabel1;
        private CustomLibrary.Controls.Custom.cButton btnCash1;
        private CustomLibrary.Controls.Custom.cButton btnCashTotal;
        private CustomLibrary.Controls.Custom.cButton btnCash5;
        private CustomLibrary.Controls.Custom.cButton btnCash6;
        private CustomLibrary.Controls.Custom.cButton btnCash4;
        private CustomLibrary.Controls.Custom.cButton btnCash2;
        private CustomLibrary.Controls.Custom.cButton btnCash3;
        private CustomLibrary.Controls.Custom.cButton btnCashAmount;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private CustomLibrary.Controls.Custom.cTextBox currencyAmountTxt;
        private CustomLibrary.Controls.Custom.cLabel currencyTotalLbl;
        public CustomLibrary.Controls.Custom.cDataGridView dgvOtherCurrencies;
        private System.Windows.Forms.DataGridViewTextBoxColumn otherCurrencyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn otherCurrencyRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn otherCurrencyAmount;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard2;
        private System.Windows.Forms.FlowLayoutPanel currencyPanel;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cPrimaryButton cPrimaryButton1;
    }
}
