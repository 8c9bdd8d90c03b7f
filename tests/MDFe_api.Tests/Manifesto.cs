/*
 * Builds manifests for the MDFe_api tests with every part filled, then saves them with
 * GravaDadosMdfes. Strings are formatted the way the client sends them: dates as dd/MM/yyyy or
 * yyyyMMdd, times as HHmmss, decimals with a comma. Values the service puts straight into SQL are
 * already quoted. Keys are built from the id, so a test can find its own manifest and NF-e notes
 * without reading them back first.
 */
using System.Collections.Generic;
using api.Entidades;

namespace MDFe_api.Tests
{
    /// <summary>
    /// A manifest with every part filled, values formatted as the client sends them (the columns
    /// OpGravaMdfe reads as SQL literals come as ready SQL literals).
    /// </summary>
    static class Manifesto
    {
        /// <summary>
        /// For id 42 this gives the fixed prefix, then "000042", "1", "0000004" and "1": 44
        /// characters. Substring keeps the length the same for ids longer than the width by taking
        /// only their leading digits.
        /// </summary>
        public static string Chave(int id)
        {
            return "35261212345678000195580010000" + id.ToString("000000").Substring(0, 6) + "1" + id.ToString("00000000").Substring(0, 7) + "1";
        }

        /// <summary>Access key of the manifest's NF-e number n.</summary>
        public static string ChaveNFe(int id, int n)
        {
            // For id 42 and n 1 this gives the prefix, "000000042", "1" and eight zeros: 44
            // characters as long as n is a single digit. Tests use n 3 as a note that was never
            // saved.
            return "35261211222333000181550010" + id.ToString("000000000") + n + "00000000";
        }

        /// <summary>Saves a new complete manifest through GravaDadosMdfes (after ajuste changes it); returns its id.</summary>
        public static int Grava(System.Action<TcGravaMdfe> ajuste = null)
        {
            // The id comes from TmdfeProxId before saving, and the manifest's number is the same
            // id.
            int id = int.Parse(TcRetorno.Deserializa(Servico.Chama("TmdfeProxId", "cnpj", Servico.Cnpj)).Codigo);
            TcGravaMdfe m = Completo(id);
            // ajuste runs before serialization, so it can null or clear whole parts, and the save
            // then shows whether the service accepts the manifest without them.
            if (ajuste != null)
                ajuste(m);
            // An empty MgsErro means the save succeeded; otherwise the test fails here.
            Xunit.Assert.Equal("", TcRetorno.Deserializa(Servico.Chama("GravaDadosMdfes", "cnpj", Servico.Cnpj, "xml", TcGravaMdfe.Serializa(m))).MgsErro);
            return id;
        }

