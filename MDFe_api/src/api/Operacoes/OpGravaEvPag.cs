/*
 * Saves payment-event data (description, protocol number, trip count and trip number) for an event
 * id in mdfeevPagto. It updates the row when one exists and inserts it otherwise. The result is a
 * serialized TcRetorno whose MgsErro is empty on success or a fixed message on failure.
 */
using api.Entidades;
using MDFe_api;
using System;
using System.Data.Common;

namespace api.Operacoes
{
    public class OpGravaEvPag
    {
        /// <summary>
        /// Doubles single quotes for use inside SQL literals and turns null into an empty string.
        /// </summary>
        private static string Sql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        public static bool TemRegistroMdfeEvPagamento(int pidEvento)
        {
            return Ttabela.TemRegistroTabela("select idEvento from mdfeevPagto where idEvento = " + pidEvento);
        }

        public static string GravaPagamento(int pidEvento, string descEvento, string nProt, string qtdViagens, string nroViagem)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

            TcRetorno.Retorno cRetorno = new TcRetorno.Retorno();
            string ret = "";
            cRetorno.MgsErro = "";
            string sSql = "";

            // qtdViagens and nroViagem are written as quoted strings in both branches, exactly as
            // the caller passes them.
            if (TemRegistroMdfeEvPagamento(pidEvento))
                sSql = "update mdfeevPagto set " +
                "  descEvento = '" + Sql(descEvento) + "'" +
                ",  nProt = '" + Sql(nProt) + "'" +
                ", qtdViagens = '" + Sql(qtdViagens) + "'" +
                ", nroViagem = '" + Sql(nroViagem) + "'" +
                " where idEvento = " + pidEvento;

            else //insert
                sSql = "insert into mdfeevPagto (idevento, descEvento, nProt, qtdViagens, nroViagem) values (" +
                pidEvento + ",'" + Sql(descEvento) + "','" + Sql(nProt) + "','" + Sql(qtdViagens) +"','" + Sql(nroViagem) +"')";

            try
            {
                cmd.CommandText = sSql; cmd.ExecuteNonQuery();
                ret = TcRetorno.Serializa(cRetorno);
                return ret;

            }
            catch (Exception ex)
            {
                // The statement text is logged along with the exception, while the caller receives
                // only the fixed error message.
                Log.GravaLog("GravaPagamento() SQL: " + sSql);
                Log.GravaLog(ex.ToString());
                cRetorno.MgsErro = "Erro ao Gravar Evento Inf. Pagamento";
                ret = TcRetorno.Serializa(cRetorno);
                return ret;
            }

        }

    }

}
