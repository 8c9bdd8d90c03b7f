/*
 * Queries the remote MDFeRetRecepcao web service with a receipt number and records the reply
 * through Genericos.apiMDFe. Envia builds a consReciMDFe request from the environment type and the
 * receipt number. When the caller passes no number, it uses the last stored nRec. It sends the
 * request with the client certificate, then reads cStat, xMotivo, chMDFe, dhRecbto, nProt and
 * digVal from infProt, or from retConsReciMDFe when infProt is absent. It maps cStat to a local
 * status and writes a history row with one return-parameter row per non-empty field. It then
 * stores the new status and, for status 4, the returned XML, and reports back through its ref
 * parameters.
 */
namespace EmissorMDFe
{
    #region Using directives

    using System;
    using System.Xml;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using api.Entidades;

    #endregion
    /// <summary>
    /// Holds the id of one MDF-e. reqBuffer and xmlWriter are fields, but they are created and used
    /// only inside Envia, once per call.
    /// </summary>
    public class mdfeRetRecepcao
    {
        private System.IO.Stream reqBuffer;
        private System.IO.StreamWriter xmlWriter;
        /// <summary>
        /// Local id of the MDF-e. It goes into the calls that read the last nRec and that write
        /// history rows, return parameters, status and protocol XML.
        /// </summary>
        private int idMDFe;

        public mdfeRetRecepcao(int pidMDFe)
        {
            idMDFe = pidMDFe;
        }

