/*
 * Prints the current invoice on a fiscal printer and opens the cash drawer. The device code is
 * chosen by cashbox.PrinterBrand: 1 selects the Epson path and any other value selects the vMax
 * path. Both paths read shared static state inherited from AppRepository, chiefly cashbox,
 * invoiceHeaderTemporary and generalSettings, so that state must be filled before a call. A print
 * connects with a retry prompt, opens a fiscal document, adds each detail line, adds the payments,
 * closes the document and closes the port. The public entry points store the caller's form, and
 * the progress dialog is shown over that form.
 */
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


namespace BusinessLayer.Repositories.POS
{
    public class PrinterRepository : AppRepository
    {
        /// <summary>
        /// Shared by every call. ShowProgressDialog creates a new one if this field has been set to
        /// null.
        /// </summary>
        public static ProgressDialogFunTest progressDialogFun = new ProgressDialogFunTest();
        /// <summary>
        /// Overwritten by FiscalPrinting and OpenCashDrawer on each call, so the progress dialog is
        /// always shown over the form that called last.
        /// </summary>
        private static Form parentForm;

        /// <summary>
        /// Returns whatever the chosen path returns. That is true only when the path ends by
        /// closing the fiscal document with a zero result.
        /// </summary>
        public static bool FiscalPrinting(Form parent)
        {
            parentForm = parent;
            if (cashbox.PrinterBrand == 1)
                return EpsonFicalPrinting();

            return VMaxFicalPrinting();
        }

        /// <summary>
        /// Uses the same brand switch as FiscalPrinting but returns nothing. If the user gives up
        /// on connecting, the method simply ends.
        /// </summary>
        public static void OpenCashDrawer(Form parent)
        {
            parentForm = parent;
            if (cashbox.PrinterBrand == 1)
                EpsonFicalCashDrawer();
            else
                VMaxFicalCashDrawer();
        }

        private static void EpsonFicalCashDrawer()
        {
            Devices.EpsonFiscalPrinter epsonFiscal = new Devices.EpsonFiscalPrinter();
            int resultado = 0;
            // Starts at Yes; only the failure prompt changes it. The prompt's "Activar" button is
            // the retry answer.
            var result = DialogResult.Yes;

            // Initialisation repeats while it returns nonzero and the prompt answers Yes. The
            // progress dialog is hidden before each prompt appears.
            do
            {
                ShowProgressDialog();
                // The connection uses cashbox.FiscalPort, while the drawer command below is sent
                // with cashbox.SerialPort.
                resultado = epsonFiscal.inicializa((short)cashbox.FiscalPort);
                HideProgressDialog();

                if (resultado != 0)
                    result = new YesNoDialogV1("Error de comunicacion con la impresora", "No se ha podido establecer la comunicacion con " +
                                "la impresora fiscal." + Environment.NewLine + epsonFiscal.impresorafiscal.Error + Environment.NewLine +
                                " ¿Desea intentar nuevamente?", DialogColor.Red, "Cancelar", "Activar").ShowDialog();

            } while (resultado != 0 && result == DialogResult.Yes);

            // A nonzero result reaches this point only after the user declined to retry, and then
            // the drawer is left alone.
            if (resultado.Equals(0))
            {
                ShowProgressDialog();
                epsonFiscal.abrir_cajon_dinero((short)cashbox.SerialPort);
                // The port is closed right after the drawer command, so each call opens and closes
                // its own connection.
                epsonFiscal.cierrapuerto();
                HideProgressDialog();
            }
        }

