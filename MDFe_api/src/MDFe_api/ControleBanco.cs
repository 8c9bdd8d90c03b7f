using System;
using System.Linq;
using System.Web;
using System.IO;

using System.Reflection;

using bancodados;            //para acesso aos bancos de dados
using System.Data.Common;
using api.Entidades;


namespace MDFe_api
{
    //Classe para controle da conexão com o banco
    public static class ControleBanco
    {
        //tipos de banco de dados, na numeração de dadosBD.TipoBD
        public enum DataBaseType { Firebird = 1, Oracle = 3 }

        /// <summary>
        /// Each request thread has its own connection, command and reader, which every method it
        /// calls shares. Each query replaces dbCommandDMS and reAux, so finish reading one result
        /// before starting the next query.
        /// </summary>
        [ThreadStatic] private static DbConnection dbConnectionDMS = null; //conexão dms
        [ThreadStatic] private static DbCommand dbCommandDMS = null; //objeto para consulta banco de dados firebird
        [ThreadStatic] private static DbDataReader reAux = null; //objeto de leitura do banco de dados firebird
        public static DadosConexao.DadosBD dadosBD = new DadosConexao.DadosBD();

        //ler arquivo de configuração
        public static bool LeDadosConexao(ref string msg)
        {
            Log.GravaLog("[LeDadosConexao] ini");
            try
            {
                //ler arquivo de ini
                System.Uri fileDBNFe = new Uri(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath));
                // CodeBase is a file URI, so the directory is turned back into a local path before
                // the INI beside the assembly is looked up.
                string path = fileDBNFe.LocalPath;
                if (!File.Exists(path + @"\" + "MDF-e.ini"))
                {
                    msg = "[LeDadosConexao] ERRO ao ler dados de conexão com BD - LeDadosConexao(MDF-e.ini).";
                    Log.GravaLog(msg);
                    return false;
                }

                //se encontrar o arquivo
                IniFileApi iniFile = new IniFileApi(path, "MDF-e.ini");
                // Absent keys fall back to 0 or an empty string. UrlErp and Arquitetura are
                // written by GravaDadosConexao but not read back here.
                dadosBD.TipoBD = iniFile.IniReadInt("CONFIGURACAO", "TipoBD", 0);
                dadosBD.DLL = iniFile.IniReadString("CONFIGURACAO", "DLL", "");
                dadosBD.Host = iniFile.IniReadString("CONFIGURACAO", "Host", "");
                dadosBD.Database = iniFile.IniReadString("CONFIGURACAO", "Database", "");
                dadosBD.Usuario = iniFile.IniReadString("CONFIGURACAO", "Usuario", "");
                dadosBD.Senha = iniFile.IniReadString("CONFIGURACAO", "Senha", "");
                dadosBD.UrlApi = iniFile.IniReadString("CONFIGURACAO", "UrlApi", "");
                // The password is masked in the log. After this point only a non-empty Host counts
                // as success, and the other fields may still be empty.
                Log.GravaLog("[LeDadosConexao] MDF-e.ini: TipoBD=" + dadosBD.TipoBD + "; DLL=" + dadosBD.DLL + "; Host=" + dadosBD.Host + "; Database=" + dadosBD.Database + "; Usuario=" + dadosBD.Usuario + "; Senha=***; UrlApi=" + dadosBD.UrlApi);
                //testa se tem o arquivo ini
                if (dadosBD.Host != "")
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                msg = "[LeDadosConexao] ERRO ao ler dados de conexão com BD - LeDadosConexao(MDF-e.ini): " + ex.ToString();
                Log.GravaLog(msg);
                return false;
            }
        }


        //função para gravar o arquivo de configuração
        public static string GravaDadosConexao(DadosConexao.DadosBD dados)
        {
            Log.GravaLog("[GravaDadosConexao] ini");
            //ler arquivo de ini
            System.Uri fileDBNFe = new Uri(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath));
            string path = fileDBNFe.LocalPath;
            // Stays "?" when UrlErp names none of the three systems. Matching is case-sensitive
            // and the first match wins. UrlErp is read outside the try, so a null value throws to
            // the caller.
            string patherp = "?";
            if (dados.UrlErp.Contains("Apollo"))
            {
                // Every occurrence is replaced. For example, C:\sites\MDFe_api\bin becomes
                // C:\sites\MDFeApollo_api\bin.
                patherp = path.Replace("MDFe_api", "MDFeApollo_api");
            }
            else if (dados.UrlErp.Contains("Valtarex"))
            {
                patherp = path.Replace("MDFe_api", "MDFeValtarex_api");
            }
            else if (dados.UrlErp.Contains("Cyrinia"))
            {
                patherp = path.Replace("MDFe_api", "MDFeCyrinia_api");
            }
            Log.GravaLog("[GravaDadosConexao] path: " + path);
            try
            {
                IniFileApi NimFile = new IniFileApi(path, "MDF-e.ini");
                NimFile.IniWriteInt("CONFIGURACAO", "TipoBD", dados.TipoBD);
                NimFile.IniWriteString("CONFIGURACAO", "DLL", dados.DLL);
                NimFile.IniWriteString("CONFIGURACAO", "Host", dados.Host);
                NimFile.IniWriteString("CONFIGURACAO", "Database", dados.Database);
                NimFile.IniWriteString("CONFIGURACAO", "Usuario", dados.Usuario);
                NimFile.IniWriteString("CONFIGURACAO", "Senha", dados.Senha);
                NimFile.IniWriteString("CONFIGURACAO", "UrlApi", dados.UrlApi);
                NimFile.IniWriteString("CONFIGURACAO", "UrlErp", dados.UrlErp);
                NimFile.IniWriteInt("CONFIGURACAO", "Arquitetura", dados.Arquitetura);
                
                Log.GravaLog("[GravaDadosConexao] url ERP: " + dados.UrlErp);
                // The local file is already written by now, so a failed copy leaves it holding the
                // new values. An empty string means the copy succeeded.
                string erp = GravaDadosConexaoApiERP(dados, patherp);
                if (erp != "")
                {
                    Log.GravaLog("[GravaDadosConexao] erro: " + erp);
                    return erp;
                }
                Log.GravaLog("[GravaDadosConexao] fim");
                return "";
            }
            catch (Exception ex)
            {
                string err = "[GravaDadosConexao] ERRO ao gravar dados de conexão com BD: " + ex.ToString();
                Log.GravaLog(err);
                return err;
            }
        }

