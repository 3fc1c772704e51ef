namespace DorneRo.Forms
{
    partial class CustomerSearchFiltersForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSearchFiltersForm));
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.ucCustomerSearchFilters1 = new DorneRo.UserControls.ucCustomerSearchFilters();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnExit, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAccept, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.focusable = false;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Func_Click);
            // 
            // ucCustomerSearchFilters1
            // 
            this.ucCustomerSearchFilters1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucCustomerSearchFilters1, "ucCustomerSearchFilters1");
            this.ucCustomerSearchFilters1.Name = "ucCustomerSearchFilters1";
            // 
            // CustomerSearchFiltersForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ucCustomerSearchFilters1);
            this.Controls.Add(this.tableLayoutPanel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CustomerSearchFiltersForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private DorneRo.UserControls.ucCustomerSearchFilters ucCustomerSearchFilters1;
    }
}
