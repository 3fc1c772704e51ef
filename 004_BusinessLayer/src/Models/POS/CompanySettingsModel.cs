/*
 * Reads one company's settings row from cia_setup, matching cia_codigo against the code passed in
 * and aliasing each setup column to a CompanySettings property.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CompanySettingsModel
    {
        private readonly string table_name = "cia_setup";
        /// <summary>
        /// Covers sales flags, the POS warehouse, electronic-weight settings (identifier, the
        /// lengths of the pounds, code and decimal parts, and zero trimming), notes, the return,
        /// credit-note, gift and layaway policies, and the layaway minimum percentage and day
        /// condition.
        /// </summary>
        private readonly string fields = "cia_codigo as CompanyCode, inv_ventassi as SalesYes, inv_ventasno as SalesNo, inv_almventaexpress as WarehousePos, inv_usapesoelectronico as UseElectronicWeight, inv_identpesoe as ElectronicWeightIdentifier, inv_longlibpesoe as ElectronicWeightPoundsLenght, inv_longcodpeso as ElectronicWeightCodeLenght, inv_longdecpeso as ElectronicWeightDecimalsLenght, inv_eliminaultcero as DeleteLastZero, sis_nota1 as NoteOne, sis_nota2 as NoteTwo, sis_nota7 as NoteSeven, sis_nota8 as NoteEight, inv_tipo_salida_automatica as AutomaticExitType, inv_quitarcerosinicialespeso as DeleteInitialsZerosElectronicWeight, inv_porbenmaxpre as PercentBenefitInSalesBelowMinimumPrice, inv_controlaperturaturnosusuarios as ControlTurnOpeningUsers, inv_usabonosdevcont as UseBonusInCashReturn, sis_politica_cambios as ReturnPolicy, sis_politica_notas_credito as CreditNotePolicy, sis_politica_regalos as GiftTicketPolicy, sis_politica_gift_card as GiftCardPolicy, sis_politica_apartados as LayawayPolicy, inv_porciento_apartado as LayawayMinimumPercentage, inv_condicion_dias_apartado as LayawayDaysCondition";

        public async Task<Response<CompanySettings>> Get(string CompanyCatalogCode)
        {
            // The parameter is named as a catalog code but is compared with cia_codigo; a null
            // value yields cia_codigo = ''.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{CompanyCatalogCode?.Replace("'", "''")}';";

            Response<CompanySettings> Resp = await BaseModel.Get<CompanySettings>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
