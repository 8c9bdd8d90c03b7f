/*
 * Calls MDFe_api's web methods through Servico.Chama and checks the database through
 * Servico.Executa and Servico.Valor, covering connection checks, database versioning, connection
 * data written to both sites' ini files, the emitter's parameters, and saving and reading a full
 * manifest. Tests that rewrite ini files keep their texts and put them back in finally. The
 * manifest test builds one save with extra child rows, counts the rows in each child table, reads
 * the manifest back, saves it again over the same id, and finally forces a child row to fail so it
 * can see the earlier data survive. Decimal values go through as comma-formatted text and are
 * checked both in the columns and in what SelecionaMdfes returns.
 */
using System.IO;
using api.Entidades;
using Xunit;

namespace MDFe_api.Tests
{
    public class ApiTests
    {
        [Fact]
        public void ConexaoValida_responde_vazio_com_banco_acessivel()
        {
            Assert.Equal("", Servico.Chama("ConexaoValida", "cnpj", Servico.Cnpj));
        }

        [Fact]
        public void VersaoBD_em_banco_novo_semeia_status_e_grava_versoes()
        {
            // Emptying the version and both status tables makes VersaoBD treat the database as new
            // and seed them.
            Servico.Executa("delete from mdfebd");
            Servico.Executa("delete from mdfestatus");
            Servico.Executa("delete from mdfestasef");

            // Upgrading to version 5 seeds 6 statuses and 230 status rows, and records versions up
            // to 5.
            Assert.Equal("", Servico.Chama("VersaoBD", "cnpj", Servico.Cnpj, "versao", 5));

            Assert.Equal(6, System.Convert.ToInt32(Servico.Valor("select count(*) from mdfestatus")));
            Assert.Equal(230, System.Convert.ToInt32(Servico.Valor("select count(*) from mdfestasef")));
            Assert.Equal(5, System.Convert.ToInt32(Servico.Valor("select max(idbd) from mdfebd")));
            Assert.Equal("Autorizado", Servico.Valor("select descricao from mdfestatus where idstatus = 4"));
        }

        [Fact]
        public void ConexaoGravaDadosBD_grava_o_ini_do_site_e_do_ERP_e_valida_os_dados_gravados()
        {
            string bin = Path.Combine(Servico.Run, "sites", "MDFe_api", "bin");
            string erp = Path.Combine(Servico.Run, "sites", "MDFeApollo_api", "bin");
            // The ERP site's bin folder may not exist yet. Its ini is kept if present, or deleted
            // afterwards if it was not.
            Directory.CreateDirectory(erp);
            string ini = Path.Combine(bin, "MDF-e.ini"), iniErp = Path.Combine(erp, "MDF-e.ini");
            string original = File.ReadAllText(ini), originalErp = File.Exists(iniErp) ? File.ReadAllText(iniErp) : null;
            IniFileApi atual = new IniFileApi(bin, "MDF-e.ini");
            // Database, user and password come from the current site ini so the written data can
            // connect. Only Arquitetura and the ERP URL change.
            DadosConexao.DadosBD dados = new DadosConexao.DadosBD
            {
                TipoBD = 1, DLL = "", Host = atual.IniReadString("CONFIGURACAO", "Host", ""),
                Database = atual.IniReadString("CONFIGURACAO", "Database", ""), Usuario = atual.IniReadString("CONFIGURACAO", "Usuario", ""),
                Senha = atual.IniReadString("CONFIGURACAO", "Senha", ""), UrlApi = Servico.Url, Arquitetura = 2,
                UrlErp = Servico.Url.Replace("MDFe_api", "MDFeApollo_api")
            };
            try
            {
                // One call writes both files: the ERP ini gets Database and UrlErp, and the site
                // ini gets Arquitetura 2.
                Assert.Equal("", Servico.Chama("ConexaoGravaDadosBD", "cnpj", Servico.Cnpj, "xml", DadosConexao.Serializa(dados)));
                IniFileApi gravado = new IniFileApi(erp, "MDF-e.ini");
                Assert.Equal(dados.Database, gravado.IniReadString("CONFIGURACAO", "Database", ""));
                Assert.Equal(dados.UrlErp, gravado.IniReadString("CONFIGURACAO", "UrlErp", ""));
                Assert.Equal(2, new IniFileApi(bin, "MDF-e.ini").IniReadInt("CONFIGURACAO", "Arquitetura", 0));

                // it validates the data it has just written, not the connection opened before them
                dados.Senha = "errada";
                Assert.NotEqual("", Servico.Chama("ConexaoGravaDadosBD", "cnpj", Servico.Cnpj, "xml", DadosConexao.Serializa(dados)));
            }
            finally
            {
                File.WriteAllText(ini, original);
                if (originalErp == null) File.Delete(iniErp); else File.WriteAllText(iniErp, originalErp);
            }
        }

