/*
 * Lets the user pick several products at once and returns them with quantities. The load step
 * fills a panel with classification cards and runs a first product search. Each search rebuilds
 * the product cards from the search text and the chosen classification. Clicks anywhere on a card
 * reach the handlers through WireChildControls and FindCard. The chosen products live in a binding
 * list shown in the grid, with quantities raised or lowered per click and the total recalculated
 * each time. Accept copies that list to SelectedProducts and closes with OK.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Strings;
using DorneRo.UserControls;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Product search that picks several products at once (the restaurant search): the products of
    /// a classification, or those matching the text, are shown as cards; each click on a card adds
    /// one unit of it to the order list. On accept SelectedProducts holds the list, each product
    /// with its Quantity.
    /// </summary>
    public partial class ProductSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Stays empty unless Accept runs with at least one product; callers should read it only
        /// after an OK result.
        /// </summary>
        public List<POSProductSearch> SelectedProducts = new List<POSProductSearch>();

        private readonly string criteria;
        private readonly bool restaurant;
        /// <summary>
        /// Bound to selectedGrid in the constructor, so adding or removing items here updates the
        /// grid rows directly.
        /// </summary>
        private readonly BindingList<POSProductSearch> selection = new BindingList<POSProductSearch>();
        /// <summary>
        /// Null means no classification filter; Classification_Click toggles it.
        /// </summary>
        private Classification classification;
        /// <summary>
        /// True while a search awaits its response; any SearchProducts call made meanwhile returns
        /// at once without searching.
        /// </summary>
        private bool searching;

        public ProductSearchForm(string criteria = "", bool restaurant = false)
        {
            InitializeComponent();
            Text = lblTitle.Text = "Búsqueda de productos";
            txtSearch.parentForm = this;
            txtSearch.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            this.criteria = criteria;
            this.restaurant = restaurant;
            selectedGrid.AutoGenerateColumns = false;
            selectedGrid.DataSource = selection;
            subtotalCol.DefaultCellStyle.Format = repository.AmountDecimalFormat;
        }

        private async void ProductSearchForm_Load(object sender, EventArgs e)
        {
            txtSearch.Text = criteria;

            var response = await ClassificationRepository.GetAll(false, restaurant);
            if (response != null && !response.Error && response.ReturnedObjectList != null)
            {
                foreach (var item in response.ReturnedObjectList)
                {
                    var card = new ClassificationCard(item, Color.White, Color.Gainsboro) { Size = new Size(120, 120) };
                    classificationsPanel.Controls.Add(card);
                    card.Click += Classification_Click;
                    WireChildControls(card, Classification_Click);
                }
            }

            SearchProducts();
            txtSearch.Select();
        }

        private async void SearchProducts()
        {
            if (searching)
                return;

            searching = true;

            // Doubling single quotes keeps the text inside the SQL string literals built below,
            // e.g. O'Neil becomes O''Neil.
            string search = txtSearch.Text.Trim().Replace("'", "''");
            string condition = string.IsNullOrEmpty(search) ? string.Empty :
                " and (p.prod_nombre like '%" + search + "%' or p.prod_codigo like '%" + search + "%' or p.prod_referencia like '%" + search + "%' or p.prod_2daref like '%" + search + "%')";

            // ExpressSalePrice is appended to the column name, e.g. "2" gives u.unid_precio2; an
            // empty value falls back to the column ending in 4.
            string unitPrice = AppRepository.cashbox.ExpressSalePrice != "" ? "u.unid_precio" + AppRepository.cashbox.ExpressSalePrice : "u.unid_precio4";
            string posPrice = AppRepository.cashbox.ExpressSalePrice != "" ? "p.prod_precio" + AppRepository.cashbox.ExpressSalePrice : "p.prod_precio4";

            var response = await POSProductSearchRepository.Get(new ProductSearchFilter
            {
                CompanyCatalogCode = AppRepository.company.CompanyCatalogCode,
                Condition = condition,
                ProductSearchField = "p.prod_nombre",
                Posprice = posPrice,
                UnitPrice = unitPrice,
                UserId = AppRepository.user.UserId,
                ForRestaurant = restaurant,
                Classification = classification
            });

            // Runs backwards because disposing a control removes it from the panel and shifts the
            // later indexes.
            for (int i = productsPanel.Controls.Count - 1; i >= 0; i--)
                productsPanel.Controls[i].Dispose();
            productsPanel.Controls.Clear();

            // On an error the panel is left empty and only the dialog is shown.
            if (response != null && response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al intentar cargar los productos:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception).ShowDialog();
            }
            else if (response?.ReturnedObjectList != null)
            {
                foreach (var product in response.ReturnedObjectList)
                {
                    var card = new ProductCardSmall(product);
                    productsPanel.Controls.Add(card);
                    card.Click += Product_Click;
                    WireChildControls(card, Product_Click);
                }
            }

            searching = false;
        }

        /// <summary>
        /// A card's child controls receive clicks themselves, so the handler is attached at every
        /// depth to make the whole card clickable.
        /// </summary>
        private static void WireChildControls(Control control, EventHandler handler)
        {
            foreach (Control child in control.Controls)
            {
                child.Click += handler;
                if (child.HasChildren)
                    WireChildControls(child, handler);
            }
        }

        /// <summary>
        /// Walks from the clicked control up through its parents and returns the first one of type
        /// T, or null if there is none.
        /// </summary>
        private static T FindCard<T>(object sender) where T : Control
        {
            for (Control control = sender as Control; control != null; control = control.Parent)
            {
                if (control is T card)
                    return card;
            }
            return null;
        }

        private void Classification_Click(object sender, EventArgs e)
        {
            var card = FindCard<ClassificationCard>(sender);
            if (card == null)
                return;

            // A second click on the same classification drops the filter again.
            classification = classification == card.classification ? null : card.classification;
            classificationLbl.Text = classification == null ? "Todas las clasificaciones" : classification.ClassificationName.Trim();
            SearchProducts();
        }

        private void Product_Click(object sender, EventArgs e)
        {
            var card = FindCard<ProductCardSmall>(sender);
            if (card != null)
                AddProduct(card.product);
        }

        private void AddProduct(POSProductSearch product)
        {
            // A row is matched on both reference and unit, so the same product in another unit
            // gets its own row.
            var selected = selection.FirstOrDefault(p => p.Reference == product.Reference && p.UnitId == product.UnitId);

            if (selected == null)
            {
                // The first click sets Quantity on the product object itself; later clicks on that
                // card add to this same row.
                product.Quantity = 1;
                selection.Add(product);
            }
            else
            {
                selected.Quantity++;
                // Raises a change for that row so the grid redraws the new quantity.
                selection.ResetItem(selection.IndexOf(selected));
            }

            SetTotal();
        }

        private void RemoveProduct()
        {
            if (!(selectedGrid.CurrentRow?.DataBoundItem is POSProductSearch product))
                return;

            // One unit is taken per click, e.g. 3 becomes 2; a row at 1 is removed.
            if (product.Quantity > 1)
            {
                product.Quantity--;
                selection.ResetItem(selection.IndexOf(product));
            }
            else
            {
                selection.Remove(product);
            }

            SetTotal();
        }

        private void SetTotal()
        {
            // Sums the Subtotal of every row, so it reflects the current quantities; an empty list
            // shows 0.
            totalLbl.Text = $"Total: {selection.Sum(p => p.Subtotal).ToString(repository.AmountDecimalFormat)}";
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnSearch)
                SearchProducts();
            else if (sender == btnRemove)
                RemoveProduct();
            else if (sender == btnAccept)
                Accept();
            else if (sender == btnExit || sender == exitButton)
                Cancel();
        }

        /// <summary>
        /// Escape cancels, End accepts, and Enter searches only while the search box has focus, so
        /// Enter elsewhere keeps its normal behaviour.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                Cancel();
            }
            else if (e.KeyCode == Keys.Return && ActiveControl == txtSearch)
            {
                e.SuppressKeyPress = true;
                SearchProducts();
            }
            else if (e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = true;
                Accept();
            }
        }

        private void Cancel()
        {
            txtSearch.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        private void Accept()
        {
            // With nothing chosen the form stays open and DialogResult is not set.
            if (selection.Count == 0)
            {
                new SmallMessageDialogV1("Productos", "Seleccione al menos un producto.", DialogType.Alert).ShowDialog();
                return;
            }

            txtSearch.HideKeyboard();
            // Copies the list, so SelectedProducts no longer follows later changes to the binding
            // list, although both hold the same product objects.
            SelectedProducts = selection.ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
