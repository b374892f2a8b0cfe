/*
 * The client side of the CustomerCentral service: APIRequest1 and APIResponse1 are unwrapped
 * message contracts, so the SOAP body holds the APIRequest or APIResponse element itself, and each
 * of those carries the whole packet as the text of one string element.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace OLBCustomerCentralClient.CustomerCentral
{
	/// <summary>
	/// The service's one operation: a CCWSRequest packet in, a CCWSResponse packet out, each as a string.
	/// </summary>
	[ServiceContract(Namespace = "http://www.intuit.com/CustomerCentral", ConfigurationName = "CustomerCentral.CCAPI")]
	public interface CCAPI
	{
		/// <summary>
		/// ReplyAction "*" accepts the reply whatever its action header. XmlSerializerFormat has
		/// the XmlSerializer, not the data-contract serializer, read the XmlType and XmlElement
		/// attributes on the classes below.
		/// </summary>
		[OperationContract(Action = "http://www.intuit.com/CustomerCentral/API", ReplyAction = "*")]
		[XmlSerializerFormat]
		APIResponse1 API(APIRequest1 request);
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral")]
	public class APIRequest
	{
		[XmlElement(Order = 0)]
		public string request { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://www.intuit.com/CustomerCentral")]
	public class APIResponse
	{
		[XmlElement(Order = 0)]
		public string response { get; set; }
	}

	[MessageContract(IsWrapped = false)]
	public class APIRequest1
	{
		[MessageBodyMember(Namespace = "http://www.intuit.com/CustomerCentral", Order = 0)]
		public APIRequest APIRequest;
	}

	[MessageContract(IsWrapped = false)]
	public class APIResponse1
	{
		[MessageBodyMember(Namespace = "http://www.intuit.com/CustomerCentral", Order = 0)]
		public APIResponse APIResponse;
	}
}
