/*
 * Loads cashbox configuration from inv_cajas for one cashbox, for every cashbox of one company, or
 * for all companies. Every query inner-joins inv_cajas_opciones, which supplies the opc_ option
 * columns. Every query also left-joins sysforma to get the paper size of the cashbox's print
 * format. Rows map to Cashbox through the aliases in fields.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// CUSTOMS
    /// </summary>
    public class CashboxModel
    {
        private readonly string table_name = "inv_cajas";
        /// <summary>
        /// Only some columns carry the c. prefix. The database resolves unqualified names across
        /// all three joined tables, so a column name that appears in more than one of them must be
        /// prefixed here. coalesce supplies defaults: 0 paper size when no sysforma row matches,
        /// false for PrintVoucher and '' for VoucherFormat.
        /// </summary>
        private readonly string fields = "c.cia_codigo as CompanyCode, c.caja_cod as CashboxCode, caja_nom as Name, impresora as Printer, " +
                                        "caja_setcajon as SetCashDrawer, caja_imprimefcr as PrintCreditInvoice, caja_imprimefco as PrintCashInvoice, " +
                                        "caja_copiasfcr as CreditInvoiceCopies, caja_copiasfco as CashInvoiceCopies, caja_imprimencf as PrintNcf, " +
                                        "caja_tiponcfdefault as DefaultNcfTypeId, caja_confimpresion as PrintSetting, caja_maxventaespera as MaxSalesOnHold, " +
                                        "caja_almacen as WarehouseCode, caja_tipoprinter as PrinterType, inv_precioventaexpress as ExpressSalePrice, caja_clientecontado as CustomerCash, " +
                                        "numcen as CostCenterCode, caja_usapartado as UseSetAside, caja_usadoslineas as UseTwoLines, caja_importe_neto as NetAmount, " +
                                        "caja_balanzaelectronica as ElectronicScale, caja_fiscal as Fiscal, caja_puertofiscal as FiscalPort, caja_logofiscal as FiscalLogo, " +
                                        "caja_marcaimpresora as PrinterBrand, caja_aplicacobertura as AppliesCoverage, caja_formato_tirilla as StripFormat, caja_confnotapie as FootNoteSetting, " +
                                        "caja_codusanota as UseNoteCode, caja_confsecft as InvoiceSequenceSetting, caja_codusasec as UseSequenceCode, caja_colshojarollo as RollSheetColumns, " +
                                        "caja_porcientosi as PercentYes, codigo as CashboxId, opc_cambia_tipo_ncf as ChangeNcfType, opc_precuadre_cajero as CashierPreBalancing, " +
                                        "opc_reimprimir_factura  as ReprintInvoice, opc_anular_factura as AnullInvoice, opc_modificar_factura as EditInvoice, opc_recibo_ingreso as IncomeReceipt, " +
                                        "opc_devolucion_sventa as SaleReturns, opc_devolucion_sinfactura as ReturnWithoutInvoice, opc_egreso_caja as CashOutflow, opc_consulta_apartados as SetAsideInquiry, " +
                                        "opc_cliente_preferencial as PreferentialCustomer, opc_cotizacion as Quotation, opc_giftcard as GiftCard, opc_recarga_electronica as ElectronicRecharge, " +
                                        "opc_combo_productos as ProductsCombo, opc_imprimir_boletas as PrintTickets, opc_pedidos as Orders, opc_abrir_cajon as OpenCashDrawer, " +
                                        "opc_pesar_producto as WeighProduct, opc_operaciones_lector_tarjeta as CardReaderOperations, caja_cajon_conexion as CashDrawerConnection, " +
                                        "caja_puertoserie as SerialPort, coalesce(caja_seccuadreexpress, 0) as ExpressBalancingSequence, caja_formatoimp as PrintFormat, " +
                                        "coalesce(f.altocm_rep,0) as PaperHeight, coalesce(f.anchocm_rep,0) as PaperWidth, caja_pos_conectado_visanet AS VisaNetConnected, " +
                                        "caja_pos_conectado AS CardNetConnected, caja_pos_conectado_quaberix AS QuaberixConnected, coalesce(caja_imprimir_voucher_pos,false) AS PrintVoucher, " +
                                        "coalesce(caja_formato_voucher,'') AS VoucherFormat, c.caja_facturacionelectronica AS ElectronicBilling, c.caja_usardev_dev_bono AS ReturnsAffect, " +
                                        "c.caja_pago_efectivo AS CashPayment, c.caja_pago_tarjeta AS CardPayment, c.caja_pago_cheque AS ChequePayment, c.caja_pago_documentos AS DocumentPayment, " +
                                        "c.caja_pago_bono AS BonusPayment, c.caja_pago_deposito AS TransferPayment";

        public async Task<Response<Cashbox>> Get(string companyCatalogCode, string cashboxCode)
        {
            // Because of the INNER JOIN, a cashbox with no inv_cajas_opciones row is not returned
            // at all. The form match appends '.RPT' to caja_formatoimp and compares it with the
            // trimmed report name; for example, FACT1 matches 'FACT1.RPT ' once the trailing space
            // is trimmed. Single quotes in both codes are doubled before they are interpolated.
            string query = $"SELECT {fields} FROM {table_name} c " +
                            "INNER JOIN inv_cajas_opciones o ON (c.cia_codigo = o.cia_codigo AND c.codigo = caja_codigo) " +
                            "LEFT JOIN sysforma f ON (c.caja_formatoimp||'.RPT' = TRIM(f.nombre_rep)) " +
                $" WHERE c.cia_codigo = '{ companyCatalogCode?.Replace("'", "''") }' AND c.caja_cod = '{ cashboxCode?.Replace("'", "''") }'";
            return await BaseModel.Get<Cashbox>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<Cashbox>> Get(string companyCatalogCode)
        {
            string query = $"SELECT {fields} FROM {table_name} c " +
                            "INNER JOIN inv_cajas_opciones o ON (c.cia_codigo = o.cia_codigo AND c.codigo = caja_codigo) " +
                            "LEFT JOIN sysforma f ON (c.caja_formatoimp||'.RPT' = TRIM(f.nombre_rep)) " +
                $" WHERE c.cia_codigo = '{ companyCatalogCode?.Replace("'", "''") }'";
            // Same query without the cashbox filter, returned as a list through GetList.
            return await BaseModel.GetList<Cashbox>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<Cashbox>> Get()
        {
            // No company filter here, so every company's cashboxes are read.
            string query = $"SELECT {fields} FROM {table_name} c" +
                            " INNER JOIN inv_cajas_opciones o ON (c.cia_codigo = o.cia_codigo AND c.codigo = caja_codigo) " +
                            "LEFT JOIN sysforma f ON (c.caja_formatoimp||'.RPT' = TRIM(f.nombre_rep))";
            return await BaseModel.GetList<Cashbox>(AppRepository.GetSettings(), query);
        }

    }
}
