namespace CustomLibrary.Controls.User
{
    partial class ucLettersKeyBoard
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
            this.tlpKey = new System.Windows.Forms.TableLayoutPanel();
            this.cButtonNumericKey29 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey28 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey27 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey26 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey25 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey24 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey23 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey22 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey21 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey20 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey19 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey18 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey17 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey16 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey15 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey14 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey13 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey12 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey11 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey10 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey9 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey8 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey7 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey6 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey5 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey4 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey3 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey2 = new CustomLibrary.Custom.cButtonNumericKey();
            this.cButtonNumericKey1 = new CustomLibrary.Custom.cButtonNumericKey();
            this.btnQ = new CustomLibrary.Custom.cButtonNumericKey();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSpace = new CustomLibrary.Custom.cButtonNumericKey();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpActionKey = new System.Windows.Forms.TableLayoutPanel();
            this.btnEnter = new CustomLibrary.Custom.cButtonNumericKey();
            this.btnBackSpace = new CustomLibrary.Custom.cButtonNumericKey();
            this.tlpKey.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tlpActionKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpKey
            // 
            this.tlpKey.ColumnCount = 5;
            this.tlpKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpKey.Controls.Add(this.cButtonNumericKey29, 4, 4);
            this.tlpKey.Controls.Add(this.cButtonNumericKey28, 3, 4);
            this.tlpKey.Controls.Add(this.cButtonNumericKey27, 2, 4);
            this.tlpKey.Controls.Add(this.cButtonNumericKey26, 1, 4);
            this.tlpKey.Controls.Add(this.cButtonNumericKey25, 0, 4);
            this.tlpKey.Controls.Add(this.cButtonNumericKey24, 4, 3);
            this.tlpKey.Controls.Add(this.cButtonNumericKey23, 3, 3);
            this.tlpKey.Controls.Add(this.cButtonNumericKey22, 2, 3);
            this.tlpKey.Controls.Add(this.cButtonNumericKey21, 1, 3);
            this.tlpKey.Controls.Add(this.cButtonNumericKey20, 0, 3);
            this.tlpKey.Controls.Add(this.cButtonNumericKey19, 4, 2);
            this.tlpKey.Controls.Add(this.cButtonNumericKey18, 3, 2);
            this.tlpKey.Controls.Add(this.cButtonNumericKey17, 2, 2);
            this.tlpKey.Controls.Add(this.cButtonNumericKey16, 1, 2);
            this.tlpKey.Controls.Add(this.cButtonNumericKey15, 0, 2);
            this.tlpKey.Controls.Add(this.cButtonNumericKey14, 4, 1);
            this.tlpKey.Controls.Add(this.cButtonNumericKey13, 3, 1);
            this.tlpKey.Controls.Add(this.cButtonNumericKey12, 2, 1);
            this.tlpKey.Controls.Add(this.cButtonNumericKey11, 1, 1);
            this.tlpKey.Controls.Add(this.cButtonNumericKey10, 0, 1);
            this.tlpKey.Controls.Add(this.cButtonNumericKey9, 4, 0);
            this.tlpKey.Controls.Add(this.cButtonNumericKey8, 3, 0);
            this.tlpKey.Controls.Add(this.cButtonNumericKey7, 2, 0);
            this.tlpKey.Controls.Add(this.cButtonNumericKey6, 1, 0);
            this.tlpKey.Controls.Add(this.cButtonNumericKey5, 0, 5);
            this.tlpKey.Controls.Add(this.cButtonNumericKey4, 0, 5);
            this.tlpKey.Controls.Add(this.cButtonNumericKey3, 0, 5);
            this.tlpKey.Controls.Add(this.cButtonNumericKey2, 0, 5);
            this.tlpKey.Controls.Add(this.cButtonNumericKey1, 0, 5);
            this.tlpKey.Controls.Add(this.btnQ, 0, 0);
            this.tlpKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKey.Location = new System.Drawing.Point(0, 0);
            this.tlpKey.Margin = new System.Windows.Forms.Padding(0);
            this.tlpKey.Name = "tlpKey";
            this.tlpKey.RowCount = 6;
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tlpKey.Size = new System.Drawing.Size(248, 322);
            this.tlpKey.TabIndex = 2;
            // 
            // cButtonNumericKey29
            // 
            this.cButtonNumericKey29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey29.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey29.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey29.Location = new System.Drawing.Point(196, 212);
            this.cButtonNumericKey29.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey29.Name = "cButtonNumericKey29";
            this.cButtonNumericKey29.Size = new System.Drawing.Size(52, 53);
            this.cButtonNumericKey29.TabIndex = 30;
            this.cButtonNumericKey29.TabStop = false;
            this.cButtonNumericKey29.Text = "123";
            this.cButtonNumericKey29.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey28
            // 
            this.cButtonNumericKey28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey28.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey28.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey28.Location = new System.Drawing.Point(147, 212);
            this.cButtonNumericKey28.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey28.Name = "cButtonNumericKey28";
            this.cButtonNumericKey28.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey28.TabIndex = 29;
            this.cButtonNumericKey28.TabStop = false;
            this.cButtonNumericKey28.Text = "V";
            this.cButtonNumericKey28.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey27
            // 
            this.cButtonNumericKey27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey27.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey27.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey27.Location = new System.Drawing.Point(98, 212);
            this.cButtonNumericKey27.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey27.Name = "cButtonNumericKey27";
            this.cButtonNumericKey27.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey27.TabIndex = 28;
            this.cButtonNumericKey27.TabStop = false;
            this.cButtonNumericKey27.Text = "C";
            this.cButtonNumericKey27.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey26
            // 
            this.cButtonNumericKey26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey26.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey26.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey26.Location = new System.Drawing.Point(49, 212);
            this.cButtonNumericKey26.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey26.Name = "cButtonNumericKey26";
            this.cButtonNumericKey26.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey26.TabIndex = 27;
            this.cButtonNumericKey26.TabStop = false;
            this.cButtonNumericKey26.Text = "X";
            this.cButtonNumericKey26.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey25
            // 
            this.cButtonNumericKey25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey25.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey25.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey25.Location = new System.Drawing.Point(0, 212);
            this.cButtonNumericKey25.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey25.Name = "cButtonNumericKey25";
            this.cButtonNumericKey25.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey25.TabIndex = 26;
            this.cButtonNumericKey25.TabStop = false;
            this.cButtonNumericKey25.Text = "Z";
            this.cButtonNumericKey25.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey24
            // 
            this.cButtonNumericKey24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey24.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey24.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey24.Location = new System.Drawing.Point(196, 159);
            this.cButtonNumericKey24.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey24.Name = "cButtonNumericKey24";
            this.cButtonNumericKey24.Size = new System.Drawing.Size(52, 53);
            this.cButtonNumericKey24.TabIndex = 25;
            this.cButtonNumericKey24.TabStop = false;
            this.cButtonNumericKey24.Text = "Z";
            this.cButtonNumericKey24.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey23
            // 
            this.cButtonNumericKey23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey23.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey23.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey23.Location = new System.Drawing.Point(147, 159);
            this.cButtonNumericKey23.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey23.Name = "cButtonNumericKey23";
            this.cButtonNumericKey23.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey23.TabIndex = 24;
            this.cButtonNumericKey23.TabStop = false;
            this.cButtonNumericKey23.Text = "L";
            this.cButtonNumericKey23.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey22
            // 
            this.cButtonNumericKey22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey22.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey22.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey22.Location = new System.Drawing.Point(98, 159);
            this.cButtonNumericKey22.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey22.Name = "cButtonNumericKey22";
            this.cButtonNumericKey22.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey22.TabIndex = 23;
            this.cButtonNumericKey22.TabStop = false;
            this.cButtonNumericKey22.Text = "K";
            this.cButtonNumericKey22.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey21
            // 
            this.cButtonNumericKey21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey21.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey21.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey21.Location = new System.Drawing.Point(49, 159);
            this.cButtonNumericKey21.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey21.Name = "cButtonNumericKey21";
            this.cButtonNumericKey21.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey21.TabIndex = 22;
            this.cButtonNumericKey21.TabStop = false;
            this.cButtonNumericKey21.Text = "J";
            this.cButtonNumericKey21.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey20
            // 
            this.cButtonNumericKey20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey20.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey20.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey20.Location = new System.Drawing.Point(0, 159);
            this.cButtonNumericKey20.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey20.Name = "cButtonNumericKey20";
            this.cButtonNumericKey20.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey20.TabIndex = 21;
            this.cButtonNumericKey20.TabStop = false;
            this.cButtonNumericKey20.Text = "H";
            this.cButtonNumericKey20.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey19
            // 
            this.cButtonNumericKey19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey19.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey19.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey19.Location = new System.Drawing.Point(196, 106);
            this.cButtonNumericKey19.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey19.Name = "cButtonNumericKey19";
            this.cButtonNumericKey19.Size = new System.Drawing.Size(52, 53);
            this.cButtonNumericKey19.TabIndex = 20;
            this.cButtonNumericKey19.TabStop = false;
            this.cButtonNumericKey19.Text = "G";
            this.cButtonNumericKey19.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey18
            // 
            this.cButtonNumericKey18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey18.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey18.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey18.Location = new System.Drawing.Point(147, 106);
            this.cButtonNumericKey18.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey18.Name = "cButtonNumericKey18";
            this.cButtonNumericKey18.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey18.TabIndex = 19;
            this.cButtonNumericKey18.TabStop = false;
            this.cButtonNumericKey18.Text = "F";
            this.cButtonNumericKey18.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey17
            // 
            this.cButtonNumericKey17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey17.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey17.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey17.Location = new System.Drawing.Point(98, 106);
            this.cButtonNumericKey17.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey17.Name = "cButtonNumericKey17";
            this.cButtonNumericKey17.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey17.TabIndex = 18;
            this.cButtonNumericKey17.TabStop = false;
            this.cButtonNumericKey17.Text = "D";
            this.cButtonNumericKey17.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey16
            // 
            this.cButtonNumericKey16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey16.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey16.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey16.Location = new System.Drawing.Point(49, 106);
            this.cButtonNumericKey16.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey16.Name = "cButtonNumericKey16";
            this.cButtonNumericKey16.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey16.TabIndex = 17;
            this.cButtonNumericKey16.TabStop = false;
            this.cButtonNumericKey16.Text = "S";
            this.cButtonNumericKey16.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey15
            // 
            this.cButtonNumericKey15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey15.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey15.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey15.Location = new System.Drawing.Point(0, 106);
            this.cButtonNumericKey15.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey15.Name = "cButtonNumericKey15";
            this.cButtonNumericKey15.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey15.TabIndex = 16;
            this.cButtonNumericKey15.TabStop = false;
            this.cButtonNumericKey15.Text = "A";
            this.cButtonNumericKey15.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey14
            // 
            this.cButtonNumericKey14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey14.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey14.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey14.Location = new System.Drawing.Point(196, 53);
            this.cButtonNumericKey14.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey14.Name = "cButtonNumericKey14";
            this.cButtonNumericKey14.Size = new System.Drawing.Size(52, 53);
            this.cButtonNumericKey14.TabIndex = 15;
            this.cButtonNumericKey14.TabStop = false;
            this.cButtonNumericKey14.Text = "P";
            this.cButtonNumericKey14.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey13
            // 
            this.cButtonNumericKey13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey13.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey13.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey13.Location = new System.Drawing.Point(147, 53);
            this.cButtonNumericKey13.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey13.Name = "cButtonNumericKey13";
            this.cButtonNumericKey13.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey13.TabIndex = 14;
            this.cButtonNumericKey13.TabStop = false;
            this.cButtonNumericKey13.Text = "O";
            this.cButtonNumericKey13.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey12
            // 
            this.cButtonNumericKey12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey12.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey12.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey12.Location = new System.Drawing.Point(98, 53);
            this.cButtonNumericKey12.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey12.Name = "cButtonNumericKey12";
            this.cButtonNumericKey12.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey12.TabIndex = 13;
            this.cButtonNumericKey12.TabStop = false;
            this.cButtonNumericKey12.Text = "I";
            this.cButtonNumericKey12.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey11
            // 
            this.cButtonNumericKey11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey11.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey11.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey11.Location = new System.Drawing.Point(49, 53);
            this.cButtonNumericKey11.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey11.Name = "cButtonNumericKey11";
            this.cButtonNumericKey11.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey11.TabIndex = 12;
            this.cButtonNumericKey11.TabStop = false;
            this.cButtonNumericKey11.Text = "U";
            this.cButtonNumericKey11.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey10
            // 
            this.cButtonNumericKey10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey10.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey10.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey10.Location = new System.Drawing.Point(0, 53);
            this.cButtonNumericKey10.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey10.Name = "cButtonNumericKey10";
            this.cButtonNumericKey10.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey10.TabIndex = 11;
            this.cButtonNumericKey10.TabStop = false;
            this.cButtonNumericKey10.Text = "Y";
            this.cButtonNumericKey10.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey9
            // 
            this.cButtonNumericKey9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey9.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey9.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey9.Location = new System.Drawing.Point(196, 0);
            this.cButtonNumericKey9.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey9.Name = "cButtonNumericKey9";
            this.cButtonNumericKey9.Size = new System.Drawing.Size(52, 53);
            this.cButtonNumericKey9.TabIndex = 10;
            this.cButtonNumericKey9.TabStop = false;
            this.cButtonNumericKey9.Text = "T";
            this.cButtonNumericKey9.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey8
            // 
            this.cButtonNumericKey8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey8.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey8.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey8.Location = new System.Drawing.Point(147, 0);
            this.cButtonNumericKey8.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey8.Name = "cButtonNumericKey8";
            this.cButtonNumericKey8.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey8.TabIndex = 9;
            this.cButtonNumericKey8.TabStop = false;
            this.cButtonNumericKey8.Text = "R";
            this.cButtonNumericKey8.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey7
            // 
            this.cButtonNumericKey7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey7.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey7.Location = new System.Drawing.Point(98, 0);
            this.cButtonNumericKey7.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey7.Name = "cButtonNumericKey7";
            this.cButtonNumericKey7.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey7.TabIndex = 8;
            this.cButtonNumericKey7.TabStop = false;
            this.cButtonNumericKey7.Text = "E";
            this.cButtonNumericKey7.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey6
            // 
            this.cButtonNumericKey6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey6.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey6.Location = new System.Drawing.Point(49, 0);
            this.cButtonNumericKey6.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey6.Name = "cButtonNumericKey6";
            this.cButtonNumericKey6.Size = new System.Drawing.Size(49, 53);
            this.cButtonNumericKey6.TabIndex = 7;
            this.cButtonNumericKey6.TabStop = false;
            this.cButtonNumericKey6.Text = "W";
            this.cButtonNumericKey6.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey5
            // 
            this.cButtonNumericKey5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey5.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey5.Location = new System.Drawing.Point(147, 265);
            this.cButtonNumericKey5.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey5.Name = "cButtonNumericKey5";
            this.cButtonNumericKey5.Size = new System.Drawing.Size(49, 57);
            this.cButtonNumericKey5.TabIndex = 6;
            this.cButtonNumericKey5.TabStop = false;
            this.cButtonNumericKey5.Text = "Ctrl";
            this.cButtonNumericKey5.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey4
            // 
            this.cButtonNumericKey4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey4.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey4.Location = new System.Drawing.Point(49, 265);
            this.cButtonNumericKey4.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey4.Name = "cButtonNumericKey4";
            this.cButtonNumericKey4.Size = new System.Drawing.Size(49, 57);
            this.cButtonNumericKey4.TabIndex = 5;
            this.cButtonNumericKey4.TabStop = false;
            this.cButtonNumericKey4.Text = "N";
            this.cButtonNumericKey4.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey3
            // 
            this.cButtonNumericKey3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey3.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey3.Location = new System.Drawing.Point(196, 265);
            this.cButtonNumericKey3.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey3.Name = "cButtonNumericKey3";
            this.cButtonNumericKey3.Size = new System.Drawing.Size(52, 57);
            this.cButtonNumericKey3.TabIndex = 4;
            this.cButtonNumericKey3.TabStop = false;
            this.cButtonNumericKey3.Text = ".,;";
            this.cButtonNumericKey3.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey2
            // 
            this.cButtonNumericKey2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey2.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey2.Location = new System.Drawing.Point(98, 265);
            this.cButtonNumericKey2.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey2.Name = "cButtonNumericKey2";
            this.cButtonNumericKey2.Size = new System.Drawing.Size(49, 57);
            this.cButtonNumericKey2.TabIndex = 3;
            this.cButtonNumericKey2.TabStop = false;
            this.cButtonNumericKey2.Text = "M";
            this.cButtonNumericKey2.UseVisualStyleBackColor = true;
            // 
            // cButtonNumericKey1
            // 
            this.cButtonNumericKey1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cButtonNumericKey1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cButtonNumericKey1.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cButtonNumericKey1.Location = new System.Drawing.Point(0, 265);
            this.cButtonNumericKey1.Margin = new System.Windows.Forms.Padding(0);
            this.cButtonNumericKey1.Name = "cButtonNumericKey1";
            this.cButtonNumericKey1.Size = new System.Drawing.Size(49, 57);
            this.cButtonNumericKey1.TabIndex = 2;
            this.cButtonNumericKey1.TabStop = false;
            this.cButtonNumericKey1.Text = "B";
            this.cButtonNumericKey1.UseVisualStyleBackColor = true;
            // 
            // btnQ
            // 
            this.btnQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQ.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnQ.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQ.Location = new System.Drawing.Point(0, 0);
            this.btnQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new System.Drawing.Size(49, 53);
            this.btnQ.TabIndex = 1;
            this.btnQ.TabStop = false;
            this.btnQ.Text = "Q";
            this.btnQ.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.36269F));
            this.tableLayoutPanel1.Controls.Add(this.btnSpace, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 322);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(248, 53);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // btnSpace
            // 
            this.btnSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSpace.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSpace.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpace.Location = new System.Drawing.Point(0, 0);
            this.btnSpace.Margin = new System.Windows.Forms.Padding(0);
            this.btnSpace.Name = "btnSpace";
            this.btnSpace.Size = new System.Drawing.Size(248, 53);
            this.btnSpace.TabIndex = 6;
            this.btnSpace.TabStop = false;
            this.btnSpace.Text = "SPACE";
            this.btnSpace.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tlpKey, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 86.11111F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.88889F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(248, 375);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.42387F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.57613F));
            this.tableLayoutPanel3.Controls.Add(this.tlpActionKey, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(313, 375);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // tlpActionKey
            // 
            this.tlpActionKey.ColumnCount = 1;
            this.tlpActionKey.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpActionKey.Controls.Add(this.btnEnter, 0, 1);
            this.tlpActionKey.Controls.Add(this.btnBackSpace, 0, 0);
            this.tlpActionKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpActionKey.Location = new System.Drawing.Point(248, 0);
            this.tlpActionKey.Margin = new System.Windows.Forms.Padding(0);
            this.tlpActionKey.Name = "tlpActionKey";
            this.tlpActionKey.RowCount = 2;
            this.tlpActionKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpActionKey.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tlpActionKey.Size = new System.Drawing.Size(65, 375);
            this.tlpActionKey.TabIndex = 6;
            // 
            // btnEnter
            // 
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEnter.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.Location = new System.Drawing.Point(0, 93);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(0);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(65, 282);
            this.btnEnter.TabIndex = 2;
            this.btnEnter.TabStop = false;
            this.btnEnter.Text = "Enter";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // btnBackSpace
            // 
            this.btnBackSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackSpace.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBackSpace.Font = new System.Drawing.Font("Roboto Lt", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackSpace.Location = new System.Drawing.Point(0, 0);
            this.btnBackSpace.Margin = new System.Windows.Forms.Padding(0);
            this.btnBackSpace.Name = "btnBackSpace";
            this.btnBackSpace.Size = new System.Drawing.Size(65, 93);
            this.btnBackSpace.TabIndex = 1;
            this.btnBackSpace.TabStop = false;
            this.btnBackSpace.Text = "Back\r\nSpace";
            this.btnBackSpace.UseVisualStyleBackColor = true;
            // 
            // ucLettersKeyBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucLettersKeyBoard";
            this.Size = new System.Drawing.Size(313, 375);
            this.tlpKey.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tlpActionKey.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpKey;
        private CustomLibrary.Custom.cButtonNumericKey btnQ;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey29;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey28;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey27;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey26;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey25;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey24;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey23;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey22;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey21;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey20;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey19;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey18;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey17;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey16;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey15;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey14;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey13;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey12;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey11;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey10;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey9;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey8;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey7;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey6;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey5;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey4;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey3;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey2;
        private CustomLibrary.Custom.cButtonNumericKey cButtonNumericKey1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CustomLibrary.Custom.cButtonNumericKey btnSpace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tlpActionKey;
        public CustomLibrary.Custom.cButtonNumericKey btnEnter;
        private CustomLibrary.Custom.cButtonNumericKey btnBackSpace;
    }
}
