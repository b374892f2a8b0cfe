/*
 * Converts XML text between service packets and typed objects. It raises CustomerCentralException
 * for parse failures and for replies whose status is not ok.
 */
using System;
using ManagedCommon.Utils;
using System.IO;

namespace OLBCustomerCentralClient
{
	internal class CCParser
	{

		private static T GetXmlDeserializedObject<T>(string xmlResource)
		{
			var serializer = new XmlParser(typeof(T));
			TextReader textReader = new StringReader(xmlResource);
			return (T)serializer.Deserialize(textReader);
		}


		public static T GetResponse<T>(CustomerCentral.APIResponse response)
		{

			try
			{
				CCWSResponse ccResponse = XmlParser.GetXmlDeserializedObject<CCWSResponse>(response.response);
				// The check ignores case, so "OK" and "ok" both pass, and a null code counts as
				// success. A code such as "error" becomes the exception's ErrorCode, with the
				// status text as its message.
				if (ccResponse.status.code != null && !ccResponse.status.code.ToLower().Equals("ok"))
				{
					CustomerCentralException cce = new CustomerCentralException();
					cce.ErrorMessage = ccResponse.status.@string;
					cce.ErrorCode = ccResponse.status.code;
					throw cce;
				}
				// Only the body's Item element is deserialized into T, not the whole envelope.
				return XmlParser.GetXmlDeserializedObject<T>(ccResponse.body.Item.OuterXml);
			}
			catch (CustomerCentralException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				// Failures other than a bad status keep the default ErrorCode "unknown".
				System.Diagnostics.Trace.WriteLine(ex.Message);
				CustomerCentralException cce = new CustomerCentralException();
				cce.ErrorMessage = ex.Message;
				throw cce;
			}
		}

		public static CCWSRequest GetRequest(CustomerCentral.APIRequest request)
		{
			try
			{
				return GetXmlDeserializedObject<CCWSRequest>(request.request);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				CustomerCentralException cce = new CustomerCentralException();
				cce.ErrorMessage = ex.Message;
				throw cce;
			}
		}

	}
}
