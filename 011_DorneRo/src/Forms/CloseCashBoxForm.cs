/*
 * Closes a cashier's open cashbox balancing. Leaving the cashier code field looks up the cashier's
 * name and then the active balancing. That balancing fills in the cashbox code, the date and a
 * sequence label, and then triggers the cashbox name lookup. The cashbox code can also be typed or
 * picked from a search list, and leaving that field resolves its name. Accept builds a balancing
 * from whatever the fields hold at that moment and sends it to the close call. All handlers are
 * async void, so the lookups run without the caller waiting for them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using Entities;

namespace DorneRo.Forms
{
    public partial class CloseCashBoxForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        public CloseCashBoxForm()
        {
            InitializeComponent();
            // Starts the calendar on today's date; GetStatus replaces it with the balancing's own
            // date once an active balancing is found.
            ucCDate.SetDate(DateTime.Now, "");
        }

        /// <summary>
        /// Runs on the cashbox code field's Leave event and is also called directly from GetStatus
        /// with null arguments. An empty code clears the name. A lookup error shows a dialog. When
        /// no row matches (AffectedRows is 0), the name already shown is left unchanged.
        /// </summary>
        private async void GetCashbox(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtIdCashbox.Text))
            {
                txtNameCashbox.Text = string.Empty;
            }
            else
            {

                // The lookup key is the company's catalog code from AppRepository plus the code as
                // typed, which the field has already upper-cased.
                Response<Entities.POS.Cashbox> _get = await BusinessLayer.Repositories.POS.CashboxRepository.Get(AppRepository.company.CompanyCatalogCode, txtIdCashbox.Text);

                if (_get.Error)
                {
                    new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, _get.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, _get.ResponseError.Exception).ShowDialog(); 
                }              
                else if (_get.AffectedRows > 0)
                {
                        txtNameCashbox.Text = _get.ReturnedObject.Name;                    
                }
               
            }
        }

        /// <summary>
        /// Runs on the cashier code field's Leave event. The empty, error and not-found cases work
        /// as in GetCashbox.
        /// </summary>
        private async void GetCashier(object sender, EventArgs e)
        {


            if (String.IsNullOrEmpty(txtIdCashier.Text))
            {
                txtNameCashier.Text = string.Empty;
            }
            else
            {
                Response<Entities.POS.Cashier> _get1 = await BusinessLayer.Repositories.POS.CashierRepository.Get(AppRepository.company.CompanyCatalogCode, txtIdCashier.Text);

                if (_get1.Error)
                {
                    new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, _get1.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, _get1.ResponseError.Exception).ShowDialog();
                }
                else
                {
                    if (_get1.AffectedRows > 0)
                    {
                        txtNameCashier.Text = _get1.ReturnedObject.Name;
                    }
                    // Called even when no cashier row matched, so an unknown code still reaches
                    // the balancing lookup and normally ends in the no-active-shift alert. It is
                    // not awaited.
                    GetStatus(txtIdCashier.Text);
                }
            }
        }

        /// <summary>
        /// Looks up the active balancing by cashier code alone, with no company code. On success it
        /// fills the cashbox code, the date and the label; for example, sequence 7 gives "CUADRE #:
        /// 7". It then resolves the cashbox name.
        /// </summary>
        public async void GetStatus(string cashier)
        {
            Response<Entities.POS.CashboxBalancing> _get1 = await BusinessLayer.Repositories.POS.CashboxBalancingRepository.GetActive(cashier);

            if (_get1.Error)
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, _get1.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, _get1.ResponseError.Exception).ShowDialog();
            }
            else if (_get1 == null || _get1.AffectedRows <= 0)
            {
                // The message quotes the current text of the cashier field, not the cashier
                // argument.
                new CustomLibrary.Controls.Dialogs.SmallMessageDialogV2(Strings.repository.GenericAlertMessageTitle, "El cajero " + this.txtIdCashier.Text + " no tiene ningun turno activo.", CustomLibrary.Controls.Dialogs.DialogType.Alert).ShowDialog();
            }
            else
            {
                txtIdCashbox.Text = _get1.ReturnedObject.CashboxCode;
                ucCDate.SetDate(_get1.ReturnedObject.Date, "");
                txtCashBoxID.Text = string.Format("CUADRE #: {0}", _get1.ReturnedObject.Sequence);
                // Setting Text in code does not move focus, so the cashbox field's Leave handler
                // would not fire; the name lookup is started by calling the handler directly.
                GetCashbox(this, null);
            }
        }

        private async void BtnSearchCashbox_Click(object sender, EventArgs e)
        {
            // Replaces the shared AppRepository.cashboxBalancing with a new empty instance before
            // the list is loaded.
            AppRepository.cashboxBalancing = new CashboxBalancing();
            Response<Entities.POS.Cashbox> _get = await CashboxRepository.GetAll(AppRepository.company.CompanyCatalogCode);
            if (_get.Error)
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, _get.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, _get.ResponseError.Exception).ShowDialog();
            }
            else
            {
                using (CustomLibrary.Controls.Forms.GenericSearchForm _searchForm = new CustomLibrary.Controls.Forms.GenericSearchForm(AppRepository.settings.VirtualKeyboard))
                {

                    _searchForm.Title = "Consulta de Cajas";
                    // Each search row carries the cashbox code twice, followed by the name.
                    _searchForm.SetData(_get.ReturnedObjectList.Select(cb =>
                    {
                        return new i<string, string, string
                        >(cb.CashboxCode, cb.CashboxCode, cb.Name);

                    }), 2);

                    if (_searchForm.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen code is read from the static
                        // CustomLibrary.Result<string>._Return, not from the search form. The name
                        // is taken from the list already loaded, so no second lookup is made.
                        txtIdCashbox.Text = CustomLibrary.Result<string>._Return;
                        Entities.POS.Cashbox box = _get.ReturnedObjectList.FirstOrDefault(x => x.CashboxCode == txtIdCashbox.Text);
                        if (box != null)
                        {                         
                         
                            txtNameCashbox.Text = box.Name;
                        }

                    }

                }

            }

        }

        private async void BtnSearchCashier_Click(object sender, EventArgs e)
        {
            // Replaces the shared AppRepository.cashier with a new instance. Unlike the cashbox
            // list, the cashier list is loaded without a company code.
            AppRepository.cashier = new Cashier();
            Response<Entities.POS.Cashier> _get = await CashierRepository.GetAll();
            if (_get.Error)
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, _get.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, _get.ResponseError.Exception).ShowDialog();
            }
            else
            {
                using (CustomLibrary.Controls.Forms.GenericSearchForm _searchForm = new CustomLibrary.Controls.Forms.GenericSearchForm(AppRepository.settings.VirtualKeyboard))
                {

                    _searchForm.Title = "Consulta de Cajeros";
                    _searchForm.SetData(_get.ReturnedObjectList.Select(cb =>
                    {
                        return new i<
                            string,
                            string,
                            string
                        >(cb.CashierCode, cb.CashierCode, cb.Name);

                    }), 2);

                    if (_searchForm.ShowDialog() == DialogResult.OK)
                    {
                        // This path fills only the code and the name; the cashbox, date and
                        // sequence fields are filled only when GetCashier runs, and only
                        // GetCashier calls GetStatus.
                        txtIdCashier.Text = CustomLibrary.Result<string>._Return;
                        Entities.POS.Cashier cashier = _get.ReturnedObjectList.FirstOrDefault(x => x.CashierCode == txtIdCashier.Text);
                        if (cashier != null)
                        {                           
                          
                            txtNameCashier.Text = cashier.Name;
                        }

                    }
                }
            }
        }

     

        /// <summary>
        /// Setting DialogResult on a modal form closes it.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e) => DialogResult = DialogResult.Cancel;

        /// <summary>
        /// The balancing is built from the field text exactly as it stands when the button is
        /// clicked, whether or not the lookups have run. It also carries the machine name, the OS
        /// user name and the current time as culture-formatted text.
        /// </summary>
        private async void BtnAccept_Click(object sender, EventArgs e)
        {
              Response<Entities.POS.CashboxBalancing> response = await CashboxBalancingRepository.CloseCashBoxBalancing(
               new Entities.POS.CashboxBalancing(               
               txtIdCashier.Text,
               txtIdCashbox.Text,
               txtNameCashier.Text,
               Convert.ToDateTime(ucCDate.Date),
               0,
               Environment.MachineName,
               Environment.UserName,
               DateTime.Now.ToString()));


            // A null response is not shown here; any other failure is shown only when its
            // MessageType is Warning, and other errors close nothing and show nothing.
            if (response != null && !response.Error)
            {
                // After the info dialog, setting DialogResult to OK closes the modal form and
                // reports success to the caller.
                new CustomLibrary.Controls.Dialogs.SmallMessageDialogV1(Strings.repository.GenericAlertMessageTitle, "Cierre de caja con exito", CustomLibrary.Controls.Dialogs.DialogType.Info).ShowDialog();
                this.DialogResult = DialogResult.OK;
            }
            else if (response.MessageType.Equals(MessageType.Warning))
            {
                new CustomLibrary.Controls.Dialogs.SmallMessageDialogV2(Strings.repository.GenericAlertMessageTitle, response.ResponseError.Message ?? "", CustomLibrary.Controls.Dialogs.DialogType.Alert).ShowDialog();
            }
        }
    }
}
