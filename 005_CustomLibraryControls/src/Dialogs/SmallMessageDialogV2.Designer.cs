namespace CustomLibrary.Controls.Dialogs
{
    partial class SmallMessageDialogV2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallMessageDialogV2));
            btnOk = new System.Windows.Forms.Button();
            iconoPictureBox = new System.Windows.Forms.PictureBox();
            labelTittle = new System.Windows.Forms.Label();
            labelMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)iconoPictureBox).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            btnOk.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.Name = "btnOk";
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // iconoPictureBox
            // 
            resources.ApplyResources(iconoPictureBox, "iconoPictureBox");
            iconoPictureBox.Name = "iconoPictureBox";
            iconoPictureBox.TabStop = false;
            // 
            // labelTittle
            // 
            resources.ApplyResources(labelTittle, "labelTittle");
            labelTittle.ForeColor = System.Drawing.Color.DimGray;
            labelTittle.Name = "labelTittle";
            // 
            // labelMessage
            // 
            resources.ApplyResources(labelMessage, "labelMessage");
            labelMessage.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            labelMessage.Name = "labelMessage";
            // 
            // SmallMessageDialogV2
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.GhostWhite;
            Controls.Add(labelMessage);
            Controls.Add(btnOk);
            Controls.Add(iconoPictureBox);
            Controls.Add(labelTittle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "SmallMessageDialogV2";
            ShowInTaskbar = false;
            KeyDown += SmallMessageDialogV2_KeyDown;
            ((System.ComponentModel.ISupportInitialize)iconoPictureBox).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox iconoPictureBox;
        private System.Windows.Forms.Label labelTittle;
        private System.Windows.Forms.Label labelMessage;
    }
}
