/*
 * Looks up NCF types and generates or updates NCF sequence numbers. When both the shared company
 * and cashbox have ElectronicBilling set, every type lookup goes to EncfRepository. Otherwise each
 * call builds a new Core from settings.Connection, calls Initialize, and only then queries
 * NcfUtils. The lookup and update methods handle a failure by showing a modal error dialog,
 * logging it through LogHelper and returning a fallback value: a new NcfType, an empty string, an
 * empty list or 0. GetNcfSequence shows no dialog and reports failures through its Response
 * instead.
 */
using MiroVia.Ncf;
using BellaDex;
using BusinessLayer.Models.POS;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BusinessLayer.Repositories.POS
{

    public class NcfRepository : AppRepository
    {
        /// <summary>
        /// Amount threshold of 250000.00. It is static and not readonly, so an assignment anywhere
        /// changes the value for every reader in the process.
        /// </summary>
        public static decimal CONSUMPTION_BILL_AMOUNT = 250000.00M;

        /// <summary>
        /// Obtiene tipo de NCF por id
        /// </summary>
        /// <param name="ncfTypeId"></param>
        /// <returns></returns>
        public static MiroVia.Ncf.NcfType GetNcfType(int ncfTypeId)
        {
            // Electronic billing applies only when both flags are true. If only one of them is
            // set, the local NCF path below is used.
            if (company.ElectronicBilling && cashbox.ElectronicBilling)
                return EncfRepository.GetEncfType(ncfTypeId);

            // When no type has this id, the result is an empty NcfType rather than null.
            return GetNcfTypeInternal(t => t.Id == ncfTypeId);
        }

        public static MiroVia.Ncf.NcfType GetNcfType(string ncfTypeCode)
        {
            if (company.ElectronicBilling && cashbox.ElectronicBilling)
                return EncfRepository.GetEncfType(ncfTypeCode);

            // The code is compared ignoring case, so a lowercase code finds its uppercase match.
            return GetNcfTypeInternal(t => t.Code.Equals(ncfTypeCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Used by both GetNcfType overloads. It fetches the full type list through a fresh Core
        /// and filters it in memory with the caller's predicate.
        /// </summary>
        private static MiroVia.Ncf.NcfType GetNcfTypeInternal(Func<MiroVia.Ncf.NcfType, bool> predicate)
        {
            Core ncfCore = new Core(settings.Connection.Server, settings.Connection.Port, settings.Connection.UserId, settings.Connection.Password, settings.Connection.Database, settings.Connection.Pooling, settings.Connection.MinPoolSize, settings.Connection.MaxPoolSize);
            // Initialize must succeed before NcfUtils is used. Every public method here repeats
            // this step because none of them keeps a Core between calls.
            var initResult = ncfCore.Initialize();

            if (!initResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error initializing", initResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error initializing", initResult.Exception);
                // On failure the method returns a default NcfType instead of null. A caller that
                // checks only for null therefore cannot tell a failure apart from a type that was
                // found.
                return new MiroVia.Ncf.NcfType();
            }

            var typeResult = ncfCore.NcfUtils.GetNcfTypes();
            if (!typeResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error NCF Type", typeResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error NCF Type", typeResult.Exception);
                return new MiroVia.Ncf.NcfType();
            }

            // If several types match, FirstOrDefault takes the first one. The ?? operator turns no
            // match into an empty NcfType.
            return typeResult.Data.FirstOrDefault(predicate) ?? new MiroVia.Ncf.NcfType();
        }

        /// <summary>
        /// Obtiene el NCF a partir del ID de invoice type
        /// </summary>
        /// <param name="ncfTypeId"></param>
        /// <returns></returns>
        public static string GetNcfTypeCode(int ncfTypeId)
        {
            if (company.ElectronicBilling && cashbox.ElectronicBilling)
                return EncfRepository.GetEncfTypeCode(ncfTypeId);

            // The selector projects the matching type's Code.
            return GetNcfTypeValue(t => t.Id == ncfTypeId, t => t.Code);
        }

        /// <summary>
        /// Obtiene el mensaje asociado a un código de NCF
        /// </summary>
        /// <param name="ncfTypeCode"></param>
        /// <returns></returns>
        public static string GetNcfTypeMessage(string ncfTypeCode)
        {
            if (company.ElectronicBilling && cashbox.ElectronicBilling)
                return EncfRepository.GetEncfTypeMessage(ncfTypeCode);

            // The type's Name is returned as its message. An unknown code gives an empty string.
            return GetNcfTypeValue(t => t.Code.Equals(ncfTypeCode, StringComparison.OrdinalIgnoreCase), t => t.Name);
        }

        /// <summary>
        /// Follows the same steps as GetNcfTypeInternal, then projects one string from the match.
        /// It returns string.Empty on an initialization failure, a fetch failure or when nothing
        /// matches.
        /// </summary>
        private static string GetNcfTypeValue(Func<MiroVia.Ncf.NcfType, bool> predicate, Func<MiroVia.Ncf.NcfType, string> selector)
        {
            Core ncfCore = new Core(settings.Connection.Server, settings.Connection.Port, settings.Connection.UserId, settings.Connection.Password, settings.Connection.Database, settings.Connection.Pooling, settings.Connection.MinPoolSize, settings.Connection.MaxPoolSize);
            var initResult = ncfCore.Initialize();

            if (!initResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error initializing", initResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error initializing", initResult.Exception);
                return string.Empty;
            }

            var typeResult = ncfCore.NcfUtils.GetNcfTypes();
            if (!typeResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error NCF Type", typeResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error NCF Type", typeResult.Exception);
                return string.Empty;
            }

            var type = typeResult.Data.FirstOrDefault(predicate);
            // An empty string here means no match, and no dialog is shown for it.
            if (type == null)
                return string.Empty;

            return selector(type);
        }

        /// <summary>
        /// Retorna una lista de la los tipos de NCF asociados a una factura
        /// </summary>
        /// <returns></returns>
        public static List<MiroVia.Ncf.NcfType> GetNcfTypesForPos()
        {
            // Both flags must be set here too, as in the single-type lookups.
            if (company.ElectronicBilling && cashbox.ElectronicBilling)
                return EncfRepository.GetEncfTypesForPos();

            Core ncfCore = new Core(settings.Connection.Server, settings.Connection.Port, settings.Connection.UserId, settings.Connection.Password, settings.Connection.Database, settings.Connection.Pooling, settings.Connection.MinPoolSize, settings.Connection.MaxPoolSize);
            var initResult = ncfCore.Initialize();

            if (!initResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error initializing", initResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error initializing", initResult.Exception);
                return new List<MiroVia.Ncf.NcfType>();
            }

            // Uses the POS-specific query rather than GetNcfTypes, so the candidate list can
            // differ from the one the single-type lookups search.
            var typeResult = ncfCore.NcfUtils.GetNcfTypesForPos();

            if (!typeResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error NCF Types", typeResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error NCF Type", typeResult.Exception);
            }

            // After the dialog and the log entry above, a failed fetch still ends in an empty list
            // rather than a null.
            if (!typeResult.IsSuccess)
                return new List<MiroVia.Ncf.NcfType>();


            // Any type whose Id is 5 is dropped from the returned list.
            return typeResult.Data.Where(t => t.Id != 5).ToList();
        }

        /// <summary>
        /// Obtiene el NCF
        /// </summary>
        /// <param name="ncfTypeCode"></param>
        /// <returns></returns>
        public async static Task<Response<Ncf>> GetNcfSequence(string ncfTypeCode)
        {
            // Reports failures only through the Response fields (Error, MessageType and
            // ResponseError) and never shows a dialog, so the caller decides how to present them.
            Response<Ncf> response = new Response<Ncf>();
            Core ncfCore = new Core(settings.Connection.Server, settings.Connection.Port, settings.Connection.UserId, settings.Connection.Password, settings.Connection.Database, settings.Connection.Pooling, settings.Connection.MinPoolSize, settings.Connection.MaxPoolSize);
            var initResult = ncfCore.Initialize();

            if (!initResult.IsSuccess)
            {
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "Error inicializando la librería de NCF: " + initResult.ErrorMessage;
                response.ResponseError.Exception = initResult.Exception;
                return response;
            }

            // The sequence is generated from the shared company code, cashbox code and invoiceDate
            // plus the requested type code. The call is awaited, and its result is checked before
            // it is used.
            var ncf = await ncfCore.NcfUtils.Generate(company.CompanyCode, cashbox.CashboxCode, ncfTypeCode, invoiceDate, false);
            if (!ncf.IsSuccess)
            {
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "Error generando el NCF: " + ncf.ErrorMessage;
                response.ResponseError.Exception = ncf.Exception;
                return response;
            }

            response.ReturnedObject = ncf.Data;

            // An alert does not discard the NCF. ReturnedObject still holds it while Error becomes
            // true and MessageType becomes Warning. A non-null ReturnedObject together with
            // Warning therefore marks this case, as opposed to a failure, where MessageType is
            // Error and nothing is returned.
            if (response.ReturnedObject.Alert)
            {
                // Alert is true inside this branch, so this sets Error to true.
                response.Error = response.ReturnedObject.Alert;
                response.MessageType = MessageType.Warning;
                response.ResponseError.Message = "Alerta generando el NCF: " + response.ReturnedObject.Message;
            }

            return response;
        }

        /// <summary>
        /// Actualiza los NCF
        /// </summary>
        /// <param name="sequenceId"></param>
        /// <param name="type"></param>
        /// <param name="sequence"></param>
        /// <returns></returns>
        public async static Task<int> UpdateNcfSequence(int sequenceId, string type, int sequence)
        {
            // Returns update.Data on success and 0 after either failure, so 0 also serves as the
            // failure value.
            Core ncfCore = new Core(settings.Connection.Server, settings.Connection.Port, settings.Connection.UserId, settings.Connection.Password, settings.Connection.Database, settings.Connection.Pooling, settings.Connection.MinPoolSize, settings.Connection.MaxPoolSize);
            var initResult = ncfCore.Initialize();

            if (!initResult.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Error initializing", initResult.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Error initializing", initResult.Exception);
                return 0;
            }

            // The cashbox code comes from the shared cashbox, not from a parameter. Only the
            // sequence id, type and sequence number vary per call.
            var update = await ncfCore.NcfUtils.UpdateSequence(cashbox.CashboxCode, sequenceId, type, sequence);

            if (!update.IsSuccess)
            {
                var dialog2 = new SmallMessageDialogV1("Ocurrió un error al actualizar la secuencia de NCF:", update.ErrorMessage, DialogType.Error, true);
                dialog2.ShowDialog();

                _ = new LogHelper("Ocurrió un error al actualizar la secuencia de NCF:", update.Exception);
                return 0;
            }

            return update.Data;
        }
    }
}
