/*
 * Plain data classes for a manifest record and its parts, with static helpers that turn them into
 * XML text and back. Each Deserializa parses the string with XmlDocument, writes the document's
 * InnerXml as UTF-8 bytes into a MemoryStream, rewinds it and hands it to XmlSerializer. Each
 * Serializa does the reverse: it serializes into a MemoryStream, rewinds, copies the bytes out and
 * decodes them as UTF-8. The only shared state is the static readonly serializers on the two list
 * classes; every other helper builds its serializer per call.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace api.Entidades
{
    /// <summary>
    /// Holds one whole document as a tree: a Tmdfe root, single objects for one-off sections and
    /// lists for repeated ones. Every member is a public read-write property, so XmlSerializer
    /// writes each as an element named after the property. The bracketed ranges noted above the
    /// lists are not enforced by this class, so a list may hold any number of items or be null.
    /// </summary>
    public class TcMdfe
    {
        private Tmdfe _mdfe;
        public Tmdfe mdfe { get { return _mdfe; } set { _mdfe = value; } }
        private List<TcMunicipio> _mdfemuncarrega;
        //<MunCarrega>' [0-*]
        public List<TcMunicipio> mdfemuncarrega { get { return _mdfemuncarrega; } set { _mdfemuncarrega = value; } }
        private List<TcUFPerc> _ufperc;
        //<UFPer>' [0-26]
        public List<TcUFPerc> ufperc { get { return _ufperc; } set { _ufperc = value; } }
        private List<TcCondutor> _condutor;
        //  <condutor>   <!-- [0-3]-->
        public List<TcCondutor> condutor { get { return _condutor; } set { _condutor = value; } }
        private List<TcAutXLM> _autxlm;
        //<aut_xml>  <[0-10]!-->
        public List<TcAutXLM> autxlm { get { return _autxlm; } set { _autxlm = value; } }
        private List<TcMunicipio> _mdfemundescarrega;
        //<MunDescarga>' [0-*]
        public List<TcMunicipio> mdfemundescarrega { get { return _mdfemundescarrega; } set { _mdfemundescarrega = value; } }
        private List<TcLacres> _lacre;
        //<lacres>' [0-*]
        public List<TcLacres> lacre { get { return _lacre; } set { _lacre = value; } }
        private List<TcNfe> _nfe;
        //<NFe>' [0-*]
        public List<TcNfe> nfe { get { return _nfe; } set { _nfe = value; } }
        private List<TcUnidTransp> _unidtransp;
        //<infTransp>' [0-*]
        public List<TcUnidTransp> unidtransp { get { return _unidtransp; } set { _unidtransp = value; } }
        private List<TcCIOTS> _ciots;
        //<infCotTransp>' [0-*]
        public List<TcCIOTS> ciots { get { return _ciots; } set { _ciots = value; } }
        private List<TcContratantes> _contratantes;
        //<infContratante>' [0-*]
        public List<TcContratantes> contratantes { get { return _contratantes; } set { _contratantes = value; } }
        private List<TcReboque> _reboque;
        //<rebq> ' [0-3]
        public List<TcReboque> reboque { get { return _reboque; } set { _reboque = value; } }
        private List<TcValePedagio> _valepedagio;
        //<valePed>' [0-1]
        public List<TcValePedagio> valepedagio { get { return _valepedagio; } set { _valepedagio = value; } }
        private List<TcSeguroCargas> _segurocarga;
        //<segCarga>' [0-*]
        public List<TcSeguroCargas> segurocarga { get { return _segurocarga; } set { _segurocarga = value; } }
        private List<TcLacresTransp> _lacrestransp;
        //<lacTransp ' [0-*]
        public List<TcLacresTransp> lacrestransp { get { return _lacrestransp; } set { _lacrestransp = value; } }
        /// <summary>
        /// The item type is nested, but XmlSerializer names each item element after the type's own
        /// name, so items appear as UnidCarga inside an unidcarga element.
        /// </summary>
        private List<TcUnidadeCarga.UnidCarga> _unidcarga;
        //<UnidCarga>' [0-*]
        public List<TcUnidadeCarga.UnidCarga> unidcarga { get { return _unidcarga; } set { _unidcarga = value; } }
        private List<TcUnidadeCarga.LacresCarga> _lacrescarga;
        //<lacUnidCarga> ' [0-*]
        public List<TcUnidadeCarga.LacresCarga> lacrescarga { get { return _lacrescarga; } set { _lacrescarga = value; } }
        /// <summary>
        /// Like every property here it has no XmlIgnore, so general parameters and the error return
        /// in retornomsgerro travel inside the same XML as the document data.
        /// </summary>
        private TmdfeParam.ParamGerais _paramgerais;
        public TmdfeParam.ParamGerais paramgerais { get { return _paramgerais; } set { _paramgerais = value; } }
        private TcRodo _rodo;
        //<modal> 'TcRodoMDFe   [1]
        public TcRodo rodo { get { return _rodo; } set { _rodo = value; } }
        private TcTracao _tracao;
        public TcTracao tracao { get { return _tracao; } set { _tracao = value; } }
        private TcRetorno.Retorno _retornomsgerro;
        public TcRetorno.Retorno retornomsgerro { get { return _retornomsgerro; } set { _retornomsgerro = value; } }

        private TcProp _prop;
        public TcProp prop { get { return _prop; } set { _prop = value; } }
        private List<TcAverbSeguro> _averbseguro;
        public List<TcAverbSeguro> averbseguro { get { return _averbseguro; } set { _averbseguro = value; } }
        private TcInfAdFisco _infadfisco;
        public TcInfAdFisco infadfisco { get { return _infadfisco; } set { _infadfisco = value; } }
        private TcInfCPL _infcpl;
        public TcInfCPL infcpl { get { return _infcpl; } set { _infcpl = value; } }
        private TcHistEvenRetorno _dadoshistret;
        public TcHistEvenRetorno dadoshistret { get { return _dadoshistret; } set { _dadoshistret = value; } }
        private List<TcPagFrete> _pagfrete;
        public List<TcPagFrete> pagfrete { get { return _pagfrete; } set { _pagfrete = value; } }
        private List<TcParcPag> _parcpag;
        public List<TcParcPag> parcpag { get { return _parcpag; } set { _parcpag = value; } }
        private List<TcCompPag> _comppag;
        public List<TcCompPag> comppag { get { return _comppag; } set { _comppag = value; } }
        private TcProdPre _prodpre;
        public TcProdPre prodpre { get { return _prodpre; } set { _prodpre = value; } }
        /// <summary>
        /// Malformed text makes LoadXml throw XmlException before the serializer runs; well-formed
        /// XML whose root is not TcMdfe makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static api.Entidades.TcMdfe Deserializa(string xml)
        {
            var xd = new XmlDocument();
            // With no resolver, LoadXml does not fetch DTDs or external entities that the input
            // refers to.
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            // 512000 is only the starting capacity; the stream grows past it when the XML is
            // larger.
            Stream mem_file = new MemoryStream(512000);
            // InnerXml re-emits the markup of the loaded document, so the serializer reads the
            // parsed form and not the raw input string.
            var xml_bytes = Encoding.UTF8.GetBytes(xd.InnerXml);
            mem_file.Write(xml_bytes, 0, xml_bytes.Length);
            // Writing left the position at the end; without this rewind Deserialize would find no
            // content and throw.
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xmlserclasse = new XmlSerializer(typeof(TcMdfe));
            // The StreamReader reads the bytes as UTF-8, the same encoding GetBytes used above;
            // the other Deserializa helpers here pass the raw stream instead.
            var classe = (TcMdfe)xmlserclasse.Deserialize(new StreamReader(mem_file, Encoding.UTF8));
            return classe;
        }

        /// <summary>
        /// Properties holding null are left out of the output, while an empty list still produces
        /// its empty wrapper element, so null and empty lists do not round-trip to the same text.
        /// </summary>
        public static string Serializa(TcMdfe mdfe)
        {
            Stream mem_file = new MemoryStream(512000);
            var xmlserclasse = new XmlSerializer(typeof(TcMdfe));
            xmlserclasse.Serialize(mem_file, mdfe);
            // Serialize leaves the position at the end of the written XML, so it is moved back
            // before the bytes are copied out.
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xml_bytes = new byte[mem_file.Length];
            // Copies the whole stream in one call; the array was sized to the stream's length on
            // the line above.
            mem_file.Read(xml_bytes, 0, (int)mem_file.Length);
            var jsonarqxml = Encoding.UTF8.GetString(xml_bytes);
            return jsonarqxml;
        }
    }

    /// <summary>
    /// Both properties are strings, so a missing element deserializes as null, not as an empty
    /// string.
    /// </summary>
    public class TcLacres
    {
        private string _idMDFe;
        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private string _nLacre;
        public string nLacre { get { return _nLacre; } set { _nLacre = value; } }
    }

    /// <summary>
    /// All four parts of a municipality entry are kept as text, so codes keep any leading zeros
    /// exactly as received.
    /// </summary>
    public class TcMunicipio
    {
        // <infMunCarrega>
        private string _idMDFe;
        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private string _MunicipioDes;
        public string MunicipioDes { get { return _MunicipioDes; } set { _MunicipioDes = value; } }
        private string _UF;
        public string UF { get { return _UF; } set { _UF = value; } }
        private string _MunicipioCod;
        public string MunicipioCod { get { return _MunicipioCod; } set { _MunicipioCod = value; } }
    }

    /// <summary>
    /// The two int properties default to 0 when their element is absent; an empty or non-numeric
    /// element instead makes deserialization throw.
    /// </summary>
    public class TcMdfeNfe
    {
        private int _idMDFe;
        public int idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private int _nfeSeq;
        public int nfeSeq { get { return _nfeSeq; } set { _nfeSeq = value; } }
        private string _chnfe;
        public string chnfe { get { return _chnfe; } set { _chnfe = value; } }
        private string _msgerro;
        public string msgerro { get { return _msgerro; } set { _msgerro = value; } }
        /// <summary>
        /// Built once and reused, because the XmlSerializer constructor taking an XmlRootAttribute
        /// is not cached by the framework and would otherwise generate serialization code on every
        /// call. Items sit under the given root, e.g. ListaDadosTcMdfeNfe holding TcMdfeNfe
        /// elements, each with idMDFe, nfeSeq, chnfe and msgerro children.
        /// </summary>
        private static readonly XmlSerializer _xmlserlista = new XmlSerializer(typeof(List<TcMdfeNfe>), new XmlRootAttribute("ListaDadosTcMdfeNfe"));
        public static List<TcMdfeNfe> Deserializa(string xml)
        {
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            Stream mem_file = new MemoryStream(512000);
            var xml_bytes = Encoding.UTF8.GetBytes(xd.InnerXml);
            mem_file.Write(xml_bytes, 0, xml_bytes.Length);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            // The stream goes straight to the serializer, which takes the encoding from the bytes
            // and any XML declaration rather than from a reader.
            var classe = (List<TcMdfeNfe>)_xmlserlista.Deserialize(mem_file);
            return classe;
        }

        /// <summary>
        /// Uses the same cached serializer as Deserializa, so text produced here carries the
        /// ListaDadosTcMdfeNfe root and can be read back by it.
        /// </summary>
        public static string Serializa(List<TcMdfeNfe> mdfe_nfe)
        {
            Stream mem_file = new MemoryStream(512000);
            _xmlserlista.Serialize(mem_file, mdfe_nfe);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xml_bytes = new byte[mem_file.Length];
            mem_file.Read(xml_bytes, 0, (int)mem_file.Length);
            var jsonarqxml = Encoding.UTF8.GetString(xml_bytes);
            return jsonarqxml;

        }
    }


    /// <summary>
    /// Every value, including valor, Emissao and seq_nfe, is a string, so numbers and dates pass
    /// through unparsed and unchecked.
    /// </summary>
    public class TcNfe
    {
        private string _idMDFe;
        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private string _cMunDescarga;
        public string cMunDescarga { get { return _cMunDescarga; } set { _cMunDescarga = value; } }
        private string _ChaveAcesso;
        public string ChaveAcesso { get { return _ChaveAcesso; } set { _ChaveAcesso = value; } }
        private string _Emissao;
        public string Emissao { get { return _Emissao; } set { _Emissao = value; } }

        private string _Destinatario;
        public string Destinatario { get { return _Destinatario; } set { _Destinatario = value; } }
        private string _valor;
        public string valor { get { return _valor; } set { _valor = value; } }

        private string _indreentrega;

        public string indreentrega { get { return _indreentrega; } set { _indreentrega = value; } }

        private string _seq_nfe;

        public string seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }

        /// <summary>
        /// qtdUnidTransp and unidadesTransp are independent strings; nothing here ties the count to
        /// the content of the other.
        /// </summary>
        private string _qtdUnidTransp;
        public string qtdUnidTransp { get { return _qtdUnidTransp; } set { _qtdUnidTransp = value; } }
        private string _unidadesTransp;
        public string unidadesTransp { get { return _unidadesTransp; } set { _unidadesTransp = value; } }
        private string _msgerro;
        public string msgerro { get { return _msgerro; } set { _msgerro = value; } }
        /// <summary>
        /// Cached for the same reason as the serializer in TcMdfeNfe; output has a ListaDadosNfe
        /// root with one TcNfe element per item.
        /// </summary>
        private static readonly XmlSerializer _xmlserlista = new XmlSerializer(typeof(List<TcNfe>), new XmlRootAttribute("ListaDadosNfe"));
        public static List<TcNfe> Deserializa(string xml)
        {
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            Stream mem_file = new MemoryStream(512000);
            var xml_bytes = Encoding.UTF8.GetBytes(xd.InnerXml);
            mem_file.Write(xml_bytes, 0, xml_bytes.Length);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            // An input whose root is not ListaDadosNfe makes this throw InvalidOperationException.
            var classe = (List<TcNfe>)_xmlserlista.Deserialize(mem_file);
            return classe;
        }

        public static string Serializa(List<TcNfe> nfe)
        {
            Stream mem_file = new MemoryStream(512000);
            _xmlserlista.Serialize(mem_file, nfe);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xml_bytes = new byte[mem_file.Length];
            mem_file.Read(xml_bytes, 0, (int)mem_file.Length);
            var jsonarqxml = Encoding.UTF8.GetString(xml_bytes);
            return jsonarqxml;

        }
    }

    /// <summary>
    /// Carries five int keys next to the seal number; each missing element leaves its key at 0, and
    /// an empty one makes deserialization fail.
    /// </summary>
    public class TcLacresTransp
    {

        private int _idMDFe;

        public int idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }

        private int _seq_nfe;

        public int seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }

        private int _seq_unidtransp;

        public int seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }

        private int _seq_UnidCarga;

        public int seq_UnidCarga { get { return _seq_UnidCarga; } set { _seq_UnidCarga = value; } }

        private int _seq_LacUnidCarga;

        public int seq_LacUnidCarga { get { return _seq_LacUnidCarga; } set { _seq_LacUnidCarga = value; } }

        private string _nlacre;

        public string nlacre { get { return _nlacre; } set { _nlacre = value; } }
    }

    /// <summary>
    /// Holds one free-text block next to its idMDFe, both as strings.
    /// </summary>
    public class TcInfAdFisco
    {
        private string _idMDFe;
        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private string _InfoAdicionais;
        public string InfoAdicionais { get { return _InfoAdicionais; } set { _InfoAdicionais = value; } }
    }

    /// <summary>
    /// Seq is a string, so ordering several entries by it compares text, where "10" sorts before
    /// "9".
    /// </summary>
    public class TcInfCPL
    {
        private string _idMDFe;
        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        private string _InfoCPL;
        public string InfoCPL { get { return _InfoCPL; } set { _InfoCPL = value; } }
        private string _Seq;
        public string Seq { get { return _Seq; } set { _Seq = value; } }
    }

    //' Modulo Histórico de Eventos
    public class TcHistEvenRetorno
    {
        /// <summary>
        /// Keys are ints while the parameter code, value and date-time are strings, so pParamDh is
        /// stored exactly as given with no date parsing.
        /// </summary>
        private int _pidMDFe;
        public int pidMDFe { get { return _pidMDFe; } set { _pidMDFe = value; } }
        private int _pidhistorico;
        public int pidhistorico { get { return _pidhistorico; } set { _pidhistorico = value; } }
        private string _pParamCod;
        public string pParamCod { get { return _pParamCod; } set { _pParamCod = value; } }
        private string _pParam;
        public string pParam { get { return _pParam; } set { _pParam = value; } }
        private string _pParamDh;
        public string pParamDh { get { return _pParamDh; } set { _pParamDh = value; } }

        /// <summary>
        /// The type-only XmlSerializer constructor is cached by the framework, so building it per
        /// call does not regenerate serialization code; input must have a TcHistEvenRetorno root.
        /// </summary>
        public static TcHistEvenRetorno Deserializa(string xml)
        {
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            Stream mem_file = new MemoryStream(512000);
            var xml_bytes = Encoding.UTF8.GetBytes(xd.InnerXml);
            mem_file.Write(xml_bytes, 0, xml_bytes.Length);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xmlserclasse = new XmlSerializer(typeof(TcHistEvenRetorno));
            var classe = (TcHistEvenRetorno)xmlserclasse.Deserialize(mem_file);
            return classe;
        }

        /// <summary>
        /// Writes a TcHistEvenRetorno root with pidMDFe, pidhistorico, pParamCod, pParam and
        /// pParamDh children; a null pParam or pParamDh is left out of the output.
        /// </summary>
        public static string Serializa(TcHistEvenRetorno gravahistret)
        {
            Stream mem_file = new MemoryStream(512000);
            var xmlserclasse = new XmlSerializer(typeof(TcHistEvenRetorno));
            xmlserclasse.Serialize(mem_file, gravahistret);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xml_bytes = new byte[mem_file.Length];
            mem_file.Read(xml_bytes, 0, (int)mem_file.Length);
            var jsonarqxml = Encoding.UTF8.GetString(xml_bytes);
            return jsonarqxml;

        }
    }

    /// <summary>
    /// Date and time are held in separate strings, dHistorico and hHistorico, and are never
    /// combined or parsed here.
    /// </summary>
    public class TcHistorico
    {
        private string _idmdfe;
        public string idmdfe { get { return _idmdfe; } set { _idmdfe = value; } }
        private string _idHistorico;
        public string idHistorico { get { return _idHistorico; } set { _idHistorico = value; } }
        private string _dHistorico;
        public string dHistorico { get { return _dHistorico; } set { _dHistorico = value; } }
        private string _hHistorico;
        public string hHistorico { get { return _hHistorico; } set { _hHistorico = value; } }
        private string _descricao;
        public string descricao { get { return _descricao; } set { _descricao = value; } }
    }

    /// <summary>
    /// A code and value pair held as text under an idHistorico key.
    /// </summary>
    public class TcHistRetSefaz
    {
        private string _idHistorico;
        public string idHistorico { get { return _idHistorico; } set { _idHistorico = value; } }
        private string _paramcod;
        public string paramcod { get { return _paramcod; } set { _paramcod = value; } }
        private string _paravalor;
        public string paravalor { get { return _paravalor; } set { _paravalor = value; } }
    }

    /// <summary>
    /// Same fields as TcHistEvenRetorno minus pParamDh; as a separate type its root element is
    /// TcHistRetorno, so XML written by one class fails to deserialize into the other.
    /// </summary>
    public class TcHistRetorno
    {
        private int _pidMDFe;
        public int pidMDFe { get { return _pidMDFe; } set { _pidMDFe = value; } }
        private int _pidhistorico;
        public int pidhistorico { get { return _pidhistorico; } set { _pidhistorico = value; } }
        private string _pParamCod;
        public string pParamCod { get { return _pParamCod; } set { _pParamCod = value; } }
        private string _pParam;
        public string pParam { get { return _pParam; } set { _pParam = value; } }

        /// <summary>
        /// Follows the same load, rewind and deserialize steps as the other helpers; a missing int
        /// element leaves it at 0.
        /// </summary>
        public static TcHistRetorno Deserializa(string xml)
        {
            var xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.LoadXml(xml);
            Stream mem_file = new MemoryStream(512000);
            var xml_bytes = Encoding.UTF8.GetBytes(xd.InnerXml);
            mem_file.Write(xml_bytes, 0, xml_bytes.Length);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xmlserclasse = new XmlSerializer(typeof(TcHistRetorno));
            var classe = (TcHistRetorno)xmlserclasse.Deserialize(mem_file);
            return classe;
        }

        /// <summary>
        /// Output round-trips through Deserializa above, since both use a serializer built from the
        /// same type.
        /// </summary>
        public static string Serializa(TcHistRetorno gravahistret)
        {
            Stream mem_file = new MemoryStream(512000);
            var xmlserclasse = new XmlSerializer(typeof(TcHistRetorno));
            xmlserclasse.Serialize(mem_file, gravahistret);
            mem_file.Seek(0L, System.IO.SeekOrigin.Begin);
            var xml_bytes = new byte[mem_file.Length];
            mem_file.Read(xml_bytes, 0, (int)mem_file.Length);
            var jsonarqxml = Encoding.UTF8.GetString(xml_bytes);
            return jsonarqxml;

        }
    }

}
