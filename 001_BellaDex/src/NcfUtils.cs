/*
 * Exposes NCF operations behind the same check of Core's static initialized flag, forwarding to
 * the static repositories and model Core built. UpdateSequence first reads the stored sequence to
 * decide at which level the new value is written.
 */
using MiroVia;
using System;
using System.Threading.Tasks;
using MiroVia.Ncf;
using System.Collections.Generic;

namespace BellaDex
{
    public class NcfUtils
    {
        public Result<List<NcfType>> GetNcfTypes()
        {
            if (!Core.IsInitialized)
            {
                return Result<List<NcfType>>.Failure(Core.NotInitializedMessage);
            }

            return Core.NcfTypeRepository.GetAll();
        }

        public Result<List<NcfType>> GetNcfTypesForPos()
        {
            if (!Core.IsInitialized)
            {
                return Result<List<NcfType>>.Failure(Core.NotInitializedMessage);
            }

            return Core.NcfTypeRepository.GetForPos();
        }

        public async Task<Result<Ncf>> Generate(string company_code, string cashbox_code, string type, DateTime date, bool updateSequence = false)
        {
            if (!Core.IsInitialized)
            {
                return Result<Ncf>.Failure(Core.NotInitializedMessage);
            }

            return await Core.NcfRepository.Generate(company_code, cashbox_code, type, date, updateSequence);
        }

        /// <summary>
        /// Looks up the sequence by id and type through NcfModel directly, and a null lookup
        /// returns a failure naming both. If the sequence is marked DistributeByCashbox, the value
        /// is written for the given cashbox_code. Otherwise it goes to the sequence detail and
        /// cashbox_code is not used.
        /// </summary>
        public async Task<Result<int>> UpdateSequence(string cashbox_code, int id, string type, int sequence)
        {
            if (!Core.IsInitialized)
            {
                return Result<int>.Failure(Core.NotInitializedMessage);
            }

            var ncfSequence = await Core.NcfModel.GetSequence(id, type);

            if (ncfSequence == null)
            {
                return Result<int>.Failure($"No se encontró una secuencia de NCF con id: {id} para el tipo: {type}");
            }

            var resultData = ncfSequence.DistributeByCashbox ? await Core.NcfRepository.UpdateCashboxSequence(cashbox_code, id, type, sequence) :
                                                                   await Core.NcfRepository.UpdateSequenceDetail(id, type, sequence);
            return resultData;
        }
    }
}
