/*
 * Splits an amount taken from an EBT card across the invoice lines chosen for it, then turns the
 * result into statuses, recorded payments and Spanish UI messages. CalculateProductPayment is the
 * core: it walks the included lines in list order, spending the amount line by line. The status,
 * validation, breakdown, coverage and payment-recording methods call it once per line.
 * AllowPartialPayment decides whether a line may be covered in part or only in full, and
 * ApplyTaxes decides whether a line costs its taxed Amount or its GrossAmount.
 */
using Entities.POS;
using System.Collections.Generic;
using System.Linq;

namespace DorneRo.Repository
{
    public static class SnapEbtRepository
    {
        #region VALIDACIÓN DE CONFIGURACIÓN

        /// <summary>
        /// Returns false with a user message when the setting is missing or when no line of the
        /// whole invoice is flagged EbtEligible. Only these two checks are made, and the included
        /// selection is not looked at. Success returns an empty message.
        /// </summary>
        public static (bool isValid, string errorMessage) ValidateEbtConfiguration(
            ProductProgramSetting ebtProgramSetting,
            List<InvoiceDetailTemporary> invoiceDetails)
        {
            if (ebtProgramSetting == null)
            {
                return (false, "No se encontró la configuración del programa EBT.\nContacte al administrador del sistema.");
            }

            var ebtEligibleProducts = GetEbtEligibleProducts(invoiceDetails);

            if (ebtEligibleProducts.Count == 0)
            {
                return (false, "No hay productos elegibles para EBT en la factura actual.");
            }

            return (true, string.Empty);
        }

        #endregion

        #region OBTENCIÓN DE PRODUCTOS ELEGIBLES

        public static List<InvoiceDetailTemporary> GetEbtEligibleProducts(List<InvoiceDetailTemporary> invoiceDetails)
        {
            // A null details list yields a new empty list rather than null, so callers can read
            // Count directly.
            return invoiceDetails?.Where(detail => detail.EbtEligible).ToList() ?? new List<InvoiceDetailTemporary>();
        }

        public static bool CanApplyPartialPayment(ProductProgramSetting ebtProgramSetting)
        {
            // A missing setting counts as not allowing partial payments, which sends callers down
            // the full-payment-only rules.
            return ebtProgramSetting?.AllowPartialPayment ?? false;
        }

        #endregion

        #region CÁLCULOS

        /// <summary>
        /// Obtiene el total de un producto según la configuración EBT (con o sin impuestos)
        /// </summary>
        public static decimal GetProductTotal(InvoiceDetailTemporary product, ProductProgramSetting ebtProgramSetting)
        {
            // A null setting falls through to GrossAmount, since null == true is false.
            if (ebtProgramSetting?.ApplyTaxes == true)
            {
                return product.Amount; // Con impuestos
            }
            else
            {
                return product.GrossAmount; // Sin impuestos
            }
        }

        /// <summary>
        /// Cálculo del monto que se debe aplicar a un producto específico
        /// </summary>
        public static decimal CalculateProductPayment(
            string productReference,
            List<InvoiceDetailTemporary> invoiceDetails,
            List<InvoiceDetailTemporary> includedProducts,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            bool isCardRead)
        {
            // The guards run in order. No card read or a non-positive amount gives 0. Next, the
            // reference must match an EbtEligible line in invoiceDetails and must also appear in
            // includedProducts. Only then does the walk over includedProducts run, in the mode the
            // setting selects.
            if (!isCardRead || amountToUseFromEbt <= 0)
            {
                return 0;
            }

            var selectedProduct = invoiceDetails.FirstOrDefault(p => p.Reference == productReference);
            if (selectedProduct == null || !selectedProduct.EbtEligible)
            {
                return 0;
            }

            var isProductIncluded = includedProducts.Any(p => p.Reference == productReference);
            if (!isProductIncluded)
            {
                return 0;
            }

            if (!CanApplyPartialPayment(ebtProgramSetting))
            {
                return CalculateSequentialCompletePayment(productReference, includedProducts, ebtProgramSetting, amountToUseFromEbt);
            }

            return CalculateSequentialPayment(productReference, includedProducts, ebtProgramSetting, amountToUseFromEbt);
        }