        [Fact]
        public void VersaoBD_leva_banco_da_versao_3_a_5_e_recusa_sistema_mais_novo()
        {
            // The database is built up to version 5 and every row above 3 is then removed, so the
            // next call starts from version 3.
            Servico.Executa("delete from mdfebd");
            Assert.Equal("", Servico.Chama("VersaoBD", "cnpj", Servico.Cnpj, "versao", 5));
            Servico.Executa("delete from mdfebd where idbd > 3");

            Assert.Equal("", Servico.Chama("VersaoBD", "cnpj", Servico.Cnpj, "versao", 5));
            Assert.Equal(5, System.Convert.ToInt32(Servico.Valor("select max(idbd) from mdfebd")));
            // A request for version 6 is refused, and the message includes the database's version
            // 5.
            Assert.Contains("versão BD: 5", Servico.Chama("VersaoBD", "cnpj", Servico.Cnpj, "versao", 6));
        }

        [Fact]
        public void MdfeParamGrava_e_MdfeParamSeleciona_devolvem_os_parametros()
        {
            TmdfeParam.ParamGerais par = new TmdfeParam.ParamGerais
            {
                cnpj = Servico.Cnpj, tpAmb = 2, proxy = "", porta = 8080, usuarioproxy = "", senhaproxy = "",
                webservice = "http://127.0.0.1:8090/", seriecertificado = "12345678000195.pfx", senhacert = "segredo"
            };
            // it opens the connection a second time: more saves than the pool holds must all pass
            for (int i = 0; i < 110; i++)
                Assert.Equal("", Servico.Chama("MdfeParamGrava", "cnpj", Servico.Cnpj, "xml", TmdfeParam.Serializa(par)));

            // Reading back checks that each field survives the XML round trip.
            TmdfeParam.ParamGerais lido = TmdfeParam.Deserializa(Servico.Chama("MdfeParamSeleciona", "cnpj", Servico.Cnpj));
            Assert.Equal(2, lido.tpAmb);
            Assert.Equal(8080, lido.porta);
            Assert.Equal("http://127.0.0.1:8090/", lido.webservice);
            Assert.Equal("12345678000195.pfx", lido.seriecertificado);
            Assert.Equal("segredo", lido.senhacert);
        }

        [Fact]
        public void MdfeParamGrava_atualiza_e_MdfeParamExclui_apaga_os_parametros()
        {
            // A separate CNPJ keeps the emitter's own parameters untouched.
            const string cnpj = "11222333000181";
            TmdfeParam.ParamGerais par = new TmdfeParam.ParamGerais
            {
                cnpj = cnpj, tpAmb = 1, proxy = "", porta = 0, usuarioproxy = "", senhaproxy = "",
                webservice = "http://127.0.0.1:1/", seriecertificado = "a.pfx", senhacert = ""
            };
            Assert.Equal("", Servico.Chama("MdfeParamGrava", "cnpj", cnpj, "xml", TmdfeParam.Serializa(par)));
            par.tpAmb = 2;
            par.webservice = "http://127.0.0.1:2/";
            // The second save with the same CNPJ updates the row, so the count stays at 1.
            Assert.Equal("", Servico.Chama("MdfeParamGrava", "cnpj", cnpj, "xml", TmdfeParam.Serializa(par)));
            TmdfeParam.ParamGerais lido = TmdfeParam.Deserializa(Servico.Chama("MdfeParamSeleciona", "cnpj", cnpj));
            Assert.Equal(2, lido.tpAmb);
            Assert.Equal("http://127.0.0.1:2/", lido.webservice);
            Assert.Equal(1, System.Convert.ToInt32(Servico.Valor("select count(*) from mdfeparam where cnpj = '" + cnpj + "'")));

            Assert.Equal("", Servico.Chama("MdfeParamExclui", "cnpj", cnpj));
            // With no row the method returns null, while an empty CNPJ returns an empty string.
            Assert.Null(Servico.Chama("MdfeParamSeleciona", "cnpj", cnpj));
            Assert.Equal("", Servico.Chama("MdfeParamSeleciona", "cnpj", ""));
        }

