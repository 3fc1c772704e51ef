using Entities.POS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Entities.POS
{
    /// <summary>
    /// Clase de datos que representa la tabla INVOICE, esta contira la data necesaria para calcular los impuestos
    /// </summary>
    public class Invoice
    {

        public Invoice()
        {
            // Only Vouchers starts non-null. Details, Tickets and Currencies start as null.
            Vouchers = new List<Vouchers>();
        }

        /// <summary>
        /// Codigo de la Empresa
        /// </summary>
        public string CompanyCode { get; set; }

        /// <summary>
        /// Codigo de Transaccion
        /// </summary>
        public string TransactionCode { get; set; }

        /// <summary>
        /// Codigo 
        /// </summary>
        public string InvoiceCode { get; set; }

        /// <summary>
        /// Codigo de Cliente
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// Nombre del Cliente
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// Tipo de Factura
        /// </summary>
        public string InvoiceType { get; set; }

        /// <summary>
        /// Categoria de Factura
        /// </summary>
        public string InvoiceCategory { get; set; }

        /// <summary>
        /// Descripcion de Factura
        /// </summary>
        public string InvoiceTypeText => InvoiceType == "1" ? "CR" : "CO";

        /// <summary>
        /// Direccion del Cliente
        /// </summary>
        public string CustomerAddress { get; set; }

        /// <summary>
        /// Ciudad del Cliente
        /// </summary>
        public string CustomerCity { get; set; }

        /// <summary>
        /// Telefono del Cliente
        /// </summary>
        public string CustomerPhone { get; set; }

        /// <summary>
        /// Fecha
        /// </summary>
        public DateTime Date { get; set; }

        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Precio Bruto del Articulo
        /// </summary>
        public decimal GrossAmount { get; set; }

        /// <summary>
        /// Descuento del Articulo
        /// </summary>
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Impuesto
        /// </summary>
        public decimal TaxPercent { get; set; }

        /// <summary>
        /// Porciento de Descuento
        /// </summary>
        public decimal DiscountPercent { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Saldo disponible
        /// </summary>
        public decimal Balance { get; set; }

        /// <summary>
        /// Termino del Credito
        /// </summary>
        public double Conditions { get; set; }

        /// <summary>
        /// Adelanto a Cuenta
        /// </summary>
        public decimal AdvancePaymentAmount { get; set; }

        /// <summary>
        /// Monto en Cash
        /// </summary>
        public decimal CashAmount { get; set; }

        /// <summary>
        /// Monto en Tarjeta
        /// </summary>
        public decimal CardAmount { get; set; }

        /// <summary>
        /// Monto con Cheque
        /// </summary>
        public decimal ChequeAmount { get; set; }

        /// <summary>
        /// Monto de Devuelta
        /// </summary>
        public decimal PaidBack { get; set; }

        /// <summary>
        /// Gasto uno
        /// </summary>
        public decimal ExpenseOne { get; set; }

        /// <summary>
        /// Gasto dos
        /// </summary>
        public decimal ExpenseTwo { get; set; }

        /// <summary>
        /// ID del Cliente
        /// </summary>
        public string CustomerIdCard { get; set; }

        /// <summary>
        /// Codigo del Grupo
        /// </summary>
        public string GroupCode { get; set; }

        /// <summary>
        /// Monto de Propina
        /// </summary>
        public string Tip { get; set; }

        /// <summary>
        /// Creada Por
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// Secuencia en Tiempo
        /// </summary>
        public string DateAndTime { get; set; }

        /// <summary>
        /// Numero de Tarjeta
        /// </summary>
        public string CardNumber { get; set; }

        /// <summary>
        /// Tipo de Tarjeta
        /// </summary>
        public string CardType { get; set; }

        public string CardBank { get; set; }

        /// <summary>
        /// Numero de Cheque
        /// </summary>
        public string ChequeNumber { get; set; }

        public string Benefit { get; set; }

        public string ChequeBank { get; set; }

        /// <summary>
        /// Rnc del Cliente quien hace la compra
        /// </summary>
        public string CustomerRnc { get; set; }

        /// <summary>
        /// Numero de Comprobante Fiscal incluyendo su Codigo
        /// </summary>
        public string Ncf { get; set; }

        /// <summary>
        /// Tipo de Comprobante Fiscal
        /// </summary>
        public string NcfType { get; set; }

        /// <summary>
        /// Codigo del Tipo de NCF
        /// </summary>
        public string NcfTypeCode { get; set; }

        /// <summary>
        /// Mensaje del Tipo de NCF
        /// </summary>
        public string NcfTypeMessage { get; set; }

        /// <summary>
        /// Codigo del Cajero
        /// </summary>
        public string CashierCode { get; set; }

        /// <summary>
        /// Codigo de Caja
        /// </summary>
        public string CashboxCode { get; set; }

        /// <summary>
        /// Secuencia de Cierre de Caja
        /// </summary>
        public double CashboxBalancingSequence { get; set; }

        /// <summary>
        /// Razon Social del Cliente quien hace la compra
        /// </summary>
        public string SocialReason { get; set; }

        /// <summary>
        /// Codigo de tarjeta de Lealtad
        /// </summary>
        public int LoyaltyCardCode { get; set; }

        /// <summary>
        /// Codigo del Centro de Costo
        /// </summary>
        public string CostCenterCode { get; set; }

        /// <summary>
        /// Codigo del Vendedor 
        /// </summary>
        public string SellerCode { get; set; }

        /// <summary>
        /// Nombre del Vendedor 
        /// </summary>
        public string SellerName { get; set; }

        /// <summary>
        /// Se aplica o no se aplica
        /// </summary>
        public string YesNo { get; set; }

        public string LayawayCode { get; set; }

        public string NoteOne { get; set; }

        public string NoteTwo { get; set; }

        /// <summary>
        /// Codigo del Pedido del Cual Proviene la Factura
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// Codigo del Centro de Costo Del Pedido del Cual Proviene la Factura
        /// </summary>
        public string OrderCostCenterCode { get; set; }

        /// <summary>
        /// Secuencia del Pedido del Cual Proviene la Factura
        /// </summary>
        public int OrderSequence { get; set; }

        /// <summary>
        /// Codigo de la Cotizacion del Cual Proviene la Factura
        /// </summary>
        public string QuotationCode { get; set; }

        /// <summary>
        /// Codigo del Centro de Costo Del Pedido del Cual Proviene la Factura
        /// </summary>
        public string QuotationCostCenterCode { get; set; }

        /// <summary>
        /// Secuencia del Pedido del Cual Proviene la Factura
        /// </summary>
        public int QuotationSequence { get; set; }

        /// <summary>
        /// Bonos de Negocio
        /// </summary>
        public decimal BussinessBonus { get; set; }

        /// <summary>
        /// Monto en Devoluciones
        /// </summary>
        public decimal Return { get; set; }

        /// <summary>
        /// Monto de Bonos
        /// </summary>
        public decimal Bonus { get; set; }

        public decimal Rma { get; set; }

        /// <summary>
        /// Monto de Credito
        /// </summary>
        public decimal Credit { get; set; }

        public decimal Expenses { get; set; }




        /// <summary>
        /// ID
        /// </summary>
        public int InvoiceId { get; set; }

        public string NIF { get; set; }

        /// <summary>
        /// Cantidad de Tickets
        /// </summary>
        public int TicketsCount { get => Tickets == null ? 0 : Tickets.Count; set { } }

        /// <summary>
        /// Monto de Transferencias de Bonos de Negocio
        /// </summary>
        public decimal BussinessBonusAmount { get; set; }

        /// <summary>
        /// Monto en Documentos
        /// </summary>
        public decimal DocumentsAmount { get; set; }

        /// <summary>
        /// Monto Pagado en Efectivo
        /// </summary>
        public decimal PaidWithCashAmount { get; set; }

        /// <summary>
        /// Fecha de Expiracion del Comprobante Fiscal
        /// </summary>
        public DateTime NCFExpirationDate { get; set; }

        /// <summary>
        /// Puntos Acumulados por la tarjeta de descuento antes de realizar esta factura
        /// </summary>
        public int AccumulatedPoints { get; set; }

        /// <summary>
        /// Monto disponible en la tarjeta de descuento antes de realizar esta factura
        /// </summary>
        public decimal AvailableBonus { get; set; }

        public int InvoiceEarnedPoints { get; set; }

        /// <summary>
        /// Cantidad de puntos disponibles antes de realizar esta factura.
        /// </summary>
        public decimal AvailablePoints { get; set; }

        /// <summary>
        /// Destino de la factura
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// Precio
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// Precio por Mayor
        /// </summary> 
        public string Wholesale { get; set; }

        public string Status { get; set; }

        public bool Authorized { get; set; }

        public bool Confirmed { get; set; }

        public string EncfNumber { get; set; }

        public DateTime? EncfExpirationDate { get; set; }

        public string EncfSecurityCode { get; set; }

        public string EncfUrl { get; set; }

        public DateTime? EncfSignDate { get; set; }

        public int EncfModificationTypeId { get; set; }

        public bool IsEncf
        {
            get
            {
                // True only when the number begins with an uppercase "E".
                return !string.IsNullOrEmpty(EncfNumber) && EncfNumber.StartsWith("E");
            }
        }

        public decimal TotalCost { get; set; }

        public int CurrencyId { get; set; }

        public decimal CurrencyRate { get; set; }

        public string CurrencyName { get; set; }

        public Currency Currency { get; set; }

        public decimal BankTransferAmount { get; set; }

        public string BankTransferReference { get; set; }

        public string BankTransferAccount { get; set; }

        /// <summary>
        /// Articulos Agregados por el Cliente
        /// </summary>
        public List<InvoiceDetail> Details { get; set; }

        /// <summary>
        /// Divisas Soportadas
        /// </summary>
        public List<Currency> Currencies { get; set; }

        public List<Tickets> Tickets { get; set; }

        public List<Vouchers> Vouchers { get; set; }


        public void SetLoyaltyCard(LoyaltyCard loyaltyCard)
        {
            // Records the card state as it was before this invoice. The card must not be null.
            LoyaltyCardCode = loyaltyCard.LoyaltyCardId;
            AccumulatedPoints = loyaltyCard.GeneratedPoints;
            AvailableBonus = loyaltyCard.AvailableBonus;
            AvailablePoints = loyaltyCard.Balance;
        }

        public void DeleteLoyaltyCard()
        {
            // Clears the card link and the balances recorded before the sale, but not
            // InvoiceEarnedPoints.
            LoyaltyCardCode = AccumulatedPoints = 0;
            AvailablePoints = AvailableBonus = 0;
        }

        /// <summary>
        /// Builds the printed tax summary. First come all the "ITEMS CON" texts for the classes
        /// that have tax, then all the per-rate amounts, in the order of the list passed in.
        /// Classes with a total of zero or less are left out. The rate is truncated to a whole
        /// number. Details must not be null.
        /// </summary>
        public string GetTaxDetails(List<TaxClassification> taxClassifications)
        {
            StringBuilder details = new StringBuilder();
            StringBuilder amounts = new StringBuilder();

            foreach (TaxClassification taxClassification in taxClassifications)
            {
                // Matches lines by their integer classification against the class id, using
                // Equals.
                decimal taxAmount = Details
                    .Where(x => x.TaxClassification.Equals(taxClassification.ClassificationId))
                    .Sum(x => x.ItemTaxAmount);

                if (taxAmount > 0)
                {
                    details
                        .Append("ITEMS CON [")
                        .Append(taxClassification.Identifier)
                        .Append("] GRAVADOS CON ")
                        .Append((int)taxClassification.Tax)
                        .Append("% DE ITBIS ");


                    amounts
                        .Append("ITBIS ")
                        .Append((int)taxClassification.Tax)
                        .Append("%: ")
                        .Append(taxAmount.ToString("#,0.00"))
                        .Append("  ");
                }

            }

            string taxDetails = details.ToString() + amounts.ToString();

            return taxDetails;
        }

    }
}

namespace Entities.POS
{
    public class InvoiceDetail
    {
        public int InvoiceDetailId { get; set; }

        /// <summary>
        /// Codigo de la Empresa
        /// </summary>
        public string CompanyCode { get; set; }

        public string TransactionCode { get; set; }

        public string InvoiceCode { get; set; }

        public string Reference { get; set; }

        public string BillCode { get; set; }

        public decimal UsCost { get; set; }

        public decimal Rate { get; set; }

        /// <summary>
        /// Precio de Venta
        /// </summary>
        public decimal ItemPrice { get; set; }

        public decimal ItemSalePrice { get; set; }

        public decimal ItemReceived { get; set; }

        public decimal ItemPackingSlip { get; set; }

        public decimal ItemQuantityRma { get; set; }

        public decimal Quantity { get; set; }

        public string ItemName { get; set; }

        public decimal ProductPrice { get; set; }

        public decimal ItemGuarantee { get; set; }

        public decimal ItemCost { get; set; }

        public decimal ItemInterest { get; set; }

        public DateTime Date { get; set; }

        public string ItemMDGuarantee { get; set; }

        public string WarehouseCode { get; set; }

        public string ItemNet { get; set; }

        public string ItemHandlesTaxes { get; set; }

        public string ItemUnit { get; set; }

        public decimal ItemDiscount { get; set; }

        public decimal ItemDeal { get; set; }

        public decimal ItemReduce { get; set; }

        public decimal ItemUsCostNet { get; set; }

        /// <summary>
        /// Puntos de Tarjeta de Lealtad
        /// </summary>
        public int EarnedPoints { get; set; }

        public int DealId { get; set; }

        public string InventoryProductReference { get; set; }

        /// <summary>
        /// Codigo del Centro de Costo
        /// </summary>
        public string CostCenterCode { get; set; }

        /// <summary>
        /// Cantidad de Producto por Paquete
        /// </summary>
        public decimal ProductPackage { get; set; }

        /// <summary>
        /// Descuento al Momento de la Creacion
        /// </summary>
        public decimal ConfiguredDiscount { get; set; }

        /// <summary>
        /// Dsescuento Porciento al Momento de la Creacion
        /// </summary>
        public decimal ConfiguredDiscountPercent { get; set; }

        /// <summary>
        /// ITBIS Configurado
        /// </summary>
        public decimal ItemTaxPercent { get; set; }

        /// <summary>
        /// ITBIS Calculado en Base al Monto
        /// </summary>
        public decimal ItemTaxAmount { get; set; }

        public int UnitId { get; set; }

        public int UnitEcfEquivalentCode { get; set; }

        public int Sequence { get; set; }

        public bool ProductWithDiscount { get; set; }

        public string ItemKit { get; set; }

        public string KitName { get; set; }

        public int ComboQuantity { get; set; }

        public int TaxClassification { get; set; }

        public int BonificationCode { get; set; }

        public string TaxIdentifier { get; set; }

        public int BonificationItemDetailId { get; set; }

        public decimal AverageCost { get; set; }

        public decimal LastCost { get; set; }

        public decimal Price { get; set; }

        public string ProductSerial { get; set; }

        public bool ControlSerials { get; set; }

        public bool EbtEligible { get; set; }

        public bool WicEligible { get; set; }

        /// <summary>
        /// Throws when Reference is null. The comparison is exact after trimming.
        /// </summary>
        public bool IsGiftCard { get => Reference.Trim().Equals("GIFTCARD"); }

        /// <summary>
        /// List<GiftCard> en formato JSON
        /// </summary>
        [JsonProperty("giftcards")]
        public string GiftcardsRaw { get; set; }

        /// <summary>
        /// Excluded from JSON, because the raw string under "giftcards" carries the same data.
        /// Every get deserializes a fresh list, so changes made to the returned list are lost. When
        /// the raw string is blank, an empty list is returned instead of null.
        /// </summary>
        [JsonIgnore]
        public List<GiftCard> Giftcards
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(GiftcardsRaw))
                {
                    return JsonConvert.DeserializeObject<List<GiftCard>>(GiftcardsRaw);
                }

                return new List<GiftCard>();
            }
        }
    }
}

