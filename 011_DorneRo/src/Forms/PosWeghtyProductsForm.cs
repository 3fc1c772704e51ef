/*
 * Lets the user pick one weighed product from a full-screen modal dialog and returns it through
 * productSearch with DialogResult.OK. The constructor starts loading classifications; once they
 * arrive, a card is built for each and the classification dialog opens at once, so the user picks
 * a category before any products load. Choosing a classification, from that dialog or from a card,
 * queries weighed products of that category and rebuilds the product card list. Typing, the search
 * button or Enter then narrows the cached list locally without another query. The scroll buttons
 * move the two lists in steps of 100.
 */
using BusinessLayer.Repositories.POS;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Entities.POS;
using DorneRo.UserControls;

namespace DorneRo.Forms
{
    public partial class PosWeghtyProductsForm : Form
    {
        /// <summary>
        /// Last loaded classification list, kept so the show-classifications button can reopen the
        /// dialog with the same items.
        /// </summary>
        List<Classification> classifications = new List<Classification>();
        /// <summary>
        /// Full result of the last product query; SearchFilter filters this list, so local searches
        /// never query again.
        /// </summary>
        List<POSProductSearch> products = new List<POSProductSearch>();
        List<POSProductSearch> filteredProducts = new List<POSProductSearch>();
        /// <summary>
        /// The chosen product, set just before DialogResult becomes OK; it stays null when the
        /// dialog is cancelled.
        /// </summary>
        public POSProductSearch productSearch;

        /// <summary>
        /// The weight only feeds the toolbar label text, for example 2.5 becomes "Peso 2.5 LB".
        /// </summary>
        public PosWeghtyProductsForm(decimal weight_in_pounds)
        {
            InitializeComponent();

            txtSearch.parentForm = this;
            txtSearch.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            weightInPoundsLabel.Text = "Peso "+ weight_in_pounds.ToString()+" LB";

            // LoadClassifications is async void, so it returns at its first await and the search
            // box gets focus before the classifications arrive.
            LoadClassifications();
            txtSearch.Select();
        }

        /// <summary>
        /// Adds one extra class style bit to the window class parameters; it must be set here
        /// because they are read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        private async void LoadClassifications()
        {
            var classifications_response = await ClassificationRepository.GetAll(true, false);

            // A null response leaves the strip empty and no classification dialog opens, so no
            // products load until a search or classification runs.
            if (classifications_response == null)
                return;

            classificationsListFlowPanel.Controls.Clear();
            AddClassifications(classifications_response.ReturnedObjectList);
        }

        private void AddClassifications(List<Classification> classifications)
        {
            foreach (var classification in classifications)
            {
                var card = new ClassificationCard(classification, Color.White, Color.Gainsboro);
                // Cards are square, with each side 27 pixels less than the strip height; a 120
                // pixel tall strip gives 93 by 93 cards.
                card.Size = new Size(classificationsListFlowPanel.Height - 27, classificationsListFlowPanel.Height - 27);

                classificationsListFlowPanel.Controls.Add(card);
                classificationsListFlowPanel.SetFlowBreak(card, true);

                card.Click += ClassificationControls_Click;
                WireClassificationChildControls(card);
            }

            this.classifications = classifications;
            // Opens the modal classification picker as soon as the cards exist, so the first
            // product search normally starts from that choice.
            ShowClassificationsForm(classifications);
        }
        /// <summary>
        /// Click events do not bubble in WinForms, so every nested child of a card gets the same
        /// handler to make a click anywhere on the card count.
        /// </summary>
        private void WireClassificationChildControls(Control control)
        {
            foreach (Control c in control.Controls)
            {
                c.Click += ClassificationControls_Click;
                if (c.HasChildren)
                {
                    WireClassificationChildControls(c);
                }
            }
        }

        /// <summary>
        /// Walks up at most three parents from the clicked control to find its card; a control
        /// nested deeper leaves card null and the click does nothing.
        /// </summary>
        private void ClassificationControls_Click(object sender, EventArgs e)
        {
            ClassificationCard card = null;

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
                SetClassification(card.classification);
            }
        }

        private void ShowClassificationsForm(List<Classification> classifications)
        {
            using (PosClassificationsForm form = new PosClassificationsForm(true, false))
            {
                form.SetClassifications(classifications);
                var result = form.ShowDialog();

                // A null selectedClassification is ignored even with OK, so the current
                // classification and product list stay as they were.
                if ((result.Equals(DialogResult.OK)) && (form.selectedClassification != null))
                {
                    SetClassification(form.selectedClassification);
                }
            }
        }

