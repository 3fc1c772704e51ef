/*
 * Turns EcfSettingModel reads into Result values. A null or empty read becomes a failure with its
 * own message, and any exception becomes a failure carrying the exception.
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
    public class EcfSettingRepository : IEcfSettingRepository
    {
        private EcfSettingModel ecfSettingModel;

        public EcfSettingRepository(EcfSettingModel ecfSettingModel)
        {
            this.ecfSettingModel = ecfSettingModel;

        }

        /// <summary>
        /// Returns every stored setting; an empty list is reported as failure.
        /// </summary>
        public async Task<Result<List<EcfSetting>>> GetAll()
        {
            try
            {
                var results = await ecfSettingModel.GetAll();

                if (results == null || results.Count == 0)
                {
                    return Result<List<EcfSetting>>.Failure("No settings found");
                }

                return Result<List<EcfSetting>>.Success(results);
            }
            catch (Exception ex)
            {
                return Result<List<EcfSetting>>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the single setting stored under a company code; null becomes a not-found failure
        /// naming that code.
        /// </summary>
        public async Task<Result<EcfSetting>> Get(string company_code)
        {
            try
            {
                var item = await ecfSettingModel.Get(company_code);

                if (item == null)
                {
                    return Result<EcfSetting>.Failure($"Setting with company ID {company_code} not found");
                }

                return Result<EcfSetting>.Success(item);
            }
            catch (Exception ex)
            {
                return Result<EcfSetting>.Failure(ex.Message, ex);
            }
        }
    }
}
