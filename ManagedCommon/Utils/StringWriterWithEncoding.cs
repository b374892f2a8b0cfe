using System.IO;
using System.Text;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// A StringWriter that reports the given encoding, so an XmlWriter on it declares that encoding
    /// rather than StringWriter's UTF-16.
    /// </summary>
    public class StringWriterWithEncoding : StringWriter
    {
        private readonly Encoding encoding;

        public StringWriterWithEncoding(Encoding encoding)
        {
            this.encoding = encoding;
        }

        public override Encoding Encoding
        {
            get { return encoding; }
        }
    }
}
