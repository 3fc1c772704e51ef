/*
 * Models an invoice as plain properties with lists of items, payments and discounts, plus a
 * reference to a modified document. A ValidateNcf record sits alongside it. The read-only getters
 * derive the cost center, the invoice code and the return status from other fields.
 */
using System;
using System.Collections.Generic;

namespace MiroVia;
public class Invoice
{
		public string ecf { get; set; }
		public string ecfType { get; set; }
		public string incomeType { get; set; }
		public string sequenceExpDate { get; set; }
		public string paymentCondition { get; set; }
		public string sellerCode { get; set; }
		public string invoiceNumber { get; set; }
		/// <summary>
		/// Reads the first four characters of invoiceNumber. A null number gives null, but a
		/// shorter string throws ArgumentOutOfRangeException.
		/// </summary>
		public string costCenterCode => invoiceNumber?.Substring(0, 4);
		/// <summary>
		/// Takes ten characters starting at index 4, so invoiceNumber needs at least 14 characters.
		/// For example, "ABCD0000012345" gives cost center "ABCD" and code "0000012345".
		/// </summary>
		public string invoiceCode => invoiceNumber?.Substring(4, 10);
		public string issueDate { get; set; }
		public string paymentDeadline { get; set; }
		public string buyerRnc { get; set; }
		public string passport { get; set; }
		public string buyerBusinessName { get; set; }
		public decimal totalTaxedAmount { get; set; }
		public decimal totalItbis1 { get; set; }
		public decimal totalItbis2 { get; set; }
		public decimal totalItbis3 { get; set; }
		public decimal totalExemptAmount { get; set; }
		/// <summary>
		/// The itbisRate fields are whole integers, while the matching totals are decimals.
		/// </summary>
		public int itbisRate1 { get; set; }
		public int itbisRate2 { get; set; }
		public int itbisRate3 { get; set; }
		public decimal totalItbisAmount { get; set; }
		public decimal totalItbisRate1 { get; set; }
		public decimal totalItbisRate2 { get; set; }
		public decimal totalItbisRate3 { get; set; }
		public decimal invoiceTotalAmount { get; set; }
		public decimal totalDueAmount { get; set; }
		public decimal discountAmount { get; set; }
		public int creditNoteInd { get; set; }
		public int taxedAmountInd { get; set; }
		/// <summary>
		/// True only when ecfType is exactly the string "34", with no trimming or numeric parsing.
		/// </summary>
		public bool isInvoiceReturn => ecfType == "34";
		public string invoiceReturnCode { get; set; }
		public Modified modified { get; set; }

		public List<Item> items { get; set; }
		public List<Payment> payments { get; set; }
		public List<InvoiceDiscount> invoiceDiscounts { get; set; }
}

public class Item
{
	public bool isService { get; set; }
	public string itemDescription { get; set; }
	public decimal itemQuantity { get; set; }
	public int unitMeasure { get; set; }
	public decimal unitPrice { get; set; }
	public decimal itemUnitPrice { get; set; }
	public decimal itemAmount { get; set; }
	public int taxCategory { get; set; }
	public decimal itbis { get; set; }
	public decimal discountAmount { get; set; }
	/// <summary>
	/// Per-item discounts use the Discount shape, whose taxCategory is a string, while
	/// InvoiceDiscount.taxCategory is an int.
	/// </summary>
	public List<Discount> discounts { get; set; }
}


public class Payment
{
	public int type { get; set; }
	public decimal amount { get; set; }
}

public class Discount
{
	public string valueType { get; set; }
	public decimal amount { get; set; }
	public decimal percentage { get; set; }
	public bool isPercentage { get; set; }
	public bool isRecharge { get; set; }
	public string taxCategory { get; set; }
}

public class InvoiceDiscount
{
	public string adjustmentType { get; set; }
	public string valueType { get; set; }
	public decimal amount { get; set; }
	public decimal percentage { get; set; }
	public int taxCategory { get; set; }
}

/// <summary>
/// Points to the document being modified through its ecf, emission date, code and reason text.
/// </summary>
public class Modified
{
	public string reason { get; set; }
	public int modifiedCode { get; set; }
	public string emissionDate { get; set; }
	public string ecf { get; set; }
}
/// <summary>
/// Pairs an Ncf with transaction, document and cost center codes, plus a message and a date. It has
/// no link to Invoice properties.
/// </summary>
public class ValidateNcf
{
	public string Ncf { get; set; }
	public string TransactionCode { get; set; }
	public string DocumentCode { get; set; }
	public string CostCenterCode { get; set; }
	public string Message { get; set; }
	public DateTime Date { get; set; }
}
