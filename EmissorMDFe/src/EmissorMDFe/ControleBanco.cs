/*
 * Keeps the database connection settings and the single shared database connection for the
 * application. Settings move between MDF-e.ini in Genericos.DIR_LOCAL, the shared
 * Genericos.dadosBD and the MDF-e API. abreConexao re-reads the ini, opens a DbConnection only for
 * Arquitetura 1, and validates it through the API, the local DLL or the ERP web service. The query
 * helpers then run SQL text on that static connection through one static command and reader, so
 * abreConexao must have succeeded with Arquitetura 1 before any of them is called. Each query
 * helper, except ExecutaSQL when TipoBD is 1, disposes the previous command before creating a new
 * one, which makes the state single-use and shared by every caller.
 */
using System;
using System.Data.Common;
using System.Xml;

namespace EmissorMDFe
{
    public class ControleBanco
    {

        /// <summary>
        /// Static state shared by all callers: the open connection, the last command created and
        /// the last reader opened.
        /// </summary>
        private static DbConnection dbConnectionDMS;
        private static DbCommand dbCommandDMS;
        private static DbDataReader reAux;

        /// <summary>
        /// Reads section CONFIGURACAO of MDF-e.ini into Genericos.dadosBD, defaulting to 0 or ""
        /// for each key. Any exception is logged and swallowed, which can leave dadosBD only partly
        /// filled.
        /// </summary>
        public static void LeDadosConexao()
        {
            try
            {
                Genericos.GravaLog("[LeDadosConexao] ini: "+ Genericos.DIR_LOCAL + "\\MDF-e.ini");
                string snhTemp = "";
                MDFe_api.IniFileApi iniFl = new MDFe_api.IniFileApi(Genericos.DIR_LOCAL, "MDF-e.ini");

                Genericos.dadosBD.TipoBD =  iniFl.IniReadInt("CONFIGURACAO", "TipoBD", 0);
                Genericos.dadosBD.DLL =     iniFl.IniReadString("CONFIGURACAO", "DLL", "");

                // Copies the DLL path into ControleDLL.ARQ_DLL, which the TestaConexao call in
                // ValidaConexao relies on.
                ControleDLL.ARQ_DLL = Genericos.dadosBD.DLL;
                snhTemp = iniFl.IniReadString("CONFIGURACAO", "Host", "");

                Genericos.dadosBD.Host = snhTemp;

                Genericos.dadosBD.Database =    iniFl.IniReadString("CONFIGURACAO", "Database", "");
                Genericos.dadosBD.Usuario =     iniFl.IniReadString("CONFIGURACAO", "Usuario", "");
                Genericos.dadosBD.Senha =       iniFl.IniReadString("CONFIGURACAO", "Senha", "");
                Genericos.dadosBD.UrlApi =      iniFl.IniReadString("CONFIGURACAO", "UrlApi", "");
                Genericos.dadosBD.UrlErp =      iniFl.IniReadString("CONFIGURACAO", "UrlErp", "");
                Genericos.dadosBD.Arquitetura = iniFl.IniReadInt(   "CONFIGURACAO", "Arquitetura", 0 );

                // Turns a null into "" so that the == "" checks in abreConexao treat a missing
                // value as empty.
                if(Genericos.dadosBD.UrlApi == null || Genericos.dadosBD.UrlApi.Equals("")) {
                    Genericos.dadosBD.UrlApi = "";
                }

                if (Genericos.dadosBD.Host == null || Genericos.dadosBD.Host.Equals("")) {
                    Genericos.dadosBD.Host = "";
                }

                Genericos.GravaLog("[LeDadosConexao] fim");

            } catch (Exception e) {
                Genericos.GravaLog("ERRO LeDadosConexao(): "+ e.ToString());
            }
        }