namespace Entities.POS
{
    public class InvoiceDetailSequence
    {
        public long currval { get; set; }
    }

}


namespace Entities.POS
{
    public class InvoiceDetailTemporary
    {
        public InvoiceDetailTemporary()
        {
        }

        /// <summary>
        /// Builds a new working line from a product. Discounts and deals start at zero, and
        /// Recalculate is not called, so the amount totals stay at zero until it runs. Reference,
        /// Name and Unit on the product must not be null.
        /// </summary>
        public InvoiceDetailTemporary(Product product)
        {
            Reference = product.Reference.Trim();
            Name = product.Name.Trim();
            Reduce = product.Factor;
            Deal = 0;
            Tax = product.Tax;
            HandleTaxes = product.Tax.Equals("N") ? "E" : string.Empty;
            DiscountPercent = 0;
            DiscountAmount = 0;
            Net = product.Net;
            Unit = product.Unit.Trim();
            ProductDiscountPercent = 0;
            UnitId = product.UnitId;
            Kit = string.Empty;
            ComboQuantity = 0;
            KitName = string.Empty;
            Fractionated = product.Fractionated;
            Weighty = product.Weighty;
            BonificationCode = product.BonificationCode;
            Format = product.Format;
            TaxClassification = product.ClassificationTax;
            TaxIdentifier = product.TaxIdentifier;
            AverageCost = product.AverageCost;
            LastCost = product.LastCost;
            Price = product.Price;
            EbtEligible = product.EbtEligible;
            WicEligible = product.WicEligible;
        }