        //função para gravar o arquivo de configuração
        public static string GravaDadosConexaoApiERP(DadosConexao.DadosBD dados, string patherp)
        {
            Log.GravaLog("[GravaDadosConexaoApiERP] ini");
            string pathfile = patherp + @"\" + "MDF-e.ini";
            Log.GravaLog("[GravaDadosConexaoApiERP] arquivo ERP: " + pathfile);
            try
            {
                IniFileApi NimFile = new IniFileApi(patherp, "MDF-e.ini");
                NimFile.IniWriteInt("CONFIGURACAO", "TipoBD", dados.TipoBD);
                NimFile.IniWriteString("CONFIGURACAO", "DLL", dados.DLL);
                NimFile.IniWriteString("CONFIGURACAO", "Host", dados.Host);
                NimFile.IniWriteString("CONFIGURACAO", "Database", dados.Database);
                NimFile.IniWriteString("CONFIGURACAO", "Usuario", dados.Usuario);
                NimFile.IniWriteString("CONFIGURACAO", "Senha", dados.Senha);
                NimFile.IniWriteString("CONFIGURACAO", "UrlApi", dados.UrlApi);
                NimFile.IniWriteString("CONFIGURACAO", "UrlErp", dados.UrlErp);
                NimFile.IniWriteInt("CONFIGURACAO", "Arquitetura", dados.Arquitetura);

                // This only checks that the file exists. A file that was already there passes
                // whether or not its contents changed.
                if (!File.Exists(pathfile))
                {
                    Log.GravaLog("[GravaDadosConexaoApiERP] ERRO: não foi possível gravar arquivo: " + pathfile);
                    return "[GravaDadosConexaoApiERP] ERRO: não foi possível gravar arquivo: " + pathfile;
                }
                Log.GravaLog("[GravaDadosConexaoApiERP] fim");
                return "";
            }
            catch (Exception ex)
            {
                string msg = "[GravaDadosConexaoApiERP] ERRO ao gravar dados de conexão com BD: " + ex.ToString();
                Log.GravaLog(msg);
                return msg;
            }
        }


