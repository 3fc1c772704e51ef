namespace DorneRo.UserControls
{
    partial class OrderCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderCard));
            this.lblInvoiceCode = new CustomLibrary.Controls.Custom.cLabel();
            this.pbCustomer = new System.Windows.Forms.PictureBox();
            this.lblDate = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCustomer = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomer)).BeginInit();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInvoiceCode
            // 
            this.lblInvoiceCode.AutoEllipsis = true;
            resources.ApplyResources(this.lblInvoiceCode, "lblInvoiceCode");
            this.lblInvoiceCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceCode.Name = "lblInvoiceCode";
            // 
            // pbCustomer
            // 
            this.pbCustomer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbCustomer, "pbCustomer");
            this.pbCustomer.Name = "pbCustomer";
            this.pbCustomer.TabStop = false;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDate.Name = "lblDate";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoEllipsis = true;
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomer.Name = "lblCustomer";
            // 
            // lblAmount
            // 
            this.lblAmount.AutoEllipsis = true;
            resources.ApplyResources(this.lblAmount, "lblAmount");
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.lblAmount.Name = "lblAmount";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.lblInvoiceCode);
            this.baseGB.Controls.Add(this.pbCustomer);
            this.baseGB.Controls.Add(this.lblAmount);
            this.baseGB.Controls.Add(this.lblDate);
            this.baseGB.Controls.Add(this.lblCustomer);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // OrderCard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.DoubleBuffered = true;
            this.Name = "OrderCard";
            this.Load += new System.EventHandler(this.InvoiceCard_Load);
            this.Enter += new System.EventHandler(this.CustomerCard_Enter);
            this.Leave += new System.EventHandler(this.CustomerCard_Leave);
            this.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pbCustomer)).EndInit();
            this.baseGB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox baseGB;
        private System.Windows.Forms.PictureBox pbCustomer;
        private CustomLibrary.Controls.Custom.cLabel lblCustomer;
        private CustomLibrary.Controls.Custom.cLabel lblAmount;
        private CustomLibrary.Controls.Custom.cLabel lblDate;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceCode;
    }
}
