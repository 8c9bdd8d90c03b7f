/*
 * Asks the MDF-e web service which documents for the emitter CNPJ in Genericos.dadosEmitente are
 * still open, and returns each one's key and protocol. ConsultarMDFeNaoEncerradas builds the
 * request XML in a memory stream and reads it back into an XmlDocument. It then sends the root
 * element through the generated SOAP client, with the loaded certificate and a UF header, and
 * walks the retConsMDFeNaoEnc reply. The reqBuffer, xmlWriter and ambiente fields are rebuilt on
 * every call and carry nothing from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using api;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace EmissorMDFe
{
    public class ConMDFeNaoEncerradas
    {
        string ambiente = "";
        private Stream reqBuffer;
        private StreamWriter xmlWriter;

        /// <summary>
        /// Holds one returned document: chMDFe comes from the first child of a reply infMDFe
        /// element and nProt from its second child.
        /// </summary>
        public class MDFeNaoEncerradas
        {
            private string _chMDFe;
            private string _nProt;
            
            public string chMDFe
            {
                get { return _chMDFe; }
                set { _chMDFe = value; }
            }

            public string nProt
            {
                get { return _nProt; }
                set { _nProt = value; }
            }
        }

        /// <summary>
        /// Returns true only when the reply's cStat is 111. Otherwise psErro gets the status and
        /// motivo, or the exception text when the call itself fails. Found entries are appended to
        /// the caller's list, which is not cleared first.
        /// </summary>
        public bool ConsultarMDFeNaoEncerradas(ref List<MDFeNaoEncerradas> listaMdfeNaoEncerradas, ref string psErro)
        {
            // Only ParamGer.cnpj is checked here, while the CNPJ sent below comes from
            // Genericos.dadosEmitente.
            if (api.Entidades.TmdfeParam.ParamGer.cnpj == "")
            {
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }

            // tpAmb goes into the request as its ToString() text.
            ambiente = api.Entidades.TmdfeParam.ParamGer.tpAmb.ToString();
            reqBuffer = new MemoryStream(512000);
            xmlWriter = new StreamWriter(reqBuffer, Encoding.UTF8);
            /* 
             * Montagem do Corpo do XML
             */
            xmlWriter.WriteLine("<consMDFeNaoEnc xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + ambiente + "</tpAmb>");
            xmlWriter.WriteLine("<xServ>CONSULTAR NÃO ENCERRADOS</xServ>");
            // Pads the CNPJ with leading zeros to 14 characters, so "123" becomes
            // "00000000000123"; a longer value is sent unchanged.
            xmlWriter.WriteLine("<CNPJ>" + Genericos.dadosEmitente.Cnpj.PadLeft(14, '0') + "</CNPJ>");
            xmlWriter.WriteLine("</consMDFeNaoEnc>");
            xmlWriter.Flush();
            StreamReader oSR = new StreamReader(reqBuffer, Encoding.UTF8);
            // Writing left the position at the end of the buffer; without this seek, ReadToEnd
            // would return an empty string.
            reqBuffer.Seek(0, SeekOrigin.Begin);
            string xmlCanc = oSR.ReadToEnd();
            Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] xml Consulta MDF-e Não Encerrados:");
            Genericos.GravaLog(xmlCanc);
            XmlDocument docEnvio = new XmlDocument();
            try
            {
                // A parse failure is only logged, and execution continues.
                docEnvio.LoadXml(xmlCanc);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] ERRO ao carregar xml Consulta MDF-e Não Encerrados: \n" + ex.ToString());

            }
            X509Certificate2 x509 = Genericos.carregaCertificado();

            string url_ = api.Entidades.TmdfeParam.ParamGer.webservice.Trim() + "MDFeConsNaoEnc/MDFeConsNaoEnc.asmx";
            Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] URL: " + url_);

            ConsultaNaoEncerradas.MDFeConsNaoEnc goap = new ConsultaNaoEncerradas.MDFeConsNaoEnc();

            goap.Url = url_;
            goap.ClientCertificates.Add(x509);

            /*
             * Carrega Cabeçalho XML
             */

            goap.mdfeCabecMsgValue = new ConsultaNaoEncerradas.mdfeCabecMsg();
            // cUF carries the numeric IBGE code of the emitter's UF as text.
            goap.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            goap.mdfeCabecMsgValue.versaoDados = "3.00";
          
            // No XML declaration is written, so FirstChild is the consMDFeNaoEnc root element, and
            // that element is what gets sent.
            XmlNode nodoEnvio = docEnvio.FirstChild;
            XmlNode nodoGOA;

            string strXMLGOA;
            try
            {
                // Both settings are process-wide on ServicePointManager, so they also apply to
                // every later HTTP request the application makes.
                System.Net.ServicePointManager.Expect100Continue = false;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] enviando: " + nodoEnvio.InnerXml);
                nodoGOA = goap.mdfeConsNaoEnc(nodoEnvio);
                strXMLGOA = nodoGOA.OuterXml;
                Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] resposta: \n" + strXMLGOA);
            }
            catch (Exception ex)
            {
                if (Genericos.log != null)
                {
                    Genericos.GravaLog("[ConsultarMDFeNaoEncerradas] ERRO mdfeConsNaoEnc() \n" + ex.ToString());
                }
                psErro = "Erro ao consultar o Status do serviço na SEFAZ: \n\n" + ex.ToString();
                return false;

            }
            // The request document is reused to hold the reply, which replaces its earlier
            // content.
            docEnvio.LoadXml(nodoGOA.OuterXml);

            // The "*" namespace matches the element whatever namespace the reply declares.
            XmlNodeList xLido = docEnvio.GetElementsByTagName("retConsMDFeNaoEnc", "*");
            Int32 cStat = 0;
            string motivo = "";
            int iReg = 0;
            foreach (XmlNode xNode in xLido)
            {
            
                for (var xNode2 = xNode.FirstChild; xNode2 != null; xNode2 = xNode2.NextSibling)
                {
                    if (xNode2.LocalName.Equals("cStat"))
                    {
                        // Int32.Parse sits outside any try, so a non-numeric cStat throws to the
                        // caller.
                        cStat = Int32.Parse(xNode2.InnerText);
                        
                    }
                    if (xNode2.LocalName.Equals("xMotivo"))
                    {
                         motivo = xNode2.InnerText;
                    }
                    if (xNode2.LocalName.Equals("infMDFe"))
                  {
                    
                        // infMDFe elements are looked up again across the whole document and
                        // picked by iReg, which counts them in the order they are met. The two
                        // stay aligned because iReg advances for every entry, including those
                        // skipped for an empty nProt. Children are read by position, so chMDFe
                        // must come first and nProt second.
                        XmlNodeList xLido2 = docEnvio.GetElementsByTagName("infMDFe", "*");
                        MDFeNaoEncerradas o_mdfe = new MDFeNaoEncerradas();
                        o_mdfe.nProt = "";
                        o_mdfe.chMDFe = xLido2[iReg].ChildNodes[0].InnerText;
                        
                        o_mdfe.nProt=xLido2[iReg].ChildNodes[1].InnerText;
                       
                        if (!o_mdfe.nProt.Equals(""))
                            listaMdfeNaoEncerradas.Add(o_mdfe);
                            iReg += 1;

                    }

                }

            }
            
            // If more than one retConsMDFeNaoEnc element is present, the last cStat and xMotivo
            // seen decide the result.
            if (cStat == 111)
                return true;
            else
            {
                psErro = "Status: " + cStat + "\n" + motivo;
                return false;

            }
        }

    }
}