        //retorna a conexão com o Firebird da DMS
        public static DbConnection retornaConexao
        {
            // Null until AbreConexao assigns a connection. FechaConexao closes it but keeps the
            // reference.
            get { return dbConnectionDMS; }
        }

        //Função para abrir a conexão com o Banco de Dados DMS
        public static bool AbreConexao(ref string msgErro)
        {
            // The INI is read again on every open, so edits take effect on the next connection.
            if (!ControleBanco.LeDadosConexao(ref msgErro))
            {
                msgErro = "[AbreConexao] Erro AbreConexao(): " + msgErro;
                return false;
            }
            // The connection this one replaces is closed first, so opening twice in one request
            // (OpMdfeParam does) leaves none out of the pool.
            FechaConexao();
            try
            {
                //FIREBIRD tipo 1
                if (dadosBD.TipoBD == 1)
                    dbConnectionDMS = BancoDados.Conecta("F", dadosBD.Host, dadosBD.Database, dadosBD.Usuario, dadosBD.Senha);
                //INTERBASE tipo 2
                if (dadosBD.TipoBD == 2)
                    dbConnectionDMS = BancoDados.Conecta("I", dadosBD.Host, dadosBD.Database, dadosBD.Usuario, dadosBD.Senha);
                //ORACLE tipo 3
                if (dadosBD.TipoBD == 3)
                    dbConnectionDMS = BancoDados.Conecta("O", dadosBD.Host, dadosBD.Database, dadosBD.Usuario, dadosBD.Senha);
                //SQLSERVER tipo 4
                if (dadosBD.TipoBD == 4)
                    dbConnectionDMS = BancoDados.Conecta("S", dadosBD.Host, dadosBD.Database, dadosBD.Usuario, dadosBD.Senha);

                // A TipoBD outside 1 to 4 assigns no connection but still returns true.
                // dbConnectionDMS then keeps its previous value, possibly null.
                return true;
            }
            catch (DllNotFoundException ex1)
            {
                msgErro = "[AbreConexao] Erro na conexão com o BD.\n" +
                    "Verifique a configuração do BD utilizado e configuração do .NET.\n\n" +
                    "abreConexao(): " + ex1.ToString();
                Log.GravaLog(msgErro);
                return false;
            }
            catch (Exception ex)
            {
                // The full exception goes only to the log. The caller gets just its Message.
                Log.GravaLog("[AbreConexao] ERRO: " + ex.ToString());
                msgErro = "Erro na conexão com banco de dados!\n" +
                    "Verifique os Parâmetros de Banco de Dados!\n\n" +
                    ex.Message;
                return false;
            }
        }

        //Função para executar SQL para retornar dados
        public static DbDataReader ExecutaSQL(string sql)
        {
            //Fecha comando dbCommandDMS, se estiver aberto
            if (dadosBD.TipoBD != 1)
            {
                // Here the previous command is disposed only when TipoBD is not 1. With Firebird
                // it is replaced without disposal. CreateCommand below runs outside the try, so
                // calling this before AbreConexao has set a connection throws to the caller.
                if (dbCommandDMS != null)
                    dbCommandDMS.Dispose();
            }

            //Cria novo comando
            dbCommandDMS = retornaConexao.CreateCommand();
            try
            {
                dbCommandDMS.CommandText = sql;
                // The returned reader is the shared reAux and stays open, so the caller must close
                // it. Any error returns null instead.
                reAux = dbCommandDMS.ExecuteReader(); //multiplos valores, retorna valores no reAux
                return reAux;
            }
            catch (Exception ex)
            {
                Log.GravaLog("[ExecutaSQL] ERRO: " + ex.ToString());
                Log.GravaLog("[ExecutaSQL] SQL:" + sql);
                return null;
            }
        }

