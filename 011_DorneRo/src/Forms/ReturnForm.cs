/*
 * Runs the screen that turns an existing invoice into a return and saves it. An invoice is loaded
 * either by typing its code and pressing Enter or through the search dialog (F1 or the search
 * icon). FillInvoice then builds AppRepository.returnInProcess from that invoice and sets every
 * line's returned quantity to zero. The user picks a grid row and types a quantity in the numpad
 * panel, and each change reorders and recalculates the return before the grid and totals are
 * redrawn. Saving goes through SaveReturn's checks, then PrepareToFinalize, then an optional
 * credit note form, and finally FinalizeReturn. All of these read and write the same static
 * AppRepository state rather than fields of this form.
 */
using BunifuAnimatorNS;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using DorneRo.Repository;
using DorneRo.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;
using DorneRo.Properties;
using Settings = CustomLibrary.Properties.Settings;

namespace DorneRo.Forms
{
	/// <summary>
	/// The grid is bound to AppRepository.returnInProcess.Details, so any code that replaces that
	/// object must rebind the grid with FillGrid(true), or the grid keeps showing the old list.
	/// </summary>
	public class ReturnForm : BaseForm
	{
		/// <summary>
		/// Holds the return line now open in the numpad. SetEditingDetail sets it and EditQuantity
		/// writes to it. It is never reset, so it still points to the last edited line after an
		/// edit ends.
		/// </summary>
		private InvoiceReturnDetail editingDetail;

		/// <summary>
		/// Created once in ReturnForm_Load and docked inside rightSidePanel. ShowNumpadPanel,
		/// AfterEditDetail and ClearReturn use it without a null check, so they need Load to have
		/// finished first.
		/// </summary>
		private NumpadPanelDemo numpadPanelDemo;

		/// <summary>
		/// Only HideAction writes this, always as None. AfterEditDetail hides the action label
		/// unless the value is Insert.
		/// </summary>
		private AppRepository.ActionType actionType;

		/// <summary>
		/// Becomes true once FillInvoice has loaded an invoice and goes back to false in
		/// ClearReturn. While true, Enter in the search box edits the selected row instead of
		/// looking up another invoice.
		/// </summary>
		private bool ReturningInvoice;

		private IContainer components;
		private BunifuTransition transitionManagerOptions;
		/// <summary>
		/// Fires every 10 ms once Load enables it. Func_Tick uses each tick to redraw the clock
		/// label.
		/// </summary>
		private System.Windows.Forms.Timer timerPromo;
		private BunifuTransition transitionOtherOptions;
		private BunifuTransition transitionPayWith;
		private ToolTip formToolTip;
		private cLabel actionLbl;
		private cLabel activateItemListLbl;
		private BackgroundWorker backgroundWorkerProgress;
		private Bunifu.Framework.UI.BunifuCustomDataGrid productsDgv;
		private PictureBox companyLogoPb;
		private cLabel weightLbl;
		private cPanel topPanel;
		private PictureBox userPb;
		private cPanel topRightPanel;
		private cLabel cashboxTxt;
		private cLabel cashierTxt;
		private cLabel dateLbl;
		private cLabel timeLbl;
		private cPanel topLeftPanel;
		private cPanel searchPanel;
		private cTextBox searchTxt;
		private PictureBox searchProductBtn;
		private cButton numpadBtn;
		private cButton exitBtn;
		private cLabel totalAmountTxt;
		private cLabel discountAmountTxt;
		private cLabel taxAmountTxt;
		private cLabel subtotalAmountTxt;
		private cLabel discountAmountLbl;
		private cLabel taxAmountLbl;
		private cLabel subtotalAmountLbl;
		private cLabel customerDiscountLbl;
		private PictureBox discountPb;
		private cLabel ncfTypeMessageLbl;
		private cLabel socialReasonLbl;
		private cLabel customerAddressLbl;
		private cLabel customerPhoneLbl;
		private PictureBox phonePb;
		private PictureBox addressPb;
		private cLabel availablePointsQuantityLbl;
		private cLabel availabeBonusQuantityLbl;
		private cLabel accumulatedPointsQuantityLbl;
		private cLabel accumulatedPointsLbl;
		private cLabel availablePointsLbl;
		private cLabel availabeBonusLbl;
		private cLabel customerDocumentLbl;
		private cLabel customerNameLbl;
		private PictureBox customerAvatarPb;
		private cPanel logoPanel;
		private cPanel rightSideOptionsPanel;
		private cPanel bottomPanel;
		private cPanel rightSidePanel;
		private cButton itemListBtn;
		private cButton newBtn;
		private ToolTip toolTip1;
		private cButton saveBtn;
		private cPanel customerInfoPanel;
		private cPanel addCustomerPanel;
		private cButton addCustomerBtn;
		private cLabel itemsQuantityTxt;
		private cLabel itemsQuantityLbl;
		private cLabel productsQuantityTxt;
		private cLabel productsQuantityLbl;
		private cButton deleteCustomerBtn;
		private TableLayoutPanel tlpRightSideOptions;
		private GroupBox itemsGb;
		private GroupBox summaryGb;
		private GroupBox customerGb;
		private MetroFramework.Controls.MetroProgressSpinner productSearchProgressbar;
		private TableLayoutPanel generalOptionsTlp;
		private GroupBox invoiceCardGb;
		private cPanel invoicePanel;
		private cLabel invoiceNcfLbl;
		private cLabel invoiceCodeLbl;
		private PictureBox customerPb;
		private cLabel invoiceDateLbl;
		private cLabel invoiceCustomerLbl;
		private cLabel invoiceAmountLbl;
		private cLabel invoiceSocialReasonLbl;
		private DataGridViewTextBoxColumn item;
		private DataGridViewTextBoxColumn reference;
		private DataGridViewTextBoxColumn product;
		private DataGridViewTextBoxColumn unit;
		private DataGridViewTextBoxColumn price;
		/// <summary>
		/// Despite its name, this column is bound to Invoiced, the quantity that can still be
		/// returned. The returned column, bound to Quantity, shows what is being returned now.
		/// </summary>
		private DataGridViewTextBoxColumn quantity;
		private DataGridViewTextBoxColumn discount;
		private DataGridViewTextBoxColumn amount;
		private DataGridViewTextBoxColumn HandleTaxes;
		private DataGridViewTextBoxColumn returned;
		private cButton cancelBtn;
		private GroupBox groupBox1;
		private cLabel cLabel1;
		private cComboBox invoiceReturnTypeCb;
		private cComboBox ecfModificationTypeCb;
		private cLabel ecfModificationTypeLbl;
		private cLabel invoiceRncLbl;

		public ReturnForm()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because SetGrid looks up the designer columns by
			// name.
			SetGrid();
		}

		/// <summary>
		/// Steps run in order: logo, cashbox labels, return types, then e-CF modification types.
		/// The numpad panel is built only after both awaited loads finish.
		/// </summary>
		private async void ReturnForm_Load(object sender, EventArgs e)
		{
			Text = "CYVINIX POS - Returns";

			// SetCashbox replaces this name with the cashier's name when AppRepository.cashier is
			// set.
			cashierTxt.Text = AppRepository.user.Name;

			LoadLogo();
			SetCashbox();
			await LoadInvoiceReturnTypes();
			// The modification-type picker stays hidden until FillInvoice finds that both the
			// company and the cashbox use electronic billing.
			HideEcfModificationTypes();
			await LoadEcfModificationTypes();

			timerPromo.Enabled = true;
			invoicePanel.Visible = false;

			if (numpadPanelDemo == null)
			{

                numpadPanelDemo = new NumpadPanelDemo(this);
                numpadPanelDemo.Dock = DockStyle.Top;

                // Enter in the quantity box is routed through QuantityTxt_KeyDown to
                // EditDetailEvent.
                numpadPanelDemo.ucQuantityChange1.txtQuantity.KeyDown += QuantityTxt_KeyDown;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Enabled = false;
                numpadPanelDemo.discountTypeGB.Enabled = false;
                // Setting row 0 to a height of zero collapses the top row of both layouts, leaving
                // only the keypad area visible.
                numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0f;
                numpadPanelDemo.ucQuantityChange1.tlpBase.RowStyles[0].Height = 0f;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;

                rightSidePanel.Controls.Add(numpadPanelDemo);
                // Added to the panel but hidden. ShowNumpadPanel hides the other children of the
                // panel and reveals it.
                numpadPanelDemo.Hide();
            }
		}

		/// <summary>
		/// A shared handler for timer ticks; only timerPromo is handled.
		/// </summary>
		private void Func_Tick(object sender, EventArgs e)
		{
			if (sender == timerPromo)
			{
				// The time uses a 12-hour clock with AM/PM, formatted in invariant culture and
				// then uppercased, e.g. "03:07 PM".
				timeLbl.Text = DateTime.Now.ToString("hh:mm tt", CultureInfo.InvariantCulture).ToUpper();
			}
		}

		/// <summary>
		/// A shared click handler that picks the action by comparing the sender with each control.
		/// The numpad button opens the selected row for editing.
		/// </summary>
		private void Func_Click(object sender, EventArgs e)
		{
			if (sender == exitBtn)
			{
				Exit();
			}
			else if (sender == searchProductBtn)
			{
                SearchInvoice();
			}
			else if (sender == numpadBtn)
			{
				SearchItem();
			}
			else if (sender == saveBtn)
			{
				SaveReturn();
			}
			else if(sender == cancelBtn)
			{
				ClearReturn();
			}
		}

