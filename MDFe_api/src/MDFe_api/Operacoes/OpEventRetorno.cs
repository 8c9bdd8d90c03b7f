/*
 * Records and reads the parameter history of an MDFe event in table mdfeEvRetorno, one row per
 * idEvento and seq. GravaEvRetorno deserializes the incoming XML, asks MaxSeqEvRetorno for the
 * next sequence and inserts one parameter code/value pair. It answers with a serialized
 * TcRetorno.Retorno whose MgsErro is empty on success. UltParam reads back the most recent value
 * stored for a given code, relying on the seq ordering that the writer maintains.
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
    /// Summary description for OpEventRetorno
    /// </summary>
    public class OpEventRetorno
    {
        public OpEventRetorno()
        {
        }
        
        /// <summary>
        /// Returns one more than the highest seq stored for the event: with rows up to seq 3 it
        /// returns 4. With no rows max() is NULL, its text is empty, TryParse fails and sets iRet
        /// to 0, so it returns 1. Any exception is logged with the SQL and yields 0.
        /// </summary>
        public static int MaxSeqEvRetorno(int pidEvento)
        {
            string cmdSQL = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                int iRet = 0;
                cmdSQL = "select max(seq)as idMax from mdfeEvRetorno " +
                                " where idEvento = " + pidEvento;
                cmd.CommandText = cmdSQL;

                using (DbDataReader query = cmd.ExecuteReader())
                {
                    iRet = 1;
                    if (query.Read())
                        int.TryParse(query["idMax"].ToString(), out iRet);
                }

                iRet = iRet + 1;
                return iRet;

            }
            catch (Exception ex)
            {
                Log.GravaLog("MaxSeqEvRetorno() SQL: " + cmdSQL);
                Log.GravaLog(ex.ToString());
                return 0;
            }

        }

        public static string GravaEvRetorno(string xml)
        {
            // valores vem do xml
            TcHistEvenRetorno th = new TcHistEvenRetorno();
            // Deserialization happens before the try, so malformed XML raises to the caller
            // instead of producing an error Retorno.
            th = TcHistEvenRetorno.Deserializa(xml);

            // The pidMDFe field of the payload is what gets stored as idEvento, and the same value
            // keys the sequence lookup.
            int pEvento = th.pidMDFe;
            // Sent as ready SQL literals, as in GravaHistRetorno; quoted once below.
            string paramcod = Funcoes.retiraSQLString(th.pParamCod);
            string paravalor = Funcoes.retiraSQLString(th.pParam);

            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            string retorno = "";
            string cmdSQL = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                int iSeq = 0;

                iSeq = MaxSeqEvRetorno(pEvento);

                cmdSQL = "insert into mdfeEvRetorno (idEvento, seq, paramcod, paravalor) values (" +
                        pEvento + "," + iSeq + "," + Funcoes.retSQLString(paramcod) + "," + Funcoes.retSQLString(paravalor) + ")";

                cmd.CommandText = cmdSQL;
                cmd.ExecuteNonQuery();
                ret.MgsErro = "";

                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
            catch (Exception ex)
            {
                Log.GravaLog("GravaEvRetorno() SQL: " + cmdSQL);
                Log.GravaLog(ex.ToString());
                // The error text embeds the full exception text, so the caller sees the cause in
                // MgsErro.
                ret.MgsErro = "Erro ao gravar Evento Retorno" + ex.ToString() ;
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
        }


        public static string UltParam(int pidEvento, string psParamCod)
        {
            string cmdSQL = "";
            try
            {
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();

                cmdSQL = "select paravalor from mdfeEvRetorno " +
                            " where idEvento = " + pidEvento +
                            "   and paramcod = " + Funcoes.retSQLString(psParamCod) + " order by seq";
                            
                cmd.CommandText = cmdSQL;

                string psRetorno = "";
                using (DbDataReader query = cmd.ExecuteReader())
                {
                    // Every row overwrites psRetorno and rows arrive in seq order, so the value
                    // kept is the one with the highest seq: values A at seq 1 and B at seq 2 yield
                    // B. No match or an error yields an empty string.
                    while (query.Read())
                    { 
                        psRetorno = query["paravalor"].ToString();
                    }
                }

                return psRetorno;
            }
            catch (Exception ex)
            {
                Log.GravaLog("UltParam() SQL: " + cmdSQL);
                Log.GravaLog(ex.ToString());
                return "";
            }


        }

    }
}
