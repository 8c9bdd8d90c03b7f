/*
 * Looks up the rows of table mdfenfe that match a given chnfe and returns them as MDFe_NFe
 * records. retornaiMDFeComNFe builds the query text itself and runs it through a command from
 * retornaConexao. For each row it converts idMDFe and seq_nfe to int and trims chnfe to a string.
 * DadosNFes carries the same three fields plus three more strings, and this lookup does not fill
 * it.
 */
using MDFe_api;
using static MDFe_api.ControleBanco;
using System;
using System.Collections.Generic;


namespace api.Entidades
{
    public static class Tmdfenfe
    {
        public static List<MDFe_NFe> retornaiMDFeComNFe(String chnfe)
        {
            // A null chnfe becomes an empty string, and each single quote is doubled so the value
            // stays inside the SQL literal; for example, O'X is sent as 'O''X'. seq_nfe is aliased
            // so that the reader finds it under nfeSeq.
            string sSelect = @"select idMDFe, seq_nfe as nfeSeq, chnfe from mdfenfe where chnfe = '" + (chnfe ?? "").Replace("'", "''") + "'";

            List<MDFe_NFe> lista = new List<MDFe_NFe>();

            System.Data.Common.DbCommand cmd = retornaConexao.CreateCommand();

            cmd.CommandText = sSelect;
            try
            {

                using (System.Data.Common.DbDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        MDFe_NFe mdfe = new MDFe_NFe();

                        // Going through ToString and Trim accepts numeric or text columns; a null
                        // column becomes an empty string, which makes Convert.ToInt32 throw and
                        // stops reading.
                        mdfe.idMDFe = Convert.ToInt32(dr["idMDFe"].ToString().Trim());
                        mdfe.nfeSeq = Convert.ToInt32(dr["nfeSeq"].ToString().Trim());
                        mdfe.chnfe = dr["chnfe"].ToString().Trim();

                        lista.Add(mdfe);
                    }
                    // The using closes the reader on success and on error. After an error, the rows
                    // read so far are returned and the error is not recorded.
                }
            }
            catch (Exception)
            {
            }
            // An empty list means either that no row matched or that a failure occurred before the
            // first row was added.
            return lista;
        }

        public class MDFe_NFe
        {
            private int _idMDFe;
            private int _nfeSeq;
            private string _chnfe;

            public int idMDFe
            {
                get { return _idMDFe; }
                set { _idMDFe = value; }
            }

            public int nfeSeq
            {
                get { return _nfeSeq; }
                set { _nfeSeq = value; }
            }

            public string chnfe
            {
                get { return _chnfe; }
                set { _chnfe = value; }
            }

        }

        /// <summary>
        /// Same keys as MDFe_NFe plus dhemissao, cpf_cnpj_dest and valor, all held as strings
        /// rather than parsed dates or numbers.
        /// </summary>
        public class DadosNFes
        {
            private int _idMDFe;
            private int _nfeSeq;
            private string _chnfe;
            private string _dhemissao;
            private string _cpf_cnpj_dest;
            private string _valor;

            public int idMDFe
            {
                get { return _idMDFe; }
                set { _idMDFe = value; }
            }

            public int nfeSeq
            {
                get { return _nfeSeq; }
                set { _nfeSeq = value; }
            }

            public string chnfe
            {
                get { return _chnfe; }
                set { _chnfe = value; }
            }

            public string dhemissao
            {
                get { return _dhemissao; }
                set { _dhemissao = value; }
            }
            public string cpf_cnpj_dest
            {
                get { return _cpf_cnpj_dest; }
                set { _cpf_cnpj_dest = value; }
            }

            public string valor
            {
                get { return _valor; }
                set { _valor = value; }
            }
        }
    }
}
