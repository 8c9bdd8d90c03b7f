/*
 * Every service call needs its header object set first: Url, ClientCertificates and
 * mdfeCabecMsgValue are assigned on the proxy, and then the single operation is called. The
 * framework uses the SoapHeader attribute to find the header property by name, serializes it into
 * the SOAP 1.2 envelope next to the bare payload element, and reads the response body back into an
 * XmlNode. All five services share the same shape and differ only in the namespace constant, the
 * operation name and the result element. Each service also declares its own header class, because
 * the header's XML namespace must be that service's namespace.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

// Proxies of SEFAZ's five MDF-e web services (SOAP 1.2), as web references generate them: each
// service in its own namespace, with one operation that sends the payload element in mdfeDadosMsg
// under the mdfeCabecMsg header (cUF, versaoDados) and returns the answer element found inside
// {operacao}Result. Url is the webservice parameter plus the service path; ClientCertificates
// carries the emitter's certificate for mutual TLS.

namespace Recepcao
{
    /// <summary>
    /// Serviço MDFeRecepcao: envia o lote enviMDFe assinado e devolve o retEnviMDFe.
    /// </summary>
    [WebServiceBinding(Name = "MDFeRecepcaoSoap12", Namespace = MDFeRecepcao.Ns)]
    public class MDFeRecepcao : SoapHttpClientProtocol
    {
        /// <summary>
        /// The whole binding depends on this constant. It is the binding namespace, the prefix of
        /// the SOAPAction, the namespace of the header, and the namespace of both the payload and
        /// the result elements. A single wrong character makes the server's answer go unrecognized.
        /// </summary>
        public const string Ns = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcao";
        /// <summary>
        /// Set this through mdfeCabecMsgValue before calling. The SoapHeader attribute reaches it
        /// by the property's name as a string, so renaming the property breaks header
        /// serialization.
        /// </summary>
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeRecepcao()
        {
            // The version is set in the constructor, so every call on this instance uses the SOAP
            // 1.2 envelope and content type that the Soap12 binding expects, not the 1.1 default.
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public mdfeCabecMsg mdfeCabecMsgValue
        {
            get { return mdfeCabecMsgValueField; }
            set { mdfeCabecMsgValueField = value; }
        }

        /// <summary>
        /// Direction InOut sends this header with the request and also copies a same-named header
        /// from the response back into mdfeCabecMsgValue.
        /// </summary>
        [SoapHeader("mdfeCabecMsgValue", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod(Ns + "/mdfeRecepcaoLote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoLoteResult", Namespace = Ns)]
        public XmlNode mdfeRecepcaoLote([XmlElement(Namespace = Ns)] XmlNode mdfeDadosMsg)
        {
            // Invoke returns the out values as an object array, and element 0 is the return value
            // deserialized from mdfeRecepcaoLoteResult. With the Bare style, mdfeDadosMsg is
            // written as the body's direct child instead of inside a wrapper element.
            return (XmlNode)this.Invoke("mdfeRecepcaoLote", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// Each namespace declares its own mdfeCabecMsg so that the header is serialized in its own
    /// service's namespace. The header classes cannot be swapped between proxies.
    /// </summary>
    [XmlType(Namespace = MDFeRecepcao.Ns)]
    [XmlRoot(Namespace = MDFeRecepcao.Ns, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        private string cUFField;
        private string versaoDadosField;

        public string cUF
        {
            get { return cUFField; }
            set { cUFField = value; }
        }

        public string versaoDados
        {
            get { return versaoDadosField; }
            set { versaoDadosField = value; }
        }
    }
}

namespace RetRecepcao
{
    /// <summary>
    /// Serviço MDFeRetRecepcao: envia a consulta consReciMDFe do recibo e devolve o retConsReciMDFe.
    /// </summary>
    [WebServiceBinding(Name = "MDFeRetRecepcaoSoap12", Namespace = MDFeRetRecepcao.Ns)]
    public class MDFeRetRecepcao : SoapHttpClientProtocol
    {
        /// <summary>
        /// This is the namespace of the return-of-receipt service. It is used the same way as
        /// MDFeRecepcao.Ns in every attribute of this proxy.
        /// </summary>
        public const string Ns = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRetRecepcao";
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeRetRecepcao()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public mdfeCabecMsg mdfeCabecMsgValue
        {
            get { return mdfeCabecMsgValueField; }
            set { mdfeCabecMsgValueField = value; }
        }

        [SoapHeader("mdfeCabecMsgValue", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod(Ns + "/mdfeRetRecepcao", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRetRecepcaoResult", Namespace = Ns)]
        public XmlNode mdfeRetRecepcao([XmlElement(Namespace = Ns)] XmlNode mdfeDadosMsg)
        {
            // Element 0 of the Invoke result is read from mdfeRetRecepcaoResult.
            return (XmlNode)this.Invoke("mdfeRetRecepcao", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// The header is declared again here for the MDFeRetRecepcao namespace.
    /// </summary>
    [XmlType(Namespace = MDFeRetRecepcao.Ns)]
    [XmlRoot(Namespace = MDFeRetRecepcao.Ns, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        private string cUFField;
        private string versaoDadosField;

        public string cUF
        {
            get { return cUFField; }
            set { cUFField = value; }
        }

        public string versaoDados
        {
            get { return versaoDadosField; }
            set { versaoDadosField = value; }
        }
    }
}

namespace RecepcaoEvento
{
    /// <summary>
    /// Serviço MDFeRecepcaoEvento: envia o evento eventoMDFe assinado e devolve o retEventoMDFe.
    /// </summary>
    [WebServiceBinding(Name = "MDFeRecepcaoEventoSoap12", Namespace = MDFeRecepcaoEvento.Ns)]
    public class MDFeRecepcaoEvento : SoapHttpClientProtocol
    {
        /// <summary>
        /// This is the namespace of the event service, used for the binding, the SOAPAction, the
        /// header, and the payload and result elements.
        /// </summary>
        public const string Ns = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeRecepcaoEvento";
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeRecepcaoEvento()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public mdfeCabecMsg mdfeCabecMsgValue
        {
            get { return mdfeCabecMsgValueField; }
            set { mdfeCabecMsgValueField = value; }
        }

        [SoapHeader("mdfeCabecMsgValue", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod(Ns + "/mdfeRecepcaoEvento", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeRecepcaoEventoResult", Namespace = Ns)]
        public XmlNode mdfeRecepcaoEvento([XmlElement(Namespace = Ns)] XmlNode mdfeDadosMsg)
        {
            // Element 0 of the Invoke result is read from mdfeRecepcaoEventoResult.
            return (XmlNode)this.Invoke("mdfeRecepcaoEvento", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// The header class is declared again, bound to the MDFeRecepcaoEvento namespace.
    /// </summary>
    [XmlType(Namespace = MDFeRecepcaoEvento.Ns)]
    [XmlRoot(Namespace = MDFeRecepcaoEvento.Ns, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        private string cUFField;
        private string versaoDadosField;

        public string cUF
        {
            get { return cUFField; }
            set { cUFField = value; }
        }

        public string versaoDados
        {
            get { return versaoDadosField; }
            set { versaoDadosField = value; }
        }
    }
}

namespace ConsultaStatus
{
    /// <summary>
    /// Serviço MDFeStatusServico: envia a consulta consStatServMDFe e devolve o retConsStatServMDFe.
    /// </summary>
    [WebServiceBinding(Name = "MDFeStatusServicoSoap12", Namespace = MDFeStatusServico.Ns)]
    public class MDFeStatusServico : SoapHttpClientProtocol
    {
        /// <summary>
        /// This is the namespace of the status service. Note that its operation name ends in MDF.
        /// </summary>
        public const string Ns = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeStatusServico";
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeStatusServico()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public mdfeCabecMsg mdfeCabecMsgValue
        {
            get { return mdfeCabecMsgValueField; }
            set { mdfeCabecMsgValueField = value; }
        }

        [SoapHeader("mdfeCabecMsgValue", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod(Ns + "/mdfeStatusServicoMDF", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeStatusServicoMDFResult", Namespace = Ns)]
        public XmlNode mdfeStatusServicoMDF([XmlElement(Namespace = Ns)] XmlNode mdfeDadosMsg)
        {
            // The name passed to Invoke is mdfeStatusServicoMDF and must match the method's name.
            // The result is read from mdfeStatusServicoMDFResult.
            return (XmlNode)this.Invoke("mdfeStatusServicoMDF", new object[] { mdfeDadosMsg })[0];
        }
    }

    [XmlType(Namespace = MDFeStatusServico.Ns)]
    [XmlRoot(Namespace = MDFeStatusServico.Ns, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        private string cUFField;
        private string versaoDadosField;

        public string cUF
        {
            get { return cUFField; }
            set { cUFField = value; }
        }

        public string versaoDados
        {
            get { return versaoDadosField; }
            set { versaoDadosField = value; }
        }
    }
}

namespace ConsultaNaoEncerradas
{
    /// <summary>
    /// Serviço MDFeConsNaoEnc: envia a consulta consMDFeNaoEnc e devolve o retConsMDFeNaoEnc.
    /// </summary>
    [WebServiceBinding(Name = "MDFeConsNaoEncSoap12", Namespace = MDFeConsNaoEnc.Ns)]
    public class MDFeConsNaoEnc : SoapHttpClientProtocol
    {
        /// <summary>
        /// This is the namespace of the query for MDF-e not yet closed.
        /// </summary>
        public const string Ns = "http://www.portalfiscal.inf.br/mdfe/wsdl/MDFeConsNaoEnc";
        private mdfeCabecMsg mdfeCabecMsgValueField;

        public MDFeConsNaoEnc()
        {
            this.SoapVersion = SoapProtocolVersion.Soap12;
        }

        public mdfeCabecMsg mdfeCabecMsgValue
        {
            get { return mdfeCabecMsgValueField; }
            set { mdfeCabecMsgValueField = value; }
        }

        [SoapHeader("mdfeCabecMsgValue", Direction = SoapHeaderDirection.InOut)]
        [SoapDocumentMethod(Ns + "/mdfeConsNaoEnc", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("mdfeConsNaoEncResult", Namespace = Ns)]
        public XmlNode mdfeConsNaoEnc([XmlElement(Namespace = Ns)] XmlNode mdfeDadosMsg)
        {
            // Element 0 of the Invoke result is read from mdfeConsNaoEncResult.
            return (XmlNode)this.Invoke("mdfeConsNaoEnc", new object[] { mdfeDadosMsg })[0];
        }
    }

    /// <summary>
    /// The header class is declared again, bound to the MDFeConsNaoEnc namespace.
    /// </summary>
    [XmlType(Namespace = MDFeConsNaoEnc.Ns)]
    [XmlRoot(Namespace = MDFeConsNaoEnc.Ns, IsNullable = false)]
    public class mdfeCabecMsg : SoapHeader
    {
        private string cUFField;
        private string versaoDadosField;

        public string cUF
        {
            get { return cUFField; }
            set { cUFField = value; }
        }

        public string versaoDados
        {
            get { return versaoDadosField; }
            set { versaoDadosField = value; }
        }
    }
}
