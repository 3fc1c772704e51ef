using System;
using CustomLibrary.Controls.Custom;
using Entities;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class NumpadPanelDemo
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private IContainer components = null;

        private readonly Form parentForm;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumpadPanelDemo));
            paymentPanel = new System.Windows.Forms.TableLayoutPanel();
            discountTypeGB = new System.Windows.Forms.GroupBox();
            tlpDiscountType = new System.Windows.Forms.TableLayoutPanel();
            this.discountAmountRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.discountPercentRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.ucQuantityChange1 = new CustomLibrary.Controls.User.ucQuantityChangeDemo();
            paymentPanel.SuspendLayout();
            discountTypeGB.SuspendLayout();
            tlpDiscountType.SuspendLayout();
            this.SuspendLayout();
            // 
            // paymentPanel
            // 
            resources.ApplyResources(paymentPanel, "paymentPanel");
            paymentPanel.Controls.Add(discountTypeGB, 0, 0);
            paymentPanel.Controls.Add(this.ucQuantityChange1, 0, 1);
            paymentPanel.Name = "paymentPanel";
            // 
            // discountTypeGB
            // 
            discountTypeGB.Controls.Add(tlpDiscountType);
            resources.ApplyResources(discountTypeGB, "discountTypeGB");
            discountTypeGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            discountTypeGB.Name = "discountTypeGB";
            discountTypeGB.TabStop = false;
            // 
            // tlpDiscountType
            // 
            resources.ApplyResources(tlpDiscountType, "tlpDiscountType");
            tlpDiscountType.Controls.Add(discountAmountRB, 1, 0);
            tlpDiscountType.Controls.Add(discountPercentRB, 0, 0);
            tlpDiscountType.Name = "tlpDiscountType";
            // 
            // discountAmountRB
            // 
            resources.ApplyResources(discountAmountRB, "discountAmountRB");
            discountAmountRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            discountAmountRB.ForeColor = System.Drawing.Color.GhostWhite;
            discountAmountRB.Name = "discountAmountRB";
            discountAmountRB.TabStop = true;
            discountAmountRB.UseVisualStyleBackColor = true;
            // 
            // discountPercentRB
            // 
            resources.ApplyResources(discountPercentRB, "discountPercentRB");
            discountPercentRB.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            discountPercentRB.Checked = true;
            discountPercentRB.ForeColor = System.Drawing.Color.GhostWhite;
            discountPercentRB.Name = "discountPercentRB";
            discountPercentRB.TabStop = true;
            discountPercentRB.UseVisualStyleBackColor = false;
            // 
            // ucQuantityChange1
            // 
            this.ucQuantityChange1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucQuantityChange1, "ucQuantityChange1");
            this.ucQuantityChange1.Name = "ucQuantityChange1";
            this.ucQuantityChange1.value = new decimal(new int[] {0,0,0,131072});
            // 
            // NumpadPanelDemo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(paymentPanel);
            this.Name = "NumpadPanelDemo";
            this.Load += new System.EventHandler(this.PaymentPanelControl_Load);
            paymentPanel.ResumeLayout(false);
            discountTypeGB.ResumeLayout(false);
            tlpDiscountType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private void PaymentPanelControl_Load(object sender, EventArgs e)
        {
            SetResponsive();
        }

        public void SetResponsive()
        {
            ResponsiveUtils responsiveUtils = new ResponsiveUtils(parentForm.Width, parentForm.Height);

            discountPercentRB.Font = new System.Drawing.Font(this.discountPercentRB.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            discountAmountRB.Font = new System.Drawing.Font(this.discountAmountRB.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            ucQuantityChange1.ucNumericKeyBoard1.Button_Font = new System.Drawing.Font(this.ucQuantityChange1.ucNumericKeyBoard1.btnOne.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
        }

        public TableLayoutPanel paymentPanel;
        public GroupBox discountTypeGB;
        public CustomLibrary.Controls.User.ucQuantityChangeDemo ucQuantityChange1;
        private TableLayoutPanel tlpDiscountType;
        public cRadioButton discountAmountRB;
        public cRadioButton discountPercentRB;
    }
}
