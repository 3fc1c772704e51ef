namespace CustomLibrary.Controls.Dialogs
{
    partial class SmallMessageDialogV1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallMessageDialogV1));
            this.topPanel = new System.Windows.Forms.Panel();
            this.iconoPictureBox = new System.Windows.Forms.PictureBox();
            this.labelTittle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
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
            this.labelTittle.ForeColor = System.Drawing.Color.White;
            this.labelTittle.Name = "labelTittle";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(96, 125, 139);
            this.btnOk.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labelMessage
            // 
            resources.ApplyResources(this.labelMessage, "labelMessage");
            this.labelMessage.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.labelMessage.Name = "labelMessage";
            // 
            // SmallMessageDialogV1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "SmallMessageDialogV1";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SmallMessageDialogV1_KeyDown);
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.iconoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox iconoPictureBox;
        private System.Windows.Forms.Label labelTittle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label labelMessage;
    }
}
