/*
 * Stores and reads back a manifest's XML, history, SEFAZ returns and events through the service,
 * sending XML and history codes and values as quoted literals built by Literal. Writes come first
 * and the read methods or direct SQL through Servico.Valor check them. Output parameters of a call
 * such as RetornaXmlMdfeProc are read afterwards with Servico.Campo, so each Campo check must
 * follow its call. Events are keyed by an id taken from BuscaProxEvento before GravaEvento stores
 * it, and every later event write uses that id.
 */
using api.Entidades;
using Xunit;

namespace MDFe_api.Tests
{
    /// <summary>
    /// XML, history and events of a manifest, sent as the client sends them: XML and history
    /// codes/values as ready SQL literals ('...').
    /// </summary>
    public class XmlEventoTests
    {
        const string Cnpj = Servico.Cnpj;

        /// <summary>
        /// Doubles each single quote and wraps the text in quotes; for example d'a becomes 'd''a'.
        /// </summary>
        static string Literal(string valor)
        {
            return "'" + valor.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Builds the TcGravaXML payload. The event calls reuse it, passing the event id in
        /// pidMDFe.
        /// </summary>
        static string Xml(int id, string mdfe, string prot)
        {
            return TcGravaXML.Serializa(new TcGravaXML { pidMDFe = id, pxmlMdfe = mdfe, pxmlProt = prot });
        }

        /// <summary>
        /// Builds a return entry whose code and value are sent as quoted literals under history
        /// entry historico.
        /// </summary>
        static string HistRetorno(int id, int historico, string codigo, string valor)
        {
            return TcHistEvenRetorno.Serializa(new TcHistEvenRetorno { pidMDFe = id, pidhistorico = historico, pParamCod = Literal(codigo), pParam = Literal(valor) });
        }

        [Fact]
        public void Xml_historico_e_status_do_manifesto()
        {
            Servico.GaranteStatus();
            int id = Manifesto.Grava();
            const string mdfe = "<MDFe versao='3.00'><infMDFe Id='MDFe1'/></MDFe>", prot = "<protMDFe><nProt>135260000000001</nProt></protMDFe>";

            // The protocol and the manifest XML are saved by separate calls, each leaving the
            // other part null; RetornaXmlMdfeProc then returns both together as output parameters,
            // without the quotes.
            Assert.Equal("", Servico.Retorno("GravaXmlProt", "cnpj", Cnpj, "xml", Xml(id, null, Literal(prot))).MgsErro);
            Assert.Equal("", Servico.Retorno("GravaXmlMdfe", "cnpj", Cnpj, "xml", Xml(id, Literal(mdfe), null)).MgsErro);
            Assert.Equal("", Servico.Retorno("RetornaXmlMdfeProc", "cnpj", Cnpj, "pidMDFe", id, "pxmlMdfe", "", "pxmlProt", "").MgsErro);
            Assert.Equal(mdfe, Servico.Campo("pxmlMdfe"));
            Assert.Equal(prot, Servico.Campo("pxmlProt"));
            // A negated id matches no manifest, so the call answers with the not-found message.
            Assert.Equal("XML não localizado", Servico.Retorno("RetornaXmlMdfeProc", "cnpj", Cnpj, "pidMDFe", -id, "pxmlMdfe", "", "pxmlProt", "").MgsErro);

            // GravaHistorico returns the number of the new history entry: 1, then 2 for this
            // manifest.
            Assert.Equal("1", Servico.Retorno("GravaHistorico", "cnpj", Cnpj, "xml", TcGravaHistorico.Serializa(new TcGravaHistorico { pidMDFe = id, pidstatus = 2 })).Codigo);
            Assert.Equal("2", Servico.Retorno("GravaHistorico", "cnpj", Cnpj, "xml", TcGravaHistorico.Serializa(new TcGravaHistorico { pidMDFe = id, pidstatus = 4 })).Codigo);
            Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", HistRetorno(id, 1, "nRec", "351000000000001")).MgsErro);
            Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", HistRetorno(id, 2, "nRec", "351000000000002")).MgsErro);
            Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", HistRetorno(id, 2, "xMotivo", "Autorizado o uso do MDF-e")).MgsErro);
            // back under entry 1, which already has a stored row: no seq is repeated
            Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", HistRetorno(id, 1, "cStat", "103")).MgsErro);
            Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", HistRetorno(id, 1, "xMotivo", "Lote recebido com sucesso")).MgsErro);
            Assert.Equal(3, System.Convert.ToInt32(Servico.Valor("select count(distinct seq) from mdfehistretorno where idhistorico = 1 and idmdfe = " + id)));

            // The latest nRec is the one under entry 2. nProt was never written, so its value is
            // null.
            Assert.Equal("351000000000002", UltParam(id, "nRec"));
            Assert.Null(UltParam(id, "nProt"));

            TcDadosMdfe dados = TcDadosMdfe.Deserializa(Servico.Chama("SelecionaDadosMdfes", "cnpj", Cnpj, "numeroMDFeParmetro", id));
            // History comes newest first: status 4 (Autorizado) and then status 2 (Enviado).
            Assert.Equal(new[] { "Autorizado", "Enviado" }, dados.historico.ConvertAll(h => h.descricao).ToArray());
            Assert.Contains(dados.histretsefaz, h => h.paramcod == "xMotivo" && h.paravalor == "Autorizado o uso do MDF-e");

            // SEFAZ code 100 maps to status 4, 204 to 7 and 105 to 2; a code with no mapping gives
            // 0.
            Assert.Equal("4", Servico.Retorno("RetornaidStatus", "cnpj", Cnpj, "piStatusSefaz", 100).Codigo);
            Assert.Equal("7", Servico.Retorno("RetornaidStatus", "cnpj", Cnpj, "piStatusSefaz", 204).Codigo);
            Assert.Equal("2", Servico.Retorno("RetornaidStatus", "cnpj", Cnpj, "piStatusSefaz", 105).Codigo);
            Assert.Equal("0", Servico.Retorno("RetornaidStatus", "cnpj", Cnpj, "piStatusSefaz", 1).Codigo);
            // The description arrives in MgsErro; status 6 has none and gives an empty string.
            Assert.Equal("Autorizado", Servico.Retorno("RetornaDescricaoStatus", "cnpj", Cnpj, "piStatusSefaz", 4).MgsErro);
            Assert.Equal("Pendente", Servico.Retorno("RetornaDescricaoStatus", "cnpj", Cnpj, "piStatusSefaz", 1).MgsErro);
            Assert.Equal("", Servico.Retorno("RetornaDescricaoStatus", "cnpj", Cnpj, "piStatusSefaz", 6).MgsErro);
        }

        static string UltParam(int id, string codigo)
        {
            return TcHistEvenRetorno.Deserializa(Servico.Chama("OpRetornaUltParam", "cnpj", Cnpj, "pidMDFe", id, "psParamCod", codigo)).pParam;
        }

        [Fact]
        public void Eventos_do_manifesto()
        {
            int id = Manifesto.Grava();
            int evento = int.Parse(Servico.Retorno("BuscaProxEvento", "cnpj", Cnpj).Codigo);
            // nseqEvento counts per manifest and event type: 1 before any event is saved, 2 after
            // one.
            Assert.Equal("1", Servico.Retorno("BuscaProxNseqEvento", "cnpj", Cnpj, "pidMdfe", id, "tpEvento", 110112).Codigo);
            // dhEvento goes as dd/MM/yyyy HH:mm:ss and is stored split into a yyyyMMdd date and an
            // HHmmss time, as the query below shows.
            Assert.Equal("", Servico.Retorno("GravaEvento", "cnpj", Cnpj, "idEvento", evento, "idStatus", 1, "pidMDFe", id, "tpEvento", "110112",
                "dhEvento", "16/12/2026 10:20:30", "nseqEvento", 1).MgsErro);
            Assert.Equal("2", Servico.Retorno("BuscaProxNseqEvento", "cnpj", Cnpj, "pidMdfe", id, "tpEvento", 110112).Codigo);
            Assert.Equal((evento + 1).ToString(), Servico.Retorno("BuscaProxEvento", "cnpj", Cnpj).Codigo);
            Assert.Equal("", Servico.Retorno("GravaStatusEvento", "cnpj", Cnpj, "idEvento", evento, "idStatus", 4).MgsErro);
            Assert.Equal("4 20261216 102030", Servico.Valor("select idstatus || ' ' || devento || ' ' || hevento from mdfeevento where idevento = " + evento));

            Assert.Equal("", Servico.Retorno("GravaJustCancelamento", "cnpj", Cnpj, "pidEvento", evento, "xJust", "Erro de digitação").MgsErro);
            // A second justification for the same event replaces the first rather than adding a
            // row.
            Assert.Equal("", Servico.Retorno("GravaJustCancelamento", "cnpj", Cnpj, "pidEvento", evento, "xJust", "Dados do veículo errados").MgsErro);
            Assert.Equal("Dados do veículo errados", Servico.Valor("select xjust from mdfeevcancelamento where idevento = " + evento));
            // The closing UF and municipality codes are stored as given.
            Assert.Equal("", Servico.Retorno("GravaMdfeEvEncerramento", "cnpj", Cnpj, "pidEvento", evento, "cUF", 31, "cMun", 3106200).MgsErro);
            Assert.Equal("31 3106200", Servico.Valor("select cuf || ' ' || cmun from mdfeevencerramento where idevento = " + evento));

            Assert.Equal("", Servico.Retorno("GravaCondutorEventoInc", "cnpj", Cnpj, "pidEvento", evento, "xNome", "Novo Condutor", "cpf", "11144477735").MgsErro);
            // The included driver comes back through the pxNome and pCpf output parameters; a
            // negated event id gives the not-found message.
            Assert.Equal("", Servico.Retorno("RetornaCondutorEventoInc", "cnpj", Cnpj, "pidEvento", evento, "pxNome", "", "pCpf", "").MgsErro);
            Assert.Equal("Novo Condutor", Servico.Campo("pxNome"));
            Assert.Equal("11144477735", Servico.Campo("pCpf"));
            Assert.Equal("Condutor não existente", Servico.Retorno("RetornaCondutorEventoInc", "cnpj", Cnpj, "pidEvento", -evento, "pxNome", "", "pCpf", "").MgsErro);

            // event XML: the request by GravaXmlMdfeEvento, the answer by GravaXmlRet (both in pxmlMdfe)
            const string pedido = "<eventoMDFe versao='3.00'/>", resposta = "<retEventoMDFe><cStat>135</cStat></retEventoMDFe>";
            Assert.Equal("", Servico.Retorno("GravaXmlMdfeEvento", "cnpj", Cnpj, "xml", Xml(evento, Literal(pedido), null)).MgsErro);
            Assert.Equal("", Servico.Retorno("GravaXmlRet", "cnpj", Cnpj, "xml", Xml(evento, Literal(resposta), null)).MgsErro);
            // RetornaXmlMdfeRet returns the request in pxmlMdfe and the answer in pxmlRet.
            Assert.Equal("", Servico.Retorno("RetornaXmlMdfeRet", "cnpj", Cnpj, "pidEvento", evento, "pxmlMdfe", "", "pxmlRet", "").MgsErro);
            Assert.Equal(pedido, Servico.Campo("pxmlMdfe"));
            Assert.Equal(resposta, Servico.Campo("pxmlRet"));
            // Looked up by manifest id, OpRetornaXmlMdfe returns this event's id and both XML
            // documents.
            TcXmlMdfe xml = TcXmlMdfe.Deserializa(Servico.Chama("OpRetornaXmlMdfe", "cnpj", Cnpj, "pidMdfe", id));
            Assert.Equal(evento.ToString(), xml.idevento);
            Assert.Equal(pedido, xml.xmlMdfe);
            Assert.Equal(resposta, xml.xmlret);

            // GravaEvRetorno carries the event id in pidMDFe
            Assert.Equal("", Servico.Retorno("GravaEvRetorno", "cnpj", Cnpj, "xml", HistRetorno(evento, 0, "cStat", "135")).MgsErro);
            // Event returns show up under evenretsefaz, tagged with their event id, and the
            // manifest has exactly this one event.
            TcDadosMdfe dados = TcDadosMdfe.Deserializa(Servico.Chama("SelecionaDadosMdfes", "cnpj", Cnpj, "numeroMDFeParmetro", id));
            Assert.Contains(dados.evenretsefaz, r => r.idevento == evento.ToString() && r.paramcod == "cStat" && r.paravalor == "135");
            Assert.Equal("110112", Assert.Single(dados.evento).tpevento);

            TcGravaEvInfPag pag = new TcGravaEvInfPag();
            // The CNPJ goes with punctuation and the value with a decimal comma. They are stored
            // as digits only and as 800.00, and every row carries the event id.
            pag.gravapagfrete.Add(new TcPagFrete { seq_pagamentos = 1, cpf_cnpj = "11.222.333/0001-81", nome_resp = "Contratante SA", id_estran = "",
                valor_contrato = "800,00", ind_forma_pag = 0, numero_banco = "", ag_banco = "", cnpj_inst = "", vadiant = "0", idevento = evento });
            pag.gravacomppag.Add(new TcCompPag { seq_pagfrete = 1, tpcomp = "99", desc_outros = "Carga e descarga", valor_comp = "800,00", idevento = evento });
            pag.gravaparcpag.Add(new TcParcPag { seq_pagamentofrete = 1, numero_parcela = "001", data_vencimento = "2027-02-01", valor_parcela = "800,00", idevento = evento });
            Assert.Equal("", Servico.Retorno("GravaEvInfPag", "cnpj", Cnpj, "idMdfe", id.ToString(), "xml", TcGravaEvInfPag.Serializa(pag)).MgsErro);
            Assert.Equal("1 11222333000181 800.00", Servico.Valor("select seq_pagfrete || ' ' || cpf_cnpj || ' ' || vcontrato from mdfepagfrete where idevento = " + evento));
            Assert.Equal("1 99 Carga e descarga", Servico.Valor("select seq_comppag || ' ' || tpcomp || ' ' || desc_outros from mdfecomppag where idevento = " + evento));
            Assert.Equal("1 2027-02-01 800.00", Servico.Valor("select seq_parcpag || ' ' || dt_vencimento || ' ' || vparcpag from mdfeparcpag where idevento = " + evento));

            // a failing step undoes the event's payment and answers its error as a Retorno
            pag.gravapagfrete[0].nome_resp = new string('x', 61);
            Assert.StartsWith("ERRO gravaMdfePagamentosFrete(): ", Servico.Retorno("GravaEvInfPag", "cnpj", Cnpj, "idMdfe", id.ToString(), "xml", TcGravaEvInfPag.Serializa(pag)).MgsErro);
            // The row saved by the earlier successful call is still there unchanged after the
            // failed one.
            Assert.Equal("1 11222333000181 800.00", Servico.Valor("select seq_pagfrete || ' ' || cpf_cnpj || ' ' || vcontrato from mdfepagfrete where idevento = " + evento));
        }
    }
}