        /// <summary>
        /// Same flow as EpsonFicalCashDrawer, except that the failure prompt does not include the
        /// device's error text.
        /// </summary>
        private static void VMaxFicalCashDrawer()
        {
            Devices.vMaxFiscal vMaxFiscalPrinter = new Devices.vMaxFiscal();
            int resultado = 0;
            var result = DialogResult.Yes;           

            do
            {
                ShowProgressDialog();
                resultado = vMaxFiscalPrinter.inicializa((short)cashbox.FiscalPort);
                HideProgressDialog();

                if (resultado != 0)
                    result = new YesNoDialogV1("Error de comunicacion con la impresora", "No se ha podido establecer la comunicacion con " +
                                "la impresora fiscal." + Environment.NewLine + " ¿Desea intentar nuevamente?", DialogColor.Red, "Cancelar", "Activar").ShowDialog();

            } while (resultado != 0 && result == DialogResult.Yes);

            if (resultado.Equals(0))
            {
                ShowProgressDialog();
                vMaxFiscalPrinter.abrir_cajon_dinero((short)cashbox.SerialPort);
                vMaxFiscalPrinter.cierrapuerto();
                HideProgressDialog();
            }
        }

        /// <summary>
        /// Any exception raised along the way is logged to a file and turned into a false result.
        /// </summary>
        private static bool EpsonFicalPrinting()
        {
            try
            {
                Devices.EpsonFiscalPrinter epsonFiscal = new Devices.EpsonFiscalPrinter();
                int resultado = 0;
                var result = DialogResult.Yes;

                // Same retry loop as the drawer method, but the prompt's buttons read "No" and
                // "Sí".
                do
                {
                    ShowProgressDialog();
                    resultado = epsonFiscal.inicializa((short)cashbox.FiscalPort);
                    HideProgressDialog();

                    if (resultado != 0)
                        result = new YesNoDialogV1("Error de comunicacion con la impresora", "No se ha podido establecer la comunicacion con " +
                                    "la impresora fiscal." + Environment.NewLine + epsonFiscal.impresorafiscal.Error + Environment.NewLine +
                                    " ¿Desea intentar nuevamente?", DialogColor.Red, "No", "Sí").ShowDialog();

                } while (resultado != 0 && result == DialogResult.Yes);

                if (resultado.Equals(0))
                {
                    ShowProgressDialog();
                    // The receipt name is SocialReason when the invoice has no customer code and
                    // NCFTypeCode is neither "02" nor "32"; otherwise it is CustomerName. Either
                    // name is cut to its first 40 characters, so a 45-character name prints as its
                    // characters 0 to 39.
                    string customerName = string.IsNullOrEmpty(invoiceHeaderTemporary.CustomerCode) && !invoiceHeaderTemporary.NCFTypeCode.Equals("02") && !invoiceHeaderTemporary.NCFTypeCode.Equals("32") ?
                        invoiceHeaderTemporary.SocialReason.Length > 40 ? invoiceHeaderTemporary.SocialReason.Substring(0, 40) : invoiceHeaderTemporary.SocialReason :
                        invoiceHeaderTemporary.CustomerName.Length > 40 ? invoiceHeaderTemporary.CustomerName.Substring(0, 40) :
                        invoiceHeaderTemporary.CustomerName;

                    // The port is closed on this early return.
                    resultado = epsonFiscal.abredocfiscal(GetPrintCopies(invoiceHeaderTemporary.InvoiceType, invoiceHeaderTemporary.CardAmount > 0),
                            (short)cashbox.FiscalLogo, "00" + cashbox.CashboxCode, "00" + cashbox.CashboxCode, invoiceHeaderTemporary.NCF,
                            customerName, invoiceHeaderTemporary.Rnc, "", false, invoiceHeaderTemporary.TaxPercent);

                    if (resultado != 0)
                    {
                        epsonFiscal.cierrapuerto();
                        HideProgressDialog();
                        return false;
                    }
                    // An item that fails shows a message and is sent again; if the user declines,
                    // the port is closed and the print is reported as failed.
                    foreach (var detail in invoiceHeaderTemporary.Details)
                    {
                        do
                        {
                            // The Epson device receives the detail's ListPrice as the price and
                            // DiscountAmount as the discount. The remaining trailing arguments are
                            // blanks and zeros.
                            resultado = epsonFiscal.agregaitem(detail.Name, detail.Quantity, detail.ListPrice, detail.DiscountAmount, (short)detail.TaxPercent, 0, "", "", "", "", "", "", "", "", "", 0);
                            if (resultado != 0)
                            {
                                // This reuses the result variable from the connection loop.
                                // Answering No ends the retry loop with the nonzero result kept,
                                // which triggers the early return below.
                                result = MessageBox.Show(Environment.NewLine + epsonFiscal.impresorafiscal.Error + Environment.NewLine + " ¿Desea intentar nuevamente?", "Error de impresión", MessageBoxButtons.YesNo);
                            }
                        } while (resultado != 0 && result == DialogResult.Yes);

                        if (resultado != 0)
                        {
                            epsonFiscal.cierrapuerto();
                            HideProgressDialog();
                            return false;
                        }
                    }

                    // The payment lines depend on the invoice type.
                    switch (invoiceHeaderTemporary.InvoiceType)
                    {
                        //Credito - Pago tarjeta
                        case 1:
                            // Type 1 records the whole invoice Amount as a single payment of the
                            // device's tp_tarjetapropia kind, labelled CREDITO. None of the
                            // separate tenders in the default branch are sent for this type.
                            epsonFiscal.agrega_pagos(epsonFiscal.tp_tarjetapropia, invoiceHeaderTemporary.Amount, "CREDITO", "", "");
                            break;
                        default:
                            // For every other type, each tender is sent only when its amount is
                            // positive, in this order: card, cheque, payment documents, cash,
                            // business bonus.
                            if (invoiceHeaderTemporary.CardAmount > 0)
                            {
                                epsonFiscal.agrega_pagos(epsonFiscal.tp_tarjetacredito, invoiceHeaderTemporary.CardAmount, "", "", "");
                            }
                            if (invoiceHeaderTemporary.ChequeAmount > 0)
                            {
                                // The cheque payment carries its number, reference and bank name
                                // as three description lines.
                                epsonFiscal.agrega_pagos(epsonFiscal.tp_cheque, invoiceHeaderTemporary.ChequeAmount, "No. Cheque: " + invoiceHeaderTemporary.ChequeNumber, "Referencia: " + invoiceHeaderTemporary.ChequeReference, "Banco: " + invoiceHeaderTemporary.ChequeBankName);
                            }

                            if (invoiceHeaderTemporary.PaymentDocuments.Count > 0)
                            {
                                // Payment documents are grouped by TransactionType. Types "1" and
                                // "3" are summed together; types outside "1" to "5" are not sent
                                // at all. Example: documents of type 1 for 100, type 3 for 50 and
                                // type 5 for 20 give a credit note payment of 150 and a gift card
                                // payment of 20.
                                decimal creditNoteAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                            where item.TransactionType.Equals("1") || item.TransactionType.Equals("3")
                                                            select item).Sum(item => item.Amount);
                                decimal advanceAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                         where item.TransactionType.Equals("2")
                                                         select item).Sum(item => item.Amount);
                                decimal preferentialCardBonus = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                                 where item.TransactionType.Equals("4")
                                                                 select item).Sum(item => item.Amount);
                                decimal giftCardAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                          where item.TransactionType.Equals("5")
                                                          select item).Sum(item => item.Amount);

                                if (creditNoteAmount > 0)
                                    epsonFiscal.agrega_pagos(epsonFiscal.tp_notacredito, creditNoteAmount, "Devolucion/N Credito", "", "");
                                if (advanceAmount > 0)
                                    epsonFiscal.agrega_pagos(epsonFiscal.tp_otros1, advanceAmount, "Anticipo", "", "");
                                if (preferentialCardBonus > 0)
                                    epsonFiscal.agrega_pagos(epsonFiscal.tp_otros2, preferentialCardBonus, "Bono Tarjeta Preferencial", "", "");
                                if (giftCardAmount > 0)
                                    epsonFiscal.agrega_pagos(epsonFiscal.tp_otros3, giftCardAmount, "Gift Card", "", "");
                            }