        /// <summary>
        /// Works in two stages. It first writes dadosBD to the ini, then serialises dadosBD and
        /// sends it through apiMDFe.ConexaoGravaDadosBD under the CNPJ from TmdfeParam.ParamGer. It
        /// returns true only when both stages succeed, and a failure in the second stage leaves the
        /// ini already rewritten.
        /// </summary>
        public static bool GravaDadosConexao()
        {

            Genericos.GravaLog("[GravaDadosConexao] grava.ini local: " + Genericos.DIR_LOCAL);
            try
            {

                MDFe_api.IniFileApi iniFl = new MDFe_api.IniFileApi(Genericos.DIR_LOCAL, "MDF-e.ini");


                iniFl.IniWriteInt("CONFIGURACAO", "TipoBD", Genericos.dadosBD.TipoBD);
                iniFl.IniWriteString("CONFIGURACAO", "DLL", Genericos.dadosBD.DLL);
                
                iniFl.IniWriteString("CONFIGURACAO", "Host", Genericos.dadosBD.Host);

                iniFl.IniWriteString("CONFIGURACAO", "Database", Genericos.dadosBD.Database);
                iniFl.IniWriteString("CONFIGURACAO", "Usuario", Genericos.dadosBD.Usuario);
                iniFl.IniWriteString("CONFIGURACAO", "Senha", Genericos.dadosBD.Senha);
                iniFl.IniWriteString("CONFIGURACAO", "UrlApi", Genericos.dadosBD.UrlApi);
                iniFl.IniWriteString("CONFIGURACAO", "UrlErp", Genericos.dadosBD.UrlErp);
                iniFl.IniWriteInt("CONFIGURACAO", "Arquitetura", Genericos.dadosBD.Arquitetura);

            } catch (Exception e){
                Genericos.GravaLog("[GravaDadosConexao] ERRO: "+ e.ToString());
                System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao gravar .ini \n" + e.ToString(), "Parâmetros de conexão com BD - tela", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            try
            {
                Genericos.GravaLog("[GravaDadosConexao] monta xml... ");
                string xml = api.Entidades.DadosConexao.Serializa(Genericos.dadosBD);

                Genericos.GravaLog("api.ConexaoGravaDadosBD() xml montado");
                string ret = Genericos.apiMDFe.ConexaoGravaDadosBD(api.Entidades.TmdfeParam.ParamGer.cnpj, xml);
                // An empty reply from the API means success; any other text is an error message
                // shown to the user.
                if (ret != "")
                {
                    System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao gravar .ini \n" + ret, "Parâmetros de conexão com BD - api", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
                return true;

            }
            catch (Exception e)
            {
                Genericos.GravaLog("[GravaDadosConexao] ERRO ConexaoGravaDadosBD(): "+ e.ToString());
                System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao gravar .ini \n" + e.ToString(), "Parâmetros de conexão com BD - tela", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

        }
        
        /// <summary>
        /// Null until abreConexao connects with Arquitetura 1 and a TipoBD from 1 to 4.
        /// fechaConexao closes it but leaves the reference in place.
        /// </summary>
        public static DbConnection retornaConexao
        {
            get { return dbConnectionDMS; }
        }

        /// <summary>
        /// Faz abertura da conexão com o banco de dados
        /// </summary>
        /// <returns></returns>
        public static bool abreConexao(ref string msgErro)
        {
            Genericos.GravaLog("[abreConexao] ini");
            // Re-reads the ini on every call, so values saved by FrmParametrosGerais are picked up
            // by the recursive call below.
            LeDadosConexao();

            // Host, UrlApi and a nonzero Arquitetura are required. Answering Yes opens the
            // settings form and retries, repeating until the data is valid or the user answers No.
            // No exits the application and returns false.
            if (Genericos.dadosBD.Host == "" || Genericos.dadosBD.Arquitetura == 0 || Genericos.dadosBD.UrlApi == "")
            {
                System.Windows.Forms.DialogResult resultAct = System.Windows.Forms.MessageBox.Show("Dados de conexão inválidos ou não informados!\nDeseja parametrizar o acesso ao sistema?"
                    , "Atenção!",
                    System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Exclamation,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,  // btnDef
                    (System.Windows.Forms.MessageBoxOptions)0,  //options
                    false);

                if (resultAct == System.Windows.Forms.DialogResult.Yes)
                {
                    FrmParametrosGerais frmG = new FrmParametrosGerais();
                    frmG.ShowDialog();
                    frmG.Dispose();
                    if (abreConexao(ref msgErro)) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    System.Windows.Forms.Application.Exit();
                    return false;
                }

            }
            // Only Arquitetura 1 opens a direct connection; any other value returns true with no
            // connection and no validation here.
            if (Genericos.dadosBD.Arquitetura == 1)
            {
                try
                {
                    // TipoBD codes 1 to 4 select the provider letters "F", "I", "O" and "S" passed
                    // to BancoDados.Conecta. Any other code leaves dbConnectionDMS as it was and
                    // goes straight to ValidaConexao.
                    if (Genericos.dadosBD.TipoBD == 1)
                        dbConnectionDMS = bancodados.BancoDados.Conecta("F", Genericos.dadosBD.Host, Genericos.dadosBD.Database, Genericos.dadosBD.Usuario, Genericos.dadosBD.Senha);
                    else if (Genericos.dadosBD.TipoBD == 2)
                        dbConnectionDMS = bancodados.BancoDados.Conecta("I", Genericos.dadosBD.Host, Genericos.dadosBD.Database, Genericos.dadosBD.Usuario, Genericos.dadosBD.Senha);
                    else if (Genericos.dadosBD.TipoBD == 3)
                        dbConnectionDMS = bancodados.BancoDados.Conecta("O", Genericos.dadosBD.Host, Genericos.dadosBD.Database, Genericos.dadosBD.Usuario, Genericos.dadosBD.Senha);
                    else if (Genericos.dadosBD.TipoBD == 4)
                        dbConnectionDMS = bancodados.BancoDados.Conecta("S", Genericos.dadosBD.Host, Genericos.dadosBD.Database, Genericos.dadosBD.Usuario, Genericos.dadosBD.Senha);
                    return ValidaConexao(ref msgErro);

                }
                catch (System.DllNotFoundException e)
                {
                    // A missing native provider library raises DllNotFoundException; it is
                    // reported apart from other connection errors.
                    msgErro = "[abreConexao] ERRO na conexão com o BD.\nVerifique a configuração do BD utilizado e configuração do .NET.\n\nabreConexao():" + e.ToString();
                    Genericos.GravaLog(msgErro);
                    return false;
                }
                catch (Exception e)
                {
                    // The message shows type, host, database and user but not the password.
                    msgErro = "Erro na conexão com banco de dados!\nVerifique os Parâmetros de Banco de Dados!\n\n"
                            + e.Message + "\n\nDados de Conexão: \n"
                            + Genericos.dadosBD.TipoBD + " - " + Genericos.dadosBD.Host + " - " + Genericos.dadosBD.Database + " - " + Genericos.dadosBD.Usuario;

                    Genericos.GravaLog("[abreConexao] ERRO: " + e.ToString() 
                                    + "\n\nDados de Conexão: \n"
                                    + Genericos.dadosBD.TipoBD + " - " + Genericos.dadosBD.Host + " - " + Genericos.dadosBD.Database + " - " + Genericos.dadosBD.Usuario);
                    return false;
                }
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Faz a execução do SQL, passado no parâmetro, retornando o Reader
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DbDataReader ExecutaSQL(string sql)
        {
            // Returns an open reader, which the caller must read and close, or null after logging
            // when execution fails. The SQL text runs exactly as given. For TipoBD 1 the previous
            // command is not disposed before it is replaced.
            if (Genericos.dadosBD.TipoBD != 1)
            {
                if (dbCommandDMS != null)
                {
                    dbCommandDMS.Dispose();
                }
            }

            dbCommandDMS = retornaConexao.CreateCommand();

            try
            {
                dbCommandDMS.CommandText = sql;
                reAux = dbCommandDMS.ExecuteReader();
                return reAux;
            }
            catch (Exception ex)
            {
                Genericos.GravaLog(ex.ToString());
                Genericos.GravaLog("SQL:"+ sql);
                return null;
            }
        }

        /// <summary>
        /// Faz a execução do SQL, passado no parâmetro banco
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static bool SQLNonQuery(string sql)
        {
                // Runs a statement that returns no rows. It returns false after logging on any
                // exception and true otherwise.
                if (dbCommandDMS != null)
                {
                    dbCommandDMS.Dispose();
                }

                dbCommandDMS = retornaConexao.CreateCommand();
                dbCommandDMS.CommandText = sql;
                try
                {
                    dbCommandDMS.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Genericos.GravaLog(ex.ToString());
                    Genericos.GravaLog("SQL:" + sql);
                    return false;
                }
                return true;
        }

        /// <summary>
        /// Faz a execução do SQL, passado no parâmetro, retornando true ou false, se achou ou não
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static bool SQLVerSeExiste(string sql)
        {
            if (dbCommandDMS != null)
            {
                dbCommandDMS.Dispose();
            }

            dbCommandDMS = retornaConexao.CreateCommand();

            dbCommandDMS.CommandText = sql;
            try
            {
                // The using block disposes the reader when it exits; the method returns true when
                // the query yields at least one row.
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    if (reAux.Read())
                        return true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Genericos.GravaLog(ex.ToString());
                Genericos.GravaLog("SQL:" + sql);
                return false;
            }
        }

        /// <summary>
        /// Retorna o numero do proximo sequencial nas tabelas mdfenfe, mdfeciot...
        /// </summary>
        /// <param name="psNomeTab"></param>
        /// <returns></returns>
        public static int BuscaSeq(string pidMDFe, string psNomeTab)
        {
            // Returns the highest existing sequence value for pidMDFe in one of the known child
            // tables, or 0 when there are no rows, the id is not numeric, the table is not known
            // or the query fails. Example: stored values 1, 2 and 5 return 5.
            if (dbCommandDMS != null)
            {
                dbCommandDMS.Dispose();
            }

            dbCommandDMS = retornaConexao.CreateCommand();

            long idNumerico;
            // Only the parsed numeric value is placed in the SQL. Example: "12a" returns 0 without
            // running a query.
            if (!long.TryParse(pidMDFe, out idNumerico))
            {
                Genericos.GravaLog("BuscaSeq(" + psNomeTab + "): id invalido");
                return 0;
            }

            string sql = "";
            string nomeColuna = "";
            // The table name is matched case-insensitively and must be one of the listed tables;
            // mdfevaleped reads its seq_nfe column.
            switch (psNomeTab.ToLower())
            {
                case "mdfenfe": { sql = "select seq_nfe FROM mdfenfe WHERE IDMDFE = " + idNumerico + " ORDER BY seq_nfe DESC"; nomeColuna = "seq_nfe"; break; }
                case "mdfeciot": { sql = "select seq_ciot FROM mdfeciot WHERE IDMDFE = " + idNumerico + " ORDER BY seq_ciot DESC"; nomeColuna = "seq_ciot"; break; }
                case "mdfecontratante": { sql = "select seq_contratante FROM mdfecontratante WHERE IDMDFE = " + idNumerico + " ORDER BY seq_contratante DESC"; nomeColuna = "seq_contratante"; break; }
                case "mdfeveicreboque": { sql = "select seq_veicreboque FROM mdfeveicreboque WHERE IDMDFE = " + idNumerico + " ORDER BY seq_veicreboque DESC"; nomeColuna = "seq_veicreboque"; break; }
                case "mdfevaleped": { sql = "select seq_nfe FROM mdfevaleped WHERE IDMDFE = " + idNumerico + " ORDER BY seq_nfe DESC"; nomeColuna = "seq_nfe"; break; }
                case "mdfesegurocarga": { sql = "select seq_segurocarga FROM mdfesegurocarga WHERE IDMDFE = " + idNumerico + " ORDER BY seq_segurocarga DESC"; nomeColuna = "seq_segurocarga"; break; }
                default: { Genericos.GravaLog("?? BuscaSeq(" + psNomeTab + "): default 1 "); return 0; }
            }
            dbCommandDMS.CommandText = sql;
            int retSeq = 0;
            try{
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    // The rows are ordered descending, so the first row holds the maximum. A NULL
                    // or non-numeric value makes Convert throw, and the catch then returns 0.
                    if (reAux.Read())
                        retSeq = Convert.ToInt32(reAux[nomeColuna].ToString().Trim());
                    return retSeq;
                }
            } catch (Exception ex) {
                Genericos.GravaLog(ex.ToString());
                Genericos.GravaLog("BuscaSeq(" + psNomeTab + ") - SQL: " + sql);
                return retSeq;
            }
        }

        /// <summary>
        /// Faz a execução do SQL, passado no parâmetro, retornando true ou false, se achou ou não, e atualizando a variável do nfeseq
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="nfeseq"></param>
        /// <returns></returns>
        public static bool SQLVerSeExisteNFE(string sql, ref int nfeseq)
        {

            // The query must select a column named nfeseq. Only the first row is read, and nfeseq
            // is left unchanged when there are no rows or on error.
            if (dbCommandDMS != null)
            {
                dbCommandDMS.Dispose();
            }

            dbCommandDMS = retornaConexao.CreateCommand();

            dbCommandDMS.CommandText = sql;
            try
            {
                using (reAux = dbCommandDMS.ExecuteReader())
                {
                    if (reAux.Read())
                    {
                        nfeseq = Convert.ToInt32( reAux["nfeseq"].ToString().Trim() );
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Genericos.GravaLog(ex.ToString());
                Genericos.GravaLog("SQL:" + sql);
                return false;
            }
        }

        /// <summary>
        /// Faz fechamento da conexão com o banco de dados
        /// </summary>
        /// <returns></returns>
        public static void fechaConexao() {
            
            // Only closes the connection; the object stays referenced, and retornaConexao still
            // returns it.
            if (dbConnectionDMS != null) 
                dbConnectionDMS.Close();
            
        }

        /// <summary>
        /// Points apiMDFe at UrlApi and asks it to validate; an empty reply means valid. With
        /// Arquitetura 1 it then tests the local DLL connection, and any non-empty erro fails even
        /// if TestaConexao returned true. Otherwise it calls ConexaoValida on the ERP service at
        /// UrlErp.
        /// </summary>
        public static bool ValidaConexao(ref string erro)
        {
            bool aBool = false;
            Genericos.GravaLog("[ValidaConexao] ini - api.ConexaoValida()");
            Genericos.GravaLog("Valida conexao 1");
            Genericos.apiMDFe.Url = Genericos.dadosBD.UrlApi;
            Genericos.GravaLog("Valida conexao 2");
            erro = Genericos.apiMDFe.ConexaoValida("");
            Genericos.GravaLog("Valida conexao 3 " + erro);
            Genericos.GravaLog("Valida conexao 4  " + Genericos.dadosBD.Arquitetura);
            if (erro != "")
            {
                Genericos.GravaLog("[ValidaConexao] ERRO apiMDFe.ConexaoValida(): " + erro);
                return false;
            }
            else if (Genericos.dadosBD.Arquitetura == 1)
            { 
                ControleDLL x = new ControleDLL();
                aBool = x.TestaConexao(ref erro);
                if (erro != "")
                {
                    Genericos.GravaLog("[ValidaConexao] ERRO TestaConexao(): " + erro);
                    System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao conectar com o BD dll local: \n\n" + erro, "Parâmetros de conexão com BD", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                } else
                    return aBool;

            } else {
                // Request body for the ERP ConexaoValida operation, with an empty msg element.
                string aFDXmlType = "<tem:ConexaoValida><tem:msg></tem:msg></tem:ConexaoValida>";
                

                string snimple = Genericos.Transmite(Genericos.dadosBD.UrlErp, "ConexaoValida", aFDXmlType);

                // An empty response returns false without a message box.
                if (snimple != "") {

                    XmlDocument documdfe = new XmlDocument();
                    XmlNodeList lote;

                    documdfe.LoadXml(snimple);

                    lote = documdfe.GetElementsByTagName("ConexaoValidaResult", "*");

                    // The response must contain a ConexaoValidaResult element, since lote[0] is
                    // read without a check; empty text in it means the connection is valid.
                    if (lote[0].InnerText.Equals(""))
                    {
                        aBool = true;
                    } else {
                        System.Windows.Forms.MessageBox.Show("Ocorreu um erro ao conectar com o BD api ERP: \n" + lote[0].InnerText, "Parâmetros de conexão com BD", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        aBool = false;
                    }

                    Genericos.GravaLog("[ValidaConexao] fim");
                    
                }
                return aBool;
            }

        }

    }
}
