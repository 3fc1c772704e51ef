/*
 * Lets a cashier count the money on hand for the current cashbox balancing, enter other payment
 * totals, and then save and print a preliminary balancing. On load, FillData shows header values
 * read from AppRepository, and FillGrids loads the denomination and currency catalogs, merges in
 * any quantities and amounts already saved for this balancing, and binds them to three grids.
 * Recalculate runs after each grid edit and each change to the editable amount boxes; it rebuilds
 * the shared cashierPreBalancing object and refreshes the read-only cash, other-currency and total
 * boxes. Print saves that object with the non-zero rows, then ShowReport reloads the saved record
 * and opens the breakdown report; the printing flag blocks a second save until that chain
 * finishes.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    public class CashierPreBalancingForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        #region Globals
        /// <summary>
        /// Bills and coins both hold Denomination rows split by Type; these fields are the grids'
        /// data sources, and Recalculate and Print read them. They stay null until FillGrids
        /// finishes its awaits.
        /// </summary>
        BindingList<Denomination> bills;
        BindingList<Denomination> currencies;
        BindingList<Currency> otherCurrencies;
        /// <summary>
        /// Running totals for the form. It is created only after the grids are bound, so a null
        /// value tells the text-change handler that loading is not done yet.
        /// </summary>
        CashierPreBalancing cashierPreBalancing;
        /// <summary>
        /// Set for the whole save-and-report sequence so that repeated clicks on print cannot
        /// insert the breakdown more than once; it is cleared on every error path and after the
        /// report closes.
        /// </summary>
        bool printing;
        #endregion

        #region Constructors
        /// <summary>
        /// Adds an extra class style to the parameters used when the window handle is created. The
        /// property is read before the handle exists, so changing it later has no effect on a
        /// window already shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparam = base.CreateParams;
                handleparam.ClassStyle |= 0x20000;
                return handleparam;
            }
        }

        /// <summary>
        /// Links every amount box back to this form and turns the on-screen keyboard on or off for
        /// all of them from the shared application settings. InitializeComponent must run first
        /// because the boxes do not exist before it.
        /// </summary>
        public CashierPreBalancingForm()
        {
            InitializeComponent();
            Text = "Cuadre Preliminar de Cajero";
            cashTxt.parentForm = otherCurrenciesTxt.parentForm = cardTxt.parentForm = chequeTxt.parentForm = depositsTxt.parentForm = expensesTxt.parentForm = bonoClubTxt.parentForm = totalTxt.parentForm = this;
            cashTxt.UseVirtualKeyboard = otherCurrenciesTxt.UseVirtualKeyboard = cardTxt.UseVirtualKeyboard = chequeTxt.UseVirtualKeyboard = depositsTxt.UseVirtualKeyboard = expensesTxt.UseVirtualKeyboard = bonoClubTxt.UseVirtualKeyboard = totalTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
        }
        #endregion

        #region Events
        /// <summary>
        /// Loading is started here rather than in the constructor, so the header and grids are
        /// filled once the form is about to be shown.
        /// </summary>
        private void CashierPreBalancingForm_Load(object sender, EventArgs e)
        {
            FillData();
        }

        /// <summary>
        /// A single click handler for the print, cancel and title-bar exit buttons, which tells
        /// them apart by comparing the sender reference.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if (sender == printBtn)
                Print();
            else if (sender == cancelBtn || sender == exitButton)
                Cancel();
        }

        /// <summary>
        /// Escape only cancels when the event comes from the form itself. Suppressing the key press
        /// stops it from also reaching the focused control.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && sender == this)
            {
                e.SuppressKeyPress = true;
                Cancel();
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Setting DialogResult closes a form that was opened with ShowDialog and reports Cancel to
        /// the caller; nothing is saved.
        /// </summary>
        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        #region FillMethods

        /// <summary>
        /// Reads the date, balancing code, cashier, cashbox and funds from AppRepository, so these
        /// must already be set before the form loads. It then starts the grid loading without
        /// waiting for it.
        /// </summary>
        private void FillData()
        {
            // Fecha
            dateLbl.Text = AppRepository.cashboxBalancing.Date.ToString("dd-MM-yyyy");

            // Apertura
            cashboxBalancingCodeLbl.Text = $"Cuadre #{AppRepository.cashboxBalancing.CashboxBalancingCode}";

            // Cajero
            cashierNameLbl.Text = AppRepository.cashier.CashierCode + " - " + AppRepository.cashier.Name;

            // Caja
            cashboxNameLbl.Text = AppRepository.cashbox.CashboxCode + " - " + AppRepository.cashbox.Name;

            // Fondos
            cashboxFundsLbl.Text = "$ " + AppRepository.cashboxBalancing.Funds.ToString(Strings.repository.AmountDecimalFormat);

            // Se llena los grids
            FillGrids();
        }

        /// <summary>
        /// The designer marks all three grids read-only; the lines below reopen them so that only
        /// the quantity column (or the amount column for other currencies) can be edited. The
        /// method is async void, so its error dialogs appear while the form is already open, and
        /// the fields stay null until the end.
        /// </summary>
        private async void FillGrids()
        {
            // Bills
            billsDgv.AutoGenerateColumns = false;
            billsDgv.ReadOnly = false;
            billQuantity.ReadOnly = false;
            billValue.ReadOnly = billTotal.ReadOnly = true;

            // Currencies
            currenciesDgv.AutoGenerateColumns = false;
            currenciesDgv.ReadOnly = false;
            currencyQuantity.ReadOnly = false;
            currencyValue.ReadOnly = currencyTotal.ReadOnly = true;

            // OtherCurrencies
            otherCurrenciesDgv.AutoGenerateColumns = false;
            otherCurrenciesDgv.ReadOnly = false;
            otherCurrencyAmount.ReadOnly = false;
            otherCurrencyName.ReadOnly = otherCurrencyRate.ReadOnly = otherCurrencyTotal.ReadOnly = true;

            // These locals shadow the fields. They start empty, so if a load fails the grids are
            // still bound to empty lists rather than to null.
            List<Denomination> bills = new List<Denomination>();
            List<Denomination> currencies = new List<Denomination>();
            List<Currency> otherCurrencies = new List<Currency>();

            // Without an argument this call returns the full denomination catalog; the call below
            // with the balancing returns only what was already saved for it.
            Response<Denomination> response = await CashierPreBalancingRepository.GetDenominations();

            if (!response.Error)
            {
                if (response.ReturnedObjectList != null && response.ReturnedObjectList.Count > 0)
                {
                    Response<Denomination> responseCashierBalancing = await CashierPreBalancingRepository.GetDenominations(AppRepository.cashboxBalancing);

                    if (!responseCashierBalancing.Error)
                    {
                        if (responseCashierBalancing.ReturnedObjectList != null && responseCashierBalancing.ReturnedObjectList.Count > 0)
                        {
                            // Copies saved quantities onto catalog rows that have the same Code.
                            // If a code is saved twice, the later entry wins; catalog rows with no
                            // saved entry keep the quantity they came with.
                            foreach (var denominationCharging in responseCashierBalancing.ReturnedObjectList)
                            {
                                foreach (var denomination in response.ReturnedObjectList)
                                {
                                    if (denominationCharging.Code == denomination.Code)
                                        denomination.Quantity = denominationCharging.Quantity;
                                }
                            }
                        }
                    }
                    else
                    { 
                        // A failure to read the saved counts is only reported. The catalog is
                        // still split and shown, so the cashier can count again from scratch.
                        string message = $"Error al cargar las denominaciones del precueadre:\n\n{responseCashierBalancing.ResponseError.Message}";
                        new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message, DialogType.Error, responseCashierBalancing.ResponseError.Exception).ShowDialog(); 
                    }

                    // "B" rows go to the bills grid and "M" rows to the coins grid; a row with any
                    // other Type appears in neither grid and is left out of every total.
                    bills = response.ReturnedObjectList.Where(bill => bill.Type == "B").ToList();
                    currencies = response.ReturnedObjectList.Where(bill => bill.Type == "M").ToList();
                }

                // Currencies are only requested when the denomination call succeeded, because this
                // whole block sits inside that success branch.
                Response<Currency> responseCurrencies = await CurrencyRepository.Get();

                if (!responseCurrencies.Error)
                {
                    if (responseCurrencies.ReturnedObjectList != null && responseCurrencies.ReturnedObjectList.Count > 0)
                    {
                        Response<Currency> responseCashierBalancing = await CashierPreBalancingRepository.GetCurrencies(AppRepository.cashboxBalancing);

                        if (!responseCashierBalancing.Error)
                        {
                            if (responseCashierBalancing.ReturnedObjectList != null && responseCashierBalancing.ReturnedObjectList.Count > 0)
                            {
                                foreach (var cashierBalancingCurrency in responseCashierBalancing.ReturnedObjectList)
                                {
                                    foreach (var currency in responseCurrencies.ReturnedObjectList)
                                    {
                                        // Codes are trimmed on both sides before comparing, so
                                        // padded values such as "USD " still match "USD".
                                        if (cashierBalancingCurrency.CurrencyCode.Trim() == currency.CurrencyCode.Trim())
                                            currency.Amount = cashierBalancingCurrency.Amount;
                                    }
                                }
                            }
                        }
                        else
                        {
                            string message = $"Error al cargar las monedas del precueadre:\n\n{ responseCashierBalancing.ResponseError.Message}";
                            new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message, DialogType.Error, responseCashierBalancing.ResponseError.Exception).ShowDialog();
                        }

                        otherCurrencies = responseCurrencies.ReturnedObjectList;
                    }
                }
                else
                {
                    string message = $"Error al cargar las monedas:\n\n{responseCurrencies.ResponseError.Message}";
                    new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message, DialogType.Error, responseCurrencies.ResponseError.Exception).ShowDialog();
                }
            }
            else
            {
                string message = $"Error al cargar las denominaciones:\n\n{response.ResponseError.Message}";
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
            }

            // The lists are wrapped in BindingLists so that edits made in the grid write straight
            // into the Denomination and Currency objects that Recalculate sums.
            this.bills = new BindingList<Denomination>(bills);
            this.currencies = new BindingList<Denomination>(currencies);
            this.otherCurrencies = new BindingList<Currency>(otherCurrencies);

            billsDgv.DataSource = this.bills;
            currenciesDgv.DataSource = this.currencies;
            otherCurrenciesDgv.DataSource = this.otherCurrencies;

            // Creating the object only now is what lets Txt_TextChanged skip recalculating while
            // the form is still loading.
            cashierPreBalancing = new CashierPreBalancing();
            Recalculate();
        }
        #endregion

        #region DGVBillsEvents
        /// <summary>
        /// Clearing the selection when focus leaves a grid means only one grid shows a highlighted
        /// row at a time.
        /// </summary>
        private void DgvOtherCurrencies_Leave(object sender, EventArgs e)
        {
            otherCurrenciesDgv.ClearSelection();
        }

        private void DgvBills_Leave(object sender, EventArgs e)
        {
            billsDgv.ClearSelection();
        }

        private void DgvCurrencies_Leave(object sender, EventArgs e)
        {
            currenciesDgv.ClearSelection();
        }

        private void Dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Recalculate();
        }

        /// <summary>
        /// Designer initialization and data loading can raise TextChanged before the totals object
        /// exists, so the handler returns early until FillGrids has created it.
        /// </summary>
        private void Txt_TextChanged(object sender, EventArgs e)
        {
            if (cashierPreBalancing == null)
                return;
            Recalculate();
        }

        /// <summary>
        /// Every subtotal is recomputed from scratch on each call instead of being adjusted by the
        /// change. For example, bills of 1000 and coins of 25.50 give Cash 1025.50, shown with the
        /// shared amount format. Total itself is computed by the entity, not here.
        /// </summary>
        private void Recalculate()
        {
            // Bills
            cashierPreBalancing.Bills = bills.Sum(bill => bill.Total);
            // Currencies
            cashierPreBalancing.Currencies = currencies.Sum(currency => currency.Total);

            // Cash
            cashierPreBalancing.Cash = cashierPreBalancing.Bills + cashierPreBalancing.Currencies;

            // Other Currencies
            cashierPreBalancing.OtherCurrencies = otherCurrencies.Sum(currency => currency.Total);

            // Cash and other currencies are written into read-only boxes. These boxes have no
            // TextChanged handler, so writing to them does not start Recalculate again.
            cashTxt.Text = cashierPreBalancing.Cash.ToString(Strings.repository.AmountDecimalFormat);
            otherCurrenciesTxt.Text = cashierPreBalancing.OtherCurrencies.ToString(Strings.repository.AmountDecimalFormat);

            // Card
            cashierPreBalancing.Card = decimal.TryParse(cardTxt.Text, out decimal result) ? decimal.Parse(cardTxt.Text) : decimal.Zero;

            // Cheque
            cashierPreBalancing.Cheque = decimal.TryParse(chequeTxt.Text, out result) ? decimal.Parse(chequeTxt.Text) : decimal.Zero;

            // Deposits
            cashierPreBalancing.Deposits = decimal.TryParse(depositsTxt.Text, out result) ? decimal.Parse(depositsTxt.Text) : decimal.Zero;

            // Expenses
            cashierPreBalancing.Expenses = decimal.TryParse(expensesTxt.Text, out result) ? decimal.Parse(expensesTxt.Text) : decimal.Zero;

            // Bono Club
            cashierPreBalancing.BonoClub = decimal.TryParse(bonoClubTxt.Text, out result) ? decimal.Parse(bonoClubTxt.Text) : decimal.Zero;


            // Total
            totalTxt.Text = cashierPreBalancing.Total.ToString(Strings.repository.AmountDecimalFormat);

        }

        /// <summary>
        /// An empty handler keeps the grid from showing its default error dialog when a cell value
        /// cannot be converted (for example, text typed into a quantity). The cell simply keeps its
        /// previous value.
        /// </summary>
        private void Dgv_DataError(object sender, DataGridViewDataErrorEventArgs e) { }
        #endregion

        #region Buttons
        /// <summary>
        /// Does nothing when the total is zero or negative, or while a previous save is still
        /// running. Only rows with a positive total are sent: bills and coins together in one list,
        /// and other currencies in another.
        /// </summary>
        private async void Print()
        {
            if (cashierPreBalancing == null || cashierPreBalancing.Total <= 0)
                return;

            if (printing) return;

            printing = true;

            List<Denomination> bills = this.bills.Where(bill => bill.Total > 0).ToList();
            List<Denomination> currencies = this.currencies.Where(currency => currency.Total > 0).ToList();
            List<Denomination> denominations = new List<Denomination>(bills.Count + currencies.Count);
            denominations.AddRange(bills);
            denominations.AddRange(currencies);

            List<Currency> otherCurrencies = this.otherCurrencies.Where(currency => currency.Total > 0).ToList();

            // Saves the header totals and the non-zero breakdown for the current balancing. On
            // failure the flag is cleared so the cashier can retry, and the form stays open.
            Response<CashierPreBalancing> response = await CashierPreBalancingRepository.Insert(AppRepository.cashboxBalancing, cashierPreBalancing, denominations, otherCurrencies);

            if (response.Error)
            {
                new MessageDialogV2("Error al insertar el desglose", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                printing = false;
                return;
            }

            // Not awaited; ShowReport clears the printing flag itself once the report has closed
            // or its load has failed.
            ShowReport(denominations, otherCurrencies);
        }
        #endregion

        #region ShowReports
        /// <summary>
        /// Reloads the stored pre-balancing after the insert and passes it, together with the
        /// in-memory totals and the rows that were sent, to the breakdown report. The form closes
        /// with OK only after the report dialog has been closed.
        /// </summary>
        private async void ShowReport(List<Denomination> denominations, List<Currency> otherCurrencies)
        {
            Response<CashierPreBalancing> response = await CashierPreBalancingRepository.Get(AppRepository.cashboxBalancing);

            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                printing = false;
                return;
            }

            new CashierBreakdownReportForm(AppRepository.cashboxBalancing, cashierPreBalancing, response.ReturnedObject, denominations, otherCurrencies).ShowDialog();
            DialogResult = DialogResult.OK;
            printing = false;
        }
        #endregion
        #endregion

        #region Generated by Windows Forms Designer

        #region Global
        /// <summary>
        /// Designer container for non-visual components; it is disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates the controls, applies layout and text from the form's resources, and connects
        /// the handlers: grid end-edit, data-error and leave events; TextChanged on the five
        /// editable amount boxes only; and Load and KeyDown on the form. The grids are bound by
        /// DataPropertyName to Value, Quantity, Total, Name, Amount and Rate, and are left
        /// read-only here until FillGrids runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashierPreBalancingForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            printBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            cashierLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashboxLbl = new CustomLibrary.Controls.Custom.cLabel();
            fundsLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashboxBalancingCodeLbl = new CustomLibrary.Controls.Custom.cLabel();
            dateLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashboxFundsLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashierNameLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashboxNameLbl = new CustomLibrary.Controls.Custom.cLabel();
            billsDgv = new CustomLibrary.Controls.Custom.cDataGridView();
            billValue = new DataGridViewTextBoxColumn();
            billQuantity = new DataGridViewTextBoxColumn();
            billTotal = new DataGridViewTextBoxColumn();
            cashBreakdownLbl = new CustomLibrary.Controls.Custom.cLabel();
            currenciesBreakdownLbl = new CustomLibrary.Controls.Custom.cLabel();
            otherCurrenciesBreakdownLbl = new CustomLibrary.Controls.Custom.cLabel();
            otherCurrenciesDgv = new CustomLibrary.Controls.Custom.cDataGridView();
            otherCurrencyName = new DataGridViewTextBoxColumn();
            otherCurrencyAmount = new DataGridViewTextBoxColumn();
            otherCurrencyRate = new DataGridViewTextBoxColumn();
            otherCurrencyTotal = new DataGridViewTextBoxColumn();
            cashTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            cashboxFundsTitleLbl = new CustomLibrary.Controls.Custom.cLabel();
            cashLbl = new CustomLibrary.Controls.Custom.cLabel();
            otherCurrenciesLbl = new CustomLibrary.Controls.Custom.cLabel();
            otherCurrenciesTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            cardLbl = new CustomLibrary.Controls.Custom.cLabel();
            cardTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            chequeLbl = new CustomLibrary.Controls.Custom.cLabel();
            chequeTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            depositsLbl = new CustomLibrary.Controls.Custom.cLabel();
            depositsTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            expensesLbl = new CustomLibrary.Controls.Custom.cLabel();
            expensesTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            bonoClubLbl = new CustomLibrary.Controls.Custom.cLabel();
            bonoClubTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            totalLbl = new CustomLibrary.Controls.Custom.cLabel();
            totalTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            currenciesDgv = new CustomLibrary.Controls.Custom.cDataGridView();
            currencyValue = new DataGridViewTextBoxColumn();
            currencyQuantity = new DataGridViewTextBoxColumn();
            currencyTotal = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)billsDgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)otherCurrenciesDgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)currenciesDgv).BeginInit();
            SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(exitButton, "exitButton");
            exitButton.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            exitButton.FlatAppearance.BorderSize = 0;
            exitButton.FlatAppearance.MouseOverBackColor = Color.Transparent;
            exitButton.Click += Fun_Click;
            // 
            // lblTitle
            // 
            resources.ApplyResources(lblTitle, "lblTitle");
            // 
            // cancelBtn
            // 
            cancelBtn.BackColor = Color.White;
            resources.ApplyResources(cancelBtn, "cancelBtn");
            cancelBtn.focusable = false;
            cancelBtn.ForeColor = Color.IndianRed;
            cancelBtn.Name = "cancelBtn";
            cancelBtn.UseVisualStyleBackColor = false;
            cancelBtn.Click += Fun_Click;
            // 
            // printBtn
            // 
            printBtn.BackColor = Color.FromArgb(0, 150, 136);
            printBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(printBtn, "printBtn");
            printBtn.ForeColor = Color.White;
            printBtn.Name = "printBtn";
            printBtn.UseVisualStyleBackColor = false;
            printBtn.Click += Fun_Click;
            // 
            // cashierLbl
            // 
            resources.ApplyResources(cashierLbl, "cashierLbl");
            cashierLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashierLbl.Name = "cashierLbl";
            // 
            // cashboxLbl
            // 
            resources.ApplyResources(cashboxLbl, "cashboxLbl");
            cashboxLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashboxLbl.Name = "cashboxLbl";
            // 
            // fundsLbl
            // 
            resources.ApplyResources(fundsLbl, "fundsLbl");
            fundsLbl.ForeColor = Color.FromArgb(64, 64, 64);
            fundsLbl.Name = "fundsLbl";
            // 
            // cashboxBalancingCodeLbl
            // 
            resources.ApplyResources(cashboxBalancingCodeLbl, "cashboxBalancingCodeLbl");
            cashboxBalancingCodeLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashboxBalancingCodeLbl.Name = "cashboxBalancingCodeLbl";
            // 
            // dateLbl
            // 
            resources.ApplyResources(dateLbl, "dateLbl");
            dateLbl.ForeColor = Color.FromArgb(64, 64, 64);
            dateLbl.Name = "dateLbl";
            // 
            // cashboxFundsLbl
            // 
            cashboxFundsLbl.AutoEllipsis = true;
            resources.ApplyResources(cashboxFundsLbl, "cashboxFundsLbl");
            cashboxFundsLbl.ForeColor = Color.FromArgb(67, 160, 71);
            cashboxFundsLbl.Name = "cashboxFundsLbl";
            // 
            // cashierNameLbl
            // 
            resources.ApplyResources(cashierNameLbl, "cashierNameLbl");
            cashierNameLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashierNameLbl.Name = "cashierNameLbl";
            // 
            // cashboxNameLbl
            // 
            resources.ApplyResources(cashboxNameLbl, "cashboxNameLbl");
            cashboxNameLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashboxNameLbl.Name = "cashboxNameLbl";
            // 
            // billsDgv
            // 
            billsDgv.AllowUserToAddRows = false;
            billsDgv.AllowUserToDeleteRows = false;
            billsDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.ButtonFace;
            billsDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            billsDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            billsDgv.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            billsDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(billsDgv, "billsDgv");
            billsDgv.Columns.AddRange(new DataGridViewColumn[] { billValue, billQuantity, billTotal });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(207, 216, 220);
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.GrayText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            billsDgv.DefaultCellStyle = dataGridViewCellStyle3;
            billsDgv.EnableHeadersVisualStyles = false;
            billsDgv.GridColor = Color.WhiteSmoke;
            billsDgv.MultiSelect = false;
            billsDgv.Name = "billsDgv";
            billsDgv.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            billsDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            billsDgv.RowHeadersVisible = false;
            billsDgv.RowTemplate.Height = 30;
            billsDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            billsDgv.CellEndEdit += Dgv_CellEndEdit;
            billsDgv.DataError += Dgv_DataError;
            billsDgv.Leave += DgvBills_Leave;
            // 
            // billValue
            // 
            billValue.DataPropertyName = "Value";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            billValue.DefaultCellStyle = dataGridViewCellStyle5;
            billValue.FillWeight = 110F;
            resources.ApplyResources(billValue, "billValue");
            billValue.Name = "billValue";
            billValue.ReadOnly = true;
            // 
            // billQuantity
            // 
            billQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            billQuantity.DefaultCellStyle = dataGridViewCellStyle6;
            billQuantity.FillWeight = 80F;
            resources.ApplyResources(billQuantity, "billQuantity");
            billQuantity.Name = "billQuantity";
            billQuantity.ReadOnly = true;
            // 
            // billTotal
            // 
            billTotal.DataPropertyName = "Total";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            billTotal.DefaultCellStyle = dataGridViewCellStyle7;
            billTotal.FillWeight = 130F;
            resources.ApplyResources(billTotal, "billTotal");
            billTotal.Name = "billTotal";
            billTotal.ReadOnly = true;
            // 
            // cashBreakdownLbl
            // 
            resources.ApplyResources(cashBreakdownLbl, "cashBreakdownLbl");
            cashBreakdownLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashBreakdownLbl.Name = "cashBreakdownLbl";
            // 
            // currenciesBreakdownLbl
            // 
            resources.ApplyResources(currenciesBreakdownLbl, "currenciesBreakdownLbl");
            currenciesBreakdownLbl.ForeColor = Color.FromArgb(64, 64, 64);
            currenciesBreakdownLbl.Name = "currenciesBreakdownLbl";
            // 
            // otherCurrenciesBreakdownLbl
            // 
            resources.ApplyResources(otherCurrenciesBreakdownLbl, "otherCurrenciesBreakdownLbl");
            otherCurrenciesBreakdownLbl.ForeColor = Color.FromArgb(64, 64, 64);
            otherCurrenciesBreakdownLbl.Name = "otherCurrenciesBreakdownLbl";
            // 
            // otherCurrenciesDgv
            // 
            otherCurrenciesDgv.AllowUserToAddRows = false;
            otherCurrenciesDgv.AllowUserToDeleteRows = false;
            otherCurrenciesDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = SystemColors.ButtonFace;
            otherCurrenciesDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            otherCurrenciesDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            otherCurrenciesDgv.BackgroundColor = Color.White;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle9.ForeColor = Color.White;
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            otherCurrenciesDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(otherCurrenciesDgv, "otherCurrenciesDgv");
            otherCurrenciesDgv.Columns.AddRange(new DataGridViewColumn[] { otherCurrencyName, otherCurrencyAmount, otherCurrencyRate, otherCurrencyTotal });
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle10.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(207, 216, 220);
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.GrayText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            otherCurrenciesDgv.DefaultCellStyle = dataGridViewCellStyle10;
            otherCurrenciesDgv.EnableHeadersVisualStyles = false;
            otherCurrenciesDgv.GridColor = Color.WhiteSmoke;
            otherCurrenciesDgv.MultiSelect = false;
            otherCurrenciesDgv.Name = "otherCurrenciesDgv";
            otherCurrenciesDgv.ReadOnly = true;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            otherCurrenciesDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            otherCurrenciesDgv.RowHeadersVisible = false;
            otherCurrenciesDgv.RowTemplate.Height = 30;
            otherCurrenciesDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            otherCurrenciesDgv.CellEndEdit += Dgv_CellEndEdit;
            otherCurrenciesDgv.DataError += Dgv_DataError;
            otherCurrenciesDgv.Leave += DgvOtherCurrencies_Leave;
            // 
            // otherCurrencyName
            // 
            otherCurrencyName.DataPropertyName = "Name";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            otherCurrencyName.DefaultCellStyle = dataGridViewCellStyle12;
            otherCurrencyName.FillWeight = 130F;
            resources.ApplyResources(otherCurrencyName, "otherCurrencyName");
            otherCurrencyName.Name = "otherCurrencyName";
            otherCurrencyName.ReadOnly = true;
            // 
            // otherCurrencyAmount
            // 
            otherCurrencyAmount.DataPropertyName = "Amount";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            otherCurrencyAmount.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(otherCurrencyAmount, "otherCurrencyAmount");
            otherCurrencyAmount.Name = "otherCurrencyAmount";
            otherCurrencyAmount.ReadOnly = true;
            // 
            // otherCurrencyRate
            // 
            otherCurrencyRate.DataPropertyName = "Rate";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            otherCurrencyRate.DefaultCellStyle = dataGridViewCellStyle14;
            otherCurrencyRate.FillWeight = 50F;
            resources.ApplyResources(otherCurrencyRate, "otherCurrencyRate");
            otherCurrencyRate.Name = "otherCurrencyRate";
            otherCurrencyRate.ReadOnly = true;
            // 
            // otherCurrencyTotal
            // 
            otherCurrencyTotal.DataPropertyName = "Total";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            otherCurrencyTotal.DefaultCellStyle = dataGridViewCellStyle15;
            otherCurrencyTotal.FillWeight = 130F;
            resources.ApplyResources(otherCurrencyTotal, "otherCurrencyTotal");
            otherCurrencyTotal.Name = "otherCurrencyTotal";
            otherCurrencyTotal.ReadOnly = true;
            // 
            // cashTxt
            // 
            cashTxt.BackColor = Color.White;
            cashTxt.BorderStyle = BorderStyle.FixedSingle;
            cashTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(cashTxt, "cashTxt");
            cashTxt.ForeColor = Color.FromArgb(64, 64, 64);
            cashTxt.Name = "cashTxt";
            cashTxt.PlaceHolderText = null;
            cashTxt.ReadOnly = true;
            cashTxt.TabOnEnter = false;
            cashTxt.Validated = false;
            // 
            // cashboxFundsTitleLbl
            // 
            resources.ApplyResources(cashboxFundsTitleLbl, "cashboxFundsTitleLbl");
            cashboxFundsTitleLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashboxFundsTitleLbl.Name = "cashboxFundsTitleLbl";
            // 
            // cashLbl
            // 
            resources.ApplyResources(cashLbl, "cashLbl");
            cashLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cashLbl.Name = "cashLbl";
            // 
            // otherCurrenciesLbl
            // 
            resources.ApplyResources(otherCurrenciesLbl, "otherCurrenciesLbl");
            otherCurrenciesLbl.ForeColor = Color.FromArgb(64, 64, 64);
            otherCurrenciesLbl.Name = "otherCurrenciesLbl";
            // 
            // otherCurrenciesTxt
            // 
            otherCurrenciesTxt.BackColor = Color.White;
            otherCurrenciesTxt.BorderStyle = BorderStyle.FixedSingle;
            otherCurrenciesTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(otherCurrenciesTxt, "otherCurrenciesTxt");
            otherCurrenciesTxt.ForeColor = Color.FromArgb(64, 64, 64);
            otherCurrenciesTxt.Name = "otherCurrenciesTxt";
            otherCurrenciesTxt.PlaceHolderText = null;
            otherCurrenciesTxt.ReadOnly = true;
            otherCurrenciesTxt.TabOnEnter = false;
            otherCurrenciesTxt.Validated = false;
            // 
            // cardLbl
            // 
            resources.ApplyResources(cardLbl, "cardLbl");
            cardLbl.ForeColor = Color.FromArgb(64, 64, 64);
            cardLbl.Name = "cardLbl";
            // 
            // cardTxt
            // 
            cardTxt.BackColor = Color.White;
            cardTxt.BorderStyle = BorderStyle.FixedSingle;
            cardTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(cardTxt, "cardTxt");
            cardTxt.ForeColor = Color.FromArgb(64, 64, 64);
            cardTxt.Name = "cardTxt";
            cardTxt.PlaceHolderText = null;
            cardTxt.TabOnEnter = false;
            cardTxt.Validated = false;
            cardTxt.TextChanged += Txt_TextChanged;
            // 
            // chequeLbl
            // 
            resources.ApplyResources(chequeLbl, "chequeLbl");
            chequeLbl.ForeColor = Color.FromArgb(64, 64, 64);
            chequeLbl.Name = "chequeLbl";
            // 
            // chequeTxt
            // 
            chequeTxt.BackColor = Color.White;
            chequeTxt.BorderStyle = BorderStyle.FixedSingle;
            chequeTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(chequeTxt, "chequeTxt");
            chequeTxt.ForeColor = Color.FromArgb(64, 64, 64);
            chequeTxt.Name = "chequeTxt";
            chequeTxt.PlaceHolderText = null;
            chequeTxt.TabOnEnter = false;
            chequeTxt.Validated = false;
            chequeTxt.TextChanged += Txt_TextChanged;
            // 
            // depositsLbl
            // 
            resources.ApplyResources(depositsLbl, "depositsLbl");
            depositsLbl.ForeColor = Color.FromArgb(64, 64, 64);
            depositsLbl.Name = "depositsLbl";
            // 
            // depositsTxt
            // 
            depositsTxt.BackColor = Color.White;
            depositsTxt.BorderStyle = BorderStyle.FixedSingle;
            depositsTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(depositsTxt, "depositsTxt");
            depositsTxt.ForeColor = Color.FromArgb(64, 64, 64);
            depositsTxt.Name = "depositsTxt";
            depositsTxt.PlaceHolderText = null;
            depositsTxt.TabOnEnter = false;
            depositsTxt.Validated = false;
            depositsTxt.TextChanged += Txt_TextChanged;
            // 
            // expensesLbl
            // 
            resources.ApplyResources(expensesLbl, "expensesLbl");
            expensesLbl.ForeColor = Color.FromArgb(64, 64, 64);
            expensesLbl.Name = "expensesLbl";
            // 
            // expensesTxt
            // 
            expensesTxt.BackColor = Color.White;
            expensesTxt.BorderStyle = BorderStyle.FixedSingle;
            expensesTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(expensesTxt, "expensesTxt");
            expensesTxt.ForeColor = Color.FromArgb(64, 64, 64);
            expensesTxt.Name = "expensesTxt";
            expensesTxt.PlaceHolderText = null;
            expensesTxt.TabOnEnter = false;
            expensesTxt.Validated = false;
            expensesTxt.TextChanged += Txt_TextChanged;
            // 
            // bonoClubLbl
            // 
            resources.ApplyResources(bonoClubLbl, "bonoClubLbl");
            bonoClubLbl.ForeColor = Color.FromArgb(64, 64, 64);
            bonoClubLbl.Name = "bonoClubLbl";
            // 
            // bonoClubTxt
            // 
            bonoClubTxt.BackColor = Color.White;
            bonoClubTxt.BorderStyle = BorderStyle.FixedSingle;
            bonoClubTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(bonoClubTxt, "bonoClubTxt");
            bonoClubTxt.ForeColor = Color.FromArgb(64, 64, 64);
            bonoClubTxt.Name = "bonoClubTxt";
            bonoClubTxt.PlaceHolderText = null;
            bonoClubTxt.TabOnEnter = false;
            bonoClubTxt.Validated = false;
            bonoClubTxt.TextChanged += Txt_TextChanged;
            // 
            // totalLbl
            // 
            resources.ApplyResources(totalLbl, "totalLbl");
            totalLbl.ForeColor = Color.FromArgb(64, 64, 64);
            totalLbl.Name = "totalLbl";
            // 
            // totalTxt
            // 
            totalTxt.BackColor = Color.White;
            totalTxt.BorderStyle = BorderStyle.FixedSingle;
            totalTxt.CharacterCasing = CharacterCasing.Upper;
            resources.ApplyResources(totalTxt, "totalTxt");
            totalTxt.ForeColor = Color.FromArgb(67, 160, 71);
            totalTxt.Name = "totalTxt";
            totalTxt.PlaceHolderText = null;
            totalTxt.ReadOnly = true;
            totalTxt.TabOnEnter = false;
            totalTxt.Validated = false;
            // 
            // currenciesDgv
            // 
            currenciesDgv.AllowUserToAddRows = false;
            currenciesDgv.AllowUserToDeleteRows = false;
            currenciesDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle16.BackColor = SystemColors.ButtonFace;
            currenciesDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            currenciesDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            currenciesDgv.BackgroundColor = Color.White;
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle17.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle17.ForeColor = Color.White;
            dataGridViewCellStyle17.SelectionBackColor = Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = DataGridViewTriState.True;
            currenciesDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(currenciesDgv, "currenciesDgv");
            currenciesDgv.Columns.AddRange(new DataGridViewColumn[] { currencyValue, currencyQuantity, currencyTotal });
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = SystemColors.Window;
            dataGridViewCellStyle18.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle18.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = Color.FromArgb(207, 216, 220);
            dataGridViewCellStyle18.SelectionForeColor = SystemColors.GrayText;
            dataGridViewCellStyle18.WrapMode = DataGridViewTriState.False;
            currenciesDgv.DefaultCellStyle = dataGridViewCellStyle18;
            currenciesDgv.EnableHeadersVisualStyles = false;
            currenciesDgv.GridColor = Color.WhiteSmoke;
            currenciesDgv.MultiSelect = false;
            currenciesDgv.Name = "currenciesDgv";
            currenciesDgv.ReadOnly = true;
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.BackColor = SystemColors.Window;
            dataGridViewCellStyle19.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle19.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = DataGridViewTriState.True;
            currenciesDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            currenciesDgv.RowHeadersVisible = false;
            currenciesDgv.RowTemplate.Height = 30;
            currenciesDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            currenciesDgv.CellEndEdit += Dgv_CellEndEdit;
            currenciesDgv.DataError += Dgv_DataError;
            currenciesDgv.Leave += DgvCurrencies_Leave;
            // 
            // currencyValue
            // 
            currencyValue.DataPropertyName = "Value";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            currencyValue.DefaultCellStyle = dataGridViewCellStyle20;
            currencyValue.FillWeight = 101.4409F;
            resources.ApplyResources(currencyValue, "currencyValue");
            currencyValue.Name = "currencyValue";
            currencyValue.ReadOnly = true;
            // 
            // currencyQuantity
            // 
            currencyQuantity.DataPropertyName = "Quantity";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            currencyQuantity.DefaultCellStyle = dataGridViewCellStyle21;
            currencyQuantity.FillWeight = 83.2606F;
            resources.ApplyResources(currencyQuantity, "currencyQuantity");
            currencyQuantity.Name = "currencyQuantity";
            currencyQuantity.ReadOnly = true;
            // 
            // currencyTotal
            // 
            currencyTotal.DataPropertyName = "Total";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = null;
            currencyTotal.DefaultCellStyle = dataGridViewCellStyle22;
            currencyTotal.FillWeight = 135.2985F;
            resources.ApplyResources(currencyTotal, "currencyTotal");
            currencyTotal.Name = "currencyTotal";
            currencyTotal.ReadOnly = true;
            // 
            // CashierPreBalancingForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.GhostWhite;
            Controls.Add(currenciesDgv);
            Controls.Add(totalLbl);
            Controls.Add(totalTxt);
            Controls.Add(bonoClubLbl);
            Controls.Add(bonoClubTxt);
            Controls.Add(expensesLbl);
            Controls.Add(expensesTxt);
            Controls.Add(depositsLbl);
            Controls.Add(depositsTxt);
            Controls.Add(chequeLbl);
            Controls.Add(chequeTxt);
            Controls.Add(cardLbl);
            Controls.Add(cardTxt);
            Controls.Add(otherCurrenciesLbl);
            Controls.Add(otherCurrenciesTxt);
            Controls.Add(cashLbl);
            Controls.Add(cashboxFundsTitleLbl);
            Controls.Add(cashTxt);
            Controls.Add(otherCurrenciesBreakdownLbl);
            Controls.Add(otherCurrenciesDgv);
            Controls.Add(currenciesBreakdownLbl);
            Controls.Add(cashBreakdownLbl);
            Controls.Add(billsDgv);
            Controls.Add(cashboxNameLbl);
            Controls.Add(cashierNameLbl);
            Controls.Add(cashboxFundsLbl);
            Controls.Add(dateLbl);
            Controls.Add(cashboxBalancingCodeLbl);
            Controls.Add(fundsLbl);
            Controls.Add(cashboxLbl);
            Controls.Add(cashierLbl);
            Controls.Add(cancelBtn);
            Controls.Add(printBtn);
            Name = "CashierPreBalancingForm";
            ShowInTaskbar = false;
            Load += CashierPreBalancingForm_Load;
            KeyDown += Func_KeyDown;
            Controls.SetChildIndex(printBtn, 0);
            Controls.SetChildIndex(cancelBtn, 0);
            Controls.SetChildIndex(cashierLbl, 0);
            Controls.SetChildIndex(cashboxLbl, 0);
            Controls.SetChildIndex(fundsLbl, 0);
            Controls.SetChildIndex(cashboxBalancingCodeLbl, 0);
            Controls.SetChildIndex(dateLbl, 0);
            Controls.SetChildIndex(cashboxFundsLbl, 0);
            Controls.SetChildIndex(cashierNameLbl, 0);
            Controls.SetChildIndex(cashboxNameLbl, 0);
            Controls.SetChildIndex(billsDgv, 0);
            Controls.SetChildIndex(cashBreakdownLbl, 0);
            Controls.SetChildIndex(currenciesBreakdownLbl, 0);
            Controls.SetChildIndex(otherCurrenciesDgv, 0);
            Controls.SetChildIndex(otherCurrenciesBreakdownLbl, 0);
            Controls.SetChildIndex(cashTxt, 0);
            Controls.SetChildIndex(cashboxFundsTitleLbl, 0);
            Controls.SetChildIndex(cashLbl, 0);
            Controls.SetChildIndex(otherCurrenciesTxt, 0);
            Controls.SetChildIndex(otherCurrenciesLbl, 0);
            Controls.SetChildIndex(cardTxt, 0);
            Controls.SetChildIndex(cardLbl, 0);
            Controls.SetChildIndex(chequeTxt, 0);
            Controls.SetChildIndex(chequeLbl, 0);
            Controls.SetChildIndex(depositsTxt, 0);
            Controls.SetChildIndex(depositsLbl, 0);
            Controls.SetChildIndex(expensesTxt, 0);
            Controls.SetChildIndex(expensesLbl, 0);
            Controls.SetChildIndex(bonoClubTxt, 0);
            Controls.SetChildIndex(bonoClubLbl, 0);
            Controls.SetChildIndex(totalTxt, 0);
            Controls.SetChildIndex(totalLbl, 0);
            Controls.SetChildIndex(currenciesDgv, 0);
            ((System.ComponentModel.ISupportInitialize)billsDgv).EndInit();
            ((System.ComponentModel.ISupportInitialize)otherCurrenciesDgv).EndInit();
            ((System.ComponentModel.ISupportInitialize)currenciesDgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Lbl
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton printBtn;
        private CustomLibrary.Controls.Custom.cLabel cashierLbl;
        private CustomLibrary.Controls.Custom.cLabel cashboxLbl;
        private CustomLibrary.Controls.Custom.cLabel fundsLbl;
        private CustomLibrary.Controls.Custom.cLabel cashboxBalancingCodeLbl;
        private CustomLibrary.Controls.Custom.cLabel dateLbl;
        private CustomLibrary.Controls.Custom.cLabel cashboxFundsLbl;
        private CustomLibrary.Controls.Custom.cLabel cashierNameLbl;
        private CustomLibrary.Controls.Custom.cLabel cashboxNameLbl;
        /// <summary>
        /// The three grids are public, unlike the other controls, so they can be reached from
        /// outside the form.
        /// </summary>
        public CustomLibrary.Controls.Custom.cDataGridView billsDgv;
        private CustomLibrary.Controls.Custom.cLabel cashBreakdownLbl;
        private CustomLibrary.Controls.Custom.cLabel currenciesBreakdownLbl;
        private CustomLibrary.Controls.Custom.cLabel otherCurrenciesBreakdownLbl;
        public CustomLibrary.Controls.Custom.cDataGridView otherCurrenciesDgv;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard cashTxt;
        private CustomLibrary.Controls.Custom.cLabel cashboxFundsTitleLbl;
        private CustomLibrary.Controls.Custom.cLabel cashLbl;
        private CustomLibrary.Controls.Custom.cLabel otherCurrenciesLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard otherCurrenciesTxt;
        private CustomLibrary.Controls.Custom.cLabel cardLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard cardTxt;
        private CustomLibrary.Controls.Custom.cLabel chequeLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard chequeTxt;
        private CustomLibrary.Controls.Custom.cLabel depositsLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard depositsTxt;
        private CustomLibrary.Controls.Custom.cLabel expensesLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard expensesTxt;
        private CustomLibrary.Controls.Custom.cLabel bonoClubLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard bonoClubTxt;
        private CustomLibrary.Controls.Custom.cLabel totalLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard totalTxt;
        public CustomLibrary.Controls.Custom.cDataGridView currenciesDgv;
        private DataGridViewTextBoxColumn currencyValue;
        private DataGridViewTextBoxColumn currencyQuantity;
        private DataGridViewTextBoxColumn currencyTotal;
        private DataGridViewTextBoxColumn otherCurrencyName;
        private DataGridViewTextBoxColumn otherCurrencyAmount;
        private DataGridViewTextBoxColumn otherCurrencyRate;
        private DataGridViewTextBoxColumn otherCurrencyTotal;
        private DataGridViewTextBoxColumn billValue;
        private DataGridViewTextBoxColumn billQuantity;
        private DataGridViewTextBoxColumn billTotal;
        #endregion

        #endregion

    }
}
