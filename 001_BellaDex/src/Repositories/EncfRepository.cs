/*
 * Reserves and signs e-NCF numbers for a company. Generate runs in one transaction on the shared
 * DatabaseHelper with the sequence table locked, checks the company and its setting, and advances
 * each range's current value to the last number used. It then tries numbers one by one until both
 * model validations pass or the retry budget runs out, and every exit commits or rolls back.
 * UpdateSequence writes a number under the same lock. Sign works outside any transaction.
 */
using MiroVia;
using System;
using System.Threading.Tasks;
using EncfType = MiroVia.Encf.EcfType;
using MiroVia.Encf;
using BellaDex.Models;
using BellaDex.Interfaces;
using BellaDex.Helpers;
using System.Linq;

namespace BellaDex.Repositories
{
    public class EncfRepository : IEncfRepository
    {
        /// <summary>
        /// Generate and UpdateSequence create their own CompanyModel and EcfSequenceModel on
        /// _databaseHelper, so _companyModel is used only by Sign.
        /// </summary>
        private DatabaseHelper _databaseHelper;
        private CompanyModel _companyModel;
        private EncfModel _ecfModel;
        private EcfSettingModel _ecfSettingModel;

        public EncfRepository(DatabaseHelper databaseHelper, CompanyModel companyModel, EncfModel encfModel, EcfSettingModel ecfSettingModel)
        {
            this._databaseHelper = databaseHelper;
            this._companyModel = companyModel;
            this._ecfModel = encfModel;
            this._ecfSettingModel = ecfSettingModel;
        }

        public async Task<Result<Encf>> Generate(string company_code, string type, bool updateSequence = false)
        {
            try
            {
                // The transaction begins before the lock because the lock lasts until Commit or
                // Rollback. The mode string names PostgreSQL's strongest table lock, which blocks
                // other readers and writers of the sequence table until this transaction ends.
                _databaseHelper.BeginTransaction();

                EcfSequenceModel ecfSequenceModel = new EcfSequenceModel(_databaseHelper);

                _databaseHelper.LockTable(ecfSequenceModel.GetTableName(), "ACCESS EXCLUSIVE");

                // A fresh CompanyModel is built on the same helper that holds the transaction,
                // instead of using the _companyModel field.
                var companyModel = new CompanyModel(_databaseHelper);

                var company = await companyModel.Get(company_code);

                if (company == null)
                {
                    _databaseHelper.Rollback();
                    return Result<Encf>.Failure($"Company with ID {company_code} not found");
                }

                if (!company.ElectronicBilling)
                {
                    _databaseHelper.Rollback();
                    return Result<Encf>.Failure($"Company {company_code} not set to use electronic billing");
                }

                var setting = await _ecfSettingModel.Get(company_code);

                if (setting == null)
                {
                    _databaseHelper.Rollback();
                    return Result<Encf>.Failure($"Setting with company ID {company_code} not found");
                }

                var ecfSequences = await ecfSequenceModel.GetAll(company_code, type);

                if (ecfSequences == null || ecfSequences.Count == 0)
                {
                    _databaseHelper.Rollback();
                    return Result<Encf>.Failure($"No existe una solicitud de e-NCF activa para este tipo: {type}");
                }

                // Worked example: with a last used number of 57, a range from 1 to 100 whose
                // CurrentSequence is 40 or 0 becomes 57. A range from 101 to 200 is left as is,
                // because 57 is outside it. CurrentSequence never moves backwards here.
                var sequence = await ecfSequenceModel.GetLastUsedSequence(company_code, type);

                if (sequence != null)
                {

                    foreach (var item in ecfSequences)
                    {
                        if (sequence.Value >= item.InitialSequence && sequence.Value <= item.FinalSequence)
                        {
                            if (item.CurrentSequence == 0 || item.CurrentSequence < sequence.Value)
                            {
                                item.CurrentSequence = sequence.Value;
                            }
                        }
                    }

                }

                // A range still counts as open while CurrentSequence equals FinalSequence.
                if (!ecfSequences.Any(s => (s.CurrentSequence <= s.FinalSequence)))
                {
                    _databaseHelper.Rollback();

                    return Result<Encf>.Failure($"Agotó las cantidades de e-NCF para este tipo: {type}");
                }
                Encf itemEncf = null;

                string validateMessage = $"No se pudo generar el e-NCF para este tipo: {type}";
                var validated = false;
                // validateCount counts attempts across all ranges, not per range, so the retry
                // budget from the company setting is shared among them.
                var validateLimit = setting.RetryNumber;
                var validateCount = 0;

                foreach (var item in ecfSequences.Where(s => s.CurrentSequence <= s.FinalSequence))
                {
                    while (!validated)
                    {
                        validateCount++;

                        // Unset or out-of-range values restart at the range's InitialSequence; for
                        // example, 0 in a range from 101 to 200 becomes 101.
                        if (item.CurrentSequence == 0 || item.CurrentSequence < item.InitialSequence || item.CurrentSequence > item.FinalSequence)
                        {
                            item.CurrentSequence = item.InitialSequence;
                        }

                        itemEncf = _ecfModel.Get(item);

                        var validate = await _ecfModel.ValidateEncf(item.CompanyCode, itemEncf);

                        ValidateNcf validateProvider = null;

                        // The provider check runs only when the local check returned nothing; a
                        // non-null result from either check is a rejection.
                        if (validate == null)
                        {
                            validateProvider = await _ecfModel.ValidateEncfProvider(item.CompanyCode, itemEncf);
                        }

                        if (validate == null && validateProvider == null)
                        {
                            validated = true;

                            // Only with updateSequence is the accepted number written back.
                            // Otherwise the advance stays in memory and is discarded when the
                            // method returns.
                            if (updateSequence)
                            {
                                var affectRowCount = await ecfSequenceModel.Update(item.Id, itemEncf.Sequence);

                                if (affectRowCount == 0)
                                {
                                    _databaseHelper.Rollback();
                                    return Result<Encf>.Failure($"Failed to updated sequence with id {item.Id}");
                                }
                            }

                            break;

                        }

                        validateMessage = validate?.Message ?? validateProvider?.Message;

                        // Stops this range at its final number or when the budget is spent. For
                        // example, RetryNumber 3 starting at 57 tries 57, 58 and 59 and then
                        // stops.
                        if (itemEncf.Sequence >= item.FinalSequence || validateCount >= validateLimit)
                        {
                            break;
                        }

                        item.CurrentSequence += 1;

                    }

                    // Ends the outer loop once a number is accepted or exactly at the budget. With
                    // RetryNumber 0 or below the equality never holds, so each remaining open
                    // range still gets one attempt.
                    if (validated || validateCount == validateLimit)
                    {
                        break;
                    }
                }
                if (validated)
                {
                    // The EcfType is attached only on success and before Commit, so an error in
                    // this lookup rolls back the reservation.
                    var ecfTypeModel = new EcfTypeModel();

                    itemEncf.EcfType = ecfTypeModel.Get(type);

                    _databaseHelper.Commit();

                    return Result<Encf>.Success(itemEncf);
                }
                else
                {
                    _databaseHelper.Rollback();
                    return Result<Encf>.Failure(validateMessage);
                }

            }
            catch (Exception ex)
            {
                _databaseHelper.Rollback();
                return Result<Encf>.Failure(ex.Message, ex);
            }

        }

