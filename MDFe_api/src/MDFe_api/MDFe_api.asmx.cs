/*
 * Exposes the MDFe database operations as ASMX SOAP web methods, each a thin wrapper around a
 * static class in MDFe_api.Operacoes. Every method runs in the same order: ControleOp.IniciaOp
 * with the cnpj and an operation label, then the operation, then ControleOp.FinalizaOp with the
 * label and the operation's string result. That result is returned unchanged. Nothing is wrapped
 * in try/finally, so if an operation throws, FinalizaOp is skipped and the exception goes to the
 * SOAP caller. The class holds no fields of its own.
 */
using System.Web;
using System.Web.Services;

using api.Entidades;
using MDFe_api.Operacoes;
using MDFe_api.Conexao;

namespace MDFe_api
{
    /// <summary>
    /// Webservice para acesso as instruções de banco de dados do AutoSystem MDFe
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MDFe_api : System.Web.Services.WebService
    {
        /// <summary>
        /// Checks the database connection through OpConexaoValida.ConexaoValida. That call returns
        /// an empty string when a trivial select on mdfe runs, and otherwise an error text that
        /// includes the connection data. EnableSession, set on every method here, makes the ASP.NET
        /// session state available during the call.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ConexaoValida(string cnpj)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "ConexaoValida");

            //executa a operação
            string retorno = OpConexaoValida.ConexaoValida(cnpj);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("ConexaoValida", retorno);

            return retorno;
        }

        /// <summary>
        /// Replaces the shared connection data with the data deserialized from xml, saves it,
        /// reopens the connection and then validates it. The result is the first non-empty error
        /// met along that path, or else the validation result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ConexaoGravaDadosBD(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "ConexaoGravaDadosBD");

            //executa a operação
            string retorno = OpConexaoValida.ConexaoGravaDadosBD(cnpj, xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("ConexaoGravaDadosBD", retorno);

            return retorno;
        }

        /// <summary>
        /// Saves the MDFe parameters sent as xml for this cnpj. IniciaOp receives the label "INI:
        /// MdfeParamGrava" while FinalizaOp receives "MdfeParamGrava", so the two control calls for
        /// this operation carry different labels.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string MdfeParamGrava(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "INI: MdfeParamGrava");

            //executa a operação
            string retorno = OpMdfeParam.MdfeParamGrava(cnpj, xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("MdfeParamGrava", retorno);

            return retorno;
        }

        /// <summary>
        /// Returns the stored parameters for the cnpj exactly as OpMdfeParam produces them; the
        /// wrapper adds no formatting.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string MdfeParamSeleciona(string cnpj)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "MdfeParamSeleciona");

            //executa a operação
            string retorno = OpMdfeParam.MdfeParamSeleciona(cnpj);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("MdfeParamSeleciona", retorno);