		/// <summary>
		/// KeyPreview is on, so the form sees Escape before the focused control does. Suppressing
		/// the key stops the control from also handling it.
		/// </summary>
		private void Func_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				e.SuppressKeyPress = true;
				Exit();
			}
		}

		/// <summary>
		/// Drops the temporary return before closing. Setting DialogResult closes the form when it
		/// is shown as a dialog.
		/// </summary>
		private void Exit()
		{
			InvoiceReturnRepository.InitializeTemporaryReturn();

			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The designer logo stays in place unless the configured file exists. Any load error is
		/// only logged, never shown to the user.
		/// </summary>
		private void LoadLogo()
		{
			try
			{
				var sourceFile = Settings.Default.LogoPath;

				if (System.IO.File.Exists(sourceFile))
				{
					companyLogoPb.Image = System.Drawing.Image.FromFile(sourceFile);
				}
			}
			catch(Exception e)
			{
				new LogHelper(e, LogHelper.LogType.Error);
			}
		}

		/// <summary>
		/// A missing cashbox or cashier shows an error dialog but does not stop loading. The date
		/// label shows the shift date as day, abbreviated Spanish month and year, uppercased.
		/// </summary>
		private void SetCashbox()
		{

			if(AppRepository.cashbox != null)
			{
				cashboxTxt.Text = "Caja " + AppRepository.cashbox.CashboxCode;
			}
			else
			{
				new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "No se encontró ninguna caja asociada.", DialogType.Error).ShowDialog();
			}

			if(AppRepository.cashier != null)
			{
				cashierTxt.Text = AppRepository.cashier.Name;
			}
			else
			{
				new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "No se encontró ningún cajero.", DialogType.Error).ShowDialog();
			}

			if(AppRepository.cashboxBalancing != null)
			{
				dateLbl.Text = AppRepository.cashboxBalancing.Date.ToString("dd MMM yyyy", CultureInfo.CreateSpecificCulture("ES-MX")).ToUpper();
			}

		}

		/// <summary>
		/// The form acts only when the dialog closes with OK. FillInvoice then ignores a null
		/// invoice.
		/// </summary>
		private void SearchInvoice()
		{
			using (InvoiceSearchForm form = new InvoiceSearchForm("", true))
			{
                if (form.ShowDialog() == DialogResult.OK)
                {
                    FillInvoice(form.invoice);
                }
            }
		}

		/// <summary>
		/// Blank input does nothing. The spinner shows during the lookup. An error response leaves
		/// the current return as it was, but the input box is cleared in both cases.
		/// </summary>
		private async void LoadInvoice()
		{

			if (string.IsNullOrEmpty(searchTxt.Text.Trim()))
			{
				return;
			}

			productSearchProgressbar.Visible = true;

			Response<Invoice> response =  await InvoiceRepository.Get(searchTxt.Text.Trim());

			if (!response.Error)
			{
				FillInvoice(response.ReturnedObject);
			}
			
			productSearchProgressbar.Visible = false;
			searchTxt.Clear();
		}

		private void ShowEcfModificationTypes()
		{
			ecfModificationTypeCb.Visible = true;
			ecfModificationTypeLbl.Visible = true;
		}

		private void HideEcfModificationTypes()
		{
			ecfModificationTypeCb.Visible = false;
			ecfModificationTypeLbl.Visible = false;
		}

		/// <summary>
		/// Service invoices (category "S") are refused here and again in SaveReturn.
		/// </summary>
		private void FillInvoice(Invoice invoice)
		{
			if(invoice == null)
			{
				return;
			}

			if (invoice.InvoiceCategory.Equals("S"))
			{
				new MessageDialogV2("Factura de servicio", "No es posible devolver una factura de servicio.", DialogType.Error).ShowDialog();
				return;
			}

			// The e-CF picker needs electronic billing on both the company and the cashbox.
			// SaveReturn and PrepareToFinalize use the same pair of checks.
			if (AppRepository.company.ElectronicBilling && AppRepository.cashbox.ElectronicBilling)
			{
				ShowEcfModificationTypes();
			}
			else
			{
				HideEcfModificationTypes();
			}

			invoiceCodeLbl.Text = "# " + invoice.InvoiceCode.Trim();
			invoiceCustomerLbl.Text = invoice.CustomerCode.Trim() + " - " + invoice.CustomerName.Trim();
			invoiceDateLbl.Text = invoice.Date.ToString("dd-MM-yyyy").Trim();
			invoiceSocialReasonLbl.Text = invoice.SocialReason;

			if (invoice.IsEncf)
			{
				invoiceNcfLbl.Text = "e-NCF: " + invoice.Ncf.Trim();
			}
			else
			{
				invoiceNcfLbl.Text = "NCF: " + invoice.Ncf.Trim();
			}

			invoiceAmountLbl.Text = "$" + invoice.Amount.ToString(Strings.repository.AmountDecimalFormat);

			invoicePanel.Visible = true;
			ReturningInvoice = true;

			// The return's Date comes from AppRepository.invoiceDate, not from the invoice. This
			// initializer needs costCenter and cashboxBalancing to be set.
			AppRepository.returnInProcess = new InvoiceReturn(invoice)
			{
				InvoiceCostCenterCode = AppRepository.costCenter.CostCenterCode,
				Date = AppRepository.invoiceDate,
				CashboxBalancingSequence = AppRepository.cashboxBalancing.Sequence
			};

			// Compares the Date just assigned with now minus 30 days. For example, a date 31 days
			// back makes this true, and every line is then marked Tax "N".
			bool returnsBy30Days = AppRepository.returnInProcess.Date < DateTime.Now.AddDays(-30);

			foreach (var detail in AppRepository.returnInProcess.Details)
			{
				// Invoiced is the quantity that can still be returned. For example, 10 sold with 3
				// already received gives 7. Quantity goes to 0 so nothing is returned until a line
				// is edited. OriginalListPrice keeps the sale price for SaveReturn's upper price
				// limit.
				detail.Invoiced = detail.Quantity - detail.ItemReceived;
				detail.Quantity = 0;
				detail.OriginalListPrice = detail.ListPrice;
				detail.Date = AppRepository.invoiceDate;

				if (returnsBy30Days)
				{
					detail.Tax = "N";
				}
			}

			AppRepository.returnInProcess.ReorderDetails();

			AppRepository.returnInProcess.Recalculate();

			// Passing true forces the grid to bind to the newly built Details list.
			FillGrid(true);

			actionLbl.Visible = true;
		}

		/// <summary>
		/// With clear false, an existing binding is kept and only refreshed. With clear true, the
		/// grid is unbound first and then bound to the current Details list.
		/// </summary>
		private void FillGrid(bool clear = false)
		{
			if (clear)
			{
				productsDgv.DataSource = null;

			}

			if (productsDgv.DataSource == null)
			{
				productsDgv.DataSource = AppRepository.returnInProcess.Details;
			}

			RefreshGrid();
			SetSummary();
		}

		/// <summary>
		/// Product count counts every line, including zero-quantity ones. Item count adds up
		/// returned quantities. For example, lines with 0, 2 and 1.5 show 3 products and 3.5 items.
		/// </summary>
		private void SetSummary()
		{
			subtotalAmountTxt.Text = AppRepository.returnInProcess.GrossAmount.ToString(Strings.repository.AmountDecimalFormat);
			discountAmountTxt.Text = AppRepository.returnInProcess.DiscountAmount.ToString(Strings.repository.AmountDecimalFormat);
			taxAmountTxt.Text = AppRepository.returnInProcess.TaxAmount.ToString(Strings.repository.AmountDecimalFormat);
			totalAmountTxt.Text = "$" + AppRepository.returnInProcess.Amount.ToString(Strings.repository.AmountDecimalFormat);

			productsQuantityTxt.Text = AppRepository.returnInProcess.Details.Count.ToString();
			itemsQuantityTxt.Text = AppRepository.returnInProcess.Details.Sum(item => item.Quantity).ToString();
		}

		/// <summary>
		/// CurrencyManager.Refresh re-reads the bound list, so edited property values appear
		/// without rebinding. The last row is then selected, or the action label is hidden when the
		/// grid is empty.
		/// </summary>
		private void RefreshGrid()
		{
			if (productsDgv.BindingContext[productsDgv.DataSource] is CurrencyManager cm)
			{
				cm.Refresh();
			}

			if (productsDgv.RowCount > 0)
			{
				SelectGridRow(productsDgv.RowCount - 1);
			}
			else
			{
				HideAction();
			}
		}

		private void HideAction()
		{
			actionType = AppRepository.ActionType.None;
			actionLbl.Text = "";
			actionLbl.Visible = false;
			searchTxt.Focus();
		}

		/// <summary>
		/// An index outside the row range is ignored. A valid row becomes the only selected row and
		/// is scrolled to the top.
		/// </summary>
		public void SelectGridRow(int rowIndex)
		{
			if (productsDgv.Rows.Count > rowIndex && rowIndex >= 0)
			{
				productsDgv.ClearSelection();
				productsDgv.Rows[rowIndex].Selected = true;
				productsDgv.FirstDisplayedScrollingRowIndex = rowIndex;
			}
		}

		/// <summary>
		/// AutoGenerateColumns off keeps only the designer columns, which match data by
		/// DataPropertyName. A column name that is not found throws. The exception is logged, and
		/// the columns after it keep their designer settings.
		/// </summary>
		private void SetGrid()
		{
			try
			{
				productsDgv.AutoGenerateColumns = false;

				productsDgv.Columns[Strings.repository.ColumnItem].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				productsDgv.Columns[Strings.repository.ColumnReference].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				productsDgv.Columns[Strings.repository.ColumnUnit].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				productsDgv.Columns[Strings.repository.ColumnPrice].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				productsDgv.Columns[Strings.repository.ColumnQuantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				productsDgv.Columns[Strings.repository.ColumnDiscount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				productsDgv.Columns[Strings.repository.ColumnAmount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
				productsDgv.Columns["returned"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				productsDgv.Columns[Strings.repository.ColumnItem].Visible = Settings.Default.ProductsGridItemNumberColumn;
				productsDgv.Columns[Strings.repository.ColumnReference].Visible = Settings.Default.ProductsGridReferenceColumn;
				productsDgv.Columns[Strings.repository.ColumnProduct].Visible = Settings.Default.ProductsGridNameColumn;
				productsDgv.Columns[Strings.repository.ColumnUnit].Visible = Settings.Default.ProductsGridUnitColumn;
				productsDgv.Columns[Strings.repository.ColumnPrice].Visible = Settings.Default.ProductsGridPriceColumn;
				productsDgv.Columns[Strings.repository.ColumnQuantity].Visible = Settings.Default.ProductsGridQuantityColumn;
				productsDgv.Columns[Strings.repository.ColumnDiscount].Visible = Settings.Default.ProductsGridDiscountColumn;
				productsDgv.Columns[Strings.repository.ColumnAmount].Visible = Settings.Default.ProductsGridAmountColumn;
				productsDgv.Columns[Strings.repository.ColumnExempt].Visible = Settings.Default.ProductsGridExemptColumn;
			}
			catch (Exception e)
			{
				new LogHelper(e, LogHelper.LogType.Error);
			}
		}

		/// <summary>
		/// Works only when a row is selected. It clears SupervisorRepository.supervisor each time
		/// an edit starts.
		/// </summary>
		private void SearchItem()
		{
			if (productsDgv.SelectedRows.Count == 0)
			{
				return;
			}

			SupervisorRepository.supervisor = null;
			SetDetailToEditQuantity(productsDgv.SelectedRows[0].DataBoundItem as InvoiceReturnDetail);
		}

		private void SetDetailToEditQuantity(InvoiceReturnDetail detail)
		{
			if (detail != null)
			{
				// The line's current quantity is the starting text. Decimal entry is enabled for
				// fractionated lines or lines with Weighty equal to 1.
				SetEditingDetail(detail, detail.Quantity.ToString(), detail.Fractionated || detail.Weighty == 1);
			}
		}

		private void SetEditingDetail(InvoiceReturnDetail detail, string value = "", bool useDecimal = true)
		{
			editingDetail = detail;

			// only is true, so a numpad that is already visible stays visible instead of switching
			// back to the general options.
			ShowNumpadPanel(true, true);

			numpadPanelDemo.ucQuantityChange1.SetEditingDetail(detail, value, useDecimal);
		}

		/// <summary>
		/// When the numpad is hidden, every child of rightSidePanel is hidden and then the numpad
		/// is shown, with or without animation. When it is already visible and only is false, the
		/// call switches back to the general options.
		/// </summary>
		private void ShowNumpadPanel(bool transition, bool only = false)
		{
			if (!numpadPanelDemo.Visible)
			{
				foreach (var control in rightSidePanel.Controls)
				{
					((Control)control).Hide();
				}

				if (transition)
				{
					transitionOtherOptions.ShowSync(numpadPanelDemo);
				}
				else
				{
					numpadPanelDemo.Show();
				}
			}
			else
			{
				if (!only)
				{
					ShowGeneralOptionsPanel(true);
				}
			}
		}


		/// <summary>
		/// Does nothing if the options are already showing; otherwise it uses the same
		/// hide-all-then-show pattern as ShowNumpadPanel.
		/// </summary>
		private void ShowGeneralOptionsPanel(bool transition)
		{
			if (generalOptionsTlp.Visible)
			{
				return;
			}

			foreach (var control in rightSidePanel.Controls)
			{
				((Control)control).Hide();
			}

			if (transition)
			{
				transitionOtherOptions.ShowSync(generalOptionsTlp);
			}
			else
			{
				generalOptionsTlp.Show();
			}
		}

		private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Once an invoice is loaded, Enter edits the selected row. Here the key is not
				// suppressed.
				if (ReturningInvoice)
				{
					SearchItem();
					return;
				}

				e.SuppressKeyPress = true;
				LoadInvoice();
				return;
			}

			if (e.KeyCode == Keys.F1)
			{
				e.SuppressKeyPress = true;
				SearchInvoice();
			}
		}

		private void QuantityTxt_KeyDown(object sender, KeyEventArgs eventArgs)
		{
			if (eventArgs.KeyCode == Keys.Return)
			{
				eventArgs.SuppressKeyPress = true;
				EditDetailEvent();
			}
		}

		/// <summary>
		/// Empty or unparsable text becomes 0, which clears the returned quantity for the line.
		/// Parsing follows the current culture.
		/// </summary>
		private void EditDetailEvent()
		{
			decimal newQuantity;

			try
			{
				newQuantity = string.IsNullOrEmpty(numpadPanelDemo.ucQuantityChange1.txtQuantity.Text.ToString()) ?
							 0m : decimal.Parse(numpadPanelDemo.ucQuantityChange1.txtQuantity.Text.ToString());
			}
			catch
			{
				newQuantity = 0;
			}

			EditQuantity(newQuantity);
		}

		/// <summary>
		/// By default the new value replaces the quantity; addingQuantity adds it instead. For
		/// example, with Invoiced 7, current 2 and adding 6, the result 8 is rejected and the line
		/// is left unchanged.
		/// </summary>
		private void EditQuantity(decimal newQuantity, bool addingQuantity = false)
		{
			if (editingDetail == null)
			{
				return;
			}


			var _quantity = addingQuantity ? editingDetail.Quantity + newQuantity
										   : newQuantity;

			if(_quantity > editingDetail.Invoiced)
			{
				new MessageDialogV2("Cantidad inválida", "La cantidad devuelta no puede ser mayor a la cantidad facturada.\n\nProducto: [" + editingDetail.Reference.Trim() + "] " + editingDetail.Name.Trim() + " (" + editingDetail.UnitName.Trim() + ")\nFacturado: " + editingDetail.Invoiced.ToString(Strings.repository.AmountDecimalFormat) + "\nDevuelto: " + (_quantity).ToString(Strings.repository.AmountDecimalFormat), DialogType.Error).ShowDialog();
				return;
			}

			editingDetail.Quantity = _quantity;
			AfterEditDetail();
		}

		/// <summary>
		/// The return is recalculated before FillGrid so the summary shows the new totals. The
		/// binding is kept, the numpad is reset, and the panel goes back to the general options.
		/// </summary>
		private void AfterEditDetail()
		{
			AppRepository.returnInProcess.ReorderDetails();

			AppRepository.returnInProcess.Recalculate();


			FillGrid();

			if (actionType != AppRepository.ActionType.Insert)
			{
				HideAction();
			}

			numpadPanelDemo.ucQuantityChange1.Clear();
			numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
			numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;

			ShowGeneralOptionsPanel(true);
		}

		/// <summary>
		/// Resets the temporary return, then FillGrid(true) rebinds the grid to the new
		/// returnInProcess. Both pickers go back to no selection, so the user must choose them
		/// again before the next save.
		/// </summary>
		private void ClearReturn()
		{
			InvoiceReturnRepository.InitializeTemporaryReturn();
			ReturningInvoice = false;
			ClearInvoiceInfo();
			ClearCustomerInfo();
			HideEcfModificationTypes();

			HideAction();
			FillGrid(true);
			SetItemList();

			totalAmountTxt.Text = "$" + AppRepository.returnInProcess.Amount.ToString(Strings.repository.AmountDecimalFormat);
			numpadPanelDemo.ucQuantityChange1.Clear();
			numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
			numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;
			invoiceReturnTypeCb.SelectedIndex = -1;
			ecfModificationTypeCb.SelectedIndex = -1;

			ShowGeneralOptionsPanel(true);
		}

		private void ClearInvoiceInfo()
		{
			invoiceCodeLbl.Text = "Factura:";
			invoiceDateLbl.Text = "00-00-0000";
			invoiceCustomerLbl.Text = "-";
			invoiceSocialReasonLbl.Text = "-";
			invoiceNcfLbl.Text = "NCF:";
			invoiceAmountLbl.Text = "$0.00";
			invoicePanel.Visible = false;
		}

		/// <summary>
		/// Shows the add-customer panel in place of the customer details.
		/// </summary>
		private void ClearCustomerInfo()
		{
			customerDocumentLbl.Text = customerPhoneLbl.Text = customerDiscountLbl.Text = customerAddressLbl.Text = customerNameLbl.Text = "-";
			availabeBonusQuantityLbl.Text = availablePointsQuantityLbl.Text = accumulatedPointsLbl.Text = "0";
			ncfTypeMessageLbl.Text = socialReasonLbl.Text = "-";
			addCustomerPanel.Visible = true;
			customerInfoPanel.Visible = false;
		}

		/// <summary>
		/// Runs after the grid has been rebound. If rows exist, it toggles ActivateItemList and
		/// focuses the last row; otherwise it forces the flag off. The label follows the flag.
		/// </summary>
		private void SetItemList()
		{
			if (productsDgv.RowCount > 0)
			{

				AppRepository.ActivateItemList = !AppRepository.ActivateItemList;

				SelectGridRow(productsDgv.RowCount - 1);
				productsDgv.Select();
			}
			else
			{
				AppRepository.ActivateItemList = false;
			}


			activateItemListLbl.Visible = AppRepository.ActivateItemList;
		}

		/// <summary>
		/// On failure an error dialog appears and the picker keeps its designer items. On success
		/// the picker is left with no selection, so SaveReturn makes the user choose.
		/// </summary>
		private async Task LoadInvoiceReturnTypes()
		{
			try
			{
				Response<InvoiceReturnType> response = await InvoiceReturnTypeRepository.Get();

				if (response.Error)
				{
					new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
					return;
				}

				invoiceReturnTypeCb.DataSource = response.ReturnedObjectList;
				invoiceReturnTypeCb.ValueMember = InvoiceReturnType.GetValueMember();
				invoiceReturnTypeCb.DisplayMember = InvoiceReturnType.GetDisplayMember();
				invoiceReturnTypeCb.SelectedIndex = -1;
			}
			catch (Exception e)
			{
				new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
			}
		}


		/// <summary>
		/// Loads in the same way as the return types. The list is bound even when the picker is
		/// hidden.
		/// </summary>
		private async Task LoadEcfModificationTypes()
		{
			try
			{
				Response<EcfModificationType> response = await EcfModificationTypeRepository.Get();

				if (response.Error)
				{
					new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
					return;
				}

				ecfModificationTypeCb.DataSource = response.ReturnedObjectList;
				ecfModificationTypeCb.ValueMember = EcfModificationType.GetValueMember();
				ecfModificationTypeCb.DisplayMember = EcfModificationType.GetDisplayMember();
				ecfModificationTypeCb.SelectedIndex = -1;
			}
			catch (Exception e)
			{
				new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
			}
		}

		/// <summary>
		/// Stops at the first failed check, in this order: nothing to return (silent), service
		/// invoice, shift date earlier than the return date, total not above zero, missing return
		/// type, missing e-CF type, then checks on each line with a quantity.
		/// </summary>
		private async void SaveReturn()
		{

			if (AppRepository.returnInProcess == null || !AppRepository.returnInProcess.Details.Any(d => d.Quantity > 0))
			{
				return;
			}

			if (AppRepository.returnInProcess.InvoiceCategory.Equals("S"))
			{
				new MessageDialogV2("Factura de servicio", "No es posible devolver una factura de servicio.", DialogType.Error).ShowDialog();
				return;
			}

			if (AppRepository.cashboxBalancing.Date < AppRepository.returnInProcess.Date)
			{
				new MessageDialogV2("Fecha inválida", "La fecha de devolución [" + AppRepository.cashboxBalancing.Date.ToString("dd-MM-yyyy") + "] debe ser mayor o igual a la fecha de factura [" + AppRepository.returnInProcess.Date.ToString("dd-MM-yyyy") + "].", DialogType.Error).ShowDialog();
				return;

			}

			if (AppRepository.returnInProcess.Amount <= 0)
			{
				new MessageDialogV2("Monto inválido", "Monto de la devolución no puede ser cero [" + AppRepository.returnInProcess.Amount.ToString(Strings.repository.AmountDecimalFormat) + "].", DialogType.Error).ShowDialog();
				return;
			}

			InvoiceReturnType returnType = (InvoiceReturnType)invoiceReturnTypeCb.SelectedItem;
			if (returnType == null)
			{
				new MessageDialogV2("Tipo devolución", "Debe especificar el tipo de devolución.", DialogType.Error).ShowDialog();
				return;
			}
			else
			{
				AppRepository.returnInProcess.ReturnTypeId = returnType.ReturnTypeId;
			}

			// This is the same electronic-billing pair that FillInvoice uses to show the picker.
			if(AppRepository.company.ElectronicBilling && AppRepository.cashbox.ElectronicBilling)
			{
				EcfModificationType modificationType = (EcfModificationType)ecfModificationTypeCb.SelectedItem;
				if (modificationType == null)
				{
					new MessageDialogV2("Tipo modificación e-NCF", "Debe especificar el tipo de modificación de e-NCF.", DialogType.Error).ShowDialog();
					return;
				}
				else
				{
					AppRepository.returnInProcess.EncfModificationTypeId = modificationType.Id;
					AppRepository.returnInProcess.EncfModificationTypeName = modificationType.Name;
				}
			}

			foreach (var detail in AppRepository.returnInProcess.Details.Where(d => d.Quantity > 0))
			{
				if(detail.Quantity > detail.Invoiced)
				{
					new MessageDialogV2("Cantidad inválida", "La cantidad devuelta no puede ser mayor a la cantidad facturada.\n\nProducto: [" + detail.Reference.Trim() + "] " + detail.Name.Trim() + " (" + detail.UnitName.Trim() + ")\nFacturado: " + detail.Invoiced.ToString(Strings.repository.AmountDecimalFormat) + "\nDevuelto: " + detail.Quantity.ToString(Strings.repository.AmountDecimalFormat), DialogType.Error).ShowDialog();
					return;
				}

				if (detail.ListPrice < 0)
				{
					new MessageDialogV2("Precio inválido", "Precio no puede ser menor a cero.\n\nProducto: [" + detail.Reference.Trim() + "] " + detail.Name.Trim() + " (" + detail.UnitName.Trim() + ")", DialogType.Error).ShowDialog();
					return;
				}

				// The return price may be lowered but never raised above the price captured when
				// the invoice was loaded.
				if(detail.ListPrice > detail.OriginalListPrice)
				{
					new MessageDialogV2("Precio inválido", "Precio no puede ser mayor al precio de venta.\n\nProducto: [" + detail.Reference.Trim() + "] " + detail.Name.Trim() + " (" + detail.UnitName.Trim() + ")", DialogType.Error).ShowDialog();
					return;
				}

                // One lookup runs per returned line, one after another. An error response or a
                // null warehouse stops the save.
                Response<Warehouse> responseWarehouse = await WarehouseRepository.Get(detail.WarehouseCode);

                if (responseWarehouse.Error)
                {
                    new MessageDialogV2("Validando permisos de almacén", "Se produjo un error al consultar los permisos del almacen para el usuario:\n\n" + responseWarehouse.ResponseError.Message, DialogType.Error, responseWarehouse.ResponseError.Exception).ShowDialog();
                    return;
                }

                if (responseWarehouse.ReturnedObject == null)
                {
                    new MessageDialogV2("Validando permisos de almacén", "El usuario no tiene acceso al almacén [" + detail.WarehouseCode + "]. Debe solicitar los permisos necesarios.", DialogType.Error).ShowDialog();
                    return;
                }
            }

			PrepareToFinalize();
		}

		/// <summary>
		/// Save stays disabled while the user confirms and the shift is checked, and every early
		/// return enables it again. A null balancing result means the cashier has no open shift.
		/// </summary>
		private async void PrepareToFinalize()
		{
			saveBtn.Enabled = false;

			if (new YesNoDialogV1("Guardar devolución", "¿Desea guardar la devolución en proceso?", DialogColor.Blue, "Cancelar", "Guardar").ShowDialog() != DialogResult.Yes)
			{
				saveBtn.Enabled = true;
				return;
			}

			if (AppRepository.returnInProcess == null || AppRepository.returnInProcess.Details.Count == 0)
			{
				new SmallMessageDialogV2(Strings.repository.SaleInProcessNotFoundTittle, Strings.repository.SaleInProcessNotFoundMessage, DialogType.Alert).ShowDialog();
				saveBtn.Enabled = true;
				return;
			}

			AppRepository.returnInProcess.CheckReturnType();

			Response<CashboxBalancing> response = await CashboxBalancingRepository.GetByCode();

			if (response.Error)
			{
				PosRepository.HideProgressDialog();
				new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
				saveBtn.Enabled = true;
				return;
			}

			if(response.ReturnedObject == null)
			{
				PosRepository.HideProgressDialog();
				new MessageDialogV2("Ningún turno abierto", "El cajero asociado a este usuario [" + AppRepository.cashier.CashierCode + "] no tiene ningún turno activo.", MessageType.Error).ShowDialog();
				saveBtn.Enabled = true;
				return;
			}

			if(AppRepository.company.ElectronicBilling && AppRepository.cashbox.ElectronicBilling)
			{
				// For electronic billing, a blank RNC takes the company RNC. A blank social reason
				// takes the customer name, or "CLIENTE NO DISPONIBLE" when that is blank too.
				if (string.IsNullOrEmpty(AppRepository.returnInProcess.Rnc?.Trim()))
				{
					AppRepository.returnInProcess.Rnc = AppRepository.company.Rnc?.Trim();
				}

				if (string.IsNullOrEmpty(AppRepository.returnInProcess.SocialReason?.Trim()))
				{
					AppRepository.returnInProcess.SocialReason = string.IsNullOrEmpty(AppRepository.returnInProcess.CustomerName?.Trim()) ? "CLIENTE NO DISPONIBLE" : AppRepository.returnInProcess.CustomerName;
				}
			}

			saveBtn.Enabled = true;

			GenerateInvoiceReturn();
		}

		/// <summary>
		/// Invoice type 1 goes through the credit note form first; any other type is finalized
		/// directly.
		/// </summary>
		private void GenerateInvoiceReturn()
		{
			if (AppRepository.returnInProcess.InvoiceType == 1)
			{
				GenerateCreditNote();
				return;
			}

			FinalizeReturn();
		}

		private void GenerateCreditNote()
		{
			using (CreditNoteForm form = new CreditNoteForm(true))
			{
                // Cancelling the credit note form leaves the return in progress and saves nothing.
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                FinalizeReturn();
            }
		}
		
		/// <summary>
		/// On error the progress dialog closes, the message shows with the response's message type,
		/// and Save is enabled again. On success the return is printed, and the thread passed along
		/// uses Invoke to run ClearReturn on the UI thread.
		/// </summary>
		private async void FinalizeReturn()
		{

			PosRepository.ShowProgressDialog(this);

			Response<InvoiceReturn> responseFinalize = await InvoiceReturnRepository.GenerateInvoiceReturn();

			if (responseFinalize.Error)
			{
				PosRepository.HideProgressDialog();
				new MessageDialogV2("Error finalizando devolución", responseFinalize.ResponseError.Message, responseFinalize.MessageType, responseFinalize.ResponseError.Exception).ShowDialog();
				saveBtn.Enabled = true;
				return;
			}

			PosRepository.HideProgressDialog();

			await PosRepository.PrintReturnInProcess(new System.Threading.Thread(() =>
			{
				Invoke(new Action(() =>
				{
					ClearReturn();
				}));
			}), this);

			// Once printing is done, a warning-type response that has a message is still shown to
			// the user.
			if (responseFinalize.MessageType.Equals(MessageType.Warning) && !string.IsNullOrEmpty(responseFinalize.ResponseError.Message))
			{
				new MessageDialogV2("Finalizando venta", responseFinalize.ResponseError.Message, responseFinalize.MessageType, responseFinalize.ResponseError.Exception).ShowDialog();
			}
		}

        private void SetCustomerRnc()
        {
            // The current RNC, social reason and phone are prefilled. Cancelling, or getting a
            // null customerRnc back, leaves the return unchanged.
            using (NcfTypeForm form = new NcfTypeForm(rnc: AppRepository.returnInProcess.Rnc, socialReason: AppRepository.returnInProcess.SocialReason, phone: AppRepository.returnInProcess.CustomerPhone))
            {
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                if (form.customerRnc != null)
                {
                    AppRepository.returnInProcess.SetCustomerRnc(form.customerRnc);

                    invoiceSocialReasonLbl.Text = AppRepository.returnInProcess.SocialReason;
                    invoiceRncLbl.Text = AppRepository.returnInProcess.Rnc;
                    ncfTypeMessageLbl.Text = AppRepository.returnInProcess.NcfMessage;
                }
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns the timer, the transitions and the tooltips.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Grid columns take their data through DataPropertyName. KeyPreview lets
		/// Func_KeyDown catch Escape, and timerPromo's 10 ms interval drives the clock.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			Animation animation1 = new Animation();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ReturnForm));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			Animation animation3 = new Animation();
			Animation animation2 = new Animation();
			transitionManagerOptions = new BunifuTransition(components);
			weightLbl = new cLabel();
			productsDgv = new Bunifu.Framework.UI.BunifuCustomDataGrid();
			item = new DataGridViewTextBoxColumn();
			reference = new DataGridViewTextBoxColumn();
			product = new DataGridViewTextBoxColumn();
			unit = new DataGridViewTextBoxColumn();
			price = new DataGridViewTextBoxColumn();
			quantity = new DataGridViewTextBoxColumn();
			discount = new DataGridViewTextBoxColumn();
			amount = new DataGridViewTextBoxColumn();
			HandleTaxes = new DataGridViewTextBoxColumn();
			returned = new DataGridViewTextBoxColumn();
			activateItemListLbl = new cLabel();
			actionLbl = new cLabel();
			topPanel = new cPanel();
			topLeftPanel = new cPanel();
			productSearchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
			searchPanel = new cPanel();
			searchTxt = new cTextBox();
			searchProductBtn = new PictureBox();
			topRightPanel = new cPanel();
			timeLbl = new cLabel();
			dateLbl = new cLabel();
			cashierTxt = new cLabel();
			cashboxTxt = new cLabel();
			userPb = new PictureBox();
			totalAmountTxt = new cLabel();
			discountAmountTxt = new cLabel();
			taxAmountTxt = new cLabel();
			subtotalAmountTxt = new cLabel();
			discountAmountLbl = new cLabel();
			taxAmountLbl = new cLabel();
			subtotalAmountLbl = new cLabel();
			addCustomerPanel = new cPanel();
			addCustomerBtn = new cButton();
			customerInfoPanel = new cPanel();
			deleteCustomerBtn = new cButton();
			customerDiscountLbl = new cLabel();
			customerAvatarPb = new PictureBox();
			discountPb = new PictureBox();
			customerNameLbl = new cLabel();
			ncfTypeMessageLbl = new cLabel();
			customerDocumentLbl = new cLabel();
			socialReasonLbl = new cLabel();
			availabeBonusLbl = new cLabel();
			customerAddressLbl = new cLabel();
			availablePointsLbl = new cLabel();
			customerPhoneLbl = new cLabel();
			accumulatedPointsLbl = new cLabel();
			accumulatedPointsQuantityLbl = new cLabel();
			phonePb = new PictureBox();
			availabeBonusQuantityLbl = new cLabel();
			addressPb = new PictureBox();
			availablePointsQuantityLbl = new cLabel();
			logoPanel = new cPanel();
			companyLogoPb = new PictureBox();
			rightSideOptionsPanel = new cPanel();
			tlpRightSideOptions = new TableLayoutPanel();
			cancelBtn = new cButton();
			saveBtn = new cButton();
			numpadBtn = new cButton();
			newBtn = new cButton();
			itemListBtn = new cButton();
			exitBtn = new cButton();
			bottomPanel = new cPanel();
			customerGb = new GroupBox();
			summaryGb = new GroupBox();
			itemsGb = new GroupBox();
			productsQuantityLbl = new cLabel();
			itemsQuantityTxt = new cLabel();
			productsQuantityTxt = new cLabel();
			itemsQuantityLbl = new cLabel();
			rightSidePanel = new cPanel();
			generalOptionsTlp = new TableLayoutPanel();
			invoiceCardGb = new GroupBox();
			invoicePanel = new cPanel();
			invoiceRncLbl = new cLabel();
			invoiceNcfLbl = new cLabel();
			invoiceCodeLbl = new cLabel();
			customerPb = new PictureBox();
			invoiceDateLbl = new cLabel();
			invoiceCustomerLbl = new cLabel();
			invoiceAmountLbl = new cLabel();
			invoiceSocialReasonLbl = new cLabel();
			groupBox1 = new GroupBox();
			ecfModificationTypeCb = new cComboBox();
			ecfModificationTypeLbl = new cLabel();
			invoiceReturnTypeCb = new cComboBox();
			cLabel1 = new cLabel();
			timerPromo = new System.Windows.Forms.Timer(components);
			transitionOtherOptions = new BunifuTransition(components);
			transitionPayWith = new BunifuTransition(components);
			formToolTip = new ToolTip(components);
			backgroundWorkerProgress = new BackgroundWorker();
			toolTip1 = new ToolTip(components);
			((ISupportInitialize)productsDgv).BeginInit();
			topPanel.SuspendLayout();
			topLeftPanel.SuspendLayout();
			searchPanel.SuspendLayout();
			((ISupportInitialize)searchProductBtn).BeginInit();
			topRightPanel.SuspendLayout();
			((ISupportInitialize)userPb).BeginInit();
			addCustomerPanel.SuspendLayout();
			customerInfoPanel.SuspendLayout();
			((ISupportInitialize)customerAvatarPb).BeginInit();
			((ISupportInitialize)discountPb).BeginInit();
			((ISupportInitialize)phonePb).BeginInit();
			((ISupportInitialize)addressPb).BeginInit();
			logoPanel.SuspendLayout();
			((ISupportInitialize)companyLogoPb).BeginInit();
			rightSideOptionsPanel.SuspendLayout();
			tlpRightSideOptions.SuspendLayout();
			bottomPanel.SuspendLayout();
			customerGb.SuspendLayout();
			summaryGb.SuspendLayout();
			itemsGb.SuspendLayout();
			rightSidePanel.SuspendLayout();
			generalOptionsTlp.SuspendLayout();
			invoiceCardGb.SuspendLayout();
			invoicePanel.SuspendLayout();
			((ISupportInitialize)customerPb).BeginInit();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// transitionManagerOptions
			// 
			transitionManagerOptions.AnimationType = AnimationType.HorizBlind;
			transitionManagerOptions.Cursor = null;
			animation1.AnimateOnlyDifferences = true;
			animation1.BlindCoeff = (PointF)resources.GetObject("animation1.BlindCoeff");
			animation1.LeafCoeff = 0F;
			animation1.MaxTime = 1F;
			animation1.MinTime = 0F;
			animation1.MosaicCoeff = (PointF)resources.GetObject("animation1.MosaicCoeff");
			animation1.MosaicShift = (PointF)resources.GetObject("animation1.MosaicShift");
			animation1.MosaicSize = 0;
			animation1.Padding = new Padding(0);
			animation1.RotateCoeff = 0F;
			animation1.RotateLimit = 0F;
			animation1.ScaleCoeff = (PointF)resources.GetObject("animation1.ScaleCoeff");
			animation1.SlideCoeff = (PointF)resources.GetObject("animation1.SlideCoeff");
			animation1.TimeCoeff = 0F;
			animation1.TransparencyCoeff = 0F;
			transitionManagerOptions.DefaultAnimation = animation1;
			transitionManagerOptions.Interval = 8;
			transitionManagerOptions.MaxAnimationTime = 300;
			// 
			// weightLbl
			// 
			weightLbl.BackColor = Color.FromArgb(255, 87, 34);
			transitionPayWith.SetDecoration(weightLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(weightLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(weightLbl, DecorationType.None);
			resources.ApplyResources(weightLbl, "weightLbl");
			weightLbl.ForeColor = Color.Black;
			weightLbl.Name = "weightLbl";
			// 
			// productsDgv
			// 
			productsDgv.AllowUserToAddRows = false;
			productsDgv.AllowUserToDeleteRows = false;
			productsDgv.AllowUserToResizeColumns = false;
			productsDgv.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = Color.FromArgb(232, 234, 246);
			productsDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(productsDgv, "productsDgv");
			productsDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			productsDgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
			productsDgv.BackgroundColor = Color.White;
			productsDgv.BorderStyle = BorderStyle.None;
			productsDgv.CellBorderStyle = DataGridViewCellBorderStyle.None;
			productsDgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(229, 57, 53);
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle2.ForeColor = Color.White;
			dataGridViewCellStyle2.Padding = new Padding(8);
			dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(229, 57, 53);
			dataGridViewCellStyle2.SelectionForeColor = Color.Black;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			productsDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			productsDgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			productsDgv.Columns.AddRange(new DataGridViewColumn[] { item, reference, product, unit, price, quantity, discount, amount, HandleTaxes, returned });
			transitionPayWith.SetDecoration(productsDgv, DecorationType.None);
			transitionOtherOptions.SetDecoration(productsDgv, DecorationType.None);
			transitionManagerOptions.SetDecoration(productsDgv, DecorationType.None);
			productsDgv.EnableHeadersVisualStyles = false;
			productsDgv.HeaderBgColor = Color.FromArgb(229, 57, 53);
			productsDgv.HeaderForeColor = Color.White;
			productsDgv.MultiSelect = false;
			productsDgv.Name = "productsDgv";
			productsDgv.ReadOnly = true;
			productsDgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(187, 222, 251);
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			productsDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			productsDgv.RowHeadersVisible = false;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.Padding = new Padding(5);
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			productsDgv.RowsDefaultCellStyle = dataGridViewCellStyle4;
			productsDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// 
			// item
			// 
			item.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			item.DataPropertyName = "detailid";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			item.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(item, "item");
			item.Name = "item";
			item.ReadOnly = true;
			item.Resizable = DataGridViewTriState.False;
			item.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// reference
			// 
			reference.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			reference.DataPropertyName = "reference";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			reference.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(reference, "reference");
			reference.Name = "reference";
			reference.ReadOnly = true;
			reference.Resizable = DataGridViewTriState.False;
			reference.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// product
			// 
			product.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			product.DataPropertyName = "name";
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			product.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(product, "product");
			product.Name = "product";
			product.ReadOnly = true;
			product.Resizable = DataGridViewTriState.False;
			product.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// unit
			// 
			unit.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			unit.DataPropertyName = "unit";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			unit.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(unit, "unit");
			unit.Name = "unit";
			unit.ReadOnly = true;
			unit.Resizable = DataGridViewTriState.False;
			unit.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// price
			// 
			price.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			price.DataPropertyName = "listprice";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "N2";
			dataGridViewCellStyle9.NullValue = null;
			price.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(price, "price");
			price.Name = "price";
			price.ReadOnly = true;
			price.Resizable = DataGridViewTriState.False;
			price.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// quantity
			// 
			quantity.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			quantity.DataPropertyName = "invoiced";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.Format = "N2";
			dataGridViewCellStyle10.NullValue = null;
			quantity.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(quantity, "quantity");
			quantity.Name = "quantity";
			quantity.ReadOnly = true;
			quantity.Resizable = DataGridViewTriState.False;
			quantity.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// discount
			// 
			discount.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
			discount.DataPropertyName = "discountpercent";
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle11.Format = "N2";
			dataGridViewCellStyle11.NullValue = null;
			discount.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(discount, "discount");
			discount.Name = "discount";
			discount.ReadOnly = true;
			discount.Resizable = DataGridViewTriState.False;
			discount.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// amount
			// 
			amount.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			amount.DataPropertyName = "amount";
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.Format = "N2";
			dataGridViewCellStyle12.NullValue = null;
			amount.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(amount, "amount");
			amount.Name = "amount";
			amount.ReadOnly = true;
			amount.Resizable = DataGridViewTriState.False;
			amount.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// HandleTaxes
			// 
			HandleTaxes.DataPropertyName = "handletaxes";
			resources.ApplyResources(HandleTaxes, "HandleTaxes");
			HandleTaxes.Name = "HandleTaxes";
			HandleTaxes.ReadOnly = true;
			HandleTaxes.Resizable = DataGridViewTriState.False;
			HandleTaxes.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// returned
			// 
			returned.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			returned.DataPropertyName = "quantity";
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle13.Format = "N2";
			returned.DefaultCellStyle = dataGridViewCellStyle13;
			resources.ApplyResources(returned, "returned");
			returned.Name = "returned";
			returned.ReadOnly = true;
			returned.Resizable = DataGridViewTriState.False;
			returned.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// activateItemListLbl
			// 
			resources.ApplyResources(activateItemListLbl, "activateItemListLbl");
			transitionPayWith.SetDecoration(activateItemListLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(activateItemListLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(activateItemListLbl, DecorationType.None);
			activateItemListLbl.ForeColor = Color.FromArgb(236, 240, 241);
			activateItemListLbl.Name = "activateItemListLbl";
			// 
			// actionLbl
			// 
			resources.ApplyResources(actionLbl, "actionLbl");
			transitionPayWith.SetDecoration(actionLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(actionLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(actionLbl, DecorationType.None);
			actionLbl.ForeColor = Color.FromArgb(236, 240, 241);
			actionLbl.Name = "actionLbl";
			// 
			// topPanel
			// 
			topPanel.BackColor = Color.FromArgb(211, 47, 47);
			topPanel.Controls.Add(topLeftPanel);
			topPanel.Controls.Add(topRightPanel);
			transitionOtherOptions.SetDecoration(topPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(topPanel, DecorationType.None);
			transitionPayWith.SetDecoration(topPanel, DecorationType.None);
			resources.ApplyResources(topPanel, "topPanel");
			topPanel.Name = "topPanel";
			topPanel.Validar = false;
			// 
			// topLeftPanel
			// 
			topLeftPanel.Controls.Add(productSearchProgressbar);
			topLeftPanel.Controls.Add(searchPanel);
			topLeftPanel.Controls.Add(activateItemListLbl);
			topLeftPanel.Controls.Add(actionLbl);
			transitionOtherOptions.SetDecoration(topLeftPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(topLeftPanel, DecorationType.None);
			transitionPayWith.SetDecoration(topLeftPanel, DecorationType.None);
			resources.ApplyResources(topLeftPanel, "topLeftPanel");
			topLeftPanel.Name = "topLeftPanel";
			topLeftPanel.Validar = false;
			// 
			// productSearchProgressbar
			// 
			transitionOtherOptions.SetDecoration(productSearchProgressbar, DecorationType.None);
			transitionManagerOptions.SetDecoration(productSearchProgressbar, DecorationType.None);
			transitionPayWith.SetDecoration(productSearchProgressbar, DecorationType.None);
			resources.ApplyResources(productSearchProgressbar, "productSearchProgressbar");
			productSearchProgressbar.Maximum = 100;
			productSearchProgressbar.Name = "productSearchProgressbar";
			productSearchProgressbar.UseCustomBackColor = true;
			productSearchProgressbar.UseSelectable = true;
			productSearchProgressbar.Value = 50;
			// 
			// searchPanel
			// 
			searchPanel.BackColor = Color.FromArgb(244, 67, 54);
			searchPanel.Controls.Add(searchTxt);
			searchPanel.Controls.Add(searchProductBtn);
			transitionOtherOptions.SetDecoration(searchPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(searchPanel, DecorationType.None);
			transitionPayWith.SetDecoration(searchPanel, DecorationType.None);
			resources.ApplyResources(searchPanel, "searchPanel");
			searchPanel.Name = "searchPanel";
			searchPanel.Validar = false;
			// 
			// searchTxt
			// 
			searchTxt.BackColor = Color.FromArgb(244, 67, 54);
			searchTxt.BorderStyle = BorderStyle.None;
			searchTxt.CharacterCasing = CharacterCasing.Upper;
			transitionPayWith.SetDecoration(searchTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(searchTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(searchTxt, DecorationType.None);
			resources.ApplyResources(searchTxt, "searchTxt");
			searchTxt.ForeColor = Color.GhostWhite;
			searchTxt.Name = "searchTxt";
			searchTxt.PlaceHolderText = null;
			searchTxt.TabOnEnter = false;
			searchTxt.Validated = false;
			searchTxt.KeyDown += TxtSearch_KeyDown;
			// 
			// searchProductBtn
			// 
			searchProductBtn.BackColor = Color.Transparent;
			resources.ApplyResources(searchProductBtn, "searchProductBtn");
			transitionPayWith.SetDecoration(searchProductBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(searchProductBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(searchProductBtn, DecorationType.None);
			searchProductBtn.Name = "searchProductBtn";
			searchProductBtn.TabStop = false;
			searchProductBtn.Click += Func_Click;
			// 
			// topRightPanel
			// 
			topRightPanel.Controls.Add(timeLbl);
			topRightPanel.Controls.Add(dateLbl);
			topRightPanel.Controls.Add(cashierTxt);
			topRightPanel.Controls.Add(cashboxTxt);
			topRightPanel.Controls.Add(userPb);
			transitionOtherOptions.SetDecoration(topRightPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(topRightPanel, DecorationType.None);
			transitionPayWith.SetDecoration(topRightPanel, DecorationType.None);
			resources.ApplyResources(topRightPanel, "topRightPanel");
			topRightPanel.Name = "topRightPanel";
			topRightPanel.Validar = false;
			// 
			// timeLbl
			// 
			timeLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(timeLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(timeLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(timeLbl, DecorationType.None);
			resources.ApplyResources(timeLbl, "timeLbl");
			timeLbl.ForeColor = Color.FromArgb(236, 240, 241);
			timeLbl.Name = "timeLbl";
			// 
			// dateLbl
			// 
			dateLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(dateLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(dateLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(dateLbl, DecorationType.None);
			resources.ApplyResources(dateLbl, "dateLbl");
			dateLbl.ForeColor = Color.FromArgb(236, 240, 241);
			dateLbl.Name = "dateLbl";
			// 
			// cashierTxt
			// 
			cashierTxt.AutoEllipsis = true;
			transitionPayWith.SetDecoration(cashierTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(cashierTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(cashierTxt, DecorationType.None);
			resources.ApplyResources(cashierTxt, "cashierTxt");
			cashierTxt.ForeColor = Color.FromArgb(236, 240, 241);
			cashierTxt.Name = "cashierTxt";
			// 
			// cashboxTxt
			// 
			cashboxTxt.AutoEllipsis = true;
			transitionPayWith.SetDecoration(cashboxTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(cashboxTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(cashboxTxt, DecorationType.None);
			resources.ApplyResources(cashboxTxt, "cashboxTxt");
			cashboxTxt.ForeColor = Color.FromArgb(236, 240, 241);
			cashboxTxt.Name = "cashboxTxt";
			// 
			// userPb
			// 
			resources.ApplyResources(userPb, "userPb");
			transitionPayWith.SetDecoration(userPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(userPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(userPb, DecorationType.None);
			userPb.Name = "userPb";
			userPb.TabStop = false;
			// 
			// totalAmountTxt
			// 
			transitionPayWith.SetDecoration(totalAmountTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(totalAmountTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(totalAmountTxt, DecorationType.None);
			resources.ApplyResources(totalAmountTxt, "totalAmountTxt");
			totalAmountTxt.ForeColor = Color.Green;
			totalAmountTxt.Name = "totalAmountTxt";
			// 
			// discountAmountTxt
			// 
			transitionPayWith.SetDecoration(discountAmountTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(discountAmountTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(discountAmountTxt, DecorationType.None);
			resources.ApplyResources(discountAmountTxt, "discountAmountTxt");
			discountAmountTxt.ForeColor = Color.FromArgb(64, 64, 64);
			discountAmountTxt.Name = "discountAmountTxt";
			// 
			// taxAmountTxt
			// 
			transitionPayWith.SetDecoration(taxAmountTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(taxAmountTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(taxAmountTxt, DecorationType.None);
			resources.ApplyResources(taxAmountTxt, "taxAmountTxt");
			taxAmountTxt.ForeColor = Color.FromArgb(64, 64, 64);
			taxAmountTxt.Name = "taxAmountTxt";
			// 
			// subtotalAmountTxt
			// 
			transitionPayWith.SetDecoration(subtotalAmountTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(subtotalAmountTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(subtotalAmountTxt, DecorationType.None);
			resources.ApplyResources(subtotalAmountTxt, "subtotalAmountTxt");
			subtotalAmountTxt.ForeColor = Color.FromArgb(64, 64, 64);
			subtotalAmountTxt.Name = "subtotalAmountTxt";
			// 
			// discountAmountLbl
			// 
			resources.ApplyResources(discountAmountLbl, "discountAmountLbl");
			transitionPayWith.SetDecoration(discountAmountLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(discountAmountLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(discountAmountLbl, DecorationType.None);
			discountAmountLbl.ForeColor = Color.FromArgb(64, 64, 64);
			discountAmountLbl.Name = "discountAmountLbl";
			// 
			// taxAmountLbl
			// 
			resources.ApplyResources(taxAmountLbl, "taxAmountLbl");
			transitionPayWith.SetDecoration(taxAmountLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(taxAmountLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(taxAmountLbl, DecorationType.None);
			taxAmountLbl.ForeColor = Color.FromArgb(64, 64, 64);
			taxAmountLbl.Name = "taxAmountLbl";
			// 
			// subtotalAmountLbl
			// 
			resources.ApplyResources(subtotalAmountLbl, "subtotalAmountLbl");
			transitionPayWith.SetDecoration(subtotalAmountLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(subtotalAmountLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(subtotalAmountLbl, DecorationType.None);
			subtotalAmountLbl.ForeColor = Color.FromArgb(64, 64, 64);
			subtotalAmountLbl.Name = "subtotalAmountLbl";
			// 
			// addCustomerPanel
			// 
			addCustomerPanel.Controls.Add(addCustomerBtn);
			transitionOtherOptions.SetDecoration(addCustomerPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(addCustomerPanel, DecorationType.None);
			transitionPayWith.SetDecoration(addCustomerPanel, DecorationType.None);
			resources.ApplyResources(addCustomerPanel, "addCustomerPanel");
			addCustomerPanel.Name = "addCustomerPanel";
			addCustomerPanel.Validar = false;
			// 
			// addCustomerBtn
			// 
			addCustomerBtn.BackColor = Color.Transparent;
			transitionOtherOptions.SetDecoration(addCustomerBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(addCustomerBtn, DecorationType.None);
			transitionPayWith.SetDecoration(addCustomerBtn, DecorationType.None);
			addCustomerBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			addCustomerBtn.FlatAppearance.BorderSize = 0;
			addCustomerBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			resources.ApplyResources(addCustomerBtn, "addCustomerBtn");
			addCustomerBtn.ForeColor = Color.FromArgb(52, 152, 219);
			addCustomerBtn.Name = "addCustomerBtn";
			addCustomerBtn.UseVisualStyleBackColor = false;
			addCustomerBtn.Click += Func_Click;
			// 
			// customerInfoPanel
			// 
			customerInfoPanel.Controls.Add(deleteCustomerBtn);
			customerInfoPanel.Controls.Add(customerDiscountLbl);
			customerInfoPanel.Controls.Add(customerAvatarPb);
			customerInfoPanel.Controls.Add(discountPb);
			customerInfoPanel.Controls.Add(customerNameLbl);
			customerInfoPanel.Controls.Add(ncfTypeMessageLbl);
			customerInfoPanel.Controls.Add(customerDocumentLbl);
			customerInfoPanel.Controls.Add(socialReasonLbl);
			customerInfoPanel.Controls.Add(availabeBonusLbl);
			customerInfoPanel.Controls.Add(customerAddressLbl);
			customerInfoPanel.Controls.Add(availablePointsLbl);
			customerInfoPanel.Controls.Add(customerPhoneLbl);
			customerInfoPanel.Controls.Add(accumulatedPointsLbl);
			customerInfoPanel.Controls.Add(accumulatedPointsQuantityLbl);
			customerInfoPanel.Controls.Add(phonePb);
			customerInfoPanel.Controls.Add(availabeBonusQuantityLbl);
			customerInfoPanel.Controls.Add(addressPb);
			customerInfoPanel.Controls.Add(availablePointsQuantityLbl);
			transitionOtherOptions.SetDecoration(customerInfoPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerInfoPanel, DecorationType.None);
			transitionPayWith.SetDecoration(customerInfoPanel, DecorationType.None);
			resources.ApplyResources(customerInfoPanel, "customerInfoPanel");
			customerInfoPanel.Name = "customerInfoPanel";
			customerInfoPanel.Validar = false;
			// 
			// deleteCustomerBtn
			// 
			deleteCustomerBtn.BackColor = Color.Transparent;
			transitionOtherOptions.SetDecoration(deleteCustomerBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(deleteCustomerBtn, DecorationType.None);
			transitionPayWith.SetDecoration(deleteCustomerBtn, DecorationType.None);
			deleteCustomerBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			deleteCustomerBtn.FlatAppearance.BorderSize = 0;
			deleteCustomerBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			resources.ApplyResources(deleteCustomerBtn, "deleteCustomerBtn");
			deleteCustomerBtn.ForeColor = Color.FromArgb(64, 64, 64);
			deleteCustomerBtn.Name = "deleteCustomerBtn";
			formToolTip.SetToolTip(deleteCustomerBtn, resources.GetString("deleteCustomerBtn.ToolTip"));
			deleteCustomerBtn.UseVisualStyleBackColor = false;
			// 
			// customerDiscountLbl
			// 
			resources.ApplyResources(customerDiscountLbl, "customerDiscountLbl");
			transitionPayWith.SetDecoration(customerDiscountLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerDiscountLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerDiscountLbl, DecorationType.None);
			customerDiscountLbl.ForeColor = Color.FromArgb(64, 64, 64);
			customerDiscountLbl.Name = "customerDiscountLbl";
			// 
			// customerAvatarPb
			// 
			resources.ApplyResources(customerAvatarPb, "customerAvatarPb");
			transitionPayWith.SetDecoration(customerAvatarPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerAvatarPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerAvatarPb, DecorationType.None);
			customerAvatarPb.Name = "customerAvatarPb";
			customerAvatarPb.TabStop = false;
			// 
			// discountPb
			// 
			resources.ApplyResources(discountPb, "discountPb");
			transitionPayWith.SetDecoration(discountPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(discountPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(discountPb, DecorationType.None);
			discountPb.Name = "discountPb";
			discountPb.TabStop = false;
			// 
			// customerNameLbl
			// 
			customerNameLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(customerNameLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerNameLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerNameLbl, DecorationType.None);
			resources.ApplyResources(customerNameLbl, "customerNameLbl");
			customerNameLbl.ForeColor = Color.Green;
			customerNameLbl.Name = "customerNameLbl";
			// 
			// ncfTypeMessageLbl
			// 
			ncfTypeMessageLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(ncfTypeMessageLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(ncfTypeMessageLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(ncfTypeMessageLbl, DecorationType.None);
			resources.ApplyResources(ncfTypeMessageLbl, "ncfTypeMessageLbl");
			ncfTypeMessageLbl.ForeColor = Color.MidnightBlue;
			ncfTypeMessageLbl.Name = "ncfTypeMessageLbl";
			// 
			// customerDocumentLbl
			// 
			customerDocumentLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(customerDocumentLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerDocumentLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerDocumentLbl, DecorationType.None);
			resources.ApplyResources(customerDocumentLbl, "customerDocumentLbl");
			customerDocumentLbl.ForeColor = Color.FromArgb(64, 64, 64);
			customerDocumentLbl.Name = "customerDocumentLbl";
			// 
			// socialReasonLbl
			// 
			socialReasonLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(socialReasonLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(socialReasonLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(socialReasonLbl, DecorationType.None);
			resources.ApplyResources(socialReasonLbl, "socialReasonLbl");
			socialReasonLbl.ForeColor = Color.FromArgb(64, 64, 64);
			socialReasonLbl.Name = "socialReasonLbl";
			// 
			// availabeBonusLbl
			// 
			resources.ApplyResources(availabeBonusLbl, "availabeBonusLbl");
			transitionPayWith.SetDecoration(availabeBonusLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(availabeBonusLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(availabeBonusLbl, DecorationType.None);
			availabeBonusLbl.ForeColor = Color.FromArgb(64, 64, 64);
			availabeBonusLbl.Name = "availabeBonusLbl";
			// 
			// customerAddressLbl
			// 
			customerAddressLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(customerAddressLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerAddressLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerAddressLbl, DecorationType.None);
			resources.ApplyResources(customerAddressLbl, "customerAddressLbl");
			customerAddressLbl.ForeColor = Color.FromArgb(64, 64, 64);
			customerAddressLbl.Name = "customerAddressLbl";
			// 
			// availablePointsLbl
			// 
			resources.ApplyResources(availablePointsLbl, "availablePointsLbl");
			transitionPayWith.SetDecoration(availablePointsLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(availablePointsLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(availablePointsLbl, DecorationType.None);
			availablePointsLbl.ForeColor = Color.FromArgb(64, 64, 64);
			availablePointsLbl.Name = "availablePointsLbl";
			// 
			// customerPhoneLbl
			// 
			customerPhoneLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(customerPhoneLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerPhoneLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerPhoneLbl, DecorationType.None);
			resources.ApplyResources(customerPhoneLbl, "customerPhoneLbl");
			customerPhoneLbl.ForeColor = Color.RoyalBlue;
			customerPhoneLbl.Name = "customerPhoneLbl";
			// 
			// accumulatedPointsLbl
			// 
			resources.ApplyResources(accumulatedPointsLbl, "accumulatedPointsLbl");
			transitionPayWith.SetDecoration(accumulatedPointsLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(accumulatedPointsLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(accumulatedPointsLbl, DecorationType.None);
			accumulatedPointsLbl.ForeColor = Color.FromArgb(64, 64, 64);
			accumulatedPointsLbl.Name = "accumulatedPointsLbl";
			// 
			// accumulatedPointsQuantityLbl
			// 
			resources.ApplyResources(accumulatedPointsQuantityLbl, "accumulatedPointsQuantityLbl");
			transitionPayWith.SetDecoration(accumulatedPointsQuantityLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(accumulatedPointsQuantityLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(accumulatedPointsQuantityLbl, DecorationType.None);
			accumulatedPointsQuantityLbl.ForeColor = Color.FromArgb(64, 64, 64);
			accumulatedPointsQuantityLbl.Name = "accumulatedPointsQuantityLbl";
			// 
			// phonePb
			// 
			resources.ApplyResources(phonePb, "phonePb");
			transitionPayWith.SetDecoration(phonePb, DecorationType.None);
			transitionOtherOptions.SetDecoration(phonePb, DecorationType.None);
			transitionManagerOptions.SetDecoration(phonePb, DecorationType.None);
			phonePb.Name = "phonePb";
			phonePb.TabStop = false;
			// 
			// availabeBonusQuantityLbl
			// 
			resources.ApplyResources(availabeBonusQuantityLbl, "availabeBonusQuantityLbl");
			transitionPayWith.SetDecoration(availabeBonusQuantityLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(availabeBonusQuantityLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(availabeBonusQuantityLbl, DecorationType.None);
			availabeBonusQuantityLbl.ForeColor = Color.FromArgb(64, 64, 64);
			availabeBonusQuantityLbl.Name = "availabeBonusQuantityLbl";
			// 
			// addressPb
			// 
			resources.ApplyResources(addressPb, "addressPb");
			transitionPayWith.SetDecoration(addressPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(addressPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(addressPb, DecorationType.None);
			addressPb.Name = "addressPb";
			addressPb.TabStop = false;
			// 
			// availablePointsQuantityLbl
			// 
			resources.ApplyResources(availablePointsQuantityLbl, "availablePointsQuantityLbl");
			transitionPayWith.SetDecoration(availablePointsQuantityLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(availablePointsQuantityLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(availablePointsQuantityLbl, DecorationType.None);
			availablePointsQuantityLbl.ForeColor = Color.FromArgb(64, 64, 64);
			availablePointsQuantityLbl.Name = "availablePointsQuantityLbl";
			// 
			// logoPanel
			// 
			logoPanel.Controls.Add(companyLogoPb);
			logoPanel.Controls.Add(weightLbl);
			transitionOtherOptions.SetDecoration(logoPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(logoPanel, DecorationType.None);
			transitionPayWith.SetDecoration(logoPanel, DecorationType.None);
			resources.ApplyResources(logoPanel, "logoPanel");
			logoPanel.Name = "logoPanel";
			logoPanel.Validar = false;
			// 
			// companyLogoPb
			// 
			companyLogoPb.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(companyLogoPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(companyLogoPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(companyLogoPb, DecorationType.None);
			resources.ApplyResources(companyLogoPb, "companyLogoPb");
			companyLogoPb.Image = Resources.cyvinix_logo_new;
			companyLogoPb.Name = "companyLogoPb";
			companyLogoPb.TabStop = false;
			// 
			// rightSideOptionsPanel
			// 
			rightSideOptionsPanel.BackColor = Color.FromArgb(211, 47, 47);
			rightSideOptionsPanel.Controls.Add(tlpRightSideOptions);
			transitionOtherOptions.SetDecoration(rightSideOptionsPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(rightSideOptionsPanel, DecorationType.None);
			transitionPayWith.SetDecoration(rightSideOptionsPanel, DecorationType.None);
			resources.ApplyResources(rightSideOptionsPanel, "rightSideOptionsPanel");
			rightSideOptionsPanel.Name = "rightSideOptionsPanel";
			rightSideOptionsPanel.Validar = false;
			// 
			// tlpRightSideOptions
			// 
			resources.ApplyResources(tlpRightSideOptions, "tlpRightSideOptions");
			tlpRightSideOptions.Controls.Add(cancelBtn, 0, 4);
			tlpRightSideOptions.Controls.Add(saveBtn, 0, 2);
			tlpRightSideOptions.Controls.Add(numpadBtn, 0, 0);
			tlpRightSideOptions.Controls.Add(newBtn, 0, 1);
			tlpRightSideOptions.Controls.Add(itemListBtn, 0, 3);
			tlpRightSideOptions.Controls.Add(exitBtn, 0, 5);
			transitionPayWith.SetDecoration(tlpRightSideOptions, DecorationType.None);
			transitionManagerOptions.SetDecoration(tlpRightSideOptions, DecorationType.None);
			transitionOtherOptions.SetDecoration(tlpRightSideOptions, DecorationType.None);
			tlpRightSideOptions.Name = "tlpRightSideOptions";
			// 
			// cancelBtn
			// 
			cancelBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(cancelBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(cancelBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(cancelBtn, DecorationType.None);
			resources.ApplyResources(cancelBtn, "cancelBtn");
			cancelBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			cancelBtn.FlatAppearance.BorderSize = 0;
			cancelBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			cancelBtn.ForeColor = Color.FromArgb(64, 64, 64);
			cancelBtn.Image = Resources.ic_cancel_white_50;
			cancelBtn.Name = "cancelBtn";
			formToolTip.SetToolTip(cancelBtn, resources.GetString("cancelBtn.ToolTip"));
			cancelBtn.UseVisualStyleBackColor = false;
			cancelBtn.Click += Func_Click;
			// 
			// saveBtn
			// 
			saveBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(saveBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(saveBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(saveBtn, DecorationType.None);
			resources.ApplyResources(saveBtn, "saveBtn");
			saveBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			saveBtn.FlatAppearance.BorderSize = 0;
			saveBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			saveBtn.ForeColor = Color.FromArgb(64, 64, 64);
			saveBtn.Image = Resources.ic_save_white_50;
			saveBtn.Name = "saveBtn";
			formToolTip.SetToolTip(saveBtn, resources.GetString("saveBtn.ToolTip"));
			saveBtn.UseVisualStyleBackColor = false;
			saveBtn.Click += Func_Click;
			// 
			// numpadBtn
			// 
			numpadBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(numpadBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(numpadBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(numpadBtn, DecorationType.None);
			resources.ApplyResources(numpadBtn, "numpadBtn");
			numpadBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			numpadBtn.FlatAppearance.BorderSize = 0;
			numpadBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			numpadBtn.ForeColor = Color.FromArgb(64, 64, 64);
			numpadBtn.Image = Resources.ic_numpad_white_50;
			numpadBtn.Name = "numpadBtn";
			formToolTip.SetToolTip(numpadBtn, resources.GetString("numpadBtn.ToolTip"));
			numpadBtn.UseVisualStyleBackColor = false;
			numpadBtn.Click += Func_Click;
			// 
			// newBtn
			// 
			newBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(newBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(newBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(newBtn, DecorationType.None);
			resources.ApplyResources(newBtn, "newBtn");
			newBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			newBtn.FlatAppearance.BorderSize = 0;
			newBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			newBtn.ForeColor = Color.FromArgb(64, 64, 64);
			newBtn.Image = Resources.ic_new_copy_white_50;
			newBtn.Name = "newBtn";
			formToolTip.SetToolTip(newBtn, resources.GetString("newBtn.ToolTip"));
			newBtn.UseVisualStyleBackColor = false;
			newBtn.Click += Func_Click;
			// 
			// itemListBtn
			// 
			itemListBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(itemListBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(itemListBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(itemListBtn, DecorationType.None);
			resources.ApplyResources(itemListBtn, "itemListBtn");
			itemListBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			itemListBtn.FlatAppearance.BorderSize = 0;
			itemListBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			itemListBtn.ForeColor = Color.FromArgb(64, 64, 64);
			itemListBtn.Name = "itemListBtn";
			formToolTip.SetToolTip(itemListBtn, resources.GetString("itemListBtn.ToolTip"));
			itemListBtn.UseVisualStyleBackColor = false;
			itemListBtn.Click += Func_Click;
			// 
			// exitBtn
			// 
			exitBtn.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(exitBtn, DecorationType.None);
			transitionManagerOptions.SetDecoration(exitBtn, DecorationType.None);
			transitionOtherOptions.SetDecoration(exitBtn, DecorationType.None);
			exitBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
			exitBtn.FlatAppearance.BorderSize = 0;
			exitBtn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			resources.ApplyResources(exitBtn, "exitBtn");
			exitBtn.ForeColor = Color.FromArgb(64, 64, 64);
			exitBtn.Name = "exitBtn";
			formToolTip.SetToolTip(exitBtn, resources.GetString("exitBtn.ToolTip"));
			exitBtn.UseVisualStyleBackColor = false;
			exitBtn.Click += Func_Click;
			// 
			// bottomPanel
			// 
			bottomPanel.Controls.Add(customerGb);
			bottomPanel.Controls.Add(summaryGb);
			bottomPanel.Controls.Add(itemsGb);
			transitionOtherOptions.SetDecoration(bottomPanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(bottomPanel, DecorationType.None);
			transitionPayWith.SetDecoration(bottomPanel, DecorationType.None);
			resources.ApplyResources(bottomPanel, "bottomPanel");
			bottomPanel.Name = "bottomPanel";
			bottomPanel.Validar = false;
			// 
			// customerGb
			// 
			customerGb.Controls.Add(addCustomerPanel);
			customerGb.Controls.Add(customerInfoPanel);
			transitionPayWith.SetDecoration(customerGb, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerGb, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerGb, DecorationType.None);
			resources.ApplyResources(customerGb, "customerGb");
			customerGb.Name = "customerGb";
			customerGb.TabStop = false;
			// 
			// summaryGb
			// 
			summaryGb.Controls.Add(subtotalAmountLbl);
			summaryGb.Controls.Add(taxAmountLbl);
			summaryGb.Controls.Add(totalAmountTxt);
			summaryGb.Controls.Add(discountAmountLbl);
			summaryGb.Controls.Add(discountAmountTxt);
			summaryGb.Controls.Add(subtotalAmountTxt);
			summaryGb.Controls.Add(taxAmountTxt);
			transitionPayWith.SetDecoration(summaryGb, DecorationType.None);
			transitionManagerOptions.SetDecoration(summaryGb, DecorationType.None);
			transitionOtherOptions.SetDecoration(summaryGb, DecorationType.None);
			resources.ApplyResources(summaryGb, "summaryGb");
			summaryGb.Name = "summaryGb";
			summaryGb.TabStop = false;
			// 
			// itemsGb
			// 
			itemsGb.Controls.Add(logoPanel);
			itemsGb.Controls.Add(productsQuantityLbl);
			itemsGb.Controls.Add(itemsQuantityTxt);
			itemsGb.Controls.Add(productsQuantityTxt);
			itemsGb.Controls.Add(itemsQuantityLbl);
			transitionPayWith.SetDecoration(itemsGb, DecorationType.None);
			transitionManagerOptions.SetDecoration(itemsGb, DecorationType.None);
			transitionOtherOptions.SetDecoration(itemsGb, DecorationType.None);
			resources.ApplyResources(itemsGb, "itemsGb");
			itemsGb.Name = "itemsGb";
			itemsGb.TabStop = false;
			// 
			// productsQuantityLbl
			// 
			resources.ApplyResources(productsQuantityLbl, "productsQuantityLbl");
			transitionPayWith.SetDecoration(productsQuantityLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(productsQuantityLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(productsQuantityLbl, DecorationType.None);
			productsQuantityLbl.ForeColor = Color.FromArgb(64, 64, 64);
			productsQuantityLbl.Name = "productsQuantityLbl";
			// 
			// itemsQuantityTxt
			// 
			transitionPayWith.SetDecoration(itemsQuantityTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(itemsQuantityTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(itemsQuantityTxt, DecorationType.None);
			resources.ApplyResources(itemsQuantityTxt, "itemsQuantityTxt");
			itemsQuantityTxt.ForeColor = Color.FromArgb(64, 64, 64);
			itemsQuantityTxt.Name = "itemsQuantityTxt";
			// 
			// productsQuantityTxt
			// 
			transitionPayWith.SetDecoration(productsQuantityTxt, DecorationType.None);
			transitionOtherOptions.SetDecoration(productsQuantityTxt, DecorationType.None);
			transitionManagerOptions.SetDecoration(productsQuantityTxt, DecorationType.None);
			resources.ApplyResources(productsQuantityTxt, "productsQuantityTxt");
			productsQuantityTxt.ForeColor = Color.FromArgb(64, 64, 64);
			productsQuantityTxt.Name = "productsQuantityTxt";
			// 
			// itemsQuantityLbl
			// 
			resources.ApplyResources(itemsQuantityLbl, "itemsQuantityLbl");
			transitionPayWith.SetDecoration(itemsQuantityLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(itemsQuantityLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(itemsQuantityLbl, DecorationType.None);
			itemsQuantityLbl.ForeColor = Color.FromArgb(64, 64, 64);
			itemsQuantityLbl.Name = "itemsQuantityLbl";
			// 
			// rightSidePanel
			// 
			rightSidePanel.Controls.Add(generalOptionsTlp);
			transitionOtherOptions.SetDecoration(rightSidePanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(rightSidePanel, DecorationType.None);
			transitionPayWith.SetDecoration(rightSidePanel, DecorationType.None);
			resources.ApplyResources(rightSidePanel, "rightSidePanel");
			rightSidePanel.Name = "rightSidePanel";
			rightSidePanel.Validar = false;
			// 
			// generalOptionsTlp
			// 
			resources.ApplyResources(generalOptionsTlp, "generalOptionsTlp");
			generalOptionsTlp.Controls.Add(invoiceCardGb, 0, 0);
			generalOptionsTlp.Controls.Add(groupBox1, 0, 1);
			transitionPayWith.SetDecoration(generalOptionsTlp, DecorationType.None);
			transitionManagerOptions.SetDecoration(generalOptionsTlp, DecorationType.None);
			transitionOtherOptions.SetDecoration(generalOptionsTlp, DecorationType.None);
			generalOptionsTlp.Name = "generalOptionsTlp";
			// 
			// invoiceCardGb
			// 
			invoiceCardGb.Controls.Add(invoicePanel);
			transitionManagerOptions.SetDecoration(invoiceCardGb, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceCardGb, DecorationType.None);
			transitionPayWith.SetDecoration(invoiceCardGb, DecorationType.None);
			resources.ApplyResources(invoiceCardGb, "invoiceCardGb");
			invoiceCardGb.Name = "invoiceCardGb";
			invoiceCardGb.TabStop = false;
			// 
			// invoicePanel
			// 
			invoicePanel.Controls.Add(invoiceRncLbl);
			invoicePanel.Controls.Add(invoiceNcfLbl);
			invoicePanel.Controls.Add(invoiceCodeLbl);
			invoicePanel.Controls.Add(customerPb);
			invoicePanel.Controls.Add(invoiceDateLbl);
			invoicePanel.Controls.Add(invoiceCustomerLbl);
			invoicePanel.Controls.Add(invoiceAmountLbl);
			invoicePanel.Controls.Add(invoiceSocialReasonLbl);
			transitionOtherOptions.SetDecoration(invoicePanel, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoicePanel, DecorationType.None);
			transitionPayWith.SetDecoration(invoicePanel, DecorationType.None);
			resources.ApplyResources(invoicePanel, "invoicePanel");
			invoicePanel.Name = "invoicePanel";
			invoicePanel.Validar = false;
			// 
			// invoiceRncLbl
			// 
			transitionPayWith.SetDecoration(invoiceRncLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceRncLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceRncLbl, DecorationType.None);
			resources.ApplyResources(invoiceRncLbl, "invoiceRncLbl");
			invoiceRncLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceRncLbl.Name = "invoiceRncLbl";
			// 
			// invoiceNcfLbl
			// 
			transitionPayWith.SetDecoration(invoiceNcfLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceNcfLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceNcfLbl, DecorationType.None);
			resources.ApplyResources(invoiceNcfLbl, "invoiceNcfLbl");
			invoiceNcfLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceNcfLbl.Name = "invoiceNcfLbl";
			// 
			// invoiceCodeLbl
			// 
			resources.ApplyResources(invoiceCodeLbl, "invoiceCodeLbl");
			invoiceCodeLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(invoiceCodeLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceCodeLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceCodeLbl, DecorationType.None);
			invoiceCodeLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceCodeLbl.Name = "invoiceCodeLbl";
			// 
			// customerPb
			// 
			customerPb.BackColor = Color.Transparent;
			transitionPayWith.SetDecoration(customerPb, DecorationType.None);
			transitionOtherOptions.SetDecoration(customerPb, DecorationType.None);
			transitionManagerOptions.SetDecoration(customerPb, DecorationType.None);
			resources.ApplyResources(customerPb, "customerPb");
			customerPb.Name = "customerPb";
			customerPb.TabStop = false;
			// 
			// invoiceDateLbl
			// 
			resources.ApplyResources(invoiceDateLbl, "invoiceDateLbl");
			transitionPayWith.SetDecoration(invoiceDateLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceDateLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceDateLbl, DecorationType.None);
			invoiceDateLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceDateLbl.Name = "invoiceDateLbl";
			// 
			// invoiceCustomerLbl
			// 
			resources.ApplyResources(invoiceCustomerLbl, "invoiceCustomerLbl");
			invoiceCustomerLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(invoiceCustomerLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceCustomerLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceCustomerLbl, DecorationType.None);
			invoiceCustomerLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceCustomerLbl.Name = "invoiceCustomerLbl";
			// 
			// invoiceAmountLbl
			// 
			resources.ApplyResources(invoiceAmountLbl, "invoiceAmountLbl");
			invoiceAmountLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(invoiceAmountLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceAmountLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceAmountLbl, DecorationType.None);
			invoiceAmountLbl.ForeColor = Color.FromArgb(67, 160, 71);
			invoiceAmountLbl.Name = "invoiceAmountLbl";
			// 
			// invoiceSocialReasonLbl
			// 
			resources.ApplyResources(invoiceSocialReasonLbl, "invoiceSocialReasonLbl");
			invoiceSocialReasonLbl.AutoEllipsis = true;
			transitionPayWith.SetDecoration(invoiceSocialReasonLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceSocialReasonLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceSocialReasonLbl, DecorationType.None);
			invoiceSocialReasonLbl.ForeColor = Color.FromArgb(64, 64, 64);
			invoiceSocialReasonLbl.Name = "invoiceSocialReasonLbl";
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(ecfModificationTypeCb);
			groupBox1.Controls.Add(ecfModificationTypeLbl);
			groupBox1.Controls.Add(invoiceReturnTypeCb);
			groupBox1.Controls.Add(cLabel1);
			transitionManagerOptions.SetDecoration(groupBox1, DecorationType.None);
			transitionOtherOptions.SetDecoration(groupBox1, DecorationType.None);
			transitionPayWith.SetDecoration(groupBox1, DecorationType.None);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// ecfModificationTypeCb
			// 
			ecfModificationTypeCb.BackColor = SystemColors.Window;
			transitionPayWith.SetDecoration(ecfModificationTypeCb, DecorationType.None);
			transitionOtherOptions.SetDecoration(ecfModificationTypeCb, DecorationType.None);
			transitionManagerOptions.SetDecoration(ecfModificationTypeCb, DecorationType.None);
			ecfModificationTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
			ecfModificationTypeCb.DropDownWidth = 395;
			resources.ApplyResources(ecfModificationTypeCb, "ecfModificationTypeCb");
			ecfModificationTypeCb.FormattingEnabled = true;
			ecfModificationTypeCb.Items.AddRange(new object[] {
			resources.GetString("ecfModificationTypeCb.Items"),
			resources.GetString("ecfModificationTypeCb.Items1")});
			ecfModificationTypeCb.Name = "ecfModificationTypeCb";
			ecfModificationTypeCb.TabOnEnter = false;
			ecfModificationTypeCb.Validated = false;
			// 
			// ecfModificationTypeLbl
			// 
			transitionPayWith.SetDecoration(ecfModificationTypeLbl, DecorationType.None);
			transitionOtherOptions.SetDecoration(ecfModificationTypeLbl, DecorationType.None);
			transitionManagerOptions.SetDecoration(ecfModificationTypeLbl, DecorationType.None);
			resources.ApplyResources(ecfModificationTypeLbl, "ecfModificationTypeLbl");
			ecfModificationTypeLbl.ForeColor = Color.FromArgb(64, 64, 64);
			ecfModificationTypeLbl.Name = "ecfModificationTypeLbl";
			// 
			// invoiceReturnTypeCb
			// 
			invoiceReturnTypeCb.BackColor = SystemColors.Window;
			transitionPayWith.SetDecoration(invoiceReturnTypeCb, DecorationType.None);
			transitionOtherOptions.SetDecoration(invoiceReturnTypeCb, DecorationType.None);
			transitionManagerOptions.SetDecoration(invoiceReturnTypeCb, DecorationType.None);
			invoiceReturnTypeCb.DropDownStyle = ComboBoxStyle.DropDownList;
			invoiceReturnTypeCb.DropDownWidth = 395;
			resources.ApplyResources(invoiceReturnTypeCb, "invoiceReturnTypeCb");
			invoiceReturnTypeCb.FormattingEnabled = true;
			invoiceReturnTypeCb.Items.AddRange(new object[] {
			resources.GetString("invoiceReturnTypeCb.Items"),
			resources.GetString("invoiceReturnTypeCb.Items1")});
			invoiceReturnTypeCb.Name = "invoiceReturnTypeCb";
			invoiceReturnTypeCb.TabOnEnter = false;
			invoiceReturnTypeCb.Validated = false;
			// 
			// cLabel1
			// 
			transitionPayWith.SetDecoration(cLabel1, DecorationType.None);
			transitionOtherOptions.SetDecoration(cLabel1, DecorationType.None);
			transitionManagerOptions.SetDecoration(cLabel1, DecorationType.None);
			resources.ApplyResources(cLabel1, "cLabel1");
			cLabel1.ForeColor = Color.FromArgb(64, 64, 64);
			cLabel1.Name = "cLabel1";
			// 
			// timerPromo
			// 
			timerPromo.Interval = 10;
			timerPromo.Tick += Func_Tick;
			// 
			// transitionOtherOptions
			// 
			transitionOtherOptions.AnimationType = AnimationType.HorizBlind;
			transitionOtherOptions.Cursor = null;
			animation3.AnimateOnlyDifferences = true;
			animation3.BlindCoeff = (PointF)resources.GetObject("animation3.BlindCoeff");
			animation3.LeafCoeff = 0F;
			animation3.MaxTime = 1F;
			animation3.MinTime = 0F;
			animation3.MosaicCoeff = (PointF)resources.GetObject("animation3.MosaicCoeff");
			animation3.MosaicShift = (PointF)resources.GetObject("animation3.MosaicShift");
			animation3.MosaicSize = 0;
			animation3.Padding = new Padding(0);
			animation3.RotateCoeff = 0F;
			animation3.RotateLimit = 0F;
			animation3.ScaleCoeff = (PointF)resources.GetObject("animation3.ScaleCoeff");
			animation3.SlideCoeff = (PointF)resources.GetObject("animation3.SlideCoeff");
			animation3.TimeCoeff = 0F;
			animation3.TransparencyCoeff = 0F;
			transitionOtherOptions.DefaultAnimation = animation3;
			transitionOtherOptions.Interval = 8;
			transitionOtherOptions.MaxAnimationTime = 300;
			// 
			// transitionPayWith
			// 
			transitionPayWith.AnimationType = AnimationType.HorizBlind;
			transitionPayWith.Cursor = null;
			animation2.AnimateOnlyDifferences = true;
			animation2.BlindCoeff = (PointF)resources.GetObject("animation2.BlindCoeff");
			animation2.LeafCoeff = 0F;
			animation2.MaxTime = 1F;
			animation2.MinTime = 0F;
			animation2.MosaicCoeff = (PointF)resources.GetObject("animation2.MosaicCoeff");
			animation2.MosaicShift = (PointF)resources.GetObject("animation2.MosaicShift");
			animation2.MosaicSize = 0;
			animation2.Padding = new Padding(0);
			animation2.RotateCoeff = 0F;
			animation2.RotateLimit = 0F;
			animation2.ScaleCoeff = (PointF)resources.GetObject("animation2.ScaleCoeff");
			animation2.SlideCoeff = (PointF)resources.GetObject("animation2.SlideCoeff");
			animation2.TimeCoeff = 0F;
			animation2.TransparencyCoeff = 0F;
			transitionPayWith.DefaultAnimation = animation2;
			transitionPayWith.Interval = 8;
			transitionPayWith.MaxAnimationTime = 300;
			// 
			// ReturnForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			Controls.Add(productsDgv);
			Controls.Add(rightSidePanel);
			Controls.Add(bottomPanel);
			Controls.Add(rightSideOptionsPanel);
			Controls.Add(topPanel);
			transitionOtherOptions.SetDecoration(this, DecorationType.None);
			transitionManagerOptions.SetDecoration(this, DecorationType.None);
			transitionPayWith.SetDecoration(this, DecorationType.None);
			KeyPreview = true;
			Name = "ReturnForm";
			WindowState = FormWindowState.Maximized;
			Load += ReturnForm_Load;
			KeyDown += Func_KeyDown;
			((ISupportInitialize)productsDgv).EndInit();
			topPanel.ResumeLayout(false);
			topLeftPanel.ResumeLayout(false);
			topLeftPanel.PerformLayout();
			searchPanel.ResumeLayout(false);
			searchPanel.PerformLayout();
			((ISupportInitialize)searchProductBtn).EndInit();
			topRightPanel.ResumeLayout(false);
			((ISupportInitialize)userPb).EndInit();
			addCustomerPanel.ResumeLayout(false);
			customerInfoPanel.ResumeLayout(false);
			customerInfoPanel.PerformLayout();
			((ISupportInitialize)customerAvatarPb).EndInit();
			((ISupportInitialize)discountPb).EndInit();
			((ISupportInitialize)phonePb).EndInit();
			((ISupportInitialize)addressPb).EndInit();
			logoPanel.ResumeLayout(false);
			((ISupportInitialize)companyLogoPb).EndInit();
			rightSideOptionsPanel.ResumeLayout(false);
			tlpRightSideOptions.ResumeLayout(false);
			bottomPanel.ResumeLayout(false);
			customerGb.ResumeLayout(false);
			summaryGb.ResumeLayout(false);
			summaryGb.PerformLayout();
			itemsGb.ResumeLayout(false);
			itemsGb.PerformLayout();
			rightSidePanel.ResumeLayout(false);
			generalOptionsTlp.ResumeLayout(false);
			invoiceCardGb.ResumeLayout(false);
			invoicePanel.ResumeLayout(false);
			((ISupportInitialize)customerPb).EndInit();
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
    }
}
