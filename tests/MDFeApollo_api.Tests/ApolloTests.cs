/*
 * These tests call the web methods of the hosted MDFeApollo_api over SOAP through Servico.Chama
 * and read the answers with Servico.Valores, which joins the texts of the nodes at a path with
 * commas, so most checks compare one comma-separated string. The expected values are rows of the
 * test database for two fixed companies. Tests that need different connection settings go through
 * Servico.ComIni, which rewrites the site's MDF-e.ini and puts the old text back afterwards. The
 * plug-in test loads MDFe.Apollo.dll by reflection and checks that it gives the same answers as
 * the service.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace MDFeApollo_api.Tests
{
    /// <summary>
    /// The six web methods of the hosted MDFeApollo_api and the MDFe.Apollo plug-in, over the ERP
    /// stand-in database (stubs/apollo/apollo_firebird.sql).
    /// </summary>
    public class ApolloTests
    {
        /// <summary>
        /// The two CNPJs the database holds: Matriz owns series 1 and 2, Filial owns series 3.
        /// </summary>
        const string Matriz = "12345678000195", Filial = "12345678000276";

        /// <summary>
        /// A number of 0 and an empty date count as no limit, as the filter tests below show.
        /// </summary>
        static string NFe(string cnpj, string serie, int nroIni, int nroFin, string dataIni, string dataFin)
        {
            return Servico.Chama("SelecionaNFe", "CNPJ", cnpj, "Serie", serie, "NroIni", nroIni, "NroFin", nroFin, "DataEmisIni", dataIni, "DataEmisFin", dataFin);
        }

        /// <summary>
        /// Sorts the numbers as integers because the service's order is not asserted; "7,102,105"
        /// stays in that order, where a string sort would put 7 last. With no notes Valores gives
        /// "", Split gives one empty item, and the item is read as 0 only for sorting, so the join
        /// gives "" again.
        /// </summary>
        static string Numeros(string xml)
        {
            string[] numeros = Servico.Valores(xml, "ListaNotas/DadosNotasFiscais/Numero").Split(',');
            System.Array.Sort(numeros, (a, b) => int.Parse(a == "" ? "0" : a).CompareTo(int.Parse(b == "" ? "0" : b)));
            return string.Join(",", numeros);
        }

        [Fact]
        public void ConexaoValida_responde_vazio_com_banco_acessivel()
        {
            // An empty answer means success; failures come back as text starting "Erro na
            // conexão!".
            Assert.Equal("", Servico.Chama("ConexaoValida", "cnpj", Matriz));
        }

        [Fact]
        public void GravaDadosConexao_grava_o_ini_e_valida_a_nova_conexao()
        {
            // The identity change only saves the current ini so it is restored, since
            // GravaDadosConexao rewrites the file.
            Servico.ComIni(ini => ini, () =>
            {
                string ini = File.ReadAllText(Servico.IniSite);
                // The Database value is taken from the current ini so the new settings still point
                // at the test database; "(.*)" stops at the newline, and Trim drops a trailing
                // carriage return from CRLF files.
                string xml = "<DadosBD><TipoBD>1</TipoBD><DLL>MDFe.Apollo.dll</DLL><Host>localhost</Host><Database>"
                    + Regex.Match(ini, "Database=(.*)").Groups[1].Value.Trim() + "</Database><Usuario>MDFE</Usuario><Senha>mdfe</Senha><UrlApi>http://127.0.0.1/MDFe_api/MDFe_api.asmx</UrlApi>"
                    + "<Arquitetura>1</Arquitetura><UrlErp>http://127.0.0.1/MDFeApollo_api/MDFeApollo_api.asmx</UrlErp></DadosBD>";

                Assert.Equal("", Servico.Chama("GravaDadosConexao", "cnpj", Matriz, "xml", xml));

                ini = File.ReadAllText(Servico.IniSite);
                Assert.Contains("Host=localhost", ini);
                Assert.Contains("UrlApi=http://127.0.0.1/MDFe_api/MDFe_api.asmx", ini);
                Assert.Contains("Arquitetura=1", ini);

                // stored settings that fail do not keep the right ones from being stored and validated
                File.WriteAllText(Servico.IniSite, ini.Replace("Senha=mdfe", "Senha=errada"));
                // With a wrong password already in the ini, sending the right data still succeeds
                // and is written.
                Assert.Equal("", Servico.Chama("GravaDadosConexao", "cnpj", Matriz, "xml", xml));
                Assert.Contains("Senha=mdfe", File.ReadAllText(Servico.IniSite));
                // Data whose connection fails is answered with the connection error.
                Assert.StartsWith("Erro na conexão!", Servico.Chama("GravaDadosConexao", "cnpj", Matriz, "xml", xml.Replace("<Senha>mdfe", "<Senha>errada")));
            });
        }

        [Fact]
        public void SelecionaDadosEmitente_por_cnpj_e_por_parte_do_nome()
        {
            // An empty razaoSocial means the lookup goes by CNPJ only.
            string porCnpj = Servico.Chama("SelecionaDadosEmitente", "cnpj", Matriz, "razaoSocial", "");
            Assert.Equal("TRANSPORTES PAULISTA LTDA", Servico.Valores(porCnpj, "Lista/DadosEmitente/Nome"));
            Assert.Equal("AV PAULISTA", Servico.Valores(porCnpj, "Lista/DadosEmitente/Logradouro"));
            Assert.Equal("3550308", Servico.Valores(porCnpj, "Lista/DadosEmitente/MunicipioCod"));
            Assert.Equal("SP", Servico.Valores(porCnpj, "Lista/DadosEmitente/UF"));
            Assert.Equal("(11) 32225555", Servico.Valores(porCnpj, "Lista/DadosEmitente/Fone"));

            // The name search finds the branch from a lowercase fragment with a trailing space.
            Assert.Equal(Filial, Servico.Valores(Servico.Chama("SelecionaDadosEmitente", "cnpj", "", "razaoSocial", "mineira "), "Lista/DadosEmitente/CNPJ"));
            // A name fragment shared by both companies returns both.
            Assert.Equal(2, Servico.Valores(Servico.Chama("SelecionaDadosEmitente", "cnpj", "", "razaoSocial", "Transportes"), "Lista/DadosEmitente/CNPJ").Split(',').Length);
            // When CNPJ and name are both given, a row must match both, so Matriz with the
            // branch's name finds nothing.
            Assert.Equal("", Servico.Valores(Servico.Chama("SelecionaDadosEmitente", "cnpj", Matriz, "razaoSocial", "mineira"), "Lista/DadosEmitente/CNPJ"));
        }

        [Fact]
        public void SelecionaSeries_da_filial_pelo_formulario_de_MDFe()
        {
            // An unknown CNPJ gives an empty list, while an empty CNPJ gives a plain message
            // instead of xml.
            Assert.Equal("1,2", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", Matriz), "ListaSeries/DadosSerie/SerieCod"));
            Assert.Equal("MDF-E FILIAL MG", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", Filial), "ListaSeries/DadosSerie/SerieDes"));
            Assert.Equal("", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", "99999999000199"), "ListaSeries/DadosSerie/SerieCod"));
            Assert.Equal("Cnpj não informado.", Servico.Chama("SelecionaSeries", "cnpj", ""));

            // requests without and with a CNPJ at the same time: each logs whole into its own file
            string pasta = Path.GetDirectoryName(Servico.IniSite), dia = System.DateTime.Now.ToString("yyyyMMdd");
            // Without a CNPJ the service logs under "log", with an empty CNPJ between the two
            // underscores; with one it logs under log_ plus that CNPJ.
            string logGeral = Path.Combine(pasta, "log", "mdfe_Apollo_api__" + dia + ".log"), logMatriz = Path.Combine(pasta, "log_" + Matriz, "mdfe_Apollo_api_" + Matriz + "_" + dia + ".log");
            // The general log may not exist yet, so it starts at 0; the Matriz log already exists
            // from the calls above, and FileInfo.Length would throw if it did not.
            long inicioGeral = new FileInfo(logGeral).Exists ? new FileInfo(logGeral).Length : 0, inicioMatriz = new FileInfo(logMatriz).Length;
            System.Threading.Tasks.Parallel.Invoke(
                () => { for (int i = 0; i < 30; i++) Assert.Equal("Cnpj não informado.", Servico.Chama("SelecionaSeries", "cnpj", "")); },
                () => { for (int i = 0; i < 30; i++) Assert.Equal("1,2", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", Matriz), "ListaSeries/DadosSerie/SerieCod")); });
            // Exactly 30 "Tipo de conexao" lines in the Matriz log and none in the general one
            // mean each request wrote to its own file while the two ran together.
            Assert.DoesNotContain("Tipo de conexao", Trecho(logGeral, inicioGeral));
            Assert.Equal(30, Regex.Matches(Trecho(logMatriz, inicioMatriz), "Tipo de conexao").Count);

            // two companies read their series at the same time, each through its own connection
            System.Threading.Tasks.Parallel.Invoke(
                () => { for (int i = 0; i < 30; i++) Assert.Equal("1,2", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", Matriz), "ListaSeries/DadosSerie/SerieCod")); },
                () => { for (int i = 0; i < 30; i++) Assert.Equal("3", Servico.Valores(Servico.Chama("SelecionaSeries", "cnpj", Filial), "ListaSeries/DadosSerie/SerieCod")); });
        }

        /// <summary>The text the service appended to its log file from byte inicio on.</summary>
        static string Trecho(string arquivo, long inicio)
        {
            // FileShare.ReadWrite lets the file be read while the service still holds it open for
            // writing.
            using (FileStream f = new FileStream(arquivo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Starting at the offset taken before the calls leaves out what earlier requests
                // wrote.
                f.Position = inicio;
                return new StreamReader(f).ReadToEnd();
            }
        }

        [Fact]
        public void SelecionaNFe_autorizadas_com_filtros_de_serie_numero_e_data()
        {
            string todas = NFe(Matriz, "1", 0, 0, "", "");
            // Series 1 of Matriz, with no number or date limits.
            Assert.Equal("101,102,103,104,105", Numeros(todas));
            // One note in full: the date as dd/MM/yyyy HH:mm:ss, then recipient and value.
            Assert.Contains("<Numero>103</Numero><emissao>05/03/2024 16:40:00</emissao><cpf_cnpj_dest>55666777000181</cpf_cnpj_dest><valor>2200", todas);

            // Both number bounds are inclusive: 102 to 104 keeps 102, 103 and 104.
            Assert.Equal("102,103,104", Numeros(NFe(Matriz, "1", 102, 104, "", "")));
            // A final number of 0 leaves the upper bound open, and the blank masked date "  /  /
            // " counts as no date.
            Assert.Equal("104,105", Numeros(NFe(Matriz, "1", 104, 0, "  /  /    ", "")));
            // An empty series takes every series, which brings in note 7; both dates are
            // inclusive.
            Assert.Equal("7,102,103,104", Numeros(NFe(Matriz, "", 0, 0, "05/03/2024", "12/03/2024")));
            Assert.Equal("201", Numeros(NFe(Filial, "3", 0, 0, "", "07/03/2024")));
            // A start date after every note gives an empty list.
            Assert.Equal("", Numeros(NFe(Matriz, "1", 0, 0, "01/01/2025", "")));
        }

        [Fact]
        public void SelecionaMunicipiosUF_em_ordem_de_nome()
        {
            string mg = Servico.Chama("SelecionaMunicipiosUF", "UF", "MG");
            // Codes come in the same order as the names, so each code lines up with its
            // municipality.
            Assert.Equal("BELO HORIZONTE,JUIZ DE FORA,UBERLANDIA", Servico.Valores(mg, "ListaMunicipios/DadosMunicipio/MunicipioDes"));
            Assert.Equal("3106200,3136702,3170206", Servico.Valores(mg, "ListaMunicipios/DadosMunicipio/MunicipioCod"));
            // A UF with no municipalities gives an empty list, not an error.
            Assert.Equal("", Servico.Valores(Servico.Chama("SelecionaMunicipiosUF", "UF", "RJ"), "ListaMunicipios/DadosMunicipio/MunicipioCod"));
        }

        [Fact]
        public void Plugin_carregado_como_ControleDLL_responde_como_o_servico()
        {
            // Plugin first copies the site's ini next to the test binaries, so the plug-in uses
            // the same database.
            object plugin = Servico.Plugin();

            // The plug-in returns a bool where the service returns an empty string.
            Assert.True((bool)Servico.ChamaPlugin(plugin, "ConexaoValida"));
            // Plug-in arguments are positional, in the same order as the service's named
            // parameters, and the xml must match the service's answer character for character.
            Assert.Equal(Servico.Chama("SelecionaSeries", "cnpj", Matriz), Servico.ChamaPlugin(plugin, "SelecionaSeries", Matriz));
            Assert.Equal(NFe(Matriz, "", 0, 0, "05/03/2024", "12/03/2024"), Servico.ChamaPlugin(plugin, "SelecionaNFe", Matriz, "", 0, 0, "05/03/2024", "12/03/2024"));
            Assert.Equal(Servico.Chama("SelecionaDadosEmitente", "cnpj", "", "razaoSocial", "paulista"), Servico.ChamaPlugin(plugin, "SelecionaDadosEmitente", "", "paulista"));
            Assert.Equal(Servico.Chama("SelecionaMunicipiosUF", "UF", "SP"), Servico.ChamaPlugin(plugin, "SelecionaMunicipiosUF", "SP"));
        }

        [Fact]
        public void Conexao_com_dados_errados_devolve_o_erro()
        {
            // With a wrong password, every entry point reports the connection error and the
            // plug-in returns false.
            Servico.ComIni(ini => ini.Replace("Senha=mdfe", "Senha=errada"), () =>
            {
                Assert.StartsWith("Erro na conexão!", Servico.Chama("ConexaoValida", "cnpj", Matriz));
                Assert.StartsWith("Erro na conexão!", NFe(Matriz, "1", 0, 0, "", ""));
                Assert.False((bool)Servico.ChamaPlugin(Servico.Plugin(), "ConexaoValida"));
            });
            Servico.ComIni(ini => ini.Replace("TipoBD=1", "TipoBD=0"), () =>
                Assert.Contains("Tipo de banco de dados inválido", Servico.Chama("SelecionaMunicipiosUF", "UF", "SP")));
            // Renaming the key leaves the ini without a Host entry, which gives the read error
            // instead of a connection attempt.
            Servico.ComIni(ini => ini.Replace("Host=", "Hostx="), () =>
                Assert.Equal("Erro ao ler dados de conexão com BD.", Servico.Chama("SelecionaSeries", "cnpj", Matriz)));
        }
    }
}
