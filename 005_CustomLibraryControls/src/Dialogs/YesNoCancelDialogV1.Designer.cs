namespace CustomLibrary.Controls.Dialogs
{
    partial class YesNoCancelDialogV1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YesNoCancelDialogV1));
            topPanel = new System.Windows.Forms.Panel();
            iconoPictureBox = new System.Windows.Forms.PictureBox();
            labelTittle = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            btnYes = new System.Windows.Forms.Button();
            labelMessage = new System.Windows.Forms.Label();
            btnNo = new System.Windows.Forms.Button();
            topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)iconoPictureBox).BeginInit();
            SuspendLayout();
            // 
            // topPanel
            // 
            topPanel.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            topPanel.Controls.Add(iconoPictureBox);
            topPanel.Controls.Add(labelTittle);
            resources.ApplyResources(topPanel, "topPanel");
            topPanel.Name = "topPanel";
            // 
            // iconoPictureBox
            // 
            iconoPictureBox.Image = Properties.Resources.ic_question_white_96;
            resources.ApplyResources(iconoPictureBox, "iconoPictureBox");
            iconoPictureBox.Name = "iconoPictureBox";
            iconoPictureBox.TabStop = false;
            // 
            // labelTittle
            // 
            resources.ApplyResources(labelTittle, "labelTittle");
            labelTittle.ForeColor = System.Drawing.Color.White;
            labelTittle.Name = "labelTittle";
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(176, 190, 197);
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(84, 110, 122);
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += Button_Click;
            // 
            // btnYes
            // 
            btnYes.BackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            btnYes.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(btnYes, "btnYes");
            btnYes.ForeColor = System.Drawing.Color.White;
            btnYes.Name = "btnYes";
            btnYes.UseVisualStyleBackColor = false;
            btnYes.Click += Button_Click;
            // 
            // labelMessage
            // 
            resources.ApplyResources(labelMessage, "labelMessage");
            labelMessage.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            labelMessage.Name = "labelMessage";
            // 
            // btnNo
            // 
            btnNo.BackColor = System.Drawing.Color.Transparent;
            btnNo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(239, 154, 154);
            resources.ApplyResources(btnNo, "btnNo");
            btnNo.ForeColor = System.Drawing.Color.FromArgb(229, 115, 115);
            btnNo.Name = "btnNo";
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Click += Button_Click;
            // 
            // YesNoCancelDialogV1
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.GhostWhite;
            Controls.Add(btnNo);
            Controls.Add(topPanel);
            Controls.Add(btnCancel);
            Controls.Add(btnYes);
            Controls.Add(labelMessage);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "YesNoCancelDialogV1";
            ShowInTaskbar = false;
            KeyDown += YesNoCancelDialogV1_KeyDown;
            topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)iconoPictureBox).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox iconoPictureBox;
        private System.Windows.Forms.Label labelTittle;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnNo;
    }
}
