/*
 * Writes and reads rows of mdfehistorico for one MDFe. GravaHistorico deserializes the request and
 * takes the next idhistorico as one more than the current maximum for that idmdfe. It then inserts
 * a row with the status, today's date and the current time, and returns the new id in the
 * serialized Codigo. RetornaHistorico reads the first matching row into its ref argument. Both
 * methods use ControleBanco.retornaConexao as they find it and do not open the connection
 * themselves.
 */
using System;
using System.Linq;
using System.Data.Common;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public class OpHistorico
    {

        public static string GravaHistorico(string xml)
        {
            /// editar os dados *********************************************
            TcGravaHistorico dados_hist = new TcGravaHistorico();
            dados_hist = TcGravaHistorico.Deserializa(xml);
            int pidMDFe = dados_hist.pidMDFe;
            int pidstatus = dados_hist.pidstatus;

            TcRetorno.Retorno dadosretorno = new TcRetorno.Retorno();
            /// Encontrando o próxima idHistorico ******************************
            int iMaxIdHist = 0;
            // When the MDFe has no history yet, max returns NULL, its ToString is empty, TryParse
            // fails and leaves 0, so the first id is 1. With a current max of 4 the new id is 5.
            string sql = "select max(idhistorico) as idMax from mdfehistorico where idmdfe = " + pidMDFe;
            try
            {
                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                comando.CommandText = sql;
                DbDataReader rsd_hist = comando.ExecuteReader();
                if (rsd_hist.Read())
                {
                     int.TryParse(rsd_hist["idMax"].ToString(),out iMaxIdHist);   
                }
                iMaxIdHist++;
                // The reader is closed before the same command is reused for the insert, so the
                // connection is free to run the next statement.
                rsd_hist.Close();
                sql = "insert into mdfehistorico (idmdfe, idhistorico, idstatus, dhistorico, hhistorico) values (" + pidMDFe + "," + iMaxIdHist + "," + pidstatus + "," + Funcoes.ConvertData(DateTime.Today.ToString("dd/MM/yyyy")) + "," + Funcoes.ConverteHora(DateTime.Now.ToString("HH:mm:ss")) + ")";
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                dadosretorno.MgsErro = "";
                // Codigo carries the new idhistorico back to the caller. On failure Codigo stays
                // unset and only MgsErro holds the exception text.
                dadosretorno.Codigo = iMaxIdHist.ToString();
                string retorno = TcRetorno.Serializa(dadosretorno);
                return retorno;
            }
            catch (Exception ex)
            {
                Log.GravaLog("GravaHistorico() SQL:" + sql);
                Log.GravaLog(ex.ToString());
                dadosretorno.MgsErro = "Erro ao gravar Histórico"+ex.ToString();
                string retorno = TcRetorno.Serializa(dadosretorno);
                return retorno;
            }
        }
        /// <summary>
        /// Returns true and fills xxx from the first row found for the MDFe. It returns false when
        /// no row exists or the query throws, and in both cases xxx keeps the value the caller
        /// passed in.
        /// </summary>
        public static bool RetornaHistorico(int pidMDFe, ref string xxx)
        {
            string sql = "select * from mdfeHistorico where idMDFe = " + pidMDFe;

            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            try
            {
                using (DbDataReader rsd_hist = comando.ExecuteReader())
                {
                    if (rsd_hist.Read())
                    {
                        xxx = rsd_hist["xxx"].ToString().Trim();
                        xxx = rsd_hist["xxx"].ToString().Trim();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.GravaLog("RetornaHistorico() SQL: " + sql);
                Log.GravaLog(ex.ToString());
                return false;
            }
        }
    }
}
