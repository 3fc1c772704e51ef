namespace CustomLibrary.User
{
    partial class ucNumericKeyBoard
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

        private CustomLibrary.Custom.cButtonNumericKey NewKey(string name, string text)
        {
            return new CustomLibrary.Custom.cButtonNumericKey
            {
                Name = name,
                Text = text,
                Dock = System.Windows.Forms.DockStyle.Fill,
                Margin = new System.Windows.Forms.Padding(2),
                BackColor = System.Drawing.Color.FromArgb(0, 150, 136),
                ForeColor = System.Drawing.Color.White,
                Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F),
                UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            this.tlpKeys = new System.Windows.Forms.TableLayoutPanel();
            this.btnSeven = NewKey("btnSeven", "7");
            this.btnEight = NewKey("btnEight", "8");
            this.btnNine = NewKey("btnNine", "9");
            this.btnBackSpace = NewKey("btnBackSpace", "Borrar");
            this.btnFour = NewKey("btnFour", "4");
            this.btnFive = NewKey("btnFive", "5");
            this.btnSix = NewKey("btnSix", "6");
            this.btnEnter = NewKey("btnEnter", "Enter");
            this.btnOne = NewKey("btnOne", "1");
            this.btnTwo = NewKey("btnTwo", "2");
            this.btnThree = NewKey("btnThree", "3");
            this.btnZero = NewKey("btnZero", "0");
            this.btnDot = NewKey("btnDot", ".");
            this.tlpKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpKeys
            // 
            this.tlpKeys.ColumnCount = 4;
            for (int i = 0; i < 4; i++)
            {
                this.tlpKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.tlpKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            }
            this.tlpKeys.RowCount = 4;
            this.tlpKeys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKeys.Name = "tlpKeys";
            this.tlpKeys.Controls.Add(this.btnSeven, 0, 0);
            this.tlpKeys.Controls.Add(this.btnEight, 1, 0);
            this.tlpKeys.Controls.Add(this.btnNine, 2, 0);
            this.tlpKeys.Controls.Add(this.btnBackSpace, 3, 0);
            this.tlpKeys.Controls.Add(this.btnFour, 0, 1);
            this.tlpKeys.Controls.Add(this.btnFive, 1, 1);
            this.tlpKeys.Controls.Add(this.btnSix, 2, 1);
            this.tlpKeys.Controls.Add(this.btnEnter, 3, 1);
            this.tlpKeys.SetRowSpan(this.btnEnter, 3);
            this.tlpKeys.Controls.Add(this.btnOne, 0, 2);
            this.tlpKeys.Controls.Add(this.btnTwo, 1, 2);
            this.tlpKeys.Controls.Add(this.btnThree, 2, 2);
            this.tlpKeys.Controls.Add(this.btnZero, 0, 3);
            this.tlpKeys.SetColumnSpan(this.btnZero, 2);
            this.tlpKeys.Controls.Add(this.btnDot, 2, 3);
            // 
            // ucNumericKeyBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpKeys);
            this.Name = "ucNumericKeyBoard";
            this.Size = new System.Drawing.Size(240, 240);
            this.tlpKeys.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpKeys;
        private CustomLibrary.Custom.cButtonNumericKey btnSeven;
        private CustomLibrary.Custom.cButtonNumericKey btnEight;
        private CustomLibrary.Custom.cButtonNumericKey btnNine;
        private CustomLibrary.Custom.cButtonNumericKey btnBackSpace;
        private CustomLibrary.Custom.cButtonNumericKey btnFour;
        private CustomLibrary.Custom.cButtonNumericKey btnFive;
        private CustomLibrary.Custom.cButtonNumericKey btnSix;
        public CustomLibrary.Custom.cButtonNumericKey btnEnter;
        public CustomLibrary.Custom.cButtonNumericKey btnOne;
        private CustomLibrary.Custom.cButtonNumericKey btnTwo;
        private CustomLibrary.Custom.cButtonNumericKey btnThree;
        private CustomLibrary.Custom.cButtonNumericKey btnZero;
        private CustomLibrary.Custom.cButtonNumericKey btnDot;
    }
}
