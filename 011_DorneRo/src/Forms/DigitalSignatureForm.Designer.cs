namespace DorneRo.Forms
{
    partial class DigitalSignatureForm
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
            this.signaturePictureBox = new System.Windows.Forms.PictureBox();
            this.noSignatureLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.signaturePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // signaturePictureBox
            // 
            this.signaturePictureBox.BackColor = System.Drawing.Color.White;
            this.signaturePictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.signaturePictureBox.Location = new System.Drawing.Point(12, 45);
            this.signaturePictureBox.Name = "signaturePictureBox";
            this.signaturePictureBox.Size = new System.Drawing.Size(476, 220);
            this.signaturePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.signaturePictureBox.TabStop = false;
            // 
            // noSignatureLbl
            // 
            this.noSignatureLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.noSignatureLbl.ForeColor = System.Drawing.Color.Gray;
            this.noSignatureLbl.Location = new System.Drawing.Point(12, 45);
            this.noSignatureLbl.Name = "noSignatureLbl";
            this.noSignatureLbl.Size = new System.Drawing.Size(476, 220);
            this.noSignatureLbl.Text = "La operación no tiene firma digital.";
            this.noSignatureLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(337, 275);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 0;
            this.acceptBtn.Text = "Aceptar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // DigitalSignatureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Controls.Add(this.signaturePictureBox);
            this.Controls.Add(this.noSignatureLbl);
            this.Controls.Add(this.acceptBtn);
            this.KeyPreview = true;
            this.Name = "DigitalSignatureForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.signaturePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox signaturePictureBox;
        private CustomLibrary.Controls.Custom.cLabel noSignatureLbl;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
    }
}
