/*
 * Loads one manifest and its child sections from the database into a TcMdfe object, serializes it
 * and returns the serialized text. SelecionaMdfes calls each section loader in turn with the same
 * id and passes one error string by ref. Each loader builds its own SQL, reads rows through a
 * DbDataReader obtained from ControleBanco, and maps columns to text or numbers. It returns the
 * filled object or list, or null after logging the exception and the SQL. The manifest id enters
 * every query only through NumeroSql, and the invoice list must be loaded before the per-invoice
 * unit and seal loop, which runs once for each invoice returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using api.Entidades;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.Common;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Has no fields and keeps no state between calls. Each method opens its own reader, either
    /// from a command created on ControleBanco.retornaConexao or through ControleBanco.ExecutaSQL,
    /// so loaders share only that connection and the error string that SelecionaMdfes passes to
    /// them.
    /// </summary>
    public static class OpSelecionaMdfe
    {
        /// <summary>
        /// Turns a caller-supplied id into a SQL literal. Only text that parses as a long gets
        /// through, re-printed with invariant digits, so "123" becomes 123 and " 42 " becomes 42.
        /// Anything else, including null, empty or "12a", becomes NULL, and "where idmdfe = NULL"
        /// matches no row, so every query returns empty instead of failing.
        /// </summary>
        private static string NumeroSql(string valor)
        {
            long numero;
            // long.TryParse uses the default integer style, which accepts surrounding spaces and a
            // leading sign but no separators or decimals. So "-7" passes as -7, while "1,000",
            // "3.0" and a value past the long range all fall through to NULL.
            if (long.TryParse(valor, out numero))
                return numero.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return "NULL";
        }

        /// <summary>
        /// Builds the full reply for one manifest id. Every section loader shares msgerro, and each
        /// failure overwrites it, so the reply only carries the message of the last section that
        /// failed. A failing section comes back null while the rest are still filled. The cnpj
        /// selects the issuer settings and is not used to filter the manifest.
        /// </summary>
        public static String SelecionaMdfes(String cnpj, String numeroMDFeParmetro)
        {
            // The reply object owns every section. Each assignment below replaces a property with
            // whatever its loader returned, including null.
            TcMdfe DadosMDFeRetorno = new TcMdfe();
            // The Tmdfe created here is replaced on the next statement by selecionaMDFe's result.
            // After a failed header read that result is null, not this instance.
            DadosMDFeRetorno.mdfe = new Tmdfe();
            // Starts empty so that the check after all loaders can tell whether any of them
            // failed. A loader that succeeds never writes to it, so one failure anywhere is enough
            // to make it non-empty.
            string msgerro = "";

            // Each loader runs its own query even when an earlier one has failed. A broken table
            // leaves only its own section null and does not stop the loaders that come after it.
            DadosMDFeRetorno.mdfe = selecionaMDFe(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.mdfemuncarrega = selecionaMunicipiosCarregamento(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.ufperc = selecionaUFPercuso(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.condutor = selecionaCondutores(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.autxlm = selecionaAutXML(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.mdfemundescarrega = selecionaMunDeDescarregamento(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.lacre = selecionaLacres(numeroMDFeParmetro, ref msgerro);
            // This must run before the loop below. The loop takes its count and its seq_nfe values
            // from this list, and it is skipped entirely when this call returns null or an empty
            // list.
            DadosMDFeRetorno.nfe = selecionaNFe(numeroMDFeParmetro, ref msgerro);
            // Each pass replaces the four unit and seal lists instead of adding to them. The
            // queries filter only on the manifest id, so each pass returns the units and seals of
            // every invoice in the manifest; each invoice's count keeps only its own seq_nfe.
            if (DadosMDFeRetorno.nfe != null && DadosMDFeRetorno.nfe.Count > 0)
            {
                // With N invoices, each of the four queries below runs N times with identical SQL.
                // For example, 3 invoices give 12 queries, and the four lists left on the reply
                // are those from the last pass.
                for (int i = 0; i < DadosMDFeRetorno.nfe.Count; i++)
                {
                    DadosMDFeRetorno.unidtransp = BuscaUnidTransp(numeroMDFeParmetro, DadosMDFeRetorno.nfe[i].seq_nfe, ref msgerro);
                    // Compares the trimmed text of seq_nfe with ordinal string equality. Units
                    // tagged "1", "1" and "2" give invoice "1" a count of "2" and invoice "2" a
                    // count of "1". A unit stored as "01" would not count toward invoice "1".
                    DadosMDFeRetorno.nfe[i].qtdUnidTransp = DadosMDFeRetorno.unidtransp.Count(u => u.seq_nfe == DadosMDFeRetorno.nfe[i].seq_nfe).ToString();
                    DadosMDFeRetorno.lacrestransp = BuscaLacresUnidTransp(numeroMDFeParmetro, DadosMDFeRetorno.nfe[i].seq_nfe, ref msgerro);
                    DadosMDFeRetorno.unidcarga = BuscaUnidCargaTransp(numeroMDFeParmetro, DadosMDFeRetorno.nfe[i].seq_nfe, ref msgerro);
                    DadosMDFeRetorno.lacrescarga = BuscaLacresUnidCarga(numeroMDFeParmetro, DadosMDFeRetorno.nfe[i].seq_nfe, ref msgerro);
                }
            }
            // From here on, the loaders do not depend on the invoice data and only need the
            // manifest id.
            DadosMDFeRetorno.ciots = selecionaCIOTS(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.contratantes = selecionaContratantes(numeroMDFeParmetro, ref msgerro);
            // Passing 0 selects every trailer of the manifest rather than one trailer sequence.
            DadosMDFeRetorno.reboque = retornaReboque(numeroMDFeParmetro, 0, ref msgerro);
            DadosMDFeRetorno.valepedagio = selecionaValePedagio(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.segurocarga = selecionaSeguroCarga(numeroMDFeParmetro, ref msgerro);
            // Looked up by the caller's cnpj, not by the cnpj stored on the manifest. This result
            // also supplies the passwords that the log masking below replaces, so it must be
            // loaded before serialization.
            DadosMDFeRetorno.paramgerais = selecionaParam(cnpj, ref msgerro);
            DadosMDFeRetorno.rodo = selecionaRodo(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.tracao = selecionaTracao(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.prop = selecionaProp(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.averbseguro = selecionaAverbSeguro(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.infadfisco = selecionaInfAdFisco(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.infcpl = selecionaInfCPL(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.pagfrete = selecionaPagamentosFrete(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.comppag = selecionaCompPag(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.parcpag = selecionaParcelaFrete(numeroMDFeParmetro, ref msgerro);
            DadosMDFeRetorno.prodpre = selecionaProdPredominante(numeroMDFeParmetro, ref msgerro);

            // Compares against the empty string set at the start. When every loader succeeded,
            // retornomsgerro is never assigned here.
            if (!msgerro.Equals(""))
            {
                // Created only on failure, so a reply with no errors carries no error object from
                // this method.
                DadosMDFeRetorno.retornomsgerro = new TcRetorno.Retorno();
                // This holds the full text of the last exception recorded, including its stack
                // trace, because each loader stores e.ToString() after its prefix.
                DadosMDFeRetorno.retornomsgerro.MgsErro = msgerro;
            }

            // Serialization receives the whole object, including any sections that failed loaders
            // left as null.
            string sSerializado = TcMdfe.Serializa(DadosMDFeRetorno);
            // Strings are immutable, so each Replace below creates a new string for sLog and
            // leaves sSerializado unchanged.
            string sLog = sSerializado;
            // The serialized reply contains the certificate and proxy passwords from the settings.
            // Only the logged copy is masked. The string returned to the caller keeps them.
            // Masking runs before logging, and each password is replaced wherever its text
            // appears, so a very short password can also mask unrelated text in the log.
            if (DadosMDFeRetorno.paramgerais != null && sLog != null)
            {
                // String.Replace throws on a null or empty oldValue, so the IsNullOrEmpty checks
                // keep a missing password from making logging fail.
                if (!String.IsNullOrEmpty(DadosMDFeRetorno.paramgerais.senhacert))
                    sLog = sLog.Replace(DadosMDFeRetorno.paramgerais.senhacert, "***");
                if (!String.IsNullOrEmpty(DadosMDFeRetorno.paramgerais.senhaproxy))
                    sLog = sLog.Replace(DadosMDFeRetorno.paramgerais.senhaproxy, "***");
            }
            // The log gets the masked copy. Because the reply can be large, each call writes the
            // whole serialized manifest to the log.
            Log.GravaLog("[SelecionaMdfes] Serializa: " + sLog);
            return sSerializado;
        }

        /// <summary>
        /// Reads the header, tractor, road, owner and free-text fields of one manifest with a
        /// single joined query and copies them onto a Tmdfe. Every join hangs off MDFE with a left
        /// join, so a manifest with no tractor, road or owner row still yields one row. The missing
        /// columns come back as DBNull, which ToString turns into empty text.
        /// </summary>
        public static Tmdfe selecionaMDFe(String numeroMDFeParmetro, ref string msgerro)
        {
            // The TcMdfe only holds the Tmdfe being filled. Only its mdfe property is returned.
            TcMdfe mdfe = new TcMdfe();
            mdfe.mdfe = new Tmdfe();
            // The command is created outside the try, so a failure in obtaining the connection or
            // creating the command reaches the caller instead of setting msgerro.
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            // The aliases RNTRC_Proprietario and UF_proprietario give the owner table's RNTRC and
            // UF their own names. Without them, these would collide with the same column names
            // from MDFERODO and MDFETRACAO when read by name below.
            string SQL =
                "Select a.idMDFe, a.idStatus, a.ChaveAcesso, a.cnpj, a.Serie, " +
                "a.Numero, a.dEmi, a.hEmi, a.Modal, a.tpTransp, a.tpEmis, a.tpEmit, a.UFIni, a.UFFim, " +
                "a.dIniViagem, a.hIniViagem, a.qCTe, a.qNFe, " +
                "a.vCarga, a.cUnid, a.qCarga, b.cInt, " +
                "b.Placa, b.RENAVAM, b.tara, b.capKG, b.capM3, b.tpRod, b.tpCar, b.UF, b.codAgPorto, " +
                "c.RNTRC, d.seq, d.tpProp, d.cnpj_cpf, d.RNTRC as RNTRC_Proprietario, d.xNome, d.IE, d.UF as UF_proprietario, " +
                "e.mdfeinfcpl, f.mdfeinfAdFisco, a.indcanalverde " +
                "from MDFE a " +
                    "left join MDFETRACAO b on (b.idMDFe = a.idMDFe) " +
                    "left join MDFERODO c on (c.idMDFe = a.idMDFe) " +
                    "left join MDFEPROP d on (d.idMDFe = a.idMDFe) " +
                    "left join MDFEINFCPL e on (e.idMDFe = a.idMDFe) " +
                    "left join MDFEINFADFISCO f on (f.idMDFe = a.idMDFe) " +
                "where a.idMDFe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                // The reader is closed explicitly further down on the success path rather than
                // through a using block.
                DbDataReader leitor = Comando.ExecuteReader();
                // Only the first row is read. The left join to MDFEPROP can repeat the manifest
                // once for each owner row, and any rows after the first are ignored.
                if (leitor.Read())
                {
                    // Some fields are assigned only when the column has text. Otherwise the value
                    // set by the Tmdfe constructor stays, so null and empty never overwrite it.
                    if (!leitor["idStatus"].ToString().Trim().Equals(""))
                        mdfe.mdfe.idStatus = leitor["idStatus"].ToString().Trim();

                    // Serie and idmdfe are copied without Trim, unlike most fields here, so any
                    // padding from a fixed-width column stays in the text.
                    mdfe.mdfe.idMDFe = leitor["idmdfe"].ToString();
                    mdfe.mdfe.Serie = leitor["Serie"].ToString();
                    mdfe.mdfe.ChaveAcesso = leitor["ChaveAcesso"].ToString().Trim();
                    mdfe.mdfe.Numero = leitor["Numero"].ToString().Trim();
                    mdfe.mdfe.dEmi = leitor["dEmi"].ToString().Trim();
                    mdfe.mdfe.hEmi = leitor["hEmi"].ToString().Trim();
                    mdfe.mdfe.dIniViagem = leitor["dIniViagem"].ToString().Trim();
                    mdfe.mdfe.hIniViagem = leitor["hIniViagem"].ToString().Trim();
                    mdfe.mdfe.UFIni = leitor["UFIni"].ToString().Trim();
                    mdfe.mdfe.tpEmit = leitor["tpEmit"].ToString().Trim();
                    // Like idStatus, tpTransp keeps the Tmdfe default when the column is null or
                    // blank.
                    if (!leitor["tpTransp"].ToString().Trim().Equals(""))
                        mdfe.mdfe.tpTransp = leitor["tpTransp"].ToString().Trim();
                    mdfe.mdfe.tpEmis = leitor["tpEmis"].ToString().Trim();
                    mdfe.mdfe.Modal = leitor["Modal"].ToString().Trim();
                    mdfe.mdfe.UFFim = leitor["UFFim"].ToString().Trim();
                    // Stored as the text "True" only when the column is exactly "1" after
                    // trimming. Null, "0", "S" or any other value give "False".
                    mdfe.mdfe.indcanalverde = (leitor["indcanalverde"].ToString().Trim() == "1").ToString();

                    // RNTRC comes from the road table joined as c, not from the owner, whose RNTRC
                    // is read separately under its alias.
                    mdfe.mdfe.RNTRC = leitor["RNTRC"].ToString().Trim();
                    mdfe.mdfe.codAgPorto = leitor["codAgPorto"].ToString().Trim();

                    // The fields from cInt down to RENAVAM come from the tractor table joined as
                    // b. When the manifest has no tractor row they are all empty, except tpRod and
                    // tpCar, which keep their defaults.
                    mdfe.mdfe.cInt = leitor["cInt"].ToString().Trim();
                    mdfe.mdfe.Placa = leitor["Placa"].ToString().Trim();
                    mdfe.mdfe.tara = leitor["tara"].ToString().Trim();
                    mdfe.mdfe.capKG = leitor["capKG"].ToString().Trim();
                    mdfe.mdfe.capM3 = leitor["capM3"].ToString().Trim();
                    if(!leitor["tpRod"].ToString().Trim().Equals(""))
                    mdfe.mdfe.tpRod = leitor["tpRod"].ToString().Trim();
                    if (!leitor["tpCar"].ToString().Trim().Equals(""))
                    mdfe.mdfe.tpCar = leitor["tpCar"].ToString().Trim();
                    mdfe.mdfe.UF = leitor["UF"].ToString().Trim();
                    mdfe.mdfe.RENAVAM = leitor["RENAVAM"].ToString().Trim();
                    // The owner fields come from MDFEPROP joined as d, and when the manifest has
                    // several owner rows they belong only to the first row read.
                    mdfe.mdfe.RNTRC_Proprietario = leitor["RNTRC_Proprietario"].ToString().Trim();
                    if (!leitor["tpProp"].ToString().Trim().Equals(""))
                    {
                        mdfe.mdfe.tpProp = leitor["tpProp"].ToString().Trim();
                    }
                    mdfe.mdfe.UF_proprietario = leitor["UF_proprietario"].ToString().Trim();

                    mdfe.mdfe.cnpj_cpf = leitor["cnpj_cpf"].ToString().Trim();
                    mdfe.mdfe.IE = leitor["IE"].ToString().Trim();
                    mdfe.mdfe.xNome = leitor["xNome"].ToString().Trim();

                    // qNFe is copied as stored on the header row. It is not checked against the
                    // number of invoice rows that selecionaNFe loads.
                    mdfe.mdfe.qNFe = leitor["qNFe"].ToString().Trim();
                    if(!leitor["cUnid"].ToString().Trim().Equals(""))
                    mdfe.mdfe.cUnid = leitor["cUnid"].ToString().Trim();
                    
                    //campos que retornam em forma de bytes caso usem Firebird e Oracle
                    if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Firebird)
                    {
                        // Ordinals 39 and 40 are the positions of mdfeinfcpl and mdfeinfAdFisco in
                        // the select list, counting from zero at a.idMDFe. Adding or removing a
                        // column before them shifts these positions, so the select list and these
                        // indexes must change together.
                        if (!leitor.IsDBNull(39) && !leitor["mdfeinfcpl"].ToString().Trim().Equals(""))
                            mdfe.mdfe.mdfeinfcpl = Funcoes.GetString((byte[])(leitor["mdfeinfcpl"]));
                        // IsDBNull must be checked first, because casting DBNull to byte[] throws
                        // InvalidCastException, and that would send the whole header into the
                        // catch and return null.
                        if (!leitor.IsDBNull(40) && !leitor["mdfeinfAdFisco"].ToString().Trim().Equals(""))
                            mdfe.mdfe.mdfeinfAdFisco = Funcoes.GetString((byte[])(leitor["mdfeinfAdFisco"]));
                    }
                    else if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Oracle)
                    {
                        // Oracle reads the same ordinals as the Firebird branch, but passes the
                        // bytes to Funcoes.GetVarBinary instead of Funcoes.GetString.
                        if (!leitor.IsDBNull(39) && !leitor["mdfeinfcpl"].ToString().Trim().Equals(""))
                            mdfe.mdfe.mdfeinfcpl = Funcoes.GetVarBinary((byte[])(leitor["mdfeinfcpl"]));
                        if (!leitor.IsDBNull(40) && !leitor["mdfeinfAdFisco"].ToString().Trim().Equals(""))
                            mdfe.mdfe.mdfeinfAdFisco = Funcoes.GetVarBinary((byte[])(leitor["mdfeinfAdFisco"]));
                    }
                    else
                    {
                        // Other providers return these text columns as strings. ToString turns
                        // DBNull into an empty string, so no null check is needed here.
                        mdfe.mdfe.mdfeinfcpl = leitor["mdfeinfcpl"].ToString().Trim();
                        mdfe.mdfe.mdfeinfAdFisco = leitor["mdfeinfAdFisco"].ToString().Trim();
                    }

                    // Numeric columns become text through ToString, which uses the current
                    // culture. So a decimal 1500.5 can come out as "1500,5" or "1500.5" depending
                    // on the culture the server runs under.
                    mdfe.mdfe.vCarga = leitor["vCarga"].ToString().Trim();
                    mdfe.mdfe.qCarga = leitor["qCarga"].ToString().Trim();
                }
                leitor.Close();
                // When no row matches, for example when the id failed NumeroSql, this returns a
                // Tmdfe that holds only its default values, not null. Null is returned only after
                // an exception.
                return mdfe.mdfe;
            }
            catch (Exception e)
            {
                // On failure the message keeps the full exception text and the SQL goes to the
                // log. Null is returned so the serialized reply omits this section.
                msgerro = "Erro na seleção de dados do MDF-e! selecionaMDFe()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                // Clearing the holder's property and returning it gives the same null that
                // SelecionaMdfes stores on the reply.
                mdfe.mdfe = null;
                return mdfe.mdfe;
            }
        } // retorna Mdfe

        /// <summary>
        /// Returns one TcMunicipio for each loading row of the manifest. It returns an empty list,
        /// not null, when the manifest has none or when NumeroSql rejected the id.
        /// </summary>
        public static List<TcMunicipio> selecionaMunicipiosCarregamento(String numeroMDFeParmetro, ref string msgerro)
        {
            // As in selecionaMDFe, the command is created before the try, so failures at this
            // point are not turned into msgerro.
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            TcMdfe mdfe = new TcMdfe();
            mdfe.mdfemuncarrega = new List<TcMunicipio>();
            // The UF comes from the manifest's start state, so every loading point carries the
            // same UF.
            string SQL = "select a.CMUNCARREGA AS MunicipioCod, a.XMUNCARREGA as MunicipioDes, B.ufini as UF "+
                         " from MDFEMUNCARREGA a "+
                         "left join mdfe b on (b.idmdfe = a.idmdfe) "+
                         "where a.idmdfe = "+NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcMunicipio mun = new TcMunicipio();
                DbDataReader leitor = Comando.ExecuteReader();

                // Rows arrive in whatever order the database returns them, since the query has no
                // ORDER BY.
                while (leitor.Read())
                {
                    // A new object is needed for each row. Reusing one instance would add the same
                    // reference again and again, leaving every entry with the last row's values.
                    mun = new TcMunicipio();
                    mun.MunicipioCod = leitor["MunicipioCod"].ToString().Trim();
                    mun.MunicipioDes = leitor["MunicipioDes"].ToString().Trim();
                    mun.UF = leitor["UF"].ToString().Trim();
                    mdfe.mdfemuncarrega.Add(mun);
                }
                leitor.Close();
                return mdfe.mdfemuncarrega;
            }
            catch (Exception e)
            {
                // The message also carries the full exception text. It replaces any earlier
                // loader's message in the shared msgerro.
                msgerro = "Erro na seleção de dados do MDF-e! selecionaMunicipiosCarregamento()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.mdfemuncarrega = null;
                return mdfe.mdfemuncarrega;
            }
        }

        /// <summary>
        /// Returns the states crossed by the route, one entry per row. Their order in the reply is
        /// whatever order the database returns, since the query has no ORDER BY.
        /// </summary>
        public static List<TcUFPerc> selecionaUFPercuso(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.ufperc = new List<TcUFPerc>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select UFPER AS Uf "+
                         " from MDFEPERCURSO "+
                         "where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcUFPerc perc = new TcUFPerc();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    perc = new TcUFPerc();
                    perc.UF = leitor["Uf"].ToString().Trim();
                    mdfe.ufperc.Add(perc);
                }
                leitor.Close();
                return mdfe.ufperc;
            }
            catch (Exception e)
            {
                // On failure the whole route list becomes null, not a partial list of the states
                // already read.
                msgerro = "Erro na seleção da UF Percurso! selecionaUFPercuso()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.ufperc = null;
                return mdfe.ufperc;
            }
        }

        /// <summary>
        /// Returns each driver's CPF, with the name looked up from the driver registration table.
        /// </summary>
        public static List<TcCondutor> selecionaCondutores(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.condutor = new List<TcCondutor>();
            // Like the other list loaders, an id rejected by NumeroSql gives an empty list rather
            // than an error.
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            // The left join keeps drivers with no registration row. Their Nome is empty because
            // DBNull gives empty text.
            string SQL = "select a.CPF AS Cpf, b.XNOME as Nome from MDFECONDUTOR a "+
                "left join MDFECONDUTORCAD b on (b.cpf = a.cpf) " +
                "where a.idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcCondutor mun = new TcCondutor();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    // A driver CPF that matches several registration rows appears once for each
                    // match, because the join multiplies rows.
                    mun = new TcCondutor();
                    mun.Cpf = leitor["Cpf"].ToString().Trim();
                    mun.Nome = leitor["Nome"].ToString().Trim();
                    mdfe.condutor.Add(mun);
                }
                leitor.Close();
                return mdfe.condutor;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos Condutores! selecionaCondutores()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.condutor = null;
                return mdfe.condutor;
            }
        }

        /// <summary>
        /// Reads only the plate numbers of the manifest's trailers. SelecionaMdfes fills its
        /// trailer section through retornaReboque, which returns the full trailer record.
        /// </summary>
        public static List<TcReboque> selecionaReboque(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.reboque = new List<TcReboque>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select a.placa from MDFEVEICREBOQUE a where a.idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcReboque mun = new TcReboque();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    mun = new TcReboque();
                    mun.placa = leitor["Placa"].ToString().Trim();
                    mdfe.reboque.Add(mun);
                }
                // The list is complete only after the reader has been fully consumed, and it is
                // returned only after the reader is closed.
                leitor.Close();
                
                return mdfe.reboque;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos Reboques! selecionaReboques()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.reboque = null;
                return mdfe.reboque;
            }
        }
        /// <summary>
        /// Returns the CPF or CNPJ of each party linked to the manifest in MDFEAUTXML, one entry
        /// per row, with surrounding spaces trimmed.
        /// </summary>
        public static List<TcAutXLM> selecionaAutXML(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.autxlm = new List<TcAutXLM>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select cpf_cnpj from MDFEAUTXML where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcAutXLM mun = new TcAutXLM();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    mun = new TcAutXLM();
                    mun.Cpf_Cnpj = leitor["cpf_cnpj"].ToString().Trim();
                    mdfe.autxlm.Add(mun);
                }
                leitor.Close();

                return mdfe.autxlm;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos AutXML! selecionaAutXML()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.autxlm = null;
                return mdfe.autxlm;
            }
        }

        /// <summary>
        /// Returns one TcMunicipio for each unloading row. It mirrors the loading loader but reads
        /// the unloading table and the manifest's end state.
        /// </summary>
        public static List<TcMunicipio> selecionaMunDeDescarregamento(String numeroMDFeParmetro, ref string msgerro)
        {
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            TcMdfe mdfe = new TcMdfe();
            mdfe.mdfemundescarrega = new List<TcMunicipio>();
            // The UF comes from the manifest's end state, so every unloading point carries the
            // same UF.
            string SQL =
                "select a.CMUNDESCARGA AS MunicipioCod, a.XMUNDESCARGA as MunicipioDes, B.uffim as UF " +
                " from MDFEMUNDESCARGA a " +
                "left join mdfe b on (b.idmdfe = a.idmdfe) " +
                "where a.idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcMunicipio DadosMunicipioDescarga = new TcMunicipio();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    // A new instance per row, for the same reason as in the loading loader: each
                    // list entry must be its own object.
                    DadosMunicipioDescarga = new TcMunicipio();
                    DadosMunicipioDescarga.UF = leitor["UF"].ToString().Trim();
                    DadosMunicipioDescarga.MunicipioDes = leitor["MunicipioDes"].ToString().Trim();
                    DadosMunicipioDescarga.MunicipioCod = leitor["MunicipioCod"].ToString().Trim();
                    mdfe.mdfemundescarrega.Add(DadosMunicipioDescarga);
                }
                leitor.Close();
                return mdfe.mdfemundescarrega;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos Municípios Descarregamento! selecionaMunDeDescarregamento()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.mdfemundescarrega = null;
                return mdfe.mdfemundescarrega;
            }
        }

        /// <summary>
        /// Returns the manifest-level seals, meaning those in mdfelacre and not the unit seals that
        /// the Busca loaders read.
        /// </summary>
        public static List<TcLacres> selecionaLacres(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.lacre = new List<TcLacres>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select nLacre from mdfelacre where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcLacres DadosLacres = new TcLacres();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    DadosLacres = new TcLacres();
                    DadosLacres.nLacre = leitor["nLacre"].ToString().Trim();
                    mdfe.lacre.Add(DadosLacres);
                }
                leitor.Close();

                return mdfe.lacre;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção do Lacre! selecionaLacres()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.lacre = null;
                return mdfe.lacre;
            }
        }

        /// <summary>
        /// Returns the invoices of the manifest. Their seq_nfe values drive the unit and seal loop
        /// in SelecionaMdfes.
        /// </summary>
        public static List<TcNfe> selecionaNFe(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.nfe = new List<TcNfe>();
            String SQL = "select cMunDescarga, chNFE as ChaveAcesso, dEmissao as Emissao, " +
                        " cpf_cnpj_dest as Destinatario, valor, indreentrega, seq_nfe " +
                        " from MDFENFE where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            try
            {
                TcNfe n = new TcNfe();
                // This goes through ControleBanco.ExecutaSQL rather than a command built here, and
                // the reader is closed below only when no exception occurs.
                DbDataReader leitor = ControleBanco.ExecutaSQL(SQL);
                while (leitor.Read())
                {
                    n = new TcNfe();
                    n.cMunDescarga = leitor["cMunDescarga"].ToString().Trim();
                    n.ChaveAcesso = leitor["ChaveAcesso"].ToString().Trim();
                    // The extra ToString on an already converted string has no effect on the
                    // value.
                    n.Emissao = leitor["Emissao"].ToString().Trim().ToString();
                    n.Destinatario = leitor["Destinatario"].ToString().Trim();
                    n.valor = leitor["valor"].ToString().Trim();
                    // When re-delivery is empty, the value set by the TcNfe constructor stays.
                    if (leitor["indreentrega"].ToString().Trim() != "")
                        n.indreentrega = leitor["indreentrega"].ToString().Trim();
                    // seq_nfe is kept as trimmed text. SelecionaMdfes matches it against the
                    // units' seq_nfe by exact string comparison.
                    n.seq_nfe = leitor["seq_nfe"].ToString().Trim();
                    mdfe.nfe.Add(n);
                }
                leitor.Close();
                return mdfe.nfe;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção das NFe's! selecionaNFe()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.nfe = null;
                return mdfe.nfe;
            }
        }

        /// <summary>
        /// Returns every transport unit of the manifest, each tagged with the invoice sequence and
        /// unit sequence stored on its row. Results are not narrowed by the seqnfe argument.
        /// </summary>
        public static List<TcUnidTransp> BuscaUnidTransp(String idMDFe, String seqnfe, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.unidtransp = new List<TcUnidTransp>();
            String SQL =
                "select tpunidtransp, idunidtransp, qtdrat, seq_nfe, seq_unidtranspnfe " +
                " from mdfeunidtranspnfe " +
                " where idmdfe = " + NumeroSql(idMDFe);
            try
            {
                TcUnidTransp n = new TcUnidTransp();
                DbDataReader leitor = ControleBanco.ExecutaSQL(SQL);
                while (leitor.Read())
                {
                    n = new TcUnidTransp();
                    // The id is the caller's argument, not a column value. The query matched " 42
                    // " as 42, but this field keeps " 42 " with its spaces. The loop body runs
                    // only when rows came back, which requires an id that NumeroSql accepted, so
                    // idMDFe is not null here.
                    n.idMDFe = idMDFe.ToString();
                    if (leitor["seq_nfe"].ToString().Trim() != "")
                        n.seq_nfe = leitor["seq_nfe"].ToString().Trim();
                    if (leitor["seq_unidtranspnfe"].ToString().Trim() != "")
                        n.seq_unidtranspnfe = leitor["seq_unidtranspnfe"].ToString().Trim();
                    if (leitor["tpUnidTransp"].ToString().Trim() != "")
                    {
                        n.tpunidtransp = leitor["tpUnidTransp"].ToString().Trim();
                        // Codes 1 to 7 get a fixed description. Any other non-empty code keeps the
                        // type but leaves the description unset.
                        if (leitor["tpUnidTransp"].ToString().Trim() == "1")
                            n.tpUnidTransp_des = "Rodoviário Tração";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "2")
                            n.tpUnidTransp_des = "Rodoviário Reboque";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "3")
                            n.tpUnidTransp_des = "Navio";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "4")
                            n.tpUnidTransp_des = "Balsa";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "5")
                            n.tpUnidTransp_des = "Aeronave";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "6")
                            n.tpUnidTransp_des = "Vagão";
                        else if (leitor["tpUnidTransp"].ToString().Trim() == "7")
                            n.tpUnidTransp_des = "Outros";
                    }
                    // idunidtransp is copied even when empty. The other fields in this loop keep
                    // their defaults when the column is blank.
                    n.idunidtransp = leitor["idUnidTransp"].ToString().Trim();
                    if (leitor["qtdrat"].ToString().Trim() != "")
                        n.qtdrat = leitor["qtdrat"].ToString().Trim();
                    mdfe.unidtransp.Add(n);
                }
                leitor.Close();
                return mdfe.unidtransp;
            }
            catch (Exception e)
            {
                // This section logs under the invoice message, so a failure here cannot be told
                // apart from a selecionaNFe failure by the message text alone.
                msgerro = "Erro na seleção das NFe's! selecionaNFe()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.unidtransp = null;
                return mdfe.unidtransp;
            }
        }

        /// <summary>
        /// Returns every seal on a transport unit of the manifest, linked to its invoice and unit
        /// by sequence numbers converted to int.
        /// </summary>
        public static List<TcLacresTransp> BuscaLacresUnidTransp(String idMDFe, String seqnfe, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.lacrestransp = new List<TcLacresTransp>();
            String SQL =
                "select seq_nfe, seq_unidtranspnfe, seq_lacunidtransp, nlacre " +
                " from mdfelacunidtransp " +
                "where idmdfe = " + NumeroSql(idMDFe);
            try
            {
                TcLacresTransp n = new TcLacresTransp();
                // The using statement disposes the reader when the loop ends or when it throws, so
                // this method has no explicit Close.
                using (DbDataReader leitor = ControleBanco.ExecutaSQL(SQL))
                while (leitor.Read())
                {
                    n = new TcLacresTransp();
                    // Convert.ToInt32 throws when the id does not fit an int. The catch then drops
                    // every seal in this list.
                    n.idMDFe = Convert.ToInt32(idMDFe);
                    if (leitor["seq_nfe"].ToString().Trim() != "")
                        n.seq_nfe = Convert.ToInt32(leitor["seq_nfe"].ToString().Trim());
                    if (leitor["seq_unidtranspnfe"].ToString().Trim() != "")
                        n.seq_unidtransp = Convert.ToInt32(leitor["seq_unidtranspnfe"].ToString().Trim());
                    // Convert.ToInt32 on text throws FormatException for values such as "1.0" and
                    // OverflowException past Int32.MaxValue. Either one sends the whole seal list
                    // into the catch.
                    if (leitor["seq_lacunidtransp"].ToString().Trim() != "")
                        n.seq_LacUnidCarga = Convert.ToInt32(leitor["seq_lacunidtransp"].ToString().Trim());
                    n.nlacre = leitor["nlacre"].ToString().Trim();
                    mdfe.lacrestransp.Add(n);
                }
                return mdfe.lacrestransp;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de Lacres Trans! BuscaLacresUnidTransp()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.lacrestransp = null;
                return mdfe.lacrestransp;
            }
        }

        /// <summary>
        /// Returns every cargo unit of the manifest, with its invoice, transport unit and cargo
        /// unit sequences and its apportioned quantity converted to numbers.
        /// </summary>
        public static List<TcUnidadeCarga.UnidCarga> BuscaUnidCargaTransp(String idMDFe, String seqnfe, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.unidcarga = new List<TcUnidadeCarga.UnidCarga>();
            String SQL = "select tpunidcarga, idunidcarga, qtdrat, seq_nfe, seq_unidtranspnfe, seq_unidcarganfe " +
                         " from mdfeunidcarganfe " +
                         "where idmdfe = " + NumeroSql(idMDFe);
            try
            {
                TcUnidadeCarga.UnidCarga dados = new TcUnidadeCarga.UnidCarga();
                // Declared outside the loop but cleared at the start of each row's type handling
                // below.
                string msgret = "";
                using (DbDataReader leitor = ControleBanco.ExecutaSQL(SQL))
                while (leitor.Read())
                {
                    dados = new TcUnidadeCarga.UnidCarga();
                    // Convert.ToInt32 throws when the id does not fit an int. The catch then drops
                    // every cargo unit in this list.
                    dados.idMDFe = Convert.ToInt32(idMDFe);

                    if (leitor["seq_nfe"].ToString().Trim() != "")
                        dados.seq_nfe = Convert.ToInt32(leitor["seq_nfe"].ToString().Trim());
                    if (leitor["seq_unidtranspnfe"].ToString().Trim() != "")
                        dados.seq_unidtransp = Convert.ToInt32(leitor["seq_unidtranspnfe"].ToString().Trim());
                    if (leitor["seq_unidcarganfe"].ToString().Trim() != "")
                        dados.seq_unidcarga = Convert.ToInt32(leitor["seq_unidcarganfe"].ToString().Trim());
                    // Reset for each row so that a row with an unknown or empty type does not
                    // inherit the previous row's description.
                    msgret = "";
                    if (leitor["tpunidcarga"].ToString().Trim() != "")
                    {
                        // The type is stored as an int, but the description is chosen by comparing
                        // text. A stored "01" becomes type 1 but matches no description, so
                        // tpUnidCarga_des ends up empty.
                        dados.tpUnidCarga = Convert.ToInt32(leitor["tpunidcarga"].ToString().Trim());
                        // Codes 1 to 4 get a description. Other codes store an empty description.
                        if (leitor["tpunidcarga"].ToString().Trim() == "1")
                            msgret = "Container";
                        else if (leitor["tpunidcarga"].ToString().Trim() == "2")
                            msgret = "ULD";
                        else if (leitor["tpunidcarga"].ToString().Trim() == "3")
                            msgret = "Pallet";
                        else if (leitor["tpunidcarga"].ToString().Trim() == "4")
                            msgret = "Outros";

                        dados.tpUnidCarga_des = msgret;
                    }
                    dados.idUnidCarga = leitor["idunidcarga"].ToString().Trim();
                    if (leitor["qtdrat"].ToString().Trim() != "")
                        dados.qtdRat = Convert.ToDecimal(leitor["qtdrat"].ToString().Trim());
                    mdfe.unidcarga.Add(dados);
                }
                return mdfe.unidcarga;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de Unid Carga! BuscaUnidCargaTransp()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.unidcarga = null;
                return mdfe.unidcarga;
            }
        }

        /// <summary>
        /// Returns every seal on a cargo unit of the manifest, linked by invoice, transport unit,
        /// cargo unit and seal sequences.
        /// </summary>
        public static List<TcUnidadeCarga.LacresCarga> BuscaLacresUnidCarga(String idMDFe, String seqnfe, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.lacrescarga = new List<TcUnidadeCarga.LacresCarga>();
            String SQL =
                "select seq_nfe, seq_unidtranspnfe, seq_unidcarganfe, seq_lacunidcarganfe, nlacre " +
                " from mdfelacunidcarganfe " +
                "where idmdfe = " + NumeroSql(idMDFe);
            try
            {
                TcUnidadeCarga.LacresCarga n = new TcUnidadeCarga.LacresCarga();
                using (DbDataReader leitor = ControleBanco.ExecutaSQL(SQL))
                while (leitor.Read())
                {
                    n = new TcUnidadeCarga.LacresCarga();
                    // Convert.ToInt32 throws when the id does not fit an int. The catch then drops
                    // every seal in this list.
                    n.idMDFe = Convert.ToInt32(idMDFe);
                    if (leitor["seq_nfe"].ToString().Trim() != "")
                        n.seq_nfe = Convert.ToInt32(leitor["seq_nfe"].ToString().Trim());
                    if (leitor["seq_unidtranspnfe"].ToString().Trim() != "")
                        n.seq_unidtransp = Convert.ToInt32(leitor["seq_unidtranspnfe"].ToString().Trim());
                    if (leitor["seq_unidcarganfe"].ToString().Trim() != "")
                        n.seq_UnidCarga = Convert.ToInt32(leitor["seq_unidcarganfe"].ToString().Trim());
                    if (leitor["seq_lacunidcarganfe"].ToString().Trim() != "")
                        n.seq_LacUnidCarga = Convert.ToInt32(leitor["seq_lacunidcarganfe"].ToString().Trim());
                    // The seal number stays text, so leading zeros such as "00123" are kept.
                    n.nlacre = leitor["nlacre"].ToString().Trim();
                    mdfe.lacrescarga.Add(n);
                }
                return mdfe.lacrescarga;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de Lacres Carga! BuscaLacresUnidCarga()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.lacrescarga = null;
                return mdfe.lacrescarga;
            }
        }

        /// <summary>
        /// Returns the CIOT entries of the manifest with their CPF or CNPJ and sequence, all kept
        /// as trimmed text.
        /// </summary>
        public static List<TcCIOTS> selecionaCIOTS(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.ciots = new List<TcCIOTS>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select a.ciot as CIOT, a.cpf_cnpj AS CPF_CNPJ, a.seq_ciot as Seq from MDFECIOT a " +
            "where a.idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcCIOTS DadosCIOT = new TcCIOTS();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    DadosCIOT = new TcCIOTS();
                    DadosCIOT.CPF_CNPJ = leitor["CPF_CNPJ"].ToString().Trim();
                    DadosCIOT.CIOT = leitor["CIOT"].ToString().Trim();
                    DadosCIOT.Seq = leitor["Seq"].ToString().Trim();
                    mdfe.ciots.Add(DadosCIOT);
                }
                leitor.Close();
                return mdfe.ciots;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos CIOTS! selecionaCIOTS()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.ciots = null;
                return mdfe.ciots;
            }
        }

        /// <summary>
        /// Returns the contracting parties of the manifest with their sequence numbers, as trimmed
        /// text.
        /// </summary>
        public static List<TcContratantes> selecionaContratantes(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.contratantes = new List<TcContratantes>();
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            string SQL = "select cpf_cnpj as CPF_CNPJ, seq_contratante as Seq from MDFEContratante where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            Comando.CommandText = SQL;
            try
            {
                TcContratantes DadosCont = new TcContratantes();
                DbDataReader leitor = Comando.ExecuteReader();

                while (leitor.Read())
                {
                    DadosCont = new TcContratantes();
                    DadosCont.CPF_CNPJ = leitor["CPF_CNPJ"].ToString().Trim();
                    DadosCont.Seq = leitor["Seq"].ToString().Trim();
                    mdfe.contratantes.Add(DadosCont);
                }
                leitor.Close();
                return mdfe.contratantes;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos Contratantes! selecionaContratantes()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.contratantes = null;
                return mdfe.contratantes;
            }
        }

        /// <summary>
        /// Returns full trailer records with description texts for owner type and body type. The
        /// owner fields come from columns on the trailer row itself.
        /// </summary>
        public static List<TcReboque> retornaReboque(String pidMDFe, int piSeq_veicReboque, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.reboque = new List<TcReboque>();
            string pscpfCnpj;
            string pstipoprop;
            String SQL = "select seq_veicreboque, cint, placa, renavam, tara, capkg, capm3, cpf_cnpj, xnome, ie, rntrc, " +
                "uf, tpprop, tpcar, ufveic from mdfeveicreboque where idmdfe = " + NumeroSql(pidMDFe);
            // Zero means every trailer of the manifest. Any other value restricts the query to
            // that one trailer sequence.
            if (piSeq_veicReboque != 0)
                SQL = SQL + " and seq_veicreboque = " + piSeq_veicReboque;
            // Created after the optional filter is appended, so the command text always includes
            // it. Created outside the try, like the other command-based loaders.
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = SQL;
            try
            {
                TcReboque DadosVeicReboque = new TcReboque();
                using (DbDataReader leitor = Comando.ExecuteReader())
                while (leitor.Read())
                {
                    DadosVeicReboque = new TcReboque();
                    // Both description holders are cleared at the start of each row so that one
                    // trailer's descriptions never carry over to the next.
                    pscpfCnpj = "";
                    pstipoprop = "";
                    // Runs only when rows came back. That requires an id NumeroSql accepted, so
                    // pidMDFe is not null here, and ToString returns it unchanged with any spaces
                    // it had.
                    DadosVeicReboque.idMDFe = pidMDFe.ToString();
                    if (leitor["seq_veicReboque"].ToString().Trim() != "")
                        DadosVeicReboque.seq_veicreboque = leitor["seq_veicreboque"].ToString().Trim();
                    DadosVeicReboque.codintveic = leitor["cint"].ToString().Trim();
                    DadosVeicReboque.placa = leitor["placa"].ToString().Trim();
                    DadosVeicReboque.renavam = leitor["renavam"].ToString().Trim();
                    // int.Parse accepts surrounding whitespace but throws on decimals such as
                    // "1500.5". That throw is caught below and discards the whole trailer list.
                    if (leitor["tara"].ToString().Trim() != "")
                        DadosVeicReboque.tara = int.Parse(leitor["tara"].ToString());
                    if (leitor["capkg"].ToString().Trim() != "")
                        DadosVeicReboque.capkg = int.Parse(leitor["capkg"].ToString());
                    // Starts at zero and keeps that value when TryParse fails, so capm3 is set
                    // only when the text parses.
                    int novacap_m3 = 0;
                    // TryParse leaves capm3 at zero for null, empty or decimal text such as
                    // "12.5", rather than failing like tara and capkg do.
                    if (int.TryParse(leitor["capm3"].ToString(), out novacap_m3))
                        DadosVeicReboque.capm3 = novacap_m3;
                    DadosVeicReboque.cpf_cnpj = leitor["cpf_cnpj"].ToString().Trim();
                    // A filled owner document marks the trailer as owned by a third party. An
                    // empty one marks it as the issuer's own.
                    if (DadosVeicReboque.cpf_cnpj.Trim() != "")
                        DadosVeicReboque.propriedade = "Terceiro";
                    else
                        DadosVeicReboque.propriedade = "Próprio";
                    // Owner name and state registration are copied even when empty. Ownership
                    // itself is decided only from cpf_cnpj above.
                    DadosVeicReboque.nomeProp = leitor["xnome"].ToString().Trim();
                    DadosVeicReboque.inscEst = leitor["ie"].ToString().Trim();
                    if (leitor["rntrc"].ToString().Trim() != "")
                        DadosVeicReboque.rntrc = leitor["rntrc"].ToString().Trim();
                    DadosVeicReboque.uf = leitor["uf"].ToString().Trim();
                    if (leitor["tpprop"].ToString().Trim() != "")
                        DadosVeicReboque.tpprop = leitor["tpprop"].ToString().Trim();
                    if (leitor["tpcar"].ToString().Trim() != "")
                        DadosVeicReboque.tpcar = leitor["tpcar"].ToString().Trim();
                    DadosVeicReboque.ufveic = leitor["ufveic"].ToString().Trim();
                    // Codes other than 0, 1 and 2, including empty, leave the description empty.
                    if (leitor["tpprop"].ToString().Trim() == "0")
                        pstipoprop = "TAC Agregado";
                    else if (leitor["tpprop"].ToString().Trim() == "1")
                        pstipoprop = "TAC Independente";
                    else if (leitor["tpprop"].ToString().Trim() == "2")
                        pstipoprop = "Outros";

                    DadosVeicReboque.tpprop_des = pstipoprop;

                    // The body type description is built in the variable named pscpfCnpj. Codes
                    // outside 0 to 5 give an empty description.
                    if (leitor["tpcar"].ToString().Trim() == "0")
                        pscpfCnpj = "Não Aplicável";
                    else if (leitor["tpcar"].ToString().Trim() == "1")
                        pscpfCnpj = "Aberta";
                    else if (leitor["tpcar"].ToString().Trim() == "2")
                        pscpfCnpj = "Fechada / Baú";
                    else if (leitor["tpcar"].ToString().Trim() == "3")
                        pscpfCnpj = "Granelera";
                    else if (leitor["tpcar"].ToString().Trim() == "4")
                        pscpfCnpj = "Porta Container";
                    else if (leitor["tpcar"].ToString().Trim() == "5")
                        pscpfCnpj = "Sider";

                    DadosVeicReboque.tpcar_des = pscpfCnpj;

                    // Each trailer is added after all of its descriptions are set.
                    mdfe.reboque.Add(DadosVeicReboque);
                }
                return mdfe.reboque;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção dos Reboques! retornaReboque()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.reboque = null;
                return mdfe.reboque;
            }
        }

        /// <summary>
        /// Returns the toll vouchers of the manifest. Each links to an invoice through seq_nfe text
        /// and carries its value as text.
        /// </summary>
        public static List<TcValePedagio> selecionaValePedagio(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.valepedagio = new List<TcValePedagio>();
            String SQL = "select cnpjforn, cpf_cnpjpg,  ncompra, vvaleped, seq_nfe " +
                        " from mdfeValePed where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            try
            {
                TcValePedagio n = new TcValePedagio();
                DbDataReader leitor = ControleBanco.ExecutaSQL(SQL);
                while (leitor.Read())
                {
                    n = new TcValePedagio();
                    n.cnpjforn = leitor["cnpjforn"].ToString().Trim();
                    n.ncompra = leitor["ncompra"].ToString().Trim();
                    n.cpf_cnpjpg = leitor["cpf_cnpjpg"].ToString().Trim();
                    n.seq_nfe = leitor["seq_nfe"].ToString().Trim();
                    // The value is kept as the text ToString produced, so its decimal separator
                    // follows the current culture.
                    n.vvaleped = leitor["vvaleped"].ToString().Trim();
                    mdfe.valepedagio.Add(n);
                }
                leitor.Close();
                return mdfe.valepedagio;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção do Vale Pegadio! selecionaValePedagio()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.valepedagio = null;
                return mdfe.valepedagio;
            }
        }

        /// <summary>
        /// Returns the cargo insurance entries of the manifest with a description of who is
        /// responsible for the insurance.
        /// </summary>
        public static List<TcSeguroCargas> selecionaSeguroCarga(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.segurocarga = new List<TcSeguroCargas>();
            // Cleared for each row inside the loop, so its initial value here only matters before
            // the first row.
            String resp = "";
            String SQL = "select seq_segurocarga, respseg, cpf_cnpj,  xseg, cnpj_seg, napol " +
                        " from mdfesegurocarga where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            try
            {
                TcSeguroCargas n = new TcSeguroCargas();
                DbDataReader leitor = ControleBanco.ExecutaSQL(SQL);
                while (leitor.Read())
                {
                    n = new TcSeguroCargas();
                    // Reset for each row so that an unknown responsible code yields an empty
                    // description.
                    resp = "";
                    n.seq_seguro = leitor["seq_segurocarga"].ToString().Trim();
                    n.respseg = leitor["respseg"].ToString().Trim();
                    n.cpf_cnpj_resp = leitor["cpf_cnpj"].ToString().Trim();
                    n.xseg = leitor["xseg"].ToString().Trim();
                    n.cnpj_seguradora = leitor["cnpj_seg"].ToString().Trim();
                    n.nApol = leitor["napol"].ToString().Trim();
                    // Only codes 1 and 2 have descriptions.
                    if (leitor["respseg"].ToString().Trim() == "1")
                        resp = "Emitente do MDF-e";
                    else if (leitor["respseg"].ToString().Trim() == "2")
                        resp = "Responsável pela contratação do serviço de transporte (contratante)";
                    n.resp_seguro_des = resp;
                    mdfe.segurocarga.Add(n);
                }
                leitor.Close();

                return mdfe.segurocarga;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção do Seguro Carga! selecionaSeguroCarga()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.segurocarga = null;
                return mdfe.segurocarga;
            }
        }

        /// <summary>
        /// Reads the issuer settings for a cnpj: environment, proxy, web service and certificate
        /// data, including both passwords that SelecionaMdfes masks in its log.
        /// </summary>
        public static TmdfeParam.ParamGerais selecionaParam(string cnpj, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.paramgerais = new TmdfeParam.ParamGerais();
            try
            {
                SQL = "select cnpj, tpAmb, proxy, porta, usuarioproxy, senhaproxy, webservice, seriecertificado, senhacert " +
                    " from mdfeParam where cnpj = '" + (cnpj ?? "").Replace("'", "''") + "'";
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                // Without braces, this using covers only the following if statement. The reader is
                // disposed once the first row has been read or skipped.
                using (DbDataReader leitor = Comando.ExecuteReader())

                // With no settings row for the cnpj, an empty ParamGerais is returned instead of
                // null, so the masking step finds no passwords to replace.
                if (leitor.Read())
                {
                    // Only the first matching settings row is read. A second row for the same cnpj
                    // is ignored.
                    mdfe.paramgerais.cnpj = leitor["cnpj"].ToString().Trim();
                    // tpAmb and porta must hold integers. An empty or null value throws, and the
                    // catch then returns the whole settings object as null, which also turns off
                    // the password masking in SelecionaMdfes.
                    mdfe.paramgerais.tpAmb = Convert.ToInt32(leitor["tpAmb"].ToString().Trim());
                    mdfe.paramgerais.proxy = leitor["proxy"].ToString().Trim();
                    mdfe.paramgerais.porta = Convert.ToInt32(leitor["porta"].ToString().Trim());
                    mdfe.paramgerais.usuarioproxy = leitor["usuarioproxy"].ToString().Trim();
                    mdfe.paramgerais.senhaproxy = leitor["senhaproxy"].ToString().Trim();
                    mdfe.paramgerais.webservice = leitor["webservice"].ToString().Trim();
                    mdfe.paramgerais.seriecertificado = leitor["seriecertificado"].ToString().Trim();
                    mdfe.paramgerais.senhacert = leitor["senhacert"].ToString().Trim();
                }
                // Returns the partially filled object only when no exception occurred. A failure
                // in any field conversion returns null for the whole settings section.
                return mdfe.paramgerais;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados dos Parâmetros MDF-e! selecionaParam()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:"+SQL);
                mdfe.paramgerais = null;
                return mdfe.paramgerais;
            }
        }

        /// <summary>
        /// Returns the road data of the manifest, which is its id and RNTRC, from the first
        /// mdfeRodo row.
        /// </summary>
        public static TcRodo selecionaRodo(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.rodo = new TcRodo();
            try
            {
                // The SQL is built inside the try here, so the catch can log it, and a failure in
                // creating the command also becomes msgerro.
                SQL = "select idmdfe, rntrc from mdfeRodo where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                // Only the first road row is used. With none, an empty TcRodo is returned.
                if (leitor.Read())
                {
                    mdfe.rodo.idMDFe = leitor["idmdfe"].ToString().Trim();
                    mdfe.rodo.Rntrc = leitor["rntrc"].ToString().Trim();
                }
                leitor.Close();
                return mdfe.rodo;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados dos Dados Rodo MDF-e! selecionaRodo()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.rodo = null;
                return mdfe.rodo;
            }
        }

        /// <summary>
        /// Returns the tractor vehicle from the first mdfetracao row, with every field kept as
        /// trimmed text under names different from the column names.
        /// </summary>
        public static TcTracao selecionaTracao(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.tracao = new TcTracao();
            try
            {
                SQL = "select idmdfe, cint, placa, renavam, tara, capkg, capm3, tprod, tpcar, uf, codagporto, rntrc " +
                    " from mdfetracao where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                // Only the first tractor row is used. With none, an empty TcTracao is returned.
                if (leitor.Read())
                {
                    // Capacities and tare stay text here, while retornaReboque parses the same
                    // kinds of trailer fields into ints.
                    mdfe.tracao.Capacidade = leitor["capkg"].ToString().Trim();
                    mdfe.tracao.CapacidadeM3 = leitor["capm3"].ToString().Trim();
                    mdfe.tracao.CodAgPorto = leitor["codagporto"].ToString().Trim();
                    mdfe.tracao.CodigoInternoVeiculo = leitor["cint"].ToString().Trim();
                    mdfe.tracao.idMDFe = leitor["idmdfe"].ToString().Trim();
                    mdfe.tracao.Placa = leitor["placa"].ToString().Trim();
                    mdfe.tracao.Renavam = leitor["renavam"].ToString().Trim();
                    mdfe.tracao.Tara = leitor["tara"].ToString().Trim();
                    mdfe.tracao.TipoCarroceria = leitor["tpcar"].ToString().Trim();
                    mdfe.tracao.TipoRodado = leitor["tprod"].ToString().Trim();
                    mdfe.tracao.Rntrc = leitor["rntrc"].ToString().Trim();
                    mdfe.tracao.UfVeiculoTracao = leitor["uf"].ToString().Trim();
                }
                leitor.Close();
                return mdfe.tracao;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados dos Dados Tração MDF-e! selecionaTracao()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.tracao = null;
                return mdfe.tracao;
            }
        }

        /// <summary>
        /// Returns the vehicle owner from the first mdfeprop row. This is the same owner data
        /// selecionaMDFe copies onto the header, returned here as its own object.
        /// </summary>
        public static TcProp selecionaProp(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.prop = new TcProp();
            try
            {
                SQL = "select idmdfe, seq, tpprop, cnpj_cpf, rntrc, xnome, ie, uf " +
                    " from mdfeprop where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                // Only the first owner row is used. With none, an empty TcProp is returned.
                if (leitor.Read())
                {
                    mdfe.prop.CnpjCpfProprietario = leitor["cnpj_cpf"].ToString().Trim();
                    mdfe.prop.idMDFe = leitor["idmdfe"].ToString().Trim();
                    mdfe.prop.IEProprietario = leitor["ie"].ToString().Trim();
                    mdfe.prop.NomeProprietario = leitor["xnome"].ToString().Trim();
                    mdfe.prop.RntrcProprietario = leitor["rntrc"].ToString().Trim();
                    mdfe.prop.TipoProprietário = leitor["tpprop"].ToString().Trim();
                    mdfe.prop.UfProprietario = leitor["uf"].ToString().Trim();
                    // seq is kept as text and identifies which owner row was read when several
                    // exist.
                    mdfe.prop.seq = leitor["seq"].ToString().Trim();
                    // An owner row means the vehicle has an owner; "1" is what gates the owner
                    // write in OpGravaMdfe (used by DuplicaMDfe).
                    mdfe.prop.Proprietario = "1";
                }
                leitor.Close();
                return mdfe.prop;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados dos Dados Proprietário MDF-e! selecionaProp()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.prop = null;
                return mdfe.prop;
            }
        }

        /// <summary>
        /// Returns the insurance endorsements of the manifest. Each links to a cargo insurance
        /// entry through seq_segurocarga, as text.
        /// </summary>
        public static List<TcAverbSeguro> selecionaAverbSeguro(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.averbseguro = new List<TcAverbSeguro>();
            try
            {
                TcAverbSeguro n = new TcAverbSeguro();
                SQL = "select idmdfe, seq_segurocarga, seq_averbseg, naver " +
                    " from mdfeaverbseg where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                // Every endorsement row of the manifest is returned.
                while (leitor.Read())
                {
                    n = new TcAverbSeguro();
                    n.idMDFe = leitor["idmdfe"].ToString().Trim();
                    n.nAverb = leitor["naver"].ToString().Trim();
                    n.seq_averb = leitor["seq_averbseg"].ToString().Trim();
                    // The link to the insurance entry is kept as text, matching seq_seguro on
                    // TcSeguroCargas, which is also text.
                    n.seq_seguro = leitor["seq_segurocarga"].ToString().Trim();
                    mdfe.averbseguro.Add(n);
                }
                leitor.Close();
                return mdfe.averbseguro;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados dos Dados de Averbação Seguro MDF-e! selecionaAverbSeguro()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.averbseguro = null;
                return mdfe.averbseguro;
            }
        }

        /// <summary>
        /// Returns the additional tax information text on its own object. selecionaMDFe also copies
        /// the same column onto the header.
        /// </summary>
        public static TcInfAdFisco selecionaInfAdFisco(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.infadfisco = new TcInfAdFisco();
            try
            {
                SQL = "select idmdfe, mdfeinfadfisco " +
                    " from mdfeinfadfisco where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                if (leitor.Read())
                {
                    //campos que retornam em forma de bytes caso usem Firebird e Oracle
                    if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Firebird)
                    {
                        // Column ordinal 1 is mdfeinfadfisco, the second item in this select list.
                        if (!leitor.IsDBNull(1))
                            mdfe.infadfisco.InfoAdicionais = Funcoes.GetString((byte[])(leitor["mdfeinfadfisco"]));
                    }
                    else if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Oracle)
                    {
                        if (!leitor.IsDBNull(1))
                            mdfe.infadfisco.InfoAdicionais = Funcoes.GetVarBinary((byte[])(leitor["mdfeinfadfisco"]));
                    }
                    else
                    {
                        mdfe.infadfisco.InfoAdicionais = leitor["mdfeinfadfisco"].ToString().Trim();
                    }
                    // idMDFe is set for any row found, even when the text itself is null and
                    // InfoAdicionais keeps its default.
                    mdfe.infadfisco.idMDFe = leitor["idmdfe"].ToString().Trim();
                }
                leitor.Close();
                return mdfe.infadfisco;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados Inf. Ad. Fisco MDF-e! selecionaInfAdFisco()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.infadfisco = null;
                return mdfe.infadfisco;
            }
        }

        /// <summary>
        /// Returns the complementary information text on its own object. selecionaMDFe also copies
        /// the same column onto the header.
        /// </summary>
        public static TcInfCPL selecionaInfCPL(String numeroMDFeParmetro, ref string msgerro)
        {
            String SQL = "";
            TcMdfe mdfe = new TcMdfe();
            mdfe.infcpl = new TcInfCPL();
            try
            {
                SQL = "select idmdfe, mdfeinfcpl " +
                    " from mdfeinfCpl where idmdfe = " + NumeroSql(numeroMDFeParmetro);
                DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
                Comando.CommandText = SQL;
                DbDataReader leitor = Comando.ExecuteReader();

                if (leitor.Read())
                {
                    //campos que retornam em forma de bytes caso usem Firebird e Oracle
                    if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Firebird)
                    {
                        // Column ordinal 1 is mdfeinfcpl, the second item in this select list.
                        if (!leitor.IsDBNull(1))
                            mdfe.infcpl.InfoCPL = Funcoes.GetString((byte[])(leitor["mdfeinfcpl"]));
                    }
                    else if (ControleBanco.dadosBD.TipoBD == (int)ControleBanco.DataBaseType.Oracle)
                    {
                        if (!leitor.IsDBNull(1))
                            mdfe.infcpl.InfoCPL = Funcoes.GetVarBinary((byte[])(leitor["mdfeinfcpl"]));
                    }
                    else
                    {
                        mdfe.infcpl.InfoCPL = leitor["mdfeinfcpl"].ToString().Trim();
                    }                    
                    // As in the tax information section, idMDFe is set for any row found, even
                    // when the text is null.
                    mdfe.infcpl.idMDFe = leitor["idmdfe"].ToString().Trim();
                }
                leitor.Close();
                return mdfe.infcpl;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados Inf. CPL MDF-e! selecionaInfCPL()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.infcpl = null;
                return mdfe.infcpl;
            }
        }

        /// <summary>
        /// Returns the freight payment entries of the manifest that are not tied to an event, with
        /// a description of the payment form.
        /// </summary>
        public static List<TcPagFrete> selecionaPagamentosFrete(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.pagfrete = new List<TcPagFrete>();
            string tpForPaga = "";
            String SQL = "select seq_PagFrete, cpf_cnpj, xNome, id_estrang, vContrato, tpForPag, num_banco, ag_banco, cnpj_inst, idevento, vadiant " +
                " from mdfePagFrete where idmdfe = " + NumeroSql(numeroMDFeParmetro) + " and idevento is null";
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = SQL;
            try
            {
                TcPagFrete n = new TcPagFrete();
                using (DbDataReader leitor = Comando.ExecuteReader())
                while (leitor.Read())
                {
                    n = new TcPagFrete();
                    // Cleared for each row so that a code other than 0 or 1 gives an empty
                    // description instead of the previous row's one.
                    tpForPaga = "";
                    // Convert.ToInt32 throws when the id is not a valid int, for example a value
                    // above Int32.MaxValue that NumeroSql still accepted as a long. The catch then
                    // returns null for this whole list.
                    n.idMDFe = Convert.ToInt32(numeroMDFeParmetro);
                    if (leitor["seq_PagFrete"].ToString().Trim() != "")
                        n.seq_pagamentos = Convert.ToInt32(leitor["seq_PagFrete"].ToString().Trim());
                    n.cpf_cnpj = leitor["cpf_cnpj"].ToString().Trim();
                    n.nome_resp = leitor["xNome"].ToString().Trim();
                    n.id_estran = leitor["id_estrang"].ToString().Trim();
                    if (leitor["vContrato"].ToString().Trim() != "")
                        n.valor_contrato = leitor["vContrato"].ToString().Trim();
                    if (leitor["tpForPag"].ToString().Trim() != "")
                        n.ind_forma_pag = Convert.ToInt32(leitor["tpForPag"].ToString().Trim());
                    n.numero_banco = leitor["num_banco"].ToString().Trim();
                    n.ag_banco = leitor["ag_banco"].ToString().Trim();
                    n.cnpj_inst = leitor["cnpj_inst"].ToString().Trim();
                    // The description is set only when a form code exists. Codes other than 0 and
                    // 1 give an empty description.
                    if (leitor["tpForPag"].ToString().Trim() != "")
                    {
                        if (leitor["tpForPag"].ToString().Trim() == "0")
                            tpForPaga = "Pagamento à Vista";
                        else if (leitor["tpForPag"].ToString().Trim() == "1")
                            tpForPaga = "Pagamento à Prazo";
                        n.ind_forma_pag_desc = tpForPaga;
                    }
                    // Because the query keeps only rows whose idevento is null, this condition
                    // does not hold for rows read here, and idevento keeps its default.
                    if (leitor["idevento"].ToString().Trim() != "")
                        n.idevento = Convert.ToInt32(leitor["idevento"].ToString().Trim());
                    if (leitor["vadiant"].ToString().Trim() != "")
                        n.vadiant = leitor["vadiant"].ToString().Trim();
                    mdfe.pagfrete.Add(n);
                }
                return mdfe.pagfrete;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção das Informações de Pagamento do Frete! selecionaPagamentosFrete()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.pagfrete = null;
                return mdfe.pagfrete;
            }
        }

        /// <summary>
        /// Returns the payment installments of the manifest that are not tied to an event, each
        /// linked to its payment through seq_PagFrete converted to int.
        /// </summary>
        public static List<TcParcPag> selecionaParcelaFrete(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.parcpag = new List<TcParcPag>();
            // As with payments, only installments with no idevento are read.
            String SQL = "select seq_ParcPag, num_parc, dt_vencimento, vParcPag, seq_PagFrete, idevento from mdfeParcPag where idmdfe = " + NumeroSql(numeroMDFeParmetro) + " and idevento is null";
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = SQL;
            try
            {
                TcParcPag n = new TcParcPag();
                using (DbDataReader leitor = Comando.ExecuteReader())
                while (leitor.Read())
                {
                    n = new TcParcPag();
                    // Throws when the id does not fit an int. The catch then returns null for the
                    // whole installment list.
                    n.idMDFe = Convert.ToInt32(numeroMDFeParmetro);
                    if (leitor["seq_ParcPag"].ToString().Trim() != "")
                        n.seq_parcelafrete = Convert.ToInt32(leitor["seq_ParcPag"].ToString().Trim());
                    if (leitor["num_parc"].ToString().Trim() != "")
                        n.numero_parcela = leitor["num_parc"].ToString().Trim();
                    if (leitor["dt_vencimento"].ToString().Trim() != "")
                        n.data_vencimento = leitor["dt_vencimento"].ToString().Trim();
                    if (leitor["vParcPag"].ToString().Trim() != "")
                        n.valor_parcela = leitor["vParcPag"].ToString().Trim();
                    if (leitor["seq_PagFrete"].ToString().Trim() != "")
                        n.seq_pagamentofrete = Convert.ToInt32(leitor["seq_PagFrete"].ToString().Trim());
                    if (leitor["idevento"].ToString().Trim() != "")
                        n.idevento = Convert.ToInt32(leitor["idevento"].ToString().Trim());
                    mdfe.parcpag.Add(n);
                }
                return mdfe.parcpag;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção das Informações de Parcela Pagamento do Frete! selecionaParcelaFrete()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.parcpag = null;
                return mdfe.parcpag;
            }
        }

        /// <summary>
        /// Returns the payment components of the manifest that are not tied to an event, with a
        /// description of each component type.
        /// </summary>
        public static List<TcCompPag> selecionaCompPag(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.comppag = new List<TcCompPag>();
            // compa is not reset inside the loop, so a row with an unknown code inherits the
            // description of the previous row.
            string compa = "";
            // Only components with no idevento are read.
            String SQL = "select seq_PagFrete, seq_CompPag, tpComp, desc_outros, vComp, idevento from mdfeCompPag where idmdfe = " + NumeroSql(numeroMDFeParmetro) + " and idevento is null";
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = SQL;
            try
            {
                TcCompPag n = new TcCompPag();
                using (DbDataReader leitor = Comando.ExecuteReader())

                while (leitor.Read())
                {
                    n = new TcCompPag();
                    // Throws when the id does not fit an int. The catch then returns null for the
                    // whole component list.
                    n.idMDFe = Convert.ToInt32(numeroMDFeParmetro);
                    if (leitor["seq_PagFrete"].ToString().Trim() != "")
                        n.seq_pagfrete = Convert.ToInt32(leitor["seq_PagFrete"].ToString().Trim());
                    if (leitor["seq_CompPag"].ToString().Trim() != "")
                        n.seq_comppag = Convert.ToInt32(leitor["seq_CompPag"].ToString().Trim());
                    if (leitor["tpComp"].ToString().Trim() != "")
                        n.tpcomp = leitor["tpComp"].ToString().Trim();
                    // Codes 1, 2, 3 and 99 have descriptions. Any other non-empty code gives an
                    // empty one.
                    if (leitor["tpComp"].ToString().Trim() != "")
                    {
                        if (leitor["tpComp"].ToString().Trim() == "1")
                            compa = "Vale Pedágio";
                        else if (leitor["tpComp"].ToString().Trim() == "2")
                            compa = "Impostos, taxas e contribuições";
                        else if (leitor["tpComp"].ToString().Trim() == "3")
                            compa = "Despesas (bancárias, meios de pagamento, outras)";
                        else if (leitor["tpComp"].ToString().Trim() == "99")
                            compa = "Outros";
                        // The assignment happens only for a non-empty code, so a row with a blank
                        // tpComp keeps the TcCompPag default description.
                        n.tpcomp_desc = compa;
                    }
                    if (leitor["desc_outros"].ToString().Trim() != "")
                        n.desc_outros = leitor["desc_outros"].ToString().Trim();
                    if (leitor["vComp"].ToString().Trim() != "")
                        n.valor_comp = leitor["vComp"].ToString().Trim();
                    if (leitor["idevento"].ToString().Trim() != "")
                        n.idevento = Convert.ToInt32(leitor["idevento"].ToString().Trim());
                    mdfe.comppag.Add(n);
                }
                return mdfe.comppag;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção das Informações de Componente Pagamento do Frete! selecionaCompPag()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.comppag = null;
                return mdfe.comppag;
            }
        }

        /// <summary>
        /// Returns the predominant product of the manifest from the first mdfeProdPre row, with its
        /// loading and unloading postal codes and coordinates and a description of the cargo type.
        /// </summary>
        public static TcProdPre selecionaProdPredominante(String numeroMDFeParmetro, ref string msgerro)
        {
            TcMdfe mdfe = new TcMdfe();
            mdfe.prodpre = new TcProdPre();
            // Cleared again inside the read block, which runs at most once, so the description
            // starts empty for the one row read.
            string tpcarga = "";
            String SQL = "select tpcarga, xProd, gtin, ncm, cep_carrega, lat_carrega, long_carrega, cep_desc, lat_desc, long_desc from mdfeProdPre where idmdfe = " + NumeroSql(numeroMDFeParmetro);
            DbCommand Comando = ControleBanco.retornaConexao.CreateCommand();
            Comando.CommandText = SQL;
            try
            {                
                using (DbDataReader leitor = Comando.ExecuteReader())

                // Only the first predominant product row is read. With no row, an empty TcProdPre
                // is returned.
                if (leitor.Read())
                {
                    tpcarga = "";
                    // Throws when the id does not fit an int. The catch returns null for this
                    // section.
                    mdfe.prodpre.idMDFe = Convert.ToInt32(numeroMDFeParmetro);
                    mdfe.prodpre.tpcarga = leitor["tpcarga"].ToString().Trim();
                    mdfe.prodpre.desc_prod = leitor["xProd"].ToString().Trim();
                    mdfe.prodpre.gtin = leitor["gtin"].ToString().Trim();
                    mdfe.prodpre.ncm = leitor["ncm"].ToString().Trim();
                    mdfe.prodpre.cep_carrega = leitor["cep_carrega"].ToString().Trim();
                    // Coordinates are kept as the column's text. For numeric columns their decimal
                    // separator follows the current culture through ToString.
                    mdfe.prodpre.lat_carrega = leitor["lat_carrega"].ToString().Trim();
                    mdfe.prodpre.long_carrega = leitor["long_carrega"].ToString().Trim();
                    mdfe.prodpre.cep_desc = leitor["cep_desc"].ToString().Trim();
                    mdfe.prodpre.lat_desc = leitor["lat_desc"].ToString().Trim();
                    mdfe.prodpre.long_desc = leitor["long_desc"].ToString().Trim();
                    if (leitor["tpcarga"].ToString().Trim() != "")
                    {
                        // Codes are compared as two-digit text, so "1" stored without its leading
                        // zero matches nothing and leaves the description empty.
                        if (leitor["tpcarga"].ToString().Trim().Equals("01"))
                            tpcarga = "Granel sólido";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("02"))
                            tpcarga = "Granel líquido";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("03"))
                            tpcarga = "Frigorificada";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("04"))
                            tpcarga = "Conteinerizada";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("05"))
                            tpcarga = "Carga Geral";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("06"))
                            tpcarga = "Neogranel";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("07"))
                            tpcarga = "Perigosa (granel sólido)";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("08"))
                            tpcarga = "Perigosa (granel líquido)";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("09"))
                            tpcarga = "Perigosa (carga frigorificada)";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("10"))
                            tpcarga = "Perigosa (conteinerizada)";
                        else if (leitor["tpcarga"].ToString().Trim().Equals("11"))
                            tpcarga = "Perigosa (carga geral)";
                        // Set only when tpcarga is not blank. A blank code leaves the TcProdPre
                        // default description in place.
                        mdfe.prodpre.tpcarga_desc = tpcarga;
                    }
                }
                return mdfe.prodpre;
            }
            catch (Exception e)
            {
                msgerro = "Erro na seleção de dados Produto Predominante! selecionaProdPredominante()" + e.ToString();
                Log.GravaLog(e.ToString());
                Log.GravaLog("SQL:" + SQL);
                mdfe.prodpre = null;
                return mdfe.prodpre;
            }
        }
    }
}
