/*
 * Converts a TcXmlMdfe object to and from XML text using XmlSerializer. Deserializa first parses
 * the input into an XmlDocument with external resolution turned off. It then hands that document's
 * UTF-8 bytes to the serializer. Serializa writes into a memory stream and decodes the bytes as
 * UTF-8.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcXmlMdfe
    {
        public string idmdfe { get; set; }
        public string idstatus { get; set; }
        public string idevento { get; set; }
        public string tpevento { get; set; }
        public string xmlMdfe { get; set; }
        public string xmlret { get; set; }
        public string msgerro { get; set; }

        public static TcXmlMdfe Deserializa(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // input.
            doc.XmlResolver = null;
            // Malformed text throws XmlException here, before the serializer sees it.
            doc.LoadXml(xml);
            // The 512000 argument only sets the starting capacity; larger content still fits
            // because the stream grows.
            Stream arq = new MemoryStream(512000);

            byte[] InfoXML = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);

            arq.Write(InfoXML, 0, InfoXML.Length);
            arq.Seek(0, SeekOrigin.Begin);
            XmlSerializer ser = new XmlSerializer(typeof(TcXmlMdfe));
            // The root element must match what XmlSerializer expects for this type, otherwise
            // Deserialize throws InvalidOperationException.
            TcXmlMdfe dados = (TcXmlMdfe)ser.Deserialize(arq);
            return dados;
        }

        public static string Serializa(TcXmlMdfe xmlmdfe)
        {
            Stream arq = new MemoryStream(512000);
            XmlSerializer ser = new XmlSerializer(typeof(TcXmlMdfe));
            ser.Serialize(arq, xmlmdfe);
            arq.Seek(0, SeekOrigin.Begin);

            // Length is read after serializing, so the buffer holds every byte written.
            byte[] bytes = new byte[arq.Length];

            arq.Read(bytes, 0, (int)arq.Length);
            string xml = Encoding.UTF8.GetString(bytes);

            return xml;
        }



    }
}
