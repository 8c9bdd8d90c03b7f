/*
 * Answers five MDF-e requests, each given as its payload element and a UF code, with a layout 3.00
 * reply built through E, reading the fields by local name with Filho and Texto. Authorized
 * manifests, events and the running sequence live in the TcEstadoSefaz loaded in the constructor,
 * and are written back to the same file after every change, so receipt and protocol numbers keep
 * growing across runs. RecepcaoLote must run first before RetRecepcao, RecepcaoEvento or
 * ConsNaoEnc can find a manifest. Each service keeps the first failing cStat in a fixed order and
 * takes the reply text from Motivos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Sefaz
{
    /// <summary>
    /// The five MDF-e services of the SEFAZ stand-in. Each reads the request payload by local
    /// name, checks it against what it kept and answers the payload of the layout 3.00 answer.
    /// Codes and texts (cStat/xMotivo) are the ones of the MDF-e manual; see Motivos.
    /// </summary>
    public class ServicosMDFe
    {
        #region Constantes
        public static readonly XNamespace NS = "http://www.portalfiscal.inf.br/mdfe";
        private const string VER_APLIC = "SEFAZ_STUB_3.00";

        private static readonly Dictionary<int, string> Motivos = new Dictionary<int, string>
        {
            { 100, "Autorizado o uso do MDF-e" },
            { 103, "Arquivo recebido com sucesso" },
            { 104, "Arquivo processado" },
            { 106, "Arquivo não localizado" },
            { 107, "Serviço em Operação" },
            { 111, "Consulta não encerrados localizou MDF-e nessa situação" },
            { 112, "Consulta não encerrados não localizou MDF-e nessa situação" },
            { 135, "Evento registrado e vinculado a MDF-e" },
            { 204, "Rejeição: Duplicidade de MDF-e" },
            { 215, "Rejeição: Falha no schema XML" },
            { 217, "Rejeição: MDF-e não consta na base de dados da SEFAZ" },
            { 218, "Rejeição: MDF-e já está cancelado na base de dados da SEFAZ" },
            { 222, "Rejeição: Protocolo de Autorização de Uso difere do cadastrado" },
            { 227, "Rejeição: Erro na composição do Campo ID" },
            { 253, "Rejeição: Digito Verificador da chave de acesso composta inválida" },
            { 297, "Rejeição: Assinatura difere do calculado" },
            { 298, "Rejeição: Assinatura difere do padrão do Projeto" },
            { 491, "Rejeição: O tpEvento informado inválido" },
            { 609, "Rejeição: MDF-e já está encerrado na base de dados da SEFAZ" },
        };

        private static readonly Dictionary<string, string> Eventos = new Dictionary<string, string>
        {
            { "110111", "Cancelamento" },
            { "110112", "Encerramento" },
            { "110114", "Inclusao Condutor" },
            { "110116", "Pagamento Operacao MDF-e" },
        };
        #endregion

        private readonly string arquivoEstado;
        private readonly TcEstadoSefaz estado;

        public ServicosMDFe(string parquivoEstado)
        {
            arquivoEstado = parquivoEstado;
            estado = TcEstadoSefaz.Deserializa(parquivoEstado);
        }

        #region Serviços
        /// <summary>consStatServMDFe -> retConsStatServMDFe (107).</summary>
        public XElement StatusServico(XmlElement pdados, string pcUF)
        {
            string tpAmb = Texto(pdados, "tpAmb");
            // Only the presence of tpAmb and the xServ value are checked, not the full schema as
            // SEFAZ does, and any accepted request always gets 107 with a fixed tMed of 1.
            int cStat = tpAmb == null || Texto(pdados, "xServ") != "STATUS" ? 215 : 107;
            return new XElement(NS + "retConsStatServMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", tpAmb), E("verAplic", VER_APLIC), E("cStat", cStat), E("xMotivo", Motivos[cStat]),
                E("cUF", pcUF), E("dhRecbto", Agora()), E("tMed", 1));
        }

        /// <summary>
        /// enviMDFe -> retEnviMDFe. Checks the signature of infMDFe and its access key; an MDF-e
        /// that passes is authorized and kept under a new receipt number (103 with infRec/nRec).
        /// </summary>
        public XElement RecepcaoLote(XmlElement pdados, string pcUF)
        {
            XmlElement mdfe = Filho(pdados, "MDFe");
            XmlElement infMDFe = Filho(mdfe, "infMDFe");
            XmlElement ide = Filho(infMDFe, "ide");
            XmlElement emit = Filho(infMDFe, "emit");
            string tpAmb = Texto(ide, "tpAmb");
            string cUF = Texto(ide, "cUF") ?? pcUF;
            string cnpj = Texto(emit, "CNPJ") ?? Texto(emit, "CPF");
            string chave = null;
            string digVal = null;
            string motivoExtra = "";

            int cStat = 0;
            if (pdados.LocalName != "enviMDFe" || ide == null || cnpj == null || tpAmb == null)
                cStat = 215;
            if (cStat == 0)
                cStat = ConfereAssinatura(mdfe, infMDFe, ref digVal);
            if (cStat == 0)
                cStat = ConfereChave(infMDFe, ide, cnpj, ref chave);
            if (cStat == 0)
            {
                TcMDFeAutorizado duplicado = estado.mdfes.FirstOrDefault(m => m.chMDFe == chave);
                if (duplicado != null)
                {
                    cStat = 204;
                    motivoExtra = " [nRec:" + duplicado.nRec + "]";
                }
            }

            XElement retorno = new XElement(NS + "retEnviMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", tpAmb), E("cUF", cUF), E("verAplic", VER_APLIC));
            if (cStat != 0)
            {
                retorno.Add(E("cStat", cStat), E("xMotivo", Motivos[cStat] + motivoExtra));
                return retorno;
            }

            // The MDF-e is authorized right at reception and kept as authorized at once, while
            // SEFAZ processes the lot asynchronously and gives the outcome only through the
            // receipt query.
            TcMDFeAutorizado autorizado = new TcMDFeAutorizado();
            autorizado.chMDFe = chave;
            autorizado.CNPJ = cnpj.PadLeft(14, '0');
            autorizado.tpAmb = tpAmb;
            autorizado.nRec = cUF.PadLeft(2, '0') + "1" + ProximoNumero().PadLeft(12, '0');
            autorizado.dhRecbto = Agora();
            autorizado.nProt = NovoProtocolo(cUF);
            autorizado.digVal = digVal;
            autorizado.situacao = TcMDFeAutorizado.AUTORIZADO;
            estado.mdfes.Add(autorizado);
            TcEstadoSefaz.Serializa(estado, arquivoEstado);

            retorno.Add(E("cStat", 103), E("xMotivo", Motivos[103]),
                E("infRec", E("nRec", autorizado.nRec), E("dhRecbto", autorizado.dhRecbto), E("tMed", 1)));
            return retorno;
        }

        /// <summary>
        /// consReciMDFe -> retConsReciMDFe: 104 with protMDFe/infProt (cStat 100) for a receipt it
        /// gave, 106 for a receipt it doesn't know.
        /// </summary>
        public XElement RetRecepcao(XmlElement pdados, string pcUF)
        {
            string tpAmb = Texto(pdados, "tpAmb");
            string nRec = Texto(pdados, "nRec");
            int cStat = 104;
            TcMDFeAutorizado mdfe = null;
            if (tpAmb == null || nRec == null || !Regex.IsMatch(nRec, "^[0-9]{15}$"))
                cStat = 215;
            else
            {
                mdfe = estado.mdfes.FirstOrDefault(m => m.nRec == nRec);
                if (mdfe == null)
                    cStat = 106;
            }

            XElement retorno = new XElement(NS + "retConsReciMDFe", new XAttribute("versao", "3.00"),
                E("tpAmb", tpAmb), E("verAplic", VER_APLIC), E("nRec", nRec), E("cStat", cStat), E("xMotivo", Motivos[cStat]), E("cUF", pcUF));
            if (mdfe != null)
                retorno.Add(new XElement(NS + "protMDFe", new XAttribute("versao", "3.00"),
                    new XElement(NS + "infProt", new XAttribute("Id", "MDFe" + mdfe.nProt),
                        E("tpAmb", mdfe.tpAmb), E("verAplic", VER_APLIC), E("chMDFe", mdfe.chMDFe), E("dhRecbto", mdfe.dhRecbto),
                        E("nProt", mdfe.nProt), E("digVal", mdfe.digVal), E("cStat", 100), E("xMotivo", Motivos[100]))));
            return retorno;
        }

        /// <summary>
        /// eventoMDFe -> retEventoMDFe/infEvento. Registers cancelamento, encerramento, inclusão de
        /// condutor and pagamento (135) on an authorized MDF-e that is neither cancelled nor closed.
        /// </summary>
        public XElement RecepcaoEvento(XmlElement pdados, string pcUF)
        {
            XmlElement infEvento = Filho(pdados, "infEvento");
            string tpAmb = Texto(infEvento, "tpAmb");
            string cOrgao = Texto(infEvento, "cOrgao");
            string chMDFe = Texto(infEvento, "chMDFe");
            string tpEvento = Texto(infEvento, "tpEvento");
            string nSeqEvento = Texto(infEvento, "nSeqEvento");
            XmlElement detEvento = Filho(infEvento, "detEvento");
            string digVal = null;
            TcMDFeAutorizado mdfe = null;

            int cStat = 0;
            if (pdados.LocalName != "eventoMDFe" || tpAmb == null || chMDFe == null || tpEvento == null || nSeqEvento == null || detEvento == null)
                cStat = 215;
            if (cStat == 0)
                cStat = ConfereAssinatura(pdados, infEvento, ref digVal);
            if (cStat == 0 && !Eventos.ContainsKey(tpEvento))
                cStat = 491;
            if (cStat == 0)
            {
                mdfe = estado.mdfes.FirstOrDefault(m => m.chMDFe == chMDFe);
                XmlNodeList nProt = detEvento.GetElementsByTagName("nProt", "*");
                if (mdfe == null)
                    cStat = 217;
                else if (mdfe.situacao == TcMDFeAutorizado.CANCELADO)
                    cStat = 218;
                else if (mdfe.situacao == TcMDFeAutorizado.ENCERRADO)
                    cStat = 609;
                else if (nProt.Count > 0 && nProt[0].InnerText != mdfe.nProt)
                    cStat = 222;
            }

            XElement infRetorno = new XElement(NS + "infEvento",
                E("tpAmb", tpAmb), E("verAplic", VER_APLIC), E("cOrgao", cOrgao ?? pcUF));
            if (cStat != 0)
            {
                infRetorno.Add(E("cStat", cStat), E("xMotivo", Motivos[cStat]), E("chMDFe", chMDFe), E("tpEvento", tpEvento), E("nSeqEvento", nSeqEvento));
            }
            else
            {
                TcEventoRegistrado evento = new TcEventoRegistrado();
                evento.chMDFe = chMDFe;
                evento.tpEvento = tpEvento;
                evento.nSeqEvento = nSeqEvento;
                evento.dhRegEvento = Agora();
                evento.nProt = NovoProtocolo(chMDFe.Substring(0, 2));
                estado.eventos.Add(evento);
                if (tpEvento == "110111")
                    mdfe.situacao = TcMDFeAutorizado.CANCELADO;
                if (tpEvento == "110112")
                    mdfe.situacao = TcMDFeAutorizado.ENCERRADO;
                TcEstadoSefaz.Serializa(estado, arquivoEstado);

                infRetorno.SetAttributeValue("Id", "ID" + evento.nProt);
                infRetorno.Add(E("cStat", 135), E("xMotivo", Motivos[135]), E("chMDFe", chMDFe), E("tpEvento", tpEvento),
                    E("xEvento", Eventos[tpEvento]), E("nSeqEvento", nSeqEvento), E("dhRegEvento", evento.dhRegEvento), E("nProt", evento.nProt));
            }
            return new XElement(NS + "retEventoMDFe", new XAttribute("versao", "3.00"), infRetorno);
        }

        /// <summary>
        /// consMDFeNaoEnc -> retConsMDFeNaoEnc: chMDFe and nProt of each authorized MDF-e of the
        /// CNPJ that is neither closed nor cancelled (111), or 112 when there is none.
        /// </summary>
        public XElement ConsNaoEnc(XmlElement pdados, string pcUF)
        {
            string tpAmb = Texto(pdados, "tpAmb");
            string cnpj = Texto(pdados, "CNPJ") ?? Texto(pdados, "CPF");
            List<TcMDFeAutorizado> abertos = new List<TcMDFeAutorizado>();
            int cStat = 215;
            if (tpAmb != null && cnpj != null)
            {
                abertos = estado.mdfes.Where(m => m.CNPJ == cnpj.PadLeft(14, '0') && m.situacao == TcMDFeAutorizado.AUTORIZADO).ToList();
                cStat = abertos.Count > 0 ? 111 : 112;
            }
            return new XElement(NS + "retConsMDFeNaoEnc", new XAttribute("versao", "3.00"),
                E("tpAmb", tpAmb), E("verAplic", VER_APLIC), E("cStat", cStat), E("xMotivo", Motivos[cStat]), E("cUF", pcUF),
                abertos.Select(m => E("infMDFe", E("chMDFe", m.chMDFe), E("nProt", m.nProt))));
        }
        #endregion

        #region Conferências
        /// <summary>
        /// Checks the enveloped signature that follows passinado inside ppai: it must be one
        /// reference to "#" + the Id of passinado, carry the certificate in KeyInfo and verify with
        /// it (SignedXml). Returns 0 and the DigestValue in pdigVal, or 298/297.
        /// </summary>
        private static int ConfereAssinatura(XmlElement ppai, XmlElement passinado, ref string pdigVal)
        {
            XmlElement assinatura = Filho(ppai, "Signature");
            if (assinatura == null || assinatura.NamespaceURI != SignedXml.XmlDsigNamespaceUrl)
                return 298;
            try
            {
                SignedXml signedXml = new SignedXml(ppai.OwnerDocument);
                signedXml.LoadXml(assinatura);
                if (signedXml.SignedInfo.References.Count != 1)
                    return 298;
                Reference referencia = (Reference)signedXml.SignedInfo.References[0];
                if (referencia.Uri != "#" + passinado.GetAttribute("Id"))
                    return 298;
                X509Certificate2 certificado = null;
                foreach (KeyInfoClause clausula in signedXml.KeyInfo)
                {
                    KeyInfoX509Data dadosX509 = clausula as KeyInfoX509Data;
                    if (dadosX509 != null && dadosX509.Certificates != null && dadosX509.Certificates.Count > 0)
                        certificado = new X509Certificate2((X509Certificate)dadosX509.Certificates[0]);
                }
                if (certificado == null)
                    return 298;
                // With verifySignatureOnly set to true only the signature itself is verified, so
                // the certificate's validity and chain are never checked, unlike SEFAZ, which
                // rejects a certificate that is not valid.
                if (!signedXml.CheckSignature(certificado, true))
                    return 297;
                pdigVal = Convert.ToBase64String(referencia.DigestValue);
                return 0;
            }
            catch (CryptographicException ex)
            {
                Program.GravaLog("assinatura: " + ex.Message);
                return 298;
            }
        }

        /// <summary>
        /// Checks the access key in Id ("MDFe" + 44 digits) against the ide fields and the emitter:
        /// cUF, year and month of dhEmi, CNPJ, mod, serie, nMDF, tpEmis, cMDF (227), and its check
        /// digit, mod 11 over the first 43 digits, also given in cDV (253).
        /// </summary>
        private static int ConfereChave(XmlElement pinfMDFe, XmlElement pide, string pcnpj, ref string pchave)
        {
            string id = pinfMDFe.GetAttribute("Id");
            string dhEmi = Texto(pide, "dhEmi") ?? "";
            string[] campos = { Texto(pide, "cUF"), Texto(pide, "mod"), Texto(pide, "serie"), Texto(pide, "nMDF"),
                Texto(pide, "tpEmis"), Texto(pide, "cMDF"), Texto(pide, "cDV") };
            if (campos.Contains(null) || !Regex.IsMatch(dhEmi, "^[0-9]{4}-[0-9]{2}-"))
                return 215;
            if (!Regex.IsMatch(id, "^MDFe[0-9]{44}$"))
                return 227;
            pchave = id.Substring(4);
            string composta = campos[0].PadLeft(2, '0') + dhEmi.Substring(2, 2) + dhEmi.Substring(5, 2) + pcnpj.PadLeft(14, '0') +
                campos[1].PadLeft(2, '0') + campos[2].PadLeft(3, '0') + campos[3].PadLeft(9, '0') + campos[4] + campos[5].PadLeft(8, '0');
            if (composta != pchave.Substring(0, 43))
                return 227;
            if (campos[6] != pchave.Substring(43) || DigitoVerificador(composta) != pchave[43] - '0')
                return 253;
            return 0;
        }

        /// <summary>Mod 11, weights 2..9 from the right; a remainder of 0 or 1 gives 0.</summary>
        private static int DigitoVerificador(string pnumero)
        {
            int soma = 0;
            for (int i = 0; i < pnumero.Length; i++)
                soma += (pnumero[pnumero.Length - 1 - i] - '0') * (2 + i % 8);
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }
        #endregion

        #region Auxiliares
        private string ProximoNumero()
        {
            estado.sequencia++;
            return estado.sequencia.ToString();
        }

        /// <summary>15 digits: 9, the UF code, the year and a sequence.</summary>
        private string NovoProtocolo(string pcUF)
        {
            return "9" + pcUF.PadLeft(2, '0') + DateTime.Now.ToString("yy") + ProximoNumero().PadLeft(10, '0');
        }

        private static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        private static XElement E(string pnome, params object[] pconteudo)
        {
            return new XElement(NS + pnome, pconteudo);
        }

        /// <summary>First child element of ppai with that local name, or null.</summary>
        public static XmlElement Filho(XmlNode ppai, string pnome)
        {
            if (ppai == null)
                return null;
            foreach (XmlNode no in ppai.ChildNodes)
                if (no.NodeType == XmlNodeType.Element && no.LocalName == pnome)
                    return (XmlElement)no;
            return null;
        }

        public static XmlElement PrimeiroElemento(XmlNode ppai)
        {
            if (ppai == null)
                return null;
            foreach (XmlNode no in ppai.ChildNodes)
                if (no.NodeType == XmlNodeType.Element)
                    return (XmlElement)no;
            return null;
        }

        /// <summary>Trimmed text of the child element, or null when there is none.</summary>
        public static string Texto(XmlNode ppai, string pnome)
        {
            XmlElement elemento = Filho(ppai, pnome);
            return elemento == null ? null : elemento.InnerText.Trim();
        }

        public static IEnumerable<string> ValoresDe(XElement praiz, string pnome)
        {
            return praiz.Descendants().Where(e => e.Name.LocalName == pnome).Select(e => e.Value);
        }
        #endregion
    }
}
