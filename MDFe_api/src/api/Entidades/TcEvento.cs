/*
 * Holds one event as six string fields and one int, nseqevento, and converts it to and from XML
 * through XmlSerializer with the same load, rewind and decode steps used by the other entity
 * classes here.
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

/// <summary>
/// Descrição resumida de TcEvento
/// </summary>
namespace api.Entidades
{
public class TcEvento
    {
        string _idevento, _idmdfe, _tpevento, _devento, _hevento, _descricao;
        /// <summary>
        /// nseqevento is a value type, so it is always written to the XML, as 0 when never set, and
        /// reads back as 0 when its element is missing.
        /// </summary>
        int _nseqevento;

        public string idevento { get { return _idevento; } set { _idevento = value; } }
        public string idmdfe { get { return _idmdfe; } set { _idmdfe = value; } }
        public string tpevento { get { return _tpevento; } set { _tpevento = value; } }
        public string devento { get { return _devento; } set { _devento = value; } }
        public string hevento { get { return _hevento; } set { _hevento = value; } }
        public int nseqevento { get { return _nseqevento; } set { _nseqevento = value; } }
        public string descricao { get { return _descricao; } set { _descricao = value; } }

        /// <summary>
        /// The input is parsed twice: first by XmlDocument, which rejects malformed text early,
        /// then by XmlSerializer from the re-encoded InnerXml; the root element has to be TcEvento
        /// or Deserialize throws.
        /// </summary>
        public static TcEvento Deserializa(string xml)
        {
            var startNode = new XmlDocument();
            startNode.XmlResolver = null;
            startNode.LoadXml(xml);
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(startNode.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(TcEvento));
            TcEvento evento = (TcEvento)serializer.Deserialize(stream);
            return evento;
        }
        public static string Serializa(TcEvento evento)
        {
            Stream stream = new MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(TcEvento));
            serializer.Serialize(stream, evento);
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string xml = Encoding.UTF8.GetString(bytes);
            return xml;
        }
    }
}
