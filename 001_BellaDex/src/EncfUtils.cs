/*
 * Exposes e-NCF operations as Result-returning calls that first check Core's static initialized
 * flag and then forward to the static repositories Core built. GenerateAndSign chains the other
 * two calls: it reserves a number without persisting the sequence, writes that number onto the
 * invoice, signs the invoice, and attaches the signing result to the generated Encf.
 */
using MiroVia;
using System;
using System.Threading.Tasks;
using EncfType = MiroVia.Encf.EcfType;
using MiroVia.Encf;
using System.Collections.Generic;
using BellaDex.Repositories;

namespace BellaDex
{
    public class EncfUtils
    {
        public Result<List<EncfType>> GetEcfTypes()
        {
            if (!Core.IsInitialized)
            {
                return Result<List<EncfType>>.Failure(Core.NotInitializedMessage);
            }

            return Core.EcfTypeRepository.GetAll();
        }
        public Result<List<EncfType>> GetEcfTypesForPos()
        {
            if (!Core.IsInitialized)
            {
                return Result<List<EncfType>>.Failure(Core.NotInitializedMessage);
            }

            return Core.EcfTypeRepository.GetForPos();
        }

        /// <summary>
        /// updateSequence defaults to false, so the repository validates a number but leaves the
        /// stored sequence unchanged unless asked.
        /// </summary>
        public async Task<Result<Encf>> Generate(string company_code, string type, bool updateSequence = false)
        {
            if (!Core.IsInitialized)
            {
                return Result<Encf>.Failure(Core.NotInitializedMessage);
            }

            return await Core.EncfRepository.Generate(company_code, type, updateSequence);
        }

        public async Task<Result<EncfSignResult>> Sign(string company_code, Invoice invoice)
        {
            if (!Core.IsInitialized)
            {
                return Result<EncfSignResult>.Failure(Core.NotInitializedMessage);
            }

            return await Core.EncfRepository.Sign(company_code, invoice);
        }

        /// <summary>
        /// An empty or null type falls back to the invoice's own ecfType. When Generate fails, no
        /// signing happens. The returned Result is always the Generate result: a signing failure
        /// does not make it fail but is stored in Data.EcfSignResult, so callers must check both.
        /// </summary>
        public async Task<Result<Encf>> GenerateAndSign(string company_code, Invoice invoice, string type = "")
        {
            if (!Core.IsInitialized)
            {
                return Result<Encf>.Failure(Core.NotInitializedMessage);
            }

            if (string.IsNullOrEmpty(type))
            {
                type = invoice.ecfType;
            }

            var generateResult = await Generate(company_code, type); //NO ES NECESARIA ACTUALIZACION EN ESTA ETAPA ya que la factura es interna y el comprobante ECF se genera despues, cuando verdaderamente se emite

            if (generateResult.IsSuccess)
            {
                invoice.ecf = generateResult.Data.EncfNumber;//Se asigna el consecutivo generado por el metodo anterior a la factura

                var itemEncf = generateResult.Data;

                var resultSign = await Sign(company_code, invoice);

                itemEncf.EcfSignResult = resultSign;
            }

            return generateResult;
        }

        public async Task<Result<int>> UpdateSequence(int id, int sequence)
        {
            if (!Core.IsInitialized)
            {
                return Result<int>.Failure(Core.NotInitializedMessage);
            }

            return await Core.EncfRepository.UpdateSequence(id, sequence);
        }
    }

}
