namespace DorneRo.Forms
{
    partial class LayawayForm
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
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.customerLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.customerCodeTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.searchCustomerBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.customerNameTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.phoneLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.phoneTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.addressLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.addressTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.depositLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.depositTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.notesLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.noteOneTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.noteTwoTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // amountLbl
            // 
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.amountLbl.ForeColor = System.Drawing.Color.Green;
            this.amountLbl.Location = new System.Drawing.Point(12, 42);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Size = new System.Drawing.Size(622, 30);
            this.amountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // customerLbl
            // 
            this.customerLbl.AutoSize = true;
            this.customerLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.customerLbl.Location = new System.Drawing.Point(12, 78);
            this.customerLbl.Name = "customerLbl";
            this.customerLbl.Text = "Cliente";
            // 
            // customerCodeTxt
            // 
            this.customerCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerCodeTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.customerCodeTxt.Location = new System.Drawing.Point(16, 102);
            this.customerCodeTxt.Name = "customerCodeTxt";
            this.customerCodeTxt.ReadOnly = true;
            this.customerCodeTxt.Size = new System.Drawing.Size(120, 29);
            this.customerCodeTxt.TabStop = false;
            // 
            // searchCustomerBtn
            // 
            this.searchCustomerBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.searchCustomerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchCustomerBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.searchCustomerBtn.ForeColor = System.Drawing.Color.White;
            this.searchCustomerBtn.Location = new System.Drawing.Point(534, 100);
            this.searchCustomerBtn.Name = "searchCustomerBtn";
            this.searchCustomerBtn.Size = new System.Drawing.Size(100, 33);
            this.searchCustomerBtn.TabIndex = 1;
            this.searchCustomerBtn.Text = "Buscar";
            this.searchCustomerBtn.UseVisualStyleBackColor = false;
            this.searchCustomerBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // customerNameTxt
            // 
            this.customerNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.customerNameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.customerNameTxt.Location = new System.Drawing.Point(142, 102);
            this.customerNameTxt.MaxLength = 60;
            this.customerNameTxt.Name = "customerNameTxt";
            this.customerNameTxt.Size = new System.Drawing.Size(386, 29);
            this.customerNameTxt.TabIndex = 0;
            // 
            // phoneLbl
            // 
            this.phoneLbl.AutoSize = true;
            this.phoneLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.phoneLbl.Location = new System.Drawing.Point(12, 140);
            this.phoneLbl.Name = "phoneLbl";
            this.phoneLbl.Text = "Teléfono";
            // 
            // phoneTxt
            // 
            this.phoneTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.phoneTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.phoneTxt.Location = new System.Drawing.Point(16, 164);
            this.phoneTxt.MaxLength = 20;
            this.phoneTxt.Name = "phoneTxt";
            this.phoneTxt.Size = new System.Drawing.Size(200, 29);
            this.phoneTxt.TabIndex = 2;
            // 
            // addressLbl
            // 
            this.addressLbl.AutoSize = true;
            this.addressLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.addressLbl.Location = new System.Drawing.Point(222, 140);
            this.addressLbl.Name = "addressLbl";
            this.addressLbl.Text = "Dirección";
            // 
            // addressTxt
            // 
            this.addressTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addressTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.addressTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.addressTxt.Location = new System.Drawing.Point(226, 164);
            this.addressTxt.MaxLength = 100;
            this.addressTxt.Name = "addressTxt";
            this.addressTxt.Size = new System.Drawing.Size(408, 29);
            this.addressTxt.TabIndex = 3;
            // 
            // depositLbl
            // 
            this.depositLbl.AutoSize = true;
            this.depositLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.depositLbl.Location = new System.Drawing.Point(12, 202);
            this.depositLbl.Name = "depositLbl";
            this.depositLbl.Text = "Abono en efectivo";
            // 
            // depositTxt
            // 
            this.depositTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.depositTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.depositTxt.Location = new System.Drawing.Point(16, 226);
            this.depositTxt.Name = "depositTxt";
            this.depositTxt.Size = new System.Drawing.Size(200, 35);
            this.depositTxt.TabIndex = 4;
            this.depositTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.depositTxt.UseDecimal = true;
            // 
            // notesLbl
            // 
            this.notesLbl.AutoSize = true;
            this.notesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.notesLbl.Location = new System.Drawing.Point(222, 202);
            this.notesLbl.Name = "notesLbl";
            this.notesLbl.Text = "Notas";
            // 
            // noteOneTxt
            // 
            this.noteOneTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.noteOneTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.noteOneTxt.Location = new System.Drawing.Point(226, 226);
            this.noteOneTxt.MaxLength = 60;
            this.noteOneTxt.Name = "noteOneTxt";
            this.noteOneTxt.Size = new System.Drawing.Size(408, 26);
            this.noteOneTxt.TabIndex = 5;
            // 
            // noteTwoTxt
            // 
            this.noteTwoTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.noteTwoTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.noteTwoTxt.Location = new System.Drawing.Point(226, 258);
            this.noteTwoTxt.MaxLength = 60;
            this.noteTwoTxt.Name = "noteTwoTxt";
            this.noteTwoTxt.Size = new System.Drawing.Size(408, 26);
            this.noteTwoTxt.TabIndex = 6;
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 300);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 7;
            this.acceptBtn.Text = "Apartar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(483, 300);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 8;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // LayawayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 365);
            this.Controls.Add(this.amountLbl);
            this.Controls.Add(this.customerLbl);
            this.Controls.Add(this.customerCodeTxt);
            this.Controls.Add(this.searchCustomerBtn);
            this.Controls.Add(this.customerNameTxt);
            this.Controls.Add(this.phoneLbl);
            this.Controls.Add(this.phoneTxt);
            this.Controls.Add(this.addressLbl);
            this.Controls.Add(this.addressTxt);
            this.Controls.Add(this.depositLbl);
            this.Controls.Add(this.depositTxt);
            this.Controls.Add(this.notesLbl);
            this.Controls.Add(this.noteOneTxt);
            this.Controls.Add(this.noteTwoTxt);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "LayawayForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LayawayForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cLabel customerLbl;
        private CustomLibrary.Controls.Custom.cTextBox customerCodeTxt;
        private CustomLibrary.Controls.Custom.cPrimaryButton searchCustomerBtn;
        private CustomLibrary.Controls.Custom.cTextBox customerNameTxt;
        private CustomLibrary.Controls.Custom.cLabel phoneLbl;
        private CustomLibrary.Controls.Custom.cTextBox phoneTxt;
        private CustomLibrary.Controls.Custom.cLabel addressLbl;
        private CustomLibrary.Controls.Custom.cTextBox addressTxt;
        private CustomLibrary.Controls.Custom.cLabel depositLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric depositTxt;
        private CustomLibrary.Controls.Custom.cLabel notesLbl;
        private CustomLibrary.Controls.Custom.cTextBox noteOneTxt;
        private CustomLibrary.Controls.Custom.cTextBox noteTwoTxt;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