        /// <summary>
        /// Cálculo para pagos completos únicamente (cuando no se permiten parciales)
        /// </summary>
        private static decimal CalculateSequentialCompletePayment(
            string productReference,
            List<InvoiceDetailTemporary> includedProducts,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt)
        {
            // The amount is spent on included lines in list order. Each line before the target
            // takes its whole total or, if that does not fit, empties the balance, so every later
            // line gets 0. Example with 60 and totals A 30, B 50, C 20: A leaves 30, B does not
            // fit and sets 0, so A gets 30 while B and C get 0.
            decimal remainingAmount = amountToUseFromEbt;

            foreach (var product in includedProducts)
            {
                decimal productTotal = GetProductTotal(product, ebtProgramSetting);

                if (product.Reference == productReference)
                {
                    // Solo puede pagar si tiene el monto completo disponible
                    if (remainingAmount >= productTotal)
                    {
                        return productTotal;
                    }
                    else
                    {
                        return 0; // No puede pagar completamente
                    }
                }

                // Restar el total de productos anteriores si se puede pagar completamente
                if (remainingAmount >= productTotal)
                {
                    remainingAmount -= productTotal;
                }
                else
                {
                    // No puede pagar completo este producto, no queda saldo para los siguientes
                    remainingAmount = 0;
                }
            }

            // Reached only if the reference is not in includedProducts, which the caller has
            // already ruled out.
            return 0;
        }

        /// <summary>
        /// Cálculo para pagos parciales permitidos
        /// </summary>
        private static decimal CalculateSequentialPayment(
            string productReference,
            List<InvoiceDetailTemporary> includedProducts,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt)
        {
            // In partial mode, lines before the target take their full total while it fits. The
            // first line that does not fit receives whatever is left, and all later lines get 0.
            // Example with 60 and A 30, B 50, C 20: A gets 30, B gets the remaining 30 and C gets
            // 0.
            decimal remainingAmount = amountToUseFromEbt;

            foreach (var product in includedProducts)
            {
                decimal productTotal = GetProductTotal(product, ebtProgramSetting);

                if (product.Reference == productReference)
                {
                    // Si hay suficiente saldo para pagar completamente
                    if (remainingAmount >= productTotal)
                    {
                        return productTotal;
                    }
                    // Si hay saldo parcial, usar el resto
                    else if (remainingAmount > 0)
                    {
                        return remainingAmount;
                    }
                    else
                    {
                        return 0;
                    }
                }

                // Descontar el total de productos anteriores del saldo restante
                if (remainingAmount >= productTotal)
                {
                    remainingAmount -= productTotal;
                }
                else if (remainingAmount > 0)
                {
                    remainingAmount = 0; // El producto actual se pagará parcialmente
                }
            }

            return 0;
        }

        /// <summary>
        /// Cálculo del monto total que se pagará con EBT
        /// </summary>
        public static decimal CalculateTotalEbtPayment(
            List<InvoiceDetailTemporary> includedProducts,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            bool isCardRead)
        {
            // Follows the same order and rules as the per-line walk, but in one pass. Full-only
            // mode adds lines until the first one that does not fit, and partial mode also adds
            // the leftover for that line. With 60 and A 30, B 50, C 20, this gives 30 in full-only
            // mode and 60 in partial mode. Eligibility is not checked here.
            if (!isCardRead || amountToUseFromEbt <= 0)
            {
                return 0;
            }

            decimal totalPayment = 0;

            // Si NO se permiten pagos parciales, solo sumar productos que se pagan completamente
            if (!CanApplyPartialPayment(ebtProgramSetting))
            {
                decimal remainingAmount = amountToUseFromEbt;

                foreach (var product in includedProducts)
                {
                    var productTotal = GetProductTotal(product, ebtProgramSetting);

                    // Solo sumar si se puede pagar completamente
                    if (remainingAmount >= productTotal)
                    {
                        totalPayment += productTotal;
                        remainingAmount -= productTotal;
                    }
                    else
                    {
                        break; // No puede pagar más productos completamente
                    }
                }

                return totalPayment;
            }
            else
            {
                // Si SÍ se permiten pagos parciales, usar el monto completo disponible
                decimal remainingAmount = amountToUseFromEbt;

                foreach (var product in includedProducts)
                {
                    var productTotal = GetProductTotal(product, ebtProgramSetting);

                    if (remainingAmount >= productTotal)
                    {
                        totalPayment += productTotal;
                        remainingAmount -= productTotal;
                    }
                    else if (remainingAmount > 0)
                    {
                        totalPayment += remainingAmount;
                        break;
                    }
                    else
                    {
                        break;
                    }
                }

                return totalPayment;
            }
        }

