using System;
using System.Linq;
using System.Data.Common;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Stores the authority's return parameters, numbered by seq under one history entry.
    /// </summary>
    public class OpHistRetorno
    {
        /// <summary>
        /// Process-wide counter that remembers only the last history id seen; it is shared by all
        /// requests and is updated under a lock.
        /// </summary>
        private static class UltimoSequencial
        {
            private static readonly object trava = new object();
            private static int idHistorico = 0;
            private static int iSeq = 0;

            /// <summary>
            /// Example: calls with 7, 7, 7 give 1, 2, 3; a call with 8 then gives 1, and going back
            /// to 7 restarts at 1.
            /// </summary>
            public static int Calcula(int pidHistorico)
            {
                lock (trava)
                {
                    if (idHistorico == pidHistorico)
                    {
                        idHistorico = pidHistorico;
                        iSeq++;
                    }
                    else
                    {
                        idHistorico = pidHistorico;
                        iSeq = 1;
                    }

                    return iSeq;
                }
            }
        }

        /// <summary>
        /// Returns the database max seq plus one for the entry, or 0 if the query fails.
        /// </summary>
        public static int MaxSeqHistRetorno(int pidMDFe, int pidhistorico)
        {
            string sql = "";
            try
            {
                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                int iMax = 0;
                ///
                /// Encontrando o próxima seq Historico Retorno ******************************
                ///
                sql = "select max(seq)as idMax from mdfeHistRetorno " +
                      " where idmdfe = " + pidMDFe +
                      "   and idhistorico = " + pidhistorico;

                comando.CommandText = sql;
                using DbDataReader rsd_hist = comando.ExecuteReader();
                // If the max is null, TryParse sets iMax to 0 and the result is 1, not 2, so the 1
                // set here takes effect only if no row is read.
                iMax = 1;
                if (rsd_hist.Read())
                {
                    int.TryParse(rsd_hist["idMax"].ToString(),out iMax);
                }
                iMax++;
                return iMax;
            }
            catch (Exception ex)
            {
                Log.GravaLog("MaxSeqHistRetorno() SQL: " + sql);
                Log.GravaLog(ex.ToString());
                return 0;
            }
        }
        public static string GravaHistRetorno(string xml)
        {
            ///
            /// obter dados da string xml****************
            ///
            TcHistEvenRetorno dados_hist = new TcHistEvenRetorno();
            dados_hist = TcHistEvenRetorno.Deserializa(xml);
            
            int pidMDFe = dados_hist.pidMDFe;
            int pidhistorico = dados_hist.pidhistorico;
            // The client sends code and value as ready SQL literals ('nRec'); they are stored
            // without the quoting, so UltParam finds them by the plain code.
            string pParamCod = Funcoes.retiraSQLString(dados_hist.pParamCod);
            string pParam = Funcoes.retiraSQLString(dados_hist.pParam);

            String sql = "";

            TcRetorno.Retorno dadosretorno = new TcRetorno.Retorno();
            try
            {
                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                int iMax = 0;
                ///
                /// Encontrando o próxima seq Historico Retorno ******************************
                ///
                iMax = OpHistRetorno.UltimoSequencial.Calcula(pidhistorico);
                // The database is asked on every call, and the larger of its next seq and the
                // in-memory count is used, so rows already stored are not repeated.
                int iMaxBanco = MaxSeqHistRetorno(pidMDFe, pidhistorico);
                if (iMaxBanco > iMax)
                {
                    iMax = iMaxBanco;
                }
                // Oracle marks the parameters with ':'; Firebird and SQL Server with '@'
                string par = ControleBanco.dadosBD.TipoBD == 3 ? ":" : "@";
                sql = "insert into mdfeHistRetorno (idmdfe, idhistorico, seq, paramcod, paravalor) values (" +
                            pidMDFe + "," + 
                            pidhistorico + "," +
                            iMax + "," +
                            par + "paramcod," +
                            par + "paravalor)";
                
                comando.CommandText = sql;

                DbParameter parParamCod = comando.CreateParameter();
                parParamCod.ParameterName = "paramcod";
                // A null code or value is stored as DB null, because a parameter left with a null
                // Value is not sent as null.
                parParamCod.Value = (object)pParamCod ?? DBNull.Value;
                comando.Parameters.Add(parParamCod);

                DbParameter parParam = comando.CreateParameter();
                parParam.ParameterName = "paravalor";
                parParam.Value = (object)pParam ?? DBNull.Value;
                comando.Parameters.Add(parParam);

                comando.ExecuteNonQuery();
                dadosretorno.MgsErro = "";
                string retorno = TcRetorno.Serializa(dadosretorno);
                return retorno;
            }
            catch (Exception ex)
            {
                Log.GravaLog("GravaHistRetorno() SQL: " + sql);
                Log.GravaLog(ex.ToString());
                dadosretorno.MgsErro = "Erro ao gravar Histórico Retorno"+ex.ToString();
                string retorno = TcRetorno.Serializa(dadosretorno);
                return retorno;
            }
        }

        /// <summary>
        /// Returns the serialized value of the last matching row by idhistorico and seq order; if
        /// nothing matches, pParam keeps its default.
        /// </summary>
        public static string UltParam(int pidMDFe, string psParamCod)
        {
            string sql = "";
            string retorno = "";  
            TcHistEvenRetorno dadosHistEvenRet = new TcHistEvenRetorno();
            try
            {
                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();

                sql = "select paravalor from mdfeHistRetorno " +
                      " where idmdfe = " + pidMDFe +
                      "   and paramcod = " + Funcoes.retSQLString(psParamCod)+
                      " order by idhistorico, seq";

                comando.CommandText = sql;
                using DbDataReader rsd_hist = comando.ExecuteReader();
                // Each row overwrites the last, so the highest idhistorico, and within it the
                // highest seq, wins.
                while (rsd_hist.Read())
                {
                    dadosHistEvenRet.pParam = rsd_hist["paravalor"].ToString();
                }
                retorno = TcHistEvenRetorno.Serializa(dadosHistEvenRet);
                return retorno;
            }
            catch (Exception ex)
            {
                Log.GravaLog("UltParam() SQL: " + sql);
                Log.GravaLog(ex.ToString());
                dadosHistEvenRet.pParam = "";
                retorno = TcHistEvenRetorno.Serializa(dadosHistEvenRet);
                return retorno;
            }
        }
    }
}
