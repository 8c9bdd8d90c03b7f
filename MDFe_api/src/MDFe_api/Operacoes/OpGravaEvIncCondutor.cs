/*
 * Stores and reads the driver name and CPF tied to an event id in the MdfeEvIncCondutor table.
 * GravaCondutor first checks whether a row exists for the id, then updates that row or inserts a
 * new one, so writes through this path keep one row per event. Both the write and the read return
 * a serialized TcRetorno whose MgsErro is empty on success and holds a message otherwise.
 */
using api.Entidades;
using MDFe_api;
using System;
using System.Data.Common;

namespace MDFe_api.Operacoes
{
    public class OpGravaEvIncCondutor
    {
        private static string Sql(string valor)
        {
            // Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null becomes an empty string, so a null name or CPF is stored as
            // ''.
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public static bool TemRegistroMdfeEvIncCondutor(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from MdfeEvIncCondutor where idEvento = " + pidEvento);
        }

        public static string GravaCondutor(int pidEvento, string xNome, string cpf)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            TcRetorno.Retorno cRetorno = new TcRetorno.Retorno();
            string ret = "";
            string sSql = "";
            cRetorno.MgsErro = "";

            // The existence check runs as a separate query before the write, so the update or
            // insert is chosen from the row count at that moment.
            if (TemRegistroMdfeEvIncCondutor(pidEvento))
                sSql = "update MdfeEvIncCondutor set " +
                "  xNome = '" + Sql(xNome) + "'" +
                ",  cpf = '" + Sql(cpf) + "'" +
                " where idEvento = " + pidEvento;

            else //insert
                sSql = "insert into MdfeEvIncCondutor (idEvento, xNome, cpf) values (" +
                pidEvento + ",'" + Sql(xNome) + "','" + Sql(cpf) + "')";

            try
            {
                cmd.CommandText = sSql; cmd.ExecuteNonQuery();
                ret = TcRetorno.Serializa(cRetorno);
                return ret;

            }
            catch (Exception ex)
            {
                // The full SQL text is logged before the exception so the failing statement can be
                // reproduced; the caller only sees the fixed message.
                Log.GravaLog("GravaCondutor() SQL: " + sSql);
                Log.GravaLog(ex.ToString());
                cRetorno.MgsErro = "Erro ao Gravar Evento Inc. Condutor";
                ret = TcRetorno.Serializa(cRetorno);
                return ret;
            }

        }

        /// <summary>
        /// The ref arguments are set only when a row is found; on a missing row or an error they
        /// keep whatever the caller passed in.
        /// </summary>
        public static string RetornaCondutor(int pidEvento, ref string pxNome, ref string pCpf)
        {

            TcRetorno.Retorno cRetorno = new TcRetorno.Retorno();
          
            string serial = "";
            cRetorno.MgsErro = "";

            string mSql = "select xNome, Cpf from MdfeEvIncCondutor where idEvento = " + pidEvento;
            DbCommand comm = ControleBanco.retornaConexao.CreateCommand();
            comm.CommandText = mSql;
            try
            {
                // Only the first matching row is read; the using block disposes the reader when
                // either branch returns.
                using (DbDataReader drConsulta = comm.ExecuteReader())
                if (drConsulta.Read())
                {
                    pxNome = drConsulta["xNome"].ToString().Trim();
                    pCpf = drConsulta["Cpf"].ToString().Trim();
                    serial = TcRetorno.Serializa(cRetorno);
                    return serial;
                }
                else
                {
                    cRetorno.MgsErro = "Condutor não existente";
                    serial = TcRetorno.Serializa(cRetorno);
                    return serial;
                }
            }
            catch (Exception e)
            {
                Log.GravaLog("RetornaCondutor() SQL: " + mSql);
                Log.GravaLog(e.ToString());
                // Unlike the write path, this message includes the whole exception text after the
                // fixed prefix.
                cRetorno.MgsErro = "Erro ao buscar condutor" + e.ToString();
                serial = TcRetorno.Serializa(cRetorno);
                return serial;
            }
            
        }

    }

}