            return retorno;
        }

        /// <summary>
        /// Only the cnpj is passed on, so which rows are removed is decided inside
        /// OpMdfeParam.MdfeParamExclui.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string MdfeParamExclui(string cnpj)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "MdfeParamExclui");

            //executa a operação
            string retorno = OpMdfeParam.MdfeParamExclui(cnpj);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("MdfeParamExclui", retorno);

            return retorno;
        }

        /// <summary>
        /// The filter travels as xml together with the cnpj. Both control calls use the label
        /// "GerenciaSelecMDFe" rather than the web method name.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string MdfeGerenSeleciona(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GerenciaSelecMDFe");

            //executa a operação
            string retorno = OpGerencia.MdfeGerenSeleciona(cnpj, xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GerenciaSelecMDFe", retorno);

            return retorno;
        }

        /// <summary>
        /// Unlike every other method here, IniciaOp receives an empty string instead of the
        /// caller's cnpj. The cnpj and the requested versao still go to OpVersaoBD.VersaoBD.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string VersaoBD(string cnpj, int versao)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp("", "VersaoBD");

            //executa a operação
            string retorno = OpVersaoBD.VersaoBD(cnpj, versao);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("VersaoBD", retorno);

            return retorno;
        }

        /// <summary>
        /// Stores pidStatus as the status of MDFe pidMDFe. The cnpj only reaches IniciaOp; the
        /// operation itself receives just the two ids.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeGravaStatus(string cnpj, int pidMDFe, int pidStatus)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeGravaStatus");

            //executa a operação
            string retorno = OpTmdfe.TmdfeGravaStatus(pidMDFe, pidStatus);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeGravaStatus", retorno);

            return retorno;

        }

        /// <summary>
        /// OpTmdfe.TmdfeProxId takes no argument, so the cnpj is used only for the operation
        /// control.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeProxId(string cnpj)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeProxId");

            //executa a operação
            string retorno = OpTmdfe.TmdfeProxId();

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeProxId", retorno);

            return retorno;

        }

        /// <summary>
        /// Both cnpj and serie are passed on, so the number is asked for per cnpj and series. Here
        /// serie is a string, whereas TmdfeRetornaIdMdfe takes it as an int.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeProxNumeroMDFe(string cnpj, string serie)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeProxNumeroMDFe");

            //executa a operação
            string retorno = OpTmdfe.TmdfeProxNumeroMDFe(cnpj, serie);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeProxNumeroMDFe", retorno);

            return retorno;

        }

        /// <summary>
        /// Looks up the MDFe id from the access key, series and number, all forwarded together with
        /// the cnpj.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeRetornaIdMdfe(string cnpj, string chaveAcesso, int serie, int numero)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeRetornaIdMdfe");

            //executa a operação
            string retorno = OpTmdfe.TmdfeRetornaIdMdfe(cnpj, chaveAcesso, serie, numero);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeRetornaIdMdfe", retorno);

            return retorno;
        }

        /// <summary>
        /// Only the id is forwarded; the cnpj does not reach OpTmdfe.TmdfeExcluirMDFe.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeExcluirMDFe(string cnpj, int pidmdfe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeExcluirMDFe");

            //executa a operação
            string retorno = OpTmdfe.TmdfeExcluirMDFe(pidmdfe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeExcluirMDFe", retorno);

            return retorno;
        }

        /// <summary>
        /// The situation is looked up by pidmdfe alone; the cnpj serves only the operation control.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string TmdfeRetornaSituacao(string cnpj, int pidmdfe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "TmdfeRetornaSituacao");

            //executa a operação
            string retorno = OpTmdfe.TmdfeRetornaSituacao(pidmdfe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("TmdfeRetornaSituacao", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards both the cnpj and numeroMDFeParmetro, which arrives as a string and is passed
        /// on unconverted.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string SelecionaMdfes(string cnpj, string numeroMDFeParmetro)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "SelecionaMdfes");

            //executa a operação
            string retorno = OpSelecionaMdfe.SelecionaMdfes(cnpj, numeroMDFeParmetro);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("SelecionaMdfes", retorno);

            return retorno;
        }

        /// <summary>
        /// Takes the same inputs as SelecionaMdfes, but OpDadosMdfe.SelecionaDadosMdfes receives
        /// only numeroMDFeParmetro, not the cnpj.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string SelecionaDadosMdfes(string cnpj, string numeroMDFeParmetro)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "SelecionaDadosMdfes");

            //executa a operação
            string retorno = OpDadosMdfe.SelecionaDadosMdfes(numeroMDFeParmetro);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("SelecionaDadosMdfes", retorno);

            return retorno;
        }

        /// <summary>
        /// The xml is handed to OpGravaMdfe as is; the cnpj is used only for the operation control.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaDadosMdfes(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaDadosMdfes");

            //executa a operação
            string retorno = OpGravaMdfe.GravaDadosMdfes(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaDadosMdfes", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards only pidMDFe to OpTransDadosMdfe.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string DadosTransMDFe(string cnpj, int pidMDFe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "DadosTransMDFe");

            //executa a operação
            string retorno = OpTransDadosMdfe.DadosTransMDFe(pidMDFe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("DadosTransMDFe", retorno);

            return retorno;
        }

        /// <summary>
        /// OpCancelaMdfe updates the MdfeEvCancelamento row of pidEvento if one exists, and
        /// otherwise inserts one. It returns a serialized TcRetorno.Retorno whose MgsErro is empty
        /// on success and holds the error text on failure.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaJustCancelamento(string cnpj, int pidEvento, string xJust)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaJustCancelamento");

            //executa a operação
            string retorno = OpCancelaMdfe.GravaJustificativaCancelamento(pidEvento, xJust);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaJustCancelamento", retorno);

            return retorno;
        }

        /// <summary>
        /// Saves the MDFe xml through OpXml. Compare GravaXmlMdfeEvento below, which sends its xml
        /// to OpXMLEvento instead.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaXmlMdfe(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaXmlMdfe");

            //executa a operação
            string retorno = OpXml.GravaXmlMdfe(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaXmlMdfe", retorno);

            return retorno;
        }

        /// <summary>
        /// Saves a protocol xml through OpXml. RetornaXmlMdfeProc reads an MDFe xml and a protocol
        /// xml for one id through the same class.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaXmlProt(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaXmlProt");

            //executa a operação
            string retorno = OpXml.GravaXmlProt(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaXmlProt", retorno);

            return retorno;
        }

        /// <summary>
        /// The xml goes to OpHistorico unchanged; the cnpj serves only the operation control.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaHistorico(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaHistorico");

            //executa a operação
            string retorno = OpHistorico.GravaHistorico(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaHistorico", retorno);

            return retorno;
        }

        /// <summary>
        /// OpHistRetorno also serves OpRetornaUltParam further down.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaHistRetorno(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaHistRetorno");

            //executa a operação
            string retorno = OpHistRetorno.GravaHistRetorno(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaHistRetorno", retorno);

            return retorno;
        }

        /// <summary>
        /// Returns the next sequence number for the pair pidMdfe and tpEvento. Here tpEvento is an
        /// int, while GravaEvento takes tpEvento as a string and the sequence as nseqEvento.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string BuscaProxNseqEvento(string cnpj, int pidMdfe, int tpEvento)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "BuscaProxNseqEvento");

            //executa a operação
            string retorno = OpEvento.BuscaProxNseqEvento(pidMdfe, tpEvento);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("BuscaProxNseqEvento", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards only idmdfe; the cnpj does not reach OpMunicipio.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string SelMunicipioDescarga(string cnpj, int idmdfe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "SelMunicipioDescarga");

            //executa a operação
            string retorno = OpMunicipio.SelMunicipioDescarga(idmdfe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("SelMunicipioDescarga", retorno);

            return retorno;
        }

        /// <summary>
        /// CPF and Nome are forwarded in the order they arrive, after idmdfe. Both control calls
        /// use the label "OpGravaCondutor" rather than the web method name.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaCondutor(string cnpj, int idmdfe, string CPF, string Nome)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "OpGravaCondutor");

            //executa a operação
            string retorno = OpGravaCondutor.gravaCondutor(idmdfe, CPF, Nome);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("OpGravaCondutor", retorno);

            return retorno;
        }


        /// <summary>
        /// OpEvento.BuscaProxEvento takes no argument, so only the operation control sees the cnpj.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string BuscaProxEvento(string cnpj)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "BuscaProxEvento");

            //executa a operação
            string retorno = OpEvento.BuscaProxEvento();

            //finaliza o controle de operação
            ControleOp.FinalizaOp("BuscaProxEvento", retorno);

            return retorno;
        }

        /// <summary>
        /// All six event values are forwarded unchanged. dhEvento arrives as a string and is not
        /// converted here.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaEvento(string cnpj, int idEvento, int idStatus, int pidMDFe, string tpEvento, string dhEvento, int nseqEvento)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaEvento");

            //executa a operação
            string retorno = OpEvento.GravaEvento(idEvento, idStatus, pidMDFe, tpEvento, dhEvento, nseqEvento);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaEvento", retorno);

            return retorno;
        }

        /// <summary>
        /// Changes only the status of event idEvento, leaving the other event values to OpEvento.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaStatusEvento(string cnpj, int idEvento, int idStatus)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaStatusEvento");

            //executa a operação
            string retorno = OpEvento.GravaStatusEvento(idEvento, idStatus);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaStatusEvento", retorno);

            return retorno;
        }

        /// <summary>
        /// Here the name comes before the cpf, the reverse of GravaCondutor, and both are forwarded
        /// in that order.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaCondutorEventoInc(string cnpj, int pidEvento, string xNome, string cpf)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaCondutorEventoInc");

            //executa a operação
            string retorno = OpGravaEvIncCondutor.GravaCondutor(pidEvento, xNome, cpf);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaCondutorEventoInc", retorno);

            return retorno;
        }

        /// <summary>
        /// pxNome and pCpf are ref parameters. Whatever OpGravaEvIncCondutor.RetornaCondutor writes
        /// into them is sent back to the SOAP client along with the returned string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RetornaCondutorEventoInc(string cnpj, int pidEvento, ref string pxNome, ref string pCpf)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaCondutorEventoInc");

            //executa a operação
            string retorno = OpGravaEvIncCondutor.RetornaCondutor(pidEvento, ref pxNome, ref pCpf);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaCondutorEventoInc", retorno);

            return retorno;
        }

        /// <summary>
        /// Despite the similar name, the xml goes to OpXMLEvento.GravaXmlMdfe, not to the
        /// OpXml.GravaXmlMdfe used by GravaXmlMdfe.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaXmlMdfeEvento(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaXmlMdfeEvento");

            //executa a operação
            string retorno = OpXMLEvento.GravaXmlMdfe(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaXmlMdfeEvento", retorno);

            return retorno;
        }

        /// <summary>
        /// Stores the return xml of an event through OpXMLEvento.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaXmlRet(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaXmlRet");

            //executa a operação
            string retorno = OpXMLEvento.GravaXmlRet(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaXmlRet", retorno);

            return retorno;
        }

        /// <summary>
        /// Both xml strings are ref parameters. OpXMLEvento.RetornaXmlMdfeRet fills them for event
        /// pidEvento, and they go back to the client with the result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RetornaXmlMdfeRet(string cnpj, int pidEvento, ref string pxmlMdfe, ref string pxmlRet)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaXmlMdfeRet");

            //executa a operação
            string retorno = OpXMLEvento.RetornaXmlMdfeRet(pidEvento, ref pxmlMdfe, ref pxmlRet);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaXmlMdfeRet", retorno);

            return retorno;
        }

        /// <summary>
        /// Keyed by an MDFe id instead of an event id. The label "RetornaXmlMdfeRetMdfe" follows
        /// the called method, not the web method name.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string OpRetornaXmlMdfe(string cnpj, int pidMdfe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaXmlMdfeRetMdfe");

            //executa a operação
            string retorno = OpXMLEvento.RetornaXmlMdfeRetMdfe(pidMdfe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaXmlMdfeRetMdfe", retorno);

            return retorno;
        }


        /// <summary>
        /// Stores the event return from xml through OpEventRetorno.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaEvRetorno(string cnpj, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaEvRetorno");

            //executa a operação
            string retorno = OpEventRetorno.GravaEvRetorno(xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaEvRetorno", retorno);

            return retorno;
        }

        /// <summary>
        /// Only pidMDFe reaches OpNfe; the cnpj serves the operation control.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string OpRetornaNFes(string cnpj, int pidMDFe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "OpRetornaNFes");

            //executa a operação
            string retorno = OpNfe.OpRetornaNFes(pidMDFe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("OpRetornaNFes", retorno);

            return retorno;
        }

        /// <summary>
        /// Looks up by the NFe key chnfe alone; no cnpj is forwarded.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string OpRetornaiMDFeComNFe(string cnpj, string chnfe)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "OpRetornaiMDFeComNFe");

            //executa a operação
            string retorno = OpNfe.OpRetornaiMDFeComNFe(chnfe);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("OpRetornaiMDFeComNFe", retorno);

            return retorno;
        }

        /// <summary>
        /// Follows the same ref pattern as RetornaXmlMdfeRet, but is keyed by an MDFe id and filled
        /// by OpXml with the MDFe xml and the protocol xml.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RetornaXmlMdfeProc(string cnpj, int pidMDFe, ref string pxmlMdfe, ref string pxmlProt)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaXmlMdfeProc");

            //executa a operação
            string retorno = OpXml.RetornaXmlMdfeProc(pidMDFe, ref pxmlMdfe, ref pxmlProt);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaXmlMdfeProc", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards pidMDFe and the text psParamCod to OpHistRetorno.UltParam and returns its
        /// result.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string OpRetornaUltParam(string cnpj, int pidMDFe, string psParamCod)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "OpRetornaUltParam");

            //executa a operação
            string retorno = OpHistRetorno.UltParam(pidMDFe, psParamCod);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("OpRetornaUltParam", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards the cnpj, series, id, Uf and FormaEmissao to OpDuplicaMdfe.DuplicaMDfe. Both
        /// control calls use the label "OpDuplicaMdfe".
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string DuplicaMDfe(string cnpj, int serieMdfe, int idMdfe, string Uf, string FormaEmissao)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "OpDuplicaMdfe");

            //executa a operação
            string retorno = OpDuplicaMdfe.DuplicaMDfe(cnpj, serieMdfe, idMdfe, Uf, FormaEmissao);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("OpDuplicaMdfe", retorno);

            return retorno;
        }

        /// <summary>
        /// Besides the cnpj and idMdfe, the two text values ParamCodProt and ParamCodDhProt are
        /// passed on unchanged to OpRelatorioMDFe.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RelatorioMDFe(string cnpj, int idMdfe, string ParamCodProt, string ParamCodDhProt)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RelatorioMDFe");

            //executa a operação
            string retorno = OpRelatorioMDFe.RelatorioMdfe(cnpj, idMdfe, ParamCodProt, ParamCodDhProt);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RelatorioMDFe", retorno);

            return retorno;
        }

        /// <summary>
        /// Forwards the event id with the cUF and cMun codes; the cnpj is not passed on.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaMdfeEvEncerramento(string cnpj, int pidEvento, int cUF, int cMun)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaMdfeEvEncerramento");

            //executa a operação
            string retorno = OpEncerramento.GravaMdfeEvEncerramento(pidEvento, cUF, cMun);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaMdfeEvEncerramento", retorno);

            return retorno;
        }

        /// <summary>
        /// RetornaidStatus and RetornaDescricaoStatus take the same piStatusSefaz value and differ
        /// only in which OpRetornaDadosStatus method runs.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RetornaidStatus(string cnpj, int piStatusSefaz)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaidStatus");

            //executa a operação
            string retorno = OpRetornaDadosStatus.RetornaidStatus(piStatusSefaz);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaidStatus", retorno);

            return retorno;
        }

        [WebMethod(EnableSession = true)]
        public string RetornaDescricaoStatus(string cnpj, int piStatusSefaz)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "RetornaDescricaoStatus");

            //executa a operação
            string retorno = OpRetornaDadosStatus.RetornaDescricaoStatus(piStatusSefaz);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("RetornaDescricaoStatus", retorno);

            return retorno;
        }

        /// <summary>
        /// Here idMdfe is a string, unlike the int MDFe ids elsewhere, and it is forwarded as text
        /// together with the xml.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string GravaEvInfPag(string cnpj, string idMdfe, string xml)
        {
            //inicia o controle de operação
            ControleOp.IniciaOp(cnpj, "GravaEvInfPag");

            //executa a operação
            string retorno = OpEventoInfPag.GravaEvInfPag(idMdfe, xml);

            //finaliza o controle de operação
            ControleOp.FinalizaOp("GravaEvInfPag", retorno);

            return retorno;
        }

    }
}
