/*
 * Serializes an object of the given type to an XML string with XmlParser, writing through a
 * StringWriterWithEncoding given UTF-8. CCServiceManager uses it to build request packets.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ManagedCommon.Utils;


namespace OLBCustomerCentralClient.Util
{
	internal class CCUtil
	{

		public static string GetXmlPacket(Object data, Type objectType)
		{
			var dataSerializer = new XmlParser(objectType);

			string xmlString = string.Empty;

			using (StringWriterWithEncoding sw = new StringWriterWithEncoding(System.Text.Encoding.UTF8))
			{
				XmlTextWriter writer = new XmlTextWriter(sw);
				dataSerializer.Serialize(writer, data);
				xmlString = sw.ToString();

			}
			return xmlString;
		}

	}
}
