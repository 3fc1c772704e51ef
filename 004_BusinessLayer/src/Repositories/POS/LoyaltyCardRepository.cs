/*
 * Works out what a loyalty card does to the shared invoiceHeaderTemporary: a permanent global
 * discount, the points earned, and the transaction that records them.
 * SetPreferencialCustomerPoints drives the flow. It loads the card and, if its status qualifies,
 * calls SetInvoiceTemporaryDetailsToGeneratePoints to flag the details and compute the
 * preferential-customer amounts. Next it loads the card-type settings, applies the discount, and
 * adds points per item and per amount or percent. It finally calls InsertLoyaltyCardTransaction
 * when the total is positive. The remaining methods pass to LoyaltyCardModel, some adding the
 * company code or invoice date from shared state.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class LoyaltyCardRepository : AppRepository
    {
        #region Generales
        public static async Task<Response<LoyaltyCard>> GetPoints(int loyaltycardid)
        {
            // The invoice date is sent as text in year/month/day form separated by slashes,
            // together with the current company's code.
            return await new LoyaltyCardModel().GetPoints(company.CompanyCode, loyaltycardid, invoiceDate.ToString("yyyy/MM/dd"));
        }

        public static async Task<Response<LoyaltyCard>> GetBonus(int loyaltycardid)
        {
            return await new LoyaltyCardModel().GetBonus(company.CompanyCode, loyaltycardid);
        }

        public static async Task<Response<LoyaltyCard>> Get(int loyaltycardid)
        {
            return await new LoyaltyCardModel().Get(loyaltycardid);
        }

        public static async Task<Response<LoyaltyCard>> GetPointsByProduct(int loyaltycardid, string Reference)
        {
            return await new LoyaltyCardModel().GetPointsByProduct(loyaltycardid, Reference);
        }

        /// <summary>
        /// Overload that asks by classification and subclassification.
        /// SetPreferencialCustomerPoints uses it as the fallback when a product earns no points of
        /// its own.
        /// </summary>
        public static async Task<Response<LoyaltyCard>> GetPoints(int loyaltycardid, string Classsification, string subClassification)
        {
            return await new LoyaltyCardModel().GetPointsBySubclassification(loyaltycardid, Classsification, subClassification);
        }

        /// <summary>
        /// Called with the card's CardTypeCode, so settings are per card type, not per card.
        /// </summary>
        public static async Task<Response<LocaltyCardSettings>> GetSettings(int loyaltyCardTypeId)
        {
            return await new LoyaltyCardModel().GetLocaltyCardSettings(loyaltyCardTypeId);
        }
        #endregion Generales

        #region Puntos Tarjetas
        /// <summary>
        /// Sets NotGeneratePoints on each detail of the shared invoice. Lines with UnitId above 1
        /// first take the flag from their product unit. Then, when the product has a family
        /// (FamilyId not 0), the family's flag replaces it, so the family wins when both are found.
        /// Failed lookups leave the flag as it was. The preferential-customer amounts are computed
        /// only after every detail has been processed.
        /// </summary>
        public static async Task SetInvoiceTemporaryDetailsToGeneratePoints()
        {
            foreach (InvoiceDetailTemporary detail in invoiceHeaderTemporary.Details)
            {
                if (detail.UnitId > 1)
                {
                    Response<ProductUnit> responseProductUnit = await new ProductUnitModel().Get(company.CompanyCatalogCode, detail.Reference, detail.UnitId);
                    if (!responseProductUnit.Error && responseProductUnit.ReturnedObject != null)
                    {
                        detail.NotGeneratePoints = responseProductUnit.ReturnedObject.NotGeneratePoints;
                    }
                }

                Response<Product> responseProduct = await ProductRepository.GetByReference(detail.Reference);
                if (!responseProduct.Error && responseProduct.ReturnedObject != null && responseProduct.ReturnedObject.FamilyId != 0)
                {
                    var responseFamily = await ProductRepository.GetProductFamily(responseProduct.ReturnedObject);
                    if (!responseFamily.Error && responseFamily.ReturnedObject != null)
                    {
                        detail.NotGeneratePoints = responseFamily.ReturnedObject.NotGeneratePoints;
                    }
                }

            }

            invoiceHeaderTemporary.CalculateAmountsForPreferencialCustomer();
        }

        /// <summary>
        /// Resets InvoiceEarnedPoints first. With no card (LoyaltyCardId 0) nothing else happens,
        /// and an empty response without error is returned.
        /// </summary>
        public static async Task<Response<LoyaltyCardTransaction>> SetPreferencialCustomerPoints()
        {
            Response<LoyaltyCardTransaction> responseLoyaltyCardTransaction = new Response<LoyaltyCardTransaction>();
            invoiceHeaderTemporary.InvoiceEarnedPoints = 0;

            if (invoiceHeaderTemporary.LoyaltyCardId != 0)
            {
                Response<LoyaltyCard> responseloyaltycard = await Get(invoiceHeaderTemporary.LoyaltyCardId);
                string[] arr = { "A", "E" };
                // A card lookup with no error but no card earns nothing, as for an inactive
                // card.
                if (responseloyaltycard != null && !responseloyaltycard.Error && responseloyaltycard.ReturnedObject != null && arr.Any(responseloyaltycard.ReturnedObject.Status.Contains))
                {
                    // Detail flags and preferential amounts are refreshed before any discount or
                    // points are computed, because both the minimum-amount check and the point
                    // formulas read those amounts.
                    await LoyaltyCardRepository.SetInvoiceTemporaryDetailsToGeneratePoints();

                    Response<LocaltyCardSettings> responseloyaltycardconfig = await LoyaltyCardRepository.GetSettings(responseloyaltycard.ReturnedObject.CardTypeCode);
                    // Settings are used only when the lookup had no error, affected at least one
                    // row and returned an object; otherwise the else branch below decides what to
                    // report.
                    if (responseloyaltycardconfig != null && !responseloyaltycardconfig.Error && responseloyaltycardconfig.AffectedRows > 0 && responseloyaltycardconfig.ReturnedObject != null)
                    {
                        if (responseloyaltycardconfig.ReturnedObject.GenerateDiscount && responseloyaltycardconfig.ReturnedObject.GeneratePermanentDiscount)
                        {
                            decimal permanentDiscountPercent = 0;

                            // Without a minimum amount, the card percent is kept only when it
                            // exceeds the invoice's current global discount, so a larger existing
                            // discount is never lowered. For example, with global 5, card 10 and
                            // minimum 100, an amount of 80 gives 0 and nothing changes. An amount
                            // of 150 gives 10, which replaces 5, and the invoice is recalculated.
                            if (invoiceHeaderTemporary.GlobalDiscountPercent < responseloyaltycardconfig.ReturnedObject.PermanentDiscountPercent)
                            {
                                permanentDiscountPercent = responseloyaltycardconfig.ReturnedObject.PermanentDiscountPercent;
                            }

                            if (responseloyaltycardconfig.ReturnedObject.MinimunAmountForDiscount > 0)
                            {
                                // With a minimum amount set, the card percent applies only when
                                // the chosen amount reaches the minimum, and still only over a
                                // lower global discount (checked below).
                                // InvoiceGrossOrAmount 1 picks the gross amount; any other value
                                // the net amount.
                                permanentDiscountPercent = 0;
                                //Verifica si debe aplicar los descuentos por el monto mínimo para aplicar descuento
                                if (responseloyaltycardconfig.ReturnedObject.InvoiceGrossOrAmount == 1)
                                {
                                    permanentDiscountPercent = invoiceHeaderTemporary.GrossAmountForPreferencialCustomer >= responseloyaltycardconfig.ReturnedObject.MinimunAmountForDiscount ? responseloyaltycardconfig.ReturnedObject.PermanentDiscountPercent : 0;
                                }
                                else
                                {
                                    permanentDiscountPercent = invoiceHeaderTemporary.AmountForPreferencialCustomer >= responseloyaltycardconfig.ReturnedObject.MinimunAmountForDiscount ? responseloyaltycardconfig.ReturnedObject.PermanentDiscountPercent : 0;
                                }
                            }

                            if (permanentDiscountPercent > invoiceHeaderTemporary.GlobalDiscountPercent)
                            {
                                invoiceHeaderTemporary.SetGlobalDiscount(permanentDiscountPercent, false);
                                invoiceHeaderTemporary.Recalculate();
                            }
                        }
                    }
                    else
                    {
                        // A settings lookup with no error and an object but zero affected rows
                        // matches neither return, so the code below goes on with those settings.
                        if (responseloyaltycardconfig == null || responseloyaltycardconfig.ReturnedObject == null)
                        {
                            responseLoyaltyCardTransaction.Error = true;
                            responseLoyaltyCardTransaction.ResponseError.Message = "Configuración de la tarjeta preferencial no encontrada, verfique la configuración y que el tipo de tarjeta esté activo.";
                            responseLoyaltyCardTransaction.MessageType = MessageType.Warning;
                            return responseLoyaltyCardTransaction;
                        }
                        else if (responseloyaltycardconfig.Error)
                        {
                            responseLoyaltyCardTransaction.Error = responseloyaltycardconfig.Error;
                            responseLoyaltyCardTransaction.ResponseError = responseloyaltycardconfig.ResponseError;
                            responseLoyaltyCardTransaction.ResponseError.Message = "Error en configuración de la tarjeta preferencial: " + responseloyaltycardconfig.ResponseError.Message;
                            responseLoyaltyCardTransaction.MessageType = MessageType.Warning;
                            return responseLoyaltyCardTransaction;
                        }
                    }

                    invoiceHeaderTemporary.InvoiceEarnedPoints = 0;

                    // Per-item points need InvoiceType 2, points turned on and
                    // GeneratePointsOrPercent 1. Product points are tried first, and
                    // subclassification points only when the product gave none. Each item adds its
                    // points times its quantity cast to int, which cuts off any fraction: 5 points
                    // with quantity 2.7 add 5 × 2 = 10.
                    if (invoiceHeaderTemporary.InvoiceType == 2 && invoiceHeaderTemporary.LoyaltyCardId != 0 && responseloyaltycardconfig.ReturnedObject.GeneratePoints && responseloyaltycardconfig.ReturnedObject.GeneratePointsOrPercent == 1)
                    {
                        //Genera puntos por artículos
                        //Genera puntos por subclassificación
                        foreach (InvoiceDetailTemporary item in invoiceHeaderTemporary.Details)
                        {
                            int EarnedPoints = 0;

                            if (responseloyaltycardconfig.ReturnedObject.PointPerProduct)
                            {
                                Response<LoyaltyCard> responsepoints = await LoyaltyCardRepository.GetPointsByProduct(invoiceHeaderTemporary.LoyaltyCardId, item.Reference);
                                if (responsepoints != null && responsepoints.ReturnedObject.PointsByProduct > 0)
                                {
                                    EarnedPoints = responsepoints.ReturnedObject.PointsByProduct;

                                    if (EarnedPoints > 0)
                                    {
                                        invoiceHeaderTemporary.InvoiceEarnedPoints += EarnedPoints * (int)item.Quantity;
                                        item.EarnedPoints = invoiceHeaderTemporary.InvoiceEarnedPoints;
                                    }
                                }
                            }

                            if (responseloyaltycardconfig.ReturnedObject.GeneratePointsPerSubClassification && EarnedPoints == 0)
                            {
                                Response<LoyaltyCard> responsepoints = await LoyaltyCardRepository.GetPoints(invoiceHeaderTemporary.LoyaltyCardId, item.Classification, item.Subclassification);
                                if (responsepoints != null && responsepoints.ReturnedObject.PointsByProduct > 0)
                                {
                                    EarnedPoints = responsepoints.ReturnedObject.PointsByProduct;

                                    if (EarnedPoints > 0)
                                    {
                                        invoiceHeaderTemporary.InvoiceEarnedPoints += EarnedPoints * (int)item.Quantity;
                                        item.EarnedPoints = invoiceHeaderTemporary.InvoiceEarnedPoints;
                                    }
                                }
                            }
                        }
                    }

                    // Invoice-level points are added on top of any per-item points.
                    // InvoiceGrossOrAmount 1 uses the gross preferential amount; any other value
                    // uses the net one.
                    if (invoiceHeaderTemporary.InvoiceType == 2 && responseloyaltycardconfig.ReturnedObject.GeneratePoints)
                    {
                        if (responseloyaltycardconfig.ReturnedObject.GeneratePointsOrPercent == 1)
                        {
                            if (responseloyaltycardconfig.ReturnedObject.PointsPerMount)
                            {
                                // Points per amount are the amount divided by InvoiceAmount, times
                                // PointsToGenerate, cut to an integer. For example, 2,550 with
                                // InvoiceAmount 100 and PointsToGenerate 3 gives 25.5 × 3 = 76.5,
                                // so 76 points.
                                invoiceHeaderTemporary.InvoiceEarnedPoints += 
                                    responseloyaltycardconfig.ReturnedObject.InvoiceGrossOrAmount == 1 ? 
                                    (int)(invoiceHeaderTemporary.GrossAmountForPreferencialCustomer / responseloyaltycardconfig.ReturnedObject.InvoiceAmount * responseloyaltycardconfig.ReturnedObject.PointsToGenerate) :
                                    (int)(invoiceHeaderTemporary.AmountForPreferencialCustomer / responseloyaltycardconfig.ReturnedObject.InvoiceAmount * responseloyaltycardconfig.ReturnedObject.PointsToGenerate);
                            }
                        }
                        else
                        {
                            // When GeneratePointsOrPercent is not 1, the points are
                            // PermanentDiscount percent of the chosen amount, cut to an integer.
                            // For example, 1,234.50 at 5 gives 61.725, so 61 points.
                            invoiceHeaderTemporary.InvoiceEarnedPoints += 
                                responseloyaltycardconfig.ReturnedObject.InvoiceGrossOrAmount == 1 ? 
                                (int)(invoiceHeaderTemporary.GrossAmountForPreferencialCustomer * (responseloyaltycardconfig.ReturnedObject.PermanentDiscount / (decimal)100)) :
                                (int)(invoiceHeaderTemporary.AmountForPreferencialCustomer * (responseloyaltycardconfig.ReturnedObject.PermanentDiscount / (decimal)100));
                        }
                    }
                }
            }

            // A transaction is written only for a positive total; otherwise the response built
            // above is returned unchanged.
            if (invoiceHeaderTemporary.InvoiceEarnedPoints > 0)
            {
                return await LoyaltyCardRepository.InsertLoyaltyCardTransaction();
            }

            return responseLoyaltyCardTransaction;
        }

        private static async Task<Response<LoyaltyCardTransaction>> InsertLoyaltyCardTransaction()
        {
            Response<LoyaltyCardTransaction> response = new Response<LoyaltyCardTransaction>();
            // Repeats the positive check, so a call with no points writes nothing. On error the
            // points are set back to 0, so the invoice does not carry points whose transaction was
            // not saved.
            if (invoiceHeaderTemporary.InvoiceEarnedPoints > 0)
            {
                response = await new LoyaltyCardModel().InsertLoyaltyCardTransaction(invoiceHeaderTemporary);
                if (response.Error)
                {
                    invoiceHeaderTemporary.InvoiceEarnedPoints = 0;
                }
            }

            return response;
        }
        
        #endregion Puntos Tarjetas
    }
}
