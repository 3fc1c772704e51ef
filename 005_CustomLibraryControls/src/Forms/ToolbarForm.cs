/*
 * Builds a borderless form with its own title bar. The constructor adds the bar before any derived
 * form adds its controls, and OnLoad sends the bar to the back so it docks first and stays above
 * them. A change to Text is copied to the bar's label. Pressing on the bar or label records the
 * grab point, and moving with the left button held shifts the form by the distance from that
 * point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace CustomLibrary.Controls.Forms
{
    /// <summary>
    /// A borderless dialog with a title bar in the accent colour: lblTitle on the left and
    /// exitButton on the right. exitButton cancels the dialog. The bar can be dragged to move the
    /// form.
    /// </summary>
    public class ToolbarForm : BaseForm
    {
        private readonly cPanel toolbarPanel;
        protected cLabel lblTitle;
        protected cButton exitButton;
        private Point dragStart;

        public ToolbarForm()
        {
            toolbarPanel = new cPanel();
            lblTitle = new cLabel();
            exitButton = new cButton();
            toolbarPanel.SuspendLayout();
            // Layout stays suspended until every control is set up; ResumeLayout at the end lays
            // them out once.
            SuspendLayout();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 12F);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(9, 8);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "ToolbarForm";

            exitButton.Dock = DockStyle.Right;
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.ForeColor = Color.White;
            exitButton.Image = Properties.Resources.ic_cancel_white_36;
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(37, 37);
            exitButton.TabStop = false;
            exitButton.UseVisualStyleBackColor = false;
            exitButton.Click += ExitButton_Click;

            toolbarPanel.BackColor = Properties.Settings.Default.AccentColor;
            toolbarPanel.Controls.Add(lblTitle);
            toolbarPanel.Controls.Add(exitButton);
            toolbarPanel.Dock = DockStyle.Top;
            toolbarPanel.Name = "toolbarPanel";
            toolbarPanel.Size = new Size(300, 37);
            toolbarPanel.MouseDown += Toolbar_MouseDown;
            toolbarPanel.MouseMove += Toolbar_MouseMove;
            lblTitle.MouseDown += Toolbar_MouseDown;
            lblTitle.MouseMove += Toolbar_MouseMove;

            Controls.Add(toolbarPanel);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets form-level KeyDown handlers, such as Escape in derived dialogs, see
            // keys before the focused child does.
            KeyPreview = true;
            toolbarPanel.ResumeLayout(false);
            toolbarPanel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The bar is docked before the controls the derived form adds, so it stays on top.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The last-docked control gets what the others leave. Sending the bar to the back
            // makes it dock first, at the very top.
            toolbarPanel.SendToBack();
            base.OnLoad(e);
        }

        /// <summary>The bar shows the form's own title.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            lblTitle.Text = Text;
            base.OnTextChanged(e);
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // For a modal form, setting DialogResult closes ShowDialog with Cancel. A form opened
            // with Show is not closed by DialogResult, so it needs Close.
            if (Modal)
                DialogResult = DialogResult.Cancel;
            else
                Close();
        }

        private void Toolbar_MouseDown(object sender, MouseEventArgs e)
        {
            // e.Location is relative to the panel or label that raised the event.
            dragStart = e.Location;
        }

        private void Toolbar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }
    }
}
