namespace DorneRo.Forms
{
    partial class BonusForm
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
            this.pendingAmountLbl.Size = new System.Drawing.Size(308, 33);
            this.pendingAmountLbl.Text = "$0.00";
            this.pendingAmountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amountLbl
            // 
            this.amountLbl.AutoSize = true;
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.amountLbl.Location = new System.Drawing.Point(12, 80);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Text = "Monto del bono";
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
            this.acceptBtn.Location = new System.Drawing.Point(16, 460);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(145, 50);
            this.acceptBtn.TabIndex = 1;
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
            this.cancelBtn.Location = new System.Drawing.Point(171, 460);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(145, 50);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // BonusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(332, 526);
            this.Controls.Add(this.pendingAmountLbl);
            this.Controls.Add(this.amountLbl);
            this.Controls.Add(this.amountTxt);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "BonusForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.BonusForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric amountTxt;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
