using System;
using System.IO;
using System.Xml.Serialization;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// The program's XML serializer: an XmlSerializer for one type, with a one-call parse of a string.
    /// </summary>
    public class XmlParser : XmlSerializer
    {
        public XmlParser(Type type) : base(type)
        {
        }

        /// <summary>A serializer whose elements default to the given namespace (null: the type's own).</summary>
        public XmlParser(Type type, string defaultNamespace) : base(type, defaultNamespace)
        {
        }

        /// <summary>Parses an XML string into an object of type T.</summary>
        public static T GetXmlDeserializedObject<T>(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)new XmlParser(typeof(T)).Deserialize(reader);
        }
    }
}
