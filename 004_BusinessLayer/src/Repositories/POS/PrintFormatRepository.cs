/*
 * Asynchronous lookups of print formats. Each call creates a new model object and returns its
 * Response as is. The lookups cover the general formats, the system formats, and the system
 * formats for one fixed key.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;

namespace BusinessLayer.Repositories.POS
{
    public class PrintFormatRepository : AppRepository
    {
        public static async Task<Response<PrintFormat>> GetPrintFormats()
        {
            // A call with no arguments binds to this overload, not the one below, because C#
            // prefers the candidate that needs no default parameters.
            return await new Models.POS.PrintFormatModel().Get();
        }

        public static async Task<Response<PrintFormat>> GetPrintFormats(int providerId = 0, int typeId = 0)
        {
            return await new Models.POS.PrintFormatModel().Get(providerId, typeId);
        }

        public static async Task<Response<SystemPrintFormat>> GetSystemPrintFormats()
        {
            return await new Models.POS.SystemPrintFormatModel().Get();
        }

        public static async Task<Response<SystemPrintFormat>> GetReturnsPrintFormats()
        {
            // GetReturnsDefaultPrintFormat passes the same key to GetDefault.
            return await new Models.POS.SystemPrintFormatModel().Get("INV_T_DEVVENTAS");
        }

        public static async Task<Response<SystemPrintFormat>> GetReturnsDefaultPrintFormat()
        {
            return await new Models.POS.SystemPrintFormatModel().GetDefault("INV_T_DEVVENTAS");
        }
    }
}
