/*
 * Lets the user rearrange the checked radio button in a TableLayoutPanel by swapping it with its
 * neighbour one cell up, down, left or right, and pick folder or file paths that are kept as the
 * Text and tooltip of the button that opened the dialog. ApplyShareSettings copies the share
 * options from the controls into Settings.Default. The move methods use GetSelectedControl to find
 * the checked button, and each control's Tag holds an integer that is swapped along with its cell.
 * The Button click handlers pass the sender to a dialog method, which writes the chosen path back
 * onto that button.
 */
using CustomLibrary.Controls.Forms;
using CustomLibrary.Properties;
using MaterialSkin.Controls;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class SettingsForm : BaseForm
    {
        private void ApplyShareSettings()
        {
            // These lines only assign the values to Settings.Default; Button_Click saves them on Accept.
            Settings.Default.ShareInvoice = shareInvoiceCb.Checked;

            // The email user and password are copied from the text boxes exactly as typed,
            // including empty strings.
            Settings.Default.ShareInvoiceByEmail = shareInvoiceByEmailCb.Checked;
            Settings.Default.ShareInvoiceByEmailUser = shareByEmailUserTxt.Text;
            Settings.Default.ShareInvoiceByEmailPassword = shareByEmailPasswordTxt.Text;

            // The share path is read from the button's Text, which ShowFolderBrowserDialog fills
            // in.
            Settings.Default.ShareInvoicePath = shareInvoicePathBtn.Text;
        }

        /// <summary>
        /// Swaps the checked control with the one directly above it, exchanging both cells and
        /// Tags. For example, a control at column 0, row 2 goes to row 1, and the control that was
        /// at row 1 takes row 2.
        /// </summary>
        private void MoveSelectedControlUp(TableLayoutPanel tableLayoutPanel)
        {
            // If no radio button is checked, the method returns and nothing moves.
            var selectedControl = GetSelectedControl(tableLayoutPanel);

            if (selectedControl == null)
            {
                return;
            }

            var position = tableLayoutPanel.GetCellPosition(selectedControl);

            //selected button cannot be moved up
            if (position.Row == 0)
            {
                return;
            }
            // The control in the same column, one row up, is the swap partner.
            var upControl = tableLayoutPanel.GetControlFromPosition(position.Column, position.Row - 1);

            //Swaping selectedControl's tag with upControl's 
            int selectedControlTag = int.Parse(selectedControl.Tag.ToString());
            // Tag values are swapped so the integer in each Tag stays with its cell position. The
            // selected control's Tag must parse as an int.
            selectedControl.Tag = upControl.Tag;
            upControl.Tag = selectedControlTag;

            //Getting upControl's position
            var upControlPosition = tableLayoutPanel.GetCellPosition(upControl);

            //Swapping selectedControl with upControl
            tableLayoutPanel.Controls.Remove(selectedControl);
            // Both controls are removed before either is re-added, so neither Add targets a cell
            // the other still holds.
            tableLayoutPanel.Controls.Remove(upControl);

            tableLayoutPanel.Controls.Add(selectedControl, upControlPosition.Column, upControlPosition.Row);
            tableLayoutPanel.Controls.Add(upControl, position.Column, position.Row);

        }
        /// <summary>
        /// Mirror of MoveSelectedControlUp, swapping with the control one row below.
        /// </summary>
        private void MoveSelectedControlDown(TableLayoutPanel tableLayoutPanel)
        {
            var selectedControl = GetSelectedControl(tableLayoutPanel);

            if (selectedControl == null)
            {
                return;
            }

            // With RowCount 4, a control at row 3 meets the check below and stays where it is.
            var position = tableLayoutPanel.GetCellPosition(selectedControl);

            //selected button cannot be moved down
            if ((tableLayoutPanel.RowCount - 1) <= position.Row)
            {
                return;
            }

            // The partner is taken from the same column, one row down.
            var downControl = tableLayoutPanel.GetControlFromPosition(position.Column, position.Row + 1);

            //Swaping selectedControl's tag with downControl's 
            int selectedControlTag = int.Parse(selectedControl.Tag.ToString());
            selectedControl.Tag = downControl.Tag;
            downControl.Tag = selectedControlTag;

            //Getting downControl's position
            var downControlPosition = tableLayoutPanel.GetCellPosition(downControl);

            //Swapping selectedControl with downControl
            tableLayoutPanel.Controls.Remove(selectedControl);
            tableLayoutPanel.Controls.Remove(downControl);

            tableLayoutPanel.Controls.Add(selectedControl, downControlPosition.Column, downControlPosition.Row);
            tableLayoutPanel.Controls.Add(downControl, position.Column, position.Row);
        }

        /// <summary>
        /// Horizontal counterpart of the vertical moves, swapping with the control one column to
        /// the left. The variable names are the same as in the up case.
        /// </summary>
        private void MoveSelectedControlLeft(TableLayoutPanel tableLayoutPanel)
        {
            var selectedControl = GetSelectedControl(tableLayoutPanel);

            if (selectedControl == null)
            {
                return;
            }

            // Column 0 has no left neighbour, so the method returns there.
            var position = tableLayoutPanel.GetCellPosition(selectedControl);

            //selected button cannot be moved left
            if (position.Column <= 0)
            {
                return;
            }
            var upControl = tableLayoutPanel.GetControlFromPosition(position.Column - 1, position.Row);

            //Swaping selectedControl's tag with upControl's 
            int selectedControlTag = int.Parse(selectedControl.Tag.ToString());
            selectedControl.Tag = upControl.Tag;
            upControl.Tag = selectedControlTag;

            //Getting upControl's position
            var upControlPosition = tableLayoutPanel.GetCellPosition(upControl);

            //Swapping selectedControl with upControl
            tableLayoutPanel.Controls.Remove(selectedControl);
            tableLayoutPanel.Controls.Remove(upControl);

            tableLayoutPanel.Controls.Add(selectedControl, upControlPosition.Column, upControlPosition.Row);
            tableLayoutPanel.Controls.Add(upControl, position.Column, position.Row);
        }
        /// <summary>
        /// Swaps the checked control with the control one column to the right, unless it is already
        /// in the last column.
        /// </summary>
        private void MoveSelectedControlRight(TableLayoutPanel tableLayoutPanel)
        {
            var selectedControl = GetSelectedControl(tableLayoutPanel);

            if (selectedControl == null)
            {
                return;
            }

            var position = tableLayoutPanel.GetCellPosition(selectedControl);

            //selected button cannot be moved right
            if ((tableLayoutPanel.ColumnCount - 1) <= position.Column)
            {
                return;
            }

            var downControl = tableLayoutPanel.GetControlFromPosition(position.Column + 1, position.Row);

            //Swaping selectedControl's tag with downControl's 
            int selectedControlTag = int.Parse(selectedControl.Tag.ToString());
            selectedControl.Tag = downControl.Tag;
            downControl.Tag = selectedControlTag;

            //Getting downControl's position
            var downControlPosition = tableLayoutPanel.GetCellPosition(downControl);

            //Swapping selectedControl with downControl
            tableLayoutPanel.Controls.Remove(selectedControl);
            tableLayoutPanel.Controls.Remove(downControl);

            tableLayoutPanel.Controls.Add(selectedControl, downControlPosition.Column, downControlPosition.Row);
            tableLayoutPanel.Controls.Add(downControl, position.Column, position.Row);
        }

        /// <summary>
        /// Walks the panel's Controls in collection order and returns the first checked radio
        /// button, or null if none is checked.
        /// </summary>
        private Control GetSelectedControl(TableLayoutPanel tableLayoutPanel)
        {
            foreach (Control item in tableLayoutPanel.Controls)
            {
                // Every item is treated as a RadioButton, so the panel is expected to hold only
                // radio buttons.
                RadioButton radioButton = item as RadioButton;
                if (radioButton.Checked)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The sender is the button whose Text holds the current folder and receives the new one.
        /// </summary>
        private void ButtonFolderPath_Click(object sender, EventArgs e)
        {
            ShowFolderBrowserDialog(sender as Button);
        }

        private void ButtonFIlePath_Click(object sender, EventArgs e)
        {
            ShowFileBrowserDialog(sender as Button);
        }

        /// <summary>
        /// Uses an OpenFileDialog as a folder picker. Name validation and the file-exists check are
        /// turned off, and a placeholder file name is set, so the user can confirm while inside a
        /// folder without choosing a real file.
        /// </summary>
        private void ShowFolderBrowserDialog(Button button)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.ValidateNames = false;
                fileDialog.CheckFileExists = false;
                fileDialog.CheckPathExists = true;
                fileDialog.FileName = "Folder Selection.";

                // Opening in the button's current path lets the dialog reopen where the last
                // choice was made.
                fileDialog.InitialDirectory = button.Text;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog returns the placeholder name inside the chosen folder, and
                    // GetDirectoryName strips it back to the folder. If the dialog is cancelled,
                    // the button keeps its old text.
                    string folderPath = Path.GetDirectoryName(fileDialog.FileName);
                    button.Text = folderPath;
                    toolTipSettings.SetToolTip(button, folderPath);
                }
            }
        }

        /// <summary>
        /// Picks a file filter by comparing the button's Name with the logo and advert video
        /// buttons. Any other button gets no filter.
        /// </summary>
        private void ShowFileBrowserDialog(Button button)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                if (button.Name == btnLogoFilePath.Name)
                {
                    fileDialog.Filter = "Image Files (*.bmp;*.jpg;*.jpeg,*.png)|*.BMP;*.JPG;*.JPEG;*.PNG";
                }
                else if (button.Name == btnAdvertVideoFilePath.Name)
                {
                    fileDialog.Filter = "Video Files (*.mp4;*.wmv;)|*.MP4;*.WMV;";
                }
                
                fileDialog.InitialDirectory = button.Text;
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The full file path goes into both the button Text and its tooltip, so the
                    // tooltip can show a path too long for the button.
                    button.Text = fileDialog.FileName;
                    toolTipSettings.SetToolTip(button, fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container only during explicit disposal, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
