/*
 * Declares synchronous NcfType lookups that return a Result: all, the GetForPos subset, or one by
 * int id or code.
 */
using MiroVia;
using MiroVia.Ncf;
using System.Collections.Generic;

namespace BellaDex.Interfaces;

public interface INcfTypeRepository
{
    Result<List<NcfType>> GetAll();
    Result<List<NcfType>> GetForPos();
    Result<NcfType> Get(int id);
    Result<NcfType> Get(string code);
}
