/*
 * Turns EcfSequenceModel lookups into Result values. Null, empty and thrown results become
 * failures whose message names the company and, for a single sequence, the type.
 */
using MiroVia;
using System;
using System.Threading.Tasks;
using EncfType = MiroVia.Encf.EcfType;
using MiroVia.Encf;
using System.Collections.Generic;
using BellaDex.Models;
using BellaDex.Interfaces;

namespace BellaDex.Repositories
{
    public class EcfSequenceRepository : IEcfSequenceRepository
    {
        private EcfSequenceModel ecfSequenceModel;


        /// <summary>
        /// Only stores the model; every query goes through it.
        /// </summary>
        public EcfSequenceRepository(EcfSequenceModel ecfSequenceModel)
        {
            this.ecfSequenceModel = ecfSequenceModel;

        }

        /// <summary>
        /// Lists one company's sequences. An empty list is a failure, so Success always holds at
        /// least one sequence.
        /// </summary>
        public async Task<Result<List<EcfSequence>>> GetAll(string company_code)
        {
            try
            {
                var results = await ecfSequenceModel.GetAll(company_code);

                if (results == null || results.Count == 0)
                {
                    return Result<List<EcfSequence>>.Failure("No sequences found");
                }

                return Result<List<EcfSequence>>.Success(results);
            }
            catch (Exception ex)
            {
                return Result<List<EcfSequence>>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up a single sequence by company code and type; null from the model becomes a
        /// not-found failure.
        /// </summary>
        public async Task<Result<EcfSequence>> Get(string company_code, string type)
        {
            try
            {
                var item = await ecfSequenceModel.Get(company_code, type);

                if (item == null)
                {
                    return Result<EcfSequence>.Failure($"Sequence with company ID {company_code} and type {type} not found");
                }

                return Result<EcfSequence>.Success(item);
            }
            catch (Exception ex)
            {
                return Result<EcfSequence>.Failure(ex.Message, ex);
            }
        }
    }
}
