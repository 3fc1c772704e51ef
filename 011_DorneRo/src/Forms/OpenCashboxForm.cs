/*
 * Lets the user pick a cashbox and a cashier, enter an opening amount and a date, and open a
 * cashbox balancing shift. On load it shows the cashier whose code the caller put in cashierCode;
 * in single-cashbox mode it locks the cashbox inputs and loads the configured cashbox. All four
 * buttons go through Func_Click. Cashbox lookups fill selectedCashbox, which OpenCashbox needs
 * before it builds a CashboxBalancing and sends it to the repository. On success the dialog ends
 * with OK; Cancel hides the virtual keyboards and ends with Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using CustomLibrary;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;

namespace DorneRo.Forms
{
    public partial class OpenCashboxForm : ToolbarForm
    {
        /// <summary>
        /// Cashier code
        /// </summary>
        public string cashierCode;
        /// <summary>
        /// Set to true before the repository call and cleared only when the result reports an
        /// error, so further Accept clicks do nothing while the call runs or after a success.
        /// </summary>
        bool opening;

        public OpenCashboxForm()
        {
            InitializeComponent();
            // Replaces the fixed date set in the designer with today's date.
            ucCalendar1.SetDate(DateTime.Now, "");

            // Virtual Keyboards
            this.txtIdCashbox.parentForm = this;
            // AppRepository.settings is read here, so settings must be loaded before this form is
            // constructed.
            this.txtIdCashbox.UseVirtualKeyboard =
                BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard;
            this.txtIdCashier.parentForm = this;
            this.txtIdCashier.UseVirtualKeyboard =
                BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard;

            this.txtCashboxBalancing.parentForm = this;
            this.txtCashboxBalancing.UseVirtualKeyboard =
                BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard;

        }

        private void OpenCashboxForm_Load(object sender, EventArgs e)
        {
            // The caller must set cashierCode after construction and before the form loads; a
            // blank code makes GetCashier clear the name and skip the query.
            txtIdCashier.Text = cashierCode;
            GetCashier();
            singleCashboxModeLabel.Visible = AppRepository.settings.SingleCashboxMode.Active;
            if (AppRepository.settings.SingleCashboxMode.Active)
            {
                // The chained assignment disables the search button and both cashbox text boxes in
                // one statement.
                btnSearchCashbox.Enabled = txtNameCashbox.Enabled = txtIdCashbox.Enabled = false;
                txtIdCashbox.Text = AppRepository.settings.SingleCashboxMode.CashboxCode;
                // GetCashbox is async void and is not awaited, so Load returns before the cashbox
                // name and selectedCashbox are filled in.
                GetCashbox();
            }
        }

        //Selected cashbox.
        public Cashbox selectedCashbox = null;

        private void GetCashbox(object sender, EventArgs e)
        {
        }

        private async void GetCashbox()
        {
            // A blank code only clears the shown name and returns without a query.
            if (txtIdCashbox.Text.Trim() == string.Empty)
            {
                txtNameCashbox.Text = string.Empty;
                return;
            }

            var resp = await CashboxRepository
                .Get(AppRepository.company.CompanyCatalogCode, txtIdCashbox.Text);
            // The form is updated only when the query reports at least one affected row; otherwise
            // the name and selectedCashbox keep their previous values.
            if (resp.AffectedRows > 0)
                SetCashBox(resp.ReturnedObject);
        }

        /// <summary>
        /// A null cashbox clears the selection but leaves the shown name as it was.
        /// </summary>
        private void SetCashBox(Cashbox cashbox)
        {
            if (cashbox == null)
            {
                selectedCashbox = null;
                return;
            }
            selectedCashbox = cashbox;
            txtNameCashbox.Text = cashbox.Name;
        }

        /// <summary>
        /// Runs when focus leaves the cashier code box.
        /// </summary>
        private void GetCashier(object sender, EventArgs e)
        {
            GetCashier();
        }

        private async void GetCashier()
        {
            if (txtIdCashier.Text.Trim() == string.Empty)
            {
                txtNameCashier.Text = string.Empty;
                return;
            }

            // The lookup is scoped to the current company's catalog code.
            var resp = await CashierRepository.Get(AppRepository.company.CompanyCatalogCode, txtIdCashier.Text);

            if (resp.AffectedRows > 0)
                txtNameCashier.Text = resp.ReturnedObject.Name;
        }

        /// <summary>
        /// Search all cashboxes
        /// </summary>
        private async void SearchCashbox()
        {
            // Replaces the shared AppRepository.cashboxBalancing with a new instance before the
            // search dialog opens.
            AppRepository.cashboxBalancing = new CashboxBalancing();

            var cashboxResponse = await CashboxRepository.GetAll(AppRepository.company.CompanyCatalogCode);

            using (GenericSearchForm searchType =
                    new GenericSearchForm(BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard)
                    {
                        Title = "Consulta de Cajas"
                    }
                  )
            {
                // Each row pairs a cashbox code with its name. After OK, the chosen code is read
                // from the static Result<string>._Return, and GetCashbox then queries again so
                // that selectedCashbox is set.
                searchType.SetData(cashboxResponse.ReturnedObjectList
                    .Select(cashbox => new f<string, string>(cashbox.CashboxCode, cashbox.Name)),1);

                if (searchType.ShowDialog() != DialogResult.OK)
                    return;

                txtIdCashbox.Text = Result<string>._Return;
                GetCashbox();

            }
        }

        /// <summary>
        /// Search all cashiers
        /// </summary>
        private async void SearchCashier()
        {
            AppRepository.cashier = new Entities.POS.Cashier();

            // Unlike GetCashier, this query takes no company catalog code.
            var responses = await CashierRepository.GetAll();
            using (GenericSearchForm searchType =
                    new GenericSearchForm(BusinessLayer.Repositories.POS.AppRepository.settings.VirtualKeyboard)
                    {
                        Title = "Consulta de Cajeros"
                    }
                  )
            {
                searchType.SetData(responses.ReturnedObjectList.Select(cb =>
                                new f<string, string>(cb.CashierCode, cb.Name)),1);

                if (searchType.ShowDialog() != DialogResult.OK)
                    return;

                txtIdCashier.Text = Result<string>._Return;
                // The name comes from the list already loaded, so no second query is made.
                Cashier selectedCashier = responses.ReturnedObjectList.FirstOrDefault(cashier => cashier.CashierCode == txtIdCashier.Text);
                if (selectedCashier != null)
                    txtNameCashier.Text = selectedCashier.Name;
            }

        }

        #region Events
        /// <summary>
        /// Each button is identified by comparing sender with the control fields.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnExit)
                Cancel();
            else if (sender == btnAccept)
                OpenCashbox();
            else if (sender == btnSearchCashier)
                SearchCashier();
            else if (sender == btnSearchCashbox)
                SearchCashbox();
        }

        private void Cancel()
        {
            // All three keyboard-enabled boxes hide their keyboards before the dialog result is
            // set.
            txtCashboxBalancing.HideKeyboard();
            txtIdCashbox.HideKeyboard();
            txtIdCashier.HideKeyboard();

            this.DialogResult = DialogResult.Cancel;
        }

        private async void OpenCashbox()
        {
            #region Review

            // A cashbox must have been found by a lookup; typed text alone is not enough.
            if (selectedCashbox == null)
            {
                new SmallMessageDialogV1("Caja", "Seleccione la caja.", DialogType.Alert).ShowDialog();
                return;
            }

            if (txtIdCashbox.Text.Trim().Length == 0)
            {
                new SmallMessageDialogV1("Caja", "Seleccione la caja.", DialogType.Alert).ShowDialog();
                return;
            }
            if (txtIdCashier.Text.Trim().Length == 0)
            {
                new SmallMessageDialogV1("Cajero", "Seleccione el cajero.", DialogType.Alert).ShowDialog();
                return;
            }
            #endregion
            #region Review
            if (opening == false)
            {
                if (txtIdCashier.Text.Trim().Length > 0 && txtIdCashbox.Text.Trim().Length > 0)
                {
                    // The date is taken from the calendar as yyyy-MM-dd and parsed with the
                    // invariant culture, so its time part is midnight. The amount is converted
                    // with the current culture. The timestamp uses a 12-hour clock with AM/PM, so
                    // 14:05:09 is written as 02:05:09 PM. The cost center comes from the selected
                    // cashbox.
                    opening = true;
                    //Abre la caja
                    var result = await CashboxBalancingRepository.OpenCashboxBalancing(
                    new CashboxBalancing(
                        txtIdCashier.Text.Trim(),
                        txtIdCashbox.Text.Trim(),
                        txtNameCashier.Text.Trim(),
                        Convert.ToDateTime(ucCalendar1.GetDateString("yyyy-MM-dd"), System.Globalization.CultureInfo.InvariantCulture),
                        Convert.ToDecimal(txtCashboxBalancing.Text),
                        Environment.MachineName,
                        Environment.UserName,
                        DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture),
                        selectedCashbox.CostCenterCode)
                   );

                    // The shift counts as open only when a result came back with Error false.
                    if (result != null && result.Error == false)
                    {
                        new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "Turno abierto con exito").ShowDialog();
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        if (result.Error)
                        {
                            // Any failure, an exception or a refusal such as a shift already
                            // open, is shown and clears the flag so that the user can try again.
                            opening = false;
                            new SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, result.ResponseError.Message ?? "", DialogType.Error).ShowDialog();
                        }

                    }
                }

            }
            #endregion
        }

        private void BtnDate_OnDateChanged(object sender, DateRangeEventArgs e)
        {
        }

        private void TxtIdCashbox_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter or Tab in the cashbox code box starts the same lookup that a search
            // selection starts.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) GetCashbox();
        }
        #endregion

    }
}