        //Função para executar SQL sem retornar dados
        public static bool SQLNonQuery(string sql)
        {
            //Fecha comando dbCommandFB, se estiver aberto
            if (dbCommandDMS != null)
                dbCommandDMS.Dispose();

            //Cria novo comando
            dbCommandDMS = retornaConexao.CreateCommand();

            // Unlike ExecutaSQL, this disposes the previous command for every engine, Firebird
            // included.
            dbCommandDMS.CommandText = sql;
            try
            {
                // The affected-row count is discarded, so true only means no exception was thrown.
                dbCommandDMS.ExecuteNonQuery(); //executa sql, retorna número de linhas afetadas
            }
            catch (Exception ex)
            {
                Log.GravaLog("[SQLNonQuery] ERRO: " + ex.ToString());
                Log.GravaLog("[SQLNonQuery] SQL:" + sql);
                return false;
            }
            return true;
        }

        //Função para Verificar se existe valor na tabela
        //Utilizada para procurar se existe registro especifico e utilizar o valor retornado
        public static bool SQLVerSeExiste(string sql)
        {
            //Fecha comando dbCommandDMS, se estiver aberto
            if (dbCommandDMS != null)
                dbCommandDMS.Dispose();

            //Cria novo comando
            dbCommandDMS = retornaConexao.CreateCommand();

            dbCommandDMS.CommandText = sql;
            try
            {
                // The reader is closed before returning. False covers both "no row" and an error.
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    if (reAux.Read())
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                Log.GravaLog("[SQLVerSeExiste] ERRO:" + ex.ToString());
                Log.GravaLog("[SQLVerSeExiste] SQL:" + sql);
                return false;
            }

        }

        //Função para Verificar se existe valor na tabela
        //Utilizada para procurar se existe registro especifico e utilizar o valor retornado
        public static bool SQLVerSeExisteNFE(string sql, ref Int32 nfeseq)
        {
            //Fecha comando dbCommandDMS, se estiver aberto
            if (dbCommandDMS != null)
                dbCommandDMS.Dispose();

            //Cria novo comando
            dbCommandDMS = retornaConexao.CreateCommand();

            dbCommandDMS.CommandText = sql;
            try
            {
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    if (reAux.Read())
                    {
                        // The query must return a column named nfeseq. A NULL or non-numeric value
                        // gives false and leaves nfeseq unchanged.
                        nfeseq = Convert.ToInt32(reAux["nfeseq"].ToString().Trim());
                        return true;
                    }
                    
                    else
                        return false;
                }
            }
            catch (Exception ex)
            {
                Log.GravaLog("[SQLVerSeExisteNFE] ERRO:" + ex.ToString());
                Log.GravaLog("[SQLVerSeExisteNFE] SQL:" + sql);
                return false;
            }

        }