        /// <summary>
        /// Calcula el total real que se aplicará a productos EBT (monto efectivo)
        /// Este método considera si se aplican impuestos o no en el cálculo final
        /// </summary>
        public static decimal CalculateTotalEffectiveCoverage(
            List<InvoiceDetailTemporary> includedProducts,
            List<InvoiceDetailTemporary> invoiceDetails,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            bool isCardRead)
        {
            // Sums what each included line is worth once covered. With ApplyTaxes, the coverage is
            // the EBT share itself. Without it, full-only mode adds the share and marks the line
            // exempt, while partial mode scales the taxed Amount by the fraction of GrossAmount
            // covered.
            if (!isCardRead || amountToUseFromEbt <= 0)
            {
                return 0;
            }

            decimal totalEffectiveCoverage = 0;

            foreach (var product in includedProducts)
            {
                decimal paymentAmount = CalculateProductPayment(
                    product.Reference,
                    invoiceDetails,
                    includedProducts,
                    ebtProgramSetting,
                    amountToUseFromEbt,
                    isCardRead);

                if (paymentAmount > 0)
                {
                    // Determinar el monto real de cobertura según la configuración
                    if (ebtProgramSetting?.ApplyTaxes == true)
                    {
                        // Con impuestos: la cobertura efectiva = monto EBT aplicado
                        totalEffectiveCoverage += paymentAmount;
                    }
                    else
                    {
                        // Sin impuestos: el EBT cubre hasta el monto sin impuestos
                        // Pero el monto de cobertura efectiva debe ser el monto con impuestos calculado proporcionalmente
                        if (ebtProgramSetting?.AllowPartialPayment == false)
                        {
                            // Pagos completos únicamente
                            totalEffectiveCoverage += paymentAmount;
                            // This changes the product object that was passed in, so computing
                            // coverage also changes the invoice line's Tax flag.
                            product.Tax = "N"; // Marcar como exento de impuestos
                        }
                        else
                        {
                            // Pagos parciales permitidos - calcular proporción
                            decimal productGrossAmount = product.GrossAmount;
                            decimal productTotalWithTax = product.Amount;

                            // Example with GrossAmount 100 and Amount 118: a share of 100 or more
                            // adds 118, and a share of 50 gives a ratio of 0.5 and adds 59. The
                            // division runs only when the share is positive and below GrossAmount,
                            // so GrossAmount is never zero there.
                            if (paymentAmount >= productGrossAmount)
                            {
                                // Pago completo: la cobertura efectiva = total con impuestos
                                totalEffectiveCoverage += productTotalWithTax;
                            }
                            else
                            {
                                // Pago parcial: proporción del total con impuestos
                                decimal paymentRatio = paymentAmount / productGrossAmount;
                                decimal effectiveCoverage = productTotalWithTax * paymentRatio;
                                totalEffectiveCoverage += effectiveCoverage;
                            }
                        }
                    }
                }
            }

            return totalEffectiveCoverage;
        }

