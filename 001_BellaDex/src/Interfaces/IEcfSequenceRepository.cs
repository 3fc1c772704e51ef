/*
 * Declares asynchronous reads of EcfSequence records for a company code, either all of them or one
 * by type.
 */
using MiroVia;
using MiroVia.Encf;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BellaDex.Interfaces
{
    public interface IEcfSequenceRepository
    {
        Task<Result<List<EcfSequence>>> GetAll(string company_code);
        Task<Result<EcfSequence>> Get(string company_code, string type);
    }
}
