/*
 * Answers a management search over the MDFe documents of one CNPJ. The XML filter is deserialized,
 * and its fields become extra conditions on a select from MDFe ordered by idmdfe; each returned
 * row becomes a DadosGerencia entry. Two filters, the route UF and the NFe access key, are applied
 * in memory per row instead of in SQL. buscaUFPercurso supplies each row's route text and, when a
 * route UF is asked for, empties it to signal a mismatch. The list is returned serialized by
 * TcDadosGer, or as an empty string when the query fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using bancodados;
using System.Xml;
using api;
using api.Entidades;


namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Summary description for Gerencia
    /// </summary>
    public static class OpGerencia
    {

        public static string MdfeGerenSeleciona(string cnpj, string xml)
        {
            TcFiltroGerencia.FiltroGerencia fg = new TcFiltroGerencia.FiltroGerencia();
            fg = TcFiltroGerencia.Deserializa(xml);

            List<TcDadosGer.DadosGerencia> GerMdfe = new List<TcDadosGer.DadosGerencia>();

            XmlDocument xmldoc = new XmlDocument();
            DbCommand dbCommand = ControleBanco.retornaConexao.CreateCommand();

            string retorno = "";
            string aUFPerPesq = "";
            string chaveNFe = "";
            string retValidaXML = "";

            bool pesqUFPer = false;
            bool pesqNFe = false;

            List<api.Entidades.Tmdfenfe.MDFe_NFe> lstMDFeIdNFe = new List<api.Entidades.Tmdfenfe.MDFe_NFe>();

            // UFPercurso is selected as an empty placeholder column; the real value is filled in
            // later from MDFEPERCURSO.
            string cmdSQL = "Select idmdfe, serie, numero, demi, hemi, ufini, uffim, '' as UFPercurso, tpemis as TipoEmissao, idstatus, chaveacesso from MDFe where cnpj = '" + cnpj.Replace("'", "''") + "'";

            // Each filter field is optional, and null skips its condition. Text filters are
            // wrapped in quotes with apostrophes doubled.
            if (fg.dtPeriodoInicio != null)
                retValidaXML = retValidaXML + " and demi >= '" + fg.dtPeriodoInicio.Trim().Replace("'", "''") + "'";

            if (fg.dtPeriodoFim != null)
                retValidaXML = retValidaXML + " and demi <= '" + fg.dtPeriodoFim.Trim().Replace("'", "''") + "'";

            if (fg.Serie != null)
                retValidaXML = retValidaXML + " and serie = '" + fg.Serie.Trim().Replace("'", "''") + "'";

            if (fg.NumeroInicio != null)
                retValidaXML = retValidaXML + " and numero >= '" + fg.NumeroInicio.Trim().Replace("'", "''") + "'";

            if (fg.NumeroFim != null)
                retValidaXML = retValidaXML + " and numero <= '" + fg.NumeroFim.Trim().Replace("'", "''") + "'";


            // For status and emission type the value 0 means any, and for the UF filters the word
            // TODAS does; those values add no condition.
            if (fg.SituacaoMDFe != null && !fg.SituacaoMDFe.Trim().ToUpper().Equals("0"))
                retValidaXML = retValidaXML + " and idstatus = '" + fg.SituacaoMDFe.Trim().Replace("'", "''") + "'";

            if (fg.TipoEmissao != null && !fg.TipoEmissao.Trim().ToUpper().Equals("0"))
                retValidaXML = retValidaXML + " and tpemis = '" + fg.TipoEmissao.Trim().Replace("'", "''") + "'";

            if (fg.UFCarregamento != null && !fg.UFCarregamento.Trim().ToUpper().Equals("TODAS"))
                retValidaXML = retValidaXML + " and ufini = " + Funcoes.retSQLString(fg.UFCarregamento.Trim());

            if (fg.UFDescarregamento != null && !fg.UFDescarregamento.Trim().ToUpper().Equals("TODAS"))
                retValidaXML = retValidaXML + " and uffim = " + Funcoes.retSQLString(fg.UFDescarregamento.Trim());
            
            // The route UF is not added to the SQL; it is kept and checked per row against that
            // MDFe's MDFEPERCURSO rows.
            if (fg.UFPercurso != null && !fg.UFPercurso.Trim().ToUpper().Equals("TODAS"))
            {
                aUFPerPesq = fg.UFPercurso;
                pesqUFPer = true;
            }

            if (fg.ChaveAcessoMDFe != null)
            {
                retValidaXML = retValidaXML + " and chaveacesso = '" + fg.ChaveAcessoMDFe.Trim().Replace("'", "''") + "'";
            }
            
            if (fg.ChaveAcessoNFe != null)
            {
                chaveNFe = fg.ChaveAcessoNFe.Trim();
                pesqNFe = true;
            }

            cmdSQL = cmdSQL + retValidaXML + " order by idmdfe ";

            dbCommand.CommandText = cmdSQL;

            // The MDFe ids containing the NFe are fetched once before the loop, and only when the
            // key is not blank.
            if (!chaveNFe.Trim().Equals(""))
                lstMDFeIdNFe = api.Entidades.Tmdfenfe.retornaiMDFeComNFe(chaveNFe);

            try
            {
                DbDataReader query = dbCommand.ExecuteReader();

                string idMDFeAux = "";
                string ufAux = "";
                TcDadosGer.DadosGerencia resultado = new TcDadosGer.DadosGerencia();

                while (query.Read())
                {
                    // A fresh object per row is required because the list keeps references;
                    // reusing one instance would leave every entry pointing at the last row.
                    resultado = new TcDadosGer.DadosGerencia();
                    resultado.idMdfe = Convert.ToString(query["idmdfe"]);
                    resultado.Serie = Convert.ToString(query["serie"]);
                    resultado.Numero = Convert.ToString(query["numero"]);
                    resultado.DtaEmi = Funcoes.ConvertData(query["demi"].ToString().Trim()) + " " +
                        Funcoes.ConverteHora(query["hemi"].ToString().Trim());
                    resultado.UFCarrega = Convert.ToString(query["ufini"]);
                    resultado.UFDescarre = Convert.ToString(query["uffim"]);
                    resultado.UFPerc = Convert.ToString(query["ufpercurso"]);
                    resultado.TpEmissao = Convert.ToString(query["TipoEmissao"]);
                    resultado.Situacao = Convert.ToString(query["idstatus"]);
                    resultado.ChaveAcesso = Convert.ToString(query["chaveacesso"]);

                    idMDFeAux = Convert.ToString(query["idmdfe"]);

                    // Pega os dados do percurso
                    ufAux = buscaUFPercurso(idMDFeAux, aUFPerPesq);
                    resultado.UFPerc = ufAux;

                    // Se pesqUFPer == true e ufAux está em branco, não exibe aquele MDFe no resultado da pesquisa
                    if (pesqUFPer && ufAux.Trim().Equals(""))
                        continue;

                    // Se pesqNFe == true verifica se o MDFe contém a NFe pesquisada
                    else if (pesqNFe)
                    {
                        // Reached whenever the route test did not skip the row, so the route and
                        // NFe filters combine. An MDFe is kept only if its id appears in the list.
                        // When the lookup returned null, the NFe filter is not applied and the row
                        // is kept.
                        bool achou = false;
                        
                        if (lstMDFeIdNFe != null)
                        {
                            for (int i = 0; i < lstMDFeIdNFe.Count; i++)
                            {
                                if (lstMDFeIdNFe[i].idMDFe.ToString().Equals(idMDFeAux))
                                {
                                    achou = true;
                                }                                
                            }

                            // Se pesqNFe == true e achou == false não exibe o MDFe no resultado
                            if (!achou)
                                continue;
                        }
                        
                    }

                    GerMdfe.Add(resultado);
                }

                query.Close();

                retorno = TcDadosGer.Serializa(GerMdfe);
                // The whole serialized response is written to the log on every successful search.
                Log.GravaLog("TcDadosGer.Serializa(): " + retorno);
            }
            catch(Exception e)
            {
                // On failure nothing is serialized, so the caller receives an empty string rather
                // than an empty list.
                Log.GravaLog("TcDadosGer resp: " + retorno);
                Log.GravaLog("TcDadosGer Exception(): "+e.ToString());
                Log.GravaLog("SQL: " + cmdSQL);
            }
            return retorno;
        }



        /// <summary>
        /// Joins every UFPer of the MDFe into text separated by comma and space, appending each
        /// value with a trailing separator and cutting the last two characters: PR and SC give PR,
        /// SC. When ufPer is not blank and is not a substring of that text, an empty string is
        /// returned so the caller drops the MDFe. With no route rows the result is empty too.
        /// </summary>
        private static string buscaUFPercurso(string idmfde, string ufPer)
        {
            DbCommand dbCommand = ControleBanco.retornaConexao.CreateCommand();

            string cmdSQL = "select UFPer from MDFEPERCURSO where idMDFe = " + idmfde;

            dbCommand.CommandText = cmdSQL;

            string ufPercurso = "";
            try
            {
                DbDataReader query = dbCommand.ExecuteReader();

                while (query.Read())
                {
                    ufPercurso = ufPercurso + Convert.ToString(query["UFPer"]) + ", ";
                }
                query.Close();

                if (!ufPercurso.Equals(""))
                    ufPercurso = ufPercurso.Substring(0, ufPercurso.Length - 2);

                if (!ufPer.Trim().Equals(""))                
                    if (!ufPercurso.Contains(ufPer))
                        ufPercurso = "";
            
            }
            catch (Exception)
            {
                
            }
            // Errors are swallowed, and the text gathered before the failure is returned, possibly
            // empty.
            return ufPercurso;

        }



    }
}
