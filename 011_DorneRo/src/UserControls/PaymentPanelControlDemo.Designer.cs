namespace DorneRo.UserControls
{
    partial class PaymentPanelControlDemo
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentPanelControlDemo));
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.paymentDetailsListPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.payWithPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.paymentDetailsListFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tlpCancelAndFinalize = new System.Windows.Forms.TableLayoutPanel();
            this.shadowPanelDifference = new CustomLibrary.Controls.Custom.cPanel();
            this.tlpDifferenceAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lblDifference = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDifferenceAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.shadowPanelTotal = new CustomLibrary.Controls.Custom.cPanel();
            this.tlpTotalAmount = new System.Windows.Forms.TableLayoutPanel();
            this.lblPayments = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPaymentsAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.payWithBtn = new CustomLibrary.Controls.Custom.cButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bankTransferBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithLayawayBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithChequeBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCashBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCardBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithCreditBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.payWithDocumentBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnCancelPayment = new CustomLibrary.Controls.Custom.cButton();
            this.finalizePaymentBtn = new CustomLibrary.Controls.Custom.cButton();
            this.tlpBase.SuspendLayout();
            this.paymentDetailsListPanel.SuspendLayout();
            this.payWithPanel.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.tlpBottom.SuspendLayout();
            this.tlpCancelAndFinalize.SuspendLayout();
            this.shadowPanelDifference.SuspendLayout();
            this.tlpDifferenceAmount.SuspendLayout();
            this.shadowPanelTotal.SuspendLayout();
            this.tlpTotalAmount.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpBase
            // 
            resources.ApplyResources(this.tlpBase, "tlpBase");
            this.tlpBase.Controls.Add(this.paymentDetailsListPanel, 0, 0);
            this.tlpBase.Controls.Add(this.tlpBottom, 0, 1);
            this.tlpBase.Name = "tlpBase";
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
            this.payWithPanel.Controls.Add(this.tlpTop);
            resources.ApplyResources(this.payWithPanel, "payWithPanel");
            this.payWithPanel.Name = "payWithPanel";
            this.payWithPanel.Validar = false;
            // 
            // tlpTop
            // 
            resources.ApplyResources(this.tlpTop, "tlpTop");
            this.tlpTop.Controls.Add(this.bankTransferBtn, 0, 3);
            this.tlpTop.Controls.Add(this.payWithLayawayBtn, 1, 1);
            this.tlpTop.Controls.Add(this.payWithChequeBtn, 0, 1);
            this.tlpTop.Controls.Add(this.payWithCashBtn, 0, 0);
            this.tlpTop.Controls.Add(this.payWithCardBtn, 1, 0);
            this.tlpTop.Controls.Add(this.payWithCreditBtn, 1, 2);
            this.tlpTop.Controls.Add(this.payWithDocumentBtn, 0, 2);
            this.tlpTop.Name = "tlpTop";
            // 
            // paymentDetailsListFlowLayout
            // 
            resources.ApplyResources(this.paymentDetailsListFlowLayout, "paymentDetailsListFlowLayout");
            this.paymentDetailsListFlowLayout.Name = "paymentDetailsListFlowLayout";
            // 
            // tlpBottom
            // 
            resources.ApplyResources(this.tlpBottom, "tlpBottom");
            this.tlpBottom.Controls.Add(this.tlpCancelAndFinalize, 0, 3);
            this.tlpBottom.Controls.Add(this.shadowPanelDifference, 0, 2);
            this.tlpBottom.Controls.Add(this.shadowPanelTotal, 0, 1);
            this.tlpBottom.Controls.Add(this.payWithBtn, 0, 0);
            this.tlpBottom.Name = "tlpBottom";
            // 
            // tlpCancelAndFinalize
            // 
            resources.ApplyResources(this.tlpCancelAndFinalize, "tlpCancelAndFinalize");
            this.tlpCancelAndFinalize.Controls.Add(this.btnCancelPayment, 0, 0);
            this.tlpCancelAndFinalize.Controls.Add(this.finalizePaymentBtn, 1, 0);
            this.tlpCancelAndFinalize.Name = "tlpCancelAndFinalize";
            // 
            // shadowPanelDifference
            // 
            this.shadowPanelDifference.BackColor = System.Drawing.Color.Transparent;
            this.shadowPanelDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shadowPanelDifference.Controls.Add(this.tlpDifferenceAmount);
            resources.ApplyResources(this.shadowPanelDifference, "shadowPanelDifference");
            this.shadowPanelDifference.Name = "shadowPanelDifference";
            this.shadowPanelDifference.Validar = false;
            // 
            // tlpDifferenceAmount
            // 
            resources.ApplyResources(this.tlpDifferenceAmount, "tlpDifferenceAmount");
            this.tlpDifferenceAmount.Controls.Add(this.lblDifference, 0, 0);
            this.tlpDifferenceAmount.Controls.Add(this.lblDifferenceAmount, 1, 0);
            this.tlpDifferenceAmount.Name = "tlpDifferenceAmount";
            // 
            // lblDifference
            // 
            resources.ApplyResources(this.lblDifference, "lblDifference");
            this.lblDifference.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDifference.Name = "lblDifference";
            // 
            // lblDifferenceAmount
            // 
            resources.ApplyResources(this.lblDifferenceAmount, "lblDifferenceAmount");
            this.lblDifferenceAmount.ForeColor = System.Drawing.Color.IndianRed;
            this.lblDifferenceAmount.Name = "lblDifferenceAmount";
            // 
            // shadowPanelTotal
            // 
            this.shadowPanelTotal.BackColor = System.Drawing.Color.Transparent;
            this.shadowPanelTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shadowPanelTotal.Controls.Add(this.tlpTotalAmount);
            resources.ApplyResources(this.shadowPanelTotal, "shadowPanelTotal");
            this.shadowPanelTotal.Name = "shadowPanelTotal";
            this.shadowPanelTotal.Validar = false;
            // 
            // tlpTotalAmount
            // 
            resources.ApplyResources(this.tlpTotalAmount, "tlpTotalAmount");
            this.tlpTotalAmount.Controls.Add(this.lblPayments, 0, 0);
            this.tlpTotalAmount.Controls.Add(this.lblPaymentsAmount, 1, 0);
            this.tlpTotalAmount.Name = "tlpTotalAmount";
            // 
            // lblPayments
            // 
            resources.ApplyResources(this.lblPayments, "lblPayments");
            this.lblPayments.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPayments.Name = "lblPayments";
            // 
            // lblPaymentsAmount
            // 
            resources.ApplyResources(this.lblPaymentsAmount, "lblPaymentsAmount");
            this.lblPaymentsAmount.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblPaymentsAmount.Name = "lblPaymentsAmount";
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
            // bankTransferBtn
            // 
            this.bankTransferBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.bankTransferBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.bankTransferBtn, "bankTransferBtn");
            this.bankTransferBtn.ForeColor = System.Drawing.Color.White;
            this.bankTransferBtn.Image = global::DorneRo.Properties.Resources.ic_bak_transfer_white_32;
            this.bankTransferBtn.Name = "bankTransferBtn";
            this.toolTip.SetToolTip(this.bankTransferBtn, resources.GetString("bankTransferBtn.ToolTip"));
            this.bankTransferBtn.UseVisualStyleBackColor = false;
            // 
            // payWithLayawayBtn
            // 
            this.payWithLayawayBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithLayawayBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithLayawayBtn, "payWithLayawayBtn");
            this.payWithLayawayBtn.ForeColor = System.Drawing.Color.White;
            this.payWithLayawayBtn.Image = global::DorneRo.Properties.Resources.ic_layaway_white_32;
            this.payWithLayawayBtn.Name = "payWithLayawayBtn";
            this.toolTip.SetToolTip(this.payWithLayawayBtn, resources.GetString("payWithLayawayBtn.ToolTip"));
            this.payWithLayawayBtn.UseVisualStyleBackColor = false;
            // 
            // payWithChequeBtn
            // 
            this.payWithChequeBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithChequeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithChequeBtn, "payWithChequeBtn");
            this.payWithChequeBtn.ForeColor = System.Drawing.Color.White;
            this.payWithChequeBtn.Image = global::DorneRo.Properties.Resources.ic_cheque_white_32;
            this.payWithChequeBtn.Name = "payWithChequeBtn";
            this.toolTip.SetToolTip(this.payWithChequeBtn, resources.GetString("payWithChequeBtn.ToolTip"));
            this.payWithChequeBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCashBtn
            // 
            this.payWithCashBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.payWithCashBtn, "payWithCashBtn");
            this.payWithCashBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.payWithCashBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCashBtn.Image = global::DorneRo.Properties.Resources.ic_cash_white_32;
            this.payWithCashBtn.Name = "payWithCashBtn";
            this.toolTip.SetToolTip(this.payWithCashBtn, resources.GetString("payWithCashBtn.ToolTip"));
            this.payWithCashBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCardBtn
            // 
            this.payWithCardBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithCardBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithCardBtn, "payWithCardBtn");
            this.payWithCardBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCardBtn.Image = global::DorneRo.Properties.Resources.ic_card_white_32;
            this.payWithCardBtn.Name = "payWithCardBtn";
            this.toolTip.SetToolTip(this.payWithCardBtn, resources.GetString("payWithCardBtn.ToolTip"));
            this.payWithCardBtn.UseVisualStyleBackColor = false;
            // 
            // payWithCreditBtn
            // 
            this.payWithCreditBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithCreditBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithCreditBtn, "payWithCreditBtn");
            this.payWithCreditBtn.ForeColor = System.Drawing.Color.White;
            this.payWithCreditBtn.Image = global::DorneRo.Properties.Resources.ic_credit_white_32;
            this.payWithCreditBtn.Name = "payWithCreditBtn";
            this.toolTip.SetToolTip(this.payWithCreditBtn, resources.GetString("payWithCreditBtn.ToolTip"));
            this.payWithCreditBtn.UseVisualStyleBackColor = false;
            // 
            // payWithDocumentBtn
            // 
            this.payWithDocumentBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.payWithDocumentBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.payWithDocumentBtn, "payWithDocumentBtn");
            this.payWithDocumentBtn.ForeColor = System.Drawing.Color.White;
            this.payWithDocumentBtn.Image = global::DorneRo.Properties.Resources.ic_document_white_32;
            this.payWithDocumentBtn.Name = "payWithDocumentBtn";
            this.toolTip.SetToolTip(this.payWithDocumentBtn, resources.GetString("payWithDocumentBtn.ToolTip"));
            this.payWithDocumentBtn.UseVisualStyleBackColor = false;
            // 
            // btnCancelPayment
            // 
            this.btnCancelPayment.BackColor = System.Drawing.Color.FromArgb(231, 76, 60);
            resources.ApplyResources(this.btnCancelPayment, "btnCancelPayment");
            this.btnCancelPayment.FlatAppearance.BorderSize = 0;
            this.btnCancelPayment.ForeColor = System.Drawing.Color.White;
            this.btnCancelPayment.Name = "btnCancelPayment";
            this.btnCancelPayment.UseVisualStyleBackColor = false;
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
            // PaymentPanelControlDemo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpBase);
            this.Name = "PaymentPanelControlDemo";
            this.tlpBase.ResumeLayout(false);
            this.paymentDetailsListPanel.ResumeLayout(false);
            this.payWithPanel.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.tlpBottom.ResumeLayout(false);
            this.tlpCancelAndFinalize.ResumeLayout(false);
            this.shadowPanelDifference.ResumeLayout(false);
            this.tlpDifferenceAmount.ResumeLayout(false);
            this.tlpDifferenceAmount.PerformLayout();
            this.shadowPanelTotal.ResumeLayout(false);
            this.tlpTotalAmount.ResumeLayout(false);
            this.tlpTotalAmount.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private CustomLibrary.Controls.Custom.cPanel paymentDetailsListPanel;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.TableLayoutPanel tlpDifferenceAmount;
        public CustomLibrary.Controls.Custom.cLabel lblDifferenceAmount;
        public System.Windows.Forms.FlowLayoutPanel paymentDetailsListFlowLayout;
        public CustomLibrary.Controls.Custom.cPanel payWithPanel;
        public CustomLibrary.Controls.Custom.cLabel lblDifference;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithLayawayBtn;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithChequeBtn;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithCashBtn;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithCardBtn;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithDocumentBtn;
        public CustomLibrary.Controls.Custom.cPrimaryButton payWithCreditBtn;
        public CustomLibrary.Controls.Custom.cButton payWithBtn;
        public CustomLibrary.Controls.Custom.cButton finalizePaymentBtn;
        private System.Windows.Forms.TableLayoutPanel tlpTotalAmount;
        public CustomLibrary.Controls.Custom.cLabel lblPayments;
        public CustomLibrary.Controls.Custom.cLabel lblPaymentsAmount;
        private CustomLibrary.Controls.Custom.cPanel shadowPanelTotal;
        private CustomLibrary.Controls.Custom.cPanel shadowPanelDifference;
        private System.Windows.Forms.TableLayoutPanel tlpCancelAndFinalize;
        public CustomLibrary.Controls.Custom.cButton btnCancelPayment;
        public System.Windows.Forms.ToolTip toolTip;
        public CustomLibrary.Controls.Custom.cPrimaryButton bankTransferBtn;
    }
}
