/*
 * Stores and reads the closing data, a cUF and cMun pair, attached to one event id in the
 * mdfeEvEncerramento table. GravaMdfeEvEncerramento asks TemRegistroMdfeEvEncerramento whether a
 * row exists, then runs either an update or an insert and reports the outcome as a serialized
 * TcRetorno. RetornaMdfeEvEncerramento reads the pair back into ref strings.
 */
using System;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public class OpEncerramento
    {
        /// <summary>
        /// The existence check is delegated to Ttabela.TemRegistroTabela, with the integer id
        /// concatenated into the query.
        /// </summary>
        public static bool TemRegistroMdfeEvEncerramento(int pidEvento)
        {
            var cmdTemRegMDFeEvEncerramento = "select idEvento from mdfeEvEncerramento where idEvento = " + pidEvento;
            return Ttabela.TemRegistroTabela(cmdTemRegMDFeEvEncerramento);
        }
        public static string GravaMdfeEvEncerramento(int pidEvento, int cUF, int cMun)
        {
            var mdfeCmd = ControleBanco.retornaConexao.CreateCommand();
            TcRetorno.Retorno oretorno = new TcRetorno.Retorno();
            oretorno.MgsErro = "";
            string RetJson = "";
            string comando = "";
            // The check and the write are separate commands, so the choice between update and
            // insert reflects the table as it was at the moment of the check.
            if (TemRegistroMdfeEvEncerramento(pidEvento))
            {
                comando = "update mdfeEvEncerramento set " +
                                      " cUF = " + cUF + ", " +
                                      " cMun = " + cMun +
                          " where idEvento = " + pidEvento;
            }
            else
            {
                comando = "insert into mdfeEvEncerramento (idEvento, cUF, cMun) " +
                                                   " values (" + pidEvento + "," +
                                                                 cUF + "," +
                                                                 cMun + ")";
            }
            try
            {
                mdfeCmd.CommandText = comando;
                mdfeCmd.ExecuteNonQuery();
                // Neither path throws, and both return serialized JSON. Success leaves MgsErro
                // empty, while failure fills it with the exception text.
                RetJson = TcRetorno.Serializa(oretorno);
                return RetJson;
            }
            catch (Exception ex)
            {
                Log.GravaLog("GravaMdfeEvEncerramento() SQL: " + comando);
                oretorno.MgsErro = "Erro ao GravaMdfeEvEncerramento " + ex.ToString();
                Log.GravaLog(ex.ToString());
                RetJson = TcRetorno.Serializa(oretorno);
                return RetJson;
            }
        }
        /// <summary>
        /// Returns true and sets pcUF and pcMun only when a row exists for the event. When no row
        /// is found or the query throws, it returns false and leaves both ref values as the caller
        /// passed them. Only the first row is read, and the using block disposes the reader on
        /// either branch.
        /// </summary>
        public static bool RetornaMdfeEvEncerramento(int pidEvento, ref string pcUF, ref string pcMun)
        {
            var cmdMdfeEvEncerramento = "select cUF, cMun from MdfeEvEncerramento where idEvento = " + pidEvento;

            var leConsultaComando = ControleBanco.retornaConexao.CreateCommand();
            leConsultaComando.CommandText = cmdMdfeEvEncerramento;

            try
            {
                using (var ler = leConsultaComando.ExecuteReader())

                if (ler.Read())
                {
                    pcUF = ler["cUF"].ToString().Trim();
                    pcMun = ler["cMun"].ToString().Trim();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception EX)
            {
                Log.GravaLog("RetornaMdfeEvEncerramento() SQL: " + cmdMdfeEvEncerramento);
                Log.GravaLog(EX.ToString());
                return false;
            }
        }
    }
}
