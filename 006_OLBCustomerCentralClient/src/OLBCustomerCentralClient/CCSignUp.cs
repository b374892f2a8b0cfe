/*
 * Registers a customer with the service. Of the sign-up operations, only SetupCustomer is
 * implemented, and the others throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using OLBCustomerCentralClient.CustomerCentral;

namespace OLBCustomerCentralClient
{
	internal class CCSignUp : SignUp
	{

		#region ISignUp Members

		public override decimal SetupCustomer(UserInfo userInfo)
		{
			try
			{
				// The request uses the authenticating user and partner id stored by InitSession,
				// so InitSession must be called first. The userInfo argument describes the
				// customer being added.
				CCWSRequest ccwsRequest = CCRequestGenerator.GetAddCustomerRequest(this.authUserInfo, userInfo, this.partnerId);

				CCServiceManager serviceManager = CCServiceManager.GetInstance();

				CustomerCentral.APIResponse response = serviceManager.SendRequest(ccwsRequest);

				CCAddCustomerResponse requestReponse = CCParser.GetResponse<CCAddCustomerResponse>(response);

				// Returns the customer id the service assigned, read from the parsed reply.
				return requestReponse.tp_customer_id;
			}
			catch (CustomerCentralException ex)
			{
				// Errors from the service keep their ErrorCode and gain the SetupCustomer call
				// code. Other exceptions are wrapped with their message.
				ex.CallErrorCode = APIErrorCode.SetupCustomer;
				throw ex;
			}
			catch (Exception ex)
			{
				CustomerCentralException ccex = new CustomerCentralException() { CallErrorCode = APIErrorCode.SetupCustomer, ErrorMessage = ex.Message };
				throw ccex;
			}
		}

		public override List<CCDiscoverAccountsInteractiveResponseAccount> GetAllAccounts()
		{
			throw new NotSupportedException();
		}

		public override decimal AddAccount(List<InstitutionKey> fiKeys, CCDiscoverAccountsInteractiveResponseAccount account)
		{
			throw new NotSupportedException();
		}

		public override void SetTpCustomerId(decimal tpCustId)
		{
			throw new NotSupportedException();
		}

		public override List<InstitutionKey> GetLoginKeys(decimal fiId)
		{
			throw new NotSupportedException();
		}

		public override bool IsQuestionsRequired(List<InstitutionKey> keys)
		{
			throw new NotSupportedException();
		}

		public override List<QuestionBase> GetAllQuestions()
		{
			throw new NotSupportedException();
		}

		public override bool IsQuestionsRequired(List<QuestionBase> answers)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
