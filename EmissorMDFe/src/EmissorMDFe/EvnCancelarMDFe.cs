/*
 * Builds the MDF-e cancellation event XML from a DadosEvnCancelamento, signs its infEvento element
 * with the emitter's certificate and sends it to the SEFAZ event-reception web service. Before
 * sending, it reserves an event id through apiMDFe.BuscaProxEvento and records the event, the
 * signed XML and the justification under that id. After the reply it stores the returned XML, then
 * each cStat, xMotivo, chMDFe and dhRegEvento found under infEvento as history rows keyed by the
 * same id. A failed XML load, a service exception or an error message from any recording call
 * after BuscaProxEvento ends with false. Genericos supplies the emitter data, certificate, logging
 * and API client shared by these steps.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using api.Entidades;
using AssinaXML;
using RecepcaoEvento;

/// <summary>
/// Classe que envia o evento de cancelamento de MDFe para a SEFAZ.
/// </summary>

namespace EmissorMDFe
{
    /// <summary>
    /// Keeps the buffer and writer as fields between the steps of enviaSefaz; each call creates
    /// both anew.
    /// </summary>
    public class EvnCancelarMDFe
    {

        public String xmlEnvio = "";

        /// <summary>
        /// The event XML is written into this stream and then read back as a string before parsing.
        /// </summary>
        private System.IO.Stream reqBuffer;
        private System.IO.StreamWriter xmlWriter;

        public EvnCancelarMDFe()
        {

        }

        /// <summary>
        /// dadosEvento.cOrgao is overwritten from the emitter's UF, so any value the caller set is
        /// ignored. The event is recorded through the API before the service is called, so a record
        /// exists even when the send later fails.
        /// </summary>
        public bool enviaSefaz(DadosEvnCancelamento dadosEvento)
        {

            // The size is only an initial capacity; MemoryStream grows if the XML is larger.
            reqBuffer = new System.IO.MemoryStream(512000);

            xmlWriter = new StreamWriter(reqBuffer, Encoding.UTF8);

            // With EvenSeq 1 the suffix is "01", giving "ID110111" + chMDFe + "01"; 12 stays "12",
            // and PadLeft never truncates, so 100 gives three digits.
            string IdEvento = "ID" + dadosEvento.tpEvento + dadosEvento.chMDFe + dadosEvento.EvenSeq.ToString().PadLeft(2, '0');

            //Pego o código IBGE da UF emitente
            dadosEvento.cOrgao = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf);

            /////---------------------------Gera xml do evento------------------------
            xmlWriter.WriteLine("<eventoMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"" + dadosEvento.Versao + "\">");
            // AssinaXML later locates this element by the "Id" attribute, so this is the element
            // the signature covers.
            xmlWriter.WriteLine("<infEvento Id=\"" + IdEvento + "\">");
            xmlWriter.WriteLine("<cOrgao>" + dadosEvento.cOrgao + "</cOrgao>");
            xmlWriter.WriteLine("<tpAmb>" + dadosEvento.tpAmb + "</tpAmb>");
            // This CNPJ comes from dadosEvento, while the recording calls after GravaEvento use
            // Genericos.dadosEmitente.Cnpj.
            xmlWriter.WriteLine("<CNPJ>" + dadosEvento.MdfCNPJEmissor + "</CNPJ>");
            xmlWriter.WriteLine("<chMDFe>" + dadosEvento.chMDFe + "</chMDFe>");
            // dhEvento comes as GravaEvento stores it ("dd/MM/yyyy HH:mm:ss"); the event carries it
            // with the UTC offset, as EnviaEvento writes it.
            xmlWriter.WriteLine("<dhEvento>" + Genericos.ConverteDataHoradh(dadosEvento.dhEvento) + Genericos.CalculaUTC() + "</dhEvento>");
            xmlWriter.WriteLine("<tpEvento>" + dadosEvento.tpEvento + "</tpEvento>");
            // Written without padding, unlike the Id: sequence 1 appears as 1 here and as 01 in
            // the Id.
            xmlWriter.WriteLine("<nSeqEvento>" + dadosEvento.EvenSeq.ToString() + "</nSeqEvento>");
            // versaoEvento uses the same fixed Versao as the root's versao attribute.
            xmlWriter.WriteLine("<detEvento versaoEvento=\"" + dadosEvento.Versao + "\">");
            xmlWriter.WriteLine("<evCancMDFe>");
            xmlWriter.WriteLine("<descEvento>Cancelamento</descEvento>");
            xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
            // Values are concatenated directly; the justification is XML-escaped so that '<' or
            // '&' in it do not break the LoadXml call below.
            xmlWriter.WriteLine("<xJust>" + System.Security.SecurityElement.Escape(dadosEvento.xJust) + "</xJust>");
            xmlWriter.WriteLine("</evCancMDFe>");

            xmlWriter.WriteLine("</detEvento>");
            xmlWriter.WriteLine("</infEvento>");
            xmlWriter.WriteLine("</eventoMDFe>");
            // Without the flush, text still buffered in the writer would not yet be in the stream
            // and the read below would see a truncated document.
            xmlWriter.Flush();

            // The writer emits a UTF-8 byte order mark at the start; the StreamReader detects and
            // skips it, so rXML starts at the first '<'.
            System.IO.StreamReader streamReader = new StreamReader(reqBuffer, Encoding.UTF8);
            // The writer left the position at the end; reading without rewinding would return an
            // empty string.
            reqBuffer.Seek(0, SeekOrigin.Begin);
            string rXML = streamReader.ReadToEnd();

            //Gravo log xml
            Genericos.GravaLog(DateTime.Now + " xml Evento_Cancelamento:");
            Genericos.GravaLog(rXML);

            //Carrego o cabXml em um XMLDoc
            XmlDocument cabXmlDocument = new XmlDocument();
            try
            {
                // A load failure is logged and the method returns false without signing.
                cabXmlDocument.LoadXml(rXML);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("Erro ao carregar xml Evento_Cancelamento: ");
                Genericos.GravaLog(ex.Message);
                return false;
            }

            //Pego o certificado
            X509Certificate2 certificado = Genericos.carregaCertificado();

            //Assino o cabXml
            AssinadorXml axml = new AssinadorXml();
            String Message = "";
            // cabXmlDocument is passed by ref, so the signed document used from here on is
            // whatever AssinaXML leaves in it.
            AssinadorXml.AssinaXML(certificado, "infEvento", "Id", null, ref cabXmlDocument, ref Message);

            //Gravo log xml
            Genericos.GravaLog("XML assinado: ");
            Genericos.GravaLog(cabXmlDocument.InnerXml);

            TcRetorno.Retorno pRetProxEvento = new TcRetorno.Retorno();
            TcRetorno.Retorno pRetGravaEvento = new TcRetorno.Retorno();

            Genericos.GravaLog("api.BuscaProxEvento()");
            // The Codigo of this reply becomes wIdEvento, the key under which the event, both
            // XMLs, the justification and every returned field are stored.
            string wRetBuscaProximoEvento = Genericos.apiMDFe.BuscaProxEvento(dadosEvento.MdfCNPJEmissor);
            pRetProxEvento = TcRetorno.Deserializa(wRetBuscaProximoEvento);
            int wIdEvento = Convert.ToInt32(pRetProxEvento.Codigo);

            // Grava o evento
            Genericos.GravaLog("api.GravaEvento()");
            string wRetGravaEvento = Genericos.apiMDFe.GravaEvento(dadosEvento.MdfCNPJEmissor, wIdEvento, 1, dadosEvento.idMDFe, dadosEvento.tpEvento.ToString(), dadosEvento.dhEvento, dadosEvento.EvenSeq);

            pRetGravaEvento = TcRetorno.Deserializa(wRetGravaEvento);
            // An error message from GravaEvento ends with false; only an empty message leads to
            // storing the signed XML and the justification.
            if (!pRetGravaEvento.MgsErro.Equals(""))
            {


                if (!pRetGravaEvento.MgsErro.Equals(""))
                {
                    return false;
                }
            }
            else
            {

                TcGravaXML wGravaXML = new TcGravaXML();
                wGravaXML.pidMDFe = wIdEvento;
                // The XML stored here is the signed document, the same one sent to the service.
                wGravaXML.pxmlMdfe = Genericos.retSQLString(cabXmlDocument.InnerXml); // XML de envio já assinado
                string wRetGravaXML = TcGravaXML.Serializa(wGravaXML);
                Genericos.GravaLog("api.GravaXmlMdfeEvento()");

                TcRetorno.Retorno pRetGravaXML = new TcRetorno.Retorno();
                string wRetorno1 = Genericos.apiMDFe.GravaXmlMdfeEvento(Genericos.dadosEmitente.Cnpj, wRetGravaXML);
                pRetGravaXML = TcRetorno.Deserializa(wRetorno1);
                if (!pRetGravaXML.MgsErro.Equals(""))
                {
                    return false;
                }

                Genericos.GravaLog("api.GravaJustCancelamento()");
                TcRetorno.Retorno pRetGravaJustCanc = new TcRetorno.Retorno();
                // The justification is passed as the caller gave it, not the escaped form written
                // into xJust.
                string wRetorno2 = Genericos.apiMDFe.GravaJustCancelamento(Genericos.dadosEmitente.Cnpj, wIdEvento, dadosEvento.xJust);
                pRetGravaJustCanc = TcRetorno.Deserializa(wRetorno2);
                // A null MgsErro is treated as success, as is an empty one.
                if (pRetGravaJustCanc.MgsErro != null)
                {
                    if (!pRetGravaJustCanc.MgsErro.Equals(""))
                    {
                        return false;
                    }
                }

            }


            ////---------------Chama serviço-------------//	
            RecepcaoEvento.MDFeRecepcaoEvento ws = new RecepcaoEvento.MDFeRecepcaoEvento();



            // The configured base is trimmed and concatenated with no separator, so it must
            // already end with '/' for the path to be joined correctly.
            ws.Url = api.Entidades.TmdfeParam.ParamGer.webservice.Trim() + "MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx";
            Genericos.GravaLog("URL: " + ws.Url);

            ws.ClientCertificates.Add(certificado);
            // The SOAP header carries the emitter UF code and the same "3.00" data version as the
            // event.
            ws.mdfeCabecMsgValue = new mdfeCabecMsg();
            ws.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            ws.mdfeCabecMsgValue.versaoDados = "3.00";
            // The event XML is written without a declaration, so FirstChild is the eventoMDFe root
            // element sent as the request body; adding a declaration would change which node this
            // picks.
            XmlNode xmlEvento = cabXmlDocument.FirstChild;

            XmlNode retornoXML;
            String result;
            try
            {
                // InnerXml logs the root's children, not the eventoMDFe element itself.
                Genericos.GravaLog("enviando: " + xmlEvento.InnerXml);
                retornoXML = ws.mdfeRecepcaoEvento(xmlEvento);
                result = retornoXML.OuterXml;

                Genericos.GravaLog("resposta: ");
                Genericos.GravaLog(result);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("EvnCancelarMDFe() ");
                Genericos.GravaLog(ex.ToString());
                // Returning here leaves the event, its signed XML and the justification already
                // recorded under wIdEvento.
                return false;
            }


            // Gravar xml de retorno do MDFe
            TcRetorno.Retorno pRetGravaXMLRet = new TcRetorno.Retorno();
            TcGravaXML wGravaXMLRet = new TcGravaXML();
            wGravaXMLRet.pidMDFe = wIdEvento;
            // InnerXml stores only the reply's children, while the parsing below loads the full
            // OuterXml.
            wGravaXMLRet.pxmlMdfe = Genericos.retSQLString(retornoXML.InnerXml);
            string wJsonEnviaDadosRet = TcGravaXML.Serializa(wGravaXMLRet);
            Genericos.GravaLog("api.GravaXMlMdfeRet()");
            string wRetorno3 = Genericos.apiMDFe.GravaXmlRet(Genericos.dadosEmitente.Cnpj, wJsonEnviaDadosRet);
            pRetGravaXMLRet = TcRetorno.Deserializa(wRetorno3);
            // As above, a null MgsErro counts as success.
            if (pRetGravaXMLRet.MgsErro != null)
            {
                if (!pRetGravaXMLRet.MgsErro.Equals(""))
                {
                    return false;
                }
            }


            // The same document object is reused, so from here on it holds the reply and no longer
            // the signed event.
            cabXmlDocument.LoadXml(retornoXML.OuterXml);
            // The "*" namespace matches infEvento in whatever namespace the reply uses.
            XmlNodeList Nodes = cabXmlDocument.GetElementsByTagName("infEvento", "*");
            Int32 intRetornoEvento = 0;

            // Only direct children of each infEvento are read; other element names are ignored. If
            // several infEvento elements appear, intRetornoEvento ends with the last cStat read,
            // and a reply without cStat leaves it at 0, which returns false.
            foreach (XmlNode node in Nodes)
            {
                for (XmlNode aux = node.FirstChild; aux != null; aux = aux.NextSibling)
                {
                    if (aux.LocalName.Equals("cStat"))
                    {
                        // cStat is the only field both kept for the return value and stored as
                        // history; the other three are stored as text only.
                        intRetornoEvento = Int32.Parse(aux.InnerText);
                        TcHistEvenRetorno wHistEvenRetorno = new TcHistEvenRetorno();
                        wHistEvenRetorno.pidMDFe = wIdEvento;
                        wHistEvenRetorno.pParamCod = Genericos.retSQLString("cStat");
                        wHistEvenRetorno.pParam = Genericos.retSQLString(intRetornoEvento.ToString());
                        string wJsonHistEvenRetorno = TcHistEvenRetorno.Serializa(wHistEvenRetorno);

                        Genericos.GravaLog("api.GravaEvRetorno()");

                        TcRetorno.Retorno pRetHistEvenRetorno = new TcRetorno.Retorno();
                        String wRetorno = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, wJsonHistEvenRetorno);
                        pRetHistEvenRetorno = TcRetorno.Deserializa(wRetorno);
                        // Returning here leaves the history rows written so far in place.
                        if (!pRetHistEvenRetorno.MgsErro.Equals(""))
                        {
                            return false;
                        }
                    }
                    // Same history write as for cStat, storing the element text unchanged.
                    if (aux.LocalName.Equals("xMotivo"))
                    {
                        TcHistEvenRetorno wHistEvenRetorno = new TcHistEvenRetorno();
                        wHistEvenRetorno.pidMDFe = wIdEvento;
                        wHistEvenRetorno.pParamCod = Genericos.retSQLString("xMotivo");
                        wHistEvenRetorno.pParam = Genericos.retSQLString(aux.InnerText);
                        string wJsonHistEvenRetorno = TcHistEvenRetorno.Serializa(wHistEvenRetorno);

                        Genericos.GravaLog("api.GravaEvRetorno()");

                        TcRetorno.Retorno pRetHistEvenRetorno = new TcRetorno.Retorno();
                        String wRetorno = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, wJsonHistEvenRetorno);
                        pRetHistEvenRetorno = TcRetorno.Deserializa(wRetorno);
                        if (!pRetHistEvenRetorno.MgsErro.Equals(""))
                        {
                            return false;
                        }
                    }
                    // The key echoed in the reply is stored as returned, independent of the one
                    // sent.
                    if (aux.LocalName.Equals("chMDFe"))
                    {
                        TcHistEvenRetorno wHistEvenRetorno = new TcHistEvenRetorno();
                        wHistEvenRetorno.pidMDFe = wIdEvento;
                        wHistEvenRetorno.pParamCod = Genericos.retSQLString("chMDFe");
                        wHistEvenRetorno.pParam = Genericos.retSQLString(aux.InnerText);
                        string wJsonHistEvenRetorno = TcHistEvenRetorno.Serializa(wHistEvenRetorno);

                        Genericos.GravaLog("api.GravaEvRetorno()");

                        TcRetorno.Retorno pRetHistEvenRetorno = new TcRetorno.Retorno();
                        String wRetorno = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, wJsonHistEvenRetorno);
                        pRetHistEvenRetorno = TcRetorno.Deserializa(wRetorno);
                        if (!pRetHistEvenRetorno.MgsErro.Equals(""))
                        {
                            return false;
                        }
                    }
                    // The registration time is stored as the text the reply gives.
                    if (aux.LocalName.Equals("dhRegEvento"))
                    {
                        TcHistEvenRetorno wHistEvenRetorno = new TcHistEvenRetorno();
                        wHistEvenRetorno.pidMDFe = wIdEvento;
                        wHistEvenRetorno.pParamCod = Genericos.retSQLString("dhRegEvento");
                        wHistEvenRetorno.pParam = Genericos.retSQLString(aux.InnerText);
                        string wJsonHistEvenRetorno = TcHistEvenRetorno.Serializa(wHistEvenRetorno);

                        Genericos.GravaLog("api.GravaEvRetorno()");

                        TcRetorno.Retorno pRetHistEvenRetorno = new TcRetorno.Retorno();
                        String wRetorno = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, wJsonHistEvenRetorno);
                        pRetHistEvenRetorno = TcRetorno.Deserializa(wRetorno);
                        if (!pRetHistEvenRetorno.MgsErro.Equals(""))
                        {
                            return false;
                        }
                    }

                }
            }
            // As in EnviaEvento, only cStat 135 or 136 means the cancellation was registered.
            return intRetornoEvento == 135 || intRetornoEvento == 136;

        }

        /// <summary>
        /// Classe dos dados do evento de cancelamento, inserida na HEADER do XML.
        /// </summary>
        public class DadosEvnCancelamento
        {
            /// <summary>
            /// Internal MDF-e id passed to GravaEvento; it is not written into the XML.
            /// </summary>
            public int idMDFe { get; set; }
            /// <summary>
            /// Overwritten by enviaSefaz from the emitter's UF before the XML is built.
            /// </summary>
            public int cOrgao { get; set; }
            public string chMDFe { get; set; }
            /// <summary>
            /// Fixed; used for both the versao and versaoEvento attributes.
            /// </summary>
            public string Versao { get { return "3.00"; } }
            public string MdfCNPJEmissor { get; set; }
            public string tpAmb { get; set; }
            public string dhEvento { get; set; }
            /// <summary>
            /// Fixed event type, also the first part of the infEvento Id.
            /// </summary>
            public string tpEvento { get { return "110111"; } }
            /// <summary>
            /// Goes into the Id padded to two digits and into nSeqEvento and GravaEvento as a plain
            /// number.
            /// </summary>
            public int EvenSeq { get; set; }
            public string descEvento { get; set; }
            public string nProt { get; set; }
            /// <summary>
            /// Escaped when written into the XML, sent unescaped to GravaJustCancelamento.
            /// </summary>
            public string xJust { get; set; }
        }


    }
}