                            //Efectivo
                            if (invoiceHeaderTemporary.PaidWithCashAmount > 0)
                                epsonFiscal.agrega_pagos(epsonFiscal.tp_efectivo, invoiceHeaderTemporary.PaidWithCashAmount, "", "", "");

                            // The business bonus uses the fourth of the device's tp_otros kinds;
                            // the other three are taken by advance, preferential card bonus and
                            // gift card.
                            if (invoiceHeaderTemporary.BussinessBonusAmount > 0)
                                epsonFiscal.agrega_pagos(epsonFiscal.tp_otros4, invoiceHeaderTemporary.BussinessBonusAmount, "Bono", "", "");
                            break;
                    }

                    // The fiscal comments must be filled before they are sent on the next line.
                    // The device's max_caracteres_por_linea is the width they are laid out to.
                    SetFiscalComments(epsonFiscal.max_caracteres_por_linea);

                    // ToList hands the printer a new list that holds the same comment objects.
                    epsonFiscal.agregarComentariosFiscales(fiscalComments.ToList());

                    // Only this close result decides the return value. The vouchers and the drawer
                    // below are processed whatever it is.
                    resultado = epsonFiscal.cierradocfiscal(0, 0, "", "Cargo", false);

                    // Each voucher is printed as its own non-fiscal document, starting with the
                    // printer's header.
                    foreach (var voucher in invoiceHeaderTemporary.Vouchers)
                    {
                        epsonFiscal.abredocumentonofiscal();
                        epsonFiscal.imprimir_encabezado();
                        // Voucher text is split on '\n' and each '\r' is replaced by a space, so
                        // "A\r\nB" prints as the lines "A " and "B".
                        string[] printing = voucher.Printing.Split('\n');
                        foreach (var line in printing)
                            epsonFiscal.agrega_comentario_nofiscal(line.Replace('\r', ' '), false, false, false, false, false, false, 0, 0, 0, true);
                        epsonFiscal.cierradocumentonofiscal();
                    }

