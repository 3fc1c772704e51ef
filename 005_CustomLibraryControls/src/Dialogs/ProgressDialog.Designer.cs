using CustomLibrary.Controls.Custom;
using CircularProgressBar;
namespace CustomLibrary.Controls.Dialogs
{
    partial class ProgressDialog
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

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.cPanel2 = new cPanel();
            this.messageLabel = new cLabel();
            this.loginProgressbar = new CircularProgressBar.CircularProgressBar();
            this.cPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cPanel2
            // 
            this.cPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cPanel2.BackColor = System.Drawing.Color.White;
            this.cPanel2.Controls.Add(this.loginProgressbar);
            this.cPanel2.Controls.Add(this.messageLabel);
            this.cPanel2.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cPanel2.Location = new System.Drawing.Point(12, 12);
            this.cPanel2.Name = "cPanel2";
            this.cPanel2.Size = new System.Drawing.Size(394, 200);
            this.cPanel2.TabIndex = 125;
            this.cPanel2.Validar = false;
            // 
            // messageLabel
            // 
            this.messageLabel.Font = new System.Drawing.Font("Roboto", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.messageLabel.Location = new System.Drawing.Point(3, 140);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(388, 60);
            this.messageLabel.TabIndex = 124;
            this.messageLabel.Text = "Por favor espere...";
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loginProgressbar
            // 
            this.loginProgressbar.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.Liner;
            this.loginProgressbar.AnimationSpeed = 500;
            this.loginProgressbar.BackColor = System.Drawing.Color.Transparent;
            this.loginProgressbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold);
            this.loginProgressbar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.loginProgressbar.InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.loginProgressbar.InnerMargin = 2;
            this.loginProgressbar.InnerWidth = -1;
            this.loginProgressbar.Location = new System.Drawing.Point(145, 37);
            this.loginProgressbar.MarqueeAnimationSpeed = 2000;
            this.loginProgressbar.Name = "loginProgressbar";
            this.loginProgressbar.OuterColor = System.Drawing.Color.Gray;
            this.loginProgressbar.OuterMargin = -25;
            this.loginProgressbar.OuterWidth = 26;
            this.loginProgressbar.ProgressColor = System.Drawing.Color.RoyalBlue;
            this.loginProgressbar.ProgressWidth = 25;
            this.loginProgressbar.SecondaryFont = new System.Drawing.Font("Microsoft Sans Serif", 36F);
            this.loginProgressbar.Size = new System.Drawing.Size(100, 100);
            this.loginProgressbar.StartAngle = 270;
            this.loginProgressbar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.loginProgressbar.SubscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.loginProgressbar.SubscriptMargin = new System.Windows.Forms.Padding(10, -35, 0, 0);
            this.loginProgressbar.SubscriptText = ".23";
            this.loginProgressbar.SuperscriptColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
            this.loginProgressbar.SuperscriptMargin = new System.Windows.Forms.Padding(10, 35, 0, 0);
            this.loginProgressbar.SuperscriptText = "°C";
            this.loginProgressbar.TabIndex = 125;
            this.loginProgressbar.TextMargin = new System.Windows.Forms.Padding(8, 8, 0, 0);
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(418, 224);
            this.Controls.Add(this.cPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressDialog";
            this.TransparencyKey = System.Drawing.SystemColors.AppWorkspace;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.cPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private cPanel cPanel2;
        private cLabel messageLabel;
        private CircularProgressBar.CircularProgressBar loginProgressbar;
    }
}
