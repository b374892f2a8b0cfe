using System.Collections.Generic;

namespace OLBCustomerCentralClient
{
	/// <summary>
	/// Downloading an account's transactions from the online-banking service.
	/// </summary>
	public interface ITransactionDownload
	{
		void InitSession(decimal partnerId, UserInfo authUserInfo);

		List<CCGetAccountTransactionsResponseTransaction> GetAllTransactions(decimal accountId, bool includeCat);
	}
}
