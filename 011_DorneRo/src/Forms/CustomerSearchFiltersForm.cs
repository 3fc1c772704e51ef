/*
 * A modal filter dialog for customer search. The constructor ticks the radio buttons and selects
 * the cost center from the caller's indices. Accept or Enter reads the controls back into the
 * public fields and closes with OK. Exit or Escape closes with Cancel. The public fields are
 * written only by ApplyFilters, so after a Cancel they still hold their defaults (0 and null) or
 * the last accepted values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Entities.POS;

namespace DorneRo.Forms
{
    public partial class CustomerSearchFiltersForm : Form
    {
        /// <summary>
        /// Controller: Customer criteria search by type code such as CODE, NAME, etc.
        /// </summary>
        public int searchByCriteria;
        /// <summary>
        /// Controller:  Customer search by term type: STARTS BY, FINISH WITH OR CONTAINS
        /// </summary>
        public int searchTerms;

        /// <summary>
        /// Controller: Customer search cost center
        /// </summary>
        public CostCenter costCenter;
        /// <summary>
        /// Becomes the cost center combo's data source. When it is null the combo is left unbound.
        /// </summary>
        private readonly List<CostCenter> costCenters;

        /// <summary>
        /// Opens the customer search filter form.
        /// </summary>
        /// <param name="searchByCriteria">The criteria index.</param>
        /// <param name="searchTerms">The term index.</param>
        /// <param name="costCenters">The cost centers.</param>
        /// <param name="costCenter">The cost center.</param>
        public CustomerSearchFiltersForm(int searchByCriteria, int searchTerms, List<CostCenter> costCenters, CostCenter costCenter)
        {
            // Must run first, because the Set* calls below touch the user control's radio buttons
            // and combo, which are created here.
            this.InitializeComponent();

            // Stored before SetCostCenters, which reads this field rather than taking the list as
            // a parameter.
            this.costCenters = costCenters;
            this.SetSearchBy(searchByCriteria);
            this.SetSearchTerms(searchTerms);
            this.SetCostCenters(costCenter);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The window reads CreateParams when its handle is created, so this class style
                // takes effect from the first show.
                cp.ClassStyle |= 0x00020000; // Drop shadow
                return cp;
            }
        }

        /// <summary>
        /// Both buttons share this handler, and the clicked one is found by comparing references
        /// with sender.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == this.btnExit)
            {
                this.HideFilters();
            }
            else if (sender == this.btnAccept)
            {
                this.ApplyFilters();
            }
        }

        /// <summary>
        /// The binding members come from CostCenter's static helpers. The caller's current cost
        /// center is then preselected by setting SelectedItem after the data source is assigned.
        /// </summary>
        private void SetCostCenters(CostCenter costCenter)
        {
            if (this.costCenters == null)
            {
                return;
            }

            this.ucCustomerSearchFilters1.cmbCostCenter.DataSource = this.costCenters;
            this.ucCustomerSearchFilters1.cmbCostCenter.ValueMember = CostCenter.GetValueMember();
            this.ucCustomerSearchFilters1.cmbCostCenter.DisplayMember = CostCenter.GetDisplayMember();
            this.ucCustomerSearchFilters1.cmbCostCenter.SelectedItem = costCenter;
        }

        /// <summary>
        /// Maps 1 to starts-with, 2 to finish-with and 3 to contains. Any other value also picks
        /// contains, so an incoming 0 comes back as 3 from GetSearchTermsIndex.
        /// </summary>
        private void SetSearchTerms(int searchTerms)
        {
            switch (searchTerms)
            {
                case 1:
                    this.ucCustomerSearchFilters1.rbStartsWith.Checked = true;
                    return;
                case 2:
                    this.ucCustomerSearchFilters1.rbFinishWith.Checked = true;
                    return;
                case 3:
                    this.ucCustomerSearchFilters1.rbContains.Checked = true;
                    return;
                default:
                    this.ucCustomerSearchFilters1.rbContains.Checked = true;
                    return;
            }
        }

        /// <summary>
        /// Maps indices 1 through 10 to the criteria radios in order. Values outside that range
        /// select "all", so an incoming 0 or 11 is read back as 10 after Accept.
        /// </summary>
        private void SetSearchBy(int searchByCriteria)
        {
            switch (searchByCriteria)
            {
                case 1:
                    this.ucCustomerSearchFilters1.searchByCodeRB.Checked = true;
                    return;
                case 2:
                    this.ucCustomerSearchFilters1.searchByNameRB.Checked = true;
                    return;
                case 3:
                    this.ucCustomerSearchFilters1.searchByRncRB.Checked = true;
                    return;
                case 4:
                    this.ucCustomerSearchFilters1.searchByIdCardRB.Checked = true;
                    return;
                case 5:
                    this.ucCustomerSearchFilters1.searchByPhonesRB.Checked = true;
                    return;
                case 6:
                    this.ucCustomerSearchFilters1.searchByAddressRB.Checked = true;
                    return;
                case 7:
                    this.ucCustomerSearchFilters1.searchByOwnerRB.Checked = true;
                    return;
                case 8:
                    this.ucCustomerSearchFilters1.searchByLoyaltyCardRB.Checked = true;
                    return;
                case 9:
                    this.ucCustomerSearchFilters1.searchBySocialReasonRB.Checked = true;
                    return;
                case 10:
                    this.ucCustomerSearchFilters1.searchByAllRB.Checked = true;
                    return;
                default:
                    this.ucCustomerSearchFilters1.searchByAllRB.Checked = true;
                    return;
            }
        }

        /// <summary>
        /// Inverse of SetSearchBy. It checks the radios in the same order and returns the index of
        /// the first checked one. If none is checked, it returns 9.
        /// </summary>
        public int GetSearchByIndex()
        {
            if (this.ucCustomerSearchFilters1.searchByCodeRB.Checked)
            {
                return 1;
            }

            if (this.ucCustomerSearchFilters1.searchByNameRB.Checked)
            {
                return 2;
            }

            if (this.ucCustomerSearchFilters1.searchByRncRB.Checked)
            {
                return 3;
            }

            if (this.ucCustomerSearchFilters1.searchByIdCardRB.Checked)
            {
                return 4;
            }

            if (this.ucCustomerSearchFilters1.searchByPhonesRB.Checked)
            {
                return 5;
            }

            if (this.ucCustomerSearchFilters1.searchByAddressRB.Checked)
            {
                return 6;
            }

            if (this.ucCustomerSearchFilters1.searchByOwnerRB.Checked)
            {
                return 7;
            }

            if (this.ucCustomerSearchFilters1.searchByLoyaltyCardRB.Checked)
            {
                return 8;
            }

            if (this.ucCustomerSearchFilters1.searchBySocialReasonRB.Checked)
            {
                return 9;
            }

            if (this.ucCustomerSearchFilters1.searchByAllRB.Checked)
            {
                return 10;
            }
            return 9;
        }

        /// <summary>
        /// Inverse of SetSearchTerms. If no radio is checked it returns 3, matching the contains
        /// default used when the form is seeded.
        /// </summary>
        public int GetSearchTermsIndex()
        {
            if (this.ucCustomerSearchFilters1.rbStartsWith.Checked)
            {
                return 1;
            }

            if (this.ucCustomerSearchFilters1.rbFinishWith.Checked)
            {
                return 2;
            }

            if (this.ucCustomerSearchFilters1.rbContains.Checked)
            {
                return 3;
            }

            return 3;
        }

        /// <summary>
        /// The as cast yields null when nothing is selected.
        /// </summary>
        public CostCenter GetCostCenter()
        {
            return this.ucCustomerSearchFilters1.cmbCostCenter.SelectedItem as CostCenter;
        }

        /// <summary>
        /// On a modal form, assigning DialogResult closes the dialog. No public field is touched
        /// here, so the caller keeps its previous filter values.
        /// </summary>
        private void HideFilters()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// KeyPreview lets the form receive keys before the focused control, which is why sender is
        /// the form itself. SuppressKeyPress stops Enter or Escape from also reaching that control
        /// after the dialog has acted on it.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        this.ApplyFilters();
                    }
                    break;
                case Keys.Escape:
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        this.HideFilters();
                    }
                    break;
            }
        }

        /// <summary>
        /// The three fields are filled before DialogResult is set, so they are complete when
        /// ShowDialog returns OK to the caller.
        /// </summary>
        private void ApplyFilters()
        {
            this.searchByCriteria = this.GetSearchByIndex();
            this.searchTerms = this.GetSearchTermsIndex();
            this.costCenter = this.GetCostCenter();
            DialogResult = DialogResult.OK;
        }
    }
}
