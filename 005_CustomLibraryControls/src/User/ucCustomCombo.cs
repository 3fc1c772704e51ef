/*
 * A combo-style selector: a label shows the selected CustomRow, and a FlowLayoutPanel popup lists
 * one ucCustomRow per item. SetItems fills the popup and preselects an entry. Clicks on the
 * control, the label or the expand image toggle the popup through ShowItems. Clicking a row, or a
 * direct child of a row, sets SelectedItem, updates the label and toggles the popup closed. The
 * popup is hosted on parentForm when set, otherwise on Parent.
 */
using CustomLibrary.Controls.Custom;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CustomLibrary.Properties;

namespace CustomLibrary.Controls.User
{
    public partial class ucCustomCombo : UserControl
    {
        FlowLayoutPanel flpItems;
        public Form parentForm;
        public CustomRow SelectedItem;
        public ucCustomCombo()
        {
            InitializeComponent();

            // The popup grows with its rows up to 430 by 430, then scrolls. It is kept out of this
            // 350x40 control so it is not clipped.
            flpItems = new FlowLayoutPanel();
            flpItems.Size = new Size(430, 80);
            flpItems.FlowDirection = FlowDirection.LeftToRight;
            flpItems.AutoScroll = true;
            flpItems.AutoSize = true;
            flpItems.MaximumSize = new Size(430, 430);
            flpItems.Visible = false;
        }

        public void ShowItems(Control control)
        {
            if (flpItems.Visible)
            {
                flpItems.Visible = false;
                return;
            }
            if (parentForm != null)
                parentForm.Controls.Add(flpItems);
            else
            {
                Parent.Controls.Add(flpItems);
            }
            // With parentForm, the control's top-left is mapped through screen coordinates into
            // the form's client area. The popup sits one control height lower.
            Point currentCords = parentForm != null ? parentForm.PointToClient(control.PointToScreen(Point.Empty)) : control.PointToScreen(Point.Empty);
            Point displayPoint = new Point(parentForm != null ? currentCords.X : control.Location.X,
            parentForm != null ? currentCords.Y + control.Height : control.Location.Y + control.Height);
            flpItems.Location = displayPoint;
            flpItems.Visible = true;
            flpItems.BringToFront();
            // Gives the popup input focus once it is shown.
            flpItems.Focus();
            flpItems.Select();
        }

        private void pbExpand_Click(object sender, EventArgs e)
        {
            ShowItems(this);
        }
        public void SetItems(List<CustomRow> items)
        {
            // A null or empty list changes nothing, so the label keeps its previous text.
            // Otherwise the first item is selected. New rows are added after any rows from earlier
            // calls.
            if (items != null && items.Count > 0)
            {
                SetSelectedItem(items[0]);
                foreach (CustomRow r in items)
                {
                    ucCustomRow item = new ucCustomRow(r);
                    item.Click += Items_Click;
                    // Only direct children are wired. Their handler goes one Parent up to reach
                    // the row.
                    foreach (var control in item.Controls)
                    {
                        ((Control)control).Click += Items_Child_Click;
                    }
                    flpItems.Controls.Add(item);
                }
            }
        }

        private void SetSelectedItem(CustomRow item)
        {
            SelectedItem = item;
            lblDescription.Text = SelectedItem.DisplayMember;
        }

        private void ucCustomCombo_Click(object sender, EventArgs e)
        {
            ShowItems(this);
        }

        private void lblDescription_Click(object sender, EventArgs e)
        {
            ShowItems(this);
        }

        private void Items_Click(object sender, EventArgs e)
        {
            SetSelectedItem((sender as ucCustomRow).customRow);
            // The popup is open when a row is clicked, so this toggle closes it.
            ShowItems(this);
        }

        private void Items_Child_Click(object sender, EventArgs e)
        {
            SetSelectedItem(((sender as Control).Parent as ucCustomRow).customRow);
            ShowItems(this);
        }

        public void SetItems(List<CostCenter> costCenters, CostCenter selectedCostCenter = null)
        {
            if (costCenters != null && costCenters.Count > 0)
            {
                // selectedCostCenter is only checked for null, not looked up in the list. The
                // label gets a new CustomRow built as code plus " - " plus description, so code
                // "A1" with description "Sales" shows "A1 - Sales".
                if (selectedCostCenter != null)
                    SetSelectedItem(new CustomRow(selectedCostCenter.CostCenterCode, selectedCostCenter.CostCenterCode + " - " + selectedCostCenter.Description));
                else
                    SetSelectedItem(new CustomRow(costCenters[0].CostCenterCode, costCenters[0].CostCenterCode + " - " + costCenters[0].Description));

                foreach (CostCenter cc in costCenters)
                {
                    ucCustomRow item = new ucCustomRow(new CustomRow(cc.CostCenterCode, cc.CostCenterCode + " - " + cc.Description));
                    item.Click += Items_Click;
                    foreach (var control in item.Controls)
                    {
                        ((Control)control).Click += Items_Child_Click;
                    }
                    flpItems.Controls.Add(item);
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCustomCombo));
            this.pbExpand = new System.Windows.Forms.PictureBox();
            this.lblDescription = new CustomLibrary.Controls.Custom.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).BeginInit();
            this.SuspendLayout();
            // 
            // pbExpand
            // 
            this.pbExpand.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbExpand.BackgroundImage")));
            this.pbExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbExpand.Location = new System.Drawing.Point(318, 0);
            this.pbExpand.Name = "pbExpand";
            this.pbExpand.Size = new System.Drawing.Size(32, 40);
            this.pbExpand.TabIndex = 9;
            this.pbExpand.TabStop = false;
            this.pbExpand.Click += new System.EventHandler(this.pbExpand_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = global::CustomLibrary.Properties.Settings.Default.ObjectsTextColor;
            this.lblDescription.Location = new System.Drawing.Point(14, 6);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(3);
            this.lblDescription.Size = new System.Drawing.Size(298, 29);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "-";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDescription.Click += new System.EventHandler(this.lblDescription_Click);
            // 
            // ucCustomCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::CustomLibrary.Properties.Settings.Default.AccentColor;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.pbExpand);
            this.Font = new System.Drawing.Font("Roboto", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucCustomCombo";
            this.Size = new System.Drawing.Size(350, 40);
            this.Click += new System.EventHandler(this.ucCustomCombo_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pbExpand)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private PictureBox pbExpand;
        private cLabel lblDescription;
        private IContainer components;
    }
}
