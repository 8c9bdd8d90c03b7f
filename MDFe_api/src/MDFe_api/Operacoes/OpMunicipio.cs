/*
 * Reads the unloading municipality names of one MDFe from mdfemundescarga. It returns the last
 * name the reader yields, trimmed, or an empty string when there is no row or the query fails. The
 * connection is used as it is found and is not opened here.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;

namespace MDFe_api.Operacoes
{
    public class OpMunicipio
    {
        /// <summary>
        /// Seleciona o Municipio Descarga de mdfeMunDescarga
        /// </summary>
        /// <param name="idmdfe"></param>
        /// <returns></returns>
        public static string SelMunicipioDescarga(int idmdfe)
        {
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            string sql = "select xmundescarga from mdfemundescarga where idmdfe = " + idmdfe;
            string retorno = "";

            comando.CommandText = sql;
            DbDataReader rsmunicipio = null;
            try
            {
                rsmunicipio = comando.ExecuteReader();
                while (rsmunicipio.Read())
                {
                    // GetString(0) throws on a NULL xmundescarga. The exception is logged and the
                    // result keeps the last value read before it.
                    retorno = rsmunicipio.GetString(0).Trim();
                }
            }
            catch (Exception ex)
            {
                Log.GravaLog("Erro SelMunicipioDescarga(): " + ex.ToString());
                Log.GravaLog("SQL: " + sql);
            }
            finally
            {
                if (rsmunicipio != null)
                    rsmunicipio.Close();
            }
            return retorno;
        }

        public OpMunicipio()
        {
        }
    }
}