        /// <summary>
        /// Returns true with psMensagem set to a status summary in the two final status branches.
        /// Returns false when the general parameters have an empty CNPJ, when a return-parameter
        /// write reports an error, or when the mapped status is not above zero outside the status-4
        /// branch. pnRec may be filled from stored history, and pidStatus is overwritten with the
        /// local status that cStat maps to.
        /// </summary>
        public bool Envia(ref string pnRec, ref int pidStatus,ref string psMensagem)
        {
            // Keeps the caller's status from before the query, because pidStatus is replaced
            // further down and the final branch compares the old and new values.
            int pidStatusAtual = pidStatus;

            //carrega dados do Parametros GEral
            if (TmdfeParam.ParamGer.cnpj == "")
            {
                psMensagem = "Parâmetros Gerais não preenchidos";
                return false;
            }

            // Whatever ToString gives for tpAmb, trimmed, becomes the text of the tpAmb element.
            string tpAmb = TmdfeParam.ParamGer.tpAmb.ToString().Trim();

            // If the caller has no receipt number, the last stored nRec for this MDF-e is fetched
            // and deserialized. If that record has no pParam, pnRec stays empty and the request
            // goes out with an empty nRec element.
            if (pnRec == "")
            {
                string lsRetornoUlt = Genericos.apiMDFe.OpRetornaUltParam(Genericos.dadosEmitente.Cnpj, idMDFe, "nRec");

                TcHistEvenRetorno histPar = new TcHistEvenRetorno();
                histPar = TcHistEvenRetorno.Deserializa(lsRetornoUlt);

                if (histPar.pParam != null)
                    pnRec = histPar.pParam.Trim();
            }

            //gera XML 
            string xmlSoapString = "";
            // The request is written as text into an in-memory UTF-8 buffer and read back as one
            // string, which is used for logging and parsing.
            reqBuffer = new System.IO.MemoryStream(512000);
            xmlWriter = new System.IO.StreamWriter(reqBuffer, System.Text.Encoding.UTF8);

            xmlWriter.WriteLine("<consReciMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + tpAmb + "</tpAmb>");
            xmlWriter.WriteLine("<nRec>" + pnRec + "</nRec>");
            xmlWriter.WriteLine("</consReciMDFe>");
            // Pushes the writer's buffered text into reqBuffer so the reader below sees all four
            // lines.
            xmlWriter.Flush();
            
            StreamReader SR = new StreamReader(reqBuffer, System.Text.Encoding.UTF8);
            // Rewinds to the start. After writing, the position sits at the end, and ReadToEnd
            // would return an empty string. The reader also drops the byte-order mark that the
            // UTF-8 writer put first.
            reqBuffer.Seek(0, System.IO.SeekOrigin.Begin);
            xmlSoapString = SR.ReadToEnd();

            Genericos.GravaLog(xmlSoapString);
            Genericos.GravaLog(" - "+DateTime.Now + "xml RetRecepcao: \n");
            Genericos.GravaLog(xmlSoapString);

            XmlDocument doc = new XmlDocument();
            // With no resolver, parsing does not fetch any external resource.
            doc.XmlResolver = null;
            // A parse failure is only logged, and execution continues with whatever doc holds.
            try
            {
                doc.LoadXml(xmlSoapString);
                // Saves the request as xml.xml, relative to the process's current directory,
                // replacing any earlier copy.
                doc.Save("xml.xml");
            }
            catch (Exception n)
            {
                Genericos.GravaLog("Erro ao carregar xml: " + xmlSoapString);
                Genericos.GravaLog(n.Message);
            }

            // The certificate is attached to the SOAP client so it is presented when the
            // connection is made.
            X509Certificate2 x509 = Genericos.carregaCertificado();

            // The trimmed base address and the service path are joined with no separator. A base
            // ending in '/ws/' gives '/ws/MDFeRetRecepcao/MDFeRetRecepcao.asmx', so the configured
            // base has to end with a slash.
            string lsURL = TmdfeParam.ParamGer.webservice.Trim() + "MDFeRetRecepcao/MDFeRetRecepcao.asmx";

            Genericos.GravaLog("URL: " + lsURL);
            //
            //  INÍCIO DA COMUNICAÇÃO COM O WEBSERVICE
            //
            RetRecepcao.MDFeRetRecepcao ws = new RetRecepcao.MDFeRetRecepcao();
            ws.Url = lsURL;
            ws.ClientCertificates.Add(x509);
            ws.mdfeCabecMsgValue = new RetRecepcao.mdfeCabecMsg();
            // The header's cUF is the IBGE code of the emitter's UF, sent as text.
            ws.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            // Uses the same 3.00 that is written as the versao attribute in the request body.
            ws.mdfeCabecMsgValue.versaoDados = "3.00";

            // FirstChild is the consReciMDFe element, because the written text starts with that
            // element and has no declaration.
            XmlNode node = doc.FirstChild;

            Genericos.GravaLog("enviando: " + node.InnerXml);
            // The call blocks until the service answers. Only the parse above is guarded, so SOAP
            // or network exceptions reach the caller.
            XmlNode retorno = ws.mdfeRetRecepcao(node);

            string ret = retorno.OuterXml;
            Genericos.GravaLog("resposta: ");
            Genericos.GravaLog(ret);

            // doc is reused for the reply so that it can be searched by tag name.
            doc.LoadXml(retorno.OuterXml);

            // The "*" namespace matches infProt in any namespace, and only the first match is
            // read.
            XmlNodeList elemRetorno = doc.GetElementsByTagName("infProt", "*");

            // Indexing an empty XmlNodeList returns null instead of throwing, and the null checks
            // below depend on that.
            XmlNode nodeInfProt = (XmlNode)elemRetorno[0];

            //adiciona
            int idHistorico = 0;

            // Zero means no cStat was read. Later steps use it to skip all history writes.
            int ln_cStat = 0;
            string ls_xMotivo = "";
            string ls_chMDFe = "";
            string ls_dhRecbto = "";
            string ls_nProt = "";
            string ls_digVal = "";

            // When there is no infProt, the same child scan runs over the first retConsReciMDFe
            // element. Only those of the six names that are its direct children get picked up.
            if (nodeInfProt == null)
            {
                elemRetorno = doc.GetElementsByTagName("retConsReciMDFe", "*");
                nodeInfProt = (XmlNode)elemRetorno[0];
            }

            if (nodeInfProt != null)
            {
                // Only direct children are scanned, and they are matched by local name, so
                // prefixes do not matter. If an element repeats, its last value wins.
                nodeInfProt = nodeInfProt.FirstChild;

                while (nodeInfProt != null)
                {
                    if (nodeInfProt.LocalName.Equals("cStat"))
                    {
                        // A non-numeric cStat throws FormatException here, and nothing in this
                        // method catches it.
                        ln_cStat = int.Parse(nodeInfProt.InnerText);
                    }

                    if (nodeInfProt.LocalName.Equals("xMotivo"))
                    {
                        ls_xMotivo = nodeInfProt.InnerText.Trim();
                    }

                    if (nodeInfProt.LocalName.Equals("chMDFe"))
                    {
                        ls_chMDFe = nodeInfProt.InnerText.Trim();
                    }

                    if (nodeInfProt.LocalName.Equals("dhRecbto"))
                    {
                        ls_dhRecbto = nodeInfProt.InnerText.Trim();
                    }

                    if (nodeInfProt.LocalName.Equals("nProt"))
                    {
                        ls_nProt = nodeInfProt.InnerText.Trim();
                    }

                    if (nodeInfProt.LocalName.Equals("digVal"))
                    {
                        ls_digVal = nodeInfProt.InnerText.Trim();
                    }

                    nodeInfProt = nodeInfProt.NextSibling;
                }
            }
            else
            {
                // Only the message is set. Execution continues with cStat 0, so the status lookup
                // below is asked about 0.
                psMensagem = "Retorno inesperado: \n\n"+retorno.OuterXml;
            }
            //Adiciona no Hist_Evento
            Genericos.GravaLog("api.RetornaidStatus()");
            TcRetorno.Retorno UpStatus = new TcRetorno.Retorno();
            // Maps the service's cStat to a local status id through the API. Codigo from that
            // reply becomes the new pidStatus.
            string lsRetorno = Genericos.apiMDFe.RetornaidStatus(Genericos.dadosEmitente.Cnpj, ln_cStat); ;
            UpStatus = TcRetorno.Deserializa(lsRetorno);
            
            // pidStatus changes here for the caller even if a later write fails. A null Codigo
            // converts to 0, which leads to the final false branch unless the prior status was 4.
            pidStatus = Convert.ToInt32(UpStatus.Codigo);

 
            // History is written only when a cStat above zero was parsed.
            if (ln_cStat > 0)
            {

                // One history row per query. The id returned by GravaHistorico links every
                // return-parameter row written below. idHistorico is still 0 when this row is
                // requested.
                TcGravaHistorico histPar = new TcGravaHistorico();
                histPar.pidMDFe = idMDFe;
                histPar.pidstatus = pidStatus;
                histPar.pidhistorico = idHistorico;

                string lsParametros = TcGravaHistorico.Serializa(histPar);

                //Item 1.1
                Genericos.GravaLog("api.TcGravaHistorico()");
                TcRetorno.Retorno retIDHist = new TcRetorno.Retorno();
                string retHist = Genericos.apiMDFe.GravaHistorico(Genericos.dadosEmitente.Cnpj, lsParametros);
                retIDHist = TcRetorno.Deserializa(retHist);

                if (retIDHist != null)
                {
                    // If the reply is null, idHistorico stays 0 and the parameter rows are written
                    // with history id 0.
                    idHistorico = Convert.ToInt32(retIDHist.Codigo);
                }

                //adiciona no evento retorno
                if (ln_cStat != 0)
                {
                    // Each non-empty field becomes a pParamCod/pParam pair under the same history
                    // id, in the order cStat, xMotivo, chMDFe, dhRecbto, nProt, digVal. Both code
                    // and value pass through retSQLString first.
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("cStat");
                    retCont.pParam = Genericos.retSQLString(ln_cStat.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    // Any non-empty MgsErro ends the method with false. Later fields stay
                    // unwritten, and the MDF-e status and protocol XML are not saved.
                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno"; 
                        return false;
                    }

                }

                if (ls_xMotivo != "")
                {
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("xMotivo");
                    retCont.pParam = Genericos.retSQLString(ls_xMotivo.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }

                }

                // Written only when the scanned node held a chMDFe child.
                if (ls_chMDFe != "")
                {
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("chMDFe");
                    retCont.pParam = Genericos.retSQLString(ls_chMDFe.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }

                }

                if (ls_dhRecbto != "")
                {
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("dhRecbto");
                    retCont.pParam = Genericos.retSQLString(ls_dhRecbto.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }

                }

                if (ls_nProt != "")
                {
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("nProt");
                    retCont.pParam = Genericos.retSQLString(ls_nProt.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }

                }

                // digVal is the last field. After it, control moves on to the status branches.
                if (ls_digVal != "")
                {
                    TcHistEvenRetorno retCont = new TcHistEvenRetorno();
                    retCont.pidMDFe = idMDFe;
                    retCont.pidhistorico = idHistorico;
                    retCont.pParamCod = Genericos.retSQLString("digVal");
                    retCont.pParam = Genericos.retSQLString(ls_digVal.ToString());

                    lsParametros = TcHistEvenRetorno.Serializa(retCont);

                    Genericos.GravaLog("api.TcGravaHistRet()");
                    TcRetorno.Retorno retHistRet = new TcRetorno.Retorno();
                    string retHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, lsParametros);
                    retHistRet = TcRetorno.Deserializa(retHistRetorno);

                    if (!retHistRet.MgsErro.Equals(""))
                    {
                        psMensagem = "Erro na gravação do Histórico Retorno";
                        return false;
                    }

                }
            }
 
            //Grava status conforme resposta de retorno
            if (pidStatusAtual == 4 && pidStatus != 4)
            {
                // Reached when the MDF-e was at status 4 before the query and the mapped status is
                // different. The stored status is left alone and the message describes the old
                // one. For example, old 4 with new 0 gives 'Status MDF-e: 4 - ...' and returns
                // true.
                TcRetorno.Retorno retStatus = new TcRetorno.Retorno();
                string retDesStatus = Genericos.apiMDFe.RetornaDescricaoStatus(Genericos.dadosEmitente.Cnpj, pidStatusAtual);
                retStatus = TcRetorno.Deserializa(retDesStatus);
                // The status description comes back in the MgsErro field of the reply.
                string lsStatus = retStatus.MgsErro;

                psMensagem = "Status MDF-e: " + pidStatusAtual + " - " + lsStatus + "\n\nStatus SEFAZ: " + ln_cStat.ToString() + " - " + ls_xMotivo;
                return true;
            }
            else if (pidStatus > 0)
            {
                string lsRetornoParam = "";
                //Atualiza status do MDF-e
                Genericos.GravaLog("api.TmdfeGravaStatus()");
                // TmdfeGravaStatus returns an empty string on success and error text otherwise.
                lsRetornoParam = Genericos.apiMDFe.TmdfeGravaStatus(Genericos.dadosEmitente.Cnpj, idMDFe, pidStatus);

                if (!lsRetornoParam.Equals(""))
                {
                    // The error is only shown in a dialog. The method goes on to save the XML and
                    // still returns true.
                    MessageBox.Show("Erro ao gravar Status: " + lsRetornoParam + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                }

                //Grava XML Protocolado
                if (pidStatus == 4)
                {
                    // For status 4 the reply content is stored as the protocol XML. The result of
                    // that save is only logged.
                    TcGravaXML paramXML = new TcGravaXML();
                    paramXML.pidMDFe = idMDFe;
                    // InnerXml leaves out the returned node's own tags and keeps only its content.
                    paramXML.pxmlProt = Genericos.retSQLString(retorno.InnerXml);

                    string lsParam = TcGravaXML.Serializa(paramXML);

                    Genericos.GravaLog("api.GravaXmlProt()");
                    TcRetorno.Retorno retGravaProt = new TcRetorno.Retorno();
                    string xmlProt = Genericos.apiMDFe.GravaXmlProt(Genericos.dadosEmitente.Cnpj, lsParam);
                    retGravaProt = TcRetorno.Deserializa(xmlProt);
                    Genericos.GravaLog("GravaXmlProt Retorno" + retGravaProt.MgsErro);

                }

                TcRetorno.Retorno retStatus = new TcRetorno.Retorno();
                // Looks up the description of the new status for the message.
                string retDesStatus = Genericos.apiMDFe.RetornaDescricaoStatus(Genericos.dadosEmitente.Cnpj, pidStatus);
                retStatus = TcRetorno.Deserializa(retDesStatus);
                string lsStatus = retStatus.MgsErro;

                // For example, status 7, cStat 321 and xMotivo 'X' give 'Status MDF-e: 7 -
                // <description>', a blank line, then 'Status SEFAZ: 321 - X'.
                psMensagem = "Status MDF-e: " + pidStatus + " - " + lsStatus + "\n\nStatus SEFAZ: " + ln_cStat.ToString() + " - " + ls_xMotivo;
                return true;
            }
            else
	        {
                // Nothing is saved here, and psMensagem keeps whatever it already held, such as
                // the 'Retorno inesperado' text.
                return false;
	        }

            
         }
    }      
}