        /// <summary>
        /// Writes a sequence value by id under the same table lock as Generate; zero affected rows
        /// rolls back and fails.
        /// </summary>
        public async Task<Result<int>> UpdateSequence(int id, int sequence)
        {
            try
            {
                _databaseHelper.BeginTransaction();

                EcfSequenceModel ecfSequenceModel = new EcfSequenceModel(_databaseHelper);

                _databaseHelper.LockTable(ecfSequenceModel.GetTableName(), "ACCESS EXCLUSIVE");

                var affectedRows = await ecfSequenceModel.Update(id, sequence);

                if (affectedRows == 0)
                {
                    _databaseHelper.Rollback();
                    return Result<int>.Failure($"Failed to updated sequence with id {id}");
                }

                _databaseHelper.Commit();

                return Result<int>.Success(affectedRows);

            }
            catch (Exception ex)
            {
                _databaseHelper.Rollback();
                return Result<int>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Uses the injected models, with no transaction or lock. It loads the company and setting
        /// first, and a null from SignEcf is reported as not signed.
        /// </summary>
        public async Task<Result<EncfSignResult>> Sign(string company_code, Invoice invoice)
        {
            try
            {

                var company = await _companyModel.Get(company_code);

                if (company == null)
                {
                    return Result<EncfSignResult>.Failure($"Company with ID {company_code} not found");
                }

                var setting = await _ecfSettingModel.Get(company_code);

                if (setting == null)
                {
                    return Result<EncfSignResult>.Failure($"Setting with company ID {company_code} not found");
                }


                var resultSign = await _ecfModel.SignEcf(company, setting, invoice);

                if (resultSign == null)
                {
                    return Result<EncfSignResult>.Failure("The e-NCF was not signed");
                }

                return Result<EncfSignResult>.Success(resultSign);

            }
            catch (Exception ex)
            {
                return Result<EncfSignResult>.Failure(ex.Message, ex);
            }

        }
    }
}