        /// <summary>
        /// Determina el estado de pago de un producto EBT
        /// </summary>
        public static string GetPaymentStatus(
            string productReference,
            List<InvoiceDetailTemporary> invoiceDetails,
            List<InvoiceDetailTemporary> includedProducts,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            decimal ebtCardBalance,
            bool isCardRead)
        {
            // Statuses are checked in this order. Excluido is returned when the line is missing,
            // not eligible or not included, and Sin Pago when no card was read or the card balance
            // is zero or less. Otherwise the share from CalculateProductPayment is compared with
            // the line total. The balance check uses ebtCardBalance, while the share itself is
            // limited by amountToUseFromEbt.
            var selectedProduct = invoiceDetails.FirstOrDefault(p => p.Reference == productReference);
            if (selectedProduct == null || !selectedProduct.EbtEligible)
            {
                return "Excluido";
            }

            var isProductIncluded = includedProducts.Any(p => p.Reference == productReference);
            if (!isProductIncluded)
            {
                return "Excluido";
            }

            if (!isCardRead || ebtCardBalance <= 0)
            {
                return "Sin Pago";
            }

            decimal paymentAmount = CalculateProductPayment(
                productReference,
                invoiceDetails,
                includedProducts,
                ebtProgramSetting,
                amountToUseFromEbt,
                isCardRead);

            decimal productTotal = GetProductTotal(selectedProduct, ebtProgramSetting);

            // Si NO se permiten pagos parciales, solo reportar como completo o sin pago
            if (!CanApplyPartialPayment(ebtProgramSetting))
            {
                // In full-only mode a share is either the whole total or 0, so the only outcomes
                // are Completo and Sin Pago.
                return (paymentAmount >= productTotal) ? "Completo" : "Sin Pago";
            }
            else
            {
                // Si SÍ se permiten pagos parciales, usar lógica original
                if (paymentAmount >= (productTotal * 0.99m))
                {
                    return "Completo";
                }
                else if (paymentAmount > 0)
                {
                    return "Parcial";
                }
                else
                {
                    return "Sin Pago";
                }
            }
        }

        #endregion

        #region VALIDACIONES DE PAGO

        /// <summary>
        /// Valida si los productos incluidos pueden ser pagados según la configuración
        /// </summary>
        public static (bool canProceed, string errorMessage, string warningMessage) ValidatePartialPaymentProducts(
            List<InvoiceDetailTemporary> includedProducts,
            List<InvoiceDetailTemporary> invoiceDetails,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            decimal ebtCardBalance,
            bool isCardRead)
        {
            // Si NO se permiten pagos parciales, verificar si hay productos que se pueden pagar completamente
            if (!CanApplyPartialPayment(ebtProgramSetting))
            {
                // In full-only mode, lines are sorted into those paid in full and the rest,
                // skipping Excluido lines. Because the status here can only be Completo, Sin Pago
                // or Excluido, the second list holds Sin Pago entries.
                bool hasCompletePayments = false;
                string completePaymentProducts = "";
                string partialPaymentProducts = "";

                foreach (var product in includedProducts)
                {
                    string paymentStatus = GetPaymentStatus(
                        product.Reference,
                        invoiceDetails,
                        includedProducts,
                        ebtProgramSetting,
                        amountToUseFromEbt,
                        ebtCardBalance,
                        isCardRead);

                    if (paymentStatus == "Completo")
                    {
                        hasCompletePayments = true;
                        if (!string.IsNullOrEmpty(completePaymentProducts))
                            completePaymentProducts += "\n";
                        completePaymentProducts += $"• {product.Name}: Pago completo";
                    }
                    else if (paymentStatus != "Excluido")
                    {
                        if (!string.IsNullOrEmpty(partialPaymentProducts))
                            partialPaymentProducts += "\n";
                        partialPaymentProducts += $"• {product.Name}: {paymentStatus}";
                    }
                }

                // If no line is paid in full, the payment is blocked with an error, including when
                // includedProducts is empty. If some lines are unpaid, a warning is returned that
                // still lets the payment proceed. If every line is paid, execution falls through
                // to the plain result.
                if (!hasCompletePayments)
                {
                    string errorMessage = $"La configuración EBT no permite pagos parciales.\nNo hay productos que puedan ser pagados completamente con el monto disponible.\n\nProductos incluidos:\n{partialPaymentProducts}\n\nAumente el monto EBT para poder pagar al menos un producto completamente.";
                    return (false, errorMessage, null);
                }

                if (!string.IsNullOrEmpty(partialPaymentProducts))
                {
                    string warningMessage = $"Advertencia: Algunos productos no serán pagados completamente.\n\nProductos que se pagarán completamente:\n{completePaymentProducts}\n\nProductos que NO se pagarán completamente:\n{partialPaymentProducts}\n\n¿Desea continuar con el pago EBT?";
                    return (true, null, warningMessage);
                }
            }

            // Partial mode always ends here with no messages, as does full-only mode when every
            // non-excluded line is paid in full.
            return (true, null, null);
        }

