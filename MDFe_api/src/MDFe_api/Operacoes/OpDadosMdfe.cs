/*
 * Builds a JSON snapshot of one MDF-e from the database. SelecionaDadosMdfes calls four selectors
 * one after another, and each one runs its own query through a command created from
 * ControleBanco.retornaConexao. Each selector reduces the caller's number to its digits with
 * SomenteDigitos and concatenates it into the SQL. It then maps each reader row to a new entity
 * with trimmed string fields and closes the reader before returning. On an exception a selector
 * logs the exception and its SQL and returns null instead of a list, and the caller still
 * serializes the other lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public class OpDadosMdfe
    {
        #region Seleciona
        /// <summary>
        /// Serializes the TcDadosMdfe filled by the four selectors, writes the full JSON to the log
        /// and returns it.
        /// </summary>
        public static string SelecionaDadosMdfes(string numeroMDFeParmetro)
        {
            TcDadosMdfe deDadosMdfe = new TcDadosMdfe();
            string erro = "";

            // A selector that fails returns null, so the matching member is null in the serialized
            // object rather than an empty list.
            deDadosMdfe.historico = selecionaDadosHistoricoMDFe(numeroMDFeParmetro, erro);
            deDadosMdfe.evento = selecionaDadosEventoMDFe(numeroMDFeParmetro, erro);
            deDadosMdfe.histretsefaz = selecionaHistRetornoSefaz(numeroMDFeParmetro, erro);
            deDadosMdfe.evenretsefaz = selecionaEventoRetornoSefaz(numeroMDFeParmetro, erro);

            string vstJson = api.Entidades.TcDadosMdfe.Serializa(deDadosMdfe);
            Log.GravaLog("SelecionaDadosMdfes Serializa: " + vstJson);
            return vstJson;
        }
        /// <summary>
        /// Keeps only the characters '0' to '9', so "12-34 a" becomes "1234", and null becomes "".
        /// The result goes into each query as a bare numeric literal. An input with no digits
        /// leaves the where comparison without a value, so the query throws and the selector takes
        /// its catch path.
        /// </summary>
        private static string SomenteDigitos(string valor)
        {
            if (valor == null)
                return "";
            return new string(valor.Where(c => c >= '0' && c <= '9').ToArray());
        }
        /// <summary>
        /// Returns the status history of the MDF-e, highest idHistorico first, with the description
        /// joined from mdfeStatus. The left join keeps history rows whose idStatus has no match,
        /// and their descricao becomes "" because a database null converts to an empty string
        /// through ToString.
        /// </summary>
        public static List<TcHistorico> selecionaDadosHistoricoMDFe(string numeroMDFeParmetro, string msgerro)
        {
            TcDadosMdfe deDadosMdfe = new TcDadosMdfe();
            deDadosMdfe.historico = new List<TcHistorico>();

            var mdfeCmd = ControleBanco.retornaConexao.CreateCommand();
            string RetSQL = "";

            try
            { 
                TcHistorico deMovimento = new TcHistorico();

                RetSQL = "select H.idmdfe, H.idHistorico, H.dHistorico, H.hHistorico, S.descricao " +
                         " from mdfehistorico H " +
                         "   left join mdfeStatus S on " +
                         "     H.idStatus = S.idStatus " +
                         " where idmdfe = " + SomenteDigitos(numeroMDFeParmetro) +
                         " order by idHistorico desc ";
                mdfeCmd.CommandText = RetSQL;

                var leMDFe = mdfeCmd.ExecuteReader();

                // Each row gets a new TcHistorico, so the list holds a separate object per row
                // instead of one instance added repeatedly.
                while (leMDFe.Read())
                {
                    deMovimento = new TcHistorico();

                    deMovimento.idmdfe = leMDFe["idmdfe"].ToString().Trim();
                    deMovimento.idHistorico = leMDFe["idHistorico"].ToString().Trim();
                    deMovimento.dHistorico = leMDFe["dHistorico"].ToString().Trim();
                    deMovimento.hHistorico = leMDFe["hHistorico"].ToString().Trim();
                    deMovimento.descricao = leMDFe["descricao"].ToString().Trim();

                    deDadosMdfe.historico.Add(deMovimento);
                }
                leMDFe.Close();
                return deDadosMdfe.historico;
            }
            catch (Exception EX)
            {
                msgerro = "Erro na seleção de dados aba Histórico MDF-e! selecionaDadosHistoricoMDFe()" + EX.ToString();
                Log.GravaLog(EX.ToString());
                Log.GravaLog("SQL:" + RetSQL);
                // Null, not an empty list, marks failure for the caller, and rows read before the
                // exception are dropped with the discarded list.
                deDadosMdfe.historico = null;
                return deDadosMdfe.historico;
            }
        }
        /// <summary>
        /// Same pattern as the history selector, applied to the events of the MDF-e, ordered by
        /// idevento descending, with the status description from a left join.
        /// </summary>
        public static List<TcEvento> selecionaDadosEventoMDFe(string numeroMDFeParmetro, string msgerro)
        {
            TcDadosMdfe deDadosMdfe = new TcDadosMdfe();
            deDadosMdfe.evento = new List<TcEvento>();

            var mdfeCmd = ControleBanco.retornaConexao.CreateCommand();
            string RetSQL = "";

            try
            { 
                TcEvento deMovimento = new TcEvento();

                RetSQL = "select e.idevento, e.idmdfe, e.tpevento, e.devento, e.hevento, e.nseqevento, s.descricao " +
                         " from mdfeevento e " +
                         "   left join mdfestatus s on " +
                         "     e.idstatus = s.idstatus " +
                         " where e.idmdfe = " + SomenteDigitos(numeroMDFeParmetro) +
                         " order by e.idevento desc ";
                mdfeCmd.CommandText = RetSQL;

                var leMDFe = mdfeCmd.ExecuteReader();

                while (leMDFe.Read())
                {
                    deMovimento = new TcEvento();

                    deMovimento.idevento = leMDFe["idevento"].ToString().Trim();
                    deMovimento.idmdfe = leMDFe["idmdfe"].ToString().Trim();
                    deMovimento.tpevento = leMDFe["tpevento"].ToString().Trim();
                    deMovimento.devento = leMDFe["devento"].ToString().Trim();
                    deMovimento.hevento = leMDFe["hevento"].ToString().Trim();
                    // nseqevento is the only non-string field here. Convert.ToInt32 throws on a
                    // database null, which sends the whole call to the catch block, so it returns
                    // null instead of any events.
                    deMovimento.nseqevento = Convert.ToInt32(leMDFe["nseqevento"]);
                    deMovimento.descricao = leMDFe["descricao"].ToString().Trim();

                    deDadosMdfe.evento.Add(deMovimento);
                }
                leMDFe.Close();
                return deDadosMdfe.evento;
            }
            catch (Exception EX)
            {
                msgerro = "Erro na seleção de dados aba Evento MDF-e! selecionaDadosEventoMDFe()" + EX.ToString();
                Log.GravaLog(EX.ToString());
                Log.GravaLog("SQL:" + RetSQL);
                deDadosMdfe.evento = null;
                return deDadosMdfe.evento;
            }
        }
        /// <summary>
        /// Reads the parameter code and value pairs stored for the history entries of this MDF-e.
        /// The query has no order by, so row order is whatever the database returns.
        /// </summary>
        public static List<TcHistRetSefaz> selecionaHistRetornoSefaz(string numeroMDFeParmetro, string msgerro)
        {
            var mdfeCmd = ControleBanco.retornaConexao.CreateCommand();
            TcDadosMdfe deDadosMdfe = new TcDadosMdfe();
            deDadosMdfe.histretsefaz = new List<TcHistRetSefaz>();
            // The SQL is built before the try so the catch block can write it to the log.
            string RetSQL = "select idHistorico, paramcod, paravalor  " +
                                    "from mdfeHistretorno " +
                                    " where idmdfe = " + SomenteDigitos(numeroMDFeParmetro);
            mdfeCmd.CommandText = RetSQL;
            try
            {
                TcHistRetSefaz deMovimento = new TcHistRetSefaz();

                var leMDFe = mdfeCmd.ExecuteReader();

                while (leMDFe.Read())
                {
                    deMovimento = new TcHistRetSefaz();

                    deMovimento.idHistorico = leMDFe["idHistorico"].ToString().Trim();
                    deMovimento.paramcod = leMDFe["paramcod"].ToString().Trim();
                    deMovimento.paravalor = leMDFe["paravalor"].ToString().Trim();

                    deDadosMdfe.histretsefaz.Add(deMovimento);
                }
                leMDFe.Close();
                return deDadosMdfe.histretsefaz;
            }
            catch (Exception EX)
            {
                msgerro = "Erro na seleção de dados do Retorno Histórico Sefaz! selecionaHistRetornoSefaz()" + EX.ToString();
                Log.GravaLog(EX.ToString());
                Log.GravaLog("SQL:" + RetSQL);
                deDadosMdfe.histretsefaz = null;
                return deDadosMdfe.histretsefaz;
            }
        }
        /// <summary>
        /// Reads the return parameter pairs for every event of the MDF-e, and the rows are not
        /// ordered.
        /// </summary>
        public static List<TcEvenRetSefaz> selecionaEventoRetornoSefaz(string numeroMDFeParmetro, string msgerro)
        {
            var mdfeCmd = ControleBanco.retornaConexao.CreateCommand();
            TcDadosMdfe deDadosMdfe = new TcDadosMdfe();
            deDadosMdfe.evenretsefaz = new List<TcEvenRetSefaz>();
            // The left join starts from mdfeevento, so an event with no mdfeEvRetorno rows still
            // yields one row with null b columns. idevento is taken from b, so that row becomes an
            // entry whose idevento, paramcod and paravalor are all "". For example, one event with
            // three pairs plus one event with none gives four entries.
            string RetSQL = "select b.paramcod, b.paravalor, b.idevento " +
                                    "from mdfeevento a " +
                                    "left join mdfeEvRetorno b on a.idevento = b.idevento " +
                                    "where a.idmdfe = " + SomenteDigitos(numeroMDFeParmetro);
            mdfeCmd.CommandText = RetSQL;
            try
            { 
                TcEvenRetSefaz deMovimento = new TcEvenRetSefaz();

                var leMDFe = mdfeCmd.ExecuteReader();

                while (leMDFe.Read())
                {
                    deMovimento = new TcEvenRetSefaz();

                    deMovimento.idevento = leMDFe["idevento"].ToString().Trim();
                    deMovimento.paramcod = leMDFe["paramcod"].ToString().Trim();
                    deMovimento.paravalor = leMDFe["paravalor"].ToString().Trim();

                    deDadosMdfe.evenretsefaz.Add(deMovimento);
                }
                leMDFe.Close();
                return deDadosMdfe.evenretsefaz;
            }
            catch (Exception EX)
            {
                msgerro = "Erro na seleção de dados do Retorno Evento Sefaz! selecionaEventoRetornoSefaz()" + EX.ToString();
                Log.GravaLog(EX.ToString());
                Log.GravaLog("SQL:" + RetSQL);
                deDadosMdfe.evenretsefaz = null;
                return deDadosMdfe.evenretsefaz;
            }
        }
        #endregion
    }
}