                    // The drawer opens only when SetCashDrawer is exactly 1.
                    if (cashbox.SetCashDrawer == 1)
                        epsonFiscal.abrir_cajon_dinero((short)cashbox.SerialPort);

                    epsonFiscal.cierrapuerto();

                    HideProgressDialog();

                    // Any nonzero close result, negative or positive, gives false.
                    if (resultado != 0 || resultado < 0)
                        return false;

                    return true;
                }
                else
                {
                    // The user declined to retry the connection, so nothing was printed.
                    HideProgressDialog();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // The LogHelper is constructed only for its logging side effect.
                new LogHelper(ex, LogHelper.LogType.File);
                return false;
            }
        }

        /// <summary>
        /// Fills each fiscal comment from the entity named by IdentifierEntity, padded or laid out
        /// to lineLength characters; a comment whose lookup throws keeps its old value.
        /// </summary>
        private static void SetFiscalComments(int lineLength)
        {
            // A null list is replaced with an empty one, which also lets the caller's
            // fiscalComments.ToList() run on it.
            if (fiscalComments == null) fiscalComments = new BindingList<FiscalComment>();

            foreach (var item in fiscalComments)
            {
                // Two separate if chains run for each item. An entity matched by the first chain,
                // such as Dashes, matches none of the second. SignatureLine gets half the width in
                // underscores (20 for a 40-character line) and is laid out to the full width.
                // SignatureLine and CustomerSignature are filled only for invoice type 1; for
                // other types the item keeps its previous Value.
                try
                {
                    // Line rule
                    if (item.IdentifierEntity.Equals("Dashes"))
                        item.Value = new string('-', lineLength);
                    else if (item.IdentifierEntity.Equals("SignatureLine") && invoiceHeaderTemporary.InvoiceType.Equals(1))
                        item.SetValue(new string('_', lineLength / 2), lineLength);
                    else if (item.IdentifierEntity.Equals("CustomerSignature") && invoiceHeaderTemporary.InvoiceType.Equals(1))
                    {
                        // The label itself becomes the value.
                        item.SetValue(item.IdentifierLabel, lineLength);
                        // Because the label is cleared here, a later call on this same item passes
                        // an empty label to SetValue.
                        item.IdentifierLabel = "";
                    }

                    // Blank Line
                    if (item.IdentifierEntity.Equals("BlankLine"))
                        item.Value = new string(' ', lineLength);
                    // Invoice Header Temporary
                    else if (item.IdentifierEntity.Equals("InvoiceHeaderTemporary"))
                        item.SetValue(invoiceHeaderTemporary.GetValue(item.Identifier).ToString(), lineLength);
                    // Company Seetings
                    else if (item.IdentifierEntity.Equals("CompanySettings"))
                        item.SetValue(companySettings.GetValue(item.Identifier).ToString(), lineLength);
                    // Cashier
                    else if (item.IdentifierEntity.Equals("Cashier"))
                        item.SetValue(cashier.GetValue(item.Identifier).ToString(), lineLength);
                    // User
                    else if (item.IdentifierEntity.Equals("User"))
                        item.SetValue(user.GetValue(item.Identifier).ToString(), lineLength);
                    // CostCenter
                    else if (item.IdentifierEntity.Equals("CostCenter"))
                        item.SetValue(costCenter.GetValue(item.Identifier).ToString(), lineLength);
                }
                catch
                {
                    // ignored
                }
            }
        }
        /// <summary>
        /// Follows the Epson sequence without a progress dialog, without exception handling, and
        /// without fiscal comments, vouchers or drawer opening.
        /// </summary>
        private static bool VMaxFicalPrinting()
        {
            Devices.vMaxFiscal vMaxFiscalPrinter = new Devices.vMaxFiscal();
            int resultado = 0;
            var result = DialogResult.Yes;

            do
            {
                // The retry prompt is a plain MessageBox, and its Yes button is the retry answer.
                resultado = vMaxFiscalPrinter.inicializa((short)cashbox.FiscalPort);

                if (resultado != 0)
                    result = MessageBox.Show("Error de comunicacion con la impresora", "No se ha podido establecer la comunicacion con " +
                                "la impresora fiscal." + Environment.NewLine + vMaxFiscalPrinter.Error + Environment.NewLine +
                                " ¿Desea intentar nuevamente?", MessageBoxButtons.YesNo);

            } while (resultado != 0 && result == DialogResult.Yes);

            // The loop above ends either on success or when the user answers No, and in both cases
            // the code goes on to open the fiscal document. The customer name here is always
            // CustomerName, cut to 40 characters.
            resultado = vMaxFiscalPrinter.abredocfiscal(GetPrintCopies(invoiceHeaderTemporary.InvoiceType, invoiceHeaderTemporary.CardAmount > 0),
                    (short)cashbox.FiscalLogo, "00" + cashbox.CashboxCode, "00" + cashbox.CashboxCode, invoiceHeaderTemporary.NCF,
                    invoiceHeaderTemporary.CustomerName.Length > 40 ? invoiceHeaderTemporary.CustomerName.Substring(0, 40) : invoiceHeaderTemporary.CustomerName,
                    invoiceHeaderTemporary.Rnc, "", false, invoiceHeaderTemporary.TaxPercent);

            if (resultado != 0)
            {
                vMaxFiscalPrinter.cierrapuerto();
                return false;
            }

            foreach (var detail in invoiceHeaderTemporary.Details)
            {
                do
                {
                    // This device receives detail.Amount in the price position, where the Epson
                    // path sends ListPrice.
                    resultado = vMaxFiscalPrinter.agregaitem(detail.Name, detail.Quantity, detail.Amount, detail.DiscountAmount, (short)detail.TaxPercent, 0, 0, "", "", "", "", "", "", "", "", "");
                    if (resultado != 0)
                    {
                        // A No answer keeps the nonzero result, which triggers the early return
                        // below.
                        result = MessageBox.Show(Environment.NewLine + vMaxFiscalPrinter.Error + Environment.NewLine + " ¿Desea intentar nuevamente?", "Error de impresión", MessageBoxButtons.YesNo);
                    }
                } while (resultado != 0 && result == DialogResult.Yes);

                if (resultado != 0)
                {
                    vMaxFiscalPrinter.cierrapuerto();
                    return false;
                }
            }

            // Same payment mapping as the Epson path: type 1 sends a single CREDITO payment, and
            // other types send each positive tender.
            switch (invoiceHeaderTemporary.InvoiceType)
            {
                //Credito - Pago tarjeta
                case 1:
                    vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_tarjetapropia, invoiceHeaderTemporary.Amount, "CREDITO", "", "");
                    break;
                default:
                    if (invoiceHeaderTemporary.CardAmount > 0)
                    {
                        vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_tarjetacredito, invoiceHeaderTemporary.CardAmount, "", "", "");
                    }
                    if (invoiceHeaderTemporary.ChequeAmount > 0)
                    {
                        vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_cheque, invoiceHeaderTemporary.ChequeAmount, "No. Cheque: " + invoiceHeaderTemporary.ChequeNumber, "Referencia: " + invoiceHeaderTemporary.ChequeReference, "Banco: " + invoiceHeaderTemporary.ChequeBankName);
                    }
                    if (invoiceHeaderTemporary.PaymentDocuments.Count > 0)
                    {
                        // Same TransactionType grouping as the Epson path: "1" and "3" are summed
                        // together, and "2", "4" and "5" each form their own payment.
                        decimal creditNoteAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                    where item.TransactionType.Equals("1") || item.TransactionType.Equals("3")
                                                    select item).Sum(item => item.Amount);
                        decimal advanceAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                 where item.TransactionType.Equals("2")
                                                 select item).Sum(item => item.Amount);
                        decimal preferentialCardBonus = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                         where item.TransactionType.Equals("4")
                                                         select item).Sum(item => item.Amount);
                        decimal giftCardAmount = (from item in invoiceHeaderTemporary.PaymentDocuments.ToList()
                                                  where item.TransactionType.Equals("5")
                                                  select item).Sum(item => item.Amount);

                        if (creditNoteAmount > 0)
                            vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_notacredito, creditNoteAmount, "Devolucion/N Credito", "", "");
                        if (advanceAmount > 0)
                            vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_otros1, advanceAmount, "Anticipo", "", "");
                        if (preferentialCardBonus > 0)
                            vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_otros2, preferentialCardBonus, "Bono Tarjeta Preferencial", "", "");
                        if (giftCardAmount > 0)
                            vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_otros3, giftCardAmount, "Gift Card", "", "");
                    }

                    //Efectivo
                    if (invoiceHeaderTemporary.PaidWithCashAmount > 0)
                        vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_efectivo, invoiceHeaderTemporary.PaidWithCashAmount, "", "", "");

                    if (invoiceHeaderTemporary.BussinessBonusAmount > 0)
                        vMaxFiscalPrinter.agrega_pagos(vMaxFiscalPrinter.tp_otros4, invoiceHeaderTemporary.BussinessBonusAmount, "Bono", "", "");
                    break;
            }

            // Only this close result decides the return value. The port is closed whether or not
            // the close succeeded.
            resultado = vMaxFiscalPrinter.cierradocfiscal(0, 0, "", "Cargo", false);

            vMaxFiscalPrinter.cierrapuerto();

            if (resultado != 0 || resultado < 0)
                return false;

            return true;
        }

        /// <summary>
        /// Creates a new dialog if the field is null, then shows it with parentForm, the form
        /// stored by the last public entry point.
        /// </summary>
        public static void ShowProgressDialog()
        {
            if (progressDialogFun == null)
                progressDialogFun = new ProgressDialogFunTest();

            progressDialogFun?.Show(parentForm);
        }

        public static void HideProgressDialog()
        {
            // Does nothing when the dialog is null.
            progressDialogFun?.Close();
        }

        public static int GetPrintCopies(int invoiceType, bool cardPayment)
        {
            // The count configured on the cashbox for this invoice type, plus one.
            int printCopies = cashbox.GetPrintCopies(invoiceType) + 1;
            // An extra copy for card payments is added only when the configured count was 0.
            // Configured 0 gives 1, or 2 with a card payment when PrintCopieOnCardPayment is on;
            // configured 1 gives 2 either way.
            if (printCopies == 1 && generalSettings.PrintCopieOnCardPayment && cardPayment) printCopies++;
            return printCopies;
        }
    }
}
