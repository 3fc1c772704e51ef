/*
 * Lets the user search payment documents of one kind (return bonuses, advances, credit notes,
 * loyalty card bonuses or gift cards) by date range, amount range, document number and customer,
 * and pick one. The constructor fixes the kind, which sets the transaction code, window title and
 * hidden grid columns, and Load fills the inputs from the given Filter and runs a first search.
 * SearchDocuments copies the inputs into that Filter, calls the repository method for the kind,
 * and FillData shows the results both as grid rows and as DocumentCard thumbnails, of which
 * ChangeView shows one view at a time. The accept button, Enter, a double click or a click on a
 * card stores the chosen document in paymentDocument and sets DialogResult to OK, while Escape or
 * the exit buttons set Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using DorneRo.Strings;
using DorneRo.UserControls;

namespace DorneRo.Forms
{
    public partial class DocumentSearchForm : ToolbarForm
    {
        /// <summary>
        /// Filter passed by the caller, or a new one when it is null. Each search writes into this
        /// same object, so the caller's Filter holds the last search's criteria.
        /// </summary>
        readonly Filter filter;

        /// <summary>
        /// Sent as Filter.TransactionCode; set only by SetDocumentType.
        /// </summary>
        string documentTypeCode;

        /// <summary>
        /// Amount bounds kept in step with the two amount text boxes by their TextChanged handlers
        /// and by SetFromAmount/SetToAmount.
        /// </summary>
        double fromAmount;
        double toAmount;

        /// <summary>
        /// True while the grid is the visible view; SetPaymentDocument reads it to decide whether
        /// to take the grid's selected row or the focused card.
        /// </summary>
        bool listView;

        /// <summary>
        /// Set while SearchDocuments runs so that a second trigger (button and Enter) returns at
        /// once instead of starting an overlapping search.
        /// </summary>
        bool searching;

        AppRepository.DocumentType selectedDocumentType;

        /// <summary>
        /// Assigned only right before DialogResult becomes OK.
        /// </summary>
        public PaymentDocument paymentDocument;

        ResponsiveUtils responsiveUtils;

        public DocumentSearchForm(AppRepository.DocumentType documentType, Filter filter)
        {
            // InitializeComponent must run first: the lines below and SetDocumentType use controls
            // and grid columns it creates.
            InitializeComponent();
            // Each text input gets this form as parent and the virtual keyboard setting; the two
            // calendars only get the parent.
            fromAmountTxt.parentForm = this;
            fromAmountTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            toAmountTxt.parentForm = this;
            toAmountTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            documentNumberTxt.parentForm = this;
            documentNumberTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            customerCodeTxt.parentForm = this;
            customerCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            customerNameTxt.parentForm = this;
            customerNameTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            fromDateUcc.parentForm = this;
            toDateUcc.parentForm = this;
            this.filter = filter != null ? filter : new Filter();
            SetDocumentType(documentType);
        }

        void DocumentSearchForm_Load(object sender, EventArgs e)
        {
            // Sizes depend on Width and Height, so this runs at Load rather than in the
            // constructor.
            SetResponsive();
            SetFromAmount(0);
            SetToAmount(0);

            // Net effect of these three calls: the range runs from the cashbox balancing date to
            // today.
            fromDateUcc.SetDate(DateTime.Now);
            toDateUcc.SetDate(DateTime.Now);
            fromDateUcc.SetDate(AppRepository.cashboxBalancing.Date);

            // When this setting is false the grid is hidden and listView stays false, so
            // acceptance reads the focused card.
            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                dgData.Visible = false;
            }

            // Only the designer columns are shown; each binds to a PaymentDocument property
            // through its DataPropertyName.
            dgData.AutoGenerateColumns = false;

            documentNumberTxt.Text = filter.DocumentCode;
            customerCodeTxt.Text = filter.CustomerCode;
            customerNameTxt.Text = filter.CustomerName;

            // The first search uses the prefilled values plus the default dates and zero amounts.
            SearchDocuments();
        }

        void SetResponsive()
        {
            responsiveUtils = new ResponsiveUtils(Width, Height);

            // Header and row fonts both take gridHeaderTextSize while keeping their current font
            // family.
            dgData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, (float)responsiveUtils.gridHeaderTextSize);
            dgData.RowsDefaultCellStyle.Font = new System.Drawing.Font(dgData.RowsDefaultCellStyle.Font.FontFamily, (float)responsiveUtils.gridHeaderTextSize);
        }

        /// <summary>
        /// Columns are looked up by their designer Name, so renaming a column breaks these lookups.
        /// PaymentAdvances and GiftCard share the code "RA"; they differ in title, hidden columns
        /// and the type passed to GetDocuments.
        /// </summary>
        void SetDocumentType(AppRepository.DocumentType documentType)
        {
            selectedDocumentType = documentType;
            switch (selectedDocumentType)
            {
                case AppRepository.DocumentType.ReturnBonuses:
                    documentTypeCode = "4";
                    Text = "Consulta de Bonos Por Devolución";
                    dgData.Columns["documentType"].Visible = false;
                    dgData.Columns["giftCard"].Visible = false;
                    break;
                case AppRepository.DocumentType.PaymentAdvances:
                    documentTypeCode = "RA";
                    Text = "Consulta de Avances";

                    dgData.Columns["giftCard"].Visible = false;
                    break;
                case AppRepository.DocumentType.CreditNotes:
                    documentTypeCode = "NC";
                    Text = "Notas de crédito de CXC";

                    dgData.Columns["documentType"].Visible = false;
                    dgData.Columns["balance"].Visible = false;
                    break;
                case AppRepository.DocumentType.LoyaltyCardBonuses:
                    documentTypeCode = "BN";
                    Text = "Bonos de Tarjetas Preferenciales";

                    dgData.Columns["documentType"].Visible = false;
                    break;
                case AppRepository.DocumentType.GiftCard:
                    documentTypeCode = "RA";
                    Text = "GiftCard";
                    break;
            }
        }

        void SetFromAmount(double amount)
        {
            // Setting Text raises TextChanged, which re-parses the formatted text into fromAmount;
            // the next line then overwrites that with the exact value, so the field is not
            // affected by the display rounding.
            fromAmountTxt.Text = amount.ToString(repository.AmountDecimalFormat).ToString();
            fromAmount = amount;
        }

        void SetToAmount(double amount)
        {
            toAmountTxt.Text = amount.ToString(repository.AmountDecimalFormat).ToString();
            toAmount = amount;
        }

        void Func_Click(object sender, EventArgs e)
        {
            // Both the form's toolbar exit button and the bottom exit button cancel.
            if (sender == exitBtn || sender == exitButton)
            {
                Cancel();
            }
            else if (sender == searchBtn)
            {
                SearchDocuments();
            }
            else if (sender == acceptBtn)
            {
                SetPaymentDocument();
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

        void Cancel()
        {
            // Hides the keyboard through documentNumberTxt before closing; setting DialogResult
            // closes the modal form.
            documentNumberTxt.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        void TxtFromAmount_TextChanged(object sender, EventArgs e)
        {
            // Empty, blank or unparsable text counts as 0. Any other text is parsed with the current culture.
            fromAmount = fromAmountTxt.Text.Trim().Length > 0 && double.TryParse(fromAmountTxt.Text.Trim(), out double parsedFrom) ? parsedFrom : 0;
        }

        void TxtToAmount_TextChanged(object sender, EventArgs e)
        {
            // Same rule as the from amount handler, applied to the upper bound.
            toAmount = toAmountTxt.Text.Trim().Length > 0 && double.TryParse(toAmountTxt.Text.Trim(), out double parsedTo) ? parsedTo : 0;
        }

        void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetPaymentDocument();
        }

        void DgData_DoubleClick(object sender, EventArgs e)
        {
            SetPaymentDocument();
        }

        void SetPaymentDocument()
        {
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                {
                    // Takes the first selected row; the grid is full-row, single selection.
                    paymentDocument = dgData.SelectedRows[0].DataBoundItem as PaymentDocument;
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // In thumbnail view the card must hold focus, which FillData and
                // ShowThumbnailsView give to the first card.
                DocumentCard selectedCard = ActiveControl as DocumentCard;
                if (selectedCard != null)
                {
                    paymentDocument = selectedCard.paymentDocument;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Runs as async void from event handlers; every return path resets searching so later
        /// searches can run.
        /// </summary>
        async void SearchDocuments()
        {
            if (searching)
            {
                return;
            }

            searching = true;

            // Both dates are re-parsed from the calendars' strings; if either fails the search
            // stops with an alert and the grid keeps its old content.
            bool isParsed = DateTime.TryParse(fromDateUcc.GetDateString(), out DateTime fromDate);
            bool isParsed2 = DateTime.TryParse(toDateUcc.GetDateString(), out DateTime toDate);

            if (!(isParsed && isParsed2))
            {
                new SmallMessageDialogV1("Fecha incorrecta", "Una de las fechas no tiene el formato correcto.", DialogType.Alert).ShowDialog();
                searching = false;
                return;
            }

            filter.DocumentCode = documentNumberTxt.Text.Trim();
            filter.TransactionCode = documentTypeCode;
            filter.FromDate = fromDate;
            filter.ToDate = toDate;
            filter.FromAmount = fromAmount;
            filter.ToAmount = toAmount;
            filter.CustomerCode = customerCodeTxt.Text.Trim();
            filter.CustomerName = customerNameTxt.Text.Trim();

            Response<PaymentDocument> response = null;
            // Each DocumentType handled in SetDocumentType maps to one repository call here; a
            // type with no branch leaves response null and shows an empty list.
            if (selectedDocumentType.Equals(AppRepository.DocumentType.ReturnBonuses))
            {
                response = await PaymentDocumentsRepository.GetReturnBonuses(filter);
            }
            else if (selectedDocumentType.Equals(AppRepository.DocumentType.PaymentAdvances)
                || selectedDocumentType.Equals(AppRepository.DocumentType.CreditNotes)
                || selectedDocumentType.Equals(AppRepository.DocumentType.GiftCard))
            {
                response = await PaymentDocumentsRepository.GetDocuments(filter, selectedDocumentType);
            }
            else if (selectedDocumentType.Equals(AppRepository.DocumentType.LoyaltyCardBonuses))
            {
                response = await PaymentDocumentsRepository.GetLoyaltyCardBonuses(filter);
            }

            if (response == null)
            {
                FillData(new List<PaymentDocument>());
                searching = false;
                return;
            }
            // On error the message and exception are shown and the lists are emptied rather than
            // keeping earlier results.
            if (response.Error)
            {
                new MessageDialogV2(
                        "Error al cargar los documentos",
                        response.ResponseError.Message,
                        DialogType.Error,
                        response.ResponseError.Exception
                    ).ShowDialog();

                FillData(new List<PaymentDocument>());
                searching = false;
                return;
            }
            FillData(response.ReturnedObjectList != null ? response.ReturnedObjectList : new List<PaymentDocument>());
            searching = false;
        }

        void FillData(List<PaymentDocument> paymentDocuments)
        {
            // Unbinding and clearing the cards first drops the previous results before the new
            // list is bound and new cards are built.
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();

            dgData.DataSource = paymentDocuments;
            foreach (PaymentDocument pd in paymentDocuments)
            {
                // Each card gets the click handler on itself and, through WireChildControls, on
                // every nested control, so a click anywhere on the card selects it.
                DocumentCard documentCard = new DocumentCard(pd);
                thumbnailsFlowLayoutPanel.Controls.Add(documentCard);

                documentCard.Click += DocumentControls_Click;
                WireChildControls(documentCard);
            }

            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();

            // Focus goes to the visible view when it has items, so Enter can accept the first
            // result at once.
            if (dgData.Visible && dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }

            // Counts the returned list, which is the same for both views.
            docsQtyLabel.Text = "Documentos: " + paymentDocuments.Count;
        }

        void ChangeView()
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

        void ShowListView()
        {
            listView = true;
            // The button shows the icon of the view it will switch to.
            changeViewBtn.Image = Properties.Resources.ic_thumbnails_gray_24;

            dgData.Visible = true;
            thumbnailsPanel.Visible = false;

            if (dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
        }

        void ShowThumbnailsView()
        {
            listView = false;
            changeViewBtn.Image = Properties.Resources.ic_list_view_gray_24;

            thumbnailsPanel.Visible = true;
            dgData.Visible = false;

            if (thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }
        }

        void ThumbnailsScrollUp()
        {
            // Layout is forced so the scroll range reflects the cards just added. Steps up 100, or
            // to 0 when nearer: Value 250 becomes 150, Value 60 becomes 0.
            thumbnailsFlowLayoutPanel.PerformLayout();
            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -= thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100 ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on the customer code moves to the name box and looks up the customer;
                // SuppressKeyPress keeps the key from reaching the text box.
                if (sender == customerCodeTxt)
                {
                    e.SuppressKeyPress = true;
                    customerNameTxt.Focus();
                    LoadCustomer();
                }
                else if (((Form)sender).ActiveControl.Name == documentNumberTxt.Name
                    || ((Form)sender).ActiveControl.Name == fromDateUcc.Name
                    || ((Form)sender).ActiveControl.Name == toDateUcc.Name
                    || ((Form)sender).ActiveControl.Name == fromAmountTxt.Name
                    || ((Form)sender).ActiveControl.Name == toAmountTxt.Name)
                {
                    e.SuppressKeyPress = true;
                    SearchDocuments();
                }
                else if (((Form)sender).ActiveControl.Name == dgData.Name || ((Form)sender).ActiveControl.Name == "DocumentCard")
                {
                    SetPaymentDocument();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
        }

        void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();
            // Steps down 100 but stops at Maximum: with Value 150 and Maximum 200, 250 exceeds 200
            // so only 50 is added, giving 200.
            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value += (thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100) <= thumbnailsFlowLayoutPanel.VerticalScroll.Maximum ? 100 : (thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value);
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Recurses through all nesting levels so every descendant shares the same click handler.
        /// </summary>
        void WireChildControls(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                ctrl.Click += DocumentControls_Click;
                if (ctrl.HasChildren)
                {
                    WireChildControls(ctrl);
                }
            }
        }

        void DocumentControls_Click(object sender, EventArgs e)
        {
            DocumentCard selectedCard = null;

            // Walks up at most three parents to find the card; a click on a control nested deeper
            // sets no document. A single click accepts and closes the form.
            if (((Control)sender) is DocumentCard)
            {
                selectedCard = sender as DocumentCard;
            }
            else if (((Control)sender).Parent is DocumentCard)
            {
                selectedCard = ((Control)sender).Parent as DocumentCard;
            }
            else if (((Control)sender).Parent.Parent is DocumentCard)
            {
                selectedCard = ((Control)sender).Parent.Parent as DocumentCard;
            }
            else if (((Control)sender).Parent.Parent.Parent is DocumentCard)
            {
                selectedCard = ((Control)sender).Parent.Parent.Parent as DocumentCard;
            }

            if (selectedCard != null)
            {
                paymentDocument = selectedCard.paymentDocument;
                DialogResult = DialogResult.OK;
            }
        }

        async void LoadCustomer()
        {
            // A blank code clears the name without a lookup.
            if (string.IsNullOrEmpty(customerCodeTxt.Text.Trim()))
            {
                customerNameTxt.Text = string.Empty;
                return;
            }

            Response<Customer> response = await CustomerRepository.Get(customerCodeTxt.Text.Trim());
            // On error the name box keeps its current text; when no customer is returned it is
            // cleared.
            if (response.Error)
            {
                new MessageDialogV2(
                        repository.UnexpectedErrorTittle,
                        response.ResponseError.Message,
                        DialogType.Error,
                        response.ResponseError.Exception
                    ).ShowDialog();

                return;
            }
            customerNameTxt.Text = response.ReturnedObject != null ? response.ReturnedObject.Name : string.Empty;
        }

        void SearchCustomerBtn_Click(object sender, EventArgs e)
        {
            OpenCustomerSearch();
        }

        void OpenCustomerSearch()
        {
            // The search form opens with the current code; cancelling or returning no customer
            // leaves both customer boxes unchanged.
            CustomerSearchForm form = new CustomerSearchForm(customerCodeTxt.Text.Trim());

            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (form.customer == null)
            {
                return;
            }

            customerCodeTxt.Text = form.customer.CustomerCode;
            customerNameTxt.Text = form.customer.Name;
        }
    }
}
