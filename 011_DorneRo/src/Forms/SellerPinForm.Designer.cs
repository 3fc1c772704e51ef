namespace DorneRo.Forms
{
    partial class SellerPinForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellerPinForm));
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.sellerPasswordTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.closeBtn = new CustomLibrary.Controls.Custom.cButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(53)))), ((int)(((byte)(147)))));
            this.acceptBtn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Fun_Click);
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
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.White;
            this.cLabel2.Name = "cLabel2";
            // 
            // sellerPasswordTxt
            // 
            this.sellerPasswordTxt.BackColor = System.Drawing.Color.GhostWhite;
            this.sellerPasswordTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellerPasswordTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.sellerPasswordTxt, "sellerPasswordTxt");
            this.sellerPasswordTxt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.sellerPasswordTxt.Name = "sellerPasswordTxt";
            this.sellerPasswordTxt.TabOnEnter = false;
            this.sellerPasswordTxt.Validated = false;
            this.sellerPasswordTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(53)))), ((int)(((byte)(147)))));
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(53)))), ((int)(((byte)(147)))));
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(53)))), ((int)(((byte)(147)))));
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DorneRo.Properties.Resources.ic_pass_white_96;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.BackColor = System.Drawing.Color.Transparent;
            this.closeBtn.BackgroundImage = global::DorneRo.Properties.Resources.ic_cancel_961;
            this.closeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.closeBtn.FlatAppearance.BorderSize = 0;
            this.closeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.closeBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.White;
            this.cLabel1.Name = "cLabel1";
            // 
            // SellerPinForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.closeBtn);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.sellerPasswordTxt);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.searchProgressbar);
            this.Controls.Add(this.acceptBtn);
            this.Name = "SellerPinForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard sellerPasswordTxt;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLibrary.Controls.Custom.cButton closeBtn;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
    }
}
