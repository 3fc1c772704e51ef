/*
 * Wraps CompanyModel's database calls in Result values so callers get failures instead of
 * exceptions. Every method catches any exception and returns its message together with the
 * exception. Reads and writes that find nothing are also reported as failures.
 */
using MiroVia;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using BellaDex.Models;
using BellaDex.Interfaces;

namespace BellaDex.Repositories
{
    public class CompanyRepository : ICompanyRepository
    {

        private CompanyModel companyModel;
        
        public CompanyRepository(CompanyModel companyModel)
        {
            this.companyModel = companyModel;
        }

        /// <summary>
        /// An empty list is reported as a failure, the same as null, so Success always carries at
        /// least one company.
        /// </summary>
        public async Task<Result<List<Company>>> GetAll()
        {
            try
            {
                var results = await companyModel.GetAll();

                if (results == null || results.Count == 0)
                {
                    return Result<List<Company>>.Failure("No companies found");
                }

                return Result<List<Company>>.Success(results);
            }
            catch (Exception ex)
            {
                return Result<List<Company>>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// id is the company code, and a null item from the model becomes a not-found failure.
        /// </summary>
        public async Task<Result<Company>> Get(string id)
        {
            try
            {
                var company_code = id;

                var item = await companyModel.Get(company_code);

                if (item == null)
                {
                    return Result<Company>.Failure($"Company with ID {id} not found");
                }

                return Result<Company>.Success(item);
            }
            catch (Exception ex)
            {
                return Result<Company>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Zero affected rows counts as failure; any positive count returns true without checking
        /// the exact number.
        /// </summary>
        public async Task<Result<bool>> Create(Company company)
        {
            try
            {
                var affectedRows = await companyModel.Create(company);

                if (affectedRows == 0)
                {
                    return Result<bool>.Failure("Failed to insert company with id " + company.CompanyCode);
                }

                return Result<bool>.Success(true);


            }
            catch (Exception ex)
            {
                return Result<bool>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Overwrites CompanyCode on the caller's object with id before saving. The id argument
        /// therefore wins over any code already set, and the caller's object keeps that change
        /// afterwards.
        /// </summary>
        public async Task<Result<bool>> Update(string id, Company company)
        {
            try
            {
                company.CompanyCode = id;

                var affectedRows = await companyModel.Update(company);

                if (affectedRows == 0)
                {
                    return Result<bool>.Failure("Failed to updated company with id " + id);
                }

                return Result<bool>.Success(true);


            }
            catch (Exception ex)
            {
                return Result<bool>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a Company carrying only the code, which is all the model receives for the delete;
        /// zero rows means nothing matched.
        /// </summary>
        public async Task<Result<bool>> Delete(string id)
        {
            try
            {
                var company = new Company()
                {
                    CompanyCode = id
                };

                var affectedRows = await companyModel.Delete(company);

                if (affectedRows == 0)
                {
                    return Result<bool>.Failure("Failed to delete company with id " + id);
                }

                return Result<bool>.Success(true);


            }
            catch (Exception ex)
            {
                return Result<bool>.Failure(ex.Message, ex);
            }
        }
    }
}
