/*
 * Wraps EcfTypeModel's synchronous lookups in Result values; only an exception becomes a failure.
 */
using MiroVia;
using System;
using EncfType = MiroVia.Encf.EcfType;
using MiroVia.Encf;
using System.Collections.Generic;
using BellaDex.Models;
using BellaDex.Interfaces;

namespace BellaDex.Repositories
{
    public class EcfTypeRepository : IEcfTypeRepository
    {

        private EcfTypeModel ecfTypeModel;

        public EcfTypeRepository(EcfTypeModel ecfTypeModel)
        {
            this.ecfTypeModel = ecfTypeModel;

        }

        /// <summary>
        /// Whatever the model returns, including null or an empty list, is wrapped in Success,
        /// unlike the async repositories, so callers must check Data themselves.
        /// </summary>
        public Result<List<EncfType>> GetAll()
        {
            try
            {
                return Result<List<EncfType>>.Success(ecfTypeModel.GetAll());
            }
            catch (Exception ex)
            {
                return Result<List<EncfType>>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// This is the list EncfUtils returns for point-of-sale callers; any filtering happens
        /// inside the model.
        /// </summary>
        public Result<List<EncfType>> GetForPos()
        {
            try
            {
                return Result<List<EncfType>>.Success(ecfTypeModel.GetForPos());
            }
            catch (Exception ex)
            {
                return Result<List<EncfType>>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Two overloads look up a type by numeric id or by code. A missing type comes back as
        /// Success holding whatever the model returned.
        /// </summary>
        public Result<EncfType> Get(int id)
        {
            try
            {
                return Result<EncfType>.Success(ecfTypeModel.Get(id));
            }
            catch (Exception ex)
            {
                return Result<EncfType>.Failure(ex.Message, ex);
            }
        }

        public Result<EncfType> Get(string code)
        {
            try
            {
                return Result<EncfType>.Success(ecfTypeModel.Get(code));
            }
            catch (Exception ex)
            {
                return Result<EncfType>.Failure(ex.Message, ex);
            }
        }
    }
}
