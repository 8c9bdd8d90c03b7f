/*
 * Answers whether a SQL query yields at least one row, running it through a command made from
 * retornaConexao and reading only the first row.
 */
using System;
using static MDFe_api.ControleBanco;

namespace MDFe_api
{
    public static class Ttabela
    {
        public static Boolean TemRegistroTabela(String psSelect)
        {
            System.Data.Common.DbCommand cmd = retornaConexao.CreateCommand();
            cmd.CommandText = psSelect;

            using (cmd)
            try
            {
                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                if (dr.Read())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the query text and returned as false, so callers
                // cannot tell it apart from an empty result.
                Log.GravaLog("TemRegistroTabela() SQL: " + psSelect);
                Log.GravaLog(ex.ToString());
                return false;
            }
        }      
    }
}
