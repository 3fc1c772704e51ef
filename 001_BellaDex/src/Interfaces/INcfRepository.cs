/*
 * Declares asynchronous Ncf operations: generate one per company, cashbox, type and date with an
 * optional sequence update, or store sequence numbers per cashbox or per detail id.
 */
using MiroVia;
using MiroVia.Ncf;
using System;
using System.Threading.Tasks;

namespace BellaDex.Interfaces;

public interface INcfRepository
{
    Task<Result<Ncf>> Generate(string company_code, string cashbox_code, string type, DateTime date, bool updateSequence = false);
    Task<Result<int>> UpdateCashboxSequence(string cashboxCode, int id, string type, int sequence);
    Task<Result<int>> UpdateSequenceDetail(int id, string type, int sequence);
}
