namespace DorneRo.Forms
{
    partial class ChooseSellerForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseSellerForm));
            this.searchSellerBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.sellerCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.label1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.sellerNameTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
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
            // searchSellerBtn
            // 
            this.searchSellerBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchSellerBtn, "searchSellerBtn");
            this.searchSellerBtn.focusable = false;
            this.searchSellerBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.searchSellerBtn.Name = "searchSellerBtn";
            this.searchSellerBtn.UseVisualStyleBackColor = false;
            this.searchSellerBtn.Click += new System.EventHandler(this.SearchSellerBtn_Click);
            // 
            // sellerCodeTxt
            // 
            this.sellerCodeTxt.BackColor = System.Drawing.Color.White;
            this.sellerCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellerCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.sellerCodeTxt, "sellerCodeTxt");
            this.sellerCodeTxt.Name = "sellerCodeTxt";
            this.sellerCodeTxt.TabOnEnter = false;
            this.sellerCodeTxt.Validated = false;
            this.sellerCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Name = "label1";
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
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // sellerNameTxt
            // 
            this.sellerNameTxt.BackColor = System.Drawing.Color.White;
            this.sellerNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellerNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.sellerNameTxt, "sellerNameTxt");
            this.sellerNameTxt.Name = "sellerNameTxt";
            this.sellerNameTxt.TabOnEnter = false;
            this.sellerNameTxt.Validated = false;
            this.sellerNameTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel1.Name = "cLabel1";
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
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = false;
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel2.Name = "cLabel2";
            // 
            // ChooseSellerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.searchProgressbar);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.sellerNameTxt);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.searchSellerBtn);
            this.Controls.Add(this.sellerCodeTxt);
            this.Controls.Add(this.label1);
            this.Name = "ChooseSellerForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.sellerCodeTxt, 0);
            this.Controls.SetChildIndex(this.searchSellerBtn, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.sellerNameTxt, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.searchProgressbar, 0);
            this.Controls.SetChildIndex(this.ucNumericKeyBoard1, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cSecundaryButton searchSellerBtn;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard sellerCodeTxt;
        private CustomLibrary.Controls.Custom.cLabel label1;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard sellerNameTxt;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
    }
}
