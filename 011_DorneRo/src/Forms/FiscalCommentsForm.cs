/*
 * Edits the fiscal comments stored for one cashbox and one comment type. On load the cashbox code
 * is taken from the app's current cashbox, its name is looked up, and the three combo boxes are
 * filled. Choosing a comment type, or finding a cashbox, reloads that pair's comments from the
 * repository into a BindingList that the grid is bound to. The user adds rows from the input
 * controls, moves them with the up and down buttons, removes them with Delete, and copies one back
 * into the controls with Enter. Accept renumbers the list in display order, deletes the stored
 * comments for the cashbox and type, then inserts the whole list, and closes with OK only if the
 * insert succeeds.
 */
using Entities;
using Entities.POS;
using CustomLibrary;
using CustomLibrary.Controls.Forms;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using BusinessLayer.Repositories.POS;
using System.ComponentModel;
namespace DorneRo.Forms
{
    public partial class FiscalCommentsForm :CustomLibrary.Controls.Forms.ToolbarForm
    {

        /// <summary>
        /// Backing list of the grid. LoadFiscalComments replaces this instance, so FillGrid must
        /// rebind the grid after each load; all edits, reorders and the final save work on this
        /// list.
        /// </summary>
        BindingList<FiscalComment> fiscalComments = new BindingList<FiscalComment>();
        public FiscalCommentsForm()
        {
            InitializeComponent();

            // Both keyboard-enabled text boxes get this form as their parent and follow the
            // app-wide virtual keyboard setting.
            cashboxCodeTxt.parentForm = this;
            identifierLabelTxt.parentForm = this;
            cashboxCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            identifierLabelTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
        }

        private void FiscalCommentsForm_Load(object sender, EventArgs e)
        {
            // With auto generation off, only the designer columns appear, and each is bound by its
            // DataPropertyName.
            dgData.AutoGenerateColumns = false;
            cashboxCodeTxt.Text = AppRepository.cashbox.CashboxCode;
            // No comment type is selected yet at this point, so the LoadFiscalComments call that
            // GetCashbox ends with returns early; comments load only once a type is chosen.
            GetCashbox();

            FillCommentTypeCombo();
            FillCommentStyleCombo();
            FillIdentifierCombo();
            
        }

        /// <summary>
        /// Shared click handler for the search, cancel, add and accept buttons; the sender decides
        /// the action.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if(sender == btnSearchCashbox)
            {
                SearchCashbox();
            }
            else if(sender == cancelBtn)
            {
                Cancel();
            }
            else if(sender == addCommentBtn)
            {
                AddFiscalComment();
            }
            else if(sender == btnAccept)
            {
                SaveFiscalComments();
            }
        }

        /// <summary>
        /// Fetches every cashbox and shows the code and name pairs in a search form. On OK, the
        /// chosen code is read back from Result&lt;string&gt;._Return.
        /// </summary>
        private async void SearchCashbox()
        {
            
            Response<Cashbox> response = await CashboxRepository.GetAll();

            if(response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();

                return;
            }

            using (var form = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
            {
                form.Title = "Consulta de Cajas";
                form.SetData(response.ReturnedObjectList.Select(cashbox => new f<string, string>(cashbox.CashboxCode, cashbox.Name)), 1);

                if (form.ShowDialog() != DialogResult.OK) return;

                cashboxCodeTxt.Text = Result<string>._Return;

                // The name is looked up in the list already fetched, with no second request; if no
                // cashbox has that code, the name box keeps its old text.
                if(response.ReturnedObjectList.Count > 0)
                {
                    Cashbox cashboxEntity = response.ReturnedObjectList.FirstOrDefault(cashbox => cashbox.CashboxCode == cashboxCodeTxt.Text);

                    if(cashboxEntity != null)
                    {
                        cashboxNameTxt.Text = cashboxEntity.Name;
                    }
                }

                // Comments are reloaded for the new cashbox, which only happens if a comment type
                // is selected.
                LoadFiscalComments();
            }

        }

       

        /// <summary>
        /// Looks up the cashbox typed into the code box. An empty or blank code clears the name and
        /// stops.
        /// </summary>
        private async void GetCashbox()
        {
            if (string.IsNullOrWhiteSpace(cashboxCodeTxt.Text)){

                cashboxNameTxt.Text = string.Empty;

                return;
            }

            Response<Cashbox> response = await CashboxRepository.Get(AppRepository.company.CompanyCatalogCode, cashboxCodeTxt.Text);

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();

                return;
            }

            // Zero affected rows means no cashbox matched; the name and the grid are left as they
            // were.
            if (response.AffectedRows <= 0) return;

            cashboxNameTxt.Text = response.ReturnedObject.Name;

            LoadFiscalComments();
        }