        //Função para buscar próximo seq
        //ptransacao: a transação aberta pelo chamador, na qual o comando deve rodar
        public static Int32 BuscaSeq(string pidMDFe, string psNomeTab, DbTransaction ptransacao = null)
        {
            //Fecha comando dbCommandDMS, se estiver aberto
            if (dbCommandDMS != null)
                dbCommandDMS.Dispose();

            //Cria novo comando
            dbCommandDMS = retornaConexao.CreateCommand();
            dbCommandDMS.Transaction = ptransacao;

            //id do MDFe deve ser numérico
            Int64 idMDFe;
            // Parsing and reformatting means only a plain number reaches the SQL text. For
            // example, " 0042" becomes "42".
            if (!Int64.TryParse(pidMDFe, out idMDFe))
            {
                Log.GravaLog("[BuscaSeq] ERRO: idMDFe inválido: " + pidMDFe);
                return 0;
            }
            string id = idMDFe.ToString();

            string sql = "";
            string nomecampo = "";
            // Names are compared case-sensitively and must match one of these spellings exactly.
            // Any other name leaves sql empty.
            if (psNomeTab == "MDFENFE")
            {
                sql = "select seq_nfe FROM MDFENFE WHERE IDMDFE = " + id + " ORDER BY seq_nfe DESC";
                nomecampo = "seq_nfe";
            }
            else if (psNomeTab == "MDFECIOT")
            {
                sql = "select seq_ciot FROM MDFECIOT WHERE IDMDFE = " + id + " ORDER BY seq_ciot DESC";
                nomecampo = "seq_ciot";
            }
            else if (psNomeTab == "MDFEContratante")
            {
                sql = "select seq_contratante FROM MDFEContratante WHERE IDMDFE = " + id + " ORDER BY seq_contratante DESC";
                nomecampo = "seq_contratante";
            }
            else if (psNomeTab == "MDFEVEICREBOQUE")
            {
                sql = "select seq_veicreboque FROM mdfeveicreboque WHERE IDMDFE = " + id + " ORDER BY seq_veicreboque DESC";
                nomecampo = "seq_veicreboque";
            }
            else if (psNomeTab == "MDFEVALEPED")
            {
                sql = "select seq_nfe FROM MDFEVALEPED WHERE IDMDFE = " + id + " ORDER BY seq_nfe DESC";
                nomecampo = "seq_nfe";
            }
            else if (psNomeTab == "mdfepagfrete")
            {
                sql = "select seq_PagFrete FROM mdfePagFrete WHERE IDMDFE = " + id + " ORDER BY seq_PagFrete DESC";
                nomecampo = "seq_PagFrete";
            }
            else if (psNomeTab == "mdfeParcPag")
            {
                sql = "select seq_ParcPag FROM mdfeParcPag WHERE IDMDFE = " + id + " ORDER BY seq_ParcPag DESC";
                nomecampo = "seq_ParcPag";
            }
            else if (psNomeTab == "mdfeCompPag")
            {
                sql = "select seq_CompPag FROM mdfeCompPag WHERE IDMDFE = " + id + " ORDER BY seq_CompPag DESC";
                nomecampo = "seq_CompPag";
            }
            else if (psNomeTab == "mdfesegurocarga")
            {
                sql = "select seq_segurocarga FROM mdfesegurocarga WHERE IDMDFE = " + id + " ORDER BY seq_segurocarga DESC";
                nomecampo = "seq_segurocarga";
            }

            dbCommandDMS.CommandText = sql;
            Int32 res = 0;
            try
            {
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    // Only the first row is read. With DESC ordering it holds the highest existing
                    // value, returned as is, not plus one: rows 1, 2 and 5 give 5. No rows, a bad id,
                    // an unknown table name or any error all give 0.
                    if (reAux.Read())
                    {
                        // A NULL or non-numeric value makes Convert throw and ends in the catch with
                        // 0. Where NULLs sort under DESC differs between engines.
                        res = Convert.ToInt32(reAux[nomecampo].ToString().Trim());
                        return res;
                    }
                    else
                        return res;
                }
            }
            catch (Exception ex)
            {
                Log.GravaLog("[BuscaSeq] ERRO: " + ex.ToString());
                Log.GravaLog("[BuscaSeq] SQL: " + sql);
                return res;
            }

        }


        //Função para fechar a conexão com o Banco de Dados
        public static void FechaConexao()
        {
            // Only the connection is closed. The shared command and reader fields are left as they
            // are.
            if (dbConnectionDMS != null)
                dbConnectionDMS.Close();
        }

    }
}
