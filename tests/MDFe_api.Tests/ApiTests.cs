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
            Servico.Executa("delete from mdfebd");
            Servico.Executa("delete from mdfestatus");
            Servico.Executa("delete from mdfestasef");

            Assert.Equal("", Servico.Chama("VersaoBD", "cnpj", Servico.Cnpj, "versao", 5));

            Assert.Equal(6, System.Convert.ToInt32(Servico.Valor("select count(*) from mdfestatus")));
            Assert.Equal(230, System.Convert.ToInt32(Servico.Valor("select count(*) from mdfestasef")));
            Assert.Equal(5, System.Convert.ToInt32(Servico.Valor("select max(idbd) from mdfebd")));
            Assert.Equal("Autorizado", Servico.Valor("select descricao from mdfestatus where idstatus = 4"));
        }

        [Fact]
        public void MdfeParamGrava_e_MdfeParamSeleciona_devolvem_os_parametros()
        {
            TmdfeParam.ParamGerais par = new TmdfeParam.ParamGerais
            {
                cnpj = Servico.Cnpj, tpAmb = 2, proxy = "", porta = 8080, usuarioproxy = "", senhaproxy = "",
                webservice = "http://127.0.0.1:8090/", seriecertificado = "12345678000195.pfx", senhacert = "segredo"
            };
            Assert.Equal("", Servico.Chama("MdfeParamGrava", "cnpj", Servico.Cnpj, "xml", TmdfeParam.Serializa(par)));

            TmdfeParam.ParamGerais lido = TmdfeParam.Deserializa(Servico.Chama("MdfeParamSeleciona", "cnpj", Servico.Cnpj));
            Assert.Equal(2, lido.tpAmb);
            Assert.Equal(8080, lido.porta);
            Assert.Equal("http://127.0.0.1:8090/", lido.webservice);
            Assert.Equal("12345678000195.pfx", lido.seriecertificado);
            Assert.Equal("segredo", lido.senhacert);
        }

        [Fact]
        public void GravaDadosMdfes_completo_e_SelecionaMdfes_devolve_o_manifesto()
        {
            int id = int.Parse(TcRetorno.Deserializa(Servico.Chama("TmdfeProxId", "cnpj", Servico.Cnpj)).Codigo);
            string ret = Servico.Chama("GravaDadosMdfes", "cnpj", Servico.Cnpj, "xml", TcGravaMdfe.Serializa(Manifesto.Completo(id)));
            Assert.Equal("", TcRetorno.Deserializa(ret).MgsErro);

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
            Assert.Equal("35261211222333000181550010000001231000001231", lido.nfe[0].ChaveAcesso);
            Assert.Equal("REB1234", lido.reboque[0].placa);
            Assert.Equal("AP123", lido.segurocarga[0].nApol);
            Assert.Equal("Pecas automotivas", lido.prodpre.desc_prod);
            Assert.Equal("Carga fragil", lido.mdfe.mdfeinfcpl);
        }
    }
}
