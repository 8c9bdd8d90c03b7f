/*
 * SEFAZ stand-in: a small replacement for the tax authority's MDF-e web services (layout 3.00),
 * which can't be reached here. It answers SOAP 1.2 on http://127.0.0.1:<port>/ at the five paths
 * the emitter appends to its "webservice" parameter (matched case-insensitively):
 *   MDFeRecepcao/MDFeRecepcao.asmx             enviMDFe         -> retEnviMDFe
 *   MDFeRetRecepcao/MDFeRetRecepcao.asmx       consReciMDFe     -> retConsReciMDFe
 *   MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx eventoMDFe       -> retEventoMDFe
 *   MDFeStatusServico/MDFeStatusServico.asmx   consStatServMDFe -> retConsStatServMDFe
 *   MDFeConsNaoEnc/MDFeConsNaoEnc.asmx         consMDFeNaoEnc   -> retConsMDFeNaoEnc
 * Every answer is computed from the request and from what it kept (signatures and access keys
 * checked, receipts, protocols and events kept in <state folder>/estado.xml); see ServicosMDFe.
 * No TLS: the emitter's client certificate is not asked for.
 *   mono Sefaz.exe <port> <state folder>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Sefaz
{
    public class Program
    {
        #region Constantes
        public static readonly XNamespace NS_SOAP = "http://www.w3.org/2003/05/soap-envelope";
        private const string NS_WSDL = "http://www.portalfiscal.inf.br/mdfe/wsdl/";
        #endregion

        /// <summary>
        /// One service: its WSDL namespace, its operation and what computes the answer payload
        /// from the request payload and the cUF of the mdfeCabecMsg header.
        /// </summary>
        private class Servico
        {
            public string Namespace;
            public string Operacao;
            public Func<XmlElement, string, XElement> Executa;
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: mono Sefaz.exe <porta> <pasta de estado>");
                return 1;
            }
            int porta = int.Parse(args[0]);
            Directory.CreateDirectory(args[1]);
            ServicosMDFe servicos = new ServicosMDFe(Path.Combine(args[1], "estado.xml"));

            Dictionary<string, Servico> rotas = new Dictionary<string, Servico>(StringComparer.OrdinalIgnoreCase);
            rotas["/MDFeRecepcao/MDFeRecepcao.asmx"] = new Servico { Namespace = NS_WSDL + "MDFeRecepcao", Operacao = "mdfeRecepcaoLote", Executa = servicos.RecepcaoLote };
            rotas["/MDFeRetRecepcao/MDFeRetRecepcao.asmx"] = new Servico { Namespace = NS_WSDL + "MDFeRetRecepcao", Operacao = "mdfeRetRecepcao", Executa = servicos.RetRecepcao };
            rotas["/MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx"] = new Servico { Namespace = NS_WSDL + "MDFeRecepcaoEvento", Operacao = "mdfeRecepcaoEvento", Executa = servicos.RecepcaoEvento };
            rotas["/MDFeStatusServico/MDFeStatusServico.asmx"] = new Servico { Namespace = NS_WSDL + "MDFeStatusServico", Operacao = "mdfeStatusServicoMDF", Executa = servicos.StatusServico };
            rotas["/MDFeConsNaoEnc/MDFeConsNaoEnc.asmx"] = new Servico { Namespace = NS_WSDL + "MDFeConsNaoEnc", Operacao = "mdfeConsNaoEnc", Executa = servicos.ConsNaoEnc };

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            GravaLog("SEFAZ stand-in em http://127.0.0.1:" + porta + "/, estado em " + args[1]);

            // One request at a time, so the state needs no locking.
            while (true)
            {
                HttpListenerContext contexto = listener.GetContext();
                try
                {
                    Atende(contexto, rotas);
                }
                catch (Exception ex)
                {
                    GravaLog("ERRO: " + ex);
                }
                finally
                {
                    contexto.Response.Close();
                }
            }
        }

        #region Atendimento
        private static void Atende(HttpListenerContext pcontexto, Dictionary<string, Servico> protas)
        {
            string caminho = pcontexto.Request.Url.AbsolutePath;
            if (pcontexto.Request.HttpMethod != "POST")
            {
                Responde(pcontexto, 200, "text/plain; charset=utf-8",
                    "SEFAZ stand-in (MDF-e 3.00), SOAP 1.2 POST em:\n" + string.Join("\n", protas.Keys) + "\n");
                return;
            }
            Servico servico;
            if (!protas.TryGetValue(caminho, out servico))
            {
                Responde(pcontexto, 404, "text/plain; charset=utf-8", "Serviço não encontrado: " + caminho + "\n");
                return;
            }

            string corpo;
            using (StreamReader leitor = new StreamReader(pcontexto.Request.InputStream, Encoding.UTF8))
                corpo = leitor.ReadToEnd();

            XmlElement dados;
            string cUF;
            try
            {
                XmlDocument envelope = new XmlDocument();
                envelope.PreserveWhitespace = true;
                envelope.XmlResolver = null;
                envelope.LoadXml(corpo);
                XmlElement mdfeDadosMsg = ServicosMDFe.Filho(ServicosMDFe.Filho(envelope.DocumentElement, "Body"), "mdfeDadosMsg");
                XmlElement payload = ServicosMDFe.PrimeiroElemento(mdfeDadosMsg);
                if (envelope.DocumentElement.NamespaceURI != NS_SOAP.NamespaceName || payload == null)
                    throw new XmlException("envelope SOAP 1.2 sem soap12:Body/mdfeDadosMsg/<mensagem>");
                cUF = ServicosMDFe.Texto(ServicosMDFe.Filho(ServicosMDFe.Filho(envelope.DocumentElement, "Header"), "mdfeCabecMsg"), "cUF");

                // The payload goes into a document of its own, as the emitter signed it, so the
                // envelope's namespace declarations don't enter the canonical form of the signed part.
                XmlDocument documento = new XmlDocument();
                documento.PreserveWhitespace = true;
                documento.XmlResolver = null;
                documento.LoadXml(payload.OuterXml);
                dados = documento.DocumentElement;
            }
            catch (Exception ex)
            {
                GravaLog(caminho + ": requisição inválida: " + ex.Message);
                XElement falha = new XElement(NS_SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "soap12", NS_SOAP),
                    new XElement(NS_SOAP + "Body", new XElement(NS_SOAP + "Fault",
                        new XElement(NS_SOAP + "Code", new XElement(NS_SOAP + "Value", "soap12:Sender")),
                        new XElement(NS_SOAP + "Reason", new XElement(NS_SOAP + "Text",
                            new XAttribute(XNamespace.Xml + "lang", "pt-BR"), "Requisição inválida: " + ex.Message)))));
                Responde(pcontexto, 500, "application/soap+xml; charset=utf-8", falha.ToString(SaveOptions.DisableFormatting));
                return;
            }

            XElement retorno = servico.Executa(dados, cUF);
            GravaLog(caminho + ": " + dados.LocalName + " -> " + retorno.Name.LocalName + " cStat " +
                string.Join("/", ServicosMDFe.ValoresDe(retorno, "cStat")));

            XElement resposta = new XElement(NS_SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "soap12", NS_SOAP),
                new XElement(NS_SOAP + "Body",
                    new XElement(XNamespace.Get(servico.Namespace) + (servico.Operacao + "Result"), retorno)));
            Responde(pcontexto, 200, "application/soap+xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + resposta.ToString(SaveOptions.DisableFormatting));
        }

        private static void Responde(HttpListenerContext pcontexto, int pstatus, string ptipo, string ptexto)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(ptexto);
            pcontexto.Response.StatusCode = pstatus;
            pcontexto.Response.ContentType = ptipo;
            pcontexto.Response.ContentLength64 = bytes.Length;
            pcontexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public static void GravaLog(string ptexto)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ptexto);
        }
        #endregion
    }
}
