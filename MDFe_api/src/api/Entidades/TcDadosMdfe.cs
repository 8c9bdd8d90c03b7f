/*
 * Bundles four lists of related records and converts the whole bundle to and from XML with
 * XmlSerializer, so the XML element names follow the property names exactly and renaming a
 * property changes the XML format.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace api.Entidades
{
    /// <summary>
    /// Descrição resumida de TcDadosMdfe
    /// </summary>
    public class TcDadosMdfe
    {
        private List<TcHistorico> _historico;
        private List<TcEvento> _evento;
        private List<TcHistRetSefaz> _histretsefaz;
        private List<TcEvenRetSefaz> _evenretsefaz;

        public List<TcHistorico> historico { get { return _historico; } set { _historico = value; } }
        public List<TcEvento> evento { get { return _evento; } set { _evento = value; } }
        public List<TcHistRetSefaz> histretsefaz { get { return _histretsefaz; } set { _histretsefaz = value; } }
        public List<TcEvenRetSefaz> evenretsefaz { get { return _evenretsefaz; } set { _evenretsefaz = value; } }
        /// <summary>
        /// Parses the text once with XmlDocument, re-encodes its InnerXml as UTF-8 into a memory
        /// stream and hands that stream to XmlSerializer; malformed XML throws from LoadXml, while
        /// XML whose root element is not TcDadosMdfe throws from Deserialize.
        /// </summary>
        public static TcDadosMdfe Deserializa(string xml)
        {
            var startNode = new XmlDocument();
            // Clearing the resolver stops LoadXml from fetching external DTDs or entities that the
            // input refers to.
            startNode.XmlResolver = null;
            startNode.LoadXml(xml);
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(startNode.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDadosMdfe));
            TcDadosMdfe dadosmdfe = (TcDadosMdfe)serializer.Deserialize(stream);
            return dadosmdfe;
        }
        public static string Serializa(TcDadosMdfe dadosmdfe)
        {
            Stream stream = new MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDadosMdfe));
            serializer.Serialize(stream, dadosmdfe);
            // Serialize leaves the position at the end of the stream, so this rewind is needed
            // before the bytes are read back.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string xml = Encoding.UTF8.GetString(bytes);
            return xml;
        }
    }
}