        #endregion

        #region PROCESAMIENTO DE PAGOS

        /// <summary>
        /// Procesa los pagos en los productos incluidos
        /// </summary>
        public static void ProcessPaymentToInvoice(
            List<InvoiceDetailTemporary> includedProducts,
            List<InvoiceDetailTemporary> invoiceDetails,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            bool isCardRead)
        {
            // Adds one EBT ItemPayment to each included line whose share is positive, and leaves
            // lines with 0 untouched. Payments are appended rather than replaced, so each call
            // adds another entry to every paid line.
            foreach (var product in includedProducts)
            {
                decimal paymentAmount = CalculateProductPayment(
                    product.Reference,
                    invoiceDetails,
                    includedProducts,
                    ebtProgramSetting,
                    amountToUseFromEbt,
                    isCardRead);

                if (paymentAmount > 0)
                {
                    if (product.Payments == null)
                    {
                        product.Payments = new List<ItemPayment>();
                    }
                    // ExemptTax is the opposite of ApplyTaxes. ebtProgramSetting must be non-null
                    // whenever any share is positive, because ApplyTaxes is read here without a
                    // null check.
                    product.Payments.Add(new ItemPayment { Method = "EBT", Amount = paymentAmount, 
                    ExemptTax = !ebtProgramSetting.ApplyTaxes});
                }
            }
        }

        #endregion

        #region MENSAJES PARA UI

        public static string BuildPaymentBreakdown(
            List<InvoiceDetailTemporary> includedProducts,
            List<InvoiceDetailTemporary> invoiceDetails,
            ProductProgramSetting ebtProgramSetting,
            decimal amountToUseFromEbt,
            decimal ebtCardBalance,
            bool isCardRead)
        {
            // Builds one line per included product: an icon for its status, its share in the
            // current culture's currency format, and the status text. The share and the status are
            // computed from the same arguments, so they agree.
            string breakdown = "Productos incluidos en el pago:\n\n";

            foreach (var product in includedProducts)
            {
                string paymentStatus = GetPaymentStatus(
                    product.Reference,
                    invoiceDetails,
                    includedProducts,
                    ebtProgramSetting,
                    amountToUseFromEbt,
                    ebtCardBalance,
                    isCardRead);

                decimal amount = CalculateProductPayment(
                    product.Reference,
                    invoiceDetails,
                    includedProducts,
                    ebtProgramSetting,
                    amountToUseFromEbt,
                    isCardRead);

                // Anything other than Completo or Parcial, that is Sin Pago or Excluido, gets the
                // cross icon.
                string statusIcon = paymentStatus == "Completo" ? "✅" :
                                  paymentStatus == "Parcial" ? "⚠️" : "❌";

                breakdown += $"{statusIcon} {product.Name}: {amount:C2} ({paymentStatus})\n";
            }

            return breakdown;
        }