        /// <summary>
        /// Builds a working line from a stored invoice line and recalculates it. This overwrites
        /// the stored ItemDiscount and ItemTaxAmount with values worked out from the configured
        /// discount percent and tax percent.
        /// </summary>
        public InvoiceDetailTemporary(InvoiceDetail invoiceDetail)
        {
            CompanyCode = invoiceDetail.CompanyCode;
            InvoiceCode = invoiceDetail.InvoiceCode;
            Reference = invoiceDetail.Reference;
            ListPrice = invoiceDetail.ItemSalePrice;
            OriginalListPrice = invoiceDetail.ProductPrice;
            Quantity = invoiceDetail.Quantity;
            Name = invoiceDetail.ItemName;
            Date = invoiceDetail.Date;
            WarehouseCode = invoiceDetail.WarehouseCode;
            Net = invoiceDetail.ItemNet;
            HandleTaxes = invoiceDetail.ItemHandlesTaxes;
            Unit = invoiceDetail.ItemUnit;
            UnitId = invoiceDetail.UnitId;
            UnitEcfEquivalentCode = invoiceDetail.UnitEcfEquivalentCode;
            DiscountAmount = invoiceDetail.ItemDiscount;
            Deal = invoiceDetail.ItemDeal;
            Reduce = invoiceDetail.ItemReduce;
            EarnedPoints = invoiceDetail.EarnedPoints;
            DealId = invoiceDetail.DealId;
            DiscountPercent = invoiceDetail.ConfiguredDiscountPercent;
            TaxPercent = invoiceDetail.ItemTaxPercent;
            DiscountApplied = invoiceDetail.ProductWithDiscount;
            Kit = invoiceDetail.ItemKit;
            KitName = invoiceDetail.KitName;
            ComboQuantity = invoiceDetail.ComboQuantity;
            GrossPrice = invoiceDetail.ItemPrice;
            TaxAmount = invoiceDetail.ItemTaxAmount;
            TaxIdentifier = invoiceDetail.TaxIdentifier;
            TaxClassification = invoiceDetail.TaxClassification;
            Tax = invoiceDetail.ItemHandlesTaxes;
            BonificationCode = invoiceDetail.BonificationCode;
            BonificationId = invoiceDetail.DealId;
            BonificationItemDetailId = invoiceDetail.BonificationItemDetailId;
            InvoiceDetailId = invoiceDetail.InvoiceDetailId;
            AverageCost = invoiceDetail.AverageCost;
            LastCost = invoiceDetail.LastCost;
            Price = invoiceDetail.Price;
            ItemCost = invoiceDetail.ItemCost;
            BonificationProductReference = string.Empty;
            ProductSerial = invoiceDetail.ProductSerial;
            ControlSerials = invoiceDetail.ControlSerials;
            ItemReceived = invoiceDetail.ItemReceived;
            Selected = false;
            Status = string.Empty;
            // Deserializes the gift cards from the stored JSON text.
            GiftCards = invoiceDetail.Giftcards;
            EbtEligible = invoiceDetail.EbtEligible;
            WicEligible = invoiceDetail.WicEligible;
            Recalculate();
        }

