/*
 * Wraps a nested FiltroGerencia class holding twelve string filter values, together with static
 * methods that turn it into XML and back. The outer class has no instance members and serves only
 * as a container; both methods take or return FiltroGerencia objects.
 */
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

/// <summary>
/// Descrição resumida de TcFiltroGerencia
/// </summary>

namespace api.Entidades
{
    public class TcFiltroGerencia
    {
        /// <summary>
        /// Every field is a string, dates and numbers included, so the range pairs dtPeriodoInicio
        /// to dtPeriodoFim and NumeroInicio to NumeroFim arrive unparsed and unchecked; any
        /// conversion or ordering check is left to whoever reads them.
        /// </summary>
        public class FiltroGerencia
        {
            string _dtPeriodoInicio, _dtPeriodoFim, _Serie, _NumeroInicio, _NumeroFim, _SituacaoMDFe, _TipoEmissao, _UFCarregamento, _UFDescarregamento, _UFPercurso, _ChaveAcessoMDFe, _ChaveAcessoNFe;
            public string dtPeriodoInicio { get { return _dtPeriodoInicio; } set { _dtPeriodoInicio = value; } }
            public string dtPeriodoFim { get { return _dtPeriodoFim; } set { _dtPeriodoFim = value; } }
            public string Serie { get { return _Serie; } set { _Serie = value; } }
            public string NumeroInicio { get { return _NumeroInicio; } set { _NumeroInicio = value; } }
            public string NumeroFim { get { return _NumeroFim; } set { _NumeroFim = value; } }
            public string SituacaoMDFe { get { return _SituacaoMDFe; } set { _SituacaoMDFe = value; } }
            public string TipoEmissao { get { return _TipoEmissao; } set { _TipoEmissao = value; } }
            public string UFCarregamento { get { return _UFCarregamento; } set { _UFCarregamento = value; } }
            public string UFDescarregamento { get { return _UFDescarregamento; } set { _UFDescarregamento = value; } }
            public string UFPercurso { get { return _UFPercurso; } set { _UFPercurso = value; } }
            public string ChaveAcessoMDFe { get { return _ChaveAcessoMDFe; } set { _ChaveAcessoMDFe = value; } }
            public string ChaveAcessoNFe { get { return _ChaveAcessoNFe; } set { _ChaveAcessoNFe = value; } }
        }
        /// <summary>
        /// The serializer is built for the nested type, so the expected root element is
        /// FiltroGerencia, not TcFiltroGerencia; any other root makes Deserialize throw, and each
        /// absent filter element leaves its property null.
        /// </summary>
        public static FiltroGerencia Deserializa(string xml)
        {
            var startNode = new XmlDocument();
            startNode.XmlResolver = null;
            startNode.LoadXml(xml);
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(startNode.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(FiltroGerencia));
            FiltroGerencia par = (FiltroGerencia)serializer.Deserialize(stream);
            return par;
        }
        /// <summary>
        /// Writes into a memory stream, rewinds it because Serialize leaves the position at the
        /// end, then decodes stream.Length bytes as UTF-8.
        /// </summary>
        public static string Serializa(FiltroGerencia par)
        {
            Stream stream = new MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(FiltroGerencia));
            serializer.Serialize(stream, par);
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string xml = Encoding.UTF8.GetString(bytes);
            return xml;
        }
    }
}