        [Fact]
        public void GravaDadosMdfes_completo_e_SelecionaMdfes_devolve_o_manifesto()
        {
            // decimal shares; the second NF-e's unit with its seal; a second insurance with its endorsement
            System.Action<TcGravaMdfe> ajuste = m =>
            {
                // The share is sent as comma text, e.g. "1,5", and stored as 1.5.
                m.gravauntrans[0].qtdrat = "1,5";
                m.gravaunicarga[0].qtdRat = 5.25m;
                m.gravauntrans.Add(new TcUnidTransp { seq_nfe = "2", seq_unidtranspnfe = "1", tpunidtransp = "1", idunidtransp = "DEF5678", qtdrat = "2" });
                // String values carry their own single quotes, like the ones Manifesto builds. The
                // placa read back has none.
                m.gravalacrestrans.Add(new TcLacresTransp { seq_nfe = 2, seq_unidtransp = 1, nlacre = "'LT2'" });
                m.gravaseguracarga.Add(new TcSeguroCargas { respseg = "1", cpf_cnpj_resp = "12345678000195", xseg = "Seguradora Y", cnpj_seguradora = "11222333000181", nApol = "AP456" });
                m.gravaaverbseguro.Add(new TcSeguroCarga.AverbacaoSeguro { seq_seguro = 2, seq_averb = 1, nAverb = "AV003" });
            };
            int id = Manifesto.Grava(ajuste);
            // Counts the manifest's rows in each child table. The expected 2, 2, 1, 1, 3 are the
            // base manifest plus the additions made by ajuste.
            System.Func<int[]> linhas = () => System.Array.ConvertAll(new[] { "mdfeunidtranspnfe", "mdfelacunidtransp", "mdfeunidcarganfe", "mdfelacunidcarganfe", "mdfeaverbseg" },
                t => System.Convert.ToInt32(Servico.Valor("select count(*) from " + t + " where idmdfe = " + id)));
            Assert.Equal(new[] { 2, 2, 1, 1, 3 }, linhas());

            TcMdfe lido = TcMdfe.Deserializa(Servico.Chama("SelecionaMdfes", "cnpj", Servico.Cnpj, "numeroMDFeParmetro", id));
            Assert.Equal(Manifesto.Chave(id), lido.mdfe.ChaveAcesso);
            Assert.Equal("20261215", lido.mdfe.dEmi);
            Assert.Equal("ABC1234", lido.mdfe.Placa);
            Assert.Equal("12345678", lido.rodo.Rntrc);
            Assert.Equal("Dono Ltda", lido.mdfe.xNome);
            Assert.Equal("São Paulo", lido.mdfemuncarrega[0].MunicipioDes);
            Assert.Equal("RJ", lido.ufperc[0].UF);
            Assert.Equal("Belo Horizonte", lido.mdfemundescarrega[0].MunicipioDes);
            Assert.Equal("João Motorista", lido.condutor[0].Nome);
            Assert.Equal(Manifesto.ChaveNFe(id, 1), lido.nfe[0].ChaveAcesso);
            Assert.Equal("REB1234", lido.reboque[0].placa);
            Assert.Equal("AP123", lido.segurocarga[0].nApol);
            Assert.Equal("Pecas automotivas", lido.prodpre.desc_prod);
            Assert.Equal("Carga fragil", lido.mdfe.mdfeinfcpl);
            Assert.Equal(new[] { "AV001", "AV002", "AV003" }, lido.averbseguro.ConvertAll(a => a.nAverb).ToArray());
            // Each NF-e reports one transport unit of its own.
            Assert.Equal("1", lido.nfe.Find(n => n.seq_nfe == "1").qtdUnidTransp);
            Assert.Equal("1", lido.nfe.Find(n => n.seq_nfe == "2").qtdUnidTransp);
            // The cargo quantity keeps all four decimal places.
            Assert.Equal(1200.1234m, System.Convert.ToDecimal(Servico.Valor("select qcarga from mdfe where idmdfe = " + id)));
            // the site reads and writes decimals as the pt-BR client does
            Assert.Equal(1.5m, System.Convert.ToDecimal(Servico.Valor("select qtdrat from mdfeunidtranspnfe where seq_nfe = 1 and idmdfe = " + id)));
            Assert.Equal("1,5", lido.unidtransp.Find(u => u.seq_nfe == "1").qtdrat);
            Assert.Equal(5.25m, lido.unidcarga[0].qtdRat);

            // a second save of the same id updates the manifest and replaces its lists
            TcGravaMdfe m = Manifesto.Completo(id);
            ajuste(m);
            m.gravatracaomdfe.Placa = "'XYZ9876'";
            Assert.Equal("", TcRetorno.Deserializa(Servico.Chama("GravaDadosMdfes", "cnpj", Servico.Cnpj, "xml", TcGravaMdfe.Serializa(m))).MgsErro);
            lido = TcMdfe.Deserializa(Servico.Chama("SelecionaMdfes", "cnpj", Servico.Cnpj, "numeroMDFeParmetro", id));
            Assert.Equal("XYZ9876", lido.mdfe.Placa);
            Assert.Equal(2, lido.nfe.Count);
            Assert.Single(lido.condutor);
            Assert.Equal(new[] { 2, 2, 1, 1, 3 }, linhas());

            // a failing child row (seal longer than its column) undoes the whole save
            m.gravatracaomdfe.Placa = "'AAA0000'";
            m.gravalacrestrans[0].nlacre = "'" + new string('9', 30) + "'";
            Assert.NotEqual("", TcRetorno.Deserializa(Servico.Chama("GravaDadosMdfes", "cnpj", Servico.Cnpj, "xml", TcGravaMdfe.Serializa(m))).MgsErro);
            Assert.Equal("XYZ9876", Servico.Valor("select placa from mdfetracao where idmdfe = " + id));
        }
    }
}
