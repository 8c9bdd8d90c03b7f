/*
 * Tests the MDFe_api methods that give out ids and numbers, change or read a manifest's status,
 * delete a manifest, and read a saved manifest back in several shapes. Each test saves its own
 * manifest through Manifesto.Grava and compares the answers with the values Manifesto.Completo
 * filled in. The management filter test runs each filter in pairs against the manifest's own key,
 * so other rows in the database cannot change the result.
 */
using System.Collections.Generic;
using System.Linq;
using api.Entidades;
using Xunit;

namespace MDFe_api.Tests
{
    /// <summary>Ids, numbering and status of a manifest; what the reading methods return of a saved one.</summary>
    public class MdfeTests
    {
        const string Cnpj = Servico.Cnpj;

        [Fact]
        public void Ids_numeracao_situacao_e_exclusao_do_manifesto()
        {
            // Using the id as the series leaves this manifest alone in its series, so the next
            // number there is known.
            int id = Manifesto.Grava(m => m.gravadadosmdfe.SerieMDFe = m.gravadadosmdfe.idMDFe);

            // Both the next id and the next number in series id are id + 1, since the manifest's
            // number is its id; a series with no manifests starts at 1.
            Assert.Equal((id + 1).ToString(), Servico.Retorno("TmdfeProxId", "cnpj", Cnpj).Codigo);
            Assert.Equal((id + 1).ToString(), Servico.Retorno("TmdfeProxNumeroMDFe", "cnpj", Cnpj, "serie", id).Codigo);
            Assert.Equal("1", Servico.Retorno("TmdfeProxNumeroMDFe", "cnpj", Cnpj, "serie", id + 1).Codigo);
            // A key with serie and numero 0 finds the manifest by its key; an empty key with serie
            // and numero finds it by those instead.
            Assert.Equal(id.ToString(), Servico.Chama("TmdfeRetornaIdMdfe", "cnpj", Cnpj, "chaveAcesso", Manifesto.Chave(id), "serie", 0, "numero", 0));
            Assert.Equal(id.ToString(), Servico.Chama("TmdfeRetornaIdMdfe", "cnpj", Cnpj, "chaveAcesso", "", "serie", id, "numero", id));
            // A number that is not saved gives an empty string.
            Assert.Equal("", Servico.Chama("TmdfeRetornaIdMdfe", "cnpj", Cnpj, "chaveAcesso", "", "serie", id, "numero", id + 1));

            Assert.Equal("", Servico.Chama("TmdfeGravaStatus", "cnpj", Cnpj, "pidMDFe", id, "pidStatus", 4));
            Assert.Equal("4", Servico.Retorno("TmdfeRetornaSituacao", "cnpj", Cnpj, "pidmdfe", id).Codigo);

            Assert.Equal("", Servico.Chama("TmdfeExcluirMDFe", "cnpj", Cnpj, "pidmdfe", id));
            // After deletion the status read has no Codigo at all.
            Assert.Null(Servico.Retorno("TmdfeRetornaSituacao", "cnpj", Cnpj, "pidmdfe", id).Codigo);
            // The count adds the manifest's NF-e and endorsement rows in one query over
            // rdb$database, Firebird's single-row table; 0 shows deletion removed them too.
            Assert.Equal(0, System.Convert.ToInt32(Servico.Valor("select (select count(*) from mdfenfe where idmdfe = " + id +
                ") + (select count(*) from mdfeaverbseg where idmdfe = " + id + ") from rdb$database")));
        }

