/*
 * Declares asynchronous reads of EcfSetting: every setting, or the one for a company code.
 */
using MiroVia;
using MiroVia.Encf;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BellaDex.Interfaces
{
    public interface IEcfSettingRepository
    {
        Task<Result<List<EcfSetting>>> GetAll();
        Task<Result<EcfSetting>> Get(string company_code);
    }
}
