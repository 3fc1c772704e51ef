/*
 * Issues and records NCF sequence numbers, with every public method running its own database
 * transaction through the shared DatabaseHelper. Generate checks the type and cashbox codes, locks
 * the per-type and per-cashbox sequence tables, loads the open sequence ranges, and steps through
 * candidate numbers until NcfModel accepts one. It can also persist the number it picked, and it
 * commits only after that succeeds. The two update methods persist a number on their own, under
 * one table lock. Failures come back as Result values, and every path that began a transaction
 * rolls it back or commits before returning.
 */
using MiroVia;
using MiroVia.Ncf;
using BellaDex.Helpers;
using BellaDex.Interfaces;
using BellaDex.Models;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace BellaDex.Repositories
{
    /// <summary>
    /// Holds no state beyond its two collaborators, so one instance's transactions run one after
    /// another on the same helper.
    /// </summary>
    public class NcfRepository : INcfRepository
    {
        private DatabaseHelper databaseHelper;
        private NcfModel ncfModel;

        public NcfRepository(DatabaseHelper databaseHelper, NcfModel ncfModel)
        {
            this.databaseHelper = databaseHelper;
            this.ncfModel = ncfModel;
        }

        /// <summary>
        /// The type and cashbox codes are interpolated into table names, so only non-null strings
        /// of ASCII letters, digits and underscores reach them; an empty string does not match the
        /// pattern.
        /// </summary>
        private static bool IsSafeIdentifier(string value)
        {
            return value != null && Regex.IsMatch(value, "^[A-Za-z0-9_]+$");
        }

        /// <summary>
        /// When updateSequence is false the chosen number is only validated and returned, and the
        /// stored counters stay where they were.
        /// </summary>
        public async Task<Result<Ncf>> Generate(string company_code, string cashbox_code, string type, DateTime date, bool updateSequence = false)
        {
            try
            {
                // This check returns before BeginTransaction, so there is nothing to roll back.
                if (!IsSafeIdentifier(type) || !IsSafeIdentifier(cashbox_code))
                    return Result<Ncf>.Failure($"No se pudo generar el NCF para este tipo: {type}");

                databaseHelper.BeginTransaction();

                // Both locks are held until Commit or Rollback, so a concurrent Generate for the
                // same type or cashbox waits rather than picking the same number.
                databaseHelper.LockTable($"dgii.d_secuenciancf_{type}", "ACCESS EXCLUSIVE");
                databaseHelper.LockTable($"dgii.d_secuenciancf_caja_{cashbox_code}", "ACCESS EXCLUSIVE");

                var sequences = await ncfModel.GetAvailableSequences(company_code, type, date);

                if (sequences == null || sequences.Count == 0)
                {
                    databaseHelper.Rollback();
                    return Result<Ncf>.Failure($"No existe una solicitud de NCF activa para esta fecha: {date.ToString("yyyy-MM-dd")} y este tipo: {type}");
                }

                // Fails only when every loaded range is past its final number; ranges with some
                // numbers left go on to the loop below.
                if (sequences.Any(s => s.CurrentSequence <= s.FinalSequence) == false)
                {
                    databaseHelper.Rollback();
                    return Result<Ncf>.Failure($"Agotó las cantidades de NCF para este tipo: {type}");
                }

                Ncf ncf = null;
                var validateMessage = $"No se pudo generar el NCF para este tipo: {type}";
                bool validated = false;
                // validateCount is never reset between sequences, so the 100 attempts are shared
                // by all ranges together, and each exhausted or missing range also uses one of
                // them.
                var validateLimit = 100;
                var validateCount = 0;

                foreach (var ncfSequence in sequences.Where(s => s.CurrentSequence <= s.FinalSequence))
                {
                    // The cashbox row is read once per range and then advanced in memory, one
                    // candidate at a time.
                    var cashboxSequence = ncfSequence.DistributeByCashbox ? await ncfModel.GetCashboxSequence(cashbox_code, ncfSequence.Id, type) : null;

                    while (validated == false)
                    {
                        validateCount++;

                        if (ncfSequence.DistributeByCashbox)
                        {
                            if (cashboxSequence == null)
                            {
                                // A missing cashbox row moves on to the next range, unless this
                                // attempt is the hundredth, in which case the whole call fails.
                                if (validateCount == validateLimit)
                                {
                                    databaseHelper.Rollback();
                                    return Result<Ncf>.Failure($"Ocurrió un error al obtener la secuencia de NCF de tipo {type} para la caja {cashbox_code}");
                                }

                                break;
                            }

                            // A current value of zero or less means the counter has not started,
                            // so the range begins at its InitialSequence.
                            cashboxSequence.CurrentSequence = (cashboxSequence.CurrentSequence > 0) ? cashboxSequence.CurrentSequence : cashboxSequence.InitialSequence;

                            if (cashboxSequence.CurrentSequence > cashboxSequence.FinalSequence)
                            {
                                if (validateCount == validateLimit)
                                {
                                    databaseHelper.Rollback();
                                    return Result<Ncf>.Failure($"Agotó las cantidades de NCF para esta solicitud: {ncfSequence.Id}." +
                                        $" Ya no quedan más solicitudes activas para generar la secuencia para el tipo de NCF: {type}");
                                }

                                break;
                            }

                            ncf = ncfModel.Get(cashboxSequence);

                            var validateResult = await ncfModel.ValidateNcf(ncfSequence.CompanyCode, ncf);

                            // A null result means the candidate was accepted. The continue after
                            // validated is set returns to the while check, which then ends the
                            // loop.
                            if (validateResult == null)
                            {
                                validated = true;

                                if (updateSequence == false)
                                    continue;

                                // This calls the model directly rather than this class's
                                // UpdateCashboxSequence, so no second transaction is opened inside
                                // the current one.
                                var affectedRows = await ncfModel.UpdateCashboxSequence(cashbox_code, ncf.SequenceId, type, ncf.Sequence);

                                if (affectedRows == 0)
                                {
                                    databaseHelper.Rollback();
                                    return Result<Ncf>.Failure($"Failed to updated sequence with id {ncf.SequenceId}");
                                }

                                continue;
                            }

                            validateMessage = validateResult.Message;

                            // Stops this range once the rejected candidate reaches the range end.
                            // For example, with current 48 and final 50, the numbers 48, 49 and 50
                            // are tried, and a rejection of 50 moves on to the next range.
                            if (ncf.Sequence >= cashboxSequence.FinalSequence || validateCount >= validateLimit)
                                break;

                            cashboxSequence.CurrentSequence += 1;
                        }
                        else
                        {
                            // This branch mirrors the cashbox branch, but it advances the range's
                            // own counter and persists through UpdateSequenceDetail.
                            ncfSequence.CurrentSequence = (ncfSequence.CurrentSequence > 0) ? ncfSequence.CurrentSequence : ncfSequence.InitialSequence;

                            if (ncfSequence.CurrentSequence > ncfSequence.FinalSequence)
                            {
                                if (validateCount == validateLimit)
                                {
                                    databaseHelper.Rollback();
                                    return Result<Ncf>.Failure($"Agotó las cantidades de NCF para esta solicitud: {ncfSequence.Id}." +
                                        $" Ya no quedan más solicitudes activas para generar la secuencia para el tipo de NCF: {type}");
                                }

                                break;
                            }

                            ncf = ncfModel.Get(ncfSequence);

                            var validateResult = await ncfModel.ValidateNcf(ncfSequence.CompanyCode, ncf);

                            if (validateResult == null)
                            {
                                validated = true;

                                if (updateSequence == false)
                                    continue;

                                var affectedRows = await ncfModel.UpdateSequenceDetail(ncf.SequenceId, type, ncf.Sequence);

                                if (affectedRows == 0)
                                {
                                    databaseHelper.Rollback();
                                    return Result<Ncf>.Failure($"Failed to updated sequence with id {ncf.SequenceId}");
                                }

                                continue;
                            }

                            validateMessage = validateResult.Message;

                            if (ncf.Sequence >= ncfSequence.FinalSequence || validateCount >= validateLimit)
                                break;

                            ncfSequence.CurrentSequence += 1;
                        }
                    }

                    // After a range is left, the loop stops when a number was accepted or the
                    // shared attempt budget is used up. Otherwise it tries the next open range.
                    if (validated || validateCount == validateLimit)
                        break;
                }

                if (validated)
                {
                    // The NCF type is attached only to an accepted number, just before the commit.
                    var ncfTypeModel = new NcfTypeModel();

                    ncf.NcfType = ncfTypeModel.Get(type);

                    databaseHelper.Commit();
                    return Result<Ncf>.Success(ncf);
                }

                databaseHelper.Rollback();
                // When no candidate passed, the message returned is the one from the last
                // rejection, or the generic one if no validation ever ran.
                return Result<Ncf>.Failure(validateMessage);
            }
            catch (Exception ex)
            {
                // This rolls back whatever Generate had started, including the table locks.
                databaseHelper.Rollback();
                return Result<Ncf>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Persists a cashbox counter by itself, locking only that cashbox's table. The type is
        /// passed on unchecked because it is not used in a table name here.
        /// </summary>
        public async Task<Result<int>> UpdateCashboxSequence(string cashbox_code, int id, string type, int sequence)
        {
            try
            {
                if (!IsSafeIdentifier(cashbox_code))
                    return Result<int>.Failure($"Failed to updated sequence with id {id}");

                databaseHelper.BeginTransaction();

                databaseHelper.LockTable($"dgii.d_secuenciancf_caja_{cashbox_code}", "ACCESS EXCLUSIVE");

                var affectedRows = await ncfModel.UpdateCashboxSequence(cashbox_code, id, type, sequence);

                // Zero affected rows is treated as failure, so a missing row does not commit
                // silently.
                if (affectedRows == 0)
                {
                    databaseHelper.Rollback();
                    return Result<int>.Failure($"Failed to updated sequence with id {id}");
                }

                databaseHelper.Commit();

                return Result<int>.Success(affectedRows);
            }
            catch (Exception ex)
            {
                databaseHelper.Rollback();
                return Result<int>.Failure(ex.Message, ex);
            }
        }

        /// <summary>
        /// Works like UpdateCashboxSequence, but for the per-type detail table, and it checks the
        /// type code instead of a cashbox code.
        /// </summary>
        public async Task<Result<int>> UpdateSequenceDetail(int id, string type, int sequence)
        {
            try
            {
                if (!IsSafeIdentifier(type))
                    return Result<int>.Failure($"Failed to updated sequence with id {id}");

                databaseHelper.BeginTransaction();

                databaseHelper.LockTable($"dgii.d_secuenciancf_{type}", "ACCESS EXCLUSIVE");

                var affectedRows = await ncfModel.UpdateSequenceDetail(id, type, sequence);

                if (affectedRows == 0)
                {
                    databaseHelper.Rollback();
                    return Result<int>.Failure($"Failed to updated sequence with id {id}");
                }

                databaseHelper.Commit();

                return Result<int>.Success(affectedRows);
            }
            catch (Exception ex)
            {
                databaseHelper.Rollback();
                return Result<int>.Failure(ex.Message, ex);
            }
        }
    }
}
