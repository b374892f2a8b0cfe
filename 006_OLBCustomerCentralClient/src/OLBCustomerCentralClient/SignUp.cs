/*
 * Base for sign-up flows. It holds the session state that InitSession stores, which subclasses
 * read when building requests.
 */
using System.Collections.Generic;
using OLBCustomerCentralClient.CustomerCentral;

namespace OLBCustomerCentralClient
{
	internal abstract class SignUp : ISignUp
	{
		protected UserInfo authUserInfo;
		protected UserInfo userInfo;
		protected decimal partnerId;


		#region ISignUp Members
		public abstract decimal SetupCustomer(UserInfo userInfo);

		public abstract void SetTpCustomerId(decimal tpCustId);

		public abstract bool IsQuestionsRequired(List<InstitutionKey> keys);

		/// <summary>
		/// Must run before any subclass call that builds a request. It takes the user first, unlike
		/// CCDownload.InitSession, which takes the partner id first.
		/// </summary>
		public void InitSession(UserInfo authUserInfo, decimal partnetId)
		{
			this.authUserInfo = authUserInfo;
			this.partnerId = partnetId;
		}

		public abstract List<CCDiscoverAccountsInteractiveResponseAccount> GetAllAccounts();

		public abstract decimal AddAccount(List<InstitutionKey> fiKeys, CCDiscoverAccountsInteractiveResponseAccount account);

		public abstract List<InstitutionKey> GetLoginKeys(decimal fiId);

		public abstract bool IsQuestionsRequired(List<QuestionBase> answers);

		public abstract List<QuestionBase> GetAllQuestions();

		#endregion
	}
}
