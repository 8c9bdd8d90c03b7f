/*
 * Bundles the header row and every child collection of one manifest into a single XML-serializable
 * object: the parts that occur once are single objects, and the repeated parts are lists.
 * Deserializa parses XML text with a fresh XmlSerializer, while Serializa goes through the shared
 * Serializacao helper, so reading and writing use different code paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace api.Entidades
{
    /// <summary>
    /// Everything GravaDadosMdfes stores for one manifest. OpGravaMdfe reads Count on every list,
    /// so each list starts empty.
    /// </summary>
    public class TcGravaMdfe
    {
        #region Campos
        /// <summary>
        /// The fields that are not lists have no initializer and stay null until assigned or until
        /// their element is found during deserialization.
        /// </summary>
        private TcGravaDadosMdfe _gravadadosmdfe;
        private TcRodo _gravarodomdfe;
        private TcTracao _gravatracaomdfe;
        private TcProp _gravaprop;
        /// <summary>
        /// Three lists share the TcMunicipio type; in the XML only their property names, used as
        /// element names, tell them apart.
        /// </summary>
        private List<TcMunicipio> _gravamuniciocar = new List<TcMunicipio>();
        private List<TcMunicipio> _gravaufperc = new List<TcMunicipio>();
        private List<TcMunicipio> _gravamuniciodes = new List<TcMunicipio>();
        private List<TcCondutor> _gravacondutor = new List<TcCondutor>();
        private List<TcCIOTS> _gravaciots = new List<TcCIOTS>();
        private List<TcContratantes> _gravacontratantes = new List<TcContratantes>();
        private TcInfCPL _gravainfcpl;
        private TcInfAdFisco _gravainfadfisco;
        private List<TcLacres> _gravalacres = new List<TcLacres>();
        private List<TcAutXLM> _gravaautxml = new List<TcAutXLM>();
        private List<TcNfe> _gravanfe = new List<TcNfe>();
        private List<TcUnidTransp> _gravauntrans = new List<TcUnidTransp>();
        private List<TcLacresTransp> _gravalacrestrans = new List<TcLacresTransp>();
        /// <summary>
        /// Load units and their seals are kept as flat lists of the nested TcUnidadeCarga types
        /// rather than inside each transport unit; their seq_ fields are what link each unit to its
        /// invoice and transport unit, and each seal to its unit.
        /// </summary>
        private List<TcUnidadeCarga.UnidCarga> _gravaunicarga = new List<TcUnidadeCarga.UnidCarga>();
        private List<TcUnidadeCarga.LacresCarga> _gravaunilaccarga = new List<TcUnidadeCarga.LacresCarga>();
        private List<TcReboque> _gravareboque = new List<TcReboque>();
        private List<TcValePedagio> _gravavalepedagio = new List<TcValePedagio>();
        private List<TcSeguroCargas> _gravaseguracarga = new List<TcSeguroCargas>();
        private List<TcSeguroCarga.AverbacaoSeguro> _gravaaverbseguro = new List<TcSeguroCarga.AverbacaoSeguro>();
        private List<TcPagFrete> _gravapagfrete = new List<TcPagFrete>();
        private List<TcCompPag> _gravacomppag = new List<TcCompPag>();
        private List<TcParcPag> _gravaparcpag = new List<TcParcPag>();
        private TcProdPre _gravaprodpre;
        #endregion

        #region Propriedades
        public TcGravaDadosMdfe gravadadosmdfe { get { return _gravadadosmdfe; } set { _gravadadosmdfe = value; } }
        public TcRodo gravarodomdfe { get { return _gravarodomdfe; } set { _gravarodomdfe = value; } }
        public TcTracao gravatracaomdfe { get { return _gravatracaomdfe; } set { _gravatracaomdfe = value; } }
        public TcProp gravaprop { get { return _gravaprop; } set { _gravaprop = value; } }
        /// <summary>
        /// The list setters accept any reference, including null, and assigning null undoes the
        /// empty start that the Count readers rely on.
        /// </summary>
        public List<TcMunicipio> gravamuniciocar { get { return _gravamuniciocar; } set { _gravamuniciocar = value; } }
        public List<TcMunicipio> gravaufperc { get { return _gravaufperc; } set { _gravaufperc = value; } }
        public List<TcMunicipio> gravamuniciodes { get { return _gravamuniciodes; } set { _gravamuniciodes = value; } }
        public List<TcCondutor> gravacondutor { get { return _gravacondutor; } set { _gravacondutor = value; } }
        public List<TcCIOTS> gravaciots { get { return _gravaciots; } set { _gravaciots = value; } }
        public List<TcContratantes> gravacontratantes { get { return _gravacontratantes; } set { _gravacontratantes = value; } }
        public TcInfCPL gravainfcpl { get { return _gravainfcpl; } set { _gravainfcpl = value; } }
        public TcInfAdFisco gravainfadfisco { get { return _gravainfadfisco; } set { _gravainfadfisco = value; } }
        public List<TcLacres> gravalacres { get { return _gravalacres; } set { _gravalacres = value; } }
        public List<TcAutXLM> gravaautxml { get { return _gravaautxml; } set { _gravaautxml = value; } }
        public List<TcNfe> gravanfe { get { return _gravanfe; } set { _gravanfe = value; } }
        public List<TcUnidTransp> gravauntrans { get { return _gravauntrans; } set { _gravauntrans = value; } }
        public List<TcLacresTransp> gravalacrestrans { get { return _gravalacrestrans; } set { _gravalacrestrans = value; } }
        public List<TcUnidadeCarga.UnidCarga> gravaunicarga { get { return _gravaunicarga; } set { _gravaunicarga = value; } }
        public List<TcUnidadeCarga.LacresCarga> gravaunilaccarga { get { return _gravaunilaccarga; } set { _gravaunilaccarga = value; } }
        public List<TcReboque> gravareboque { get { return _gravareboque; } set { _gravareboque = value; } }
        public List<TcValePedagio> gravavalepedagio { get { return _gravavalepedagio; } set { _gravavalepedagio = value; } }
        public List<TcSeguroCargas> gravaseguracarga { get { return _gravaseguracarga; } set { _gravaseguracarga = value; } }
        public List<TcSeguroCarga.AverbacaoSeguro> gravaaverbseguro { get { return _gravaaverbseguro; } set { _gravaaverbseguro = value; } }
        public List<TcPagFrete> gravapagfrete { get { return _gravapagfrete; } set { _gravapagfrete = value; } }
        public List<TcCompPag> gravacomppag { get { return _gravacomppag; } set { _gravacomppag = value; } }
        public List<TcParcPag> gravaparcpag { get { return _gravaparcpag; } set { _gravaparcpag = value; } }
        public TcProdPre gravaprodpre { get { return _gravaprodpre; } set { _gravaprodpre = value; } }
        #endregion

        #region Serialização
        /// <summary>
        /// A new XmlSerializer is built on every call; malformed XML makes Deserialize throw
        /// InvalidOperationException instead of returning null.
        /// </summary>
        public static TcGravaMdfe Deserializa(string xml)
        {
            return (TcGravaMdfe)new XmlSerializer(typeof(TcGravaMdfe)).Deserialize(new StringReader(xml));
        }

        /// <summary>
        /// Writing delegates to Serializacao.Serializa with the type passed explicitly, rather than
        /// to the XmlSerializer used for reading.
        /// </summary>
        public static string Serializa(TcGravaMdfe grava)
        {
            return Serializacao.Serializa(typeof(TcGravaMdfe), grava);
        }
        #endregion
    }

    /// <summary>
    /// The MDFE row as OpGravaMdfe writes it. Every value is text; indCanalVerde is "0" or "1".
    /// </summary>
    public class TcGravaDadosMdfe
    {
        /// <summary>
        /// These auto-properties have no initializers, so any value never set is null, and
        /// XmlSerializer leaves a null string out of the output entirely.
        /// </summary>
        public string idMDFe { get; set; }
        public string Status { get; set; }
        public string ChaveAcesso { get; set; }
        public string CNPJEmitente { get; set; }
        public string SerieMDFe { get; set; }
        public string Numero { get; set; }
        public string dataEmissao { get; set; }
        public string horaEmissao { get; set; }
        public string TipoTransportador { get; set; }
        public string FormaEmissao { get; set; }
        public string TipoEmitente { get; set; }
        public string Ufini { get; set; }
        /// <summary>
        /// The starting and unloading states are independent strings, and nothing here checks that
        /// they hold valid codes.
        /// </summary>
        public string UfDescarregamento { get; set; }
        public string dataIniViagem { get; set; }
        public string horaIniViagem { get; set; }
        public string TotalNFe { get; set; }
        public string VlrTotalMercdTransp { get; set; }
        public string CodMedida { get; set; }
        public string PBTMercTrans { get; set; }
        /// <summary>
        /// Being a string, indCanalVerde accepts any text here; keeping it to 0 or 1 is up to the
        /// code that fills it.
        /// </summary>
        public string indCanalVerde { get; set; }
    }
}
