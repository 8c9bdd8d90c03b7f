/*
 * Translates status codes in both directions and returns every result as a serialized
 * TcRetorno.Retorno. RetornaidStatus turns an authority code into an internal status id in Codigo,
 * and RetornaDescricaoStatus turns an internal id into its text in MgsErro. Each one checks a
 * fixed switch first and runs a single-row query on the shared connection only for values the
 * switch leaves out. For example, 100 gives Codigo "4", and passing 4 to RetornaDescricaoStatus
 * gives "Autorizado".
 */
using System;
using System.Linq;
using System.Data.Common;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Maps authority status codes to internal status ids and internal ids to descriptions.
    /// </summary>
    public class OpRetornaDadosStatus
    {
        public static string RetornaidStatus(int piStatusSefaz)
        {            
            // Only Codigo is ever set in this method, so MgsErro keeps its default in every
            // branch.
            TcRetorno.Retorno dadosretorno = new TcRetorno.Retorno();
            string retorno = "";
            // Fixed mapping: 100→4, 101→5, 103 and 104→2, 132→3; these never reach the table.
            switch (piStatusSefaz)
            {
                case 100:
                    dadosretorno.Codigo = "4";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 101:
                    dadosretorno.Codigo = "5";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 103:
                    dadosretorno.Codigo = "2";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 104:
                    dadosretorno.Codigo = "2";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 132:
                    dadosretorno.Codigo = "3";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                default:
                    // Any code above 200 maps to 7, so the table is only asked for codes up to 200
                    // that are not listed above.
                    if (piStatusSefaz > 200)
                    {
                        dadosretorno.Codigo = "7";
                        retorno = TcRetorno.Serializa(dadosretorno);
                        return retorno;
                    }
                    else
                    {
                        // Example: 150 is not listed and not above 200, so it reaches here and
                        // becomes where idstasef = 150; zero and negative codes take the same
                        // path.
                        string sql = "select idStatus from mdfestasef where idstasef = " + piStatusSefaz;
                        try
                        {
                            // Command creation sits inside the try, so a failure to get the
                            // connection also ends in Codigo "0" rather than an exception.
                            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                            comando.CommandText = sql;
                            // The using closes the reader on both returns inside it.
                            using (DbDataReader rsd_status = comando.ExecuteReader())
                            if (rsd_status.Read())
                            {
                                // Only the first matching row is read; a null idStatus becomes ""
                                // through DBNull's ToString, not "0".
                                dadosretorno.Codigo = rsd_status["idStatus"].ToString();
                                retorno = TcRetorno.Serializa(dadosretorno);
                                return retorno;
                            }
                            else 
                            {
                                // Both an unknown code and a query error give "0", so callers
                                // cannot tell them apart.
                                dadosretorno.Codigo = "0";
                                retorno = TcRetorno.Serializa(dadosretorno);
                                return retorno;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only the exception message is logged, without the SQL text.
                            Log.GravaLog("RetornaidStatus(): "+ex.Message);
                            dadosretorno.Codigo = "0";
                            retorno = TcRetorno.Serializa(dadosretorno);
                            return retorno;
                        }
                    }
            }
        }
        /// <summary>
        /// Ids 1 and 6, zero, negatives and anything above 7 are not in the switch, so each of them
        /// costs a query.
        /// </summary>
        public static string RetornaDescricaoStatus(int pidStatus)
        {
            // Only MgsErro is set here, so Codigo keeps its default in every branch.
            TcRetorno.Retorno dadosretorno = new TcRetorno.Retorno();
            string retorno = "";

            // The fixed ids match the codes set by RetornaidStatus, and any other id is looked up
            // in mdfestatus.
            switch (pidStatus)
            {
                // The description is returned in MgsErro, not as an error.
                case 2:
                    dadosretorno.MgsErro = "Enviado";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 3:
                    dadosretorno.MgsErro = "Encerrado";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 4:
                    dadosretorno.MgsErro = "Autorizado";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 5:
                    dadosretorno.MgsErro = "Cancelado";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                case 7:
                    dadosretorno.MgsErro = "Rejeitado";
                    retorno = TcRetorno.Serializa(dadosretorno);
                    return retorno;
                default:
                    string sql = "select descricao from mdfestatus where idStatus = " + pidStatus;
                    try
                    {
                        // As in RetornaidStatus, command creation is inside the try, so connection
                        // failures reach the catch too.
                        DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                        comando.CommandText = sql;
                        using (DbDataReader rsd_status = comando.ExecuteReader())
                        if (rsd_status.Read())
                        {
                            // A null descricao gives "" through DBNull's ToString, the same result
                            // as an unknown id.
                            dadosretorno.MgsErro = rsd_status["descricao"].ToString();
                            retorno = TcRetorno.Serializa(dadosretorno);
                            return retorno;
                        }
                        else
                        {
                            // An unknown id or a failed query returns an empty description.
                            dadosretorno.MgsErro = "";
                            retorno = TcRetorno.Serializa(dadosretorno);
                            return retorno;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The caller sees the same empty text as for an unknown id; only the log
                        // tells them apart.
                        Log.GravaLog("RetornaDescricaoStatus(): " + ex.Message);
                        dadosretorno.MgsErro = "";
                        retorno = TcRetorno.Serializa(dadosretorno);
                        return retorno;
                    }
            }
        }
    }
}
