namespace CustomLibrary.Controls.Dialogs
{
    partial class MessageDialogV1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageDialogV1));
            this.labelTittle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtMessage = new System.Windows.Forms.RichTextBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.iconoPictureBox = new System.Windows.Forms.PictureBox();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).BeginInit();
            this.panelMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTittle
            // 
            resources.ApplyResources(this.labelTittle, "labelTittle");
            this.labelTittle.ForeColor = System.Drawing.Color.White;
            this.labelTittle.Name = "labelTittle";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            this.btnOk.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.TabStop = false;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            this.btnOk.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BtnOk_KeyDown);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.White;
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtMessage, "txtMessage");
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(142)))), ((int)(((byte)(60)))));
            this.topPanel.Controls.Add(this.iconoPictureBox);
            this.topPanel.Controls.Add(this.labelTittle);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // iconoPictureBox
            // 
            this.iconoPictureBox.Image = global::CustomLibrary.Properties.Resources.ic_succes_white_96;
            resources.ApplyResources(this.iconoPictureBox, "iconoPictureBox");
            this.iconoPictureBox.Name = "iconoPictureBox";
            this.iconoPictureBox.TabStop = false;
            // 
            // panelMessage
            // 
            this.panelMessage.BackColor = System.Drawing.Color.White;
            this.panelMessage.Controls.Add(this.txtMessage);
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Name = "panelMessage";
            // 
            // MessageDialogV1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MessageDialogV1";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageDialogV1_KeyDown);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).EndInit();
            this.panelMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label labelTittle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.RichTextBox txtMessage;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox iconoPictureBox;
        private System.Windows.Forms.Panel panelMessage;
    }
}
