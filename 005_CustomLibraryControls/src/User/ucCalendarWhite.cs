/*
 * Shows one date in a white, bordered box and lets the user change it in a MonthCalendar popup or
 * by typing day-month-year. Clicks on the control, the box or either image call EditDate. EditDate
 * toggles the popup through ShowCalendar and, while it is open, makes the box editable under a
 * dash mask. Choosing a day or pressing Enter commits through SetDate, which stores the value in
 * _Date and redraws the read-only display text. Assigning the public Date property also redraws
 * the text. The popup is hosted on parentForm when set, otherwise on Parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CustomLibrary.Controls.User
{
    public partial class ucCalendarWhite : UserControl
    {
        public delegate void DateChangedEventArgs(object sender, DateRangeEventArgs e);
        /// <summary>
        /// When set, the popup is added to this form; when null it is added to Parent.
        /// </summary>
        public Form parentForm;

        DateTime _Date { get; set; }
        /// <summary>
        /// The setter goes through SetDate, so the box text follows every assignment. SetDate
        /// writes only _Date, so it never re-enters this setter.
        /// </summary>
        public DateTime Date
        {
            get { return _Date; }
            set { SetDate(value); _Date = value; }
        }
        public DateTimePickerFormat Format { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public ucCalendarWhite()
        {
            InitializeComponent();
            monthCalendar1 = new MonthCalendar();
            monthCalendar1.DateSelected += new DateRangeEventHandler(MonthCalendar1_DateSelected);
            monthCalendar1.Visible = false;
            Format = DateTimePickerFormat.Long;
            // Replaces the designer's font on the text box with the control's own Font. This runs
            // after InitializeComponent, so the designer value does not win.
            txtDate.Font = this.Font;
            SetDate(DateTime.Today);
        }

        /// <summary>
        /// The mask is emptied before the text is written so that month names are not rejected by a
        /// digit mask. Formats other than Long and Short keep the old text.
        /// </summary>
        public void SetDate(DateTime date, string mask = "")
        {
            _Date = date;
            txtDate.Mask = mask;
            txtDate.ReadOnly = true;
            switch (Format)
            {
                case DateTimePickerFormat.Long:
                    txtDate.Text = Date.ToString("dd MMMM yyyy");
                    break;
                case DateTimePickerFormat.Short:
                    txtDate.Text = Date.ToShortDateString();
                    break;
                default:
                    break;
            }
        }

        private void EditDate()
        {
            ShowCalendar(this);
            if (monthCalendar1.Visible)
            {
                // The pattern has only digits and literal dashes, so 5 March 2021 gives
                // "05-03-2021", which exactly fills "00-00-0000".
                string value = Date.ToString("dd-MM-yyyy");
                txtDate.Mask = "00-00-0000";
                txtDate.Text = value;
                txtDate.ReadOnly = false;
                // Runs after the current click finishes, so the box keeps focus with the caret at
                // the start.
                BeginInvoke((MethodInvoker)delegate {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                });
            }
            else
            {
                // The popup was just closed, so any typed text is dropped and the stored date is
                // shown again.
                SetDate(_Date);
            }
        }

        private void ucCalendar_Leave(object sender, EventArgs e)
        {
        }

        private void MonthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            SetDate(monthCalendar1.SelectionRange.Start);
            monthCalendar1.Visible = false;
        }

        private void ucCalendar_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void btnCalendar_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void txtDate_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void pbCalendar_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void pbExpand_Click(object sender, EventArgs e)
        {
            EditDate();
        }

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from being passed on to the box as a keystroke.
                e.SuppressKeyPress = true;
                SetEnteredDate();
            }
        }

        public void SetEnteredDate()
        {
            // Parsed as day-month-year to match the edit mask. An incomplete or unreadable entry
            // keeps the previous date.
            if (!DateTime.TryParseExact(txtDate.Text.Trim(), "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime validDate))
                validDate = Date;
            SetDate(validDate);
            monthCalendar1.Visible = false;
        }

        public void ShowCalendar(Control control)
        {
            // A call while the popup is showing only hides it, so each wired click works as an
            // open/close switch.
            if (monthCalendar1.Visible)
            {
                monthCalendar1.Visible = false;
                return;
            }
            if (parentForm != null)
                parentForm.Controls.Add(monthCalendar1);
            else
            {
                Parent.Controls.Add(monthCalendar1);
            };
            // With parentForm, the popup goes just under the control in form client coordinates. A
            // control at (20, 60) that is 32 high gives (20, 92). Without parentForm only
            // control.Location is used, which is already relative to Parent.
            Point p = parentForm != null ? parentForm.PointToClient(control.PointToScreen(Point.Empty)) : control.PointToScreen(Point.Empty);
            Point displayPoint = new Point(parentForm != null ? p.X : control.Location.X,
                                           parentForm != null ? p.Y + control.Height : control.Location.Y + control.Height);
            monthCalendar1.Location = displayPoint;
            monthCalendar1.Visible = true;
            monthCalendar1.BringToFront();
        }

        public string GetDateString(string format = "")
        {
            // A null or empty format gives "yyyy-MM-dd". Any other format string goes to
            // DateTime.ToString with the current culture.
            if (string.IsNullOrEmpty(format))
            {
                return Date.ToString("yyyy-MM-dd");
            }
            return _Date.ToString(format);
        }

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
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.pbExpand = new System.Windows.Forms.PictureBox();
            this.pbCalendar = new System.Windows.Forms.PictureBox();
            this.panelDate = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).BeginInit();
            this.panelDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDate
            // 
            this.txtDate.BackColor = System.Drawing.Color.White;
            this.txtDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDate.Font = global::CustomLibrary.Properties.Settings.Default.NormalFont;
            this.txtDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.txtDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDate.Location = new System.Drawing.Point(4, 7);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(204, 20);
            this.txtDate.TabIndex = 6;
            this.txtDate.Text = "30 septiembre 2020";
            this.txtDate.Click += new System.EventHandler(this.txtDate_Click);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // pbExpand
            // 
            this.pbExpand.BackgroundImage = global::CustomLibrary.Properties.Resources.ic_expand_gray_32;
            this.pbExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbExpand.Location = new System.Drawing.Point(240, 0);
            this.pbExpand.Name = "pbExpand";
            this.pbExpand.Size = new System.Drawing.Size(32, 32);
            this.pbExpand.TabIndex = 8;
            this.pbExpand.TabStop = false;
            this.pbExpand.Click += new System.EventHandler(this.pbExpand_Click);
            // 
            // pbCalendar
            // 
            this.pbCalendar.BackgroundImage = global::CustomLibrary.Properties.Resources.ic_calendar_gray_32;
            this.pbCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbCalendar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbCalendar.Location = new System.Drawing.Point(0, 0);
            this.pbCalendar.Name = "pbCalendar";
            this.pbCalendar.Size = new System.Drawing.Size(32, 32);
            this.pbCalendar.TabIndex = 7;
            this.pbCalendar.TabStop = false;
            this.pbCalendar.Click += new System.EventHandler(this.pbCalendar_Click);
            // 
            // panelDate
            // 
            this.panelDate.Controls.Add(this.txtDate);
            this.panelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDate.Location = new System.Drawing.Point(32, 0);
            this.panelDate.Margin = new System.Windows.Forms.Padding(2);
            this.panelDate.Name = "panelDate";
            this.panelDate.Padding = new System.Windows.Forms.Padding(4, 7, 0, 0);
            this.panelDate.Size = new System.Drawing.Size(208, 32);
            this.panelDate.TabIndex = 9;
            // 
            // ucCalendarWhite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelDate);
            this.Controls.Add(this.pbExpand);
            this.Controls.Add(this.pbCalendar);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCalendarWhite";
            this.Size = new System.Drawing.Size(272, 32);
            this.Click += new System.EventHandler(this.ucCalendar_Click);
            this.Leave += new System.EventHandler(this.ucCalendar_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).EndInit();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public MaskedTextBox txtDate;
        MonthCalendar monthCalendar1;
        private PictureBox pbCalendar;
        private PictureBox pbExpand;
        private System.Windows.Forms.Panel panelDate;
        private IContainer components;
    }
}
