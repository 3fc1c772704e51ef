namespace DorneRo.UserControls
{
    partial class ucCustomerSearchFilters
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCustomerSearchFilters));
            groupBoxSearchFor = new System.Windows.Forms.GroupBox();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            searchByNameRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByIdCardRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByPhonesRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByAddressRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByLoyaltyCardRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByAllRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByOwnerRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByRncRB = new CustomLibrary.Controls.Custom.cRadioButton();
            searchByCodeRB = new CustomLibrary.Controls.Custom.cRadioButton();
            groupBoxSearchCriteria = new System.Windows.Forms.GroupBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            rbContains = new CustomLibrary.Controls.Custom.cRadioButton();
            rbStartsWith = new CustomLibrary.Controls.Custom.cRadioButton();
            rbFinishWith = new CustomLibrary.Controls.Custom.cRadioButton();
            groupBoxCostCenter = new System.Windows.Forms.GroupBox();
            cmbCostCenter = new CustomLibrary.Controls.Custom.cComboBox();
            searchBySocialReasonRB = new CustomLibrary.Controls.Custom.cRadioButton();
            groupBoxSearchFor.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            groupBoxSearchCriteria.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBoxCostCenter.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxSearchFor
            // 
            groupBoxSearchFor.Controls.Add(tableLayoutPanel6);
            resources.ApplyResources(groupBoxSearchFor, "groupBoxSearchFor");
            groupBoxSearchFor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBoxSearchFor.Name = "groupBoxSearchFor";
            groupBoxSearchFor.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(searchByNameRB, 0, 0);
            tableLayoutPanel6.Controls.Add(searchByIdCardRB, 0, 1);
            tableLayoutPanel6.Controls.Add(searchByPhonesRB, 1, 1);
            tableLayoutPanel6.Controls.Add(searchByAddressRB, 2, 1);
            tableLayoutPanel6.Controls.Add(searchByLoyaltyCardRB, 1, 2);
            tableLayoutPanel6.Controls.Add(searchByOwnerRB, 0, 2);
            tableLayoutPanel6.Controls.Add(searchByRncRB, 2, 0);
            tableLayoutPanel6.Controls.Add(searchByCodeRB, 0, 0);
            tableLayoutPanel6.Controls.Add(searchByAllRB, 0, 3);
            tableLayoutPanel6.Controls.Add(searchBySocialReasonRB, 2, 2);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // searchByNameRB
            // 
            resources.ApplyResources(searchByNameRB, "searchByNameRB");
            searchByNameRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByNameRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByNameRB.Name = "searchByNameRB";
            searchByNameRB.TabStop = true;
            searchByNameRB.UseVisualStyleBackColor = false;
            // 
            // searchByIdCardRB
            // 
            resources.ApplyResources(searchByIdCardRB, "searchByIdCardRB");
            searchByIdCardRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByIdCardRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByIdCardRB.Name = "searchByIdCardRB";
            searchByIdCardRB.TabStop = true;
            searchByIdCardRB.UseVisualStyleBackColor = false;
            // 
            // searchByPhonesRB
            // 
            resources.ApplyResources(searchByPhonesRB, "searchByPhonesRB");
            searchByPhonesRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByPhonesRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByPhonesRB.Name = "searchByPhonesRB";
            searchByPhonesRB.TabStop = true;
            searchByPhonesRB.UseVisualStyleBackColor = false;
            // 
            // searchByAddressRB
            // 
            resources.ApplyResources(searchByAddressRB, "searchByAddressRB");
            searchByAddressRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByAddressRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByAddressRB.Name = "searchByAddressRB";
            searchByAddressRB.TabStop = true;
            searchByAddressRB.UseVisualStyleBackColor = false;
            // 
            // searchByLoyaltyCardRB
            // 
            resources.ApplyResources(searchByLoyaltyCardRB, "searchByLoyaltyCardRB");
            searchByLoyaltyCardRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByLoyaltyCardRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByLoyaltyCardRB.Name = "searchByLoyaltyCardRB";
            searchByLoyaltyCardRB.TabStop = true;
            searchByLoyaltyCardRB.UseVisualStyleBackColor = false;
            // 
            // searchByAllRB
            // 
            resources.ApplyResources(searchByAllRB, "searchByAllRB");
            searchByAllRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            tableLayoutPanel6.SetColumnSpan(searchByAllRB, 3);
            searchByAllRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByAllRB.Name = "searchByAllRB";
            searchByAllRB.TabStop = true;
            searchByAllRB.UseVisualStyleBackColor = false;
            // 
            // searchByOwnerRB
            // 
            resources.ApplyResources(searchByOwnerRB, "searchByOwnerRB");
            searchByOwnerRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByOwnerRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByOwnerRB.Name = "searchByOwnerRB";
            searchByOwnerRB.TabStop = true;
            searchByOwnerRB.UseVisualStyleBackColor = false;
            // 
            // searchByRncRB
            // 
            resources.ApplyResources(searchByRncRB, "searchByRncRB");
            searchByRncRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByRncRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByRncRB.Name = "searchByRncRB";
            searchByRncRB.TabStop = true;
            searchByRncRB.UseVisualStyleBackColor = false;
            // 
            // searchByCodeRB
            // 
            resources.ApplyResources(searchByCodeRB, "searchByCodeRB");
            searchByCodeRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchByCodeRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchByCodeRB.Name = "searchByCodeRB";
            searchByCodeRB.TabStop = true;
            searchByCodeRB.UseVisualStyleBackColor = false;
            // 
            // groupBoxSearchCriteria
            // 
            groupBoxSearchCriteria.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(groupBoxSearchCriteria, "groupBoxSearchCriteria");
            groupBoxSearchCriteria.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBoxSearchCriteria.Name = "groupBoxSearchCriteria";
            groupBoxSearchCriteria.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(rbContains, 2, 0);
            tableLayoutPanel2.Controls.Add(rbStartsWith, 0, 0);
            tableLayoutPanel2.Controls.Add(rbFinishWith, 1, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // rbContains
            // 
            resources.ApplyResources(rbContains, "rbContains");
            rbContains.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            rbContains.ForeColor = System.Drawing.Color.GhostWhite;
            rbContains.Name = "rbContains";
            rbContains.TabStop = true;
            rbContains.UseVisualStyleBackColor = false;
            // 
            // rbStartsWith
            // 
            resources.ApplyResources(rbStartsWith, "rbStartsWith");
            rbStartsWith.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            rbStartsWith.ForeColor = System.Drawing.Color.GhostWhite;
            rbStartsWith.Name = "rbStartsWith";
            rbStartsWith.TabStop = true;
            rbStartsWith.UseVisualStyleBackColor = false;
            // 
            // rbFinishWith
            // 
            resources.ApplyResources(rbFinishWith, "rbFinishWith");
            rbFinishWith.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            rbFinishWith.ForeColor = System.Drawing.Color.GhostWhite;
            rbFinishWith.Name = "rbFinishWith";
            rbFinishWith.TabStop = true;
            rbFinishWith.UseVisualStyleBackColor = false;
            // 
            // groupBoxCostCenter
            // 
            groupBoxCostCenter.Controls.Add(cmbCostCenter);
            resources.ApplyResources(groupBoxCostCenter, "groupBoxCostCenter");
            groupBoxCostCenter.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            groupBoxCostCenter.Name = "groupBoxCostCenter";
            groupBoxCostCenter.TabStop = false;
            // 
            // cmbCostCenter
            // 
            cmbCostCenter.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(cmbCostCenter, "cmbCostCenter");
            cmbCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCostCenter.FormattingEnabled = true;
            cmbCostCenter.Name = "cmbCostCenter";
            cmbCostCenter.TabOnEnter = false;
            cmbCostCenter.Validated = false;
            // 
            // searchBySocialReasonRB
            // 
            resources.ApplyResources(searchBySocialReasonRB, "searchBySocialReasonRB");
            searchBySocialReasonRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            searchBySocialReasonRB.ForeColor = System.Drawing.Color.GhostWhite;
            searchBySocialReasonRB.Name = "searchBySocialReasonRB";
            searchBySocialReasonRB.TabStop = true;
            searchBySocialReasonRB.UseVisualStyleBackColor = false;
            // 
            // ucCustomerSearchFilters
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(groupBoxCostCenter);
            Controls.Add(groupBoxSearchCriteria);
            Controls.Add(groupBoxSearchFor);
            Name = "ucCustomerSearchFilters";
            groupBoxSearchFor.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            groupBoxSearchCriteria.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            groupBoxCostCenter.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSearchFor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBoxSearchCriteria;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBoxCostCenter;
        public CustomLibrary.Controls.Custom.cRadioButton searchByPhonesRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByAddressRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByOwnerRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByIdCardRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByCodeRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByNameRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByAllRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByRncRB;
        public CustomLibrary.Controls.Custom.cRadioButton searchByLoyaltyCardRB;
        public CustomLibrary.Controls.Custom.cRadioButton rbContains;
        public CustomLibrary.Controls.Custom.cRadioButton rbStartsWith;
        public CustomLibrary.Controls.Custom.cRadioButton rbFinishWith;
        public CustomLibrary.Controls.Custom.cComboBox cmbCostCenter;
        public CustomLibrary.Controls.Custom.cRadioButton searchBySocialReasonRB;
    }
}
