/*
 * Keeps one cancellation justification per event in MdfeEvCancelamento: an existence check chooses
 * between update and insert on write, and a reader fetches the text back. The SQL is built by
 * concatenation and run on the shared ControleBanco.retornaConexao. The int event id goes in as
 * digits, and the justification has its single quotes doubled. Failures are logged with their SQL
 * and turned into a return value instead of being thrown.
 */
using System;
using System.Linq;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public class OpCancelaMdfe
    {
        /// <summary>
        /// Verifica se tem evento cacelamento na tabela
        /// </summary>
        public static bool TemRegistroMdfeEvCancelamento(int pidEvento)
        {
            string sql = "select idEvento from MdfeEvCancelamento where idEvento = " + pidEvento;
            return Ttabela.TemRegistroTabela(sql);
        }

        /// <summary>
        /// Grava o xJust relacionado ao Mdfe
        /// </summary>
        public static string GravaJustificativaCancelamento(int pidEvento, string xJust)
        {
            System.Data.Common.DbCommand dbCommand = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";
            string retorno = "";
            string sql = "";
            // A null justification is stored as empty text, and each quote is doubled so the value
            // stays inside the SQL literal; for example, d'agua becomes d''agua.
            string xJustSql = (xJust ?? "").Replace("'", "''");

            // One row per idEvento is kept by choosing update when the existence select finds a
            // row, and insert otherwise.
            if (TemRegistroMdfeEvCancelamento(pidEvento))
                sql = "update MdfeEvCancelamento set  xJust = '" + xJustSql + "' where idEvento = " + pidEvento;
            else
                sql = "insert into MdfeEvCancelamento (idEvento, xJust) values (" + pidEvento + ",'" + xJustSql + "')";
            try
            {
                dbCommand.CommandText = sql;
                dbCommand.ExecuteNonQuery();
                retorno = TcRetorno.Serializa(ret);
                return retorno;
            }
            catch (Exception erro)
            {
                Log.GravaLog("GravaJustificativaCancelamento() SQL: " + sql);
                Log.GravaLog(erro.ToString());
                // The exception text follows the message with no separator, and the caller
                // receives it in MgsErro of the serialized result.
                ret.MgsErro = "Erro ao Gravar Justificativa de Cancelamento" + erro.ToString();
                retorno = TcRetorno.Serializa(ret);
                return retorno;
            }
        }

        /// <summary>
        /// Retorna o xJust de cancelamento do MDFe
        /// </summary>
        public static bool RetornaJustificativaCanc(int pidEvento, ref string pxJust)
        {
            string sql = "select xJust from MdfeEvCancelamento where idEvento = " + pidEvento;
            System.Data.Common.DbCommand comm = ControleBanco.retornaConexao.CreateCommand();
            comm.CommandText = sql;
            try
            {
                using System.Data.Common.DbDataReader reader = comm.ExecuteReader();

                if (reader.Read())
                {
                    // Only the first row is read, and its value is trimmed. When no row exists or
                    // the query fails, false is returned and pxJust keeps the value the caller
                    // passed in.
                    pxJust = reader["xJust"].ToString().Trim();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception erro)
            {
                Log.GravaLog("RetornaJustificativaCanc() SQL: " + sql);
                Log.GravaLog(erro.ToString());
                return false;
            }
        }

    }
}