        /// <summary>
        /// Builds a working line from a layaway line in the same way as from an invoice line. Gift
        /// cards are not copied, so GiftCards stays null.
        /// </summary>
        public InvoiceDetailTemporary(LayawayDetail layawayDetail)
        {
            CompanyCode = layawayDetail.CompanyCode;
            InvoiceCode = layawayDetail.LayawayCode;
            Reference = layawayDetail.Reference;
            ListPrice = layawayDetail.ListPrice;
            OriginalListPrice = layawayDetail.ProductPrice;
            Quantity = layawayDetail.Quantity;
            Name = layawayDetail.Name;
            Date = layawayDetail.Date;
            WarehouseCode = layawayDetail.WarehouseCode;
            Net = layawayDetail.ItemNet;
            HandleTaxes = layawayDetail.ItemHandlesTaxes;
            Unit = layawayDetail.ItemUnit;
            UnitId = layawayDetail.UnitId;
            UnitEcfEquivalentCode = layawayDetail.UnitEcfEquivalentCode;
            DiscountAmount = layawayDetail.ItemDiscount;
            Deal = layawayDetail.ItemDeal;
            Reduce = layawayDetail.ItemReduce;
            EarnedPoints = layawayDetail.EarnedPoints;
            DealId = layawayDetail.DealId;
            DiscountPercent = layawayDetail.ConfiguredDiscountPercent;
            TaxPercent = layawayDetail.ItemTaxPercent;
            DiscountApplied = layawayDetail.ProductWithDiscount;
            Kit = layawayDetail.ItemKit;
            KitName = layawayDetail.KitName;
            ComboQuantity = layawayDetail.ComboQuantity;
            GrossPrice = layawayDetail.ItemPrice;
            TaxAmount = layawayDetail.TaxAmount;
            TaxIdentifier = layawayDetail.TaxIdentifier;
            TaxClassification = layawayDetail.TaxClassification;
            Tax = layawayDetail.ItemHandlesTaxes;
            BonificationCode = layawayDetail.BonificationCode;
            BonificationId = layawayDetail.DealId;
            BonificationItemDetailId = layawayDetail.BonificationItemDetailId;
            InvoiceDetailId = layawayDetail.DetailId;
            AverageCost = layawayDetail.AverageCost;
            LastCost = layawayDetail.LastCost;
            Price = layawayDetail.Price;
            ItemCost = layawayDetail.ItemCost;
            BonificationProductReference = string.Empty;
            ProductSerial = layawayDetail.ProductSerial;
            ControlSerials = layawayDetail.ControlSerials;
            ItemReceived = layawayDetail.ItemReceived;
            Selected = false;
            Status = string.Empty;
            EbtEligible = layawayDetail.EbtEligible;
            WicEligible = layawayDetail.WicEligible;
            Recalculate();
        }


