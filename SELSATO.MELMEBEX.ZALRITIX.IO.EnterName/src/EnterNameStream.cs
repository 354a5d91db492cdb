/*
 * Serializes an EnterNameData to an XML string through an in-memory UTF-8 stream.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.EnterNameFile
{
    public static class EnterNameStream
    {
        public static string WriteToXml(EnterNameData data)
        {
            string xml = string.Empty;

            using (MemoryStream stream = new MemoryStream())
            {
                byte[] buffer;

                // UTF8Encoding(false) writes no byte-order mark, so the decoded string does not
                // start with one.
                using (StreamWriter stream_writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    using (XmlTextWriter xtw = new XmlTextWriter(stream_writer))
                    {
                        XmlSerializerNamespaces n = new XmlSerializerNamespaces();
                        // Mapping the empty prefix to an empty namespace stops the serializer
                        // adding xmlns:xsi and xmlns:xsd.
                        n.Add(string.Empty, string.Empty);
                        XmlSerializer s = new XmlSerializer(typeof(EnterNameData));

                        s.Serialize(xtw, data, n);
                    }
                }

                // Read after both writers are disposed, so their buffered output is flushed.
                buffer = stream.ToArray();

                if (buffer.Length > 0)
                {
                    xml = new string(Encoding.GetEncoding("UTF-8").GetChars(buffer));
                }
            }

            return xml;
        }
    }
}
