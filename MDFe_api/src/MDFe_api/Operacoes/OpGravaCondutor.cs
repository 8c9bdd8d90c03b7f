/*
 * Links a driver, identified by CPF, to an MDFe and keeps a registry of driver names by CPF.
 * gravaCondutor inserts the MDFECONDUTOR link only when TemRegistroMDFECONDUTOR finds none. It
 * then calls gravaMdfeCondutorCad, which updates the name of an existing MdfeCondutorCad row or
 * inserts a new one. The TemRegistro checks run their select through Ttabela.TemRegistroTabela.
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
    /// Summary description for OpGravaCondutor
    /// </summary>
    public class OpGravaCondutor
    {
        public OpGravaCondutor()
        {
        }

        /// <summary>
        /// Doubles every apostrophe so the value fits inside a quoted SQL string. Null becomes an
        /// empty string, so a null CPF is searched and stored as empty.
        /// </summary>
        private static string EscapaAspas(string valor)
        {
            if (valor == null)
                return "";
            return valor.Replace("'", "''");
        }

        public static bool TemRegistroMDFECONDUTOR(int idMdfe, string cpf)
        {
            return Ttabela.TemRegistroTabela("select idMdfe from MDFECONDUTOR where " +
                        "idMdfe = " + idMdfe + " and cpf = '" + EscapaAspas(cpf) + "'");

        }

        public static bool TemRegistroMdfeCondutorCad(string cpf)
        {
            return Ttabela.TemRegistroTabela("select cpf from MdfeCondutorCad where " +
                        " cpf = '" + EscapaAspas(cpf) + "'");
        }

        public static string gravaCondutor(int idMdfe, string cpf, string nome)
        {
            DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();
            string retorno = "";
            ret.MgsErro = "";

            string cmdSQL = "INSERT INTO MDFECONDUTOR " 
                        + " (IDMDFE,   CPF) " 
                        + " VALUES " 
                        + " ( " + idMdfe + ", " + Funcoes.retSQLString(cpf) 
                        + ") ";

            try
            {
                // Skipping an existing link means repeated calls for the same MDFe and CPF leave a
                // single row, while the registry write below still runs and refreshes the name.
                if (!TemRegistroMDFECONDUTOR(idMdfe, cpf))
                {
                    dbCommandDMS.CommandText = cmdSQL;
                    dbCommandDMS.ExecuteNonQuery();
                }

                gravaMdfeCondutorCad(cpf, nome);
            }
            catch (Exception e)
            {                
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + cmdSQL);
                ret.MgsErro = "Erro ao gravar Condutor" + e.ToString();
                retorno = api.Entidades.TcRetorno.Serializa(ret);
                return retorno;
            }
            retorno = api.Entidades.TcRetorno.Serializa(ret);
            return retorno;
        }


        /// <summary>
        /// The name registry is updated when the CPF already exists and inserted otherwise. Errors
        /// here are only logged, so gravaCondutor still reports success when this write fails.
        /// </summary>
        public static void gravaMdfeCondutorCad(string cpf, string nome)
        {
            DbCommand dbCommand = ControleBanco.retornaConexao.CreateCommand();

            string sql = "";

            if (TemRegistroMdfeCondutorCad(cpf))
            {
                sql = "update MdfeCondutorCad set " +
                        " xNome = '" + EscapaAspas(nome) + "' " +
                        "where cpf = '" + EscapaAspas(cpf) + "'";

            }
            else
            {
                sql = "insert into MdfeCondutorCad (cpf, xNome) " +
                        "values ('" + EscapaAspas(cpf) + "','" + EscapaAspas(nome) + "')";

            }

            dbCommand.CommandText = sql;
            try
            {
                dbCommand.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                Log.GravaLog("Erro Insert MDFECONDUTORCAD:" + e.ToString());

            }

        }



    }
}
