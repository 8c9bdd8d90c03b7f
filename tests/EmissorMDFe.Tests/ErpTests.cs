/*
 * Runs the same four ERP queries through ControleDLL, reduced to text lines, and compares them
 * under both connection modes. Consultas turns the series, NF-es, emitters and municipalities into
 * one flat list of strings. ERP_por_SOAP checks known values in that list. ERP_pelo_plugin takes
 * the SOAP list as the reference and requires the plug-in to produce exactly the same list. The
 * mode is switched by rewriting the client ini and rereading it, and is always put back to 2.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// ControleDLL's calls to the ERP (series, NF-es, emitters, municipalities) over the Apollo
    /// stand-in database: by SOAP to MDFeApollo_api (Arquitetura=2) and through the MDFe.Apollo
    /// plug-in loaded from the client's folder (Arquitetura=1).
    /// </summary>
    public class ErpTests
    {
        public ErpTests()
        {
            // xUnit builds a new instance for each test, so the client set-up runs before every
            // test.
            Cliente.Inicia();
        }

        /// <summary>What the screens get from the four calls, as text.</summary>
        static List<string> Consultas()
        {
            ControleDLL erp = new ControleDLL();
            List<string> linhas = new List<string>();
            linhas.AddRange(erp.SelecionaSerie(Cliente.Cnpj).Select(s => "serie " + s.Codigo + " " + s.Descricao));
            linhas.AddRange(erp.SelecionaNotasFiscais(Cliente.Cnpj, "3", 0, 0, "", "")
                .Select(n => "nfe " + n.Numero + " " + n.ChaveAcesso + " " + n.CPFCNPJDestinatario + " " + n.Valor));
            // ObtemListaEmitente returns untyped items, so Cast is needed before the emitter
            // fields can be read; a wrong item type would throw here.
            linhas.AddRange(erp.ObtemListaEmitente("", "filial").Cast<TcEmitentes>().Select(e => "emitente " + e.Cnpj + " " + e.RazaoSocial + " " + e.MunicipioCod + " " + e.Uf));
            linhas.AddRange(erp.SelecionaMunicipiosUF("MG").Select(m => "municipio " + m.MunicipioCod + " " + m.MunicipioDes));
            return linhas;
        }

        [Fact]
        public void ERP_por_SOAP()
        {
            List<string> linhas = Consultas();
            Assert.Contains("serie 3 MDF-E FILIAL MG", linhas);
            // Only the NF-e numbers (the second space-separated word) are compared, sorted, so the
            // order the ERP returns them in does not matter.
            Assert.Equal(new[] { "201", "202" }, linhas.Where(l => l.StartsWith("nfe ")).Select(l => l.Split(' ')[1]).OrderBy(n => n));
            Assert.Equal(new[] { "emitente 12345678000276 TRANSPORTES PAULISTA LTDA - FILIAL MINEIRA 3106200 MG" }, linhas.Where(l => l.StartsWith("emitente ")));
            Assert.Contains("municipio 3106200 BELO HORIZONTE", linhas);
        }

        [Fact]
        public void ERP_pelo_plugin()
        {
            // The SOAP result is read first, while the ini still says architecture 2, and becomes
            // the expected value for the plug-in run.
            List<string> soap = Consultas();
            try
            {
                Cliente.GravaIni(1);
                ControleBanco.LeDadosConexao();
                Assert.Equal(1, Genericos.dadosBD.Arquitetura);
                string erro = "";
                Assert.True(new ControleDLL().TestaConexao(ref erro), erro);
                // Assert.Equal on the two lists checks the order too, so the plug-in must return
                // rows in the same order as the SOAP service.
                Assert.Equal(soap, Consultas());
            }
            finally
            {
                // Restored in finally so a failed assertion does not leave the later tests running
                // on the plug-in.
                Cliente.GravaIni(2);
                ControleBanco.LeDadosConexao();
            }
        }
    }
}
