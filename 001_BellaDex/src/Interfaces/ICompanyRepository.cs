/*
 * Declares asynchronous Company operations that each return a Result: list, get, create, update
 * and delete by string id.
 */
using MiroVia;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BellaDex.Interfaces;

public interface ICompanyRepository
{
    Task<Result<List<Company>>> GetAll();
    Task<Result<Company>> Get(string id);
    Task<Result<bool>> Create(Company company);
    Task<Result<bool>> Update(string id, Company company);
    Task<Result<bool>> Delete(string id);
}
