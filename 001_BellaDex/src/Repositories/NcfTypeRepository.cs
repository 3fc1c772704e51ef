/*
 * Wraps each NcfTypeModel lookup in a Result, so callers of the four reads check for success
 * instead of catching exceptions. Any exception from the model becomes a Failure that carries its
 * message and the exception itself. Whatever the model returns, including null or an empty list,
 * is passed on as a Success.
 */
using MiroVia;
using System;
using MiroVia.Ncf;
using System.Collections.Generic;
using BellaDex.Models;
using BellaDex.Interfaces;

namespace BellaDex.Repositories
{
    /// <summary>
    /// Lists receipt types from NcfTypeModel. Only exceptions become failures.
    /// </summary>
    public class NcfTypeRepository : INcfTypeRepository
    {
        /// <summary>
        /// Set once by the constructor and shared by every method. A null model makes each call
        /// fail through the catch rather than at construction.
        /// </summary>
        private NcfTypeModel ncfTypeModel;

        public NcfTypeRepository(NcfTypeModel ncfTypeModel)
        {
            this.ncfTypeModel = ncfTypeModel;
        }

        public Result<List<NcfType>> GetAll()
        {
            try
            {
                return Result<List<NcfType>>.Success(ncfTypeModel.GetAll());
            }
            catch (Exception ex)
            {
                return Result<List<NcfType>>.Failure(ex.Message, ex);
            }
        }

        public Result<List<NcfType>> GetForPos()
        {
            try
            {
                return Result<List<NcfType>>.Success(ncfTypeModel.GetForPos());
            }
            catch (Exception ex)
            {
                return Result<List<NcfType>>.Failure(ex.Message, ex);
            }
        }

        public Result<NcfType> Get(int id)
        {
            try
            {
                return Result<NcfType>.Success(ncfTypeModel.Get(id));
            }
            catch (Exception ex)
            {
                return Result<NcfType>.Failure(ex.Message, ex);
            }
        }

        public Result<NcfType> Get(string code)
        {
            try
            {
                return Result<NcfType>.Success(ncfTypeModel.Get(code));
            }
            catch (Exception ex)
            {
                return Result<NcfType>.Failure(ex.Message, ex);
            }
        }
    }
}
