/*
 * Downloads an account's transactions in two steps: it asks the service to refresh the account,
 * then requests its transactions. Each request is built by CCRequestGenerator, sent by the shared
 * CCServiceManager and parsed by CCParser. InitSession must run first, since both requests read
 * the partner id and user stored there.
 */
using System;
using System.Collections.Generic;
using OLBCustomerCentralClient.CustomerCentral;

namespace OLBCustomerCentralClient
{
	internal class CCDownload : ITransactionDownload
	{
		#region ITransactionDownload Members

		UserInfo userInfo;
		decimal partnerId;
		/// <summary>
		/// Parameter order here is partner id then user, the reverse of SignUp.InitSession.
		/// </summary>
		public void InitSession(decimal partnerId, UserInfo authUserInfo)
		{
			this.partnerId = partnerId;
			this.userInfo = authUserInfo;
		}


		void RefreshAccount(decimal accountId)
		{
			CCWSRequest ccwsRequest = CCRequestGenerator.GetRefreshAccountRequest(accountId, userInfo, partnerId);

			CCServiceManager serviceManager = CCServiceManager.GetInstance();

			CustomerCentral.APIResponse response = serviceManager.SendRequest(ccwsRequest);

			// Parsing the reply is what turns a non-ok status into a CustomerCentralException for
			// the caller.
			CCRefreshAccountsInteractiveResponse responseObject = CCParser.GetResponse<CCRefreshAccountsInteractiveResponse>(response);
		}


		public List<CCGetAccountTransactionsResponseTransaction> GetAllTransactions(decimal accountId, bool includeCat)
		{
			// A refresh failure stops the download. CustomerCentral errors are tagged
			// RefreshAccount, and any other exception is wrapped with its message.
			try
			{
				RefreshAccount(accountId);
			}
			catch (CustomerCentralException ex)
			{
				ex.CallErrorCode = APIErrorCode.RefreshAccount;
				throw ex;
			}
			catch (Exception ex)
			{
				CustomerCentralException ccex = new CustomerCentralException() { CallErrorCode = APIErrorCode.RefreshAccount, ErrorMessage = ex.Message };
				throw ccex;
			}


			try
			{
				CCWSRequest ccwsRequest = CCRequestGenerator.GetTransactionsRequest(accountId, userInfo, partnerId, includeCat);
				CCServiceManager serviceManager = CCServiceManager.GetInstance();
				CustomerCentral.APIResponse response = serviceManager.SendRequest(ccwsRequest);
				CCGetAccountTransactionsResponse responseObject = CCParser.GetResponse<CCGetAccountTransactionsResponse>(response);
				List<CCGetAccountTransactionsResponseTransaction> transactions = new List<CCGetAccountTransactionsResponseTransaction>();

				// A null reply, or one with no transaction elements, gives an empty list, not
				// null.
				if (responseObject != null && responseObject.transaction != null)
				{
					transactions.AddRange(responseObject.transaction);
				}
				return transactions;
			}
			catch (CustomerCentralException ex)
			{
				ex.CallErrorCode = APIErrorCode.GetAllTransactions;
				throw ex;
			}
			catch (Exception ex)
			{
				CustomerCentralException ccex = new CustomerCentralException() { CallErrorCode = APIErrorCode.GetAllTransactions, ErrorMessage = ex.Message };
				throw ccex;
			}

		}

		#endregion
	}
}
