/*
 * Shows a borderless picker for the payment card kind. The caller chooses which of the three kind
 * buttons are enabled. A click or an F1 to F3 key on an enabled button sets the matching public
 * flag and returns DialogResult.Yes, while Escape or the cancel button returns
 * DialogResult.Cancel. The constructor builds the controls, clips them to rounded shapes, then
 * applies enablement and grey styling, each step reading what the previous one set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public class SelectCardTypeForm : Form
    {
        /// <summary>
        /// Outputs the caller reads after the dialog closes. Each starts false, and a selection
        /// sets only its own flag. The constructor parameters with the same names only decide which
        /// buttons are enabled and never touch these fields.
        /// </summary>
        public bool credit;
        public bool ebt;
        public bool wic;

        public SelectCardTypeForm(bool credit = true, bool ebt = false, bool wic = false)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because each region is computed from the control's
            // current Width and Height; a control resized later keeps its old shape.
            ApplyModernStyling();
            this.creditBtn.Enabled = credit;
            this.ebtBtn.Enabled = ebt;
            this.wicBtn.Enabled = wic;
            
            // Update visual feedback based on enabled state
            ApplyDisabledStyling();
        }

        private void ApplyModernStyling()
        {
            // Add rounded corners and shadow effect
            ApplyRoundedCorners(mainPanel, 12);
            ApplyRoundedCorners(creditBtn, 6);
            ApplyRoundedCorners(ebtBtn, 6);
            ApplyRoundedCorners(wicBtn, 6);
            ApplyRoundedCorners(cancelBtn, 6);

            // Add subtle shadow effect
            mainPanel.Paint += MainPanel_Paint;
        }

        private void ApplyDisabledStyling()
        {
            if (!creditBtn.Enabled)
            {
                creditBtn.BackColor = Color.FromArgb(189, 189, 189);
                creditBtn.ForeColor = Color.FromArgb(158, 158, 158);
            }
            
            if (!ebtBtn.Enabled)
            {
                ebtBtn.BackColor = Color.FromArgb(189, 189, 189);
                ebtBtn.ForeColor = Color.FromArgb(158, 158, 158);
            }
            
            if (!wicBtn.Enabled)
            {
                wicBtn.BackColor = Color.FromArgb(189, 189, 189);
                wicBtn.ForeColor = Color.FromArgb(158, 158, 158);
            }
        }

        /// <summary>
        /// Builds a closed path from four corner arcs, clockwise from the top-left, and sets it as
        /// the control's Region, which clips both drawing and clicks. The radius argument is the
        /// arc's bounding-box size, so for a 160x120 button with 6 the top-right arc box starts at
        /// x = 154.
        /// </summary>
        private void ApplyRoundedCorners(Control control, int radius)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle bounds = new Rectangle(0, 0, control.Width, control.Height);
            
            path.AddArc(bounds.X, bounds.Y, radius, radius, 180, 90);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y, radius, radius, 270, 90);
            path.AddArc(bounds.X + bounds.Width - radius, bounds.Y + bounds.Height - radius, radius, radius, 0, 90);
            path.AddArc(bounds.X, bounds.Y + bounds.Height - radius, radius, radius, 90, 90);
            path.CloseFigure();
            
            control.Region = new Region(path);
        }

        /// <summary>
        /// Paints a 3-pixel strip along the panel's top edge, a vertical gradient of nearly
        /// transparent black (alpha 10 to 5), on every repaint.
        /// </summary>
        private void MainPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draw subtle shadow
            using (System.Drawing.Drawing2D.LinearGradientBrush shadowBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                mainPanel.ClientRectangle,
                Color.FromArgb(10, 0, 0, 0),
                Color.FromArgb(5, 0, 0, 0),
                System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(shadowBrush, 0, 0, mainPanel.Width, 3);
            }
        }

        /// <summary>
        /// Attached to every button and to the form, so the shortcuts work whichever of them has
        /// focus. A function key for a disabled button is neither handled nor suppressed.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    Exit();
                    break;

                case Keys.F1:
                    if (creditBtn.Enabled)
                    {
                        e.SuppressKeyPress = true;
                        SetCredit();
                    }
                    break;

                case Keys.F2:
                    if (ebtBtn.Enabled)
                    {
                        e.SuppressKeyPress = true;
                        SetEbt();
                    }
                    break;

                case Keys.F3:
                    if (wicBtn.Enabled)
                    {
                        e.SuppressKeyPress = true;
                        SetWic();
                    }
                    break;

                default:
                    break;
            }
        }

        public void Exit()
        {
            // For a form shown with ShowDialog, assigning DialogResult closes it and hands this
            // value to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == this.cancelBtn) // Exit
            {
                Exit();
            }
            else if (sender == this.creditBtn && creditBtn.Enabled) // SetCredit
            {
                SetCredit();
            }
            else if (sender == this.ebtBtn && ebtBtn.Enabled) // SetEbt
            {
                SetEbt();
            }
            else if (sender == this.wicBtn && wicBtn.Enabled) // SetWic
            {
                SetWic();
            }
        }

        /// <summary>
        /// Yes alone does not say which kind was chosen; the caller must check which flag is true.
        /// </summary>
        private void SetCredit()
        {
            this.credit = true;
            this.DialogResult = DialogResult.Yes;
        }

        private void SetEbt()
        {
            this.ebt = true;
            this.DialogResult = DialogResult.Yes;
        }

        private void SetWic()
        {
            this.wic = true;
            this.DialogResult = DialogResult.Yes;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the four 160x120 buttons at x = 0, 176, 352 and 528, which is 160 plus a 16-pixel
        /// gap each step.
        /// </summary>
        private void InitializeComponent()
        {
            this.creditBtn = new System.Windows.Forms.Button();
            this.ebtBtn = new System.Windows.Forms.Button();
            this.wicBtn = new System.Windows.Forms.Button();
            this.titleLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.mainPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // creditBtn
            // 
            this.creditBtn.BackColor = Color.FromArgb(33, 150, 243);
            this.creditBtn.FlatAppearance.BorderSize = 0;
            this.creditBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(21, 101, 192);
            this.creditBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(25, 118, 210);
            this.creditBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.creditBtn.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.creditBtn.ForeColor = Color.White;
            this.creditBtn.Location = new Point(0, 0);
            this.creditBtn.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.creditBtn.Name = "creditBtn";
            this.creditBtn.Size = new Size(160, 120);
            this.creditBtn.TabIndex = 2;
            this.creditBtn.Text = "💳\r\n\r\n[F1] Crédito\r\nDébito";
            this.creditBtn.UseVisualStyleBackColor = false;
            this.creditBtn.Click += new EventHandler(this.Func_Click);
            this.creditBtn.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            
            // 
            // ebtBtn
            // 
            this.ebtBtn.BackColor = Color.FromArgb(76, 175, 80);
            this.ebtBtn.FlatAppearance.BorderSize = 0;
            this.ebtBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(56, 142, 60);
            this.ebtBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(67, 160, 71);
            this.ebtBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ebtBtn.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ebtBtn.ForeColor = Color.White;
            this.ebtBtn.Location = new Point(176, 0);
            this.ebtBtn.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.ebtBtn.Name = "ebtBtn";
            this.ebtBtn.Size = new Size(160, 120);
            this.ebtBtn.TabIndex = 3;
            this.ebtBtn.Text = "🛒\r\n\r\n[F2] SNAP\r\nEBT";
            this.ebtBtn.UseVisualStyleBackColor = false;
            this.ebtBtn.Click += new EventHandler(this.Func_Click);
            this.ebtBtn.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            
            // 
            // wicBtn
            // 
            this.wicBtn.BackColor = Color.FromArgb(255, 152, 0);
            this.wicBtn.FlatAppearance.BorderSize = 0;
            this.wicBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(230, 119, 0);
            this.wicBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(245, 124, 0);
            this.wicBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wicBtn.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.wicBtn.ForeColor = Color.White;
            this.wicBtn.Location = new Point(352, 0);
            this.wicBtn.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.wicBtn.Name = "wicBtn";
            this.wicBtn.Size = new Size(160, 120);
            this.wicBtn.TabIndex = 4;
            this.wicBtn.Text = "👶\r\n\r\n[F3] WIC";
            this.wicBtn.UseVisualStyleBackColor = false;
            this.wicBtn.Click += new EventHandler(this.Func_Click);
            this.wicBtn.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = Color.FromArgb(52, 73, 94);
            this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.titleLabel.Location = new Point(24, 24);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 24);
            this.titleLabel.Size = new Size(300, 54);
            this.titleLabel.TabIndex = 106;
            this.titleLabel.Text = "Seleccione el tipo de tarjeta";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
            
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = Color.GhostWhite;
            this.cancelBtn.FlatAppearance.BorderColor = Color.FromArgb(117, 117, 117);
            this.cancelBtn.FlatAppearance.BorderSize = 2;
            this.cancelBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(238, 238, 238);
            this.cancelBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(250, 250, 250);
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.focusable = false;
            this.cancelBtn.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
            this.cancelBtn.ForeColor = Color.FromArgb(117, 117, 117);
            this.cancelBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelBtn.Location = new Point(528, 0);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(0);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(160, 120);
            this.cancelBtn.TabIndex = 190;
            this.cancelBtn.Text = "✕\r\n\r\n[ESC] Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new EventHandler(this.Func_Click);
            this.cancelBtn.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = Color.GhostWhite;
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.buttonsPanel);
            this.mainPanel.Controls.Add(this.titleLabel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Padding = new System.Windows.Forms.Padding(24);
            this.mainPanel.Size = new Size(742, 227);
            this.mainPanel.TabIndex = 191;
            
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.creditBtn);
            this.buttonsPanel.Controls.Add(this.ebtBtn);
            this.buttonsPanel.Controls.Add(this.wicBtn);
            this.buttonsPanel.Controls.Add(this.cancelBtn);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsPanel.Location = new Point(24, 78);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new Size(692, 123);
            this.buttonsPanel.TabIndex = 107;
            
            // 
            // SelectCardTypeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.GhostWhite;
            this.ClientSize = new Size(742, 227);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectCardTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccione el tipo de tarjeta";
            this.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;       
        private CustomLibrary.Controls.Custom.cLabel titleLabel;
        private System.Windows.Forms.Button creditBtn;
        private System.Windows.Forms.Button ebtBtn;
        private System.Windows.Forms.Button wicBtn;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel buttonsPanel;
    }
}