        public static TcGravaMdfe Completo(int id)
        {
            TcGravaMdfe m = new TcGravaMdfe();
            // SerieMDFe 1 and Status 1 are the values the filter tests expect; the emission and
            // trip dates are dd/MM/yyyy, while NF-e emissions below are yyyyMMdd.
            m.gravadadosmdfe = new TcGravaDadosMdfe
            {
                idMDFe = id.ToString(), Status = "1", ChaveAcesso = Chave(id), CNPJEmitente = Servico.Cnpj, SerieMDFe = "1",
                Numero = id.ToString(), dataEmissao = "15/12/2026", horaEmissao = "101500", TipoTransportador = "1",
                FormaEmissao = "1", TipoEmitente = "2", Ufini = "SP", UfDescarregamento = "MG", dataIniViagem = "16/12/2026",
                horaIniViagem = "080000", TotalNFe = "2", VlrTotalMercdTransp = "1500,50", CodMedida = "1", PBTMercTrans = "1200,1234",
                indCanalVerde = "0"
            };
            // The RNTRC here is plain, while the one in the traction part is a quoted literal.
            m.gravarodomdfe = new TcRodo { Rntrc = "12345678" };
            m.gravatracaomdfe = new TcTracao
            {
                CodigoInternoVeiculo = "'101'", Placa = "'ABC1234'", Renavam = "'123456789'", Tara = "5000", Capacidade = "20000",
                CapacidadeM3 = "60", TipoRodado = "'03'", TipoCarroceria = "'02'", UfVeiculoTracao = "'SP'", CodAgPorto = "''", Rntrc = "'12345678'"
            };
            m.gravaprop = new TcProp
            {
                Proprietario = "1", TipoProprietário = "1", CnpjCpfProprietario = "'11222333000181'", RntrcProprietario = "'87654321'",
                NomeProprietario = "'Dono Ltda'", IEProprietario = "'123456'", UfProprietario = "'SP'"
            };
            // Only the loading municipality's name is unquoted; the unloading one is a literal and
            // comes back from SelMunicipioDescarga as Belo Horizonte.
            m.gravamuniciocar.Add(new TcMunicipio { MunicipioCod = "3550308", MunicipioDes = "São Paulo" });
            // RJ is the one route UF, and the management query reports it as UFPerc.
            m.gravaufperc.Add(new TcMunicipio { UF = "'RJ'" });
            m.gravamuniciodes.Add(new TcMunicipio { MunicipioCod = "3106200", MunicipioDes = "'Belo Horizonte'" });
            m.gravacondutor.Add(new TcCondutor { Cpf = "'12345678909'", Nome = "'João Motorista'" });
            m.gravaciots.Add(new TcCIOTS { CIOT = "'123456789012'", CPF_CNPJ = "'12345678909'" });
            m.gravacontratantes.Add(new TcContratantes { CPF_CNPJ = "'11222333000181'" });
            m.gravainfcpl = new TcInfCPL { InfoCPL = "'Carga fragil'" };
            m.gravainfadfisco = new TcInfAdFisco { InfoAdicionais = "'Informacao ao fisco'" };
            m.gravalacres.Add(new TcLacres { nLacre = "'L001'" });
            m.gravaautxml.Add(new TcAutXLM { Cpf_Cnpj = "'11222333000181'" });
            // Two NF-e notes with keys 1 and 2; their values 1500,50 and 200,00 add up to the
            // VlrTotalMercdTransp above, matching TotalNFe 2.
            m.gravanfe.Add(new TcNfe
            {
                cMunDescarga = "3106200", ChaveAcesso = ChaveNFe(id, 1), Emissao = "20261210",
                Destinatario = "11222333000181", valor = "1500,50", indreentrega = "0"
            });
            m.gravanfe.Add(new TcNfe
            {
                cMunDescarga = "3106200", ChaveAcesso = ChaveNFe(id, 2), Emissao = "20261211",
                Destinatario = "11222333000181", valor = "200,00", indreentrega = "0"
            });
            // The seq fields tie the transport unit, its seals, the cargo unit and its seals to
            // the first NF-e and to each other, all with sequence 1.
            m.gravauntrans.Add(new TcUnidTransp { seq_nfe = "1", seq_unidtranspnfe = "1", tpunidtransp = "1", idunidtransp = "ABC1234", qtdrat = "10,00" });
            m.gravalacrestrans.Add(new TcLacresTransp { seq_nfe = 1, seq_unidtransp = 1, nlacre = "'LT1'" });
            m.gravaunicarga.Add(new TcUnidadeCarga.UnidCarga { seq_nfe = 1, seq_unidtransp = 1, seq_unidcarga = 1, tpUnidCarga = 1, idUnidCarga = "CONT1", qtdRat = 5 });
            m.gravaunilaccarga.Add(new TcUnidadeCarga.LacresCarga { seq_nfe = 1, seq_unidtransp = 1, seq_UnidCarga = 1, nlacre = "LC1" });
            m.gravareboque.Add(new TcReboque
            {
                codintveic = "R1", placa = "REB1234", renavam = "987654321", tara = 3000, capkg = 10000, cpf_cnpj = "", nomeProp = "",
                inscEst = "", rntrc = "0", uf = "", tpprop = "0", tpcar = "2", ufveic = "SP"
            });
            m.gravavalepedagio.Add(new TcValePedagio { cnpjforn = "11222333000181", cpf_cnpjpg = "12345678000195", ncompra = "'777'", vvaleped = "50,00" });
            m.gravaseguracarga.Add(new TcSeguroCargas { respseg = "1", cpf_cnpj_resp = "12345678000195", xseg = "Seguradora X", cnpj_seguradora = "11222333000181", nApol = "AP123" });
            // Both endorsements belong to insurance 1, and tests expect them back in seq_averb
            // order.
            m.gravaaverbseguro.Add(new TcSeguroCarga.AverbacaoSeguro { seq_seguro = 1, seq_averb = 1, nAverb = "AV001" });
            m.gravaaverbseguro.Add(new TcSeguroCarga.AverbacaoSeguro { seq_seguro = 1, seq_averb = 2, nAverb = "AV002" });
            m.gravapagfrete.Add(new TcPagFrete
            {
                seq_pagamentos = 1, cpf_cnpj = "11222333000181", nome_resp = "Contratante SA", id_estran = "", valor_contrato = "1000,00",
                ind_forma_pag = 1, numero_banco = "001", ag_banco = "1234", cnpj_inst = "", vadiant = "100,00"
            });
            m.gravacomppag.Add(new TcCompPag { seq_pagfrete = 1, tpcomp = "1", valor_comp = "1000,00" });
            // This date is yyyy-MM-dd, unlike the other date fields.
            m.gravaparcpag.Add(new TcParcPag { seq_pagamentofrete = 1, numero_parcela = "001", data_vencimento = "2027-01-15", valor_parcela = "900,00" });
            m.gravaprodpre = new TcProdPre
            {
                tpcarga = "05", desc_prod = "Pecas automotivas", gtin = "", ncm = "87089990", cep_carrega = "01001000", lat_carrega = "",
                long_carrega = "", cep_desc = "30110000", lat_desc = "", long_desc = ""
            };
            return m;
        }
    }
}
