using System.Collections.Generic;

namespace OLBCustomerCentralClient
{
	/// <summary>
	/// Signing a customer up with the online-banking service and linking the customer's accounts.
	/// </summary>
	public interface ISignUp
	{
		void InitSession(UserInfo authUserInfo, decimal partnetId);

		decimal SetupCustomer(UserInfo userInfo);

		void SetTpCustomerId(decimal tpCustId);

		List<CCDiscoverAccountsInteractiveResponseAccount> GetAllAccounts();

		decimal AddAccount(List<InstitutionKey> fiKeys, CCDiscoverAccountsInteractiveResponseAccount account);

		List<InstitutionKey> GetLoginKeys(decimal fiId);

		bool IsQuestionsRequired(List<InstitutionKey> keys);

		bool IsQuestionsRequired(List<QuestionBase> answers);

		List<QuestionBase> GetAllQuestions();
	}
}
