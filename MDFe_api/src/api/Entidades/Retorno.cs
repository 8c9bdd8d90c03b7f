/*
 * Converts between XML text and the nested Retorno class, which carries the strings MgsErro and
 * Codigo. Deserializa parses, re-encodes and deserializes, while Serializa writes to a memory
 * stream and decodes the bytes as UTF-8.
 */
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcRetorno
    {
        public class Retorno
        {
            public string MgsErro { get; set; }
            public string Codigo { get; set; }
        }

        public static Retorno Deserializa(string xml)
        {
            XmlDocument xmldoc = new XmlDocument();
            // Stops LoadXml from fetching external DTDs or entities.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            
            System.IO.Stream stream = new System.IO.MemoryStream(512000);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xmldoc.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            // Rewind so Deserialize reads from the start; a root element other than Retorno makes
            // it throw.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            XmlSerializer xs = new XmlSerializer(typeof(Retorno));
            Retorno retornoDoc = (Retorno)xs.Deserialize(stream);
            return retornoDoc;
        }
        public static string Serializa(api.Entidades.TcRetorno.Retorno ret)
        {
            System.IO.Stream stream = new System.IO.MemoryStream(512000);
            XmlSerializer xs = new XmlSerializer(typeof(api.Entidades.TcRetorno.Retorno));
            xs.Serialize(stream, ret);
            // Serialize leaves the position at the end, so rewind before copying the bytes out.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string retorno = System.Text.Encoding.UTF8.GetString(bytes);
            return retorno;
        }
    }
}