        /// <summary>
        /// Codigo de la Empresa
        /// </summary>
        public string CompanyCode { get; set; }

        /// <summary>
        /// Codigo de la Factura
        /// </summary>
        public string InvoiceCode { get; set; }

        /// <summary>
        /// Codigo de la Factura en Espera
        /// </summary>
        public string InvoiceOnHoldCode { get; set; }

        /// <summary>
        /// Codigo del Producto
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Descripcion del Producto
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Cantidad de Producto
        /// </summary>
        public decimal Quantity { get; set; }

        public decimal Reduce { get; set; }

        public decimal Deal { get; set; }

        /// <summary>
        /// Precio Original del Producto
        /// </summary>
        public decimal GrossPrice { get; set; }

        /// <summary>
        /// Fecha
        /// </summary>
        public DateTime Date { get; set; }

        private string handleTaxes;

        /// <summary>
        /// Se Maneja ITBIS o No se Maneja ITBIS
        /// </summary>
        public string Tax
        {
            get; set;
        }

        public string HandleTaxes
        {
            // Derived from Tax when it is set, otherwise from the stored value. "N" maps to "E"
            // and everything else to empty. The value passed to the setter is never returned as
            // is. A null Tax together with a null stored value gives empty.
            get => Tax == null ? ("N".Equals(handleTaxes) ? "E" : string.Empty) : (Tax.Equals("N") ? "E" : string.Empty);
            set => handleTaxes = value;
        }

