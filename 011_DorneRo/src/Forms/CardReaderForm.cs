/*
 * Lets the user query card reader operations by date range, card number, cashbox, lot, card type,
 * supplier and returned and canceled flags, and shows the results either in a grid or as a flow of
 * clickable cards. On load the filter combos are filled from repositories, the cashbox fields
 * default to the current cashbox and a search runs at once; every later search goes through
 * SearchCardReaderOperations, which hands its list to FillData to rebuild both views. The public
 * field cardReaderOperation holds the current selection, taken from the selected grid row, the
 * active card, or a click on any nested control of a card. The return, annulment and signature
 * actions refresh that field and open a dialog for it, while closure opens its dialog with no
 * operation and then searches again. Func_Click and Func_KeyDown route all buttons and keys.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.User;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.UserControls;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Clase <c>CardReaderForm</c>
    /// </summary>
    public class CardReaderForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        #region Variables
        /// <summary>
        /// Criterio de búsqueda para las operaciones.
        /// </summary>
        private readonly string criteria;
        /// <summary>
        /// <c>ResponsiveUtils</c>
        /// </summary>
        private ResponsiveUtils responsiveUtils;
        /// <summary>
        /// Muestra si la grilla está visible.
        /// </summary>
        private bool listView;
        /// <summary>
        /// <c>CardReaderOperation</c>
        /// </summary>
        public CardReaderOperation cardReaderOperation;
        /// <summary>
        /// Determina si se está buscando.
        /// </summary>
        private bool searching;
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private cSecundaryButton btnExit;
        private cPrimaryButton btnReturn;
        /// <summary>
        /// Public so callers can read the bound rows; its columns are bound by DataPropertyName to
        /// CardReaderOperation properties, and automatic column generation is switched off on load
        /// so only these twelve columns appear.
        /// </summary>
        public cDataGridView dgData;
        private cLabel lblQuantity;
        private cPanel thumbnailsPanel;
        private cPanel thumbnailScrollPanel;
        private cButton btnScrollDown;
        private cButton btnScrollUp;
        /// <summary>
        /// Receives one CardReaderOperationCard per result from FillData; the scroll buttons move
        /// its vertical scroll in steps of 100.
        /// </summary>
        private FlowLayoutPanel thumbnailsFlowLayoutPanel;
        private cPanel documentListPanel;
        private cButton btnChangeView;
        private cPrimaryButton btnSearch;
        private cLabel lblDocumentNumber;
        private cTextBoxWithKeyboard txtCardNumber;
        private ucCalendar ucCToDate;
        private ucCalendar ucCFromDate;
        private cLabel lblToDate;
        private cLabel lblFromDate;
        private cTextBoxWithKeyboard txtCashbox;
        private cSecundaryButton btnSearchCashbox;
        private cTextBoxWithKeyboard cashboxCodeTxt;
        private cLabel lblCustomerCode;
        private cLabel invalidatedLbl;
        private cComboBox cbCanceled;
        private cLabel returnedLbl;
        private cComboBox cbReturned;
        private cLabel supplierLbl;
        private cComboBox cbSupplier;
        private cLabel cLabel2;
        private cTextBoxWithKeyboard txtLotNumber;
        private cLabel cLabel1;
        private cComboBox cbCardType;
        private cPrimaryButton btnClosure;
        private cPrimaryButton btnAnnulment;
        private cPrimaryButton btnDigitalSignature;
        private DataGridViewTextBoxColumn date;
        private DataGridViewTextBoxColumn hour;
        private DataGridViewTextBoxColumn Cashbox;
        private DataGridViewTextBoxColumn cardType;
        private DataGridViewTextBoxColumn cardNumber;
        private DataGridViewTextBoxColumn owner;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn returned;
        private DataGridViewTextBoxColumn canceled;
        private DataGridViewTextBoxColumn host;
        private DataGridViewTextBoxColumn authNumber;
        private DataGridViewTextBoxColumn lotNumber;
        /// <summary>
        /// Spinner shown only while the repository call in SearchCardReaderOperations is awaited,
        /// and hidden again on each of its exit paths.
        /// </summary>
        private MetroProgressSpinner pbSearch;
        #endregion

        #region Constructor
        /// <summary>
        /// <c>CardReaderForm</c>
        /// </summary>
        public CardReaderForm(string criteria = "")
        {
            // Must run first, because every statement below touches controls that only exist after
            // the designer code has built them.
            InitializeComponent();

            // Overrides whatever title the designer resources applied.
            Text = "Operaciones lector tarjetas";

            // Each keyboard-enabled text box gets this form as its parent and takes the virtual
            // keyboard switch from the application settings, so all four input fields behave the
            // same way.
            txtCardNumber.parentForm = this;
            txtCardNumber.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            txtLotNumber.parentForm = this;
            txtLotNumber.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            cashboxCodeTxt.parentForm = this;
            cashboxCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            txtCashbox.parentForm = this;
            txtCashbox.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;

            // The calendars only need the parent form; they have no virtual keyboard switch.
            ucCFromDate.parentForm = this;
            ucCToDate.parentForm = this;

            // Kept until load, where a non-empty value is put into the card number filter before
            // the first search.
            this.criteria = criteria;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The order matters: both combos are awaited and the yes/no combos filled before the
        /// automatic search at the end, because that search reads all four selections, including
        /// the supplier preselected from the current cashbox.
        /// </summary>
        private async void InvoiceSearchForm_Load(object sender, EventArgs e)
        {
            SetResponsive();

            // Both ends of the date range start at today, so the first search covers only the
            // current day's operations.
            ucCFromDate.SetDate(DateTime.Now, "");
            ucCToDate.SetDate(DateTime.Now, "");

            await LoadCardTypes();
            await LoadVoucherSuppliers();
            FillReturnedCombo();
            FillCanceledCombo();

            // The settings flag picks the starting view; when it is off, only the grid is hidden
            // and listView stays false, so the thumbnail view is treated as current.
            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                dgData.Visible = false;
            }

            dgData.AutoGenerateColumns = false;

            // The code box holds just the code, while the name box shows "code - name"; a later
            // LoadCashbox or SearchCashbox replaces it with the name alone.
            cashboxCodeTxt.Text = AppRepository.cashbox.CashboxCode;
            txtCashbox.Text = AppRepository.cashbox.CashboxCode + " - " + AppRepository.cashbox.Name;

            if (!string.IsNullOrEmpty(criteria))
            {
                txtCardNumber.Text = criteria;
            }

            // Búsqueda automática siempre al abrir la consulta de lector de tarjetas
            SearchCardReaderOperations();
        }

        /// <summary>
        /// Establece las propiedades de los objetos visuales
        /// dependiendo del tamaño de la pantalla
        /// </summary>
        private void SetResponsive()
        {
            // The helper is built from the form's current size, and its gridHeaderTextSize is used
            // for both the header and row fonts, keeping each font family and changing only the
            // size.
            responsiveUtils = new ResponsiveUtils(Width, Height);

            dgData.ColumnHeadersDefaultCellStyle.Font = new Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            dgData.RowsDefaultCellStyle.Font = new Font(dgData.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
        }

        /// <summary>
        /// <c>Func_Click</c>
        /// <para>Función para llamar a la función correspondiente,
        /// relacionada con el botón seleccionado.</para>
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            // The toolbar's own exitButton and the btnExit button both close the form the same
            // way; any other sender that matches none of the branches does nothing.
            if (sender == btnExit || sender == exitButton)
            {
                Cancel();
            }
            else if (sender == btnSearch)
            {
                SearchCardReaderOperations();
            }
            else if (sender == btnClosure)
            {
                Closure();
            }
            else if (sender == btnChangeView)
            {
                ChangeView();
            }
            else if (sender == btnScrollUp)
            {
                ThumbnailsScrollUp();
            }
            else if (sender == btnScrollDown)
            {
                ThumbnailsScrollDown();
            }
            else if (sender == btnSearchCashbox)
            {
                SearchCashbox();
            }
            else if (sender == btnReturn)
            {
                ReturnTransaction();
            }
            else if (sender == btnAnnulment)
            {
                CancelTransaction();
            }
            else if (sender == btnDigitalSignature)
            {
                ShowDigitalSignature();
            }
        }

        /// <summary>
        /// <c>Cancel</c>
        /// <para>Función para cerrar la consulta de operaciones con dialog result cancel</para>
        /// </summary>
        private void Cancel()
        {
            // Hides the card number box's keyboard before closing; setting DialogResult on a form
            // shown modally closes it and returns Cancel to the caller.
            txtCardNumber.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// <c>ChangeView</c>
        /// </summary>
        private void ChangeView()
        {
            // Toggles between the two views using listView as the only record of which one is
            // showing.
            if (listView)
            {
                ShowThumbnailsView();
                return;
            }
            ShowListView();
        }

        /// <summary>
        /// <c>ShowListView</c> -Muestra vista de lista de operaciones
        /// </summary>
        private void ShowListView()
        {
            // The button image is set to the icon of the other view, so it always shows what a
            // click will switch to; focus moves to the grid only when it has rows.
            listView = true;
            btnChangeView.Image = Resources.ic_thumbnails_gray_24;
            dgData.Visible = true;
            thumbnailsPanel.Visible = false;
            if (dgData.Rows.Count > 0)
                dgData.Focus();
        }

        /// <summary>
        /// <c>ShowThumbnailsView</c> -Muestra vista de Thumbnails de operaciones
        /// </summary>
        private void ShowThumbnailsView()
        {
            // Mirror of ShowListView: the grid is hidden, the card panel is shown, and focus goes
            // to the first card when there is one.
            listView = false;
            btnChangeView.Image = Resources.ic_list_view_gray_24;
            thumbnailsPanel.Visible = true;
            dgData.Visible = false;
            if (thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
        }

        /// <summary>
        /// <c>ThumbnailsScrollUp</c> -Función para desplazar hacia arriba las thumbnails de operaciones
        /// </summary>
        private void ThumbnailsScrollUp()
        {
            // Forces a layout pass so the scroll range reflects the cards now in the panel before
            // it is read.
            thumbnailsFlowLayoutPanel.PerformLayout();
            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                // Moves up by 100, or only as far as the remaining offset: at 250 it goes to 150,
                // at 60 it goes to 0.
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -= (thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100) ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }
            // Focus returns to the panel after the button click so keyboard input keeps working on
            // the cards.
            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// <c>Func_KeyDown</c> -Función para manejar eventos con teclas
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            // Bound both to the form's KeyDown and to the cashbox code box's KeyDown, so the
            // sender is either the form or that text box.
            if (e.KeyCode == Keys.Enter)
            {
                // The cashbox code box is checked first because the remaining branches treat the
                // sender as a Form and look at its active control.
                if (sender == cashboxCodeTxt)
                {
                    // Suppressing the key keeps Enter from reaching the text box; focus then moves
                    // to the name box, and the cashbox is looked up by the typed code.
                    e.SuppressKeyPress = true;
                    txtCashbox.Focus();
                    LoadCashbox();
                }
                else if ((sender as Form).ActiveControl.Name == txtCardNumber.Name
                    || (sender as Form).ActiveControl.Name == txtLotNumber.Name 
                    || (sender as Form).ActiveControl.Name == ucCFromDate.Name 
                    || (sender as Form).ActiveControl.Name == ucCToDate.Name)
                {
                    e.SuppressKeyPress = true;
                    // Enter in any of the four filter fields runs a search, the same as the search
                    // button.
                    SearchCardReaderOperations();
                }
                else if ((sender as Form).ActiveControl.Name == dgData.Name
                    || (sender as Form).ActiveControl.Name == "CardReaderOperationCard")
                {
                    // Enter on the grid or on a control named "CardReaderOperationCard" only
                    // records the selection; it does not open any dialog.
                    SetCardReaderOperation();
                }
            }
            // A separate check rather than an else, so Escape closes the form whichever control
            // sent it.
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
        }

        /// <summary>
        /// <c>ThumbnailsScrollDown</c> -Función para desplazar hacia abajo las thumbnails de operaciones
        /// </summary>
        private void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();
            // Moves down by 100 unless that passes Maximum, in which case it stops at Maximum:
            // with Value 150 and Maximum 220 it adds 70.
            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value += (thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100 <=
                    thumbnailsFlowLayoutPanel.VerticalScroll.Maximum) ? 100 :
                    thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }
            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// <c>WireChildControls</c>
        /// <para>Función para asociar el evento OnClick a los controles.</para>
        /// </summary>
        private void WireChildControls(Control control)
        {
            // Recurses through the whole tree under the given control, so a click on any nested
            // label or panel of a card reaches Controls_Click, not only a click on the card
            // itself.
            foreach (Control child in control.Controls)
            {
                child.Click += Controls_Click;
                if (child.HasChildren)
                {
                    WireChildControls(child);
                }
            }
        }

        /// <summary>
        /// <c>Controls_Click</c>
        /// <para>Función para manejar el evento OnClick genérico.</para>
        /// </summary>
        private void Controls_Click(object sender, EventArgs e)
        {
            // Climbs from the clicked control through up to three parents to find the owning card;
            // a click deeper than that leaves the current selection unchanged.
            CardReaderOperationCard cardReaderOperationCard = null;

            if ((sender as Control) is CardReaderOperationCard)
            {
                cardReaderOperationCard = sender as CardReaderOperationCard;
            }
            else if ((sender as Control).Parent is CardReaderOperationCard)
            {
                cardReaderOperationCard = (sender as Control).Parent as CardReaderOperationCard;
            }
            else if ((sender as Control).Parent.Parent is CardReaderOperationCard)
            {
                cardReaderOperationCard = (sender as Control).Parent.Parent as CardReaderOperationCard;
            }
            else if ((sender as Control).Parent.Parent.Parent is CardReaderOperationCard)
            {
                cardReaderOperationCard = (sender as Control).Parent.Parent.Parent as CardReaderOperationCard;
            }

            // Only the selection field changes here; focus and the view stay as they are.
            if (cardReaderOperationCard != null)
                cardReaderOperation = cardReaderOperationCard.cardReaderOperation;
        }

        /// <summary>
        /// <c>LoadCashbox</c>
        /// <para>Función para cargar la caja a través del código.</para>
        /// </summary>
        private async void LoadCashbox()
        {
            // A blank or whitespace code returns early and leaves the name box as it was.
            if (string.IsNullOrEmpty(cashboxCodeTxt.Text.Trim()))
                return;

            // Looked up within the current company's catalog; on an error a dialog is shown and
            // the name box is not changed.
            var response = await CashboxRepository.Get(AppRepository.company.CompanyCatalogCode, cashboxCodeTxt.Text.Trim());

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error,
                    response.ResponseError.Exception).ShowDialog();
                return;
            }

            if (response.ReturnedObject != null)
            {
                // A code that matches no cashbox clears the name box, so a stale name is not left
                // beside an unknown code.
                txtCashbox.Text = response.ReturnedObject.Name;
            }
            else
            {
                txtCashbox.Text = string.Empty;
            }
        }

        /// <summary>
        /// <c>SearchCashbox</c>
        /// <para>Función para buscar la caja.</para>
        /// </summary>
        private async void SearchCashbox()
        {

            // Loads every cashbox of the company into a search dialog as code and name pairs.
            var response = await CashboxRepository.GetAll(AppRepository.company.CompanyCatalogCode);

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error,
                response.ResponseError.Exception).ShowDialog();
                return;
            }

            using (var verify = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
            {
                verify.Title = "Consulta de Cajas";
                verify.SetData(response.ReturnedObjectList.Select(cashbox => new f<string, string>(cashbox.CashboxCode, cashbox.Name)).ToList(),
                    1);
                if (verify.ShowDialog() == DialogResult.OK)
                {
                    // The chosen code is read from Result<string>._Return after the dialog returns
                    // OK, then matched back against the loaded list to fill the name; if nothing
                    // matches, the name box keeps its old text.
                    cashboxCodeTxt.Text = Result<string>._Return;
                    Entities.POS.Cashbox cashbox = response.ReturnedObjectList.FirstOrDefault(box => box.CashboxCode == cashboxCodeTxt.Text);
                    if (cashbox != null)
                    {
                        txtCashbox.Text = cashbox.Name;
                    }
                }
            }
        }

        /// <summary>
        /// <c>SetCardReaderOperation</c>
        /// </summary>
        private void SetCardReaderOperation()
        {
            // In list view the first selected row is used (the grid allows only single full-row
            // selection); in card view the active control is used only if it is a card, so
            // otherwise the earlier value of the field stays.
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                    cardReaderOperation = dgData.SelectedRows[0].DataBoundItem as CardReaderOperation;
            }
            else
            {
                var cardReaderOperationCard = ActiveControl as CardReaderOperationCard;
                if (cardReaderOperationCard != null)
                    cardReaderOperation = cardReaderOperationCard.cardReaderOperation;
            }
        }

        /// <summary>
        /// <c>SearchCardReaderOperations</c> -Función para llenar la lista de Operaciones de Lector de Tarjeta.
        /// </summary>
        private async void SearchCardReaderOperations()
        {
            // async void methods can be called again while a previous call is awaiting; this flag
            // makes a second call return at once, and every exit path below resets it.
            if (searching)
                return;

            searching = true;
            // Both calendar strings are parsed with DateTime.TryParse; if either fails, an alert
            // is shown and no request is sent.
            bool validFromDate = DateTime.TryParse(ucCFromDate.GetDateString(""), out DateTime fromDate);
            bool validtoDate = DateTime.TryParse(ucCToDate.GetDateString(""), out DateTime toDate);
            // Read before the date check; GetCardType returns null while nothing is selected,
            // which the code opened with SelectedIndex -1, and GetVoucherSupplier returns null
            // when no supplier matched the cashbox.
            var cardType = GetCardType();
            var supplier = GetVoucherSupplier();
            if (!validFromDate || !validtoDate)
            {
                _ = new SmallMessageDialogV1("Fecha incorrecta", "Una de las fechas no tiene el formato correcto.", DialogType.Alert).ShowDialog();
                searching = false;
                return;
            }

            pbSearch.Visible = true;

            var response = await CardReaderRepository.GetAll(
                fromDate.ToString("yyyy-MM-dd"),
                toDate.ToString("yyyy-MM-dd"),
                txtCardNumber.Text.Trim(),
                cashboxCodeTxt.Text.Trim(),
                txtLotNumber.Text.Trim(),
                cardType != null && cardType.CardTypeId > 0 ? cardType.CardTypeName.Trim() : "",
                GetReturnedOption().Value,
                GetCanceledOption().Value,
                supplier != null ? supplier.VoucherSupplierId : 0);

            // On an error the views are emptied as well, so results from a previous search are not
            // left on screen after a failed one.
            if (response.Error)
            {
                new MessageDialogV2("Error al consultar las operaciones", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                FillData(new List<CardReaderOperation>());
                searching = false;
                pbSearch.Visible = false;
                return;
            }

            // A null or empty list is handled the same way, giving an empty grid, no cards and a
            // count of 0.
            if (response.ReturnedObjectList == null || response.ReturnedObjectList.Count == 0)
            {
                FillData(new List<CardReaderOperation>());
                searching = false;
                pbSearch.Visible = false;
                return;
            }

            FillData(response.ReturnedObjectList);
            searching = false;
            pbSearch.Visible = false;
        }

        /// <summary>
        /// <c>FillData</c>
        /// <para>Función para asignar las operaciones de Lector de Tarjeta a la grilla y a la vista de thumbnails.</para>
        /// </summary>
        private void FillData(List<CardReaderOperation> cardReaderOperations)
        {
            // The grid source is cleared before the new list is assigned, so the grid rebinds even
            // when it is given a list it already showed.
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();

            dgData.DataSource = cardReaderOperations;

            // Each operation gets its own card; both the card and all of its nested controls are
            // wired to Controls_Click so any click inside it selects it.
            foreach (CardReaderOperation operation in cardReaderOperations)
            {
                CardReaderOperationCard card = new CardReaderOperationCard(operation);
                thumbnailsFlowLayoutPanel.Controls.Add(card);
                card.Click += Controls_Click;
                WireChildControls(card);
            }

            ((CurrencyManager)dgData.BindingContext[dgData.DataSource]).Refresh();

            // Focus goes to whichever view is visible, and only when that view has something in
            // it.
            if (dgData.Visible && dgData.Rows.Count > 0)
                dgData.Focus();
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Focus();

            // The count comes from the list passed in, so it reads "Registros: 0" after a failed
            // or empty search.
            lblQuantity.Text = string.Format("Registros: {0}", cardReaderOperations.Count);
        }

        private async Task LoadCardTypes()
        {
            try
            {
                var response = await CardTypeRepository.Get();

                if (response.Error)
                {
                    new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "",
                        DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                CardType all = new CardType(0, "(TODOS)");
                List<CardType> cardTypes = response.ReturnedObjectList;
                List<CardType> newCardTypes = new List<CardType>(1 + cardTypes.Count) { all };
                newCardTypes.AddRange(cardTypes);

                cbCardType.DataSource = newCardTypes;
                cbCardType.ValueMember = CardType.GetValueMember();
                cbCardType.DisplayMember = CardType.GetDisplayMember();
                // With no item selected, GetCardType returns null on the first search, and the
                // search sends no card type filter.
                cbCardType.SelectedIndex = -1; // Ninguna selección al abrir la ventana
            }
            catch (Exception e)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// Returns the selected item cast to CardType, or null when none is selected.
        /// </summary>
        public CardType GetCardType()
        {
            return (CardType)cbCardType.SelectedItem;
        }

        /// <summary>
        /// Same pattern as LoadCardTypes, but afterwards it preselects the supplier whose id equals
        /// the current cashbox's VoucherSupplierId.
        /// </summary>
        private async Task LoadVoucherSuppliers()
        {
            try
            {
                var response = await VoucherSupplierRepository.Get();

                if (response.Error)
                {
                    new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "",
                        DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }

                VoucherSupplier all = new VoucherSupplier(0, "(TODOS)");
                List<VoucherSupplier> voucherSuppliers = response.ReturnedObjectList;
                List<VoucherSupplier> newVoucherSupplier = new List<VoucherSupplier>(1 + voucherSuppliers.Count) { all };
                newVoucherSupplier.AddRange(voucherSuppliers);

                cbSupplier.DataSource = newVoucherSupplier;
                cbSupplier.ValueMember = VoucherSupplier.GetValueMember();
                cbSupplier.DisplayMember = VoucherSupplier.GetDisplayMember();

                // When no supplier matches, FirstOrDefault yields null and the combo is left with
                // no selection, so the search sends supplier id 0.
                var supplier = cbSupplier.Items.Cast<VoucherSupplier>().FirstOrDefault(p => p.VoucherSupplierId.Equals(AppRepository.cashbox.VoucherSupplierId));
                cbSupplier.SelectedItem = supplier;
            }
            catch (Exception e)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
            }
        }

        /// <summary>
        /// Returns the selected item cast to VoucherSupplier, or null when none is selected.
        /// </summary>
        public VoucherSupplier GetVoucherSupplier()
        {
            return (VoucherSupplier)cbSupplier.SelectedItem;
        }

        /// <summary>
        /// Llena el combo de Retornada
        /// </summary>
        private void FillReturnedCombo()
        {
            // Both yes/no combos are bound to AppRepository.GetYesNoList(); the search reads the
            // Value of whichever item is selected in each.
            this.cbReturned.DataSource = AppRepository.GetYesNoList();
            this.cbReturned.DisplayMember = ComboYesNo.GetDisplayMember();
            this.cbReturned.ValueMember = ComboYesNo.GetValueMember();
        }

        public ComboYesNo GetReturnedOption()
        {
            return (ComboYesNo)this.cbReturned.SelectedItem;
        }

        /// <summary>
        /// Llena el combo de Anulada
        /// </summary>
        private void FillCanceledCombo()
        {
            this.cbCanceled.DataSource = AppRepository.GetYesNoList();
            this.cbCanceled.DisplayMember = ComboYesNo.GetDisplayMember();
            this.cbCanceled.ValueMember = ComboYesNo.GetValueMember();
        }

        public ComboYesNo GetCanceledOption()
        {
            return (ComboYesNo)this.cbCanceled.SelectedItem;
        }

        /// <summary>
        /// Refreshes the selection the same way as SetCardReaderOperation, then opens
        /// CardReaderOperationForm with that operation and the argument 2; nothing opens while the
        /// field is still null.
        /// </summary>
        public void ReturnTransaction()
        {
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                {
                    cardReaderOperation = (dgData.SelectedRows[0].DataBoundItem as CardReaderOperation);
                }
            }
            else
            {
                var cardReaderOperationCard = ActiveControl as CardReaderOperationCard;

                if (cardReaderOperationCard != null)
                {
                    cardReaderOperation = cardReaderOperationCard.cardReaderOperation;
                }

            }

            if (cardReaderOperation != null)
            {
                new CardReaderOperationForm(cardReaderOperation, 2).ShowDialog();
            }
        }

        /// <summary>
        /// Same selection logic as ReturnTransaction, but opens CardReaderOperationForm with the
        /// argument 3.
        /// </summary>
        public void CancelTransaction()
        {
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                {
                    cardReaderOperation = (dgData.SelectedRows[0].DataBoundItem as CardReaderOperation);
                }
            }
            else
            {
                var cardReaderOperationCard = ActiveControl as CardReaderOperationCard;

                if (cardReaderOperationCard != null)
                {
                    cardReaderOperation = cardReaderOperationCard.cardReaderOperation;
                }

            }

            if (cardReaderOperation != null)
            {
                new CardReaderOperationForm(cardReaderOperation, 3).ShowDialog();
            }
        }

        /// <summary>
        /// Needs no selected operation: it passes null with the argument 4, and because ShowDialog
        /// blocks until that form closes, the search that follows shows the data as it stands after
        /// the closure.
        /// </summary>
        public void Closure()
        {
            new CardReaderOperationForm(null, 4).ShowDialog();

            //QUE SE REFRESQUE AL CERRAR LA VENTANA DE CIERRE
            SearchCardReaderOperations();
        }



        /// <summary>
        /// Uses the same selection logic as the other actions, and passes an empty string to
        /// DigitalSignatureForm when the operation has no signature.
        /// </summary>
        public void ShowDigitalSignature()
        {
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                {
                    cardReaderOperation = (dgData.SelectedRows[0].DataBoundItem as CardReaderOperation);
                }
            }
            else
            {
                var cardReaderOperationCard = ActiveControl as CardReaderOperationCard;

                if (cardReaderOperationCard != null)
                {
                    cardReaderOperation = cardReaderOperationCard.cardReaderOperation;
                }

            }

            if (cardReaderOperation != null)
            {
                new DigitalSignatureForm(cardReaderOperation.DigitalSignature ?? "").ShowDialog();
            }

        }

        #endregion

        #region Designer Methods
        /// <summary>
        /// Libera los recursos utilizados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose rather
            // than from a finalizer, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filters, action buttons, grid columns and the card panel with its scroll
        /// buttons; every button is wired to Func_Click, the form and the cashbox code box to
        /// Func_KeyDown, and Load to InvoiceSearchForm_Load, while amount cells are right-aligned
        /// with the N2 format.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardReaderForm));
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cardNumberStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle amountStyle = new DataGridViewCellStyle();
            this.btnExit = new cSecundaryButton();
            this.btnReturn = new cPrimaryButton();
            this.dgData = new cDataGridView();
            this.date = new DataGridViewTextBoxColumn();
            this.hour = new DataGridViewTextBoxColumn();
            this.Cashbox = new DataGridViewTextBoxColumn();
            this.cardType = new DataGridViewTextBoxColumn();
            this.cardNumber = new DataGridViewTextBoxColumn();
            this.owner = new DataGridViewTextBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.returned = new DataGridViewTextBoxColumn();
            this.canceled = new DataGridViewTextBoxColumn();
            this.host = new DataGridViewTextBoxColumn();
            this.authNumber = new DataGridViewTextBoxColumn();
            this.lotNumber = new DataGridViewTextBoxColumn();
            this.lblQuantity = new cLabel();
            this.btnClosure = new cPrimaryButton();
            this.btnAnnulment = new cPrimaryButton();
            this.btnDigitalSignature = new cPrimaryButton();
            this.thumbnailsPanel = new cPanel();
            this.thumbnailScrollPanel = new cPanel();
            this.btnScrollDown = new cButton();
            this.btnScrollUp = new cButton();
            this.thumbnailsFlowLayoutPanel = new FlowLayoutPanel();
            this.documentListPanel = new cPanel();
            this.pbSearch = new MetroProgressSpinner();
            this.cLabel2 = new cLabel();
            this.txtLotNumber = new cTextBoxWithKeyboard();
            this.cLabel1 = new cLabel();
            this.cbCardType = new cComboBox();
            this.supplierLbl = new cLabel();
            this.cbSupplier = new cComboBox();
            this.returnedLbl = new cLabel();
            this.cbReturned = new cComboBox();
            this.invalidatedLbl = new cLabel();
            this.cbCanceled = new cComboBox();
            this.txtCashbox = new cTextBoxWithKeyboard();
            this.btnSearchCashbox = new cSecundaryButton();
            this.cashboxCodeTxt = new cTextBoxWithKeyboard();
            this.lblCustomerCode = new cLabel();
            this.btnChangeView = new cButton();
            this.btnSearch = new cPrimaryButton();
            this.lblDocumentNumber = new cLabel();
            this.txtCardNumber = new cTextBoxWithKeyboard();
            this.ucCToDate = new ucCalendar();
            this.ucCFromDate = new ucCalendar();
            this.lblToDate = new cLabel();
            this.lblFromDate = new cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.thumbnailsPanel.SuspendLayout();
            this.thumbnailScrollPanel.SuspendLayout();
            this.documentListPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.exitButton.Click += new EventHandler(this.Func_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.focusable = false;
            this.btnExit.ForeColor = Color.FromArgb(0, 150, 136);
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.Func_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.FromArgb(0, 150, 136);
            this.btnReturn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.ForeColor = Color.White;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new EventHandler(this.Func_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = SystemColors.ButtonFace;
            this.dgData.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgData.BackgroundColor = Color.White;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.FromArgb(25, 118, 210);
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.Padding = new Padding(2);
            columnHeadersStyle.SelectionBackColor = Color.FromArgb(25, 118, 210);
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            resources.ApplyResources(this.dgData, "dgData");
            this.dgData.Columns.AddRange(new DataGridViewColumn[] {
            this.date,
            this.hour,
            this.Cashbox,
            this.cardType,
            this.cardNumber,
            this.owner,
            this.amount,
            this.returned,
            this.canceled,
            this.host,
            this.authNumber,
            this.lotNumber});
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = Color.WhiteSmoke;
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Window;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgData.RowHeadersVisible = false;
            rowsStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgData.RowsDefaultCellStyle = rowsStyle;
            this.dgData.RowTemplate.Height = 30;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // date
            // 
            this.date.DataPropertyName = "Date";
            this.date.FillWeight = 70F;
            resources.ApplyResources(this.date, "date");
            this.date.Name = "date";
            this.date.ReadOnly = true;
            // 
            // hour
            // 
            this.hour.DataPropertyName = "Hour";
            this.hour.FillWeight = 70F;
            resources.ApplyResources(this.hour, "hour");
            this.hour.Name = "hour";
            this.hour.ReadOnly = true;
            // 
            // Cashbox
            // 
            this.Cashbox.DataPropertyName = "Cashbox";
            this.Cashbox.FillWeight = 200F;
            resources.ApplyResources(this.Cashbox, "Cashbox");
            this.Cashbox.Name = "Cashbox";
            this.Cashbox.ReadOnly = true;
            // 
            // cardType
            // 
            this.cardType.DataPropertyName = "CardType";
            this.cardType.FillWeight = 150F;
            resources.ApplyResources(this.cardType, "cardType");
            this.cardType.Name = "cardType";
            this.cardType.ReadOnly = true;
            // 
            // cardNumber
            // 
            this.cardNumber.DataPropertyName = "CardNumber";
            cardNumberStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.cardNumber.DefaultCellStyle = cardNumberStyle;
            this.cardNumber.FillWeight = 150F;
            resources.ApplyResources(this.cardNumber, "cardNumber");
            this.cardNumber.Name = "cardNumber";
            this.cardNumber.ReadOnly = true;
            // 
            // owner
            // 
            this.owner.DataPropertyName = "Owner";
            this.owner.FillWeight = 170F;
            resources.ApplyResources(this.owner, "owner");
            this.owner.Name = "owner";
            this.owner.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "Amount";
            amountStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amountStyle.Format = "N2";
            this.amount.DefaultCellStyle = amountStyle;
            resources.ApplyResources(this.amount, "amount");
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // returned
            // 
            this.returned.DataPropertyName = "Returned";
            resources.ApplyResources(this.returned, "returned");
            this.returned.Name = "returned";
            this.returned.ReadOnly = true;
            // 
            // canceled
            // 
            this.canceled.DataPropertyName = "Canceled";
            resources.ApplyResources(this.canceled, "canceled");
            this.canceled.Name = "canceled";
            this.canceled.ReadOnly = true;
            // 
            // host
            // 
            this.host.DataPropertyName = "Host";
            resources.ApplyResources(this.host, "host");
            this.host.Name = "host";
            this.host.ReadOnly = true;
            // 
            // authNumber
            // 
            this.authNumber.DataPropertyName = "AuthNumber";
            resources.ApplyResources(this.authNumber, "authNumber");
            this.authNumber.Name = "authNumber";
            this.authNumber.ReadOnly = true;
            // 
            // lotNumber
            // 
            this.lotNumber.DataPropertyName = "LotNumber";
            resources.ApplyResources(this.lotNumber, "lotNumber");
            this.lotNumber.Name = "lotNumber";
            this.lotNumber.ReadOnly = true;
            // 
            // lblQuantity
            // 
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.Name = "lblQuantity";
            // 
            // btnClosure
            // 
            this.btnClosure.BackColor = Color.FromArgb(0, 150, 136);
            this.btnClosure.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnClosure, "btnClosure");
            this.btnClosure.ForeColor = Color.White;
            this.btnClosure.Name = "btnClosure";
            this.btnClosure.UseVisualStyleBackColor = false;
            this.btnClosure.Click += new EventHandler(this.Func_Click);
            // 
            // btnAnnulment
            // 
            this.btnAnnulment.BackColor = Color.FromArgb(0, 150, 136);
            this.btnAnnulment.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAnnulment, "btnAnnulment");
            this.btnAnnulment.ForeColor = Color.White;
            this.btnAnnulment.Name = "btnAnnulment";
            this.btnAnnulment.UseVisualStyleBackColor = false;
            this.btnAnnulment.Click += new EventHandler(this.Func_Click);
            // 
            // btnDigitalSignature
            // 
            this.btnDigitalSignature.BackColor = Color.FromArgb(0, 150, 136);
            this.btnDigitalSignature.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnDigitalSignature, "btnDigitalSignature");
            this.btnDigitalSignature.ForeColor = Color.White;
            this.btnDigitalSignature.Name = "btnDigitalSignature";
            this.btnDigitalSignature.UseVisualStyleBackColor = false;
            this.btnDigitalSignature.Click += new EventHandler(this.Func_Click);
            // 
            // thumbnailsPanel
            // 
            this.thumbnailsPanel.BackColor = Color.WhiteSmoke;
            this.thumbnailsPanel.Controls.Add(this.thumbnailScrollPanel);
            this.thumbnailsPanel.Controls.Add(this.thumbnailsFlowLayoutPanel);
            resources.ApplyResources(this.thumbnailsPanel, "thumbnailsPanel");
            this.thumbnailsPanel.Name = "thumbnailsPanel";
            this.thumbnailsPanel.Validar = false;
            // 
            // thumbnailScrollPanel
            // 
            this.thumbnailScrollPanel.BackColor = Color.WhiteSmoke;
            resources.ApplyResources(this.thumbnailScrollPanel, "thumbnailScrollPanel");
            this.thumbnailScrollPanel.Controls.Add(this.btnScrollDown);
            this.thumbnailScrollPanel.Controls.Add(this.btnScrollUp);
            this.thumbnailScrollPanel.Name = "thumbnailScrollPanel";
            this.thumbnailScrollPanel.Validar = false;
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.FlatAppearance.BorderSize = 0;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.UseVisualStyleBackColor = false;
            this.btnScrollDown.Click += new EventHandler(this.Func_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.FlatAppearance.BorderSize = 0;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.UseVisualStyleBackColor = false;
            this.btnScrollUp.Click += new EventHandler(this.Func_Click);
            // 
            // thumbnailsFlowLayoutPanel
            // 
            resources.ApplyResources(this.thumbnailsFlowLayoutPanel, "thumbnailsFlowLayoutPanel");
            this.thumbnailsFlowLayoutPanel.BackColor = Color.White;
            this.thumbnailsFlowLayoutPanel.Name = "thumbnailsFlowLayoutPanel";
            // 
            // documentListPanel
            // 
            resources.ApplyResources(this.documentListPanel, "documentListPanel");
            this.documentListPanel.Controls.Add(this.thumbnailsPanel);
            this.documentListPanel.Controls.Add(this.dgData);
            this.documentListPanel.Name = "documentListPanel";
            this.documentListPanel.Validar = false;
            // 
            // pbSearch
            // 
            resources.ApplyResources(this.pbSearch, "pbSearch");
            this.pbSearch.Maximum = 100;
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.UseCustomBackColor = true;
            this.pbSearch.UseSelectable = true;
            this.pbSearch.Value = 50;
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.Name = "cLabel2";
            // 
            // txtLotNumber
            // 
            this.txtLotNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtLotNumber.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.txtLotNumber, "txtLotNumber");
            this.txtLotNumber.Name = "txtLotNumber";
            this.txtLotNumber.TabOnEnter = false;
            this.txtLotNumber.Validated = false;
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = Color.FromArgb(64, 64, 64);
            this.cLabel1.Name = "cLabel1";
            // 
            // cbCardType
            // 
            this.cbCardType.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbCardType.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCardType.BackColor = Color.WhiteSmoke;
            this.cbCardType.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCardType, "cbCardType");
            this.cbCardType.FormattingEnabled = true;
            this.cbCardType.Name = "cbCardType";
            this.cbCardType.TabOnEnter = false;
            this.cbCardType.Validated = false;
            // 
            // supplierLbl
            // 
            resources.ApplyResources(this.supplierLbl, "supplierLbl");
            this.supplierLbl.ForeColor = Color.FromArgb(64, 64, 64);
            this.supplierLbl.Name = "supplierLbl";
            // 
            // cbSupplier
            // 
            this.cbSupplier.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbSupplier.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbSupplier.BackColor = Color.WhiteSmoke;
            this.cbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbSupplier, "cbSupplier");
            this.cbSupplier.FormattingEnabled = true;
            this.cbSupplier.Name = "cbSupplier";
            this.cbSupplier.TabOnEnter = false;
            this.cbSupplier.Validated = false;
            // 
            // returnedLbl
            // 
            resources.ApplyResources(this.returnedLbl, "returnedLbl");
            this.returnedLbl.ForeColor = Color.FromArgb(64, 64, 64);
            this.returnedLbl.Name = "returnedLbl";
            // 
            // cbReturned
            // 
            this.cbReturned.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbReturned.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbReturned.BackColor = Color.WhiteSmoke;
            this.cbReturned.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbReturned, "cbReturned");
            this.cbReturned.FormattingEnabled = true;
            this.cbReturned.Name = "cbReturned";
            this.cbReturned.TabOnEnter = false;
            this.cbReturned.Validated = false;
            // 
            // invalidatedLbl
            // 
            resources.ApplyResources(this.invalidatedLbl, "invalidatedLbl");
            this.invalidatedLbl.ForeColor = Color.FromArgb(64, 64, 64);
            this.invalidatedLbl.Name = "invalidatedLbl";
            // 
            // cbCanceled
            // 
            this.cbCanceled.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbCanceled.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCanceled.BackColor = Color.WhiteSmoke;
            this.cbCanceled.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCanceled, "cbCanceled");
            this.cbCanceled.FormattingEnabled = true;
            this.cbCanceled.Name = "cbCanceled";
            this.cbCanceled.TabOnEnter = false;
            this.cbCanceled.Validated = false;
            // 
            // txtCashbox
            // 
            this.txtCashbox.BorderStyle = BorderStyle.FixedSingle;
            this.txtCashbox.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.txtCashbox, "txtCashbox");
            this.txtCashbox.Name = "txtCashbox";
            this.txtCashbox.TabOnEnter = false;
            this.txtCashbox.Validated = false;
            // 
            // btnSearchCashbox
            // 
            this.btnSearchCashbox.BackColor = Color.Transparent;
            resources.ApplyResources(this.btnSearchCashbox, "btnSearchCashbox");
            this.btnSearchCashbox.focusable = false;
            this.btnSearchCashbox.ForeColor = Color.FromArgb(126, 87, 194);
            this.btnSearchCashbox.Name = "btnSearchCashbox";
            this.btnSearchCashbox.UseVisualStyleBackColor = false;
            this.btnSearchCashbox.Click += new EventHandler(this.Func_Click);
            // 
            // cashboxCodeTxt
            // 
            this.cashboxCodeTxt.BorderStyle = BorderStyle.FixedSingle;
            this.cashboxCodeTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.cashboxCodeTxt, "cashboxCodeTxt");
            this.cashboxCodeTxt.Name = "cashboxCodeTxt";
            this.cashboxCodeTxt.TabOnEnter = false;
            this.cashboxCodeTxt.Validated = false;
            this.cashboxCodeTxt.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            // 
            // lblCustomerCode
            // 
            resources.ApplyResources(this.lblCustomerCode, "lblCustomerCode");
            this.lblCustomerCode.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblCustomerCode.Name = "lblCustomerCode";
            // 
            // btnChangeView
            // 
            resources.ApplyResources(this.btnChangeView, "btnChangeView");
            this.btnChangeView.BackColor = Color.Transparent;
            this.btnChangeView.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnChangeView.FlatAppearance.BorderSize = 0;
            this.btnChangeView.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnChangeView.ForeColor = Color.FromArgb(64, 64, 64);
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.UseVisualStyleBackColor = false;
            this.btnChangeView.Click += new EventHandler(this.Func_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.Func_Click);
            // 
            // lblDocumentNumber
            // 
            resources.ApplyResources(this.lblDocumentNumber, "lblDocumentNumber");
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.BorderStyle = BorderStyle.FixedSingle;
            this.txtCardNumber.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(this.txtCardNumber, "txtCardNumber");
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.TabOnEnter = false;
            this.txtCardNumber.Validated = false;
            // 
            // ucCToDate
            // 
            this.ucCToDate.BackColor = Color.FromArgb(0, 150, 136);
            this.ucCToDate.Cursor = Cursors.Hand;
            this.ucCToDate.Date = new DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCToDate, "ucCToDate");
            this.ucCToDate.Format = DateTimePickerFormat.Long;
            this.ucCToDate.Name = "ucCToDate";
            // 
            // ucCFromDate
            // 
            this.ucCFromDate.BackColor = Color.FromArgb(0, 150, 136);
            this.ucCFromDate.Cursor = Cursors.Hand;
            this.ucCFromDate.Date = new DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCFromDate, "ucCFromDate");
            this.ucCFromDate.Format = DateTimePickerFormat.Long;
            this.ucCFromDate.Name = "ucCFromDate";
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // CardReaderForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.GhostWhite;
            this.Controls.Add(this.pbSearch);
            this.Controls.Add(this.btnClosure);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.txtLotNumber);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.documentListPanel);
            this.Controls.Add(this.cbCardType);
            this.Controls.Add(this.btnAnnulment);
            this.Controls.Add(this.supplierLbl);
            this.Controls.Add(this.btnDigitalSignature);
            this.Controls.Add(this.cbSupplier);
            this.Controls.Add(this.returnedLbl);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.cbReturned);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.invalidatedLbl);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.cbCanceled);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.txtCashbox);
            this.Controls.Add(this.ucCFromDate);
            this.Controls.Add(this.btnSearchCashbox);
            this.Controls.Add(this.ucCToDate);
            this.Controls.Add(this.cashboxCodeTxt);
            this.Controls.Add(this.txtCardNumber);
            this.Controls.Add(this.lblCustomerCode);
            this.Controls.Add(this.lblDocumentNumber);
            this.Controls.Add(this.btnChangeView);
            this.Controls.Add(this.btnSearch);
            this.Name = "CardReaderForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.InvoiceSearchForm_Load);
            this.KeyDown += new KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.btnChangeView, 0);
            this.Controls.SetChildIndex(this.lblDocumentNumber, 0);
            this.Controls.SetChildIndex(this.lblCustomerCode, 0);
            this.Controls.SetChildIndex(this.txtCardNumber, 0);
            this.Controls.SetChildIndex(this.cashboxCodeTxt, 0);
            this.Controls.SetChildIndex(this.ucCToDate, 0);
            this.Controls.SetChildIndex(this.btnSearchCashbox, 0);
            this.Controls.SetChildIndex(this.ucCFromDate, 0);
            this.Controls.SetChildIndex(this.txtCashbox, 0);
            this.Controls.SetChildIndex(this.lblToDate, 0);
            this.Controls.SetChildIndex(this.cbCanceled, 0);
            this.Controls.SetChildIndex(this.lblFromDate, 0);
            this.Controls.SetChildIndex(this.invalidatedLbl, 0);
            this.Controls.SetChildIndex(this.lblQuantity, 0);
            this.Controls.SetChildIndex(this.cbReturned, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.returnedLbl, 0);
            this.Controls.SetChildIndex(this.cbSupplier, 0);
            this.Controls.SetChildIndex(this.btnDigitalSignature, 0);
            this.Controls.SetChildIndex(this.supplierLbl, 0);
            this.Controls.SetChildIndex(this.btnAnnulment, 0);
            this.Controls.SetChildIndex(this.cbCardType, 0);
            this.Controls.SetChildIndex(this.documentListPanel, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.txtLotNumber, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.btnClosure, 0);
            this.Controls.SetChildIndex(this.pbSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.thumbnailsPanel.ResumeLayout(false);
            this.thumbnailScrollPanel.ResumeLayout(false);
            this.documentListPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
