/*
 * Reads invoice rows from the mdfenfe table, either by manifest id or by access key, and returns
 * them as a serialized list of TcNfe or TcMdfeNfe items. Both methods follow the same path: they
 * build the SQL text, run it on the shared connection from ControleBanco.retornaConexao, copy each
 * row into a new item and then serialize the whole list. When the query or a row conversion fails,
 * the error is logged with the SQL and reported inside the first list item rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using api.Entidades;


namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Holds no state; each call creates its own command and list, so the two methods share only
    /// the connection.
    /// </summary>
    public class OpNfe
    {
        /// <summary>
        /// Lists the invoices of one manifest as serialized TcNfe items.
        /// </summary>
        public static string OpRetornaNFes(int pidMDFe)
        {
            // The int id is joined into the SQL as a bare number, for example 42 gives where
            // idmdfe = 42.
            string sql = "select idMDFe, chnfe, indreentrega, demissao, cpf_cnpj_dest, valor " +
                         "from mdfenfe where idmdfe = " + pidMDFe;

            List<TcNfe> listanfe = new List<TcNfe>();
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            string retorLista = "";
            try
            {
                DbDataReader rsd_nfe = comando.ExecuteReader();
                while (rsd_nfe.Read())
                {
                    TcNfe unicanfe = new TcNfe();
                    unicanfe.ChaveAcesso = rsd_nfe["chnfe"].ToString().Trim() ;
                    // An empty indreentrega is skipped, so the field keeps its TcNfe default.
                    if (rsd_nfe["indreentrega"].ToString().Trim() != "") unicanfe.indreentrega = rsd_nfe["indreentrega"].ToString().Trim();
                    unicanfe.Emissao = Funcoes.ConvertData(rsd_nfe["demissao"].ToString().Trim());
                    unicanfe.Destinatario = rsd_nfe["cpf_cnpj_dest"].ToString().Trim();
                    unicanfe.valor = Funcoes.retSQLDecimalTela(rsd_nfe["valor"].ToString().Trim());
                    listanfe.Add(unicanfe);
                }
                rsd_nfe.Close();
                // No rows is not an error: an empty list is serialized and no msgerro is set.
                retorLista = TcNfe.Serializa(listanfe);
                return retorLista;
            }
            catch (Exception ex)
            {
                Log.GravaLog(ex.ToString());
                Log.GravaLog("retornaNFes() SQL: " + sql);
                // On error the list is still returned with the error in the first item's msgerro,
                // adding an empty item if needed, so a partial list can come back marked as
                // failed.
                if (listanfe.Count == 0) listanfe.Add(new TcNfe());
                listanfe[0].msgerro = "Erro ao retornaNFes"+ex.ToString();
                retorLista = TcNfe.Serializa(listanfe);
                return retorLista;
            }
        }
        /// <summary>
        /// A single access key can belong to more than one manifest, so a list is returned.
        /// </summary>
        public static string OpRetornaiMDFeComNFe(string chnfe)
        {
            // The alias nfeSeq is the column name read below. Quotes in the key are doubled so it
            // stays one literal, and a null key becomes '' and matches only rows whose chnfe is
            // empty.
            string sql = "select idMDFe, seq_nfe as nfeSeq, chnfe " +
                         "from mdfenfe where chnfe = '" + (chnfe ?? "").Replace("'", "''") + "'";

            List<TcMdfeNfe> listanfe = new List<TcMdfeNfe>();
            DbCommand comando = ControleBanco.retornaConexao.CreateCommand();
            comando.CommandText = sql;

            string retorLista = "";
            try
            {
                DbDataReader rsd_nfe = comando.ExecuteReader();
                while (rsd_nfe.Read())
                {
                    TcMdfeNfe unicanfe = new TcMdfeNfe();
                    // A null column turns into "" and Convert.ToInt32 throws, which jumps to the
                    // catch and returns the items read so far with the error on the first one.
                    unicanfe.idMDFe = Convert.ToInt32(rsd_nfe["idMDFe"].ToString().Trim());
                    unicanfe.nfeSeq = Convert.ToInt32(rsd_nfe["nfeSeq"].ToString().Trim());
                    unicanfe.chnfe = rsd_nfe["chnfe"].ToString().Trim();
                    listanfe.Add(unicanfe);
                }
                rsd_nfe.Close();
                retorLista = TcMdfeNfe.Serializa(listanfe);
                return retorLista;
            }
            catch (Exception ex)
            {
                Log.GravaLog(ex.ToString());
                Log.GravaLog("retornaMDFe com NFe() SQL: " + sql);
                if (listanfe.Count == 0) listanfe.Add(new TcMdfeNfe());
                listanfe[0].msgerro = "Erro ao retornaMDFe com NFe"+ex.ToString();
                retorLista = TcMdfeNfe.Serializa(listanfe);
                return retorLista;
            }
        }
    }
}
