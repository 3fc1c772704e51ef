/*
 * Loads the point-of-sale configuration flags for one company and reads the database server's
 * current time. Get maps columns of inv_setgeneral, left-joined with cab_setup, onto
 * GeneralSettings property names. It decodes some of these values from fixed positions in the
 * GENERALX text. GetServerDateTime takes the clock from the database rather than from the machine
 * running this code.
 */
using System.Threading.Tasks;
using Entities.POS;
using Entities;
using DataLayer;
using System;
using static DataLayer.BaseModel;
using BusinessLayer.Repositories.POS;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class GeneralSettingsModel
    {
        public async Task<Response<GeneralSettings>> Get(string companyCatalogCode)
        {
            // Positions in GENERALX are 1-based. Character 1, cast to int, gives ApplyTax.
            // Character 9 gives ControlPricesUnderMinimun as '0' when it is blank and '1'
            // otherwise. Characters 26 to 28, cast to int, give QuotationDays, so '030' yields 30.
            // Because cab_setup is left-joined, a company without a cab_setup row still returns
            // settings, and COALESCE turns the missing card-payment copy flag into false.
            string query = "SELECT sg.cia_codigo as CompanyCode, set_validavendpvexpress as ValidateSellerInPos, " +
                "set_usarcodbarraprod as UseProductBarcode, set_imprimenomciarollo as PrintCompanyNameRoll, " +
                "set_pedir_vend_ptoventa as AskForSellerInPos, set_pedirmotivo_cancelventa as AskForReasonToCancelSale, " +
                "set_elegir_und_ptoventa as ChooseUnitInPos, set_pregunta_imprimir_ptovta AskToPrintInPos, " +
                "set_crear_clientes_crm as CreateCustomersCrm, coalesce(set_usar2darefprod,false) as UseProductSecondReference, " +
                "substring(GENERALX,1,1)::int as ApplyTax, set_existencia as Existence, set_cambios_apartados as LayawayChanges, " +
                "set_uso_teclaf9 as UseKeyF9, set_imprimirnotaped_fact as PrintNoteOrderInvoice, set_fechaservidor as ServerDate, " +
                "set_sumaritems_ptoventa as SumItemsInPos, set_no_usartecla_mas as NotUseKeyPlus, set_usar_unidades_puntoventa as UseUnitsInPos, " +
                "set_controlaperturaturnoscajero as ControlTurnOpeningCashier, set_dias_control_fecha_cuadre as ControlCashboxBalancingDateDays, " +
                "set_controlar_fecha_cuadre as ControlCashboxBalancingDate, " +
                "set_valcantidad_fraccion as ValidateQuantityFraction, set_depositocierrecaja as CloseCashBoxDeposit, " +
                "set_nofiltrar_fact_espera as DoNotFilterOnHoldInvoice, set_pedir_nombre_fact_espera as ValidateNameFactOnHold, " +
                "case when trim(Substr(GENERALX,9,1))='' then '0' else '1' end as ControlPricesUnderMinimun, " +
                "set_asterisco_consultaprod as UseAsteriskSearchProduct, " +
                "set_buscar_prodexpress as POSSearchByCriteria, set_buscar_prodexpresspor as POSSearchField, set_autbonotarpref as AuthorizeLoyaltyCard, " +
                "set_autorizargiftcard as AuthorizeGiftCard, set_autorizar_bonos_dev as AuthorizeReturnBonuses, " +
                "set_asterisco_consultaclientes as UseAsteriskCustomerSearch, substring(GENERALX,26,3)::int as QuotationDays, " +
                "set_pedir_pin_vend_ptoventa as SellerPinInPos, COALESCE(cs.set_imprimir_copia_pago_tarjeta, false) as PrintCopieOnCardPayment, " +
                "reservar_apartado as ReserveOnLayaways, set_cliente_obligatorio_ptoventa as CustomerRequiredInPos, " +
                "set_validar_nomnum_ptoventa as ValidateNameAndPhoneInPos" +
                " FROM inv_setgeneral sg LEFT JOIN cab_setup cs ON (cs.cia_codigo = sg.cia_codigo)" +
                $" WHERE sg.cia_codigo = '{companyCatalogCode?.Replace("'", "''")}'";

            // Quotes in the company code are doubled before interpolation, so O'X is matched as
            // the literal text O'X.
            return await BaseModel.Get<GeneralSettings>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<ServerDateTime>> GetServerDateTime()
        {
            // now() is evaluated by PostgreSQL, returns the start time of the current transaction
            // and is aliased to the DateAndTime property.
            string query = "SELECT now() as DateAndTime;";
            return await BaseModel.Get<ServerDateTime>(AppRepository.GetSettings(), query, true);
        }
    }
}
