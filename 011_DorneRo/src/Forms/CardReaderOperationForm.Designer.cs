namespace DorneRo.Forms {
    partial class CardReaderOperationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardReaderOperationForm));
            this.btnCancel = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lblProvider = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.providerTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.supplierCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.printFormatCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.IndianRed;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.Fun_Click);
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
            // lblProvider
            // 
            resources.ApplyResources(this.lblProvider, "lblProvider");
            this.lblProvider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProvider.Name = "lblProvider";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel1.Name = "cLabel1";
            // 
            // providerTxt
            // 
            resources.ApplyResources(this.providerTxt, "providerTxt");
            this.providerTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.providerTxt.Name = "providerTxt";
            // 
            // supplierCb
            // 
            this.supplierCb.BackColor = System.Drawing.Color.White;
            this.supplierCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.supplierCb, "supplierCb");
            this.supplierCb.FormattingEnabled = true;
            this.supplierCb.Name = "supplierCb";
            this.supplierCb.TabOnEnter = false;
            this.supplierCb.Validated = false;
            // 
            // printFormatCb
            // 
            this.printFormatCb.BackColor = System.Drawing.Color.White;
            this.printFormatCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.printFormatCb, "printFormatCb");
            this.printFormatCb.FormattingEnabled = true;
            this.printFormatCb.Name = "printFormatCb";
            this.printFormatCb.TabOnEnter = false;
            this.printFormatCb.Validated = false;
            // 
            // CardReaderOperationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.printFormatCb);
            this.Controls.Add(this.supplierCb);
            this.Controls.Add(this.providerTxt);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.lblProvider);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.Name = "CardReaderOperationForm";
            this.Load += new System.EventHandler(this.CardReaderOperationForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.lblProvider, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.providerTxt, 0);
            this.Controls.SetChildIndex(this.supplierCb, 0);
            this.Controls.SetChildIndex(this.printFormatCb, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cSecundaryButton btnCancel;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private CustomLibrary.Controls.Custom.cLabel lblProvider;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel providerTxt;
        private CustomLibrary.Controls.Custom.cComboBox supplierCb;
        private CustomLibrary.Controls.Custom.cComboBox printFormatCb;
    }
}
