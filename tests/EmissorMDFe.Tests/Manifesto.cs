/*
 * Stores a complete road manifest for the test emitter by calling the API's SOAP methods directly,
 * then reads its key and status back from the database. Grava asks TmdfeProxId for the next id,
 * builds a TcGravaMdfe whose id, number and access key all reuse that id, lets the caller change
 * it, and posts the serialized object to GravaDadosMdfes. Chama carries out the SOAP exchange for
 * both calls. Chave and Status query the mdfe table by that same id, so they only find a row once
 * Grava has returned.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;
using api.Entidades;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// A manifest of the test emitter stored through MDFe_api (TmdfeProxId, GravaDadosMdfes), as
    /// the emit screen stores it, with an access key that matches what mdfeRecepcaoLote writes.
    /// </summary>
    static class Manifesto
    {
        /// <summary>Calls a web method of MDFe_api the client's present files don't call; returns its Result text.</summary>
        public static string Chama(string pmetodo, params object[] pnomesValores)
        {
            // Arguments come in name/value pairs: each even index is an element name and the next
            // index is its value, escaped for XML. For example, ("cnpj", "123") becomes
            // <cnpj>123</cnpj>. An odd count makes the last pair read past the end of the array
            // and throw.
            StringBuilder corpo = new StringBuilder();
            for (int i = 0; i < pnomesValores.Length; i += 2)
                corpo.Append("<" + pnomesValores[i] + ">" + System.Security.SecurityElement.Escape(Convert.ToString(pnomesValores[i + 1])) + "</" + pnomesValores[i] + ">");
            // UTF-8 is set both on the client and in the Content-Type header, so accented text in
            // the body is encoded the way the header declares.
            WebClient web = new WebClient { Encoding = Encoding.UTF8 };
            web.Headers["Content-Type"] = "text/xml; charset=utf-8";
            // The SOAPAction is the quoted method name under the tempuri.org namespace, which is
            // the same namespace given to the body element below.
            web.Headers["SOAPAction"] = "\"http://tempuri.org/" + pmetodo + "\"";
            XmlDocument resposta = new XmlDocument();
            // UploadString sends the envelope as a POST and returns the whole reply, which is then
            // parsed. A reply that is not XML makes LoadXml throw.
            resposta.LoadXml(web.UploadString(Cliente.UrlApi, "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + pmetodo + " xmlns=\"http://tempuri.org/\">" + corpo + "</" + pmetodo + "></soap:Body></soap:Envelope>"));
            // The result is the text of the first <method>Result element in the tempuri.org
            // namespace. If there is no such element, this line throws instead of returning empty
            // text.
            return resposta.GetElementsByTagName(pmetodo + "Result", "http://tempuri.org/")[0].InnerText;
        }

        /// <summary>Stores a new manifest (changed by pajuste first); returns its id.</summary>
        public static int Grava(Action<TcGravaMdfe> pajuste = null)
        {
            // The reserved id comes back in the Codigo of the TcRetorno and is parsed as an
            // integer. It is reused as idMDFe, as the manifest number and inside the access key,
            // so each call gives a different manifest and key.
            int id = int.Parse(TcRetorno.Deserializa(Chama("TmdfeProxId", "cnpj", Cliente.Cnpj)).Codigo);
            // A single timestamp feeds the emission date, the travel date and the yyMM in both
            // keys, so these values agree even when the call crosses midnight or a month boundary.
            DateTime agora = DateTime.Now;
            TcGravaMdfe m = new TcGravaMdfe();
            m.gravadadosmdfe = new TcGravaDadosMdfe
            {
                idMDFe = id.ToString(), Status = "1", CNPJEmitente = Cliente.Cnpj, SerieMDFe = "3", Numero = id.ToString(),
                ChaveAcesso = TcChaveAcesso.GerachaveAcesso("31", agora.ToString("yyMM"), Cliente.Cnpj, "58", "3", id.ToString(), "1", id.ToString()),
                dataEmissao = agora.ToString("dd/MM/yyyy"), horaEmissao = agora.ToString("HHmmss"), TipoTransportador = "1", FormaEmissao = "1",
                TipoEmitente = "2", Ufini = "MG", UfDescarregamento = "SP", dataIniViagem = agora.ToString("dd/MM/yyyy"), horaIniViagem = "080000",
                TotalNFe = "1", VlrTotalMercdTransp = "1500,50", CodMedida = "1", PBTMercTrans = "1200,5", indCanalVerde = "0"
            };
            m.gravarodomdfe = new TcRodo { Rntrc = "12345678" };
            // Most vehicle fields here carry single quotes inside the string ('101', 'MG'), unlike
            // the fields of gravadadosmdfe. They are sent exactly as written.
            m.gravatracaomdfe = new TcTracao
            {
                CodigoInternoVeiculo = "'101'", Placa = "'ABC1234'", Renavam = "'123456789'", Tara = "5000", Capacidade = "20000", CapacidadeM3 = "60",
                TipoRodado = "'03'", TipoCarroceria = "'02'", UfVeiculoTracao = "'MG'", CodAgPorto = "''", Rntrc = "'12345678'"
            };
            m.gravaprop = new TcProp
            {
                Proprietario = "1", TipoProprietário = "1", CnpjCpfProprietario = "'11222333000181'", RntrcProprietario = "'87654321'",
                NomeProprietario = "'Dono Ltda'", IEProprietario = "'123456'", UfProprietario = "'MG'"
            };
            m.gravamuniciocar.Add(new TcMunicipio { MunicipioCod = "3106200", MunicipioDes = "Belo Horizonte" });
            m.gravaufperc.Add(new TcMunicipio { UF = "'RJ'" });
            m.gravamuniciodes.Add(new TcMunicipio { MunicipioCod = "3550308", MunicipioDes = "'Sao Paulo'" });
            m.gravacondutor.Add(new TcCondutor { Cpf = "'52998224725'", Nome = "'Joao Motorista'" });
            m.gravacontratantes.Add(new TcContratantes { CPF_CNPJ = "'11222333000181'" });
            m.gravanfe.Add(new TcNfe
            {
                cMunDescarga = "3550308", ChaveAcesso = "31" + agora.ToString("yyMM") + "11222333000181550010" + id.ToString("000000000") + "100000000",
                Emissao = agora.ToString("dd/MM/yyyy"), Destinatario = "11222333000181", valor = "1500,50", indreentrega = "0"
            });
            m.gravavalepedagio.Add(new TcValePedagio { cnpjforn = "11222333000181", cpf_cnpjpg = Cliente.Cnpj, ncompra = "'777'", vvaleped = "50,00" });
            m.gravaseguracarga.Add(new TcSeguroCargas { respseg = "1", cpf_cnpj_resp = Cliente.Cnpj, xseg = "Seguradora X", cnpj_seguradora = "11222333000181", nApol = "AP123" });
            m.gravapagfrete.Add(new TcPagFrete
            {
                seq_pagamentos = 1, cpf_cnpj = "11222333000181", nome_resp = "Contratante SA", id_estran = "", valor_contrato = "1000,00",
                ind_forma_pag = 1, numero_banco = "001", ag_banco = "1234", cnpj_inst = "", vadiant = "100,00"
            });
            m.gravacomppag.Add(new TcCompPag { seq_pagfrete = 1, tpcomp = "1", valor_comp = "1000,00" });
            // The instalment due date is 30 days ahead and uses yyyyMMdd, while the other dates in
            // this object use dd/MM/yyyy.
            m.gravaparcpag.Add(new TcParcPag { seq_pagamentofrete = 1, numero_parcela = "001", data_vencimento = agora.AddDays(30).ToString("yyyyMMdd"), valor_parcela = "900,00" });
            m.gravaprodpre = new TcProdPre
            {
                tpcarga = "05", desc_prod = "Pecas automotivas", gtin = "", ncm = "87089990", cep_carrega = "30160010", lat_carrega = "",
                long_carrega = "", cep_desc = "01310100", lat_desc = "", long_desc = ""
            };
            // pajuste runs after every default is set and before serialization, so a test can
            // override or clear any part of the manifest.
            if (pajuste != null)
                pajuste(m);
            // GravaDadosMdfes reports failure through MgsErro. Any non-empty text is raised as an
            // exception, so a caller never receives the id of a manifest that was not stored.
            string erro = TcRetorno.Deserializa(Chama("GravaDadosMdfes", "cnpj", Cliente.Cnpj, "xml", TcGravaMdfe.Serializa(m))).MgsErro;
            if (erro != "")
                throw new Exception("GravaDadosMdfes: " + erro);
            return id;
        }

        /// <summary>The manifest's access key and status as MDFe_api keeps them.</summary>
        public static string Chave(int pid) { return Cliente.Linhas("select chaveacesso from mdfe where idmdfe = @p0", pid)[0][0]; }

        /// <summary>
        /// Both lookups take the first column of the first row, so an unknown id leaves no row and
        /// the indexing throws. Status parses idstatus as an integer.
        /// </summary>
        public static int Status(int pid) { return int.Parse(Cliente.Linhas("select idstatus from mdfe where idmdfe = @p0", pid)[0][0]); }
    }
}
