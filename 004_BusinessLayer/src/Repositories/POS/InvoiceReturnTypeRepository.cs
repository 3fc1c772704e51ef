/*
 * Thin static wrapper over InvoiceReturnTypeModel: one overload returns all return types, the
 * other the type with a given ID, each passing the model's response through unchanged.
 */
using System.Threading.Tasks;
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;

namespace BusinessLayer.Repositories.POS
{
    public class InvoiceReturnTypeRepository
    {
        public static async Task<Response<InvoiceReturnType>> Get()
        {
            Response<InvoiceReturnType> response = await new InvoiceReturnTypeModel().Get();
            return response;
        }

        public static async Task<Response<InvoiceReturnType>> Get(int returnTypeId)
        {
            Response<InvoiceReturnType> response = await new InvoiceReturnTypeModel().Get(returnTypeId);
            return response;
        }
    }
}
