using System.ServiceModel;
using System.ServiceModel.Channels;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace OLBCustomerCentralClient.CustomerCentral
{
	[GeneratedCode("System.ServiceModel", "3.0.0.0"), DebuggerStepThrough]
	public class CCAPIClient : ClientBase<CCAPI>, CCAPI
	{
		public virtual APIResponse API(string ccwsRequestPacket)
		{
			APIRequest inValue = new APIRequest();
			inValue.request = ccwsRequestPacket;
			return this.API(inValue);
		}

		public CCAPIClient()
		{
		}

		public CCAPIClient(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}

		public CCAPIClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public CCAPIClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public CCAPIClient(Binding binding, EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		APIResponse1 CustomerCentral.CCAPI.API(APIRequest1 request)
		{
			return base.Channel.API(request);
		}

		public APIResponse API(APIRequest APIRequest)
		{
			APIRequest1 inValue = new APIRequest1();
			inValue.APIRequest = APIRequest;
			APIResponse1 retVal = ((CustomerCentral.CCAPI)(this)).API(inValue);
			return retVal.APIResponse;
		}
	}
}
