/*
 * StringWriter reports UTF-16 by default; overriding Encoding lets writers such as XmlWriter
 * declare the given encoding while text still collects in the StringBuilder.
 */
using System.Text;

namespace Velletec.Utils.ReportTool.Model.Utils
{
    public class EncodedStringWriter : System.IO.StringWriter
    {

        private Encoding _encoding;

        public EncodedStringWriter(StringBuilder sb, Encoding encoding)
            : base(sb)
        {
            _encoding = encoding;
        }

        public override Encoding Encoding
        {
            get
            {
                return _encoding;
            }
        }
    }
}