        private void SetClassification(Classification classification)
        {
            // A null classification only resets the label and does not clear the product list.
            if (classification == null)
            {
                classificationNameLabel.Text = "→ Seleccione una clasificación ←";
                return;
            }

            classificationNameLabel.Text = "→ " + classification.ClassificationName + " ←";

            SearchProducts(classification.ClassificationCode);
        }

        private async void SearchProducts(string classificationCode = "")
        {
            string field = "p.prod_nombre";
            // Every query keeps only rows with p.prod_pesado = 1; a non-empty classification code
            // adds a further condition on p.depa_codigo.
            string condition = " AND p.prod_pesado = 1 ";

            if (classificationCode.Length > 0)
            {
                condition += " AND p.depa_codigo = '" + classificationCode.Replace("'", "''") + "'";
            }

            // The cashbox ExpressSalePrice setting is appended to the price column names; "2"
            // gives u.unid_precio2 and p.prod_precio2, and an empty setting falls back to the
            // columns ending in 4.
            string up = AppRepository.cashbox.ExpressSalePrice != "" ? "u.unid_precio" + AppRepository.cashbox.ExpressSalePrice : "u.unid_precio4";
            string pp = AppRepository.cashbox.ExpressSalePrice != "" ? "p.prod_precio" + AppRepository.cashbox.ExpressSalePrice : "p.prod_precio4";

            var filter = new ProductSearchFilter()
            {
                CompanyCatalogCode = AppRepository.company.CompanyCatalogCode,
                Condition = condition,
                ProductSearchField = field,
                Posprice = pp,
                UnitPrice = up,
                UserId = AppRepository.user.UserId
            };

            var response = await POSProductSearchRepository.Get(filter);
            // On a null response the existing cards and the cached products list are kept
            // unchanged.
            if (response != null)
            {
                // Disposing a control removes it from its parent collection, so the loop runs
                // backwards to keep the remaining indexes valid.
                for (int i = productsListFlowPanel.Controls.Count - 1; i >= 0; i--)
                    productsListFlowPanel.Controls[i].Dispose();
                productsListFlowPanel.Controls.Clear();
                products = response.ReturnedObjectList;
                // Shows every returned product; any text already in the search box is only applied
                // at the next SearchFilter call.
                AddProducts();
            }
        }

        private void AddProducts()
        {
            foreach (var product in products)
            {
                var productCard = new ProductCardSmall(product);
                productsListFlowPanel.Controls.Add(productCard);

                productCard.Click += ProductControls_Click;
                WireChildControls(productCard);
            }
        }

        private void SearchFilter(string filter)
        {
            for (int i = productsListFlowPanel.Controls.Count - 1; i >= 0; i--)
                productsListFlowPanel.Controls[i].Dispose();
            productsListFlowPanel.Controls.Clear();

            // The emptiness test reads the search box itself, while the match uses the filter
            // argument; a blank box shows all cached products. Contains is case-sensitive, and the
            // designer sets the box to upper-case input.
            filteredProducts = txtSearch.Text.Trim().Length > 0 
                ? products.Where(p => p.Name.Contains(filter) || p.Reference.Contains(filter) || p.ProductCode.Contains(filter) || p.SecondReference.Contains(filter)).ToList() 
                : products;

            foreach (var product in filteredProducts)
            {
                var productCard = new ProductCardSmall(product);
                productsListFlowPanel.Controls.Add(productCard);

                productCard.Click += ProductControls_Click;
                WireChildControls(productCard);
            }
        }

        private void WireChildControls(Control control)
        {
            foreach (Control c in control.Controls)
            {
                c.Click += ProductControls_Click;
                if (c.HasChildren)
                {
                    WireChildControls(c);
                }
            }
        }

        /// <summary>
        /// Same parent walk as the classification cards; setting DialogResult on a modal form
        /// closes it, so one click on a product ends the dialog.
        /// </summary>
        private void ProductControls_Click(object sender, EventArgs e)
        {
            ProductCardSmall card = null;

            if (sender as Control is ProductCardSmall)
            {
                card = sender as ProductCardSmall;
            }
            else if ((sender as Control).Parent is ProductCardSmall)
            {
                card = (sender as Control).Parent as ProductCardSmall;
            }
            else if ((sender as Control).Parent.Parent is ProductCardSmall)
            {
                card = (sender as Control).Parent.Parent as ProductCardSmall;
            }
            else if ((sender as Control).Parent.Parent.Parent is ProductCardSmall)
            {
                card = (sender as Control).Parent.Parent.Parent as ProductCardSmall;
            }

            if (card != null)
            {
                productSearch = card.product;
                DialogResult = DialogResult.OK;
            }
        }

