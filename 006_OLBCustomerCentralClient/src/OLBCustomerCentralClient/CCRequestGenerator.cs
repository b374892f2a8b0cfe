using System.Collections.Generic;
using System.Xml;

namespace OLBCustomerCentralClient
{
	/// <summary>
	/// Builds the CCWSRequest envelope of each call: the caller's credentials and partner id in
	/// authentication, the typed request element in body.
	/// </summary>
	internal static class CCRequestGenerator
	{
		private const string RequestNamespace = "http://www.intuit.com/CustomerCentral/Requests";

		public static CCWSRequest GetAddCustomerRequest(UserInfo authUserInfo, UserInfo userInfo, decimal partnerId)
		{
			return GetRequest(authUserInfo, partnerId, "CCAddCustomerRequest",
				"logon_id", userInfo.UserId,
				"name_first", userInfo.FirstName,
				"name_last", userInfo.LastName,
				"email_address", userInfo.Email);
		}

		public static CCWSRequest GetRefreshAccountRequest(decimal accountId, UserInfo authUserInfo, decimal partnerId)
		{
			return GetRequest(authUserInfo, partnerId, "CCRefreshAccountsInteractiveRequest",
				"tp_account_id", XmlConvert.ToString(accountId));
		}

		public static CCWSRequest GetTransactionsRequest(decimal accountId, UserInfo authUserInfo, decimal partnerId, bool includeCat)
		{
			return GetRequest(authUserInfo, partnerId, "CCGetAccountTransactionsRequest",
				"tp_account_id", XmlConvert.ToString(accountId),
				"include_category", (includeCat ? tf.T : tf.F).ToString());
		}

		/// <summary>
		/// The envelope for a request element of the given name whose children are the given
		/// name/value pairs (a null value leaves its element out).
		/// </summary>
		private static CCWSRequest GetRequest(UserInfo authUserInfo, decimal partnerId, string requestName, params string[] fields)
		{
			var document = new XmlDocument();
			var body = document.CreateElement(requestName, RequestNamespace);
			for (int i = 0; i < fields.Length; i += 2)
			{
				if (fields[i + 1] == null)
					continue;
				var field = document.CreateElement(fields[i]);
				field.InnerText = fields[i + 1];
				body.AppendChild(field);
			}

			var items = new List<object>();
			var names = new List<ItemsChoiceType>();
			if (authUserInfo != null && authUserInfo.UserId != null)
			{
				items.Add(authUserInfo.UserId);
				names.Add(ItemsChoiceType.userId);
			}
			if (authUserInfo != null && authUserInfo.Password != null)
			{
				items.Add(authUserInfo.Password);
				names.Add(ItemsChoiceType.password);
			}
			items.Add(partnerId);
			names.Add(ItemsChoiceType.tp_partner_id);

			return new CCWSRequest
			{
				authentication = new authenticationCredentials { Items = items.ToArray(), ItemsElementName = names.ToArray() },
				body = body,
			};
		}
	}
}
