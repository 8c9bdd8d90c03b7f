/*
 * Allocates identifiers and sequence numbers for MDFe events in table mdfeevento, and writes event
 * rows and their status. Each method opens its own command on the shared connection from
 * ControleBanco and reports through a serialized TcRetorno.Retorno: the computed number goes in
 * Codigo, an error text in MgsErro. Next numbers are derived as max+1 at read time. A caller takes
 * a number from BuscaProxEvento or BuscaProxNseqEvento and then passes it to GravaEvento, which
 * stores it as given.
 */
using System;
using System.Linq;
using System.Data.Common;
using bancodados;
using api;
using api.Entidades;


namespace MDFe_api.Operacoes
{
	/// <summary>
	/// Summary description for OpEvento
	/// </summary>
	public class OpEvento
	{
        public OpEvento()
		{
		}


        /// <summary>
        /// Counts per MDFe and per event type: the next nSeqEvento is the current maximum for that
        /// pair plus one. Stored values 1 and 2 give 3, and a pair with no events gives 1.
        /// </summary>
        public static string BuscaProxNseqEvento(int pidMdfe, int tpEvento)
        {
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            string retorno = "";
            int id = 0;
            string cmdSQL = "select max(nseqevento) as nseqevento from mdfeevento where IDMDFE = " + pidMdfe + " and tpevento = " + tpEvento;

            DbCommand dbComman = ControleBanco.retornaConexao.CreateCommand();
            dbComman.CommandText = cmdSQL;
            try
            {
                DbDataReader query = dbComman.ExecuteReader();

                if (query.Read())
                {

                    // max() over no rows returns NULL, which reads back as an empty string; that
                    // is how the first event is detected.
                    if (!query["nseqevento"].ToString().Trim().Equals(""))
                    {
                        id = Convert.ToInt32(query["nseqevento"].ToString().Trim()) + 1;
                    }
                    else
                    {
                        query.Close();
                        id = 1;
                    }

                }

                ret.Codigo = id.ToString();
                retorno = api.Entidades.TcRetorno.Serializa(ret);

                query.Close();
                return retorno;

            }
            catch (Exception e)
            {
                // On failure Codigo is not set and MgsErro carries the message, so callers must
                // check MgsErro before using Codigo.
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + cmdSQL);
                ret.MgsErro = "Erro ao Buscar a próxima sequencia de Evento" + e.ToString();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }

        }


        /// <summary>
        /// Next idEvento across the whole table regardless of MDFe: the maximum plus one, so 41
        /// gives 42. An empty table answers 1, and any error answers 0 with no MgsErro.
        /// </summary>
        public static string BuscaProxEvento()
        {
            int id = 0;
            string retorno = "";
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            cmd.CommandText = "SELECT max(idEvento) as IdEvento from mdfeEvento";
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();

            try
            {
                DbDataReader query = cmd.ExecuteReader();

                if (query.Read())
                {

                    if (!query["IdEvento"].ToString().Trim().Equals(""))
                    {
                        id = Convert.ToInt32(query["IdEvento"].ToString().Trim()) + 1;
                    }
                    else
                    {
                        query.Close();
                        ret.Codigo = "1";
                        retorno = api.Entidades.TcRetorno.Serializa(ret);
                        return retorno;
                    }
                }
                query.Close();
                ret.Codigo = id.ToString();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
            catch (Exception e)
            {
                Log.GravaLog(e.ToString());
                ret.Codigo = "0";
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
        }

        public static string GravaEvento(int idEvento, int idStatus,
            int pidMDFe, string tpEvento, string dhEvento, int nseqEvento)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            string retorno = "";
            ret.MgsErro = "";
            // dhEvento is split in two: the leading part goes through ConvertData, and everything
            // from index 11 onward is taken as the time, skipping the separator at index 10. A
            // value of 10 characters or fewer has no time part, so midnight is used instead.
            string dtaEvento = Funcoes.ConvertData(dhEvento);
            string timeEvento = "00:00:00";
            if (dhEvento.Length > 10)
                timeEvento = dhEvento.Substring(11,(dhEvento.Length-11));
            string hEvento = Funcoes.ConverteHora(timeEvento);
            
            // Every value is concatenated into the statement: tpEvento, the date and the time pass
            // through retSQLNumero, and the integer arguments are written as they are.
            string cmdSQL = "insert into mdfeevento (idevento, idStatus, idMdfe, tpEvento, dEvento, hEvento, nSeqEvento) " 
                + " values ( "
                + idEvento + ", " + idStatus + ", " + pidMDFe  + ", " + Funcoes.retSQLNumero(tpEvento) + 
                ", " + Funcoes.retSQLNumero(dtaEvento) + ", " + Funcoes.retSQLNumero(hEvento) + ", " + nseqEvento +  ")";
            try
            {
                cmd.CommandText = cmdSQL;
                cmd.ExecuteNonQuery();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
            catch (Exception e)
            {
                Log.GravaLog("GravaEvento() SQL: " + cmdSQL);
                Log.GravaLog(e.ToString());
                ret.MgsErro = "Erro ao gravar Evento" + e.ToString() ;
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
        }


        public static string GravaStatusEvento(int idEvento, int idStatus)
        {
            DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            ret.MgsErro = "";

            string retorno = "";
            // Only idStatus changes. When no row has this idEvento, the update touches nothing and
            // still reports success.
            string cmdSQL = "update mdfeevento  set idStatus = " + idStatus
                + " where idEvento = " + idEvento;
         
            try
            {
                cmd.CommandText = cmdSQL;
                cmd.ExecuteNonQuery();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
            catch (Exception e)
            {
                Log.GravaLog("GravaEvento() SQL: " + cmdSQL);
                Log.GravaLog(e.ToString());
                ret.MgsErro = "Erro ao gravar Status Evento" + e.ToString();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
        }


    }
}