        public void Cancel()
        {
            // The identifier label box's keyboard is hidden before DialogResult closes the modal
            // form.
            identifierLabelTxt.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        private async void LoadFiscalComments()
        {
            // Without a selected comment type there is nothing to query, so the grid keeps its
            // current rows.
            if(GetFiscalCommentType() == null)
            {
                return;
            }

            var response = await CashboxRepository.GetFiscalComments(cashboxCodeTxt.Text.Trim(), GetFiscalCommentType().CommentType);

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();

                return;
            }

            // The returned list is wrapped in a new BindingList, which drops any unsaved rows
            // added or moved earlier.
            fiscalComments = new BindingList<FiscalComment>(response.ReturnedObjectList);
            FillGrid();
        }

        private void FillGrid()
        {

            // Clearing the source first makes the grid rebind even when the same list instance is
            // assigned again, as after AddFiscalComment.
            dgData.DataSource = null;
            dgData.DataSource = fiscalComments;

            ((CurrencyManager)dgData.BindingContext[dgData.DataSource]).Refresh();
        }

        private void FillCommentTypeCombo()
        {
            commentTypeCombo.DataSource = AppRepository.GetFiscalCommentTypeList();
            commentTypeCombo.ValueMember = FiscalCommentType.GetValueMember();
            commentTypeCombo.DisplayMember = FiscalCommentType.GetDisplayMember();
            // Index -1 leaves no type selected at start.
            commentTypeCombo.SelectedIndex = -1;
            // The handler is attached only after binding and clearing, so filling the combo does
            // not trigger a load.
            commentTypeCombo.SelectedIndexChanged += CommentTypeCombo_SelectedIndexChanged;

        }

        private void FillCommentStyleCombo()
        {
            styleCombo.DataSource = AppRepository.GetFiscalCommentStyleList();
            styleCombo.ValueMember = FiscalCommentStyle.GetValueMember();
            styleCombo.DisplayMember = FiscalCommentStyle.GetDisplayMember();
            styleCombo.SelectedIndex = -1;
        }

        private void FillIdentifierCombo()
        {
            identifierCombo.DataSource = AppRepository.GetFiscalCommentIdentifierList();
            identifierCombo.ValueMember = FiscalCommentIdentifier.GetValueMember();
            identifierCombo.DisplayMember = FiscalCommentIdentifier.GetDisplayMember();
            identifierCombo.SelectedIndex = -1;
        }
        /// <summary>
        /// Prefills the label text from the chosen identifier; the user may still change it before
        /// adding.
        /// </summary>
        private void IdentifierCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            FiscalCommentIdentifier fiscalCommentIdentifier = (FiscalCommentIdentifier)identifierCombo.SelectedItem;

