/*
 * Runs the point-of-sale product search dialog: on load it applies the configured search criterion
 * and field, then each search turns the radio buttons and search text into a SQL LIKE condition
 * passed to POSProductSearchRepository.Get. Results go through FillData into both a read-only grid
 * and a panel of ProductCardSmall thumbnails, and ChangeView decides which of the two is visible.
 * Pressing Enter, double-clicking a row, clicking Accept or clicking a card stores the chosen item
 * in product and closes with DialogResult.OK; Escape or the exit buttons close with Cancel. A
 * searching flag stops a new search from starting while one is still awaiting the repository.
 */
using CustomLibrary.Controls.Dialogs;
using Entities.POS;
using DorneRo.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public partial class PosProductSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Holds the selected item once the dialog ends with DialogResult.OK; the caller reads it
        /// after ShowDialog returns.
        /// </summary>
        public POSProductSearch product;
        private Entities.ResponsiveUtils responsiveUtils;
        /// <summary>
        /// True while the grid is the visible view; ChangeView reads it to pick the opposite view.
        /// </summary>
        private bool listView;
        /// <summary>
        /// Re-entrancy guard for SearchProducts, which is async void and can be started again by
        /// Enter, btnSearch or a radio click while an earlier query is still awaiting.
        /// </summary>
        bool searching = false;
        /// <summary>
        /// Initial search text; it is applied in Load, right before the first search, not in the
        /// constructor.
        /// </summary>
        private readonly string criteria;
        private readonly bool restaurant;
        List<Entities.POS.Classification> classifications = new List<Entities.POS.Classification>();
        /// <summary>
        /// Passed as the Classification of every ProductSearchFilter.
        /// </summary>
        private Entities.POS.Classification classification;
        private ClassificationCard selectedClassificationCard;

        //Constructor
        public PosProductSearchForm(string criteria = "", bool restaurant = false)
        {
            InitializeComponent();
            txtSearch.parentForm = this;
            // Whether the text box uses its on-screen keyboard comes from the POS app settings.
            txtSearch.UseVirtualKeyboard = BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard;
            this.criteria = criteria;
            this.restaurant = restaurant;        
        }
        //Events
        private void POSProductSearchForm_Load(object sender, EventArgs e)
        {
            // Restaurant mode always hides the grid; otherwise a library setting decides whether
            // the form opens in list view.
            if (restaurant)
            {
                dgData.Visible = false;
            }
            else if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                dgData.Visible = false;
            }

            // Columns are set in the designer with DataPropertyName, so automatic columns would
            // add duplicates when a product list is bound.
            dgData.AutoGenerateColumns = false;
            SetResponsive();
            // All criterion buttons are cleared first so that only the configured one is checked:
            // 1 selects starts-with, 2 ends-with, any other value contains.
            rbStartsWith.Checked = rbFinishWith.Checked = rbContains.Checked = false;

            switch (BusinessLayer.Repositories.POS.AppRepository.generalSettings.POSSearchByCriteria)
            {
                case 1:
                    rbStartsWith.Checked = true;
                    break;
                case 2:
                    rbFinishWith.Checked = true;
                    break;
                default:
                    rbContains.Checked = true;
                    break;
            }

            // Same pattern for the field: 1 name, 2 reference, 3 code, 4 barcode, 5 all fields,
            // any other value provider reference.
            rbName.Checked = rbReference.Checked = rbCode.Checked = rbBarcode.Checked = rbAll.Checked = rbProviderReference.Checked = false;

            switch (BusinessLayer.Repositories.POS.AppRepository.generalSettings.POSSearchField)
            {
                case 1:
                    rbName.Checked = true;
                    break;
                case 2:
                    rbReference.Checked = true;
                    break;
                case 3:
                    rbCode.Checked = true;
                    break;
                case 4:
                    rbBarcode.Checked = true;
                    break;
                case 5:
                    rbAll.Checked = true;
                    break;
                default:
                    rbProviderReference.Checked = true;
                    break;
            }

            // Focus goes to the search box so typing starts a query right away.
            txtSearch.Select();

            if (!string.IsNullOrEmpty(criteria))
            {
                txtSearch.Text = criteria;
            }

            // A search runs even with an empty box; with Contains that builds like '%%', so the
            // form opens with a list.
            SearchProducts();
        }
        void SetResponsive()
        {
            // Text sizes are computed once from the form's size at load; later resizes do not
            // recompute them.
            responsiveUtils = new Entities.ResponsiveUtils(Width, Height);

            gbSearchCriteria.Font = new System.Drawing.Font(gbSearchCriteria.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            gbSearchFor.Font = new System.Drawing.Font(gbSearchFor.Font.FontFamily, (float)responsiveUtils.labelTextSize);

            rbStartsWith.Font = new System.Drawing.Font(rbStartsWith.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbFinishWith.Font = new System.Drawing.Font(rbFinishWith.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbContains.Font = new System.Drawing.Font(rbContains.Font.FontFamily, (float)responsiveUtils.buttonTextSize);

            rbName.Font = new System.Drawing.Font(rbName.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbReference.Font = new System.Drawing.Font(rbReference.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbCode.Font = new System.Drawing.Font(rbCode.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbBarcode.Font = new System.Drawing.Font(rbBarcode.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbAll.Font = new System.Drawing.Font(rbAll.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            rbProviderReference.Font = new System.Drawing.Font(rbProviderReference.Font.FontFamily, (float)responsiveUtils.buttonTextSize);

            // The three action buttons use the button size plus two points.
            btnSearch.Font = new System.Drawing.Font(btnSearch.Font.FontFamily, (float)responsiveUtils.buttonTextSize + 2);
            btnAccept.Font = new System.Drawing.Font(btnAccept.Font.FontFamily, (float)responsiveUtils.buttonTextSize + 2);
            btnExit.Font = new System.Drawing.Font(btnExit.Font.FontFamily, (float)responsiveUtils.buttonTextSize + 2);

            dgData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, (float)responsiveUtils.gridHeaderTextSize);
            // Grid rows reuse the header text size.
            dgData.RowsDefaultCellStyle.Font = new System.Drawing.Font(dgData.RowsDefaultCellStyle.Font.FontFamily, (float)responsiveUtils.gridHeaderTextSize);
        }
        private async void SearchProducts()
        {
            // A call made during a running search is dropped, not queued.
            if (searching) { return; }

            searching = true;
            searchProgressbar.Visible = true;
            // Name is the default column, which also covers the All option because no branch below
            // matches rbAll.
            string productSearchField = "p.prod_nombre";

            if (rbName.Checked)
            {
                productSearchField = "p.prod_nombre";
            }
            else if (rbReference.Checked)
            {
                productSearchField = "p.prod_referencia";
            }
            else if (rbCode.Checked)
            {
                productSearchField = "p.prod_codigo";
            }
            else if (rbBarcode.Checked)
            {

                productSearchField = "b.codigo_barra";
            }
            else if (rbProviderReference.Checked)
            {
                productSearchField = "p.prod_2daref";
            }

            var search = txtSearch.Text.Trim();

            // With asterisk search on, * becomes the SQL wildcard %, so "ab*c" turns into "ab%c".
            if (BusinessLayer.Repositories.POS.AppRepository.generalSettings.UseAsteriskSearchProduct) { search = search.Replace("*", "%"); }

            // Doubling apostrophes keeps text such as O'NEIL inside the quoted LIKE literal.
            search = search.Replace("'", "''");

            string condition = "";

            // A single field gets one LIKE clause; for example, starts-with on reference with
            // "ab%c" gives " and  p.prod_referencia  like 'ab%c%' ".
            if (!rbAll.Checked)
            {
                if (rbStartsWith.Checked)
                {
                    condition += " and  " + productSearchField + "  like '" + search + "%' ";
                }
                else if (rbFinishWith.Checked)
                {
                    condition += " and  " + productSearchField + "  like '%" + search + "' ";
                }
                else if (rbContains.Checked)
                {
                    condition += " and  " + productSearchField + "  like '%" + search + "%' ";
                }
            }
            else
            {
                // All joins name, code, reference and provider reference with OR inside
                // parentheses; barcode is not part of this group.
                if (rbStartsWith.Checked)
                {
                    condition += " and (p.prod_nombre like '" + search + "%' or p.prod_codigo like '" + search + "%' or p.prod_referencia like '" + search + "%' or p.prod_2daref like '" + search + "%')";
                }
                else if (rbFinishWith.Checked)
                {
                    condition += " and (p.prod_nombre like '%" + search + "' or p.prod_codigo like '%" + search + "' or p.prod_referencia like '%" + search + "' or p.prod_2daref like '%" + search + "')";
                }
                else if (rbContains.Checked)
                {
                    condition += " and (p.prod_nombre like '%" + search + "%' or p.prod_codigo like '%" + search + "%' or p.prod_referencia like '%" + search + "%' or p.prod_2daref like '%" + search + "%')";
                }
            }

            // The cashbox ExpressSalePrice is appended to the price column name, so "2" gives
            // u.unid_precio2 and p.prod_precio2; when it is empty the columns ending in 4 are
            // used.
            string unitPrice = BusinessLayer.Repositories.POS.AppRepository.cashbox.ExpressSalePrice != "" ? "u.unid_precio" + BusinessLayer.Repositories.POS.AppRepository.cashbox.ExpressSalePrice : "u.unid_precio4";
            string posPrice = BusinessLayer.Repositories.POS.AppRepository.cashbox.ExpressSalePrice != "" ? "p.prod_precio" + BusinessLayer.Repositories.POS.AppRepository.cashbox.ExpressSalePrice : "p.prod_precio4";

            // ByBarCode is passed separately, so the repository knows the condition refers to the
            // barcode column.
            var response = await BusinessLayer.Repositories.POS.POSProductSearchRepository.Get(new ProductSearchFilter
            {
                CompanyCatalogCode = BusinessLayer.Repositories.POS.AppRepository.company.CompanyCatalogCode,
                Condition = condition,
                ProductSearchField = productSearchField,
                Posprice = posPrice,
                UnitPrice = unitPrice,
                ByBarCode = rbBarcode.Checked,
                UserId = BusinessLayer.Repositories.POS.AppRepository.user.UserId,
                ForRestaurant = restaurant,
                Classification = classification
            });

            // Every exit path clears searching and hides the spinner; skipping that would make
            // later searches return at the guard forever.
            if (response == null)
            {
                FillData(new List<POSProductSearch>());
                searching = false;
                searchProgressbar.Visible = false;
                return;
            }

            // A null list and an error both end in an empty list, so the previous results and
            // cards are always replaced.
            if (!response.Error)
            {
                if (response.ReturnedObjectList != null)
                {
                    FillData(response.ReturnedObjectList);
                }
                else
                {
                    FillData(new List<POSProductSearch>());
                }
            }
            else
            {
                // The dialog shows the message and exception before the list is emptied.
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    string.Format("Error al intentar cargar los productos:\n\n{0}", response.ResponseError.Message),
                    DialogType.Error,
                    response.ResponseError.Exception).ShowDialog();

                FillData(new List<POSProductSearch>());
            }

            searching = false;
            searchProgressbar.Visible = false;
        }
        void FillData(List<POSProductSearch> products)
        {
            // Unbinding first lets the grid release the old list before the cards are rebuilt.
            dgData.DataSource = null;
            // The cards are copied out before Clear because Clear only detaches them; each is then
            // disposed to free its handles and images.
            var oldCards = new Control[this.flpThumbnails.Controls.Count];
            this.flpThumbnails.Controls.CopyTo(oldCards, 0);
            this.flpThumbnails.Controls.Clear();
            foreach (var oldCard in oldCards) { oldCard.Dispose(); }

            dgData.DataSource = products;
            
            // Each card gets the click handler on itself and, through WireChildControls, on every
            // nested control, since a click on a child label or picture does not reach the card's
            // Click event.
            foreach (var p in products)
            {
                var prodCard = new ProductCardSmall(p);
                this.flpThumbnails.Controls.Add(prodCard);
                prodCard.Click += ProductControls_Click;
                WireChildControls(prodCard);
            }
           

            // The grid's CurrencyManager is refreshed so the rows match the newly bound list.
            var cm = dgData.BindingContext[dgData.DataSource] as CurrencyManager;
            cm.Refresh();

            // Focus goes to the visible view's first item, so Enter can accept without a click.
            if (dgData.Visible && dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
            else if (((Control)panelThumbnails).Visible && flpThumbnails.Controls.Count > 0)
            {
                this.flpThumbnails.Controls[0].Focus();
            }

            lblItemsQuntity.Text = string.Format("Productos: {0}", products.Count);
        }
        private void POSProductSearchForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box runs a search; SuppressKeyPress stops the key from
                // reaching the text box.
                if (((Form)sender).ActiveControl.Name == txtSearch.Name)
                {
                    e.SuppressKeyPress = true;
                    SearchProducts();
                }
                else if (((Form)sender).ActiveControl.Name == dgData.Name || ((Form)sender).ActiveControl.Name == "ProductCardSmall")
                {
                    SetProduct();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
            else if (((Form)sender).ActiveControl.Name != txtSearch.Name && e.KeyCode != Keys.Down
                && e.KeyCode != Keys.Up && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                e.SuppressKeyPress = true;
                txtSearch.SelectAll();
                this.txtSearch.Focus();
                SendKeys.Send(((char)e.KeyCode).ToString());
            }
        }
        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetProduct();
        }
        void SetProduct()
        {
            // When the grid or Accept button is active, the selected grid row is used even in
            // thumbnails view; with no rows or no selection nothing happens and the dialog stays
            // open.
            if (this.ActiveControl.Name == dgData.Name || this.ActiveControl.Name == btnAccept.Name)
            {
                if (dgData.Rows.Count > 0 && dgData.SelectedRows.Count > 0)
                {
                    product = dgData.SelectedRows[0].DataBoundItem as POSProductSearch;
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }
            }
            else if (this.ActiveControl.Name == "ProductCardSmall")
            {
                // The as-cast returns null when the active control's Name matches but its type
                // does not, and then nothing is selected.
                var activeControl = this.ActiveControl as UserControls.ProductCardSmall;

                if (activeControl != null)
                {
                   product = activeControl.product;
                   DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// One handler serves every button; the sender is compared against each field in turn.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnExit)
            {
                Cancel();
                return;
            }

            if (sender == exitButton)
            {
                Cancel();
                return;
            }

            if (sender == btnAccept)
            {
                SetProduct();
            }

            if (sender == btnSearch)
            {
                SearchProducts();
                return;
            }

            if (sender == btnChangeView)
            {
                ChangeView();
                return;
            }

            if (sender == btnScrollUp)
            {
                ThumbnailsScrollUp();
            }

            if (sender == btnScrollDown)
            {
                ThumbnailsScrollDown();
            }
        }
        void Cancel()
        {
            // The on-screen keyboard is hidden before the dialog closes.
            this.txtSearch.HideKeyboard();
            DialogResult = DialogResult.Cancel;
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
        private void ShowListView()
        {
           listView = true;
           // The button shows the icon of the view it will switch to, here thumbnails.
           btnChangeView.Image = (System.Drawing.Image) Properties.Resources.ic_thumbnails_gray_24;
           dgData.Visible = true;
           panelThumbnails.Visible = false;

            if (dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
        }
        private void ShowThumbnailsView()
        {
            listView = false;
            btnChangeView.Image = (System.Drawing.Image) Properties.Resources.ic_list_view_gray_24;
            panelThumbnails.Visible = true;
            dgData.Visible = false;

            if (this.flpThumbnails.Controls.Count > 0)
            {
                this.flpThumbnails.Controls[0].Focus();
            }
        }
        private void WireChildControls(Control control)
        {
            // Recursion covers controls at any depth, but ProductControls_Click only looks up to
            // three parents for the card.
            foreach (Control ctrol in control.Controls)
            {
                ctrol.Click += ProductControls_Click;

                if (ctrol.HasChildren)
                {
                    WireChildControls(ctrol);
                }
            }
        }
        private void ProductControls_Click(object sender, EventArgs e)
        {
            // Walks up from the clicked control, through at most three parents, to find the card
            // that holds the product.
            ProductCardSmall productCard = null;

            if ((sender as Control) is ProductCardSmall)
            {
                productCard = sender as ProductCardSmall;
            }
            else if ((sender as Control).Parent is ProductCardSmall)
            {
                productCard = (sender as Control).Parent as ProductCardSmall;
            }
            else if ((sender as Control).Parent.Parent is ProductCardSmall)
            {
                productCard = (sender as Control).Parent.Parent as ProductCardSmall;
            }
            else if ((sender as Control).Parent.Parent.Parent is ProductCardSmall)
            {
                productCard = (sender as Control).Parent.Parent.Parent as ProductCardSmall;
            }

            if (productCard != null)
            {
                // A single click on a card picks it right away, unlike the grid, which needs a
                // double-click or Enter.
                product = productCard.product;
                DialogResult = DialogResult.OK;
            }
        }
        private void ThumbnailsScrollUp()
        {
            //Doing this so control doesn't smash when some items were deleted after the scroll was used
            this.flpThumbnails.PerformLayout();

            // Moves up by 100 pixels, clamped at zero; from Value 60 it subtracts 60 and lands on
            // 0.
            if (this.flpThumbnails.VerticalScroll.Value > this.flpThumbnails.VerticalScroll.Minimum)
            {
                this.flpThumbnails.VerticalScroll.Value -= this.flpThumbnails.VerticalScroll.Value > 100 ? 100 : this.flpThumbnails.VerticalScroll.Value;
            }

            // Focus returns to the panel, since pressing the button took it away.
            this.flpThumbnails.Focus();
        }
        private void ThumbnailsScrollDown()
        {
            this.flpThumbnails.PerformLayout();

            // Moves down by 100, clamped at Maximum; from Value 250 with Maximum 300 it adds 50
            // and lands on 300.
            if (this.flpThumbnails.VerticalScroll.Value >= this.flpThumbnails.VerticalScroll.Minimum)
            {
                this.flpThumbnails.VerticalScroll.Value += this.flpThumbnails.VerticalScroll.Value + 100 <= this.flpThumbnails.VerticalScroll.Maximum ? 100 : this.flpThumbnails.VerticalScroll.Maximum - this.flpThumbnails.VerticalScroll.Value;
            }

            this.flpThumbnails.Focus();
        }
        private void RadioButton_Click(object sender, EventArgs e)
        {
            // Changing a criterion or field reruns the search only when there is text to search
            // for.
            if (!string.IsNullOrWhiteSpace(txtSearch.Text))
            {
                SearchProducts();
            }
        }
    }
}
