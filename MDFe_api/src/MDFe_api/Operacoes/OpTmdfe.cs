/*
 * Reads and writes rows of the mdfe table, its child tables and the counter table mdfeChave, all
 * through the shared connection from ControleBanco.retornaConexao. Each SQL statement is built by
 * concatenation. On failure every method logs the exception and, where kept, the statement. The
 * write methods return "" on success or an error string. TmdfeProxId, TmdfeProxNumeroMDFe and
 * TmdfeRetornaSituacao instead return a serialized TcRetorno.Retorno carrying Codigo and MgsErro.
 * Row idChave = 1 of mdfeChave is shared state: TmdfeProxId reads it through TmdfeProxChave, then
 * writes it back through TmdfeGravaChaveUpdate or seeds it through TmdfeGravaChaveInsert.
 */
using System;
using System.Linq;
using api.Entidades;
using MDFe_api;
using bancodados;
using System.Data.Common;
using System.Runtime.CompilerServices;

namespace MDFe_api.Operacoes
{
    public static class OpTmdfe
    {
        /// <summary>
        /// Sets idStatus on one manifest row and returns "" on success. The affected-row count is
        /// ignored, so a pidMDFe that matches no row also returns "". On failure it returns the
        /// exception text prefixed with the method name.
        /// </summary>
        public static string TmdfeGravaStatus(int pidMDFe, int pidStatus)
        {
            string resp = "";
            string sql = "update mdfe set idStatus = " + pidStatus + " where idMDFe = " + pidMDFe;
            try
            {
                DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();
                return resp;
            }
            catch (Exception e)
            {
                resp = "GravaStatus Exception(): " + e.ToString();
                Log.GravaLog("GravaStatus Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return resp;
            }
        }

        public static string TmdfeGravaChaveInsert(int pidMDFe)
        {
            string resp = "";
            string sql = "insert into mdfeChave (idChave, idMDFe)  values ( 1, " + pidMDFe + " )";
            // The command is created before the try, so a failure obtaining the connection or
            // command propagates to the caller instead of becoming an error string; the same holds
            // in TmdfeGravaChaveUpdate.
            DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
            dcom.CommandText = sql;
            try
            {
                // When this insert reports an error, the non-empty result is what makes
                // TmdfeProxId fall back to updating the existing counter row.
                dcom.ExecuteNonQuery();
                return resp;
            }
            catch (Exception e)
            {
                resp = "GravaChaveInsert Exception(): " + e.ToString();
                Log.GravaLog("GravaChaveInsert Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return resp;
            }
        }

        /// <summary>
        /// Overwrites the counter in row idChave = 1; if that row does not exist nothing changes
        /// and "" is still returned.
        /// </summary>
        public static string TmdfeGravaChaveUpdate(int pidMDFe)
        {
            string resp = "";
            string sql = "update mdfeChave set idMDFe = " + pidMDFe + " where idChave = 1";
            DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
            dcom.CommandText = sql;
            try
            {
                dcom.ExecuteNonQuery();
                return resp;
            }
            catch (Exception e)
            {
                resp = "GravaChaveUpdate Exception(): " + e.ToString();
                Log.GravaLog("GravaChaveUpdate Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return resp;
            }
        }

        /// <summary>
        /// Returns the counter column campo of row idChave = 1 plus one, as text, e.g. a stored 41
        /// gives "42"; a missing row or blank value gives "1". On failure the error text is both
        /// written to msgerro and returned, so callers must test msgerro, not the return value.
        /// </summary>
        public static string TmdfeProxChave(string campo, ref string msgerro)
        {
            string resp = "";
            int prox = 1;
            // The statement is built before campo is validated so the catch block can still log it
            // when campo is rejected.
            string sql = "select " + campo + " from mdfeChave where idChave = 1";
            try
            {
                // campo is pasted into the statement as a column name, so it must be a bare
                // identifier: a letter or underscore, then letters, digits or underscores; null is
                // checked as "" and fails.
                if (!System.Text.RegularExpressions.Regex.IsMatch(campo ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
                    throw new ArgumentException("campo invalido: " + campo);

                DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
                dcom.CommandText = sql;
                DbDataReader dread = dcom.ExecuteReader();
                if (dread.Read())
                {
                    // A database NULL converts to "" through ToString, which keeps prox at 1.
                    if (!dread[campo].ToString().Trim().Equals(""))
                    {
                        // Non-numeric text or a value beyond int range throws here and is reported
                        // through msgerro.
                        prox = Convert.ToInt32(dread[campo].ToString().Trim()) + 1;
                    }
                }
                dread.Close();

                resp = prox.ToString();
                return resp;
            }
            catch (Exception e)
            {
                msgerro = "proxChave Exception(): " + e.ToString();
                Log.GravaLog("proxChave Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return msgerro;
            }
        }

        /// <summary>
        /// Hands out the next manifest id as a serialized Retorno with Codigo set. The counter row
        /// is used when it holds a value. Otherwise the id is recomputed from max(idmdfe) and the
        /// counter row is seeded with it. Reading and then writing the counter are separate
        /// statements, so calls in this process run one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static string TmdfeProxId()
        {
            TcRetorno.Retorno retorno = new TcRetorno.Retorno();
            retorno.MgsErro = "";
            string msgerro = "";
            int idTmp = 0;
            // "idMDFe" passes the identifier check in TmdfeProxChave.
            string tmpChave = OpTmdfe.TmdfeProxChave("idMDFe", ref msgerro);
            // On error idTmp stays 0, so the max(idmdfe) path below still runs and sets Codigo,
            // while MgsErro keeps the counter error unless that path fails as well.
            if (!msgerro.Equals(""))
            {
                retorno.MgsErro = msgerro;
            }
            else
            {
                idTmp = Convert.ToInt32(tmpChave);
            }

            // Only a result above 1 is trusted as a stored counter: both an empty counter and a
            // stored 0 come back as "1" and fall through to the recompute path. Example: stored 41
            // yields 42, which is written back and returned.
            if (idTmp > 1)
            {
                // The update result is not checked, so the id is handed out even if the counter
                // could not be advanced.
                OpTmdfe.TmdfeGravaChaveUpdate(idTmp);
                retorno.Codigo = idTmp.ToString();
                retorno.MgsErro = "";
            }
            else
            {
                string sql = "";
                try
                {
                    sql = "select max(idmdfe) as idmdfe from mdfe ";
                    DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
                    dcom.CommandText = sql;
                    DbDataReader dread = dcom.ExecuteReader();
                    // "1" is the default for an empty mdfe table, where max returns NULL and
                    // ToString gives "". Example: max 57 gives "58".
                    retorno.Codigo = "1";
                    if (dread.Read())
                    {
                        if (!dread["idmdfe"].ToString().Trim().Equals(""))
                        {
                            retorno.Codigo = (Convert.ToInt32(dread["idmdfe"].ToString()) + 1).ToString();
                        }
                    }
                    dread.Close();
                    // The counter is seeded by insert; if the insert returns an error string, the
                    // existing row is updated with the same value instead.
                    if (OpTmdfe.TmdfeGravaChaveInsert(Convert.ToInt32(retorno.Codigo)) != "")
                    {
                        OpTmdfe.TmdfeGravaChaveUpdate(Convert.ToInt32(retorno.Codigo));
                    }
                }
                catch (Exception e)
                {
                    retorno.MgsErro = "proxId Exception(): " + e.ToString();
                    Log.GravaLog(retorno.MgsErro);
                    Log.GravaLog("SQL: " + sql);
                }
            }
            string ret = TcRetorno.Serializa(retorno);
            return ret;
        }

        /// <summary>
        /// Gives the next numero for a cnpj and series as max(numero) + 1 in a serialized Retorno,
        /// or "1" when no manifest matches.
        /// </summary>
        public static string TmdfeProxNumeroMDFe(string cnpj, string serie)
        {
            TcRetorno.Retorno retorno = new TcRetorno.Retorno();
            retorno.MgsErro = "";
            int numSerie;
            // An unparsable serie leaves numSerie at 0, so series 0 is the one queried.
            int.TryParse(serie, out numSerie);
            DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
            dcom.CommandText = @"select max(numero) as numero " +
                " from mdfe " +
                " where cnpj = " + Funcoes.retSQLString(cnpj) +
                " and serie = " + numSerie ;
            try
            {
                DbDataReader dreader = dcom.ExecuteReader();
                if (dreader.Read())
                {
                    // Every call logs the raw max value, including blank ones.
                    Log.GravaLog("numero:" + dreader["numero"].ToString());
                    
                    // A blank max means no row matched this cnpj and series. Example: max 120
                    // gives Codigo "121".
                    if (dreader["numero"].ToString().Trim().Equals(""))
                    {
                        retorno.Codigo = "1";
                    }
                    else
                    {
                        int mdfe = 0;
                        mdfe = (Convert.ToInt32(dreader["numero"].ToString().Trim()) + 1);
                        retorno.Codigo = mdfe.ToString();
                    }
                }
                dreader.Close();
            }
            catch (Exception e)
            {
                retorno.MgsErro = "proxNumeroMDFe Exception(): " + e.ToString();
                Log.GravaLog("proxNumeroMDFe Exception(): " + e.ToString());
            }
            string ret = TcRetorno.Serializa(retorno);
            return ret;
        }

        /// <summary>
        /// Looks up a manifest id by cnpj, narrowed by chaveAcesso only when it is non-empty, and
        /// by serie and numero only when above 0. It returns the first matching id, "" when nothing
        /// matches, or an error string on failure. chaveAcesso must not be null, since Equals is
        /// called on it before the try.
        /// </summary>
        public static string TmdfeRetornaIdMdfe(string cnpj, string chaveAcesso, int serie, int numero)
        {
            string resp = "";
            string sql = "select idmdfe from mdfe where cnpj = " + Funcoes.retSQLString(cnpj);
            if (!chaveAcesso.Equals("")) sql += " and chaveacesso = " + Funcoes.retSQLString(chaveAcesso.Trim());
            if (serie > 0) sql += " and serie = " + serie;
            if (numero > 0) sql += " and numero = " + numero;
            DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
            dcom.CommandText = sql;
            try
            {
                DbDataReader dreader = dcom.ExecuteReader();
                if (dreader.Read())
                {
                    if (!dreader["idMDFe"].ToString().Trim().Equals(""))
                        resp = dreader["idMDFe"].ToString().Trim();
                }
                dreader.Close();
                return resp;
            }
            catch (Exception e)
            {
                resp = "retornaIdMdfe Exception(): " + e.ToString();
                Log.GravaLog("retornaIdMdfe Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return resp;
            }
        }

        /// <summary>
        /// Deletes one manifest and its rows in the related tables inside a single transaction,
        /// returning "" after commit or an error string after rollback.
        /// </summary>
        public static string TmdfeExcluirMDFe(int pidmdfe)
        {
            string resp = "";
            DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
            // The transaction is opened on the command's connection and attached to the command so
            // every delete below runs inside it.
            DbTransaction dtrans = dcom.Connection.BeginTransaction();
            dcom.Transaction = dtrans;
            string sql = "";
            try
            {
                // Each statement reuses the same command; sql always holds the last attempted
                // statement, so the catch logs the one that failed.
                sql = "delete from mdfeCondutor where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeautXml where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeinfcpl where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeinfadfisco where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfelacre where idMDFe = " + pidmdfe;
				dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfelacunidcarganfe where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeunidcarganfe where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfelacunidtransp where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeunidtranspnfe where idMDFe = " + pidmdfe;
				dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

				sql = "delete from mdfenfe where idMDFe = " + pidmdfe;
				dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfemundescarga where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfehistretorno where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfehistorico where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfePercurso where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeMunCarrega where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeRodo where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeCiot where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();


                sql = "delete from mdfeContratante where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfeValeped where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfeProp where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfeVeicReboque where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
				dcom.ExecuteNonQuery();

                sql = "delete from mdfeTracao where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                // The mdfe row itself is removed before the last two tables; because all
                // statements share the transaction, the order does not change what is committed.
                sql = "delete from mdfe where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfeaverbseg where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                sql = "delete from mdfesegurocarga where idMDFe = " + pidmdfe;
                dcom.CommandText = sql;
                dcom.ExecuteNonQuery();

                // Commit runs only after every delete succeeds; an id with no rows anywhere still
                // commits and returns "".
                dtrans.Commit();

                return resp;
            }
            catch (Exception e)
            {
                // Rollback undoes every delete already run in this call, so a failure never leaves
                // a partly deleted manifest.
                dtrans.Rollback();

                resp = "excluirMDFe Exception(): " + e.ToString();
                Log.GravaLog("excluirMDFe Exception(): " + e.ToString());
                Log.GravaLog("SQL: " + sql);
                return resp;
            }
        }

		/// <summary>
		/// Returns the manifest's idstatus as Codigo in a serialized Retorno. With no row or a NULL
		/// status, Codigo keeps the Retorno default. Unlike the other Retorno methods, MgsErro is
		/// not preset to "" here.
		/// </summary>
		public static String TmdfeRetornaSituacao(int pidmdfe)
		{
			TcRetorno.Retorno retorno = new TcRetorno.Retorno();
			string sql = "select idstatus from mdfe where idmdfe = " + pidmdfe;
			DbCommand dcom = ControleBanco.retornaConexao.CreateCommand();
			dcom.CommandText = sql;
			try
			{
				DbDataReader dr;
				dr = dcom.ExecuteReader();
				if (dr.Read())
				{
					if (!dr["idstatus"].ToString().Trim().Equals(""))
						retorno.Codigo = dr["idstatus"].ToString().Trim();
				}
				dr.Close();
			}
			catch (Exception e)
			{
				retorno.MgsErro = "retornaSituacao Exception(): " + e.ToString();
				Log.GravaLog("retornaSituacao Exception(): " + e.ToString());
				Log.GravaLog("SQL: " + sql);
			}
			// The Retorno is serialized on both the success and the failure path, so callers
			// always receive text to parse.
			string ret = TcRetorno.Serializa(retorno);
			return ret;
		}
	}
}