        /// <summary>
        /// Codigo del Almacen
        /// </summary>
        public string WarehouseCode { get; set; }

        /// <summary>
        /// Se Maneja Net o No se Maneja Net
        /// </summary>
        public string Net { get; set; }

        public string Unit { get; set; }


        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Precio Bruto del Articulo
        /// </summary>
        public decimal GrossAmount { get; set; }

        /// <summary>
        /// Descuento del Articulo
        /// </summary>
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// Descuento porciento
        /// </summary>
        public decimal DiscountPercent { get; set; }

        /// <summary>
        /// Impuesto
        /// </summary>
        public decimal TaxPercent { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Precio Final del Articulo
        /// </summary>
        public decimal ListPrice { get; set; }

        public double CashboxBalancingSequence { get; set; }

        public decimal DetailId { get; set; }

        public bool Fractionated { get; set; }

        public int Weighty { get; set; }

        public decimal RecordNumber { get; set; }

        public decimal OriginalListPrice { get; set; }

        public decimal OriginalGrossPrice { get; set; }

        public decimal ProductDiscountPercent { get; set; }

        public bool AllowModify { get; set; }

        public int AllowPrint { get; set; }

        public bool DiscountApplied { get; set; }

        /// <summary>
        /// Indicate the amount of points earned
        /// </summary>
        public int EarnedPoints { get; set; }

        public string Classification { get; set; }

        public string Subclassification { get; set; }

        /// <summary>
        /// Indicates if the item won't generate points
        /// </summary>
        public bool NotGeneratePoints { get; set; }

        /// <summary>
        /// Indicates if the item will be exonerated
        /// </summary>
        public bool Exonerated { get; set; }

        /// <summary>
        /// Indicates if the item is authorized
        /// </summary>
        public bool Authorized { get; set; }

        public int DealId { get; set; }

        public int BonificationId { get; set; }

        /// <summary>
        /// Offer Id (FK of the O_TYPE Table).
        /// </summary>
        public int OfferType { get; set; }

        public int BonificationCode { get; set; }

        /// <summary>
        /// Shows the Header Quantity separately
        /// </summary>
        public decimal HeaderQuantity { get; set; }

        /// <summary>
        /// Offer Type (ENC OR DET)
        /// </summary>
        public string ItemOfferType { get; set; }

        public string BonificationProductReference { get; set; }

        public int UnitId { get; set; }

        public int UnitEcfEquivalentCode { get; set; }

        public int ComboQuantity { get; set; }

        public string Kit { get; set; }

        public string KitName { get; set; }

        public int Format { get; set; }

        public decimal PriceInBonification { get; set; }

        public string BrandName { get; set; }

        public string Use { get; set; }

        public string ProductCode { get; set; }

        public string ClassificationCode { get; set; }

        public int BonificationItemDetailId { get; set; }

        public int InvoiceDetailId { get; set; }

        public decimal AverageCost { get; set; }

        public decimal LastCost { get; set; }

        public decimal ItemCost { get; set; }

        public decimal Price { get; set; }

        private string unitName;

        public string UnitName
        {
            get
            {
                // Falls back to Unit when no unit name is set or the set name is empty.
                return unitName != null && unitName.Length > 0 ? unitName : Unit;
            }
            set => unitName = value;
        }

        public int TaxClassification { get; set; }

        private string taxIdentifier;

        public string TaxIdentifier
        {
            // Items with tax handling "E" report "E" as their identifier, and the stored
            // identifier is ignored.
            get => HandleTaxes.Equals("E") ? HandleTaxes : taxIdentifier;
            set => taxIdentifier = value;
        }

        public decimal Invoiced { get; set; }

        public decimal ItemReceived { get; set; }

        public string ReturnWarehouseCode { get; set; }

        public decimal LateFee { get; set; }

        public decimal LateFeePercent { get; set; }

        public decimal ReturnCoveragePercent { get; set; }

        public string ProductSerial { get; set; }

        public bool ControlSerials { get; set; }

        public List<ItemPayment> Payments { get; set; } = new List<ItemPayment>();

        public bool Selected { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Lleva datos de los giftCards comprados/devueltos
        /// </summary>
        public List<GiftCard> GiftCards { get; set; }

        /// <summary>
        /// Reference must not be null. The comparison is case-sensitive and ignores surrounding
        /// whitespace.
        /// </summary>
        public bool IsGiftCard { get => Reference.Trim().Equals("GIFTCARD"); }

        public int GiftCardQuantity { get => GiftCards == null ? 0 : GiftCards.Count; }

        /// <summary>
        /// EBT Eligible
        /// </summary>
        public bool EbtEligible { get; set; }

        /// <summary>
        /// WIC Eligible
        /// </summary>
        public bool WicEligible { get; set; }

        /// <summary>
        /// Uses ListPrice as it is. Recalculate does not keep ListPrice up to date except for
        /// untaxed items or when converting currency.
        /// </summary>
        public decimal Subtotal { get => Quantity * ListPrice; }

        /// <summary>
        /// Recomputes the line totals from GrossPrice, Quantity, DiscountPercent and TaxPercent.
        /// When both currencies are given, GrossPrice and ListPrice are converted first and stay
        /// converted, so calling it twice with the same pair converts twice. Example: GrossPrice
        /// 100, origin rate 1, destination rate 50 gives 2.
        /// </summary>
        public void Recalculate(Currency originCurrency = null, Currency destinationCurrency = null)
        {
            if (originCurrency != null && destinationCurrency != null)
            {
                // Multiplies by the origin rate and then divides by the destination rate. A
                // destination rate of zero throws DivideByZeroException.
                GrossPrice = (GrossPrice * originCurrency.Rate) / destinationCurrency.Rate;
                ListPrice = (ListPrice * originCurrency.Rate) / destinationCurrency.Rate;
            }

            GrossAmount = GrossPrice * Quantity;
            // This is the discount per unit, taken from the gross price and not from the list
            // price. Example: GrossPrice 200 and DiscountPercent 10 give 20 per unit.
            decimal discount = string.IsNullOrEmpty(Net) || (!Net.Equals("N")) ? GrossPrice * (DiscountPercent / 100m) : 0;
            // A discount is applied unless Net is exactly "N". A null or empty Net still gets the
            // discount. With Net "N" the line keeps no discount amount, and the tax base below
            // is not reduced.
            DiscountAmount = string.IsNullOrEmpty(Net) || (!Net.Equals("N")) ? discount * Quantity : 0;
            DiscountApplied = DiscountAmount > 0;
            decimal taxAmount = 0;
            // A Tax of "N" marks an item without sales tax. For such an item the list price is
            // reset to the gross price and the configured percent is cleared, so it does not come
            // back on a later recalculation.
            if (Tax != null && Tax.Equals("N"))
            {
                taxAmount = 0;
                TaxAmount = 0;
                ListPrice = GrossPrice;
                TaxPercent = 0;
            }
            else
            {
                // Tax is charged on the discounted unit price and then scaled by quantity.
                // Example: (200 - 20) × 18% = 32.40 per unit, so 64.80 for 2 units.
                taxAmount = (GrossPrice - discount) * (TaxPercent / 100m);
                TaxAmount = taxAmount * Quantity;
            }
            // Exoneration zeroes only TaxAmount. TaxPercent and ListPrice are kept, so the line
            // returns to being taxed once Exonerated is cleared.
            if (Exonerated)
                TaxAmount = 0;
            // Example: GrossAmount 400 - DiscountAmount 40 + TaxAmount 64.80 = 424.80.
            Amount = GrossAmount - DiscountAmount + TaxAmount;
        }

        /// <summary>
        /// Converts a sale price to the other side of tax. With taxIsIncluded equal to 1 it removes
        /// the tax from the price; any other value adds the tax on. Items with Tax "N" return the
        /// price unchanged. Example at 18%: 118 included gives 100, and 100 not included gives 118.
        /// </summary>
        public decimal GetGrossPrice(decimal salePrice, int taxIsIncluded)
        {
            decimal price;

            if (Tax != null && Tax.Equals("N"))
            {
                price = salePrice;
            }
            else
            {
                if (taxIsIncluded == 1)
                {
                    price = salePrice / ((TaxPercent / 100m) + 1);
                }
                else
                {
                    price = salePrice * ((TaxPercent / 100m) + 1);
                }
            }

            return price;
        }

        public string ApplicablePrograms
        {
            get
            {
                if (EbtEligible && WicEligible)
                    return "EBT|WIC";

                if (EbtEligible)
                    return "EBT";

                if (WicEligible)
                    return "WIC";

                return "";
            }
        }

        /// <summary>
        /// This is the part of GrossAmount not yet covered by payments. A tax-exempt payment counts
        /// in full, and any other payment counts without its TaxAmount. The result is clamped at
        /// zero, so overpayment never turns negative. Example: GrossAmount 400 with one payment of
        /// 118 carrying 18 tax gives 300.
        /// </summary>
        public decimal GetPendingGrossAmount()
        {
            decimal itemPaymentAmounts = 0;

            if (Payments != null && Payments.Count > 0)
            {

                foreach (ItemPayment payment in Payments)
                {
                    if (payment.ExemptTax)
                    {
                        itemPaymentAmounts += payment.Amount;
                    }
                    else
                    {
                        decimal amount = payment.Amount - payment.TaxAmount;
                        itemPaymentAmounts += amount;
                    }
                }
            }

            decimal pendingGrossAmount = GrossAmount - itemPaymentAmounts;
            // Math.Max is given an int 0 and a decimal, and the overload that takes decimals is
            // used.
            return Math.Max(0, pendingGrossAmount);
        }

        /// <summary>
        /// Calcula el monto de ITBIS pendiente, basado en el monto bruto pendiente asignado en payments
        /// para evitar cálculos erróneos después de procesar descuentos.
        /// </summary>
        public decimal GetPendingTaxAmount()
        {
            if (Tax != null && Tax.Equals("N"))
                return 0;

            if (Exonerated)
                return 0;

            decimal totalPaymentItbis = 0;

            if (Payments != null && Payments.Count > 0)
            {
                foreach (var payment in Payments)
                {
                    totalPaymentItbis += payment.TaxAmount;
                }
            }

            decimal pendingGross = GetPendingGrossAmount();

            // If nothing gross is left and a tax-exempt payment exists, no tax is reported as
            // pending. If no such payment exists, the calculation below runs and gives zero
            // anyway, because the base is zero.
            if (pendingGross <= 0)
            {
                // Si ya no queda monto bruto pendiente, y los payments ya cubren el taxAmount, 
                // devolver 0 para que el ITBIS se incluya en el ItemPayment.
                if (Payments != null && Payments.Any(p => p.ExemptTax))
                    return 0;
            }

            decimal discountedPendingGross = 0;

            // Uses the same Net rule as Recalculate. The GrossAmount check keeps the ratio from
            // dividing by zero.
            if (GrossAmount > 0 && (string.IsNullOrEmpty(Net) || !Net.Equals("N")))
            {
                // Proporción del monto bruto pendiente que sigue teniendo el descuento original
                decimal discountRatio = DiscountAmount / GrossAmount;
                discountedPendingGross = pendingGross * discountRatio;

            }

            decimal baseToTax = pendingGross - discountedPendingGross;

            // Impuesto generado de la parte NO descontada
            decimal calculatedTax = baseToTax * (TaxPercent / 100m);

            // Impuesto restante por pagar en este item
            decimal remainingItbis = TaxAmount - totalPaymentItbis;

            // Si bien matemáticamente Tax Base - Descuento = Monto del Precio Líquido, 
            // asegurarnos de que nunca excedemos el remaining tax de la línea ni cobramos impuesto sobre descuento.
            return Math.Max(0, Math.Min(calculatedTax, remainingItbis));
        }

        /// <summary>
        /// This is the amount still owed for the line: pending gross minus its share of the
        /// discount plus pending tax. Example: 300 - 30 + 48.60 = 318.60. Call Recalculate first so
        /// that GrossAmount, DiscountAmount and TaxAmount are up to date.
        /// </summary>
        public decimal GetPendingAmount()
        {
            decimal pendingGross = GetPendingGrossAmount();
            decimal pendingTax = GetPendingTaxAmount();

            decimal discountOfPendingGross = 0;

            if (GrossAmount > 0 && (string.IsNullOrEmpty(Net) || !Net.Equals("N")))
            {
                decimal discountRatio = DiscountAmount / GrossAmount;
                discountOfPendingGross = pendingGross * discountRatio;
            }

            return pendingGross - discountOfPendingGross + pendingTax;
        }

        /// <summary>
        /// Retorna el total asignado en los pagos del detalle
        /// </summary>
        public decimal GetTotalPayments()
        {
            if (Payments == null || Payments.Count == 0)
                return 0;

            return Payments.Sum(p => p.Amount);
        }

    }
}
