/*
 * Holds three strings, NumeroMdfe, CodigoId and MsgErro, and converts them to and from XML whose
 * root element is TcDuplicaMdfe; a string left null is left out of the serialized XML.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Text;
using System.Xml.XPath;

namespace api.Entidades
{
    /// <summary>
    /// Descrição resumida de TcDuplicaMdfe
    /// </summary>
    public class TcDuplicaMdfe
    {
        string _NumeroMdfe, _CodigoId,_MsgErro;

        public string NumeroMdfe { get { return _NumeroMdfe; } set { _NumeroMdfe = value; } }
        public string CodigoId { get { return _CodigoId; } set { _CodigoId = value; } }
        public string MsgErro { get { return _MsgErro; } set { _MsgErro = value; } }

        /// <summary>
        /// A child element missing from the input leaves its property null, and elements that match
        /// no property are ignored by XmlSerializer rather than rejected.
        /// </summary>
        public static TcDuplicaMdfe Deserializa(string xml)
        {
            var startNode = new XmlDocument();
            startNode.XmlResolver = null;
            startNode.LoadXml(xml);
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(startNode.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDuplicaMdfe));
            TcDuplicaMdfe duplica = (TcDuplicaMdfe)serializer.Deserialize(stream);
            return duplica;
        }
        /// <summary>
        /// Produces the XML text by serializing into memory, rewinding to the start and decoding
        /// the buffer's bytes as UTF-8.
        /// </summary>
        public static string Serializa(TcDuplicaMdfe duplica)
        {
            Stream stream = new MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDuplicaMdfe));
            serializer.Serialize(stream, duplica);
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string xml = Encoding.UTF8.GetString(bytes);
            return xml;
        }
    }
}
