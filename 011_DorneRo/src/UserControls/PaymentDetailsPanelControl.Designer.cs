using CustomLibrary.Controls.Custom;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentDetailsPanelControl
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentDetailsPanelControl));
            this.paymentDetailsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.paymentDetailsListPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.payWithPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.payWithLayout = new System.Windows.Forms.TableLayoutPanel();
            this.payWithBonusBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithChequeBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCashBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCardBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCreditBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithDocumentBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.paymentDetailsListFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.paymentDetailsBottomLayout = new System.Windows.Forms.TableLayoutPanel();
            this.totalAmountCard = new CustomLibrary.Controls.Custom.cPanel();
            this.totalAmountTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.totalAmountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.totalAmountTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.finalizePaymentBtn = new CustomLibrary.Controls.Custom.cButton();
            this.paymentDifferenceCard = new CustomLibrary.Controls.Custom.cPanel();
            this.differenceLayout = new System.Windows.Forms.TableLayoutPanel();
            this.paymentDifferenceLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.paymentDifferenceTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.payWithBtn = new CustomLibrary.Controls.Custom.cButton();
            this.paymentDetailsLayout.SuspendLayout();
            this.paymentDetailsListPanel.SuspendLayout();
            this.payWithPanel.SuspendLayout();
            this.payWithLayout.SuspendLayout();
            this.paymentDetailsBottomLayout.SuspendLayout();
            this.totalAmountCard.SuspendLayout();
            this.totalAmountTableLayout.SuspendLayout();
            this.paymentDifferenceCard.SuspendLayout();
            this.differenceLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // paymentDetailsLayout
            // 
            resources.ApplyResources(this.paymentDetailsLayout, "paymentDetailsLayout");
            this.paymentDetailsLayout.Controls.Add(this.paymentDetailsListPanel, 0, 0);
            this.paymentDetailsLayout.Controls.Add(this.paymentDetailsBottomLayout, 0, 1);
            this.paymentDetailsLayout.Name = "paymentDetailsLayout";
            // 
            // paymentDetailsListPanel
            // 
            this.paymentDetailsListPanel.Controls.Add(this.payWithPanel);
            this.paymentDetailsListPanel.Controls.Add(this.paymentDetailsListFlowLayout);
            resources.ApplyResources(this.paymentDetailsListPanel, "paymentDetailsListPanel");
            this.paymentDetailsListPanel.Name = "paymentDetailsListPanel";
            this.paymentDetailsListPanel.Validar = false;
            // 
            // payWithPanel
            // 
            this.payWithPanel.Controls.Add(this.payWithLayout);
            resources.ApplyResources(this.payWithPanel, "payWithPanel");
            this.payWithPanel.Name = "payWithPanel";
            this.payWithPanel.Validar = false;
            // 
            // payWithLayout
            // 
            resources.ApplyResources(this.payWithLayout, "payWithLayout");
            this.payWithLayout.Controls.Add(this.payWithBonusBtn, 1, 1);
            this.payWithLayout.Controls.Add(this.payWithChequeBtn, 0, 1);
            this.payWithLayout.Controls.Add(this.payWithCashBtn, 0, 0);
            this.payWithLayout.Controls.Add(this.payWithCardBtn, 1, 0);
            this.payWithLayout.Controls.Add(this.payWithCreditBtn, 1, 2);
            this.payWithLayout.Controls.Add(this.payWithDocumentBtn, 0, 2);
            this.payWithLayout.Name = "payWithLayout";
            // 
            // payWithBonusBtn
            // 
            this.payWithBonusBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithBonusBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithBonusBtn, "payWithBonusBtn");
            this.payWithBonusBtn.ForeColor = System.Drawing.Color.White;
            this.payWithBonusBtn.Name = "payWithBonusBtn";
            this.payWithBonusBtn.UseVisualStyleBackColor = false;
            // 
            // payWithChequeBtn
            // 
            this.payWithChequeBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithChequeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithChequeBtn, "payWithChequeBtn");
            this.payWithChequeBtn.ForeColor = System.Drawing.Color.White;
            this.payWithChequeBtn.Name = "payWithChequeBtn";
            this.payWithChequeBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCashBtn
            // 
            this.payWithCashBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.payWithCashBtn, "payWithCashBtn");
            this.payWithCashBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.payWithCashBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCashBtn.Name = "payWithCashBtn";
            this.payWithCashBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCardBtn
            // 
            this.payWithCardBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithCardBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithCardBtn, "payWithCardBtn");
            this.payWithCardBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCardBtn.Name = "payWithCardBtn";
            this.payWithCardBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCreditBtn
            // 
            this.payWithCreditBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithCreditBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithCreditBtn, "payWithCreditBtn");
            this.payWithCreditBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCreditBtn.Name = "payWithCreditBtn";
            this.payWithCreditBtn.UseVisualStyleBackColor = false;
            // 
            // payWithDocumentBtn
            // 
            this.payWithDocumentBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithDocumentBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithDocumentBtn, "payWithDocumentBtn");
            this.payWithDocumentBtn.ForeColor = System.Drawing.Color.White;
            this.payWithDocumentBtn.Name = "payWithDocumentBtn";
            this.payWithDocumentBtn.UseVisualStyleBackColor = false;
            // 
            // paymentDetailsListFlowLayout
            // 
            resources.ApplyResources(this.paymentDetailsListFlowLayout, "paymentDetailsListFlowLayout");
            this.paymentDetailsListFlowLayout.Name = "paymentDetailsListFlowLayout";
            // 
            // paymentDetailsBottomLayout
            // 
            resources.ApplyResources(this.paymentDetailsBottomLayout, "paymentDetailsBottomLayout");
            this.paymentDetailsBottomLayout.Controls.Add(this.totalAmountCard, 0, 1);
            this.paymentDetailsBottomLayout.Controls.Add(this.finalizePaymentBtn, 0, 3);
            this.paymentDetailsBottomLayout.Controls.Add(this.paymentDifferenceCard, 0, 2);
            this.paymentDetailsBottomLayout.Controls.Add(this.payWithBtn, 0, 0);
            this.paymentDetailsBottomLayout.Name = "paymentDetailsBottomLayout";
            // 
            // totalAmountCard
            // 
            this.totalAmountCard.Controls.Add(this.totalAmountTableLayout);
            resources.ApplyResources(this.totalAmountCard, "totalAmountCard");
            this.totalAmountCard.Name = "totalAmountCard";
            this.totalAmountCard.Validar = false;
            // 
            // totalAmountTableLayout
            // 
            resources.ApplyResources(this.totalAmountTableLayout, "totalAmountTableLayout");
            this.totalAmountTableLayout.Controls.Add(this.totalAmountLabel, 0, 0);
            this.totalAmountTableLayout.Controls.Add(this.totalAmountTxt, 1, 0);
            this.totalAmountTableLayout.Name = "totalAmountTableLayout";
            // 
            // totalAmountLabel
            // 
            resources.ApplyResources(this.totalAmountLabel, "totalAmountLabel");
            this.totalAmountLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.totalAmountLabel.Name = "totalAmountLabel";
            // 
            // totalAmountTxt
            // 
            resources.ApplyResources(this.totalAmountTxt, "totalAmountTxt");
            this.totalAmountTxt.ForeColor = System.Drawing.Color.ForestGreen;
            this.totalAmountTxt.Name = "totalAmountTxt";
            // 
            // finalizePaymentBtn
            // 
            this.finalizePaymentBtn.BackColor = System.Drawing.Color.FromArgb(0, 121, 107);
            resources.ApplyResources(this.finalizePaymentBtn, "finalizePaymentBtn");
            this.finalizePaymentBtn.FlatAppearance.BorderSize = 0;
            this.finalizePaymentBtn.ForeColor = System.Drawing.Color.White;
            this.finalizePaymentBtn.Name = "finalizePaymentBtn";
            this.finalizePaymentBtn.UseVisualStyleBackColor = false;
            // 
            // paymentDifferenceCard
            // 
            this.paymentDifferenceCard.Controls.Add(this.differenceLayout);
            resources.ApplyResources(this.paymentDifferenceCard, "paymentDifferenceCard");
            this.paymentDifferenceCard.Name = "paymentDifferenceCard";
            this.paymentDifferenceCard.Validar = false;
            // 
            // differenceLayout
            // 
            resources.ApplyResources(this.differenceLayout, "differenceLayout");
            this.differenceLayout.Controls.Add(this.paymentDifferenceLabel, 0, 0);
            this.differenceLayout.Controls.Add(this.paymentDifferenceTxt, 1, 0);
            this.differenceLayout.Name = "differenceLayout";
            // 
            // paymentDifferenceLabel
            // 
            resources.ApplyResources(this.paymentDifferenceLabel, "paymentDifferenceLabel");
            this.paymentDifferenceLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.paymentDifferenceLabel.Name = "paymentDifferenceLabel";
            // 
            // paymentDifferenceTxt
            // 
            resources.ApplyResources(this.paymentDifferenceTxt, "paymentDifferenceTxt");
            this.paymentDifferenceTxt.ForeColor = System.Drawing.Color.IndianRed;
            this.paymentDifferenceTxt.Name = "paymentDifferenceTxt";
            // 
            // payWithBtn
            // 
            this.payWithBtn.BackColor = System.Drawing.Color.FromArgb(120, 144, 156);
            resources.ApplyResources(this.payWithBtn, "payWithBtn");
            this.payWithBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.payWithBtn.FlatAppearance.BorderSize = 0;
            this.payWithBtn.ForeColor = System.Drawing.Color.White;
            this.payWithBtn.Name = "payWithBtn";
            this.payWithBtn.UseVisualStyleBackColor = false;
            // 
            // PaymentDetailsPanelControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.paymentDetailsLayout);
            this.Name = "PaymentDetailsPanelControl";
            this.paymentDetailsLayout.ResumeLayout(false);
            this.paymentDetailsListPanel.ResumeLayout(false);
            this.payWithPanel.ResumeLayout(false);
            this.payWithLayout.ResumeLayout(false);
            this.paymentDetailsBottomLayout.ResumeLayout(false);
            this.totalAmountCard.ResumeLayout(false);
            this.totalAmountTableLayout.ResumeLayout(false);
            this.totalAmountTableLayout.PerformLayout();
            this.paymentDifferenceCard.ResumeLayout(false);
            this.differenceLayout.ResumeLayout(false);
            this.differenceLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel paymentDetailsLayout;
        private cPanel paymentDetailsListPanel;
        private TableLayoutPanel payWithLayout;
        private System.Windows.Forms.TableLayoutPanel paymentDetailsBottomLayout;
        private cPanel paymentDifferenceCard;
        private TableLayoutPanel differenceLayout;

        public cLabel paymentDifferenceTxt;
        public FlowLayoutPanel paymentDetailsListFlowLayout;
        public cPanel payWithPanel;
        public cLabel paymentDifferenceLabel;
        public cPrimaryButton payWithBonusBtn;
        public cPrimaryButton payWithChequeBtn;
        public cPrimaryButton payWithCashBtn;
        public cPrimaryButton payWithCardBtn;
        public cPrimaryButton payWithDocumentBtn;
        public cPrimaryButton payWithCreditBtn;
        public cButton payWithBtn;
        public cButton finalizePaymentBtn;
        private cPanel totalAmountCard;
        private TableLayoutPanel totalAmountTableLayout;
        public cLabel totalAmountLabel;
        public cLabel totalAmountTxt;
    }
}
