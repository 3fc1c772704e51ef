namespace DorneRo.UserControls
{
    partial class ucNoteSalesCancel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucNoteSalesCancel));
            this.cTextBox1 = new CustomLibrary.Controls.Custom.cTextBox();
            this.cPrimaryButton1 = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cPrimaryButton2 = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.SuspendLayout();
            // 
            // cTextBox1
            // 
            this.cTextBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.cTextBox1, "cTextBox1");
            this.cTextBox1.Name = "cTextBox1";
            this.cTextBox1.PlaceHolderText = null;
            this.cTextBox1.TabOnEnter = false;
            this.cTextBox1.Validated = false;
            // 
            // cPrimaryButton1
            // 
            this.cPrimaryButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cPrimaryButton1.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.cPrimaryButton1, "cPrimaryButton1");
            this.cPrimaryButton1.ForeColor = System.Drawing.Color.White;
            this.cPrimaryButton1.Name = "cPrimaryButton1";
            this.cPrimaryButton1.UseVisualStyleBackColor = false;
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.Name = "cLabel1";
            // 
            // cPrimaryButton2
            // 
            this.cPrimaryButton2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.cPrimaryButton2, "cPrimaryButton2");
            this.cPrimaryButton2.focusable = false;
            this.cPrimaryButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cPrimaryButton2.Name = "cPrimaryButton2";
            this.cPrimaryButton2.UseVisualStyleBackColor = false;
            // 
            // ucNoteSalesCancel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cPrimaryButton2);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.cPrimaryButton1);
            this.Controls.Add(this.cTextBox1);
            this.Name = "ucNoteSalesCancel";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UcNoteSalesCancel_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cTextBox cTextBox1;
        private CustomLibrary.Controls.Custom.cPrimaryButton cPrimaryButton1;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cSecundaryButton cPrimaryButton2;
    }
}