        private void PosWeghtyProductsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form before the focused
            // control.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if ((e.KeyCode == Keys.Enter) && (((Form)sender).ActiveControl.Name == txtSearch.Name))
            {
                // Suppressing the key press stops Enter from reaching the search box after the
                // filter has run.
                e.SuppressKeyPress = true;
                SearchFilter(txtSearch.Text.Trim());
            }
        }

        /// <summary>
        /// Shared click handler for every toolbar and scroll button, dispatched by comparing the
        /// sender to each field.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == classificationsScrollRightBtn)
            {
                ClassificationsScrollRight();
            }
            else if (sender == classificationsScrollLeftBtn)
            {
                ClassificationsScrollLeft();
            }
            else if (sender == productsScrollUpBtn)
            {
                ProductsScrollUp();
            }
            else if (sender == productsScrollDownBtn)
            {
                ProductsScrollDown();
            }
            else if (sender == exitButton)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else if (sender == showClassificationsBtn)
            {
                ShowClassificationsForm(classifications);
            }
            else if(sender == btnSearch)
            {
                SearchFilter(txtSearch.Text.Trim());
            }
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            SearchFilter(txtSearch.Text.Trim());
        }

        private void ClassificationsScrollLeft()
        {
            // PerformLayout first, so the scroll range reflects the cards currently in the strip.
            classificationsListFlowPanel.PerformLayout();
            if (classificationsListFlowPanel.HorizontalScroll.Value > classificationsListFlowPanel.HorizontalScroll.Minimum)
            {
                // Steps back 100 or down to zero; a value of 250 becomes 150 and a value of 60
                // becomes 0.
                classificationsListFlowPanel.HorizontalScroll.Value -= classificationsListFlowPanel.HorizontalScroll.Value > 100 ? 100 : classificationsListFlowPanel.HorizontalScroll.Value;
            }
        }

        private void ClassificationsScrollRight()
        {
            classificationsListFlowPanel.PerformLayout();
            if (classificationsListFlowPanel.HorizontalScroll.Value >= classificationsListFlowPanel.HorizontalScroll.Minimum)
            {
                // Steps forward 100 unless that passes Maximum, then lands on it; with Maximum
                // 500, 350 becomes 450 and 450 becomes 500.
                classificationsListFlowPanel.HorizontalScroll.Value += (classificationsListFlowPanel.HorizontalScroll.Value + 100) <= classificationsListFlowPanel.HorizontalScroll.Maximum ? 100 : classificationsListFlowPanel.HorizontalScroll.Maximum - classificationsListFlowPanel.HorizontalScroll.Value;
            }
        }
        private void ProductsScrollUp()
        {
            productsListFlowPanel.PerformLayout();
            if (productsListFlowPanel.VerticalScroll.Value > productsListFlowPanel.VerticalScroll.Minimum)
            {
                // Same clamped 100 step as the horizontal case, applied to the product list's
                // vertical scroll.
                productsListFlowPanel.VerticalScroll.Value -= productsListFlowPanel.VerticalScroll.Value > 100 ? 100 : productsListFlowPanel.VerticalScroll.Value;  
            }
        }

        private void ProductsScrollDown()
        {
            productsListFlowPanel.PerformLayout();
            if (productsListFlowPanel.VerticalScroll.Value >= productsListFlowPanel.VerticalScroll.Minimum)
            {
                productsListFlowPanel.VerticalScroll.Value += (productsListFlowPanel.VerticalScroll.Value + 100) <= productsListFlowPanel.VerticalScroll.Maximum ? 100 : productsListFlowPanel.VerticalScroll.Maximum - productsListFlowPanel.VerticalScroll.Value;
            }
        }

        private void ClassificationsListFlowPanel_MouseMove(object sender, MouseEventArgs e)
        {
            // Sets the scroll position from the pointer's coordinates inside the strip, so moving
            // the mouse across it scrolls the strip.
            classificationsListFlowPanel.AutoScrollPosition = new Point(e.X, e.Y);
        }
        private void ProductsListFlowPanel_MouseMove(object sender, MouseEventArgs e)
        {
            productsListFlowPanel.AutoScrollPosition = new Point(e.X, e.Y);
        }
    }
}
