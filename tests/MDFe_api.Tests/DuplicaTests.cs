/*
 * These tests check two manifest operations of MDFe_api: DuplicaMDfe, which saves a copy of a
 * manifest under a new id and number, and RelatorioMDFe, which returns a manifest together with
 * its protocol and the issuer's settings. Each test saves its own manifests through
 * Manifesto.Grava and reads the results back through other web methods.
 */
using api.Entidades;
using Xunit;

namespace MDFe_api.Tests
{
    public class DuplicaTests
    {
        const string Cnpj = Servico.Cnpj;

        [Fact]
        public void DuplicaMDfe_copia_o_manifesto_com_proprietario_sob_novo_numero()
        {
            // The vehicle code and Renavam are changed from the usual values, so the checks below
            // show they were copied from this manifest.
            int id = Manifesto.Grava(m => { m.gravatracaomdfe.CodigoInternoVeiculo = "'V001'"; m.gravatracaomdfe.Renavam = "'00123456789'"; });
            // The copy is asked for with series 2 and forma de emissão 2, while the source was
            // saved with 1 for both.
            TcDuplicaMdfe dup = TcDuplicaMdfe.Deserializa(Servico.Chama("DuplicaMDfe", "cnpj", Cnpj, "serieMdfe", 2, "idMdfe", id, "Uf", "SP", "FormaEmissao", "2"));
            Assert.Null(dup.MsgErro);
            Assert.NotEqual(id.ToString(), dup.CodigoId);

            // The copy is looked up by the id DuplicaMDfe returned.
            TcMdfe copia = TcMdfe.Deserializa(Servico.Chama("SelecionaMdfes", "cnpj", Cnpj, "numeroMDFeParmetro", dup.CodigoId));
            Assert.Equal(dup.NumeroMdfe, copia.mdfe.Numero);
            // the copy takes the series and forma de emissão asked for, as its key does
            Assert.Equal("2", copia.mdfe.Serie);
            Assert.Equal("2", copia.mdfe.tpEmis);
            Assert.Equal("2", copia.mdfe.ChaveAcesso.Substring(34, 1));
            Assert.Equal("1", copia.mdfe.idStatus);
            // Values saved as quoted SQL literals come back without their quotes.
            Assert.Equal("ABC1234", copia.mdfe.Placa);
            Assert.Equal(new[] { "V001", "00123456789", "03", "02", "12345678" }, new[] { copia.tracao.CodigoInternoVeiculo, copia.tracao.Renavam,
                copia.tracao.TipoRodado, copia.tracao.TipoCarroceria, copia.tracao.Rntrc });
            Assert.Equal("Dono Ltda", copia.prop.NomeProprietario);
            Assert.Equal("11222333000181", copia.prop.CnpjCpfProprietario);
            Assert.Equal("123456789012", copia.ciots[0].CIOT);
            Assert.Equal("11222333000181", copia.contratantes[0].CPF_CNPJ);
            Assert.Equal("Carga fragil", copia.infcpl.InfoCPL);
            Assert.Equal("Informacao ao fisco", copia.infadfisco.InfoAdicionais);
            Assert.Equal("João Motorista", copia.condutor[0].Nome);
            Assert.Equal("777", copia.valepedagio[0].ncompra);
            Assert.Equal(2, copia.averbseguro.Count);
            Assert.Equal("Pecas automotivas", copia.prodpre.desc_prod);
            // The NF-e list is the one part of the copy left empty, although the source has two.
            Assert.Empty(copia.nfe);

            // a manifest without predominant product, owner, RNTRC or endorsement is copied too; an unknown id is an error
            int simples = Manifesto.Grava(m => { m.gravaprodpre = null; m.gravaprop = null; m.gravarodomdfe = null; m.gravaaverbseguro.Clear(); });
            Assert.Null(TcDuplicaMdfe.Deserializa(Servico.Chama("DuplicaMDfe", "cnpj", Cnpj, "serieMdfe", 1, "idMdfe", simples, "Uf", "SP", "FormaEmissao", "1")).MsgErro);
            // so is one whose owner has no type (the client sends null for none)
            int semTipo = Manifesto.Grava(m => m.gravaprop.TipoProprietário = "null");
            Assert.Null(TcDuplicaMdfe.Deserializa(Servico.Chama("DuplicaMDfe", "cnpj", Cnpj, "serieMdfe", 1, "idMdfe", semTipo, "Uf", "SP", "FormaEmissao", "1")).MsgErro);
            // Id -1 was never saved, so the answer carries MsgErro.
            Assert.NotNull(TcDuplicaMdfe.Deserializa(Servico.Chama("DuplicaMDfe", "cnpj", Cnpj, "serieMdfe", 1, "idMdfe", -1, "Uf", "SP", "FormaEmissao", "1")).MsgErro);
        }

        [Fact]
        public void RelatorioMDFe_traz_manifesto_protocolo_e_parametros_do_emitente()
        {
            // The issuer's settings are saved first, so the report has parameters to return, such
            // as tpAmb 2.
            TmdfeParam.ParamGerais par = new TmdfeParam.ParamGerais
            {
                cnpj = Cnpj, tpAmb = 2, proxy = "", porta = 8080, usuarioproxy = "", senhaproxy = "",
                webservice = "http://127.0.0.1:8090/", seriecertificado = "12345678000195.pfx", senhacert = "segredo"
            };
            Assert.Equal("", Servico.Chama("MdfeParamGrava", "cnpj", Cnpj, "xml", TmdfeParam.Serializa(par)));
            int id = Manifesto.Grava();
            // Two history rows store the protocol number and its receipt time under the codes
            // nProt and dhRecbto; the codes and values go as quoted SQL literals.
            foreach (string[] p in new[] { new[] { "nProt", "935260000000001" }, new[] { "dhRecbto", "2026-12-15T10:16:00-03:00" } })
                Assert.Equal("", Servico.Retorno("GravaHistRetorno", "cnpj", Cnpj, "xml", TcHistEvenRetorno.Serializa(
                    new TcHistEvenRetorno { pidMDFe = id, pidhistorico = 1, pParamCod = "'" + p[0] + "'", pParam = "'" + p[1] + "'" })).MgsErro);

            // The report is told which history codes hold the protocol and its date; it returns
            // them in pParam and pParamDh.
            TcMdfe rel = TcMdfe.Deserializa(Servico.Chama("RelatorioMDFe", "cnpj", Cnpj, "idMdfe", id, "ParamCodProt", "nProt", "ParamCodDhProt", "dhRecbto"));
            Assert.Null(rel.retornomsgerro);
            Assert.Equal("935260000000001", rel.dadoshistret.pParam);
            Assert.Equal("2026-12-15T10:16:00-03:00", rel.dadoshistret.pParamDh);
            Assert.Equal(2, rel.paramgerais.tpAmb);
            Assert.Equal(Manifesto.Chave(id), rel.mdfe.ChaveAcesso);
            Assert.Equal("REB1234", rel.reboque[0].placa);
            Assert.Equal("Carga fragil", rel.infcpl.InfoCPL);
        }
    }
}
