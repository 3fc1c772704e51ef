namespace DorneRo.Dialogos
{
    partial class ChequeForm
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
            this.pendingAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.chequeNumberLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.chequeNumberTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.bankLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.bankDropDown = new CustomLibrary.Controls.Custom.cComboBox();
            this.referenceLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.referenceTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // pendingAmountLbl
            // 
            this.pendingAmountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.pendingAmountLbl.ForeColor = System.Drawing.Color.Green;
            this.pendingAmountLbl.Location = new System.Drawing.Point(12, 40);
            this.pendingAmountLbl.Name = "pendingAmountLbl";
            this.pendingAmountLbl.Size = new System.Drawing.Size(622, 33);
            this.pendingAmountLbl.Text = "$0.00";
            this.pendingAmountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amountLbl
            // 
            this.amountLbl.AutoSize = true;
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.amountLbl.Location = new System.Drawing.Point(12, 80);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Text = "Monto del cheque";
            // 
            // amountTxt
            // 
            this.amountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amountTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.amountTxt.Location = new System.Drawing.Point(16, 104);
            this.amountTxt.Name = "amountTxt";
            this.amountTxt.Size = new System.Drawing.Size(300, 35);
            this.amountTxt.TabIndex = 0;
            this.amountTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTxt.UseDecimal = true;
            // 
            // chequeNumberLbl
            // 
            this.chequeNumberLbl.AutoSize = true;
            this.chequeNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chequeNumberLbl.Location = new System.Drawing.Point(322, 80);
            this.chequeNumberLbl.Name = "chequeNumberLbl";
            this.chequeNumberLbl.Text = "Número de cheque";
            // 
            // chequeNumberTxt
            // 
            this.chequeNumberTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chequeNumberTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.chequeNumberTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.chequeNumberTxt.Location = new System.Drawing.Point(326, 104);
            this.chequeNumberTxt.MaxLength = 20;
            this.chequeNumberTxt.Name = "chequeNumberTxt";
            this.chequeNumberTxt.Size = new System.Drawing.Size(308, 35);
            this.chequeNumberTxt.TabIndex = 1;
            // 
            // bankLbl
            // 
            this.bankLbl.AutoSize = true;
            this.bankLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.bankLbl.Location = new System.Drawing.Point(322, 150);
            this.bankLbl.Name = "bankLbl";
            this.bankLbl.Text = "Banco";
            // 
            // bankDropDown
            // 
            this.bankDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bankDropDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.bankDropDown.Location = new System.Drawing.Point(326, 174);
            this.bankDropDown.Name = "bankDropDown";
            this.bankDropDown.Size = new System.Drawing.Size(308, 32);
            this.bankDropDown.TabIndex = 2;
            // 
            // referenceLbl
            // 
            this.referenceLbl.AutoSize = true;
            this.referenceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.referenceLbl.Location = new System.Drawing.Point(322, 220);
            this.referenceLbl.Name = "referenceLbl";
            this.referenceLbl.Text = "Referencia";
            // 
            // referenceTxt
            // 
            this.referenceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.referenceTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.referenceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.referenceTxt.Location = new System.Drawing.Point(326, 244);
            this.referenceTxt.MaxLength = 40;
            this.referenceTxt.Name = "referenceTxt";
            this.referenceTxt.Size = new System.Drawing.Size(308, 35);
            this.referenceTxt.TabIndex = 3;
            // 
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            this.ucNumericKeyBoard1.Location = new System.Drawing.Point(16, 150);
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.Size = new System.Drawing.Size(300, 300);
            this.ucNumericKeyBoard1.UseDecimal = true;
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 400);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 4;
            this.acceptBtn.Text = "Aceptar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(483, 400);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // ChequeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 468);
            this.Controls.Add(this.pendingAmountLbl);
            this.Controls.Add(this.amountLbl);
            this.Controls.Add(this.amountTxt);
            this.Controls.Add(this.chequeNumberLbl);
            this.Controls.Add(this.chequeNumberTxt);
            this.Controls.Add(this.bankLbl);
            this.Controls.Add(this.bankDropDown);
            this.Controls.Add(this.referenceLbl);
            this.Controls.Add(this.referenceTxt);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "ChequeForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ChequeForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric amountTxt;
        private CustomLibrary.Controls.Custom.cLabel chequeNumberLbl;
        private CustomLibrary.Controls.Custom.cTextBox chequeNumberTxt;
        private CustomLibrary.Controls.Custom.cLabel bankLbl;
        private CustomLibrary.Controls.Custom.cComboBox bankDropDown;
        private CustomLibrary.Controls.Custom.cLabel referenceLbl;
        private CustomLibrary.Controls.Custom.cTextBox referenceTxt;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
