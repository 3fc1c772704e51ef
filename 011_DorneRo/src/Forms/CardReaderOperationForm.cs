using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Repository;
using DorneRo.Strings;

namespace DorneRo.Forms {
    public partial class CardReaderOperationForm : ToolbarForm
    {

        //2: refund
        //3: annulment
        //4:  closure
        public CardReaderOperation cardReaderOperation = null;
        /// <summary>
        /// The default 0, or any value outside 2 to 4, keeps the designer title and makes Accept do
        /// nothing.
        /// </summary>
        public int type = 0; 
        List<VoucherSupplier> voucherSuppliers = new List<VoucherSupplier>();
        List<PrintFormat> printFormats = new List<PrintFormat>();
        VoucherSupplier voucherSupplier = null;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds a window class style bit on top of whatever the base form requests, so
                // existing base styles are kept.
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        public CardReaderOperationForm(CardReaderOperation cardReaderOperation = null, int type = 0)
        {
            InitializeComponent();
            switch (type)
            {
                case 2: this.Text = "Devolución de Transacción"; break;
                case 3: this.Text = "Anulación de Transacción"; break;
                case 4: this.Text = "Cierre de Transacciones"; break;
            }
            this.type = type;
            this.cardReaderOperation = cardReaderOperation;
        }

        /// <summary>
        /// Suppliers must be loaded before SetProvider, because SetProvider searches
        /// voucherSuppliers. SetProvider is async void and is not awaited, so Load returns before
        /// print formats arrive.
        /// </summary>
        private async void CardReaderOperationForm_Load(object sender, EventArgs e)
        {
            await LoadVoucherSuppliers();
            SetProvider();
        }

        /// <summary>
        /// All three buttons share this handler and are told apart by reference, so a new button
        /// needs its own branch here.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e)
        {
            if(sender == btnCancel)
            {
                Cancel();
                return;
            } else if(sender == exitButton)
            {
                Cancel();
                return;
            } else if(sender == btnAccept)
            {
                DoOperation();
                return;
            }
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Escape)
            {
               // Escape is acted on only when the form itself raised the event; the key press is
               // suppressed so it is not handled further.
               if(sender == this)
               {
                    e.SuppressKeyPress = true;
                    Cancel();
               }
            }
        }

        private void Cancel()
        {
            DialogResult = DialogResult.Cancel;
        }

        private async void SetProvider() {
            if (AppRepository.cashbox.VoucherSupplierName == null
                || AppRepository.cashbox.VoucherSupplierName == "") return;
            voucherSupplier = voucherSuppliers.FirstOrDefault(v => v.Name.ToUpper().Contains(AppRepository.cashbox.VoucherSupplierName));
            if (voucherSupplier == null) return;
            this.providerTxt.Text = voucherSupplier.Name.Trim() ?? "";
            await LoadPrintFormats(voucherSupplier.VoucherSupplierId);
        }

        private async Task LoadVoucherSuppliers() {
            try
            {
                Response<VoucherSupplier> response = await VoucherSupplierRepository.Get();
                if (response.Error) {
                    new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message ?? "", DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }
                // Capacity is one more than the fetched count, to hold the id-0 entry. On error or
                // exception the list keeps its previous contents, which are empty on first load.
                this.voucherSuppliers =new List<VoucherSupplier>(1 + response.ReturnedObjectList.Count) { new VoucherSupplier(0, "(TODOS)") };
                voucherSuppliers.AddRange(response.ReturnedObjectList);
            }
            catch (Exception e)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
            }
        }

        private async Task LoadPrintFormats(int providerId = 0) {
            try
            {
                // The format type comes from GetPrintFormatType, so the list shown depends on the
                // operation type as well as the supplier id.
                Response<PrintFormat> response = await PrintFormatRepository.GetPrintFormats(providerId, GetPrintFormatType());
                if (response.Error) {
                    new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                    return;
                }
                printFormats = response.ReturnedObjectList;
                // The DataSource is set before ValueMember and DisplayMember are assigned.
                this.printFormatCb.DataSource = response.ReturnedObjectList;
                this.printFormatCb.ValueMember = PrintFormat.GetValueMember();
                this.printFormatCb.DisplayMember = PrintFormat.GetDisplayMember();
            }
            catch (Exception e)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, Resources.ic_error_white_96).ShowDialog();
            }
        }

        private void DoOperation() {
            switch (type) {
                case 2: Refund(); break;
                case 3: Annulment(); break;
                case 4: Closure(); break;
            }
        }

        /// <summary>
        /// A null operation returns silently with Accept still enabled. Accept is disabled while
        /// the terminal call is awaited, which blocks a second submit. The voucher is printed
        /// before the progress dialog closes. An alert still ends with OK after its message is
        /// shown; only a false response leaves the dialog open.
        /// </summary>
        private async void Refund() {
            if (cardReaderOperation == null) return;
            btnAccept.Enabled = false;
            ProgressDialogFunTest progressDialog = new ProgressDialogFunTest();
            progressDialog.Show(this);
            bool response = await VerifoneRepository.Refund(cardReaderOperation);
            if (response && VerifoneRepository.refundVoucher !=null) PrintUtils.PrintVoucher(VerifoneRepository.refundVoucher);
            progressDialog.Close();
            btnAccept.Enabled = true;
            if (!response) {
                new MessageDialogV1("Error en devolución", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
                return;
            }
            if (VerifoneRepository.alert) new MessageDialogV1("Alerta", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Follows the same sequence as Refund, but calls Annulment and reads annulmentVoucher.
        /// </summary>
        private async void Annulment() {
            if (cardReaderOperation == null) return;
            btnAccept.Enabled = false;
            ProgressDialogFunTest progressDialog = new ProgressDialogFunTest();
            progressDialog.Show(this);
            bool response = await VerifoneRepository.Annulment(cardReaderOperation);
            if (response && VerifoneRepository.annulmentVoucher != null) PrintUtils.PrintVoucher(VerifoneRepository.annulmentVoucher);
            progressDialog.Close();
            btnAccept.Enabled = true;
            if (!response) {
                new MessageDialogV1("Error en anulación", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
                return;
            }
            if (VerifoneRepository.alert) new MessageDialogV1("Alerta", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Needs no cardReaderOperation, so it runs even when the form was opened without one.
        /// </summary>
        private async void Closure() {
            btnAccept.Enabled = false;
            ProgressDialogFunTest progressDialog = new ProgressDialogFunTest();
            progressDialog.Show(this);
            bool response = await VerifoneRepository.Closure();
            if (response && VerifoneRepository.closureVoucher != null) PrintUtils.PrintVoucher(VerifoneRepository.closureVoucher);
            progressDialog.Close();
            btnAccept.Enabled = true;
            if (!response) {
                new MessageDialogV1("Error en cierre de transacciones", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
                return;
            }
            if (VerifoneRepository.alert) new MessageDialogV1("Alerta", VerifoneRepository.returnMessage, DialogType.Error).ShowDialog();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Maps the operation type to the print-format type. Types 3 and 4 are swapped, so an
        /// annulment (type 3) requests format type 4 and a closure (type 4) requests type 3.
        /// Unknown types request 0.
        /// </summary>
        private int GetPrintFormatType() {
            switch (type) {
                case 1: return 1;
                case 2: return 2;
                case 3: return 4; //anulacion
                case 4: return 3; //cierre
                default: return 0;
            }
        }
    }
}
