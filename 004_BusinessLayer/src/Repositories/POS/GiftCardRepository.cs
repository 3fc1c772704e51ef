/*
 * Creates gift cards and the advance payments that fund them, on top of plain GiftCardModel reads
 * and inserts. GenerateGiftCards loops over an invoice's cards and calls GenerateGiftCard on each.
 * That call takes a code from GetSequence when the card has none, inserts the card, then reads
 * back its stored id. Each card then gets an advance payment built from the shared
 * invoiceHeaderTemporary. Errors are not thrown: they travel back in Response objects, whose
 * Error, MessageType and ResponseError are copied upward at each level.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class GiftCardRepository : AppRepository
    {
        #region Get

        public static async Task<Response<GiftCard>> GetLast(string companyCode)
        {
            return await new GiftCardModel().GetLast(companyCode);
        }

        public static async Task<Response<GiftCard>> GetHeader(string companyCode, string giftCardCode)
        {
            return await new GiftCardModel().GetHeader(companyCode, giftCardCode);
        }

        /// <summary>
        /// Used after an insert to learn the id the store gave the new card, since Insert's own
        /// result is not read for it.
        /// </summary>
        public static async Task<Response<GiftCard>> GetGiftCardId(string companyCode, string giftCardCode)
        {
            return await new GiftCardModel().GetId(companyCode, giftCardCode);
        }

        #endregion Get

        #region Insert

        public static async Task<Response<GiftCard>> Insert(GiftCard giftCard)
        {
            return await new GiftCardModel().Insert(giftCard);
        }

        #endregion Insert

        public static async Task<Response<GiftCard>> InsertInvoiceGiftcard(int invoiceId, int itemId, List<GiftCard> giftCards)
        {
            return await new GiftCardModel().InsertInvoiceGiftcards(invoiceId, itemId, giftCards);
        }

        /// <summary>
        /// Cards are changed in place and the same list is returned in ReturnedObjectList. On the
        /// first failure the loop stops, and cards already created or paid in earlier passes are
        /// not undone here.
        /// </summary>
        public static async Task<Response<GiftCard>> GenerateGiftCards(List<GiftCard> giftCards)
        {
            Response<GiftCard> response = new Response<GiftCard>();
            try
            {
                foreach (var giftCard in giftCards)
                {
                    // A card that fails here has no id or code yet, so the loop breaks before any
                    // advance payment is built for it.
                    Response<GiftCard> resgiftCard = await GenerateGiftCard(giftCard);

                    if (resgiftCard.Error)
                    {
                        response.Error = resgiftCard.Error;
                        response.ResponseError = resgiftCard.ResponseError;
                        response.MessageType = resgiftCard.MessageType;
                        response.ResponseError.Message = "Error generando las giftcards de la factura: " + resgiftCard.ResponseError.Message;
                        break;
                    }

                    // Copying the generated id and code back onto the caller's card lets the
                    // advance payment below, and the returned list, refer to the stored card.
                    giftCard.GiftCardId = resgiftCard.ReturnedObject.GiftCardId;
                    giftCard.GiftCardCode = resgiftCard.ReturnedObject.GiftCardCode;

                    // The advance payment starts with Balance equal to Amount and uses transaction
                    // code "RA". Session, currency, cashbox and user fields come from the shared
                    // invoiceHeaderTemporary, so that header must be filled before this runs. When
                    // Addressee is null or only whitespace, the customer name falls back to
                    // "Certificado de regalo".
                    Response<AdvancePayment> resAdvancePayment = await AdvancePaymentRepository.FinalizeAdvancePayment(new AdvancePayment
                    {
                        CompanyCode = giftCard.CompanyCode,
                        Amount = giftCard.Amount,
                        Balance = giftCard.Amount,
                        GiftCardCode = giftCard.GiftCardCode,
                        GiftCardId = giftCard.GiftCardId,
                        GiftCardStatus = giftCard.GiftCardStatus,
                        CustomerName = string.IsNullOrEmpty(giftCard.Addressee?.Trim()) ? "Certificado de regalo" : giftCard.Addressee,
                        TransactionCode = "RA",
                        CashboxBalancingSequence = invoiceHeaderTemporary.CashboxBalancingSequence,
                        CurrencyId = invoiceHeaderTemporary.CurrencyId,
                        CurrencyRate = invoiceHeaderTemporary.CurrencyRate,
                        DocumentDate = invoiceHeaderTemporary.Date,
                        CashboxCode = invoiceHeaderTemporary.CashboxCode,
                        CostCenterCode = invoiceHeaderTemporary.CostCenterCode,
                        UserId = invoiceHeaderTemporary.UserId,
                        UserLogin = invoiceHeaderTemporary.User,
                        CashierCode = invoiceHeaderTemporary.CashierCode
                    });

                    if (resAdvancePayment.Error)
                    {
                        response.Error = resAdvancePayment.Error;
                        response.ResponseError = resAdvancePayment.ResponseError;
                        response.MessageType = resAdvancePayment.MessageType;
                        break;
                    }

                    // Storing the finalized payment on the card lets callers reach both records
                    // from the returned list.
                    giftCard.AdvancePayment = resAdvancePayment.ReturnedObject;
                }

                if (response.Error)
                {
                    return response;
                }

                response.ReturnedObjectList = giftCards;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into an error response carrying its message,
                // source and stack trace, so callers only ever check Error.
                LogHelper logHelper = new LogHelper(e);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + e.Message + "\n\nSource: " + e.Source + "\n\nStackTrace: " + e.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// Returns the caller's own card object, now holding its code and, when the read-back finds
        /// it, its stored id.
        /// </summary>
        public static async Task<Response<GiftCard>> GenerateGiftCard(GiftCard giftCard)
        {
            Response<GiftCard> response = new Response<GiftCard>();
            try
            {
                // A code already set by the caller is kept as is; only blank codes are generated.
                if (string.IsNullOrEmpty(giftCard.GiftCardCode))
                {
                    Response<GiftCard> resGiftCard = await GetSequence();

                    // A sequence that fails, or that returns no object, ends the method before any
                    // insert.
                    if (resGiftCard.Error || resGiftCard.ReturnedObject == null)
                    {
                        response.Error = resGiftCard.Error;
                        response.MessageType = resGiftCard.MessageType;
                        response.ResponseError = resGiftCard.ResponseError;
                        return response;
                    }
                    // Only the code is taken from the sequence result; the id is read from the
                    // store after the insert.
                    giftCard.GiftCardCode = resGiftCard.ReturnedObject.GiftCardCode;
                }

                Response<GiftCard> resGiftCardInsert = await Insert(giftCard);
                if (resGiftCardInsert.Error)
                {
                    response.Error = resGiftCardInsert.Error;
                    response.MessageType = resGiftCardInsert.MessageType;
                    response.ResponseError = resGiftCardInsert.ResponseError;
                    response.ResponseError.Message = "Error al insertar la giftcard: " + resGiftCardInsert.ResponseError.Message;
                    return response;
                }

                // The id lookup uses the card's own CompanyCode, while GetSequence checks codes
                // under CompanyCustomerCatalogCode.
                Response<GiftCard> resGiftCardId = await GetGiftCardId(giftCard.CompanyCode, giftCard.GiftCardCode);
                if (resGiftCardId.Error)
                {
                    response.Error = resGiftCardId.Error;
                    response.MessageType = resGiftCardId.MessageType;
                    response.ResponseError = resGiftCardId.ResponseError;
                    response.ResponseError.Message = "Error al obtener el id de la giftcard: " + resGiftCardId.ResponseError.Message;
                    return response;
                }

                // If the lookup finds nothing, GiftCardId keeps whatever value the card had
                // before.
                if (resGiftCardId.ReturnedObject != null)
                {
                    giftCard.GiftCardId = resGiftCardId.ReturnedObject.GiftCardId;
                }

                response.ReturnedObject = giftCard;
            }
            catch (Exception e)
            {
                LogHelper logHelper = new LogHelper(e);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "Error al generar la giftcard:\n\n" + e.Message + "\n\nSource: " + e.Source + "\n\nStackTrace: " + e.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// Builds the next free code from the last stored card. The id is the last id plus one, or
        /// 1 when no card exists. The code is characters 2–3 of CompanyCustomerCatalogCode followed
        /// by the id padded to eight digits; for example, catalog "AB12" and id 42 give
        /// "1200000042". A catalog code shorter than four characters makes Substring throw, which
        /// the catch turns into an error response.
        /// </summary>
        public static async Task<Response<GiftCard>> GetSequence()
        {
            Response<GiftCard> response = new Response<GiftCard>();
            try
            {
                Response<GiftCard> resGiftCardCode = await GetLast(company.CompanyCustomerCatalogCode);
                if (resGiftCardCode.Error)
                {
                    response.Error = resGiftCardCode.Error;
                    response.ResponseError = resGiftCardCode.ResponseError;
                    response.ResponseError.Message = "Error obteniendo la última secuencia de giftcard: " + resGiftCardCode.ResponseError.Message;
                    return response;
                }

                response.ReturnedObject = new GiftCard();
                response.ReturnedObject.GiftCardId = resGiftCardCode.ReturnedObject != null ? (resGiftCardCode.ReturnedObject.GiftCardId + 1) : 1;
                bool generatedSequence = false;
                // Allows three candidate codes. If the last id is 41, it tries 42, 43 and 44, and
                // a third collision returns a warning.
                int sequenceCounter = 3;
                while (!generatedSequence && sequenceCounter > 0)
                {
                    response.ReturnedObject.GiftCardCode = company.CompanyCustomerCatalogCode.Substring(2, 2) + response.ReturnedObject.GiftCardId.ToString().PadLeft(8, '0');

                    // A non-null header means the candidate code is already taken.
                    Response<GiftCard> resGiftCardCodeExist = await GetHeader(company.CompanyCustomerCatalogCode, response.ReturnedObject.GiftCardCode);
                    if (resGiftCardCodeExist.Error)
                    {
                        response.Error = resGiftCardCodeExist.Error;
                        response.MessageType = resGiftCardCodeExist.MessageType;
                        response.ResponseError = resGiftCardCodeExist.ResponseError;
                        response.ResponseError.Message = "Error revisando si el código de giftcard existe: " + resGiftCardCodeExist.ResponseError.Message;
                        return response;

                    }

                    if (resGiftCardCodeExist.ReturnedObject != null)
                    {
                        // Three collisions in a row end with a warning rather than an exception,
                        // so the caller sees MessageType.Warning.
                        if (--sequenceCounter == 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Warning;
                            response.ResponseError.Message = "Ya existe un Certificado de regalo con el código generado [" + response.ReturnedObject.GiftCardCode + "].";
                            return response;
                        }
                        // Collisions move to the next id and rebuild the code at the top of the
                        // loop.
                        response.ReturnedObject.GiftCardId++;
                        continue;
                    }
                    generatedSequence = true;
                }

                if (response.Error)
                {
                    return response;
                }
            }
            catch (Exception e)
            {
                LogHelper logHelper = new LogHelper(e);
                response.Error = true;
                response.ResponseError.Message = "Error obteniendo la secuencia de giftcard:\n\n" + e.Message + "\n\nSource: " + e.Source + "\n\nStackTrace: " + e.StackTrace;
            }
            return response;
        }
    }
}
