using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorneRo.Forms {
    partial class CashierBreakdownReportForm {

        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CashierBreakdownReportForm));
            crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            SuspendLayout();
            crystalReportViewer1.ActiveViewIndex = -1;
            crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer1.Cursor = Cursors.Default;
            resources.ApplyResources(crystalReportViewer1, "crystalReportViewer1");
            crystalReportViewer1.Name = "crystalReportViewer1";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.GhostWhite;
            Controls.Add(crystalReportViewer1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "CashierBreakdownReportForm";
            Load += new EventHandler(CashierBreakdownReport_Load);
            ResumeLayout(false);
        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
    }
}
