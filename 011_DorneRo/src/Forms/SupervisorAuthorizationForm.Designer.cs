namespace DorneRo.Forms
{
    partial class SupervisorAuthorizationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupervisorAuthorizationForm));
            this.txtAuthorization = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnAuthorization = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTittleAction = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnClose = new CustomLibrary.Controls.Custom.cButton();
            this.ucNumericKeyBoard1 = new CustomLibrary.User.ucNumericKeyBoard();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAuthorization
            // 
            this.txtAuthorization.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtAuthorization, "txtAuthorization");
            this.txtAuthorization.Name = "txtAuthorization";
            this.txtAuthorization.ShortcutsEnabled = false;
            this.txtAuthorization.TabOnEnter = false;
            this.txtAuthorization.Validated = false;
            this.txtAuthorization.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtAuthorization_KeyDown);
            // 
            // btnAuthorization
            // 
            this.btnAuthorization.BackColor = System.Drawing.Color.FromArgb(0, 105, 92);
            this.btnAuthorization.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnAuthorization, "btnAuthorization");
            this.btnAuthorization.ForeColor = System.Drawing.Color.White;
            this.btnAuthorization.Name = "btnAuthorization";
            this.btnAuthorization.UseVisualStyleBackColor = false;
            this.btnAuthorization.Click += new System.EventHandler(this.SupervisorPassword);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.White;
            this.cLabel1.Name = "cLabel1";
            // 
            // lblTittleAction
            // 
            resources.ApplyResources(this.lblTittleAction, "lblTittleAction");
            this.lblTittleAction.ForeColor = System.Drawing.Color.White;
            this.lblTittleAction.Name = "lblTittleAction";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DorneRo.Properties.Resources.ic_pass_white_96;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DorneRo.Properties.Resources.ic_cancel_961;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(94, 53, 177);
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // ucNumericKeyBoard1
            // 
            this.ucNumericKeyBoard1.Button_Color = System.Drawing.Color.FromArgb(0, 105, 92);
            this.ucNumericKeyBoard1.Button_Color_BS = System.Drawing.Color.FromArgb(0, 105, 92);
            this.ucNumericKeyBoard1.Button_Color_Enter = System.Drawing.Color.FromArgb(0, 105, 92);
            this.ucNumericKeyBoard1.Button_FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucNumericKeyBoard1.Button_ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucNumericKeyBoard1, "ucNumericKeyBoard1");
            this.ucNumericKeyBoard1.Name = "ucNumericKeyBoard1";
            this.ucNumericKeyBoard1.UseDecimal = false;
            // 
            // SupervisorAuthorizationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 137, 123);
            this.Controls.Add(this.ucNumericKeyBoard1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lblTittleAction);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.btnAuthorization);
            this.Controls.Add(this.txtAuthorization);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "SupervisorAuthorizationForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtAuthorization;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAuthorization;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel lblTittleAction;
        private System.Windows.Forms.PictureBox pictureBox2;
        private CustomLibrary.Controls.Custom.cButton btnClose;
        private CustomLibrary.User.ucNumericKeyBoard ucNumericKeyBoard1;
    }
}
