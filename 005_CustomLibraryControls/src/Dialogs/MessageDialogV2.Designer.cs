using CustomLibrary.Controls.Custom;

namespace CustomLibrary.Controls.Dialogs
{
    partial class MessageDialogV2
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialogV2));
            this.panelMessage = new System.Windows.Forms.Panel();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.iconoPictureBox = new System.Windows.Forms.PictureBox();
            this.labelTittle = new System.Windows.Forms.Label();
            this.panelMessage.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMessage
            // 
            this.panelMessage.BackColor = System.Drawing.Color.White;
            this.panelMessage.Controls.Add(this.txtMessage);
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Name = "panelMessage";
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.Transparent;
            this.topPanel.Controls.Add(this.iconoPictureBox);
            this.topPanel.Controls.Add(this.labelTittle);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // iconoPictureBox
            // 
            resources.ApplyResources(this.iconoPictureBox, "iconoPictureBox");
            this.iconoPictureBox.Name = "iconoPictureBox";
            this.iconoPictureBox.TabStop = false;
            // 
            // labelTittle
            // 
            resources.ApplyResources(this.labelTittle, "labelTittle");
            this.labelTittle.ForeColor = System.Drawing.Color.DimGray;
            this.labelTittle.Name = "labelTittle";
            // 
            // MessageDialogV2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MessageDialogV2";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageDialogV2_KeyDown);
            this.panelMessage.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox iconoPictureBox;
        private System.Windows.Forms.Label labelTittle;
    }
}
