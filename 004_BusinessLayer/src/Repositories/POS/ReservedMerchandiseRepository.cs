/*
 * Loads reserved-merchandise headers, alone or with their detail lines, by transaction code and
 * cost center or by numeric transaction id. The header comes from ReservedMerchandiseModel.
 * GetWithDetails then asks ReservedMerchandiseDetailModel for the lines, keyed by catalog code,
 * transaction code, cost center and date, and attaches them with AddDetails. The code-based
 * lookups and every detail query use the shared company's catalog code.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class ReservedMerchandiseRepository : AppRepository
    {
        public static async Task<Response<ReservedMerchandise>> GetHeader(string TransactionCode, string costCenterCode)
        {
            return await Get(TransactionCode, costCenterCode);
        }

        /// <summary>
        /// This is an instance method, unlike the code-based GetHeader, so callers need an object
        /// to reach it.
        /// </summary>
        public async Task<Response<ReservedMerchandise>> GetHeader(int TransactionID)
        {
            return await Get(TransactionID);

        }

        private static async Task<Response<ReservedMerchandise>> Get(string TransactionCode, string costCenterCode)
        {
            return await new ReservedMerchandiseModel().Get(company.CompanyCatalogCode, TransactionCode, costCenterCode);

        }


        private async Task<Response<ReservedMerchandise>> Get(int TransactionID)
        {
            return await new ReservedMerchandiseModel().Get(TransactionID);
        }

        public async Task<Response<ReservedMerchandise>> GetWithDetails(string TransactionCode, string costCenterCode, System.DateTime transactionDate)
        {
            Response<ReservedMerchandise> response = await new ReservedMerchandiseModel().Get(
                company.CompanyCatalogCode, TransactionCode, costCenterCode
            );

            // When no header is found, the call ends here and no detail query runs.
            if (response.ReturnedObject == null) return response;

            Response<ReservedMerchandiseDetail> responseDetails = await new ReservedMerchandiseDetailModel().GetDetails(
                company.CompanyCatalogCode, TransactionCode, costCenterCode, transactionDate
            );

            if (responseDetails.ReturnedObjectList != null)
            {
                // With a null detail list, the header is returned without lines.
                response.ReturnedObject.AddDetails(responseDetails.ReturnedObjectList);
            }

            return response;
        }

        public static async Task<Response<ReservedMerchandise>> GetWithDetails(int transactionID)
        {
            Response<ReservedMerchandise> response = await new ReservedMerchandiseModel().Get(transactionID);

            if (response.ReturnedObject == null) return response;

            // The id alone does not key the details, so the transaction code, cost center and date
            // are read from the header just loaded.
            Response<ReservedMerchandiseDetail> responseDetails = await new ReservedMerchandiseDetailModel().GetDetails(
                company.CompanyCatalogCode,
                response.ReturnedObject.TransactionCode,
                response.ReturnedObject.CostCenterCode,
                response.ReturnedObject.Date
            );

            if (responseDetails.ReturnedObjectList != null)
            {
                response.ReturnedObject.AddDetails(responseDetails.ReturnedObjectList);
            }

            return response;
        }

    }
}
