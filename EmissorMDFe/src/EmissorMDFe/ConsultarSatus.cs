/*
 * Builds an MDF-e service-status request, sends it to the configured web service with the loaded
 * client certificate, and copies cStat, xMotivo and dhRecbto from the reply into the caller's ref
 * parameters. The request text is written into an in-memory stream, read back as a string for
 * logging, and parsed into an XmlDocument whose first node is the one sent. The endpoint is the
 * configured base address plus a fixed service path. The SOAP header carries the emitter's UF IBGE
 * code and data version 3.00.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace EmissorMDFe
{
    public class ConsultarSatus
    {
        private String ambiente = "";
        private Stream reqBuffer;
        private StreamWriter xmlWriter;

        /// <summary>
        /// Returns true only when the reply holds a nonzero cStat. Returns false when the CNPJ
        /// parameter is empty or the call throws. Each ref output is assigned only if its element
        /// appears, so otherwise the caller keeps its prior value.
        /// </summary>
        public bool ConsultarStatus(ref Int32 pcStatus, ref String pxMotivo, ref String pdhRecbto, ref String psErro)
        {
            // An empty CNPJ stops the method before any XML is built or any network call is made.
            if (api.Entidades.TmdfeParam.ParamGer.cnpj == "")
            {
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }
            ambiente = api.Entidades.TmdfeParam.ParamGer.tpAmb.ToString();

            reqBuffer = new MemoryStream(512000);
            xmlWriter = new StreamWriter(reqBuffer, Encoding.UTF8);
            xmlWriter.WriteLine("<consStatServMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
            xmlWriter.WriteLine("<tpAmb>" + ambiente + "</tpAmb>");
            xmlWriter.WriteLine("<xServ>STATUS</xServ>");
            xmlWriter.WriteLine("</consStatServMDFe>");
            // Flushing moves the writer's buffered text into the MemoryStream; without it the read
            // below could return nothing.
            xmlWriter.Flush();
            StreamReader r = new StreamReader(reqBuffer, Encoding.UTF8);
            // Writing left the position at the end, so the stream is rewound before ReadToEnd.
            reqBuffer.Seek((long)0, SeekOrigin.Begin);
            String sXML = r.ReadToEnd();
            Genericos.GravaLog(DateTime.Now + "xml Consulta Status Serviço:");
            Genericos.GravaLog(sXML);
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                xmldoc.LoadXml(sXML);
            }
            catch (Exception ex1)
            {
                Genericos.GravaLog("Erro ao carregar xml Consulta Status Serviço: ");
                Genericos.GravaLog(ex1.Message);
            }

            System.Security.Cryptography.X509Certificates.X509Certificate2 mycert = Genericos.carregaCertificado();

            //URL
            String url = "";

            ConsultaStatus.MDFeStatusServico wsProxy = new ConsultaStatus.MDFeStatusServico();

            // No separator is inserted, so the trimmed base address must already end with one.
            url = api.Entidades.TmdfeParam.ParamGer.webservice.Trim() + "MDFeStatusServico/MDFeStatusServico.asmx";

            Genericos.GravaLog("URL: " + url);

            wsProxy.Url = url;

            wsProxy.ClientCertificates.Add(mycert);
            wsProxy.mdfeCabecMsgValue = new ConsultaStatus.mdfeCabecMsg();
            wsProxy.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
            wsProxy.mdfeCabecMsgValue.versaoDados = "3.00";
            // The string has no XML declaration, so FirstChild is the consStatServMDFe element
            // itself.
            XmlNode oNodoXML = xmldoc.FirstChild;
            XmlNode xmlresult;
            String strretorno;
            try
            {
                Genericos.GravaLog("enviando: " + oNodoXML.InnerXml);
                xmlresult = wsProxy.mdfeStatusServicoMDF(oNodoXML);

                strretorno = xmlresult.OuterXml;
                Genericos.GravaLog("resposta: ");
                Genericos.GravaLog(strretorno);
            }
            catch (Exception exi)
            {
                if (Genericos.log != null)
                {
                    Genericos.GravaLog("ConsultaStatus() ");
                    Genericos.GravaLog(exi.ToString());
                    psErro = "Erro ao consultar o Status do serviço na SEFAZ";
                }
                return false;
            }

            // The same document object is reused, and the response replaces the request content.
            xmldoc.LoadXml(xmlresult.OuterXml);

            // The "*" namespace matches the element whatever namespace the reply uses.
            XmlNodeList lista = xmldoc.GetElementsByTagName("retConsStatServMDFe", "*");
            Int32 cStat = 0;
            String dhRecbto = "";
            String xMotivo = "";
            XmlNode noStat;

            // Only direct children are scanned. If several matching elements exist, the last one
            // read wins.
            foreach (XmlNode nodeUnidTransp in lista)
            {
                noStat = nodeUnidTransp.FirstChild;
                while (noStat != null)
                {
                    if (noStat.LocalName.Equals("cStat"))
                    {
                        // Int32.Parse runs outside any try, so non-numeric cStat text throws to
                        // the caller.
                        cStat = Int32.Parse(noStat.InnerText);
                        pcStatus = cStat;
                    }
                    if (noStat.LocalName.Equals("xMotivo"))
                    {
                        xMotivo = noStat.InnerText;
                        pxMotivo = xMotivo;
                    }
                    if (noStat.LocalName.Equals("dhRecbto"))
                    {
                        dhRecbto = noStat.InnerText;
                        pdhRecbto = dhRecbto;
                    }
                    noStat = noStat.NextSibling;
                }
            }
            // cStat stays 0 when no cStat element was found.
            if (cStat != 0)
                return true;
            else
                return false;
        }
    }




}
