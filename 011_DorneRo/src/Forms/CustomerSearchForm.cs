/*
 * Lets the user search customers and return one through the dialog result, reading the chosen one
 * from the public customer field after OK. On load it reads the search settings and the
 * cost-center list, shows them as filter chips and can run a first search with the constructor's
 * criteria. Each search fills both the grid and a panel of CustomerCard thumbnails from the same
 * list, so the view toggle only swaps which one is visible. Selecting from either view, by Enter,
 * double-click, the accept button or a click anywhere inside a card, stores the customer and sets
 * DialogResult to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.UserControls;
using Utilities;

namespace DorneRo.Forms
{
    public partial class CustomerSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base form's parameters so its styles are kept, then ORs one
                // extra class-style bit on top instead of replacing them.
                CreateParams parameters = base.CreateParams;
                parameters.ClassStyle |= 0x00020000;
                return parameters;
            }
        }

        /// <summary>
        /// Created in SetResponsive from the form size at load time; fonts are not rescaled if the
        /// form is resized later.
        /// </summary>
        ResponsiveUtils responsiveUtils;
        /// <summary>
        /// True while the grid is shown and false while the thumbnails are shown; SetCustomer and
        /// ChangeView branch on it.
        /// </summary>
        bool listView;
        /// <summary>
        /// Guard that drops a search request while an earlier one is still awaiting the repository.
        /// </summary>
        bool searching;

        public Customer customer;

        private readonly string criteria;
        /// <summary>
        /// A one-based code as read by SetFilters, for example 2 shows "Nombre"; SearchCustomer
        /// subtracts one before passing it on.
        /// </summary>
        private int searchByCriteria;
        /// <summary>
        /// One-based code too: 1 begins with, 2 ends with, 3 contains.
        /// </summary>
        private int searchTerms;
        private List<CostCenter> costCenters;
        private CostCenter costCenter;

        public CustomerSearchForm(string criteria = "")
        {
            InitializeComponent();

            // The text box gets a reference to this form, and its virtual-keyboard option follows
            // the application settings.
            txtSearchField.parentForm = this;
            txtSearchField.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            // Kept until Load finishes, when the cost center and filters exist and a preset search
            // can run.
            this.criteria = criteria;
        }

        private async void CustomerSearchForm_Load(object sender, EventArgs e)
        {

            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                // The grid is hidden but listView stays false, so the form starts in the
                // thumbnails view.
                dgData.Visible = false;
            }

            dgData.AutoGenerateColumns = false;

            SetResponsive();

            costCenter = AppRepository.costCenter;

            var AccountRecivableSettingsRequest = await AccountRecivableSettingsRepository.Get();
            if (AccountRecivableSettingsRequest.Error)
            {
                new MessageDialogV2(DorneRo.Strings.repository.UnexpectedErrorTittle, AccountRecivableSettingsRequest.ResponseError.Message, DialogType.Error, AccountRecivableSettingsRequest.ResponseError.Exception).ShowDialog();
                return;
            }

            // Falls back to 9 (shown as "Razón social") and 3 ("Que contenga") when the settings
            // come back without a list.
            searchByCriteria = AccountRecivableSettingsRequest?.ReturnedObjectList != null ? AccountRecivableSettingsRequest.ReturnedObject.SearchByCriteria : 9;
            searchTerms = AccountRecivableSettingsRequest?.ReturnedObjectList != null ? AccountRecivableSettingsRequest.ReturnedObject.SearchTerms : 3;

            var CostCenterCenterRequest = await CostCenterRepository.GetAll();
            if (CostCenterCenterRequest.Error)
            {
                new MessageDialogV2(DorneRo.Strings.repository.UnexpectedErrorTittle, CostCenterCenterRequest.ResponseError.Message, DialogType.Error, CostCenterCenterRequest.ResponseError.Exception).ShowDialog();
                return;
            }

            // Stored for the filters dialog, which lets the user choose among these centers.
            costCenters = CostCenterCenterRequest != null ? CostCenterCenterRequest.ReturnedObjectList : new List<CostCenter>();
            costCenter = AppRepository.costCenter;

            SetFilters(searchByCriteria, searchTerms, costCenter);

            txtSearchField.Select();

            // A preset criteria is typed in, searched and cleared. SearchCustomer reads and trims
            // the text before its first await, so clearing the box right after does not change the
            // query.
            if (!String.IsNullOrEmpty(criteria))
            {
                txtSearchField.Text = criteria;
                SearchCustomer();
                txtSearchField.Text = String.Empty;
            }

        }

        private void SetResponsive()
        {

            responsiveUtils = new ResponsiveUtils(this.Width, this.Height);

            // Buttons get the responsive size plus two points, e.g. a base of 10 gives 12-point
            // text on search, accept and exit.
            btnSearch.Font = new Font(btnSearch.Font.FontFamily, responsiveUtils.buttonTextSize + 2);
            btnAccept.Font = new Font(btnAccept.Font.FontFamily, responsiveUtils.buttonTextSize + 2);
            btnExit.Font = new Font(btnExit.Font.FontFamily, responsiveUtils.buttonTextSize + 2);

            txtSearchField.Font = new Font(txtSearchField.Font.FontFamily, responsiveUtils.buttonTextSize);

            dgData.ColumnHeadersDefaultCellStyle.Font = new Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            // Grid rows use the header size too, so headers and cells match.
            dgData.RowsDefaultCellStyle.Font = new Font(dgData.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);

        }

        private void SetCustomer()
        {
            if (listView)
            {
                // Row count is checked first because SelectedRows[0] would throw on an empty grid;
                // the grid is built for single full-row selection.
                if (dgData.Rows.Count > 0)
                {
                    customer = dgData.SelectedRows[0].DataBoundItem as Customer;
                    // Setting DialogResult on a form shown modally closes it and hands that result
                    // to the caller.
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // In thumbnails view only a focused card counts; if focus is on anything else
                // nothing is chosen and the form stays open.
                var customerCard = this.ActiveControl as CustomerCard;
                if (customerCard != null)
                {
                    customer = customerCard.customer;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private async void SearchCustomer()
        {
            // Each exit path below resets this flag, so a failed or empty search does not block
            // later ones.
            if (searching)
            {
                return;
            }

            searching = true;

            // Codes go to the repository minus one, e.g. the default criteria 9 and terms 3 are
            // sent as 8 and 2, with the trimmed text and the current cost center code.
            var request = await CustomerRepository.GetAll(searchByCriteria - 1, searchTerms - 1, txtSearchField.Text.Trim(), costCenter.CostCenterCode);
            if (request.Error)
            {
                new MessageDialogV2("Error al cargar los clientes", request.ResponseError.Message, DialogType.Error, request.ResponseError.Exception).ShowDialog();

                // On an error the views are cleared and the count shows 0, so old results are
                // never left next to an error.
                FillData(new List<Customer>());

                searching = false;
                return;
            }

            if (request == null)
            {
                FillData(new List<Customer>());

                searching = false;
                return;
            }

            FillData(request.ReturnedObjectList ?? new List<Customer>());

            searching = false;
        }

        private void FillData(List<Customer> customers)
        {
            // Unbinding first lets the grid drop the old list before the new one is bound, even if
            // the same list instance comes back.
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();

            dgData.DataSource = customers;

            // A card is built for every customer whichever view is visible, so switching views
            // later needs no new query.
            foreach (Customer customer in customers)
            {
                CustomerCard customerCard = new CustomerCard(customer);
                thumbnailsFlowLayoutPanel.Controls.Add(customerCard);

                customerCard.Click += CustomerControls_Click;
                
                // Clicks on the card's inner labels and images are also routed to the same
                // handler, since they would not reach the card itself.
                WireChildControls(customerCard);
            }

            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();

            // Focus goes to whichever view is visible so Enter can select straight away; with no
            // results focus stays where it was.
            if (dgData.Visible && dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }

            // The count reflects the list passed in, so an empty or failed search shows "Clientes:
            // 0".
            itemsQtyLabel.Text = string.Format("Clientes: {0}", customers.Count);

        }

        private void CustomerSearchForm_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs a search and is suppressed so the text box does not
                // also handle it.
                if (((Form)sender).ActiveControl.Name == txtSearchField.Name)
                {
                    e.SuppressKeyPress = true;
                    SearchCustomer();
                }

                // Enter on the grid, or on a control named "CustomerCard", takes the current
                // selection.
                if (((Form)sender).ActiveControl.Name == dgData.Name || ((Form)sender).ActiveControl.Name == "CustomerCard")
                {
                    SetCustomer();
                }
                
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
            else
            {
                // Any other key, except the arrow keys used to move through results, is sent to
                // the search box, so typing anywhere starts a new search text. SelectAll makes the
                // resent key replace the old text.
                if (((Form)sender).ActiveControl.Name != txtSearchField.Name && e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                    txtSearchField.SelectAll();
                    txtSearchField.Focus();

                    // The key code is cast straight to a character, which suits letters and digits
                    // whose codes match their characters.
                    string keyChar = ((char)e.KeyCode).ToString();

                    SendKeys.Send(keyChar);
                }
            }
        }

        /// <summary>
        /// One handler serves every button and branches on which one raised the event; buttons that
        /// match nothing do nothing.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnSearch)
            {
                SearchCustomer();
            }
            else if (sender == btnExit)
            {
                Cancel();
            }
            else if (sender == btnAccept)
            {
                SetCustomer();
            }
            else if (sender == advancedSearchBtn)
            {
                ShowSearchFilters();
            }
            else if (sender == changeViewBtn)
            {
                ChangeView();
            }
            else if (sender == scrollUpBtn)
            {
                ThumbnailsScrollUp();
            }
            else if (sender == scrollDownBtn)
            {
                ThumbnailsScrollDown();
            }

        }

        private void DgData_DoubleClick(object sender, EventArgs e)
        {
            SetCustomer();
        }

        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetCustomer();
        }

        private void Cancel()
        {
            // The on-screen keyboard is hidden before the dialog closes so it is not left open.
            txtSearchField.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        private void ShowSearchFilters()
        {
            using (CustomerSearchFiltersForm customerSearchFiltersForm = new CustomerSearchFiltersForm(searchByCriteria, searchTerms, costCenters, costCenter))
            {
                // The dialog is placed so its right edge meets the button's left edge at the same
                // height, e.g. a button at X=900 and a dialog 300 wide gives X=600.
                Point buttonScreenLocation = advancedSearchBtn.PointToScreen(Point.Empty);
                Point screenLocation = new Point(buttonScreenLocation.X - customerSearchFiltersForm.Width, buttonScreenLocation.Y);

                customerSearchFiltersForm.StartPosition = FormStartPosition.Manual;
                customerSearchFiltersForm.Location = screenLocation;

                // Any result other than Cancel applies the dialog's choices and searches again
                // with them.
                if (customerSearchFiltersForm.ShowDialog() != DialogResult.Cancel)
                {
                    SetFilters(customerSearchFiltersForm.searchByCriteria, customerSearchFiltersForm.searchTerms, customerSearchFiltersForm.costCenter);

                    SearchCustomer();
                }
            }
        }

        private void SetFilters(int searchByCriteria, int searchTerms, CostCenter costCenter)
        {
            // Old chips are removed first so each call shows exactly one chip each for criteria,
            // terms and cost center.
            filtersFlowLayoutPanel.Controls.Clear();

            this.searchByCriteria = searchByCriteria;

            //AÑADIR CRITERIOS DE BUSQUEDA

            string searchByCriteriaText;

            switch (searchByCriteria)
            {

                case 1:
                    searchByCriteriaText = "Código";
                    break;
                case 2:
                    searchByCriteriaText = "Nombre";
                    break;
                case 3:
                    searchByCriteriaText = "RNC";
                    break;
                case 4:
                    searchByCriteriaText = "Cédula";
                    break;
                case 5:
                    searchByCriteriaText = "Teléfonos";
                    break;
                case 6:
                    searchByCriteriaText = "Dirección";
                    break;
                case 7:
                    searchByCriteriaText = "Propietario";
                    break;
                case 8:
                    searchByCriteriaText = "Tarjeta preferencial";
                    break;
                case 9:
                    searchByCriteriaText = "Razón social";
                    break;
                case 10:
                    searchByCriteriaText = "Todas";
                    break;

                // Codes outside 1 to 9 are shown as "Todas", the same as 10.
                default:
                    searchByCriteriaText = "Todas";
                    break;
                
            }

            AddFilter("Buscar por: " + searchByCriteriaText);

            //AÑADIR CRITERIO BUSQUEDA

            this.searchTerms = searchTerms;

            #region AddSearchTerms

            string searchTermsText;

            switch (searchTerms)
            {
                case 1:
                    searchTermsText = "Que comience";
                    break;
                case 2:
                    searchTermsText = "Que termine";
                    break;
                case 3:
                    searchTermsText = "Que contenga";
                    break;
                // Unknown codes are shown as "Que contenga", the same as 3.
                default:
                    searchTermsText = "Que contenga";
                    break;
            }

            AddFilter("Criterio: " + searchTermsText); 
            #endregion

            //AÑADIR CENTRO DE COSTO

            if (costCenter != null)
            {
                // A null cost center keeps the previous one, and the chip below always reads the
                // stored field.
                this.costCenter = costCenter;
            }

            AddFilter("Centro de costo: " + this.costCenter.Description);
        }

        private void AddFilter(string filter)
        {
            // The chip uses the same blue and white as the designer's sample labels, and AutoSize
            // fits it to its text.
            var filterLabel = new CustomLibrary.Controls.Custom.cLabel()
                                  {
                                      Font = new Font("Microsoft Sans Serif", 10),
                                      AutoSize = true,
                                      TextAlign = ContentAlignment.MiddleCenter,
                                      Margin = new Padding(3, 3, 3, 3),
                                      Padding = new Padding(3, 3, 3, 3),
                                      BackColor = Color.FromArgb(25, 118, 210),
                                      ForeColor = Color.White,
                                      Text = filter
                                  };
            filtersFlowLayoutPanel.Controls.Add(filterLabel);
        }

        private void ChangeView()
        {
            if (listView)
            {
                ShowThumbnailsView();
            }
            else
            {
                ShowListView();
            }
        }

        /// <summary>
        /// Each view method sets the flag, swaps the toggle icon to show the other view and focuses
        /// the first result if any.
        /// </summary>
        private void ShowThumbnailsView()
        {
            listView = false;
            changeViewBtn.Image = Resources.ic_list_view_gray_24;
            thumbnailsPanel.Visible = true;
            dgData.Visible = false;

            if (thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }
        }

        private void ShowListView()
        {
            listView = true;
            changeViewBtn.Image = Resources.ic_thumbnails_gray_24;
            dgData.Visible = true;
            thumbnailsPanel.Visible = false;

            if (dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
        }

        private void ThumbnailsScrollUp()
        {
            // Layout is forced first so the scroll range reflects the cards just added.
            thumbnailsFlowLayoutPanel.PerformLayout();

            // Moves up by 100 but never below zero, e.g. 250 goes to 150 and 60 goes to 0.
            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -=
                thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100 ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        private void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                // Moves down by 100 but stops at Maximum, e.g. 200 with Maximum 250 adds only 50.
                thumbnailsFlowLayoutPanel.VerticalScroll.Value += thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100 <= thumbnailsFlowLayoutPanel.VerticalScroll.Maximum ? 
                    100 : thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        private void ThumbnailsFlowLayoutPanel_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Recursive, so every nested level of a card's controls gets the click handler.
        /// </summary>
        private void WireChildControls(Control control)
        {
            foreach (Control childControl in control.Controls)
            {

                childControl.Click += CustomerControls_Click;

                if (childControl.HasChildren)
                {
                    WireChildControls(childControl);
                }

            }
        }

        private void CustomerControls_Click(object sender, EventArgs e)
        {
            CustomerCard sourceCustomerCard = null;

            // The sender may be the card or a control up to three levels inside it; the nearest
            // CustomerCard up that chain is used. Deeper senders find no card and nothing happens.
            if (sender as Control is CustomerCard)
            {
                sourceCustomerCard = sender as CustomerCard;
            }
            else if ((sender as Control).Parent is CustomerCard)
            {
                sourceCustomerCard = (sender as Control).Parent as CustomerCard;
            }
            else if ((sender as Control).Parent.Parent is CustomerCard)
            {
                sourceCustomerCard = (sender as Control).Parent.Parent as CustomerCard;
            }
            else if ((sender as Control).Parent.Parent.Parent is CustomerCard)
            {
                sourceCustomerCard = (sender as Control).Parent.Parent.Parent as CustomerCard;
            }

            if (sourceCustomerCard != null)
            {
                // A single click on a card chooses the customer and closes the dialog at once,
                // unlike the grid, which needs a double-click or Enter.
                customer = sourceCustomerCard.customer;
                DialogResult = DialogResult.OK;
            }

        }
    }
}
