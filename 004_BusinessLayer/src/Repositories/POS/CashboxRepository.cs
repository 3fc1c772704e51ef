/*
 * Loads cash registers through CashboxModel and attaches each one's settings, reads fiscal
 * comments and payment-terminal settings for the current register, and opens the cash drawer
 * through a fiscal printer. Every method is static and the parameterless ones read shared state
 * from AppRepository (company, cashbox, cashboxBalancing), so that state must be set before
 * calling them. The Get and GetAll overloads share one path: fetch the register, return early on a
 * model error, then work out UseNoteCode. If that code is not blank they load CashboxSettings with
 * it and attach the result, and a settings error is copied onto the cashbox response before it is
 * returned.
 */
using BusinessLayer.Models.POS;
using CustomLibrary.Controls.Dialogs;
using Devices;
using Entities;
using Entities.POS;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CashboxRepository : AppRepository
    {
        /// <summary>
        /// Resolves the register named by the current balancing session
        /// (cashboxBalancing.CashboxCode) in the current company catalog, so it depends on both
        /// shared values being loaded.
        /// </summary>
        public static async Task<Response<Cashbox>> Get()
        {
            Response<Cashbox> response = await new CashboxModel().Get(company.CompanyCatalogCode, cashboxBalancing.CashboxCode);

            if (response.Error)
                return response;

            // The error check above already reads response, so a null result fails there first and
            // this branch can only run on a non-null response; it also catches a missing register.
            if (response == null || response.ReturnedObject == null)
            {
                // A missing register is replaced by a fresh error response of type Info, so
                // callers get a readable message instead of a response whose ReturnedObject is
                // null.
                response = new Response<Cashbox>();
                response.Error = true;
                response.MessageType = MessageType.Info;
                response.ResponseError.Message = "Error al obtener la caja.";
                return response;
            }

            // With the Individual footnote setting the register looks up settings under its own
            // code, overwriting the stored UseNoteCode. Otherwise the stored code is kept, so
            // several registers can share one set: register "02" with UseNoteCode "01" loads the
            // settings of "01".
            if (response.ReturnedObject.FootNoteSetting == (int)Entities.POS.Cashbox.Settings.Individual)
                response.ReturnedObject.UseNoteCode = response.ReturnedObject.CashboxCode;

            // A blank UseNoteCode skips the settings lookup, leaving CashboxSettings as the model
            // returned it.
            if (response.ReturnedObject.UseNoteCode.Trim().Length > 0)
            {
                // This overload looks the settings up in the shared company catalog, not in a
                // catalog passed by the caller.
                Response<CashboxSettings> responseGetCashboxSettings = await GetCashboxSettings(response.ReturnedObject.UseNoteCode);

                if (responseGetCashboxSettings.Error)
                {
                    // The error fields are copied onto the cashbox response rather than replacing
                    // it, so the caller still receives the loaded cashbox along with the settings
                    // error.
                    response.Error = responseGetCashboxSettings.Error;
                    response.MessageType = responseGetCashboxSettings.MessageType;
                    response.ResponseError = responseGetCashboxSettings.ResponseError;
                    return response;
                }

                response.ReturnedObject.CashboxSettings = responseGetCashboxSettings.ReturnedObject;
            }

            return response;
        }

        /// <summary>
        /// Same path as Get() but with explicit company and register codes and no shared state.
        /// Not-found is detected from AffectedRows being zero rather than from a null object.
        /// </summary>
        public static async Task<Response<Cashbox>> Get(string companyCode, string cashboxCode)
        {
            Response<Cashbox> response = await new CashboxModel().Get(companyCode, cashboxCode);

            if (response.Error)
                return response;

            if (response is null || response.AffectedRows == 0)
            {
                response = new Response<Cashbox>();
                response.Error = true;
                response.MessageType = MessageType.Info;
                response.ResponseError.Message = "Error al obtener la caja.";
                return response;
            }

            if (response.ReturnedObject.FootNoteSetting == (int)Entities.POS.Cashbox.Settings.Individual)
                response.ReturnedObject.UseNoteCode = response.ReturnedObject.CashboxCode;

            if (response.ReturnedObject.UseNoteCode.Trim().Length > 0)
            {
                // Settings are looked up in the same company passed in, keeping register and
                // settings in one catalog.
                Response<CashboxSettings> responseGetCashboxSettings = await GetCashboxSettings(companyCode, response.ReturnedObject.UseNoteCode);

                if (responseGetCashboxSettings.Error)
                {
                    response.Error = responseGetCashboxSettings.Error;
                    response.MessageType = responseGetCashboxSettings.MessageType;
                    response.ResponseError = responseGetCashboxSettings.ResponseError;
                    return response;
                }

                response.ReturnedObject.CashboxSettings = responseGetCashboxSettings.ReturnedObject;
            }

            return response;
        }

        /// <summary>
        /// Loads every register of one company catalog and enriches each in turn. On the first
        /// settings failure the loop stops: earlier items keep their settings, later items get
        /// none, and the list is returned with the error flag set.
        /// </summary>
        public static async Task<Response<Cashbox>> GetAll(string companyCatalogCode)
        {

            Response<Cashbox> response = await new CashboxModel().Get(companyCatalogCode);

            if (response.Error)
                return response;

            if (response == null)
            {
                response = new Response<Cashbox>();
                response.Error = true;
                response.MessageType = MessageType.Info;
                response.ResponseError.Message = "Error al obtener las cajas.";
                return response;
            }

            // Each register is resolved the same way as in Get, one settings call per register
            // with a non-blank UseNoteCode.
            foreach (var item in response.ReturnedObjectList)
            {
                if (item.FootNoteSetting == (int)Entities.POS.Cashbox.Settings.Individual) item.UseNoteCode = item.CashboxCode;

                if (item.UseNoteCode.Trim().Length > 0)
                {
                    Response<CashboxSettings> responseGetCashboxSettings = await GetCashboxSettings(companyCatalogCode, item.UseNoteCode);

                    if (responseGetCashboxSettings.Error)
                    {
                        response.Error = responseGetCashboxSettings.Error;
                        response.MessageType = responseGetCashboxSettings.MessageType;
                        response.ResponseError = responseGetCashboxSettings.ResponseError;
                        return response;
                    }

                    item.CashboxSettings = responseGetCashboxSettings.ReturnedObject;
                }
            }

            return response;
        }

        /// <summary>
        /// Loads registers without a company filter.
        /// </summary>
        public static async Task<Response<Cashbox>> GetAll()
        {

            Response<Cashbox> response = await new CashboxModel().Get();

            if (response.Error)
                return response;

            if (response == null)
            {
                response = new Response<Cashbox>();
                response.Error = true;
                response.MessageType = MessageType.Info;
                response.ResponseError.Message = "Error al obtener las cajas.";
                return response;
            }

            foreach (var item in response.ReturnedObjectList)
            {
                if (item.FootNoteSetting == (int)Entities.POS.Cashbox.Settings.Individual)
                    item.UseNoteCode = item.CashboxCode;

                if (item.UseNoteCode.Trim().Length > 0)
                {
                    // Each item's own CompanyCode is used, so registers from different companies
                    // pick up settings from their own catalog.
                    Response<CashboxSettings> responseGetCashboxSettings = await GetCashboxSettings(item.CompanyCode, item.UseNoteCode);

                    if (responseGetCashboxSettings.Error)
                    {
                        response.Error = responseGetCashboxSettings.Error;
                        response.MessageType = responseGetCashboxSettings.MessageType;
                        response.ResponseError = responseGetCashboxSettings.ResponseError;
                        return response;
                    }

                    item.CashboxSettings = responseGetCashboxSettings.ReturnedObject;
                }
            }

            return response;
        }

        /// <summary>
        /// Single-argument form scopes the lookup to the shared company catalog; the two-argument
        /// form takes it explicitly.
        /// </summary>
        public static async Task<Response<CashboxSettings>> GetCashboxSettings(string cashboxCode)
        {
            return await new CashboxSettingsModel().Get(company.CompanyCatalogCode, cashboxCode);
        }

        public static async Task<Response<CashboxSettings>> GetCashboxSettings(string companyCode, string cashboxCode)
        {
            return await new CashboxSettingsModel().Get(companyCode, cashboxCode);
        }

        /// <summary>
        /// Does nothing when the current register's drawer setting is OnlyWhenAbort, and does
        /// nothing for non-fiscal registers. Initialisation failure shows a dialog and returns. Any
        /// exception is shown in a dialog and logged, not rethrown, so callers never see a failure
        /// from this method.
        /// </summary>
        public static void OpenCashDrawer()
        {
            try
            {
                if (cashbox.SetCashDrawer == (int)Cashbox.CashDrawer.OnlyWhenAbort)
                    return;

                if (cashbox.Fiscal == (int)Cashbox.FiscalPrinter.Fiscal)
                {
                    vMaxFiscal vMaxFiscal = new vMaxFiscal();
                    // A nonzero result from inicializa counts as failure; the configured port
                    // number is narrowed to short for the device call.
                    if (vMaxFiscal.inicializa((short)cashbox.FiscalPort) != 0)
                    {
                        SmallMessageDialogV1 smallMessageDialog = new SmallMessageDialogV1("Error grave",
                            "No se pudo iniciar la comunicación con la impresora.", CustomLibrary.Controls.Dialogs.DialogType.Error,
                            true);
                        smallMessageDialog.ShowDialog();
                        return;
                    }

                    // The drawer number comes from the device object's own numero_cajon value, not
                    // from register settings.
                    vMaxFiscal.abrir_cajon_dinero((short)vMaxFiscal.numero_cajon);

                    vMaxFiscal.cierrapuerto();
                }
            }
            catch (System.Exception ex)
            {
                SmallMessageDialogV1 smallMessageDialog = new SmallMessageDialogV1("Error inesperado",
                                ex.Message, CustomLibrary.Controls.Dialogs.DialogType.Error,
                                true);
                _ = smallMessageDialog.ShowDialog();

                // The LogHelper instance is created only for the logging it does on construction;
                // the result is discarded.
                _ = new LogHelper("Error inesperado", ex, LogHelper.LogType.Error);
            }
        }

        /// <summary>
        /// Fiscal comments here are scoped to the shared company catalog with the register and
        /// comment type given by the caller.
        /// </summary>
        public static async Task<Response<FiscalComment>> GetFiscalComments(string cashboxCode, string commentTypeCode)
        {
            return await new FiscalCommentModel().Get(company.CompanyCatalogCode, cashboxCode, commentTypeCode);
        }

        /// <summary>
        /// The invoice and return variants take the register from the shared cashbox instead of a
        /// parameter.
        /// </summary>
        public static async Task<Response<FiscalComment>> GetFiscalCommentsForInvoice()
        {
            return await new FiscalCommentModel().GetForInvoice(company.CompanyCatalogCode, cashbox.CashboxCode);
        }

        public static async Task<Response<FiscalComment>> GetFiscalCommentsForReturn()
        {
            return await new FiscalCommentModel().GetForReturn(company.CompanyCatalogCode, cashbox.CashboxCode);
        }

        public static async Task<Response<FiscalComment>> DeleteFiscalComments(string cashboxCode, string commentTypeCode)
        {
            return await new FiscalCommentModel().DeleteFiscalComments(company.CompanyCatalogCode, cashboxCode, commentTypeCode);
        }

        /// <summary>
        /// The whole list is handed to the model in one call; this layer does no filtering or
        /// checks.
        /// </summary>
        public static async Task<Response<FiscalComment>> InsertFiscalComments(List<FiscalComment> fiscalComments)
        {
            return await new FiscalCommentModel().Insert(fiscalComments);
        }

        /// <summary>
        /// This and the next two terminal or operations lookups read settings for the current
        /// shared register in the current company.
        /// </summary>
        public static async Task<Response<QuaberixSettings>> GetQuaberixSettings()
        {
            return await new CashboxSettingsModel().GetQuaberixSettings(company.CompanyCatalogCode, cashbox.CashboxCode);
        }

        public static async Task<Response<CardNetSettings>> GetCardNetSettings()
        {
            return await new CashboxSettingsModel().GetCardNetSettings(company.CompanyCatalogCode, cashbox.CashboxCode);
        }

        public static async Task<Response<CashboxPOSOperations>> GetCashboxPOSOperations()
        {
            return await new CashboxSettingsModel().GetCashboxPOSOperations(company.CompanyCatalogCode, cashbox.CashboxCode);
        }
    }
}