            if (fiscalCommentIdentifier != null)
            {
                identifierLabelTxt.Text = fiscalCommentIdentifier.IdentifierLabel;
            }
            else
            {
                identifierLabelTxt.Text = string.Empty;
            }
        }
        /// <summary>
        /// Builds a comment from the current controls and appends it. A missing type or style
        /// becomes an empty string, and alignment is R for right, C for center, and L otherwise.
        /// </summary>
        private void AddFiscalComment()
        {

            FiscalCommentIdentifier fiscalCommentIdentifier = (FiscalCommentIdentifier)identifierCombo.SelectedItem;
            FiscalCommentStyle fiscalCommentStyle = (FiscalCommentStyle)styleCombo.SelectedItem;

            FiscalComment newComment = new FiscalComment
            {
                CompanyCode = AppRepository.company.CompanyCode,
                CashboxCode = cashboxCodeTxt.Text.Trim(),
                CommentType = GetFiscalCommentType() != null ? GetFiscalCommentType().CommentType : "",
                Style = fiscalCommentStyle != null ? fiscalCommentStyle.CommentStyle : "",
                IsBarcode = barcodeCheckBox.Checked,
                Alignment = rightRadioButton.Checked ? "R" : centerRadioButton.Checked ? "C" : "L",
                Order = fiscalComments.Count > 0 ? fiscalComments.Max(x => x.Order) + 1 : 1
            };

            // The up-down value is kept only for barcode comments; otherwise the type is 0.
            newComment.BarcodeType = newComment.IsBarcode ? (int)barcodeUpDown.Value : 0;

            // Identifier fields are set only when an identifier is chosen; the label comes from
            // the text box, so user edits are kept.
            if(fiscalCommentIdentifier != null)
            {
                newComment.Identifier = fiscalCommentIdentifier.Identifier;
                newComment.IdentifierLabel = identifierLabelTxt.Text.Trim();
                newComment.IdentifierDescription = fiscalCommentIdentifier.IdentifierDescription;
                newComment.IdentifierEntity = fiscalCommentIdentifier.IdentifierEntity;
            }

                fiscalComments.Add(newComment);

            FillGrid();
        }

        private void CommentTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFiscalComments();
        }

        /// <summary>
        /// Moves the selected comment one place up by removing it and inserting it at the previous
        /// index; for a selected index of 3 it lands at 2. The first row cannot move.
        /// </summary>
        private void BtnGridScrollUp_Click(object sender, EventArgs e)
        {
            if(dgData.SelectedRows.Count > 0)
            {
                int rowIndex = dgData.SelectedRows[0].Index;

                if(rowIndex > 0)
                {
                    FiscalComment movedComment = dgData.SelectedRows[0].DataBoundItem as FiscalComment;

                    fiscalComments.RemoveAt(rowIndex);
                    fiscalComments.Insert(rowIndex - 1, movedComment);

                    ((CurrencyManager)dgData.BindingContext[dgData.DataSource]).Refresh();
                    dgData.Rows[rowIndex - 1].Selected = true;
                    dgData.FirstDisplayedScrollingRowIndex = rowIndex - 1;
                }
            }
        }

        /// <summary>
        /// Same as moving up, in the other direction; the last row, at RowCount - 1, stays in
        /// place.
        /// </summary>
        private void BtnGridScrollDown_Click(object sender, EventArgs e)
        {
            if (dgData.SelectedRows.Count > 0)
            {
                int rowIndex = dgData.SelectedRows[0].Index;

                if (rowIndex < dgData.RowCount-1)
                {
                    FiscalComment movedComment = dgData.SelectedRows[0].DataBoundItem as FiscalComment;

                    fiscalComments.RemoveAt(rowIndex);
                    fiscalComments.Insert(rowIndex + 1, movedComment);

                    ((CurrencyManager)dgData.BindingContext[dgData.DataSource]).Refresh();
                    dgData.Rows[rowIndex + 1].Selected = true;
                    dgData.FirstDisplayedScrollingRowIndex = rowIndex + 1;
                }
            }
        }

        /// <summary>
        /// Saving needs a selected comment type and a confirmation. The list is renumbered before
        /// the delete and insert chain starts.
        /// </summary>
        private void SaveFiscalComments()
        {
            if (GetFiscalCommentType() == null)
            {
                return;
            }

            DialogResult result = new YesNoDialogV1("Guardar comentarios", "¿Desea guardar los comentarios fiscales de tipo [" + GetFiscalCommentType().CommentTypeDescription + "] para la caja [" + cashboxCodeTxt.Text.Trim() + " - " + cashboxNameTxt.Text.Trim() + "]?", DialogColor.Green, "Cancelar", "Guardar").ShowDialog();

            if (result != DialogResult.Yes)
            {
                return;
            }

            ReorderFiscalComments();

            if(GetFiscalCommentType() != null)
            {
                // DeleteFiscalComments is async void, so this method returns before the delete and
                // insert finish; the form closes later from InsertFiscalComments.
                DeleteFiscalComments();
            }

        }

        /// <summary>
        /// Removes all stored comments for this cashbox and type. If this fails, the insert is
        /// skipped and the form stays open.
        /// </summary>
        private async void DeleteFiscalComments()
        {
            Response<FiscalComment> response = await CashboxRepository.DeleteFiscalComments(cashboxCodeTxt.Text.Trim(), GetFiscalCommentType().CommentType);

            if (response.Error)
            {
                new MessageDialogV2("Error al eliminar los comentarios fiscales", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();

                return;
            }

            InsertFiscalComments();
            
        }

        /// <summary>
        /// Inserts the whole in-memory list, so the stored set becomes exactly what the grid shows.
        /// </summary>
        private async void InsertFiscalComments()
        {
            var response = await CashboxRepository.InsertFiscalComments(fiscalComments.ToList());

            if (response.Error)
            {
                new MessageDialogV2("Error al insertar los comentarios fiscales", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();

                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Numbers the comments 1..n in list order; displayed orders 6, 2, 3 become 1, 2, 3, so the
        /// grid position decides the order.
        /// </summary>
        private void ReorderFiscalComments()
        {
            int order = 0;
            foreach(FiscalComment fiscalComment in fiscalComments)
            {
                order++;
                fiscalComment.Order = order;
            }
        }

        private FiscalCommentType GetFiscalCommentType()
        {
            // Returns null when nothing is selected.
            return commentTypeCombo.SelectedItem as FiscalCommentType;
        }

        /// <summary>
        /// Enter and Delete act only on a selected row. SuppressKeyPress stops the grid's own
        /// handling of the key, such as Enter moving to the next row.
        /// </summary>
        private void DgData_KeyDown(object sender, KeyEventArgs e)
        {
            if(dgData.SelectedRows.Count > 0)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    EditRow(dgData.SelectedRows[0].Index);
                }
                else if(e.KeyCode == Keys.Delete)
                {
                    e.SuppressKeyPress = true;
                    DeleteRow(dgData.SelectedRows[0].Index);
                }
            }
        }

        /// <summary>
        /// Removing from the BindingList updates the grid through the binding. A removed row is
        /// left out of the next save, because the save deletes all stored comments and inserts only
        /// the list.
        /// </summary>
        private void DeleteRow(int index)
        {
            fiscalComments.RemoveAt(index);
        }

        /// <summary>
        /// Copies a row's values back into the input controls without changing the row itself;
        /// adding then appends a new comment. Any alignment other than R or C selects left.
        /// </summary>
        private void EditRow(int index)
        {
            FiscalComment comment = dgData.Rows[index].DataBoundItem as FiscalComment;

            if (comment == null)
            {
                return;
            }

            identifierCombo.SelectedValue = comment.Identifier;
            identifierLabelTxt.Text = comment.IdentifierLabel;
            styleCombo.SelectedValue = comment.Style;

            barcodeCheckBox.Checked = comment.IsBarcode;
            barcodeUpDown.Value = comment.BarcodeType;

            if (comment.Alignment.Equals("R"))
            {
                rightRadioButton.Checked = true;
            }
            else if (comment.Alignment.Equals("C"))
            {
                centerRadioButton.Checked = true;
            }
            else
            {
                leftRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// Creates a new PrintDocument and shows a print preview and then a print dialog, both on
        /// that same document object.
        /// </summary>
        private void cButton1_Click(object sender, EventArgs e)
        {
            PrintDocument p = new PrintDocument();
            PrintDialog pd = new PrintDialog();
            PrintPreviewDialog pp = new PrintPreviewDialog();
           
            pp.Document = p;
            pp.ShowDialog();
            pd.Document = p;
            pd.ShowDialog();

        }

        /// <summary>
        /// Shared by the form and the cashbox code box. Enter looks up the cashbox only when
        /// pressed in the code box, and Escape cancels only when the form itself raised the event.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if(sender == cashboxCodeTxt)
                    {
                        e.SuppressKeyPress = true;
                        GetCashbox();
                    }
                    break;

                case Keys.Escape:
                    if(sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }
                    break;
            }
        }
    }
}
