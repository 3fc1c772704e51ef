using CustomLibrary.Controls.Custom;

namespace DorneRo.Forms
{
    partial class PosClassificationsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosClassificationsForm));
            this.titleLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.exitButton = new CustomLibrary.Controls.Custom.cButton();
            this.cPanel1 = new CustomLibrary.Controls.Custom.cPanel();
            this.gridButtonsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.classificationsScrollDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.classificationsScrollUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.classificationsListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.cPanel1.SuspendLayout();
            this.gridButtonsPanel.SuspendLayout();
            this.tableLayoutPanelForm.SuspendLayout();
            this.tableLayoutPanelToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Name = "titleLabel";
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cPanel1.Controls.Add(this.gridButtonsPanel);
            this.cPanel1.Controls.Add(this.classificationsListPanel);
            resources.ApplyResources(this.cPanel1, "cPanel1");
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Validar = false;
            // 
            // gridButtonsPanel
            // 
            this.gridButtonsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.gridButtonsPanel, "gridButtonsPanel");
            this.gridButtonsPanel.Controls.Add(this.classificationsScrollDownBtn);
            this.gridButtonsPanel.Controls.Add(this.classificationsScrollUpBtn);
            this.gridButtonsPanel.Name = "gridButtonsPanel";
            this.gridButtonsPanel.Validar = false;
            // 
            // classificationsScrollDownBtn
            // 
            this.classificationsScrollDownBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.classificationsScrollDownBtn, "classificationsScrollDownBtn");
            this.classificationsScrollDownBtn.FlatAppearance.BorderSize = 0;
            this.classificationsScrollDownBtn.Name = "classificationsScrollDownBtn";
            this.classificationsScrollDownBtn.UseVisualStyleBackColor = false;
            this.classificationsScrollDownBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationsScrollUpBtn
            // 
            this.classificationsScrollUpBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.classificationsScrollUpBtn, "classificationsScrollUpBtn");
            this.classificationsScrollUpBtn.FlatAppearance.BorderSize = 0;
            this.classificationsScrollUpBtn.Name = "classificationsScrollUpBtn";
            this.classificationsScrollUpBtn.UseVisualStyleBackColor = false;
            this.classificationsScrollUpBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationsListPanel
            // 
            resources.ApplyResources(this.classificationsListPanel, "classificationsListPanel");
            this.classificationsListPanel.BackColor = System.Drawing.Color.White;
            this.classificationsListPanel.Name = "classificationsListPanel";
            // 
            // tableLayoutPanelForm
            // 
            resources.ApplyResources(this.tableLayoutPanelForm, "tableLayoutPanelForm");
            this.tableLayoutPanelForm.Controls.Add(this.tableLayoutPanelToolbar, 0, 0);
            this.tableLayoutPanelForm.Controls.Add(this.cPanel1, 0, 1);
            this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.tableLayoutPanelToolbar, "tableLayoutPanelToolbar");
            this.tableLayoutPanelToolbar.Controls.Add(this.exitButton, 1, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.titleLabel, 0, 0);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            // 
            // POSWeghtyClassificationsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "POSWeghtyClassificationsForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.cPanel1.ResumeLayout(false);
            this.gridButtonsPanel.ResumeLayout(false);
            this.tableLayoutPanelForm.ResumeLayout(false);
            this.tableLayoutPanelToolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelForm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelToolbar;
        private cLabel titleLabel;
        private cButton exitButton;
        private cPanel cPanel1;
        private cPanel gridButtonsPanel;
        private cButton classificationsScrollDownBtn;
        private cButton classificationsScrollUpBtn;
        private System.Windows.Forms.FlowLayoutPanel classificationsListPanel;
    }
}
