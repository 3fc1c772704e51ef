namespace DorneRo.Forms
{
    partial class KeyboardForm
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
            this.ucLettersKeyBoard1 = new CustomLibrary.Controls.User.ucLettersKeyBoard();
            this.SuspendLayout();
            // 
            // ucLettersKeyBoard1
            // 
            this.ucLettersKeyBoard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLettersKeyBoard1.Name = "ucLettersKeyBoard1";
            this.ucLettersKeyBoard1.TabStop = false;
            // 
            // KeyboardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(600, 277);
            this.Controls.Add(this.ucLettersKeyBoard1);
            this.Name = "KeyboardForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.User.ucLettersKeyBoard ucLettersKeyBoard1;
    }
}
