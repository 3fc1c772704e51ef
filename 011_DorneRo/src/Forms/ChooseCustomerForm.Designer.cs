using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace DorneRo.Forms
{
    partial class ChooseCustomerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private cSecundaryButton searchBtn;
        private cTextBoxWithKeyboard codeTxt;
        private cLabel codeLbl;
        private cSecundaryButton cancelBtn;
        private cPrimaryButton acceptBtn;
        private cTextBoxWithKeyboard nameTxt;
        private cLabel nameLbl;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseCustomerForm));
            this.searchBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.codeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.codeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.nameTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.nameLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchBtn, "searchBtn");
            this.searchBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.focusable = false;
            this.searchBtn.Click += new System.EventHandler(this.SearchCustomerBtn_Click);
            // 
            // codeTxt
            // 
            this.codeTxt.BackColor = System.Drawing.Color.White;
            this.codeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.codeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.codeTxt, "codeTxt");
            this.codeTxt.Name = "codeTxt";
            this.codeTxt.TabOnEnter = false;
            this.codeTxt.Validated = false;
            this.codeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // codeLbl
            // 
            resources.ApplyResources(this.codeLbl, "codeLbl");
            this.codeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.codeLbl.Name = "codeLbl";
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.focusable = false;
            this.cancelBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // nameTxt
            // 
            this.nameTxt.BackColor = System.Drawing.Color.White;
            this.nameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.nameTxt, "nameTxt");
            this.nameTxt.Name = "nameTxt";
            this.nameTxt.TabOnEnter = false;
            this.nameTxt.Validated = false;
            this.nameTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // nameLbl
            // 
            resources.ApplyResources(this.nameLbl, "nameLbl");
            this.nameLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.nameLbl.Name = "nameLbl";
            // 
            // searchProgressbar
            // 
            resources.ApplyResources(this.searchProgressbar, "searchProgressbar");
            this.searchProgressbar.Maximum = 100;
            this.searchProgressbar.Name = "searchProgressbar";
            this.searchProgressbar.UseCustomBackColor = true;
            this.searchProgressbar.UseSelectable = true;
            this.searchProgressbar.Value = 50;
            // 
            // ChooseCustomerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.searchProgressbar);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.nameTxt);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.codeTxt);
            this.Controls.Add(this.codeLbl);
            this.Name = "ChooseCustomerForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.codeLbl, 0);
            this.Controls.SetChildIndex(this.codeTxt, 0);
            this.Controls.SetChildIndex(this.searchBtn, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.nameTxt, 0);
            this.Controls.SetChildIndex(this.nameLbl, 0);
            this.Controls.SetChildIndex(this.searchProgressbar, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
