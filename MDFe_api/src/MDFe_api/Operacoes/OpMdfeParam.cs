/*
 * Keeps one mdfeParam row per cnpj with the environment, proxy, web service and certificate
 * settings. MdfeParamGrava deserializes the settings and, depending on whether
 * TemRegistroMdfeParam finds the cnpj, either updates the existing row or inserts a new one.
 * MdfeParamSeleciona reads the row back and serializes it, and MdfeParamExclui deletes it. Each of
 * these three first opens the connection through ControleBanco.AbreConexao and returns before any
 * query if that fails. Text values enter the SQL either with their single quotes doubled or
 * through Log.retSQLString.
 */
using System;
using System.Linq;
using System.Data.Common;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public static class OpMdfeParam
    {

        /// <summary>
        /// A null cnpj is treated as an empty string, and quotes are doubled so a value such as O'X
        /// stays one literal. Ttabela.TemRegistroTabela decides from this query whether a row
        /// exists.
        /// </summary>
        public static Boolean TemRegistroMdfeParam(string cnpj)
        {
            return Ttabela.TemRegistroTabela("select cnpj from mdfeParam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// Returns an empty string on success and the error text otherwise, so callers test for
        /// empty. The existence check uses the cnpj argument, but the update's where clause and the
        /// inserted cnpj come from the deserialized xml, so the two must agree for an update to
        /// reach the existing row.
        /// </summary>
        public static string MdfeParamGrava(string cnpj, string xml)
        {
            string sRetorno = "";
            string sErro = "";

            //abre conexão*************************
            if (!ControleBanco.AbreConexao(ref sErro))
            {
                sErro = "Erro ao abrir conexão: " + sErro;
                Log.GravaLog(sErro);
                return sErro;
            }
            
            string sql = "";
            try
            {

                TmdfeParam.ParamGerais paramGeraisSefaz = new TmdfeParam.ParamGerais();
                paramGeraisSefaz = TmdfeParam.Deserializa(xml);

                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                if (TemRegistroMdfeParam(cnpj))
                {
                    // tpAmb and porta are ints and go into the statement as bare numbers. Every
                    // other column passes through Log.retSQLString.
                    sql = "update mdfeParam set " +
                          " tpAmb = " + paramGeraisSefaz.tpAmb +
                          ", proxy = " + Log.retSQLString(paramGeraisSefaz.proxy) +
                          ", porta = " + paramGeraisSefaz.porta +
                          ", usuarioproxy = " + Log.retSQLString(paramGeraisSefaz.usuarioproxy) +
                          ", senhaproxy = " + Log.retSQLString(paramGeraisSefaz.senhaproxy) +
                          ", webservice = " + Log.retSQLString(paramGeraisSefaz.webservice) +
                          ", seriecertificado = " + Log.retSQLString(paramGeraisSefaz.seriecertificado) +
                          ", senhacert = " + Log.retSQLString(paramGeraisSefaz.senhacert) +
                          " where cnpj = '" + (paramGeraisSefaz.cnpj ?? "").Replace("'", "''") + "'";
                }
                else
                {
                    sql = "insert into mdfeParam " +
                          " (cnpj, tpAmb, proxy, porta, usuarioproxy, senhaproxy, webservice, seriecertificado, senhacert) " +
                          " values ( " +
                          Log.retSQLString(paramGeraisSefaz.cnpj)  + "," +
                          paramGeraisSefaz.tpAmb + "," +
                          Log.retSQLString(paramGeraisSefaz.proxy)  + "," +
                          paramGeraisSefaz.porta + "," +
                          Log.retSQLString(paramGeraisSefaz.usuarioproxy)  + "," +
                          Log.retSQLString(paramGeraisSefaz.senhaproxy)  + "," +
                          Log.retSQLString(paramGeraisSefaz.webservice)  + "," +
                          Log.retSQLString(paramGeraisSefaz.seriecertificado)  + "," +
                          Log.retSQLString(paramGeraisSefaz.senhacert)  + ")";

                }
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                return (sRetorno);
            }
            catch (Exception ex)
            {
                sErro = "MdfeParamGrava(): " + ex.ToString();
                Log.GravaLog("MdfeParamGrava() cnpj: " + cnpj);
                Log.GravaLog(sErro);
                return sErro;
            }
        }

        /// <summary>
        /// Has three kinds of result: the serialized settings when the row exists, null when no row
        /// matches, and an empty string when the cnpj is empty, the connection fails or anything
        /// throws. Callers must therefore handle both null and empty.
        /// </summary>
        public static string MdfeParamSeleciona(string cnpj)
        {


            //abre conexão*************************
            string erro = "";
            if (!ControleBanco.AbreConexao(ref erro))
            {
                Log.GravaLog("[MdfeParamSeleciona] Erro ao abrir conexão: "+erro);
                return "";
            }
            string sql = "";
            try
            {
                TmdfeParam.ParamGerais paramGeraisSefaz = new TmdfeParam.ParamGerais();
                // No column feeds urlWebApi, so the serialized result always carries it empty.
                paramGeraisSefaz.urlWebApi = "";

                // A null cnpj passes this test and reaches the query as an empty literal, so it
                // can match only a row whose cnpj is empty.
                if (cnpj == "")
                {
                    ///
                    /// nâo tem mais nenhum registro não existem par2metros ****
                    ///
                    return "";
                }

                sql = "select cnpj, tpAmb, proxy, porta, usuarioproxy, senhaproxy, webservice, seriecertificado, senhacert " +
                      " from mdfeParam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'";

                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                comando.CommandText = sql;

                DbDataReader rsd_param = comando.ExecuteReader();

                if (rsd_param.Read())
                {
                    paramGeraisSefaz.cnpj = rsd_param["cnpj"].ToString().Trim();
                    // Convert.ToInt32 throws on an empty or non-numeric value, for example a NULL
                    // tpAmb or porta whose ToString is empty. That sends control to the catch,
                    // which returns an empty string.
                    paramGeraisSefaz.tpAmb = Convert.ToInt32(rsd_param["tpAmb"].ToString().Trim());
                    paramGeraisSefaz.proxy = rsd_param["proxy"].ToString().Trim();
                    paramGeraisSefaz.porta = Convert.ToInt32(rsd_param["porta"].ToString().Trim());
                    paramGeraisSefaz.usuarioproxy = rsd_param["usuarioproxy"].ToString().Trim();
                    paramGeraisSefaz.senhaproxy = rsd_param["senhaproxy"].ToString().Trim();
                    paramGeraisSefaz.webservice = rsd_param["webservice"].ToString().Trim();
                    paramGeraisSefaz.seriecertificado = rsd_param["seriecertificado"].ToString().Trim();
                    paramGeraisSefaz.senhacert = rsd_param["senhacert"].ToString().Trim();
                }
                else {
                    // The reader is closed before returning on this path.
                    rsd_param.Close();
                    return null;
                }
                rsd_param.Close();

                ///
                /// Montar a string **************************
                ///
                string retorno = TmdfeParam.Serializa(paramGeraisSefaz);
                Log.GravaLog("[MdfeParamSeleciona] TmdfeParam.Serializa() cnpj: " + paramGeraisSefaz.cnpj);
                return (retorno);

            }
            catch (Exception ex)
            {
                Log.GravaLog("[MdfeParamSeleciona] ERRO: " + ex.ToString());
                Log.GravaLog("[MdfeParamSeleciona] SQL: " + sql);
                return "";
            }
        }
        /// <summary>
        /// Returns an empty string whether or not a row matched. A failed connection returns the
        /// message from AbreConexao, and an exception returns its text with the method name in
        /// front.
        /// </summary>
        public static string MdfeParamExclui(string cnpj)
        {
            string retorno = "";
            //abre conexão*************************
            string erro = "";
            if (!ControleBanco.AbreConexao(ref erro))
            {
                Log.GravaLog("Erro ao abrir conexão: "+erro);
                return erro;
            }
            string sql = "delete from mdfeparam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'" ;
            try
            {

                DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
                comando.CommandText = sql;
                comando.ExecuteNonQuery();
                return retorno;
            }
            catch (Exception ex)
            {
                retorno = "MdfeParamExclui(): " + ex.ToString();
                Log.GravaLog("MdfeParamExclui() SQL: " + sql);
                Log.GravaLog(retorno);
                return retorno;
            }
        }
    }
}
