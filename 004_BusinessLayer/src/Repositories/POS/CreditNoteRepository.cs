/*
 * Creates a credit note for the return held in the shared AppRepository.returnInProcess, and
 * offers thin lookups of credit note types, headers and ids. Generate drives the whole flow. It
 * reserves a document code through GetSequence and uses GetHeader to check that no header already
 * carries that code. It then loads the customer, fills and inserts the header, reads back its
 * DocumentId, and inserts each detail before updating receivable invoices, the customer balance
 * and the audit trail. Any failing step has its error copied into the returned response, and the
 * flow stops there.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
	public class CreditNoteRepository : AppRepository
	{
		/// <summary>
		/// Types are read under the current company's catalog code, so AppRepository.company must
		/// be set first.
		/// </summary>
		public async static Task<Response<CreditNoteType>> GetTypes()
		{
			Response<CreditNoteType> types = await new CreditNoteModel().GetTypes(AppRepository.company.CompanyCatalogCode);
			return types;
		}

		/// <summary>
		/// Looks up a stored credit note by its company, cost center and document code. Generate
		/// calls it after the header insert to learn the DocumentId.
		/// </summary>
		public async static Task<Response<Entities.POS.CreditNote>> GetCreditNoteId(string companyCode, string costCenterCode, string creditNoteCode)
		{
			Response<Entities.POS.CreditNote> response = await new CreditNoteModel().GetCreditNoteId(companyCode, costCenterCode, creditNoteCode);
			return response;
		}

		/// <summary>
		/// Before the call, returnInProcess must hold the customer code, amount, return code, NCF
		/// and a CreditNote with its details. On success the returned response has no
		/// ReturnedObject set; the results land in returnInProcess.CreditNote.
		/// </summary>
		public async static Task<Response<Entities.POS.CreditNote>> Generate()
		{
			Response<Entities.POS.CreditNote> response = new Response<Entities.POS.CreditNote>();
			bool generatedSequence = false;
			// Up to three codes are tried. Each GetSequence call advances the stored sequence, so
			// a code already in use is skipped, not reused.
			int sequenceCounter = 3;
			Response<AccountsReceivableSequence> responseSequence = new Response<AccountsReceivableSequence>();
			while (!generatedSequence && sequenceCounter > 0)
			{
				responseSequence = await GetSequence();
				if (responseSequence.Error || responseSequence.ReturnedObject == null)
				{
					response.Error = responseSequence.Error;
					response.MessageType = responseSequence.MessageType;
					response.ResponseError = responseSequence.ResponseError;
					return response;
				}
				Response<Entities.POS.CreditNote> creditNote = await GetHeader(responseSequence.ReturnedObject);
				if (creditNote.Error)
				{
					response.Error = creditNote.Error;
					response.MessageType = creditNote.MessageType;
					response.ResponseError = creditNote.ResponseError;
					return response;
				}
				// A header found for the code is a collision, so the loop tries the next code.
				// After the third collision it stops with a warning that names the last code.
				if (creditNote.ReturnedObject != null)
				{
					sequenceCounter--;
					if (sequenceCounter == 0)
					{
						response.Error = true;
						response.MessageType = MessageType.Warning;
						response.ResponseError.Message = "Ya existe un documento con el código generado [" + responseSequence.ReturnedObject.DocumentCode + "]. Por favor, verifique la secuencia de documentos en Cuentas por Cobrar.";
						return response;
					}
				}
				else
				{
					generatedSequence = true;
				}
			}
			if (response.Error)
			{
				return response;
			}
			// The customer is read by the return's customer code. A missing customer is reported
			// as a warning response, not an exception.
			Response<Customer> customer = await CustomerRepository.Get(AppRepository.returnInProcess.CustomerCode);
			if (customer.Error)
			{
				response.Error = customer.Error;
				response.MessageType = customer.MessageType;
				response.ResponseError = customer.ResponseError;
				return response;
			}
			if (customer.ReturnedObject == null)
			{
				response.Error = true;
				response.MessageType = MessageType.Warning;
				response.ResponseError.Message = "El cliente relacionado a este documento no existe: " + AppRepository.returnInProcess.CustomerCode + ". Por favor, verifique.";
				return response;
			}
			AppRepository.returnInProcess.CreditNoteCode = responseSequence.ReturnedObject.DocumentCode;
			AppRepository.returnInProcess.CreditNote.DocumentCode = responseSequence.ReturnedObject.DocumentCode;
			AppRepository.returnInProcess.CreditNote.CustomerCode = customer.ReturnedObject.CustomerCode;
			AppRepository.returnInProcess.CreditNote.CustomerName = customer.ReturnedObject.Name;
			AppRepository.returnInProcess.CreditNote.CustomerAddress = customer.ReturnedObject.Address;
			AppRepository.returnInProcess.CreditNote.CustomerPhones = customer.ReturnedObject.Phones;
			// The balance stored on the note is the customer's balance after the return: a balance
			// of 500 and a return amount of 120 give 380.
			AppRepository.returnInProcess.CreditNote.CustomerBalance = customer.ReturnedObject.Balance - AppRepository.returnInProcess.Amount;
			AppRepository.returnInProcess.CreditNote.Note2 = "NOTA DE CRED. P/DEVOL. # " + AppRepository.returnInProcess.ReturnCode;
			AppRepository.returnInProcess.CreditNote.NCF = AppRepository.returnInProcess.NCF;
			Response<Entities.POS.CreditNote> creditNoteHeaderResponse = await new CreditNoteModel().Insert(AppRepository.returnInProcess.CreditNote);
			if (creditNoteHeaderResponse.Error)
			{
				response.Error = creditNoteHeaderResponse.Error;
				response.MessageType = creditNoteHeaderResponse.MessageType;
				response.ResponseError = creditNoteHeaderResponse.ResponseError;
				return response;
			}
			// If this lookup finds nothing, DocumentId keeps whatever value the note already had.
			Response<Entities.POS.CreditNote> creditNoteIdResponse = await GetCreditNoteId(AppRepository.returnInProcess.CreditNote.CompanyCode, AppRepository.returnInProcess.CreditNote.CostCenterCode, AppRepository.returnInProcess.CreditNote.DocumentCode);
			if (creditNoteIdResponse.Error)
			{
				response.Error = creditNoteIdResponse.Error;
				response.MessageType = creditNoteIdResponse.MessageType;
				response.ResponseError = creditNoteIdResponse.ResponseError;
				return response;
			}
			if (creditNoteIdResponse.ReturnedObject != null)
			{
				AppRepository.returnInProcess.CreditNote.DocumentId = creditNoteIdResponse.ReturnedObject.DocumentId;
			}
			// Every detail gets the header's keys and date before any detail is inserted, so each
			// detail row is written under the new document code.
			foreach (CreditNoteDetail creditNoteDetail2 in AppRepository.returnInProcess.CreditNote.Details)
			{
				creditNoteDetail2.CompanyCode = AppRepository.returnInProcess.CreditNote.CompanyCode;
				creditNoteDetail2.TransactionCode = AppRepository.returnInProcess.CreditNote.TransactionCode;
				creditNoteDetail2.DocumentCode = AppRepository.returnInProcess.CreditNote.DocumentCode;
				creditNoteDetail2.CostCenterCode = AppRepository.returnInProcess.CreditNote.CostCenterCode;
				creditNoteDetail2.DocumentDate = AppRepository.returnInProcess.CreditNote.DocumentDate;
			}
			foreach (CreditNoteDetail creditNoteDetail in AppRepository.returnInProcess.CreditNote.Details)
			{
				Response<CreditNoteDetail> creditNoteDetailResponse = await new CreditNoteModel().InsertDetail(creditNoteDetail);
				if (creditNoteDetailResponse.Error)
				{
					response.Error = creditNoteDetailResponse.Error;
					response.MessageType = creditNoteDetailResponse.MessageType;
					response.ResponseError = creditNoteDetailResponse.ResponseError;
					return response;
				}
			}
			// Receivable invoices are updated per detail only after all details are stored. The
			// first failure stops the loop.
			foreach (CreditNoteDetail item in AppRepository.returnInProcess.CreditNote.Details)
			{
				Response<CreditNoteDetail> updateDetailReceivableInvoiceResponse = await new ReceivableInvoiceModel().Update(item);
				if (updateDetailReceivableInvoiceResponse.Error)
				{
					response.Error = updateDetailReceivableInvoiceResponse.Error;
					response.ResponseError = updateDetailReceivableInvoiceResponse.ResponseError;
					return response;
				}
			}
			// The whole credit note is passed to the UpdateCustomerBalance overload that takes
			// one.
			Response<Customer> customerBalanceResponse = await CustomerRepository.UpdateCustomerBalance(AppRepository.returnInProcess.CreditNote);
			if (customerBalanceResponse.Error)
			{
				response.Error = customerBalanceResponse.Error;
				response.MessageType = customerBalanceResponse.MessageType;
				response.ResponseError = customerBalanceResponse.ResponseError;
				return response;
			}
			// One audit record is written per detail, with the header passed alongside.
			foreach (CreditNoteDetail detail in AppRepository.returnInProcess.CreditNote.Details)
			{
				Response<UserAudit> userAuditResponse = await UserAuditRepository.InsertCreditNoteAudit(AppRepository.returnInProcess.CreditNote, detail);
				if (userAuditResponse.Error)
				{
					response.Error = userAuditResponse.Error;
					response.MessageType = userAuditResponse.MessageType;
					response.ResponseError = userAuditResponse.ResponseError;
					return response;
				}
			}
			return response;
		}

		/// <summary>
		/// Reads the sequence row for the current company catalog and cost center and writes back
		/// Sequence + 1. It builds DocumentCode from the value read, so the stored row already
		/// points at the next number. Example: catalog code "AB01" and Sequence 57 give "01" plus
		/// "00000057", that is "0100000057".
		/// </summary>
		public async static Task<Response<AccountsReceivableSequence>> GetSequence()
		{
			Response<AccountsReceivableSequence> response = new Response<AccountsReceivableSequence>();
			try
			{
				response = await new CreditNoteModel().GetSequence(AppRepository.company.CompanyCatalogCode, AppRepository.costCenter.CostCenterCode);
				if (response.Error)
				{
					return response;
				}
				if (response.ReturnedObject != null)
				{
					Response<AccountsReceivableSequence> responseUpdate = await new CreditNoteModel().UpdateSequence(response.ReturnedObject.Sequence + 1.0, AppRepository.company.CompanyCatalogCode, AppRepository.costCenter.CostCenterCode);
					if (responseUpdate.Error)
					{
						response.Error = responseUpdate.Error;
						response.MessageType = responseUpdate.MessageType;
						response.ResponseError = responseUpdate.ResponseError;
						return response;
					}
					// Zero affected rows means the sequence row was not updated, so no code is
					// handed out.
					if (responseUpdate.AffectedRows == 0)
					{
						response.Error = true;
						response.MessageType = MessageType.Warning;
						response.ResponseError.Message = "No se pudo actualizar la secuencia.";
						return response;
					}
					// Substring(2, 2) needs a catalog code of at least four characters. A shorter
					// one throws and is turned into an error response by the catch below.
					response.ReturnedObject.DocumentCode = AppRepository.company.CompanyCatalogCode.Substring(2, 2) + response.ReturnedObject.Sequence.ToString().PadLeft(8, '0');
				}
				return response;
			}
			catch (Exception ex)
			{
				// Exceptions are logged and returned as an error response carrying the exception,
				// so callers see Error instead of a throw.
				new LogHelper(ex, LogHelper.LogType.Error);
				response.Error = true;
				response.ResponseError.Message = "\n\n" + ex.Message;
				response.ResponseError.Exception = ex;
				return response;
			}
		}

		/// <summary>
		/// Generate uses this to test whether a header already exists for the sequence's company,
		/// cost center and document code. A null ReturnedObject means the code is free.
		/// </summary>
		public async static Task<Response<Entities.POS.CreditNote>> GetHeader(AccountsReceivableSequence creditNoteSequence)
		{
			return await new CreditNoteModel().GetHeader(creditNoteSequence.CompanyCode, creditNoteSequence.CostCenterCode, creditNoteSequence.DocumentCode);
		}
	}
}
