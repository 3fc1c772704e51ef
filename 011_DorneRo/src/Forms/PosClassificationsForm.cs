/*
 * Shows classifications as clickable cards in a scrollable flow panel and closes once one is
 * chosen. Callers build it with the two filter flags, then call SetClassifications with a list to
 * show as given or with null to fetch one from ClassificationRepository.GetAll using those flags.
 * A click on a card, or on a control nested up to three levels inside it, stores that card's
 * classification in selectedClassification and sets DialogResult to OK. The exit button or Escape
 * sets Cancel instead, and two buttons scroll the list by 100 at a time within the scroll range.
 */
using BusinessLayer.Repositories.POS;
using Entities;
using Entities.POS;
using DorneRo.UserControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class PosClassificationsForm : Form
    {
        /// <summary>
        /// Set only when a card with a non-null classification is clicked, so the caller should
        /// read it only after DialogResult is OK.
        /// </summary>
        public Classification selectedClassification;

		/// <summary>
		/// Both flags are passed unchanged to ClassificationRepository.GetAll when the form loads
		/// its own list.
		/// </summary>
		private readonly bool weghty;
        private readonly bool restaurant;
        /// <summary>
        /// Adds the drop-shadow class style to the window, which has no border of its own.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                return cp;
            }
        }

        public PosClassificationsForm(bool weghty = false, bool restaurant = false)
        {
            this.InitializeComponent();
            this.weghty = weghty;
            this.restaurant = restaurant;
        }

		public void SetClassifications(List<Classification> classifications = null)
        {
            if (classifications != null)
            {
                // A supplied list is appended without clearing the panel, so any cards already
                // shown stay; only the repository path clears first.
                this.AddClassifications(classifications);
                return;
            }
            this.LoadClassifications();
        }

        /// <summary>
        /// Being async void, callers cannot await it, and the cards appear only after GetAll
        /// completes.
        /// </summary>
        public async void LoadClassifications()
        {
            Response<Classification> response = await ClassificationRepository.GetAll(weghty, restaurant);
            if (response == null)
            {
                return;
            }
            // Clearing waits for a non-null response, so a null response leaves the current cards
            // in place.
            this.classificationsListPanel.Controls.Clear();
            this.AddClassifications(response.ReturnedObjectList);
        }

        private void AddClassifications(List<Classification> classifications)
        {
            foreach (Classification classification in classifications)
            {
                ClassificationCard card = new ClassificationCard(classification, Color.White, Color.Gainsboro)
                {
                    Margin = new Padding(10)
                };
                this.classificationsListPanel.Controls.Add(card);
                // The card and then every descendant of it get the same handler, so a click on any
                // inner part of a card counts as picking it.
                card.Click += new EventHandler(this.ClassificationControls_Click);
                this.WireChildControls(card);
            }
        }

        private void WireChildControls(Control control)
        {
            foreach (Control control2 in control.Controls)
            {
                control2.Click += new EventHandler(this.ClassificationControls_Click);
                if (control2.HasChildren)
                {
                    this.WireChildControls(control2);
                }
            }
        }

        private void ClassificationControls_Click(object sender, EventArgs e)
        {
            ClassificationCard card = null;
            // Looks at most three parents up; a control nested deeper is still wired by
            // WireChildControls but finds no card, so its click is ignored.
            if (sender as Control is ClassificationCard)
            {
                card = sender as ClassificationCard;
            }
            else if ((sender as Control).Parent is ClassificationCard)
            {
                card = (sender as Control).Parent as ClassificationCard;
            }
            else if ((sender as Control).Parent.Parent is ClassificationCard)
            {
                card = (sender as Control).Parent.Parent as ClassificationCard;
            }
            else if ((sender as Control).Parent.Parent.Parent is ClassificationCard)
            {
                card = (sender as Control).Parent.Parent.Parent as ClassificationCard;
            }
            if (card != null)
            {
                this.SetClassification(card.classification);
            }
        }

        /// <summary>
        /// One handler serves all three buttons, told apart by reference.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == this.classificationsScrollUpBtn)
            {
                this.ClassificationsScrollUp();
                return;
            }
            if (sender == this.classificationsScrollDownBtn)
            {
                this.ClassificationsScrollDown();
                return;
            }
            if (sender == this.exitButton)
            {
                this.Cancel();
            }
        }

        private void Cancel()
        {
            // Setting DialogResult on a modal form closes it.
            base.DialogResult = DialogResult.Cancel;
        }

        private void ClassificationsScrollUp()
        {
            // Forces a layout pass so the scroll values reflect the current cards before they are
            // read.
            this.classificationsListPanel.PerformLayout();
            if (this.classificationsListPanel.VerticalScroll.Value > this.classificationsListPanel.VerticalScroll.Minimum)
            {
                // Steps back by 100 but never below zero: Value 250 becomes 150, Value 60 becomes
                // 0.
                this.classificationsListPanel.VerticalScroll.Value -= ((this.classificationsListPanel.VerticalScroll.Value > 100) ? 100 : this.classificationsListPanel.VerticalScroll.Value);
            }
        }

        private void ClassificationsScrollDown()
        {
            this.classificationsListPanel.PerformLayout();
            if (this.classificationsListPanel.VerticalScroll.Value >= this.classificationsListPanel.VerticalScroll.Minimum)
            {
                // Steps forward by 100 but stops at Maximum: with Maximum 500, Value 200 becomes
                // 300 and Value 450 becomes 500.
                this.classificationsListPanel.VerticalScroll.Value += ((this.classificationsListPanel.VerticalScroll.Value + 100 <= this.classificationsListPanel.VerticalScroll.Maximum) ? 100 : (this.classificationsListPanel.VerticalScroll.Maximum - this.classificationsListPanel.VerticalScroll.Value));
            }
        }

        private void SetClassification(Classification classification)
        {
            if (classification != null)
            {
                this.selectedClassification = classification;
                base.DialogResult = DialogResult.OK;
                return;
            }
            // A null classification clears the selection and leaves the form open.
            this.selectedClassification = null;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a card or button has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Cancel();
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
    }
}
