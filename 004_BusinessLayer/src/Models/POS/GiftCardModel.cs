/*
 * Reads and writes gift card records in cxc_giftcard, and stores the gift cards attached to an
 * invoice item as JSON in pos.giftcards. The reads and the JSON insert build plain SQL with
 * escaped values. Insert instead routes its values through the database function FN_EDITAR, which
 * needs a second level of quote escaping.
 */
using System.Threading.Tasks;
using Entities.POS;
using Entities;
using DataLayer;
using static DataLayer.BaseModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using BusinessLayer.Repositories.POS;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class GiftCardModel
    {
        private readonly string table_name = "cxc_giftcard";
        private readonly string fields = "cia_codigo as CompanyCode, codigo_giftcard as GiftCardId, numero_giftcard as GiftCardCode, estado_giftcard as GiftCardStatus";

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal; a null value comes back as
        /// null and is interpolated as nothing.
        /// </summary>
        private static string Escape(object value) => value?.ToString().Replace("'", "''");

        public async Task<Response<GiftCard>> GetLast(string companyCode)
        {
            // Sorting by codigo_giftcard in descending order with LIMIT 1 returns the card with
            // the highest id for the company.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{Escape(companyCode)}' ORDER BY codigo_giftcard DESC LIMIT 1;";
            return await BaseModel.Get<GiftCard>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<GiftCard>> GetHeader(string companyCode, string giftCardCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{Escape(companyCode)}' AND numero_giftcard = '{Escape(giftCardCode)}';";
            return await BaseModel.Get<GiftCard>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<GiftCard>> GetId(string companyCode, string giftCardCode)
        {
            // Only GiftCardId is selected, so the other properties of the returned GiftCard keep
            // their defaults.
            string query = $"SELECT codigo_giftcard as GiftCardId FROM {table_name} WHERE cia_codigo = '{Escape(companyCode)}' AND numero_giftcard = '{Escape(giftCardCode)}';";
            return await BaseModel.Get<GiftCard>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<GiftCard>> Insert(GiftCard giftCard)
        {
            string fieldList = "cia_codigo, numero_giftcard, estado_giftcard";
            string whereClause = $" codigo_giftcard = {giftCard.GiftCardId}";
            // These values are nested in a string literal that is itself an argument of FN_EDITAR,
            // so quotes are doubled twice and the value is wrapped in ''. For example, A'B becomes
            // A''''B in the command, which the outer literal reads as A''B.
            string fieldNames = " estado_giftcard = ''" + Escape(Escape(giftCard.GiftCardStatus)) + "''";
            string fieldValues = "''" + Escape(Escape(giftCard.CompanyCode)) + "'', ''" + Escape(Escape(giftCard.GiftCardCode)) + "'', " +
                "''" + Escape(Escape(giftCard.GiftCardStatus)) + "''";

            string sqlComand = $"SELECT FN_EDITAR('{table_name}','{fieldNames}','','','{whereClause}','{fieldList}','{fieldValues}','','')";
            return await BaseModel.Insert<GiftCard>(AppRepository.GetSettings(), sqlComand, true);
        }

        public async Task<Response<GiftCard>> InsertInvoiceGiftcards(int invoiceId, int itemId, List<GiftCard> giftCards)
        {
            // The whole list becomes one JSON array, escaped and cast to jsonb, so all the cards
            // of the item are stored in a single row.
            string jsonGiftCards = JsonConvert.SerializeObject(giftCards);
            string sqlComand = $"INSERT INTO pos.giftcards(mov_secuencia, item_serial, giftcards)" +
                $" VALUES ({invoiceId}, {itemId}, '{Escape(jsonGiftCards)}'::jsonb);";

            return await BaseModel.Insert<GiftCard>(AppRepository.GetSettings(), sqlComand, true);
        }
    }
}
