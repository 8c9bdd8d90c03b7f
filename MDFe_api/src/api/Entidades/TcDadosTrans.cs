/*
 * Gathers one Tmdfe record with its return message, general parameters and nineteen lists of child
 * records into a single object, and converts it to and from XML with XmlSerializer. Each property
 * becomes an element of the same name and each list a wrapper element with one child per item, so
 * renaming a property or an item type changes the XML that callers exchange. A list left null is
 * omitted on output and stays null on input when its element is absent.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.IO;
using System.Text;

namespace api.Entidades
{
    /// <summary>
    /// Summary description for TcDadosTrans
    /// </summary>
    public class TcDadosTrans
    {
        private TcRetorno.Retorno _msgretorno;
        private Tmdfe _mdfe;
        private List<TcNfe>_nfe;
        private List<TcUnidTransp> _unidtransp;
        private List<TcLacresTransp> _lacrestransp;
        private List<TcUnidadeCarga.UnidCarga> _unidcarga;
        private List<TcTracao> _tracao;
        private List<TcCondutor> _condutor;
        private List<TcProp> _prop;
        private List<TcRodo> _rodo;
        private List<TcCIOTS> _ciots;
        private List<TcReboque> _reboque;
        private List<TcContratantes> _contratantes;
        private List<TcValePedagio> _valepedagio;
        /// <summary>
        /// These three lists share TcMunicipio as their item type; only the property names
        /// mdfemuncarrega, mdfemunperc and mdfemundesc tell them apart in the XML, so renaming or
        /// merging them changes what each list means.
        /// </summary>
        private List<TcMunicipio> _mdfemuncarrega;
        private List<TcMunicipio> _mdfemunperc;
        private List<TcMunicipio> _mdfemundesc;
        private List<TcAutXLM> _autxlm;
        /// <summary>
        /// gravainfcpl and infadfisco are single objects rather than lists, so at most one of each
        /// travels with the record.
        /// </summary>
        private TcInfCPL _gravainfcpl;
        private TcInfAdFisco _infadfisco;
        private List<TcLacres> _lacre;
        private TmdfeParam.ParamGerais _paramgerais;
        private List<TcSeguroCargas> _segurocarga;
        private List<TcSeguroCarga.AverbacaoSeguro> _averbseguro;

        public TcRetorno.Retorno msgretorno { get { return _msgretorno; } set { _msgretorno = value; } }
        public Tmdfe mdfe { get { return _mdfe; } set { _mdfe = value; } }
        public List<TcNfe> nfe { get { return _nfe; } set { _nfe = value; } }
        public List<TcUnidTransp> unidtransp { get { return _unidtransp; } set { _unidtransp = value; } }
        public List<TcLacresTransp> lacrestransp { get { return _lacrestransp; } set { _lacrestransp = value; } }
        public List<TcUnidadeCarga.UnidCarga> unidcarga { get { return _unidcarga; } set { _unidcarga = value; } }
        public List<TcTracao> tracao { get { return _tracao; } set { _tracao = value; } }
        public List<TcCondutor> condutor { get { return _condutor; } set { _condutor = value; } }
        public List<TcProp> prop { get { return _prop; } set { _prop = value; } }
        public List<TcRodo> rodo { get { return _rodo; } set { _rodo = value; } }
        public List<TcCIOTS> ciots { get { return _ciots; } set { _ciots = value; } }
        public List<TcReboque> reboque { get { return _reboque; } set { _reboque = value; } }
        public List<TcContratantes> contratantes { get { return _contratantes; } set { _contratantes = value; } }
        public List<TcValePedagio> valepedagio { get { return _valepedagio; } set { _valepedagio = value; } }
        public List<TcMunicipio> mdfemuncarrega { get { return _mdfemuncarrega; } set { _mdfemuncarrega = value; } }
        public List<TcMunicipio> mdfemunperc { get { return _mdfemunperc; } set { _mdfemunperc = value; } }
        public List<TcMunicipio> mdfemundesc { get { return _mdfemundesc; } set { _mdfemundesc = value; } }
        public List<TcAutXLM> autxlm { get { return _autxlm; } set { _autxlm = value; } }
        public TcInfCPL gravainfcpl { get { return _gravainfcpl; } set { _gravainfcpl = value; } }
        public TcInfAdFisco infadfisco { get { return _infadfisco; } set { _infadfisco = value; } }
        public List<TcLacres> lacre { get { return _lacre; } set { _lacre = value; } }
        public TmdfeParam.ParamGerais paramgerais { get { return _paramgerais; } set { _paramgerais = value; } }
        public List<TcSeguroCargas> segurocarga { get { return _segurocarga; } set { _segurocarga = value; } }
        
        public List<TcSeguroCarga.AverbacaoSeguro> averbseguro { get { return _averbseguro; } set { _averbseguro = value; } }
        /// <summary>
        /// Loads the text into an XmlDocument with external resolution switched off, writes its
        /// InnerXml back out as UTF-8 bytes and rewinds the stream so XmlSerializer reads from the
        /// start; a syntax error throws XmlException from LoadXml, and a root element other than
        /// TcDadosTrans throws from Deserialize.
        /// </summary>
        public static TcDadosTrans Deserializa(string xml)
        {
            var startNode = new XmlDocument();
            startNode.XmlResolver = null;
            startNode.LoadXml(xml);
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(startNode.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDadosTrans));
            TcDadosTrans dadosmdfetrans = (TcDadosTrans)serializer.Deserialize(stream);
            return dadosmdfetrans;
        }
        /// <summary>
        /// Serializes into a memory stream, rewinds it because Serialize leaves the position at the
        /// end, copies stream.Length bytes out and decodes them as UTF-8; the 512000 passed to
        /// MemoryStream is only a starting capacity, and the stream grows past it when the XML is
        /// larger.
        /// </summary>
        public static string Serializa(TcDadosTrans dadosmdfetrans)
        {
            Stream stream = new MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(TcDadosTrans));
            serializer.Serialize(stream, dadosmdfetrans);
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, (int)stream.Length);
            string xml = Encoding.UTF8.GetString(bytes);
            return xml;
        }
    }
}
