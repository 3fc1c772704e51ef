/*
 * Shows one CustomRow as a fixed-size clickable row. A label filling the control displays the
 * row's DisplayMember. The row object stays in a public field, so the list can read back which
 * item was picked.
 */
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using Entities.POS;

namespace CustomLibrary.Controls.User
{
    /// <summary>
    /// One row of the ucCustomCombo list: shows the row's DisplayMember and keeps the row.
    /// </summary>
    public class ucCustomRow : UserControl
    {
        public CustomRow customRow;

        /// <summary>
        /// customRow must not be null, because its DisplayMember is read here.
        /// </summary>
        public ucCustomRow(CustomRow customRow)
        {
            this.customRow = customRow;

            // The text colour comes from the application settings, not from the row.
            cLabel lblDisplay = new cLabel
            {
                Name = "lblDisplay",
                Dock = DockStyle.Fill,
                Text = customRow.DisplayMember,
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = Properties.Settings.Default.ObjectsTextColor,
                Cursor = Cursors.Hand
            };
            BackColor = Color.White;
            Size = new Size(400, 36);
            Margin = new Padding(1);
            Controls.Add(lblDisplay);
        }
    }
}
