/*
 * Calls the service over SOAP, one public method per operation. Each method packs its arguments
 * into an object array in signature order and calls the inherited Invoke with its own name. It
 * then casts the first element of the reply to string. The attribute on each method fixes the SOAP
 * action, the namespaces and the wrapped literal style, so the XML element names come from the
 * method and parameter names. Every call posts to the current Url and blocks the calling thread
 * until a reply or an exception arrives.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace mdfe_api
{
    /// <summary>
    /// Proxy of the MDFe_api web service (SOAP 1.1, namespace http://tempuri.org/), as a web
    /// reference generates it: one method per web method the client calls, with the service's own
    /// parameter names. Url is set from UrlApi in MDF-e.ini (ControleBanco.ValidaConexao,
    /// Genericos.AtualizaDadosBD).
    /// </summary>
    [WebServiceBinding(Name = "MDFe_apiSoap", Namespace = "http://tempuri.org/")]
    public class MDFe_api : SoapHttpClientProtocol
    {
        /// <summary>
        /// Only sets a default endpoint; code that needs another server assigns Url after
        /// construction and before the first call.
        /// </summary>
        public MDFe_api()
        {
            // Each call uses whatever Url holds at that moment, so changing it redirects later
            // calls made through the same instance.
            this.Url = "http://localhost/MDFe_api/MDFe_api.asmx";
        }

        #region Métodos do serviço

        /// <summary>
        /// The first attribute argument becomes the SOAPAction header: the service namespace
        /// followed by the method name. It and RequestNamespace must agree with the service's
        /// description for the request to be recognised.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ConexaoValida", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ConexaoValida(string cnpj)
        {
            // Invoke finds this C# method by the name passed, serializes the array by position
            // against its parameters and returns the response values with the return value at
            // index 0, so the string, the method name and the argument order must stay in step.
            return (string)this.Invoke("ConexaoValida", new object[] { cnpj })[0];
        }

        /// <summary>
        /// In wrapped style each parameter name becomes an element name in the request, so renaming
        /// cnpj or xml here changes what the service receives.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ConexaoGravaDadosBD", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ConexaoGravaDadosBD(string cnpj, string xml)
        {
            // A null at index 0 casts to null without an exception, so a caller may get null back.
            return (string)this.Invoke("ConexaoGravaDadosBD", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/MdfeParamGrava", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string MdfeParamGrava(string cnpj, string xml)
        {
            // The xml argument travels as string content, so its markup is escaped inside the SOAP
            // body rather than embedded as elements.
            return (string)this.Invoke("MdfeParamGrava", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/MdfeParamSeleciona", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string MdfeParamSeleciona(string cnpj)
        {
            // Takes only cnpj; like every method here, the reply is one string that the proxy does
            // not interpret.
            return (string)this.Invoke("MdfeParamSeleciona", new object[] { cnpj })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/MdfeParamExclui", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string MdfeParamExclui(string cnpj)
        {
            return (string)this.Invoke("MdfeParamExclui", new object[] { cnpj })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/MdfeGerenSeleciona", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string MdfeGerenSeleciona(string cnpj, string xml)
        {
            // Sends a document as text alongside cnpj and returns the reply string unchanged.
            return (string)this.Invoke("MdfeGerenSeleciona", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/TmdfeGravaStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TmdfeGravaStatus(string cnpj, int pidMDFe, int pidStatus)
        {
            // Both ints are written as XML integers under the element names pidMDFe and pidStatus.
            return (string)this.Invoke("TmdfeGravaStatus", new object[] { cnpj, pidMDFe, pidStatus })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/TmdfeExcluirMDFe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TmdfeExcluirMDFe(string cnpj, int pidmdfe)
        {
            // Element names are case-sensitive, so the different spellings of the id parameter
            // across methods (pidmdfe, pidMDFe, pidMdfe) cannot be unified without breaking the
            // requests.
            return (string)this.Invoke("TmdfeExcluirMDFe", new object[] { cnpj, pidmdfe })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SelecionaMdfes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SelecionaMdfes(string cnpj, string numeroMDFeParmetro)
        {
            // numeroMDFeParmetro keeps its spelling because it is the element name sent on the
            // wire.
            return (string)this.Invoke("SelecionaMdfes", new object[] { cnpj, numeroMDFeParmetro })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/TmdfeProxId", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TmdfeProxId(string cnpj)
        {
            return (string)this.Invoke("TmdfeProxId", new object[] { cnpj })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/TmdfeProxNumeroMDFe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TmdfeProxNumeroMDFe(string cnpj, string serie)
        {
            // serie travels as text here, not as a number.
            return (string)this.Invoke("TmdfeProxNumeroMDFe", new object[] { cnpj, serie })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/TmdfeRetornaSituacao", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string TmdfeRetornaSituacao(string cnpj, int pidmdfe)
        {
            return (string)this.Invoke("TmdfeRetornaSituacao", new object[] { cnpj, pidmdfe })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SelecionaDadosMdfes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SelecionaDadosMdfes(string cnpj, string numeroMDFeParmetro)
        {
            return (string)this.Invoke("SelecionaDadosMdfes", new object[] { cnpj, numeroMDFeParmetro })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaDadosMdfes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaDadosMdfes(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaDadosMdfes", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaJustCancelamento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaJustCancelamento(string cnpj, int pidEvento, string xJust)
        {
            // Sent in declaration order: cnpj, pidEvento, xJust.
            return (string)this.Invoke("GravaJustCancelamento", new object[] { cnpj, pidEvento, xJust })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaXmlMdfe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaXmlMdfe(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaXmlMdfe", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaXmlProt", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaXmlProt(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaXmlProt", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaHistorico", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaHistorico(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaHistorico", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaHistRetorno", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaHistRetorno(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaHistRetorno", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/BuscaProxNseqEvento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string BuscaProxNseqEvento(string cnpj, int pidMdfe, int tpEvento)
        {
            // The two ints are passed positionally; swapping pidMdfe and tpEvento at a call site
            // would compile but send each under the other's element.
            return (string)this.Invoke("BuscaProxNseqEvento", new object[] { cnpj, pidMdfe, tpEvento })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/BuscaProxEvento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string BuscaProxEvento(string cnpj)
        {
            return (string)this.Invoke("BuscaProxEvento", new object[] { cnpj })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaEvento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaEvento(string cnpj, int idEvento, int idStatus, int pidMDFe, string tpEvento, string dhEvento, int nseqEvento)
        {
            // Seven arguments that the array must list in the signature's order; tpEvento and
            // dhEvento travel as strings, so the caller decides their text format.
            return (string)this.Invoke("GravaEvento", new object[] { cnpj, idEvento, idStatus, pidMDFe, tpEvento, dhEvento, nseqEvento })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaStatusEvento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaStatusEvento(string cnpj, int idEvento, int idStatus)
        {
            return (string)this.Invoke("GravaStatusEvento", new object[] { cnpj, idEvento, idStatus })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaCondutorEventoInc", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaCondutorEventoInc(string cnpj, int pidEvento, string xNome, string cpf)
        {
            // The name comes before the CPF here, the reverse of GravaCondutor.
            return (string)this.Invoke("GravaCondutorEventoInc", new object[] { cnpj, pidEvento, xNome, cpf })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaXmlMdfeEvento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaXmlMdfeEvento(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaXmlMdfeEvento", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaXmlRet", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaXmlRet(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaXmlRet", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaEvRetorno", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaEvRetorno(string cnpj, string xml)
        {
            return (string)this.Invoke("GravaEvRetorno", new object[] { cnpj, xml })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/OpRetornaNFes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string OpRetornaNFes(string cnpj, int pidMDFe)
        {
            return (string)this.Invoke("OpRetornaNFes", new object[] { cnpj, pidMDFe })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/OpRetornaUltParam", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string OpRetornaUltParam(string cnpj, int pidMDFe, string psParamCod)
        {
            // Besides cnpj and the numeric id, the string psParamCod goes as its own element.
            return (string)this.Invoke("OpRetornaUltParam", new object[] { cnpj, pidMDFe, psParamCod })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/RelatorioMDFe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string RelatorioMDFe(string cnpj, int idMdfe, string ParamCodProt, string ParamCodDhProt)
        {
            // The two parameter codes are passed as strings next to the numeric id.
            return (string)this.Invoke("RelatorioMDFe", new object[] { cnpj, idMdfe, ParamCodProt, ParamCodDhProt })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaMdfeEvEncerramento", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaMdfeEvEncerramento(string cnpj, int pidEvento, int cUF, int cMun)
        {
            // cUF and cMun are sent as integers.
            return (string)this.Invoke("GravaMdfeEvEncerramento", new object[] { cnpj, pidEvento, cUF, cMun })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/RetornaidStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string RetornaidStatus(string cnpj, int piStatusSefaz)
        {
            // Like RetornaDescricaoStatus it takes a single numeric status code beside cnpj; the
            // two differ only in the operation invoked.
            return (string)this.Invoke("RetornaidStatus", new object[] { cnpj, piStatusSefaz })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/RetornaDescricaoStatus", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string RetornaDescricaoStatus(string cnpj, int piStatusSefaz)
        {
            return (string)this.Invoke("RetornaDescricaoStatus", new object[] { cnpj, piStatusSefaz })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaEvInfPag", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaEvInfPag(string cnpj, string idMdfe, string xml)
        {
            // idMdfe is a string here, unlike the int id of the other methods, so whatever text
            // the caller passes is sent as is.
            return (string)this.Invoke("GravaEvInfPag", new object[] { cnpj, idMdfe, xml })[0];
        }

        /// <summary>
        /// Both ref parameters are sent in the request and then overwritten with values from the
        /// reply.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/RetornaXmlMdfeProc", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string RetornaXmlMdfeProc(string cnpj, int pidMDFe, ref string pxmlMdfe, ref string pxmlProt)
        {
            // results holds the return value first and then the ref values in parameter order:
            // index 1 is pxmlMdfe, index 2 is pxmlProt.
            object[] results = this.Invoke("RetornaXmlMdfeProc", new object[] { cnpj, pidMDFe, pxmlMdfe, pxmlProt });
            pxmlMdfe = (string)results[1];
            pxmlProt = (string)results[2];
            // The ref values are assigned only after Invoke succeeds, so an exception leaves the
            // caller's variables unchanged.
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/OpRetornaXmlMdfe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string OpRetornaXmlMdfe(string cnpj, int pidMdfe)
        {
            return (string)this.Invoke("OpRetornaXmlMdfe", new object[] { cnpj, pidMdfe })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/DuplicaMDfe", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DuplicaMDfe(string cnpj, int serieMdfe, int idMdfe, string Uf, string FormaEmissao)
        {
            // serieMdfe is an int here, while TmdfeProxNumeroMDFe takes the series as a string.
            return (string)this.Invoke("DuplicaMDfe", new object[] { cnpj, serieMdfe, idMdfe, Uf, FormaEmissao })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GravaCondutor", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GravaCondutor(string cnpj, int idmdfe, string CPF, string Nome)
        {
            // CPF comes before Nome, the reverse of GravaCondutorEventoInc, so callers must follow
            // each signature separately.
            return (string)this.Invoke("GravaCondutor", new object[] { cnpj, idmdfe, CPF, Nome })[0];
        }

        #endregion
    }
}
