/*
 * Wraps customer data access for the point of sale, filling in the company's customer catalog code
 * or company code from shared AppRepository state. Besides plain lookups and updates, it enriches
 * loyalty-card customers with points and bonus and creates new customers. To create one,
 * GetSequence reserves a six-digit code, and CreateCustomer retries up to three codes until one is
 * unused. CreateCustomer then inserts the customer and links it to the current cost center,
 * copying each failing step's error into the returned response.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
	public class CustomerRepository : AppRepository
	{
		/// <summary>
		/// Lookups by customer code use the company's customer catalog code, not its company code.
		/// </summary>
		public async static Task<Response<Customer>> Get(string customerCode)
		{
			Response<Customer> response = await new CustomerModel().Get(AppRepository.company.CompanyCustomerCatalogCode, customerCode);
			return response;
		}

		public async static Task<Response<Customer>> GetCustomerLoyaltyRelated(int loyaltycardid)
		{
			Response<Customer> response = await new CustomerModel().GetPreferencialCustomerRelated(AppRepository.company.CompanyCode, loyaltycardid);
			return response;
		}

		/// <summary>
		/// The code lookup runs when a code is given or the id is not positive; the id lookup runs
		/// only for an empty code with a positive id. A result with AffectedRows of zero or less is
		/// returned untouched, meaning no customer was found.
		/// </summary>
		public async static Task<Response<Customer>> GetCustomerByLoyaltyCardCode(string loyaltyCardCode = "", int loyaltyCardId = 0)
		{
			Response<Customer> responsecustomer = ((!string.IsNullOrEmpty(loyaltyCardCode) || loyaltyCardId <= 0) ? (await new CustomerModel().GetPreferencialCustomerByCode(AppRepository.company.CompanyCode, loyaltyCardCode)) : (await new CustomerModel().GetPreferencialCustomerById(AppRepository.company.CompanyCode, loyaltyCardId)));
			if (responsecustomer == null || responsecustomer.Error)
			{
				return responsecustomer;
			}
			if (responsecustomer.AffectedRows <= 0)
			{
				return responsecustomer;
			}
			// The loyalty card is attached with just its id. Points and bonus are added only when
			// their lookups succeed, and failures in those lookups are ignored.
			responsecustomer.ReturnedObject.LoyaltyCard = new LoyaltyCard
			{
				LoyaltyCardId = responsecustomer.ReturnedObject.LoyaltyCardId
			};
			Response<LoyaltyCard> responsebalance = await LoyaltyCardRepository.GetPoints(responsecustomer.ReturnedObject.LoyaltyCardId);
			if (responsebalance != null && !responsebalance.Error)
			{
				responsecustomer.ReturnedObject.LoyaltyCard.Balance = responsebalance.ReturnedObject.Balance;
				responsecustomer.ReturnedObject.LoyaltyCard.GeneratedPoints = responsebalance.ReturnedObject.GeneratedPoints;
			}
			Response<LoyaltyCard> responsebonus = await LoyaltyCardRepository.GetBonus(responsecustomer.ReturnedObject.LoyaltyCardId);
			if (responsebonus != null && !responsebonus.Error)
			{
				responsecustomer.ReturnedObject.LoyaltyCard.AvailableBonus = responsebonus.ReturnedObject.AvailableBonus;
			}
			return responsecustomer;
		}

		public async static Task<Response<Customer>> ValidateOverDueBills(string companyCode, string customerCode, DateTime cashierWorkingDate, int newInvoice)
		{
			Response<Customer> response = await new CustomerModel().ValidateOverdueBills(companyCode, customerCode, cashierWorkingDate, newInvoice);
			return response;
		}

		/// <summary>
		/// This overload updates the balance from the shared temporary invoice header; the overload
		/// below takes a credit note instead.
		/// </summary>
		public async static Task<Response<Customer>> UpdateCustomerBalance()
		{
			Response<Customer> response = await new CustomerModel().UpdateBalance(AppRepository.company.CompanyCustomerCatalogCode, AppRepository.invoiceHeaderTemporary);
			return response;
		}

		public async static Task<Response<Customer>> UpdateCustomerBalance(Entities.POS.CreditNote creditNote)
		{
			Response<Customer> response = await new CustomerModel().UpdateBalance(creditNote);
			return response;
		}

		public async static Task<Response<Customer>> UpdatePhone(Customer customer)
		{
			Response<Customer> response = await new CustomerModel().UpdatePhone(customer);
			return response;
		}

		/// <summary>
		/// The arguments reach the model in a different order: catalog code, search value, cost
		/// center, then the two criteria.
		/// </summary>
		public async static Task<Response<Customer>> GetAll(int eSearchCriteria, int eSearchTerms, string searchValue = "", string costCenterCode = "")
		{
			return await new CustomerModel().GetAll(AppRepository.company.CompanyCustomerCatalogCode, searchValue, costCenterCode, eSearchCriteria, eSearchTerms);
		}

		public async static Task<Response<CustomerRnc>> GetCustomerRnc(string rnc = "", string socialReason = "", string phone = "")
		{
			return await new CustomerModel().GetCustomerRnc(rnc, socialReason, phone);
		}

		public async static Task<Response<Customer>> GetByPhone(string phone)
		{
			return await new CustomerModel().GetByPhone(AppRepository.company.CompanyCustomerCatalogCode, phone);
		}

		public async static Task<Response<Customer>> Insert(Customer customer, CustomerSetup customerSetup)
		{
			return await new CustomerModel().InsertCustomer(customer, customerSetup);
		}

		/// <summary>
		/// Increments the stored setup sequence, saves it, and formats the new value as a six-digit
		/// code. For example, 41 becomes 42 and the code "000042".
		/// </summary>
		public async static Task<Response<CustomerSetup>> GetSequence()
		{
			Response<CustomerSetup> response = new Response<CustomerSetup>();
			try
			{
				response = await new CustomerModel().GetSetup(AppRepository.company.CompanyCustomerCatalogCode);
				if (!response.Error && response.ReturnedObject != null)
				{
					response.ReturnedObject.Sequence++;
					Response<CustomerSetup> responseSequence = await new CustomerModel().UpdateSetupSequence(response.ReturnedObject.Sequence, AppRepository.company.CompanyCustomerCatalogCode);
					// This early return needs both an error and zero affected rows. In any other
					// case the new code is still formatted.
					if (responseSequence.Error && responseSequence.AffectedRows == 0)
					{
						response.Error = responseSequence.Error;
						response.ResponseError = responseSequence.ResponseError;
						return response;
					}
					response.ReturnedObject.CustomerCode = response.ReturnedObject.Sequence.ToString().PadLeft(6, '0');
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and returned as an error whose message includes the source
				// and the stack trace.
				new LogHelper(ex, LogHelper.LogType.Error);
				response.Error = true;
				response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
			}
			return response;
		}

		/// <summary>
		/// Assigns the generated code to the given customer, and that same customer is the returned
		/// object on success.
		/// </summary>
		public async static Task<Response<Customer>> CreateCustomer(Customer customer)
		{
			Response<Customer> response = new Response<Customer>();
			try
			{
				bool generatedSequence = false;
				// Each attempt consumes a sequence number. A code already used by a customer leads
				// to another attempt, and a third collision ends with a warning.
				int sequenceCounter = 3;
				Response<CustomerSetup> responseSequence = new Response<CustomerSetup>();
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
					Response<Customer> customerResponse = await Get(responseSequence.ReturnedObject.CustomerCode);
					if (customerResponse.Error)
					{
						response.Error = customerResponse.Error;
						response.MessageType = customerResponse.MessageType;
						response.ResponseError = customerResponse.ResponseError;
						return response;
					}
					if (customerResponse.ReturnedObject != null)
					{
						sequenceCounter--;
						if (sequenceCounter == 0)
						{
							response.Error = true;
							response.MessageType = MessageType.Warning;
							response.ResponseError.Message = "Ya existe un cliente con el código generado [" + responseSequence.ReturnedObject.CustomerCode + "].";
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
				customer.CustomerCode = responseSequence.ReturnedObject.CustomerCode;
				Response<Customer> r = await Insert(customer, responseSequence.ReturnedObject);
				if (r.Error)
				{
					response.Error = r.Error;
					response.MessageType = r.MessageType;
					response.ResponseError = r.ResponseError;
					return response;
				}
				// After the insert, the customer is linked to the current cost center, and a
				// failure at this step returns an error response.
				Response<Customer> customerCostCenterResponse = await new CustomerModel().InsertCustomerCostCenter(customer.CompanyCode, customer.CustomerCode, AppRepository.costCenter.CostCenterCode);
				if (customerCostCenterResponse.Error)
				{
					response.Error = customerCostCenterResponse.Error;
					response.MessageType = customerCostCenterResponse.MessageType;
					response.ResponseError = customerCostCenterResponse.ResponseError;
					return response;
				}
				response.ReturnedObject = customer;
			}
			catch (Exception ex)
			{
				new LogHelper(ex, LogHelper.LogType.Error);
				response.Error = true;
				response.MessageType = MessageType.Error;
				response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
			}
			return response;
		}
	}
}