        public static string BuildConfirmationMessage(
            decimal totalAmount,
            decimal actualPaymentAmount,
            bool isPartialPayment,
            string paymentBreakdown,
            ProductProgramSetting ebtProgramSetting,
            decimal ebtCardBalance)
        {
            // ebtProgramSetting is read directly here, so this method needs it to be non-null.
            string calculationInfo = "\nConfiguración EBT aplicada:\n";
            calculationInfo += $"• Cálculo: {(ebtProgramSetting.ApplyTaxes ? "Con impuestos" : "Sin impuestos")}\n";
            calculationInfo += $"• Pagos: {(ebtProgramSetting.AllowPartialPayment ? "Parciales permitidos" : "Solo completos")}\n";

            // The caller's isPartialPayment flag and the mode pick the variant. Partial mode shows
            // the amount still to pay, full-only mode warns that some lines are not fully paid,
            // and the complete variant shows the card balance before and after the charge.
            if (isPartialPayment && CanApplyPartialPayment(ebtProgramSetting))
            {
                return $"¿Procesar PAGO PARCIAL de {actualPaymentAmount:C2} con tarjeta EBT?\n\n" +
                      $"Total a pagar: {totalAmount:C2}\n" +
                      $"Monto EBT: {actualPaymentAmount:C2}\n" +
                      $"Restante por pagar: {totalAmount - actualPaymentAmount:C2}\n" +
                      $"{calculationInfo}\n" +
                      $"{paymentBreakdown}";
            }
            else if (isPartialPayment && !CanApplyPartialPayment(ebtProgramSetting))
            {
                return $"¿Procesar PAGO EBT de {actualPaymentAmount:C2}?\n\n" +
                      $"Total de productos incluidos: {totalAmount:C2}\n" +
                      $"Monto EBT: {actualPaymentAmount:C2}\n" +
                      $"Algunos productos no se pagarán completamente\n" +
                      $"{calculationInfo}\n" +
                      $"{paymentBreakdown}";
            }
            else
            {
                return $"¿Procesar PAGO COMPLETO de {actualPaymentAmount:C2} con tarjeta EBT?\n\n" +
                      $"Balance actual: {ebtCardBalance:C2}\n" +
                      $"Balance después del pago: {ebtCardBalance - actualPaymentAmount:C2}\n" +
                      $"{calculationInfo}\n" +
                      $"{paymentBreakdown}";
            }
        }

        public static string BuildSuccessMessage(
            List<InvoiceDetailTemporary> includedProducts,
            List<InvoiceDetailTemporary> invoiceDetails,
            ProductProgramSetting ebtProgramSetting,
            decimal totalAmount,
            decimal actualPaymentAmount,
            decimal ebtCardBalance,
            decimal amountToUseFromEbt,
            bool isPartialPayment,
            bool isCardRead)
        {
            // The status counts are computed on every call but appear only in the full-only
            // partial variant; the other variants use the count of included lines instead.
            int fullPayments = 0;
            int partialPayments = 0;

            foreach (var product in includedProducts)
            {
                string paymentStatus = GetPaymentStatus(
                    product.Reference,
                    invoiceDetails,
                    includedProducts,
                    ebtProgramSetting,
                    amountToUseFromEbt,
                    ebtCardBalance,
                    isCardRead);

                if (paymentStatus == "Completo") fullPayments++;
                else if (paymentStatus == "Parcial") partialPayments++;
            }

            // In every variant, ebtCardBalance is shown as passed in, with nothing subtracted.
            if (isPartialPayment && CanApplyPartialPayment(ebtProgramSetting))
            {
                return $"PAGO PARCIAL SNAP/EBT procesado exitosamente.\n\n" +
                      $"Monto pagado con EBT: {actualPaymentAmount:C2}\n" +
                      $"Restante por pagar: {totalAmount - actualPaymentAmount:C2}\n" +
                      $"Balance restante en tarjeta: {ebtCardBalance:C2}\n\n" +
                      $"Productos procesados: {includedProducts.Count} incluidos\n" +
                      $"\n? Debe completar el pago con otro método";
            }
            else if (isPartialPayment && !CanApplyPartialPayment(ebtProgramSetting))
            {
                return $"PAGO EBT procesado exitosamente.\n\n" +
                      $"Monto pagado con EBT: {actualPaymentAmount:C2}\n" +
                      $"Balance restante en tarjeta: {ebtCardBalance:C2}\n\n" +
                      $"Productos con pago completo: {fullPayments}\n" +
                      (partialPayments > 0 ? $"Productos con pago parcial: {partialPayments}\n" : "") +
                      $"\n? Los productos no pagados completamente requieren otro método de pago";
            }
            else
            {
                return $"PAGO COMPLETO SNAP/EBT procesado exitosamente.\n\n" +
                      $"Monto pagado: {actualPaymentAmount:C2}\n" +
                      $"Balance restante en tarjeta: {ebtCardBalance:C2}\n" +
                      $"Productos pagados: {includedProducts.Count} items";
            }
        }

        #endregion
    }
}
