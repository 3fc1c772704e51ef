/*
 * Declares synchronous EcfType lookups that return a Result: all, the GetForPos subset, or one by
 * int id or code.
 */
using MiroVia;
using MiroVia.Encf;
using System.Collections.Generic;

namespace BellaDex.Interfaces;

public interface IEcfTypeRepository
{
    Result<List<EcfType>> GetAll();
    Result<List<EcfType>> GetForPos();
    Result<EcfType> Get(int id);
    Result<EcfType> Get(string code);
}