        [Fact]
        public void Leituras_do_manifesto_gravado()
        {
            int id = Manifesto.Grava();

            // The unloading municipality comes back without the quotes it was saved with.
            Assert.Equal("Belo Horizonte", Servico.Chama("SelMunicipioDescarga", "cnpj", Cnpj, "idmdfe", id));
            List<TcNfe> nfes = TcNfe.Deserializa(Servico.Chama("OpRetornaNFes", "cnpj", Cnpj, "pidMDFe", id));
            Assert.Equal(2, nfes.Count);
            // The NF-e emission saved as 20261210 is returned as 10/12/2026.
            Assert.Equal("10/12/2026", nfes.Find(n => n.ChaveAcesso == Manifesto.ChaveNFe(id, 1)).Emissao);
            List<TcMdfeNfe> comNfe = TcMdfeNfe.Deserializa(Servico.Chama("OpRetornaiMDFeComNFe", "cnpj", Cnpj, "chnfe", Manifesto.ChaveNFe(id, 2)));
            Assert.Equal(id, Assert.Single(comNfe).idMDFe);
            // The note with key 2 is the manifest's second NF-e, so its sequence is 2.
            Assert.Equal(2, comNfe[0].nfeSeq);
            TcDadosTrans trans = TcDadosTrans.Deserializa(Servico.Chama("DadosTransMDFe", "cnpj", Cnpj, "pidMDFe", id));
            Assert.Equal(Manifesto.Chave(id), trans.mdfe.ChaveAcesso);
            Assert.Equal(2, trans.nfe.Count);
            Assert.Equal("ABC1234", trans.tracao[0].Placa);
            Assert.Equal("LT1", trans.lacrestransp[0].nlacre);
            Assert.Equal("RJ", trans.mdfemunperc[0].UF);
            Assert.Equal(new[] { "AV001", "AV002" }, trans.averbseguro.ConvertAll(a => a.nAverb).ToArray());

            // GravaCondutor adds the driver once and keeps the latest name
            Assert.Equal("", Servico.Retorno("GravaCondutor", "cnpj", Cnpj, "idmdfe", id, "CPF", "98765432100", "Nome", "Maria").MgsErro);
            Assert.Equal("", Servico.Retorno("GravaCondutor", "cnpj", Cnpj, "idmdfe", id, "CPF", "98765432100", "Nome", "Maria Silva").MgsErro);
            TcMdfe lido = TcMdfe.Deserializa(Servico.Chama("SelecionaMdfes", "cnpj", Cnpj, "numeroMDFeParmetro", id));
            Assert.Equal("Maria Silva", Assert.Single(lido.condutor, c => c.Cpf == "98765432100").Nome);

            // requests served at the same time each read the whole manifest
            System.Net.ServicePointManager.DefaultConnectionLimit = 8;
            string[] chaves = ParallelEnumerable.Range(0, 8).WithDegreeOfParallelism(8)
                .Select(i => TcMdfe.Deserializa(Servico.Chama("SelecionaMdfes", "cnpj", Cnpj, "numeroMDFeParmetro", id)).mdfe.ChaveAcesso).ToArray();
            Assert.All(chaves, c => Assert.Equal(Manifesto.Chave(id), c));
        }

        [Fact]
        public void MdfeGerenSeleciona_aplica_cada_filtro()
        {
            // Saved with series 1, status 1, forma 1, emission 15/12/2026, loading in SP,
            // unloading in MG and route through RJ, which the kept values below match.
            int id = Manifesto.Grava();
            string chave = Manifesto.Chave(id);
            // each filter is tried on top of the manifest's own key, with a value that keeps it and one that drops it
            var casos = new (System.Action<TcFiltroGerencia.FiltroGerencia> sim, System.Action<TcFiltroGerencia.FiltroGerencia> nao)[]
            {
                (f => { f.dtPeriodoInicio = "20261215"; f.dtPeriodoFim = "20261215"; }, f => f.dtPeriodoInicio = "20261216"),
                (f => f.Serie = "1", f => f.Serie = "2"),
                (f => { f.NumeroInicio = id.ToString(); f.NumeroFim = id.ToString(); }, f => f.NumeroInicio = (id + 1).ToString()),
                (f => f.SituacaoMDFe = "1", f => f.SituacaoMDFe = "4"),
                (f => f.TipoEmissao = "1", f => f.TipoEmissao = "2"),
                (f => f.UFCarregamento = "SP", f => f.UFCarregamento = "RJ"),
                (f => f.UFDescarregamento = "MG", f => f.UFDescarregamento = "SP"),
                (f => f.UFPercurso = "RJ", f => f.UFPercurso = "PR"),
                (f => f.ChaveAcessoNFe = Manifesto.ChaveNFe(id, 1), f => f.ChaveAcessoNFe = Manifesto.ChaveNFe(id, 3)),
            };
            // The key filter in both runs limits the result to this manifest, so an empty result
            // shows the filter under test dropped it; the dropping values are one day after the
            // emission, number id + 1, and an NF-e key never saved.
            foreach (var caso in casos)
            {
                TcFiltroGerencia.FiltroGerencia sim = new TcFiltroGerencia.FiltroGerencia { ChaveAcessoMDFe = chave };
                caso.sim(sim);
                TcDadosGer.DadosGerencia achado = Assert.Single(Gerencia(sim));
                Assert.Equal(id.ToString(), achado.idMdfe);
                Assert.Equal("RJ", achado.UFPerc);

                TcFiltroGerencia.FiltroGerencia nao = new TcFiltroGerencia.FiltroGerencia { ChaveAcessoMDFe = chave };
                caso.nao(nao);
                Assert.Empty(Gerencia(nao));
            }
        }

        /// <summary>
        /// The filter goes to the service as serialized xml, and the answer comes back as a list of
        /// DadosGerencia rows.
        /// </summary>
        static List<TcDadosGer.DadosGerencia> Gerencia(TcFiltroGerencia.FiltroGerencia filtro)
        {
            return TcDadosGer.Deserializa(Servico.Chama("MdfeGerenSeleciona", "cnpj", Cnpj, "xml", TcFiltroGerencia.Serializa(filtro)));
        }
    }
}
