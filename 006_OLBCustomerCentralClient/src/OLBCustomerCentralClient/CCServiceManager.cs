/*
 * Holds one process-wide CCServiceManager that serializes requests and sends them through a
 * replaceable CCAPIClient.
 */
using System;
using OLBCustomerCentralClient.CustomerCentral;
using OLBCustomerCentralClient.Util;

namespace OLBCustomerCentralClient
{
	internal class CCServiceManager
	{
		static CCServiceManager serviceManager = new CCServiceManager();

		CCAPIClient ccApiClient;

		CCServiceManager()
		{
			ccApiClient = new CCAPIClient();
		}

		/// <summary>
		/// Setting this swaps the client for every caller of GetInstance, for example to a
		/// CCAPIMockClient.
		/// </summary>
		public CustomerCentral.CCAPIClient ApiClient
		{
			get { return ccApiClient; }
			set { ccApiClient = value; }
		}

		public static CCServiceManager GetInstance()
		{
			return serviceManager;
		}

		public CustomerCentral.APIResponse SendRequest(CCWSRequest request)
		{
			try
			{
				var xml = CCUtil.GetXmlPacket(request, typeof(CCWSRequest));
				// Traces only the body element name, not the full request packet.
				System.Diagnostics.Trace.WriteLine(request.body != null ? request.body.LocalName : string.Empty);
				APIResponse requestReponse = ccApiClient.API(xml);
				System.Diagnostics.Trace.WriteLine(requestReponse.response);
				return requestReponse;
			}
			catch (Exception ex)
			{
				// Any failure, including serialization, is reported with ErrorCode "network".
				CustomerCentralException cce = new CustomerCentralException();
				cce.ErrorCode = "network";
				cce.ErrorMessage = ex.Message;
				throw cce;
			}
		}


	}
}
