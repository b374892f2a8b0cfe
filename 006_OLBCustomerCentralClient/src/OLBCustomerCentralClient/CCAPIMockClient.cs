/*
 * Stands in for the service client by reading which request element a serialized packet carries
 * and answering with a fixed response string from CCResponse, without calling the service. API
 * parses the packet through CCParser.GetRequest and matches the body element's local name against
 * six request names. The matching private helper wraps that canned text in a new APIResponse.
 * Because it overrides CCAPIClient.API, it can be set as CCServiceManager.ApiClient so the rest of
 * the flow runs unchanged.
 */
using System;
using OLBCustomerCentralClient.CustomerCentral;

namespace OLBCustomerCentralClient
{
	public class CCAPIMockClient : CCAPIClient
	{
		public override APIResponse API(string ccwsRequestPacket)
		{
			APIRequest apiRequest = new APIRequest();
			apiRequest.request = ccwsRequestPacket;

			// The packet is parsed back into a CCWSRequest only to read its body element; a packet
			// that fails to parse makes GetRequest throw a CustomerCentralException.
			CCWSRequest request = CCParser.GetRequest(apiRequest);
			// Matching is exact and case-sensitive on the local name, so a namespace prefix on the
			// element does not affect it.
			if (request.body.LocalName.Equals("CCAddCustomerRequest"))
			{
				return GetCCAddCustomerResponse();
			}
			else if (request.body.LocalName.Equals("CCGetInstitutionRequest"))
			{
				return GetCCGetInstitutionResponse();
			}
			else if (request.body.LocalName.Equals("CCDiscoverAccountsInteractiveRequest"))
			{
				return GetCCDiscoverAccountsInteractiveResponse();
			}
			else if (request.body.LocalName.Equals("CCAddAccountsRequest"))
			{
				return GetCCAddAccountsResponse();
			}
			else if (request.body.LocalName.Equals("CCGetAccountTransactionsRequest"))
			{
				return GetCCGetAccountTransactionsResponse();
			}
			else if (request.body.LocalName.Equals("CCRefreshAccountsInteractiveRequest"))
			{
				return GetCCRefreshAccountsInteractiveResponse();
			}
			// Any other request element yields null rather than a response.
			return null;
		}

		private APIResponse GetCCRefreshAccountsInteractiveResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCRefreshAccountsInteractiveResponse;
			return response;
		}

		private APIResponse GetCCGetAccountTransactionsResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCGetAccountTransactionsResponse;
			return response;
		}


		private APIResponse GetCCDiscoverAccountsInteractiveResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCDiscoverAccountsInteractiveResponse;
			return response;
		}

		private APIResponse GetCCAddAccountsResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCAddAccountsResponse;
			return response;
		}
		private APIResponse GetCCGetInstitutionResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCGetInstitutionResponse;
			return response;
		}

		private APIResponse GetCCAddCustomerResponse()
		{
			APIResponse response = new APIResponse();
			response.response = global::OLBCustomerCentralClient.CCResponse.CCAddCustomerResponse;
			return response;
		}
	}
}
