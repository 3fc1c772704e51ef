using System.ComponentModel;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentDocumentRow
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        private int index;
        public Entities.POS.PaymentDocument paymentDocument;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentDocumentRow));
            this.btnDocumentRow = new CustomLibrary.Controls.Custom.cButton();
            this.lblDocumentDate = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDocumentNumber = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAmountToPay = new CustomLibrary.Controls.Custom.cLabel();
            this.documentTypeLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDocumentRow
            // 
            this.btnDocumentRow.BackColor = System.Drawing.Color.Transparent;
            this.btnDocumentRow.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDocumentRow, "btnDocumentRow");
            this.btnDocumentRow.Name = "btnDocumentRow";
            this.btnDocumentRow.UseVisualStyleBackColor = false;
            // 
            // lblDocumentDate
            // 
            resources.ApplyResources(this.lblDocumentDate, "lblDocumentDate");
            this.lblDocumentDate.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDocumentDate.Name = "lblDocumentDate";
            // 
            // lblDocumentNumber
            // 
            resources.ApplyResources(this.lblDocumentNumber, "lblDocumentNumber");
            this.lblDocumentNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            // 
            // lblAmountToPay
            // 
            resources.ApplyResources(this.lblAmountToPay, "lblAmountToPay");
            this.lblAmountToPay.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblAmountToPay.Name = "lblAmountToPay";
            // 
            // documentTypeLabel
            // 
            resources.ApplyResources(this.documentTypeLabel, "documentTypeLabel");
            this.documentTypeLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.documentTypeLabel.Name = "documentTypeLabel";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.btnDocumentRow);
            this.baseGB.Controls.Add(this.documentTypeLabel);
            this.baseGB.Controls.Add(this.lblAmountToPay);
            this.baseGB.Controls.Add(this.lblDocumentDate);
            this.baseGB.Controls.Add(this.lblDocumentNumber);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // PaymentDocumentRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentDocumentRow";
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public CustomLibrary.Controls.Custom.cButton btnDocumentRow;
        private CustomLibrary.Controls.Custom.cLabel lblDocumentDate;
        private CustomLibrary.Controls.Custom.cLabel lblDocumentNumber;
        private CustomLibrary.Controls.Custom.cLabel lblAmountToPay;
        private CustomLibrary.Controls.Custom.cLabel documentTypeLabel;
        private GroupBox baseGB;
    }
}
