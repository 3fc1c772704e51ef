/*
 * Shows one date in a read-only masked box and lets the user change it in a MonthCalendar popup or
 * by typing. Every wired click calls EditDate. EditDate toggles the popup through ShowCalendar and
 * switches the box between display text and a digit entry mask. Picking a day or pressing Enter
 * commits through SetDate, which clears the mask, locks the box and redraws the text from Date and
 * Format. The popup is hosted on parentForm when set, otherwise on Parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace CustomLibrary.Controls.User
{
    public partial class ucCalendar : UserControl
    {
        public delegate void DateChangedEventArgs(object sender, DateRangeEventArgs e);
        /// <summary>
        /// When set, the popup is added to this form and placed in its client coordinates; when
        /// null it goes into Parent.
        /// </summary>
        public Form parentForm;

        public DateTime Date { get; set; }
        public DateTimePickerFormat Format { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        public ucCalendar()
        {
            InitializeComponent();
            // Built here rather than by the designer and never added to this control's own 300x40
            // area, so the calendar is not clipped by it.
            monthCalendar1 = new MonthCalendar();
            monthCalendar1.DateSelected += new DateRangeEventHandler(MonthCalendar1_DateSelected);
            monthCalendar1.Visible = false;
            Format = DateTimePickerFormat.Long;
            SetDate(DateTime.Today);
        }

        /// <summary>
        /// The mask is cleared before the text is written, because display text such as "05 March
        /// 2021" would not fit a digit mask. Format values other than Long and Short leave the text
        /// unchanged.
        /// </summary>
        public void SetDate(DateTime date, string mask = "")
        {
            Date = date;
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
            // ShowCalendar toggles, so the Visible check afterwards tells whether this call opened
            // or closed the popup.
            ShowCalendar(this);
            if (monthCalendar1.Visible)
            {
                // Invariant formatting always gives two-digit day and month and a four-digit year.
                // For example, 5 March 2021 becomes "05/03/2021", filling the mask's digit slots.
                string value = Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                txtDate.Mask = "00/00/0000";
                txtDate.Text = value;
                txtDate.ReadOnly = false;
                // Deferred so that focus and caret placement run after the current click has been
                // handled.
                BeginInvoke((MethodInvoker)delegate {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                });
            }
            else
            {
                // Closing this way discards any typed text and restores the display form of the
                // stored date.
                SetDate(Date);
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
                // Suppressing the key keeps Enter from reaching the box as input.
                e.SuppressKeyPress = true;
                SetEnteredDate();
            }
        }

        public void SetEnteredDate()
        {
            // The text is read day-first in the mask's dd/MM/yyyy order, with the box's culture
            // giving the separator. On failure Date is kept.
            if (!DateTime.TryParseExact(txtDate.Text.Trim(), "dd/MM/yyyy", txtDate.Culture, DateTimeStyles.None, out DateTime validDate))
                validDate = Date;
            SetDate(validDate);
            monthCalendar1.Visible = false;
        }

        public void ShowCalendar(Control control)
        {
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
            // With parentForm, the control's top-left is mapped to screen and back to form client
            // coordinates. A control at client (100, 50) that is 40 high puts the popup at (100,
            // 90). Without parentForm, Location is already relative to Parent, where the popup was
            // added.
            Point p = parentForm != null ? parentForm.PointToClient(control.PointToScreen(Point.Empty)) : Point.Empty;
            Point displayPoint = new Point(parentForm != null ? p.X : control.Location.X,
                                           parentForm != null ? p.Y + control.Height : control.Location.Y + control.Height);
            monthCalendar1.Location = displayPoint;
            monthCalendar1.Visible = true;
            monthCalendar1.BringToFront();
        }

        public string GetDateString(string format = "")
        {
            // A null or empty format gives year-month-day, e.g. "2021-03-05". Otherwise the format
            // goes to DateTime.ToString with the current culture.
            if (string.IsNullOrEmpty(format))
            {
                return Date.ToString("yyyy-MM-dd");
            }
            return Date.ToString(format);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCalendar));
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.pbCalendar = new System.Windows.Forms.PictureBox();
            this.pbExpand = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDate
            // 
            this.txtDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.txtDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtDate.Font = global::CustomLibrary.Properties.Settings.Default.NormalFont;
            this.txtDate.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtDate.Location = new System.Drawing.Point(41, 10);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(218, 20);
            this.txtDate.TabIndex = 6;
            this.txtDate.Text = "30 septiembre 2020";
            this.txtDate.Click += new System.EventHandler(this.txtDate_Click);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // pbCalendar
            // 
            this.pbCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCalendar.BackgroundImage")));
            this.pbCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbCalendar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbCalendar.Location = new System.Drawing.Point(0, 0);
            this.pbCalendar.Name = "pbCalendar";
            this.pbCalendar.Size = new System.Drawing.Size(32, 40);
            this.pbCalendar.TabIndex = 7;
            this.pbCalendar.TabStop = false;
            this.pbCalendar.Click += new System.EventHandler(this.pbCalendar_Click);
            // 
            // pbExpand
            // 
            this.pbExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbExpand.BackgroundImage")));
            this.pbExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbExpand.Location = new System.Drawing.Point(268, 0);
            this.pbExpand.Name = "pbExpand";
            this.pbExpand.Size = new System.Drawing.Size(32, 40);
            this.pbExpand.TabIndex = 8;
            this.pbExpand.TabStop = false;
            this.pbExpand.Click += new System.EventHandler(this.pbExpand_Click);
            // 
            // ucCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::CustomLibrary.Properties.Settings.Default.AccentColor;
            this.Controls.Add(this.pbExpand);
            this.Controls.Add(this.pbCalendar);
            this.Controls.Add(this.txtDate);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCalendar";
            this.Size = new System.Drawing.Size(300, 40);
            this.Click += new System.EventHandler(this.ucCalendar_Click);
            this.Leave += new System.EventHandler(this.ucCalendar_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private MaskedTextBox txtDate;
        MonthCalendar monthCalendar1;
        private PictureBox pbCalendar;
        private PictureBox pbExpand;
        private IContainer components;
    }
}
