namespace DorneRo.UserControls
{
    partial class GiftCardItem
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.cLabel16 = new CustomLibrary.Controls.Custom.cLabel();
            this.removeBtn = new CustomLibrary.Controls.Custom.cButton();
            this.addresseeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.expirationDateLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.cLabel16);
            this.baseGB.Controls.Add(this.removeBtn);
            this.baseGB.Controls.Add(this.addresseeLbl);
            this.baseGB.Controls.Add(this.amountLbl);
            this.baseGB.Controls.Add(this.cLabel3);
            this.baseGB.Controls.Add(this.expirationDateLbl);
            this.baseGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseGB.Location = new System.Drawing.Point(0, 0);
            this.baseGB.Name = "baseGB";
            this.baseGB.Size = new System.Drawing.Size(368, 106);
            this.baseGB.TabIndex = 335;
            this.baseGB.TabStop = false;
            // 
            // cLabel16
            // 
            this.cLabel16.AutoSize = true;
            this.cLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel16.Location = new System.Drawing.Point(6, 16);
            this.cLabel16.Name = "cLabel16";
            this.cLabel16.Size = new System.Drawing.Size(73, 15);
            this.cLabel16.TabIndex = 329;
            this.cLabel16.Text = "Destinatario";
            this.cLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // removeBtn
            // 
            this.removeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeBtn.BackColor = System.Drawing.Color.Transparent;
            this.removeBtn.BackgroundImage = global::DorneRo.Properties.Resources.ic_trash_red_48;
            this.removeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.removeBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.removeBtn.FlatAppearance.BorderSize = 0;
            this.removeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.removeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.removeBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.removeBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeBtn.Location = new System.Drawing.Point(332, 19);
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.Size = new System.Drawing.Size(30, 32);
            this.removeBtn.TabIndex = 334;
            this.removeBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.removeBtn.UseVisualStyleBackColor = false;
            // 
            // addresseeLbl
            // 
            this.addresseeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.addresseeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.addresseeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addresseeLbl.Location = new System.Drawing.Point(22, 32);
            this.addresseeLbl.Name = "addresseeLbl";
            this.addresseeLbl.Size = new System.Drawing.Size(304, 20);
            this.addresseeLbl.TabIndex = 330;
            this.addresseeLbl.Text = "Nombre Destinatario";
            this.addresseeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // amountLbl
            // 
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.amountLbl.ForeColor = System.Drawing.Color.Green;
            this.amountLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.amountLbl.Location = new System.Drawing.Point(152, 70);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Size = new System.Drawing.Size(210, 24);
            this.amountLbl.TabIndex = 333;
            this.amountLbl.Text = "$0.00";
            this.amountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel3.Location = new System.Drawing.Point(6, 58);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(75, 15);
            this.cLabel3.TabIndex = 331;
            this.cLabel3.Text = "Vencimiento";
            this.cLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expirationDateLbl
            // 
            this.expirationDateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.expirationDateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expirationDateLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.expirationDateLbl.Location = new System.Drawing.Point(23, 74);
            this.expirationDateLbl.Name = "expirationDateLbl";
            this.expirationDateLbl.Size = new System.Drawing.Size(123, 16);
            this.expirationDateLbl.TabIndex = 332;
            this.expirationDateLbl.Text = "00 Mes 0000";
            this.expirationDateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GiftCardItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Margin = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.Name = "GiftCardItem";
            this.Size = new System.Drawing.Size(368, 106);
            this.Load += new System.EventHandler(this.GiftCard_Load);
            this.Enter += new System.EventHandler(this.GiftCard_Enter);
            this.Leave += new System.EventHandler(this.GiftCard_Leave);
            this.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox baseGB;
        private CustomLibrary.Controls.Custom.cButton removeBtn;
        private CustomLibrary.Controls.Custom.cLabel cLabel16;
        private CustomLibrary.Controls.Custom.cLabel addresseeLbl;
        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private CustomLibrary.Controls.Custom.cLabel expirationDateLbl;
    }
}
