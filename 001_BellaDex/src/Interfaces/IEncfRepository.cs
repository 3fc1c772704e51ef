/*
 * Declares asynchronous Encf operations by company code: generate one of a type with an optional
 * sequence update, store a sequence number, or sign an invoice.
 */
using MiroVia;
using MiroVia.Encf;
using System.Threading.Tasks;

namespace BellaDex.Interfaces;

public interface IEncfRepository
{
    Task<Result<Encf>> Generate(string company_code, string type, bool updateSequence = false);
    Task<Result<int>> UpdateSequence(int id, int sequence);
    Task<Result<EncfSignResult>> Sign(string company_code, MiroVia.Invoice invoice);
}
