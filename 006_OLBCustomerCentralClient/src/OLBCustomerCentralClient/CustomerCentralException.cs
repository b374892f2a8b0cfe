/*
 * Error raised by the CustomerCentral client. ErrorCode holds the service or "network" code and
 * defaults to "unknown"; CallErrorCode names the failed operation.
 */
using System;

namespace OLBCustomerCentralClient
{
	public class CustomerCentralException : Exception
	{
		private string errorCode = "unknown";
		private string errorMessage;
		private APIErrorCode callErrorCode;

		public string ErrorCode
		{
			get { return errorCode; }
			set { errorCode = value; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
			set { errorMessage = value; }
		}

		public APIErrorCode CallErrorCode
		{
			get { return callErrorCode; }
			set { callErrorCode = value; }
		}

	}
}
