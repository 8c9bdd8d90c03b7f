/*
 * Saves one MDFE record and its dependent rows from an XML payload, all inside a single database
 * transaction. GravaDadosMdfes opens the transaction on a per-thread command. gravaTabelas
 * deserializes the XML into a TcGravaMdfe and calls one writer per table in a fixed order, header
 * first; the error text it returns decides between commit and rollback. Most child writers delete
 * the rows for the document id and insert the current ones, so a re-send replaces earlier data.
 * All writers share the static command and transaction, and GravaDadosMdfes serializes any failure
 * message into a TcRetorno.Retorno as the reply.
 */
using System;
using System.Data.Common;
using api.Entidades;
using System.Data;
using System.Globalization;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Stateless apart from the two thread-static fields below. Every private writer assumes
    /// GravaDadosMdfes has already set up dbCommandDMS and transacao on the current thread, so none
    /// of them can be called on their own.
    /// </summary>
    public class OpGravaMdfe
    {
        /// <summary>
        /// The command every writer reuses; SQL text and parameters are replaced before each
        /// statement. A ThreadStatic field with an initializer is only initialized on the thread
        /// that first touches the class; any other thread sees null, which is why GravaDadosMdfes
        /// creates a fresh command before using it.
        /// </summary>
        [ThreadStatic]
        static DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
        /// <summary>
        /// The transaction opened by GravaDadosMdfes and attached to dbCommandDMS. It is also
        /// passed to ControleBanco.BuscaSeq so that sequence lookups run inside the same unit of
        /// work as the deletes and inserts.
        /// </summary>
        [ThreadStatic]
        static DbTransaction transacao;

        // Adds pvalor, a value as the client sends it (a ready SQL literal), to dbCommandDMS as a
        // parameter and returns its place in the SQL text; each statement clears the parameters first.
        // Empty or null give NULL, 'texto' the text without its quotes; anything else must be a number.
        private static string retSQLParametro(string pvalor)
        {
            // Null becomes an empty string, and surrounding spaces are trimmed before any test, so
            // "  null " and null both reach the DBNull branch.
            string valor = (pvalor ?? "").Trim();
            decimal numero;
            DbParameter par = dbCommandDMS.CreateParameter();
            // Names follow the current collection size: p0, p1, p2 and so on. Callers clear the
            // collection before each statement, so numbering restarts at p0 and matches the order
            // in which placeholders appear in the SQL text.
            par.ParameterName = "p" + dbCommandDMS.Parameters.Count;
            // "null" is matched case-insensitively, so "NULL" and "Null" also bind DBNull. The
            // quoted-text test needs at least two characters so that a lone "'" is not taken as an
            // empty literal. NumberStyles.Float with the invariant culture accepts "12.5", "-3" or
            // "1e3", but rejects "1,5", which falls through to the ArgumentException.
            if (valor.Equals("") || valor.Equals("null", StringComparison.OrdinalIgnoreCase))
                par.Value = DBNull.Value;
            else if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                par.Value = Funcoes.retiraSQLString(valor);
            else if (decimal.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out numero))
                par.Value = numero;
            else
                throw new ArgumentException("Erro retSQLParametro(): valor inválido: " + pvalor);
            dbCommandDMS.Parameters.Add(par);
            // With TipoBD 2 the bare "?" marker is returned, and binding then depends only on the
            // order in which parameters were added. For example, with two parameters already
            // present, TipoBD 3 returns ":p2" and any other value returns "@p2".
            if (ControleBanco.dadosBD.TipoBD == 2)
                return "?";
            return (ControleBanco.dadosBD.TipoBD == 3 ? ":" : "@") + par.ParameterName;
        }

        /// <summary>
        /// Entry point: takes the XML, writes everything in one transaction and returns the
        /// serialized TcRetorno.Retorno. MgsErro is empty on success and holds the first failure
        /// text otherwise.
        /// </summary>
        public static string GravaDadosMdfes(string xml) 
        {
            // Recreated on every call, because the field initializer only ran on one thread. This
            // also drops any text and parameters left over from an earlier call on this thread.
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            // The transaction is begun on the command's connection, and must also be assigned to
            // the command itself; providers that support transactions reject commands on a
            // connection with a pending transaction that do not carry it.
            transacao = dbCommandDMS.Connection.BeginTransaction();
            dbCommandDMS.Transaction = transacao;
            string MsgErro = "";
            TcRetorno.Retorno oretGrava = new TcRetorno.Retorno();

            // gravaTabelas catches its own exceptions and turns them into text, so MsgErro is
            // normally set when the finally runs. Whether it is empty is the only signal used to
            // choose between Rollback and Commit.
            try
            {
                MsgErro = gravaTabelas(xml);
            }
            finally
            {
                // Any non-empty message rolls back every statement run so far, including rows
                // written by steps that reported success. The message is logged before it is
                // replaced by the serialized reply.
                if (!MsgErro.Equals("")) 
                {
                    oretGrava.MgsErro = MsgErro;
                    transacao.Rollback();
                    Log.GravaLog("[GravaDadosMdfes] msg: "+ MsgErro); 
                    MsgErro = TcRetorno.Serializa(oretGrava);
                }
                else
                {
                    // Success path: MgsErro is set to the empty string, the transaction is
                    // committed, and the serialized object is returned to the caller.
                    oretGrava.MgsErro = MsgErro;
                    transacao.Commit();
                    MsgErro = TcRetorno.Serializa(oretGrava);
                }
            }
            // Always a serialized Retorno rather than the raw error text, because both branches of
            // the finally overwrite MsgErro with TcRetorno.Serializa.
            return MsgErro;
        }

        /// <summary>
        /// Runs the writers in sequence and stops at the first one that returns false, returning
        /// its message. Exceptions raised outside the writers' own try blocks, such as in
        /// deserialization or when idMDFe is read before a writer's try, end up in the catch here.
        /// </summary>
        private static string gravaTabelas(string xml)
        {
            string MsgErro = "";
            try
            {
                TcGravaMdfe oGravaMdfe = new TcGravaMdfe();
                // The whole incoming XML is written to the log before parsing, so a payload that
                // fails to deserialize can still be inspected afterwards.
                Log.GravaLog("Antes TcGravaMdfe.Deserializa xml: " + xml); 
                oGravaMdfe = TcGravaMdfe.Deserializa(xml);
                Log.GravaLog("Passou TcGravaMdfe.Deserializa"); 
                // The header row must go first; every later writer reads gravadadosmdfe.idMDFe. If
                // gravadadosmdfe is null, this step returns true, but the next writer fails on
                // that read and the run stops there.
                if (!gravaDadosMDFe(oGravaMdfe, ref MsgErro)) return MsgErro;
                // Every writer from here on reads gravadadosmdfe.idMDFe and calls Count on its own
                // list, so each of those lists must be present in the deserialized object even
                // when it is empty.
                if (!gravaMdfeRodo(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeTracao(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeProp(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMDFeMunCarrega(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMDFePercurso(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMDFeMunDescarga(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaCondutor(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaCIOT(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaContratante(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaInfCPL(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaInfAdFisco(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeLacre(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeAutXML(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeNFe(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeReboque(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeValePed(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeSeguroCarga(oGravaMdfe, ref MsgErro)) return MsgErro;
                // Payment components and instalments are written after the freight payments,
                // because their rows carry seq_pagfrete values that refer to payment sequences
                // produced in this same run.
                if (!gravaMdfePagamentosFrete(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeCompPag(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeParcelaPagFrete(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeProdPredominante(oGravaMdfe, ref MsgErro)) return MsgErro;
                // the unit, seal, driver and endorsement helpers only report through MsgErro
                return MsgErro;
            }
            catch (Exception ex)
            {
                // Appends rather than assigns, so text set earlier by a helper that reports only
                // through MsgErro is kept in front of the exception text.
                MsgErro += "[gravaTabelas] ERRO: " + ex.ToString();
                Log.GravaLog(MsgErro);
                return MsgErro;
            }
        }

        /// <summary>
        /// Inserts or updates the MDFE header row for idMDFe, chosen by whether a SELECT finds it.
        /// Returns true without touching the database when gravadadosmdfe is null.
        /// </summary>
        private static bool gravaDadosMDFe(TcGravaMdfe gravamdfe, ref string MsgErro) 
        {
            if (gravamdfe.gravadadosmdfe != null)
            {
                string SQlMDFe = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    // Cleared so the SELECT's only parameter is p0, whichever statement this
                    // thread ran last.
                    dbCommandDMS.Parameters.Clear();
                    SQlMDFe = "SELECT IDMDFE, IDSTATUS, VCARGA,  QCARGA FROM MDFE  WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    dbCommandDMS.CommandText = SQlMDFe;
                    // The reader stays open while the next statement is assembled; it is only used
                    // for its Read() result to pick UPDATE or INSERT.
                    DbDataReader DRMDFe = dbCommandDMS.ExecuteReader();
                    // The SELECT has already run with its parameter, so clearing now lets the
                    // UPDATE or INSERT number its own placeholders from p0. Building them does not
                    // execute anything while the reader is still open.
                    dbCommandDMS.Parameters.Clear();
                    if (DRMDFe.Read())
                    {
                        // Values go in two ways: through retSQLParametro as bound parameters, or
                        // through Funcoes.retSQL* helpers whose output is placed straight into the
                        // SQL text. The parameter count therefore depends only on the
                        // retSQLParametro calls; here the UPDATE uses seven of them, ending with
                        // the id in the WHERE.
                        SQlMDFe = "UPDATE  MDFE  SET     IDSTATUS= " + retSQLParametro(gravamdfe.gravadadosmdfe.Status) +
                            ",  CHAVEACESSO = " + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.ChaveAcesso) +
                            ",  SERIE = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.SerieMDFe) +
                            ",  NUMERO = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.Numero) +
                            ",  DEMI = " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataEmissao) + ", ";
                        // HEMI is set only when horaEmissao is non-empty, so on update an empty
                        // hour leaves the stored value unchanged instead of overwriting it.
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + " HEMI = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaEmissao) + ", ";
                        }

                        // MODAL is always written as the fixed value 1, both here and in the
                        // INSERT branch.
                        SQlMDFe = SQlMDFe + " MODAL = 1, ";
                        if (gravamdfe.gravadadosmdfe.TipoTransportador == "")
                            SQlMDFe = SQlMDFe + " TPTRANSP = null, ";
                        else
                            SQlMDFe = SQlMDFe + " TPTRANSP = " + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.TipoTransportador) + ", ";

                        // UFINI and UFFIM are wrapped in quotes before binding, so retSQLParametro
                        // always takes its text branch. A UF is therefore never bound as a number
                        // or as NULL, even when the value is empty or looks numeric.
                        SQlMDFe = SQlMDFe + " TPEMIS = " + retSQLParametro(gravamdfe.gravadadosmdfe.FormaEmissao) +
                            ",  TPEMIT = " + retSQLParametro(gravamdfe.gravadadosmdfe.TipoEmitente) +
                            ",  UFINI= " + retSQLParametro("'" + gravamdfe.gravadadosmdfe.Ufini + "'") +
                            ",  UFFIM= " + retSQLParametro("'" + gravamdfe.gravadadosmdfe.UfDescarregamento + "'") +
                            ",  DINIVIAGEM= " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataIniViagem) +
                            ",  HINIVIAGEM= " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaIniViagem) +
                            ",  QNFE = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.TotalNFe) +
                            ",  VCARGA = " + Funcoes.retSQLDecimal(gravamdfe.gravadadosmdfe.VlrTotalMercdTransp) +
                            ",  CUNID = " + retSQLParametro(gravamdfe.gravadadosmdfe.CodMedida) +
                            ",  QCARGA = " + Funcoes.retSQLDecimal4(gravamdfe.gravadadosmdfe.PBTMercTrans) +
                            ",  INDCANALVERDE = " + Convert.ToInt32(gravamdfe.gravadadosmdfe.indCanalVerde) +
                            " WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    }
                    else
                    {
                        // The INSERT also fills CNPJ from CNPJEmitente, which the UPDATE branch
                        // never changes. The optional columns HEMI and TPTRANSP are added to the
                        // column list and to the value list under the same tests, so the two lists
                        // stay aligned.
                        SQlMDFe = "INSERT INTO MDFE ";
                        SQlMDFe = SQlMDFe + " (IDMDFE,  IDSTATUS,  CHAVEACESSO,  CNPJ,  SERIE,  NUMERO,   DEMI, ";
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + " HEMI, ";
                        }

                        SQlMDFe = SQlMDFe + " MODAL, ";
                        // TPTRANSP is added only for a non-empty, non-null TipoTransportador; the
                        // matching value is added at the same point in the VALUES list below.
                        if (gravamdfe.gravadadosmdfe.TipoTransportador != "" && gravamdfe.gravadadosmdfe.TipoTransportador != null)
                        {
                            SQlMDFe = SQlMDFe + " TPTRANSP, ";
                        }
                        SQlMDFe = SQlMDFe +
                         " TPEMIS,  TPEMIT,  UFINI,  UFFIM,  DINIVIAGEM,   HINIVIAGEM,   QNFE,  VCARGA,  CUNID,  QCARGA,  INDCANALVERDE)  VALUES ( " +
                            retSQLParametro(gravamdfe.gravadadosmdfe.idMDFe) + ", " +
                            retSQLParametro(gravamdfe.gravadadosmdfe.Status) + ", " +
                            Funcoes.retSQLString(gravamdfe.gravadadosmdfe.ChaveAcesso) + ", " +
                            Funcoes.retSQLString(gravamdfe.gravadadosmdfe.CNPJEmitente) + ", " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.SerieMDFe) + ", " +
                            Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.Numero) + ", " +
                            Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataEmissao) + ", ";
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaEmissao) + ", ";
                        }
  
                        // The literal 1 for MODAL sits between the optional HEMI and TPTRANSP
                        // values, mirroring the column order built above; moving either list alone
                        // would misalign every later value.
                        SQlMDFe = SQlMDFe + "1, ";

                        if (gravamdfe.gravadadosmdfe.TipoTransportador != "" && gravamdfe.gravadadosmdfe.TipoTransportador != null)
                        {
                            SQlMDFe = SQlMDFe + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.TipoTransportador) + ", ";
                        }

                        SQlMDFe = SQlMDFe + retSQLParametro(gravamdfe.gravadadosmdfe.FormaEmissao) + ", " + retSQLParametro(gravamdfe.gravadadosmdfe.TipoEmitente) +
                             ", " + retSQLParametro("'" + gravamdfe.gravadadosmdfe.Ufini + "'") + ", " +
                            retSQLParametro("'" + gravamdfe.gravadadosmdfe.UfDescarregamento + "'") + ", " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataIniViagem) + ", " +
                            Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaIniViagem) + ", " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.TotalNFe) + ", " + Funcoes.retSQLDecimal(gravamdfe.gravadadosmdfe.VlrTotalMercdTransp) + ", " +
                            retSQLParametro(gravamdfe.gravadadosmdfe.CodMedida) + ", " + Funcoes.retSQLDecimal4(gravamdfe.gravadadosmdfe.PBTMercTrans) + ", " + Convert.ToInt32(gravamdfe.gravadadosmdfe.indCanalVerde) + " )";

                    }
                    // The reader is closed before ExecuteNonQuery runs on the same command and
                    // connection; many providers refuse a new command while a reader is still open
                    // on the connection.
                    DRMDFe.Close();
                    dbCommandDMS.CommandText = SQlMDFe;     
                    dbCommandDMS.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MsgErro = "[gravaDadosMDFe] ERRO: " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("[gravaDadosMDFe] SQL: " + SQlMDFe);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Replaces the single MDFERODO row for the document: it always deletes, then inserts only
        /// when gravarodomdfe is present, so a payload without it clears any earlier row.
        /// </summary>
        private static bool gravaMdfeRodo(TcGravaMdfe gravamdfe, ref string  MsgErro) 
        {
            string SQlRodo = "";
            string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.Parameters.Clear();
                // The id is bound as p0 for the DELETE; the collection is cleared again before the
                // INSERT so that its id also becomes p0.
                dbCommandDMS.CommandText = "DELETE FROM MDFERODO WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                dbCommandDMS.ExecuteNonQuery();

                // Rntrc is formatted by Funcoes.retSQLNumero into the SQL text, so only the id is
                // a bound parameter in this INSERT.
                if (gravamdfe.gravarodomdfe != null)
                {

                    dbCommandDMS.Parameters.Clear();
                    SQlRodo = "INSERT INTO MDFERODO ( IDMDFE, RNTRC ) "
                        + "VALUES ( " + retSQLParametro(PsidMdfe) + ", "
                        + Funcoes.retSQLNumero(gravamdfe.gravarodomdfe.Rntrc)
                        + " )";

                    dbCommandDMS.CommandText = SQlRodo;
                    dbCommandDMS.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeRodo(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SQlRodo);
                return false;
            }
        }

        /// <summary>
        /// Upserts the traction vehicle row in MDFETRACAO when gravatracaomdfe is present. A
        /// payload without it leaves any existing row untouched, unlike the delete-first writers.
        /// </summary>
        private static bool gravaMdfeTracao(TcGravaMdfe gravamdfe, ref string MsgErro)
        {
            if (gravamdfe.gravatracaomdfe != null)
            {
                string SQlTracao = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    dbCommandDMS.Parameters.Clear();
                    SQlTracao = "SELECT IDMDFE FROM MDFETRACAO WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    dbCommandDMS.CommandText = SQlTracao;
                    DbDataReader DRMDFeTracao = dbCommandDMS.ExecuteReader();
                    dbCommandDMS.Parameters.Clear();
                    // Parameters were cleared right after ExecuteReader, so the UPDATE or INSERT
                    // numbers its placeholders from p0.
                    if (DRMDFeTracao.Read())
                    {
                        SQlTracao = "UPDATE  MDFETRACAO      SET CINT= " + retSQLParametro(gravamdfe.gravatracaomdfe.CodigoInternoVeiculo) + 
                            ",      PLACA= " + retSQLParametro(gravamdfe.gravatracaomdfe.Placa) + 
                            ",      RENAVAM= " + retSQLParametro(gravamdfe.gravatracaomdfe.Renavam) + 
                            ",      TARA= " + retSQLParametro(gravamdfe.gravatracaomdfe.Tara) + 
                            ",      CAPKG= " + retSQLParametro(gravamdfe.gravatracaomdfe.Capacidade) +
                            ",      CAPM3= " + retSQLParametro(gravamdfe.gravatracaomdfe.CapacidadeM3) + ", ";
                        // TPROD and TPCAR are set only when their values are not blank after
                        // trimming, so on update a blank value keeps the stored one. Trim is
                        // called directly, so these two properties must not be null.
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + "     TPROD= " + retSQLParametro(gravamdfe.gravatracaomdfe.TipoRodado) + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + "     TPCAR= " + retSQLParametro(gravamdfe.gravatracaomdfe.TipoCarroceria) + ", ";
                        SQlTracao = SQlTracao + "     UF = " + retSQLParametro(gravamdfe.gravatracaomdfe.UfVeiculoTracao) +
                            ",      CODAGPORTO = " + retSQLParametro(gravamdfe.gravatracaomdfe.CodAgPorto) +
                            ",      rntrc = " + retSQLParametro(gravamdfe.gravatracaomdfe.Rntrc) +
                            "     WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    }
                    else
                    {
                        // The INSERT repeats the same blank tests for TPROD and TPCAR in the
                        // column list and in the VALUES list; both must change together to keep
                        // the columns and values aligned.
                        SQlTracao = "INSERT INTO MDFETRACAO (IDMDFE, CINT, PLACA, RENAVAM,  TARA, CAPKG, CAPM3, ";
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + "TPROD,   ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + "TPCAR,   ";
                        SQlTracao = SQlTracao + "UF,   CODAGPORTO, rntrc) VALUES ( " + retSQLParametro(PsidMdfe) + ", " +
                            retSQLParametro(gravamdfe.gravatracaomdfe.CodigoInternoVeiculo) + ", " + retSQLParametro(gravamdfe.gravatracaomdfe.Placa) + ", " +
                            retSQLParametro(gravamdfe.gravatracaomdfe.Renavam) + ", " + retSQLParametro(gravamdfe.gravatracaomdfe.Tara) + ", " + retSQLParametro(gravamdfe.gravatracaomdfe.Capacidade) + ", " + retSQLParametro(gravamdfe.gravatracaomdfe.CapacidadeM3) + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + retSQLParametro(gravamdfe.gravatracaomdfe.TipoRodado) + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + retSQLParametro(gravamdfe.gravatracaomdfe.TipoCarroceria) + ", ";
                        SQlTracao = SQlTracao + retSQLParametro(gravamdfe.gravatracaomdfe.UfVeiculoTracao) + ", " + retSQLParametro(gravamdfe.gravatracaomdfe.CodAgPorto) + ", "
                            + retSQLParametro(gravamdfe.gravatracaomdfe.Rntrc) + " )";

                    }
                    DRMDFeTracao.Close();
                    dbCommandDMS.CommandText = SQlTracao;
                    dbCommandDMS.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MsgErro = "ERRO gravaMdfeTracao(): " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("SQL:" + SQlTracao);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Keeps the single owner row in MDFEPROP (always SEQ 1) in step with the Proprietario
        /// flag. When the flag is "1" the row is updated or inserted; when a row exists and the
        /// flag is anything else, it is deleted.
        /// </summary>
        private static bool gravaMdfeProp(TcGravaMdfe gravamdfe, ref string MsgErro)
        {
            if (gravamdfe.gravaprop != null)
            {
                string SQlProp = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    dbCommandDMS.Parameters.Clear();
                    SQlProp = "SELECT IDMDFE FROM MDFEPROP WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    dbCommandDMS.CommandText = SQlProp;
                    DbDataReader DRMDFeProp = dbCommandDMS.ExecuteReader();
                    if (DRMDFeProp.Read())
                    {
                        dbCommandDMS.Parameters.Clear();
                        // Parameters are cleared only after Read, so the SELECT's p0 was still on
                        // the command when it ran. The UPDATE or DELETE then starts again from p0.
                        if (gravamdfe.gravaprop.Proprietario.Equals("1"))
                            SQlProp = "UPDATE  MDFEPROP      SET SEQ= 1,      TPPROP= " + retSQLParametro(gravamdfe.gravaprop.TipoProprietário) + 
                                ",      CNPJ_CPF= " + retSQLParametro(gravamdfe.gravaprop.CnpjCpfProprietario) + 
                                ",      RNTRC= " + retSQLParametro(gravamdfe.gravaprop.RntrcProprietario) +
                                ",      xNOME= " + retSQLParametro(gravamdfe.gravaprop.NomeProprietario) + 
                                ",      IE= " + retSQLParametro(gravamdfe.gravaprop.IEProprietario) +
                                ",      UF= " + retSQLParametro(gravamdfe.gravaprop.UfProprietario) +  "     WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                        else
                            SQlProp = "DELETE FROM MDFEPROP      WHERE IDMDFE = " + retSQLParametro(PsidMdfe);
                    }
                    else
                    {
                        if (gravamdfe.gravaprop.Proprietario.Equals("1"))
                        {
                            dbCommandDMS.Parameters.Clear();
                            // Insert path, taken only when no row exists and Proprietario is "1".
                            // All owner fields go through retSQLParametro, so each must arrive as
                            // a quoted literal, a number, or empty/null.
                            SQlProp = "INSERT INTO mdfeprop ( IDMDFE, SEQ, TPPROP, CNPJ_CPF, RNTRC, xNOME, IE, UF ) VALUES ( " +
                            retSQLParametro(PsidMdfe) + ", 1, " + retSQLParametro(gravamdfe.gravaprop.TipoProprietário) + ", " +
                            retSQLParametro(gravamdfe.gravaprop.CnpjCpfProprietario) + ", " + retSQLParametro(gravamdfe.gravaprop.RntrcProprietario) + ", " +
                            retSQLParametro(gravamdfe.gravaprop.NomeProprietario) + ", " + retSQLParametro(gravamdfe.gravaprop.IEProprietario) +
                            ", " + retSQLParametro(gravamdfe.gravaprop.UfProprietario) + " )";
                        }
                    }
                    DRMDFeProp.Close();
                    dbCommandDMS.CommandText = SQlProp;
                    dbCommandDMS.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    MsgErro = "ERRO gravaMdfeProp(): " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("SQL:" + SQlProp);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Rewrites the loading municipalities: it deletes all rows for the id, then inserts one
        /// row per gravamuniciocar entry. SEQ comes from list position, so three entries become 1,
        /// 2 and 3, whatever order they had before.
        /// </summary>
        private static bool gravaMDFeMunCarrega(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlMundCarrega = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                // The delete runs even when the list is empty, so sending an empty list clears the
                // loading municipalities.
                dbCommandDMS.CommandText = "DELETE FROM MDFEMUNCARREGA WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravamuniciocar.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravamuniciocar.Count; i++)
                    {
                        string cmuncarrega = GravaMdfe.gravamuniciocar[i].MunicipioCod;
                        string xmuncarrega = GravaMdfe.gravamuniciocar[i].MunicipioDes;

                        dbCommandDMS.Parameters.Clear();
                        // The code goes through retSQLNumero and the description through
                        // retSQLString, both as text; only the id is a bound parameter in this
                        // INSERT.
                        SqlMundCarrega = "INSERT INTO MDFEMUNCARREGA  (IDMDFE,  SEQ,  CMUNCARREGA,  XMUNCARREGA)  VALUES  ( "
                           + retSQLParametro(idmdfe) + ", " + (i + 1) + ", " + Funcoes.retSQLNumero(cmuncarrega) + ", " + Funcoes.retSQLString(xmuncarrega) + ")";

                        dbCommandDMS.CommandText = SqlMundCarrega;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMDFeMunCarrega(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlMundCarrega);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the route states in MDFEPERCURSO. SEQ is the list position plus one, so the
        /// stored order follows the order of gravaufperc.
        /// </summary>
        private static bool gravaMDFePercurso(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlPercurso = "", SqlDb = "INSERT INTO MDFEPERCURSO  (IDMDFE,   SEQ,   UFPER)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEPERCURSO WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaufperc.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravaufperc.Count; i++)
                    {
                        dbCommandDMS.Parameters.Clear();
                        // The UF is passed to retSQLParametro as it came in, so it must be a
                        // quoted literal (or a number, or empty for NULL); anything else throws
                        // ArgumentException and fails the step.
                        SqlPercurso = SqlDb + retSQLParametro(idmdfe) + ", " + (i + 1) + ", " + retSQLParametro(GravaMdfe.gravaufperc[i].UF) + ")";
                        dbCommandDMS.CommandText = SqlPercurso;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMDFePercurso(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlPercurso);
                return false;
            }

        }

        /// <summary>
        /// Rewrites the unloading municipalities. Unlike the loading table, no SEQ column is
        /// written, and every value is bound through retSQLParametro.
        /// </summary>
        private static bool gravaMDFeMunDescarga(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlMunDescarga = "", SqlDb = "INSERT INTO MDFEMUNDESCARGA  (IDMDFE,   CMUNDESCARGA,   XMUNDESCARGA)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEMUNDESCARGA WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravamuniciodes.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravamuniciodes.Count; i++)
                    {
                        string cmundescarga = GravaMdfe.gravamuniciodes[i].MunicipioCod;
                        string xmundescarga = GravaMdfe.gravamuniciodes[i].MunicipioDes;

                        dbCommandDMS.Parameters.Clear();
                        // Because the description is bound through retSQLParametro, it must arrive
                        // as a quoted literal; unquoted text that is not numeric makes
                        // retSQLParametro throw and the step fail.
                        SqlMunDescarga = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(cmundescarga) + ", " + retSQLParametro(xmundescarga) + ")";

                        dbCommandDMS.CommandText = SqlMunDescarga;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMDFeMunDescarga(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlMunDescarga);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the MDFECONDUTOR links for the document, and for each driver also refreshes
        /// that CPF's entry in MDFECONDUTORCAD through gravaMdfeCondutorCad.
        /// </summary>
        private static bool gravaCondutor(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlCondutor = "", SqlDb = "INSERT INTO MDFECONDUTOR  (IDMDFE,   CPF)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFECONDUTOR WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacondutor.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravacondutor.Count; i++)
                    {
                        string cpf = GravaMdfe.gravacondutor[i].Cpf;
                        string nomeMotorista = GravaMdfe.gravacondutor[i].Nome;

                        dbCommandDMS.Parameters.Clear();
                        // Only the CPF is stored in the link table; the driver's name goes only to
                        // the registry table in the next call.
                        SqlCondutor = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(cpf) + ")";
                        dbCommandDMS.CommandText = SqlCondutor;
                        dbCommandDMS.ExecuteNonQuery();

                        // Failures inside gravaMdfeCondutorCad do not stop this loop or change the
                        // true returned here. They only set MsgErro, and the non-empty message
                        // later makes GravaDadosMdfes roll back.
                        gravaMdfeCondutorCad(cpf, nomeMotorista, ref MsgErro);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaCondutor(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlCondutor);
                return false;
            }

        }

        /// <summary>
        /// Replaces the MDFECONDUTORCAD row for a CPF: it deletes by CPF, then inserts CPF and
        /// name. The table is keyed by CPF rather than by document, so this also changes data that
        /// other documents share.
        /// </summary>
        private static void gravaMdfeCondutorCad(string cpf, string nome, ref string MsgErro)
        {
            // The delete has its own try, so the insert below is still attempted when the delete
            // fails; the MsgErro set here is overwritten if the insert fails too.
            dbCommandDMS.Parameters.Clear();
            string SqlCondCad = "DELETE FROM MDFECONDUTORCAD WHERE CPF = " + retSQLParametro(cpf);
            dbCommandDMS.CommandText = SqlCondCad;
            try
            {
                dbCommandDMS.ExecuteNonQuery();
            }
            catch (Exception ex) 
            {
                MsgErro = "ERRO gravaMdfeCondutorCad(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlCondCad);    
            }

            // Cleared again so the insert's CPF and name become p0 and p1; the DELETE's p0 must
            // not stay in front of them.
            dbCommandDMS.Parameters.Clear();
            SqlCondCad = "INSERT INTO MDFECONDUTORCAD ( CPF, XNOME ) VALUES ( " + retSQLParametro(cpf) + ", " + retSQLParametro(nome) + " )";
            dbCommandDMS.CommandText = SqlCondCad;
            try
            {
                dbCommandDMS.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeCondutorCad(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlCondCad);    
            }

        }

        /// <summary>
        /// Rewrites the CIOT rows. seq_ciot starts from the value ControleBanco.BuscaSeq returns
        /// for this id and table, then goes up by one per entry.
        /// </summary>
        private static bool gravaCIOT(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlCIOT = "", SqlDb = "INSERT INTO MDFECIOT  (IDMDFE,   seq_ciot,   ciot,   cpf_cnpj)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFECIOT WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaciots.Count > 0)
                {
                    // Called after the delete and inside transacao, and only when there is at
                    // least one entry, so an empty list makes no sequence lookup.
                    int sequencia = ControleBanco.BuscaSeq(idmdfe.ToString(), "MDFECIOT", transacao);
                    for (int i = 0; i < GravaMdfe.gravaciots.Count; i++)
                    {
                       
                        // Incremented before use: if BuscaSeq returns 0, two CIOTs get seq_ciot 1
                        // and 2.
                        sequencia = sequencia + 1;

                        string ciot = GravaMdfe.gravaciots[i].CIOT;
                        string cpf_cnpj = GravaMdfe.gravaciots[i].CPF_CNPJ;

                        dbCommandDMS.Parameters.Clear();
                        SqlCIOT = SqlDb + retSQLParametro(idmdfe) + ", " + sequencia + ", " + retSQLParametro(ciot) + ", " + retSQLParametro(cpf_cnpj) + ")";

                        dbCommandDMS.CommandText = SqlCIOT;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaCIOT(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlCIOT);
                return false;
            }

        }

        /// <summary>
        /// Rewrites the contractors in MDFEContratante with the same delete-then-numbered-insert
        /// pattern used for CIOT, numbering seq_contratante from BuscaSeq plus one.
        /// </summary>
        private static bool gravaContratante(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string qSqlContratante = "", qSqlDb = "INSERT INTO MDFEContratante  (IDMDFE,   seq_contratante,   cpf_cnpj)  VALUES  ( ";
            try
            {
                int nsequencia = 0;
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEContratante WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacontratantes.Count > 0)
                {
                    // Only the CPF/CNPJ column is bound from the input; the sequence number goes
                    // into the SQL text as an integer.
                    nsequencia = ControleBanco.BuscaSeq(idmdfe, "MDFEContratante", transacao);
                    for (int i = 0; i < GravaMdfe.gravacontratantes.Count; i++)
                    {

                        nsequencia = nsequencia + 1;

                        string CpfCnpj = GravaMdfe.gravacontratantes[i].CPF_CNPJ;

                        dbCommandDMS.Parameters.Clear();
                        qSqlContratante = qSqlDb + retSQLParametro(idmdfe) + ", " + nsequencia + ", " + retSQLParametro(CpfCnpj) + ")";

                        dbCommandDMS.CommandText = qSqlContratante;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaContratante(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + qSqlContratante);
                return false;
            }

        }

        /// <summary>
        /// Replaces the complementary-information row, storing the text as binary. The outer
        /// try/finally exists only so that every exit, including the return inside the inner try,
        /// leaves the shared command without parameters.
        /// </summary>
        private static bool gravaInfCPL(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {
            try
            {
                string SQLInfCPL = "", SqlDb = "INSERT INTO MDFEINFCPL  (IDMDFE,   MDFEINFCPL)  VALUES  ( ";
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;                
                {
                    try
                    {
                        dbCommandDMS.Parameters.Clear();
                        dbCommandDMS.CommandText = "DELETE FROM MDFEINFCPL WHERE IDMDFE = " + retSQLParametro(idmdfe);
                        dbCommandDMS.ExecuteNonQuery();

                        if (GravaMdfe.gravainfcpl != null)
                        {
                            // Nothing is inserted when the text is blank or is just "''", the
                            // empty quoted literal, so the delete alone leaves the document
                            // without a row. InfoCPL is trimmed directly and must not be null when
                            // gravainfcpl is present.
                            if (!GravaMdfe.gravainfcpl.InfoCPL.Trim().Equals("") && !GravaMdfe.gravainfcpl.InfoCPL.Trim().Equals("''"))
                            {
                                String infcpl = GravaMdfe.gravainfcpl.InfoCPL;
                                dbCommandDMS.Parameters.Clear();

                                // With TipoBD 3 the statement uses ":"-prefixed names and the
                                // value is cast to an OracleClient parameter so it can be marked
                                // as a Blob; the parameters are named rather than taken from
                                // retSQLParametro.
                                if (ControleBanco.dadosBD.TipoBD == 3)
                                {
                                    SQLInfCPL = SqlDb + ":pIDMDFE, :pMDFEINFCPL)";

                                    dbCommandDMS.CommandText = SQLInfCPL;
                                    DbParameter par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pIDMDFE";
                                    par.Value = idmdfe;
                                    dbCommandDMS.Parameters.Add(par);
                                    par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pMDFEINFCPL";
                                    // The text is turned into bytes by Funcoes.ToByteArray for
                                    // this branch, while the TipoBD 4 branch uses
                                    // Funcoes.ToByteVarBinary.
                                    byte[] vale = Funcoes.ToByteArray(infcpl);
                                    par.Value = vale;
                                    dbCommandDMS.Parameters.Add(par);
                                    ((System.Data.OracleClient.OracleParameter)dbCommandDMS.Parameters[1]).OracleType = System.Data.OracleClient.OracleType.Blob;
                                }
                                else if (ControleBanco.dadosBD.TipoBD == 4)
                                {
                                    // With TipoBD 4 the statement uses "@" names, and the value is
                                    // cast to a SqlClient parameter to set SqlDbType.Binary. In
                                    // both typed branches the id is bound as the raw idMDFe
                                    // string.
                                    SQLInfCPL = SqlDb + "@pIDMDFE, @pMDFEINFCPL)";

                                    dbCommandDMS.CommandText = SQLInfCPL;
                                    DbParameter par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pIDMDFE";
                                    par.Value = idmdfe;
                                    dbCommandDMS.Parameters.Add(par);
                                    par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pMDFEINFCPL";
                                    byte[] vale = Funcoes.ToByteVarBinary(infcpl);
                                    par.Value = vale;
                                    dbCommandDMS.Parameters.Add(par);
                                    ((System.Data.SqlClient.SqlParameter)dbCommandDMS.Parameters[1]).SqlDbType = SqlDbType.Binary;
                                }
                                else
                                {
                                    // Other database types go through retSQLParametro, which puts
                                    // the id at Parameters[0] and the text at Parameters[1]. The
                                    // text is only converted to bytes when retSQLParametro bound
                                    // it as a string; a numeric value stays a decimal.
                                    SQLInfCPL = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(infcpl) + " )";
                                    dbCommandDMS.CommandText = SQLInfCPL;
                                    // a binary BLOB, which the provider fills from bytes: UTF-8, as the literal was stored
                                    if (dbCommandDMS.Parameters[1].Value is string)
                                        dbCommandDMS.Parameters[1].Value = Funcoes.ToByteVarBinary((string)dbCommandDMS.Parameters[1].Value);
                                }
                                dbCommandDMS.ExecuteNonQuery();
                            }
                        }
                        return true;

                    }
                    catch (Exception ex)
                    {
                        MsgErro = "ERRO gravaInfCPL(): " + ex.ToString();
                        Log.GravaLog(MsgErro);
                        Log.GravaLog("SQL:" + SQLInfCPL);
                        return false;
                    }
                }
            }
            finally 
            {
                // Clears the byte-array parameters on every exit, including the early return
                // inside the inner try, so the next writer starts with an empty collection.
                dbCommandDMS.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same structure as gravaInfCPL, for the fiscal additional-information row in
        /// MDFEINFADFISCO: delete, then insert the text as binary according to TipoBD, then clear
        /// parameters in the finally.
        /// </summary>
        private static bool gravaInfAdFisco(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {
            try
            {
                string SQLInfAdFisco = "", SqlDb = "INSERT INTO MDFEINFADFISCO  (IDMDFE,   MDFEINFADFISCO)  VALUES  ( ";
                // Here the id is trimmed before use, so surrounding spaces never reach either the
                // DELETE or the typed-branch parameters.
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe.Trim();
                
                {
                    try
                    {
                        dbCommandDMS.Parameters.Clear();
                        dbCommandDMS.CommandText = "DELETE FROM MDFEINFADFISCO WHERE IDMDFE = " + retSQLParametro(idmdfe);
                        dbCommandDMS.ExecuteNonQuery();
                        if (GravaMdfe.gravainfadfisco != null)
                        {
                            // Blank text or "''" skips the insert after the delete; InfoAdicionais
                            // must not be null when gravainfadfisco is present, since Trim is
                            // called on it directly.
                            if (!GravaMdfe.gravainfadfisco.InfoAdicionais.Trim().Equals("") && !GravaMdfe.gravainfadfisco.InfoAdicionais.Trim().Equals("''"))
                            {
                                String infadfisco = GravaMdfe.gravainfadfisco.InfoAdicionais;
                                dbCommandDMS.Parameters.Clear();

                                // The TipoBD 3 and TipoBD 4 branches cast Parameters[1] to a
                                // provider-specific type, so they assume the command really comes
                                // from that provider; the cast throws otherwise, and the catch
                                // turns that into a failed step.
                                if (ControleBanco.dadosBD.TipoBD == 3)
                                {
                                    SQLInfAdFisco = SqlDb + ":pIDMDFE, :pMDFEINFADFISCO)";

                                    dbCommandDMS.CommandText = SQLInfAdFisco;
                                    DbParameter par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pIDMDFE";
                                    par.Value = idmdfe;
                                    dbCommandDMS.Parameters.Add(par);
                                    par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pMDFEINFADFISCO";
                                    byte[] vale = Funcoes.ToByteArray(infadfisco);
                                    par.Value = vale;
                                    dbCommandDMS.Parameters.Add(par);
                                    ((System.Data.OracleClient.OracleParameter)dbCommandDMS.Parameters[1]).OracleType = System.Data.OracleClient.OracleType.Blob;
                                }
                                else if (ControleBanco.dadosBD.TipoBD == 4)
                                {
                                    SQLInfAdFisco = SqlDb + "@pIDMDFE, @pMDFEINFADFISCO)";

                                    dbCommandDMS.CommandText = SQLInfAdFisco;
                                    DbParameter par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pIDMDFE";
                                    par.Value = idmdfe;
                                    dbCommandDMS.Parameters.Add(par);
                                    par = dbCommandDMS.CreateParameter();
                                    par.ParameterName = "pMDFEINFADFISCO";
                                    byte[] vale = Funcoes.ToByteVarBinary(infadfisco);
                                    par.Value = vale;
                                    dbCommandDMS.Parameters.Add(par);
                                    ((System.Data.SqlClient.SqlParameter)dbCommandDMS.Parameters[1]).SqlDbType = SqlDbType.Binary;
                                }
                                else
                                {
                                    SQLInfAdFisco = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(infadfisco) + " )";
                                    dbCommandDMS.CommandText = SQLInfAdFisco;
                                    // a binary BLOB, which the provider fills from bytes: UTF-8, as the literal was stored
                                    if (dbCommandDMS.Parameters[1].Value is string)
                                        dbCommandDMS.Parameters[1].Value = Funcoes.ToByteVarBinary((string)dbCommandDMS.Parameters[1].Value);
                                }
                                dbCommandDMS.ExecuteNonQuery();
                            }
                        }
                        return true;

                    }
                    catch (Exception ex)
                    {
                        MsgErro = "ERRO gravaInfAdFisco(): " + ex.ToString();
                        Log.GravaLog(MsgErro);
                        Log.GravaLog("SQL:" + SQLInfAdFisco);
                        return false;
                    }
                }
            }
            finally 
            {
                // As in gravaInfCPL, this clear runs after the inner try returns or fails, keeping
                // byte-array parameters from leaking into the following writer.
                dbCommandDMS.Parameters.Clear();
            }
        }

        /// <summary>
        /// Rewrites the document seals in mdfelacre, one row per entry, with no sequence column.
        /// </summary>
        private static bool gravaMdfeLacre(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {

            string SqlLacre = "", SqlDb = "INSERT INTO mdfelacre  (IDMDFE,   nlacre)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM mdfelacre WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravalacres.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravalacres.Count; i++)
                    {
                        string cLacre = GravaMdfe.gravalacres[i].nLacre;
                        dbCommandDMS.Parameters.Clear();
                        // The seal number is bound through retSQLParametro, so it must be numeric,
                        // empty, or a quoted literal.
                        SqlLacre = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(cLacre) + " )";  
                        dbCommandDMS.CommandText = SqlLacre;                            
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeLacre(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlLacre);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the list of CPF/CNPJ values in MDFEAUTXML for the document, one row per
        /// gravaautxml entry, each bound through retSQLParametro.
        /// </summary>
        private static bool gravaMdfeAutXML(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlAutXml = "", SqlDb = "INSERT INTO MDFEAUTXML  (IDMDFE,   CPF_CNPJ)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEAUTXML WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaautxml.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravaautxml.Count; i++)
                    {
                        string cpf_cnpj = GravaMdfe.gravaautxml[i].Cpf_Cnpj;

                        dbCommandDMS.Parameters.Clear();
                        SqlAutXml = SqlDb + retSQLParametro(idmdfe) + ", " + retSQLParametro(cpf_cnpj) + " )";
                        dbCommandDMS.CommandText = SqlAutXml;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeAutXML(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlAutXml);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the linked NFe rows and, for each one, its transport units, cargo units and
        /// their seals. All five tables are cleared up front because the nested helpers only
        /// insert.
        /// </summary>
        private static bool gravaMdfeNFe(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlNFE = "";

            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                SqlNFE = "DELETE FROM MDFENFE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.CommandText = SqlNFE;
                dbCommandDMS.ExecuteNonQuery();
                // The child tables are cleared here, not in their own helpers, because those
                // helpers run once per NFe and would otherwise delete rows written for earlier
                // NFes in the same run.
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEUNIDTRANSPNFE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEUNIDCARGANFE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFELACUNIDTRANSP WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFELACUNIDCARGANFE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravanfe.Count > 0)
                {
                    // SEQ_NFE starts from BuscaSeq and goes up by one per NFe. The same number is
                    // passed to gravaMdfeUnidTransp, so the units for an NFe are matched on this
                    // computed value, not on the NFe's position in the input.
                    int nSequencia = ControleBanco.BuscaSeq(idmdfe, "MDFENFE", transacao);

                    for (int i = 0; i < GravaMdfe.gravanfe.Count; i++)
                    {
                        // The municipality code and the reentrega flag are converted with
                        // Convert.ToInt32 and written as plain numbers; a value that does not
                        // convert throws and fails the whole step.
                        Int32 cmundesc = Convert.ToInt32(GravaMdfe.gravanfe[i].cMunDescarga);
                        string chnfe = GravaMdfe.gravanfe[i].ChaveAcesso.Trim();
                        string demissao = Funcoes.retSQLString(GravaMdfe.gravanfe[i].Emissao.Trim());
                        string cpfemit = GravaMdfe.gravanfe[i].Destinatario.Trim();
                        string valor = GravaMdfe.gravanfe[i].valor.ToString();
                        int indreentrega = Convert.ToInt32(GravaMdfe.gravanfe[i].indreentrega);
                        nSequencia += 1;
                        dbCommandDMS.Parameters.Clear();
                        SqlNFE = "INSERT INTO MDFENFE (IDMDFE, CMUNDESCARGA, CHNFE, INDREENTREGA, ";
                        // DEMISSAO is added to the columns and values only when Emissao is not
                        // blank; demissao is formatted beforehand, but only used in that case.
                        if (!GravaMdfe.gravanfe[i].Emissao.Trim().Equals("")) SqlNFE += " DEMISSAO, ";
                        SqlNFE = SqlNFE + " CPF_CNPJ_DEST,  VALOR, SEQ_NFE, MOD_NFE)  VALUES (" + retSQLParametro(idmdfe) + ", " +
                            cmundesc + ", " + Funcoes.retSQLString(chnfe) + ", " + indreentrega + ", ";

                        if (!GravaMdfe.gravanfe[i].Emissao.Trim().Equals("")) SqlNFE = SqlNFE + demissao + ", ";

                        SqlNFE = SqlNFE + Funcoes.retSQLString(cpfemit) + ", " + Funcoes.retSQLDecimal(valor) + ", " + nSequencia + ", 55)";
                        
                        dbCommandDMS.CommandText = SqlNFE;
                        dbCommandDMS.ExecuteNonQuery();
                        // Errors while writing units only set MsgErro and do not stop the loop, so
                        // later NFes are still written before GravaDadosMdfes rolls back on the
                        // non-empty message.
                        gravaMdfeUnidTransp(nSequencia, ref MsgErro, GravaMdfe);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeNFe(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlNFE);
                return false;
            }
        }

        /// <summary>
        /// Inserts the transport units whose seq_nfe equals piNfeSeq, numbering them from 1 within
        /// that NFe. For each unit it then writes its seals and cargo units.
        /// </summary>
        private static void gravaMdfeUnidTransp(int piNfeSeq, ref string MsgErro, TcGravaMdfe GravaMdfe)
        {
            string SqlDb = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;

                if (GravaMdfe.gravauntrans.Count > 0)
                {
                    // Local to one call, so numbering restarts at 1 for each NFe: with units for
                    // NFe 1 and NFe 2, each NFe's first unit is stored as 1.
                    int nSeq_UnidTransp = 0;
                    for (int i=0;i < GravaMdfe.gravauntrans.Count;i++)
                    {
                        // The input's seq_nfe must equal the SEQ_NFE computed in gravaMdfeNFe. If
                        // BuscaSeq returns 0, the second NFe is 2, and only units whose seq_nfe is
                        // 2 are attached to it.
                        if (Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_nfe) == piNfeSeq) //Apos inserir transportes da nfe inserir cargas da mesma nfe
                        {
                            Int32 ntipounidtransp = Convert.ToInt32(GravaMdfe.gravauntrans[i].tpunidtransp);
                            string idunidtransp = GravaMdfe.gravauntrans[i].idunidtransp.Trim();
                            string qtdrat = Funcoes.retSQLDecimal(GravaMdfe.gravauntrans[i].qtdrat);
                            // The stored seq_unidtranspnfe is this counter, not the input's own
                            // seq_unidtranspnfe. Input units 5 and 9 of one NFe become 1 and 2.
                            nSeq_UnidTransp = nSeq_UnidTransp + 1;
                            dbCommandDMS.Parameters.Clear();
                            SqlDb = "INSERT INTO MDFEUNIDTRANSPNFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  tpunidtransp,  idunidtransp";
                            if (!(Convert.ToString(GravaMdfe.gravauntrans[i].qtdrat)).Trim().Equals("")) SqlDb += ",  qtdrat";
                            SqlDb = SqlDb + ")  VALUES (" + retSQLParametro(idmdfe) + ", " + piNfeSeq + ", " + nSeq_UnidTransp
                                + ", " + ntipounidtransp + ", "
                                + Funcoes.retSQLString(idunidtransp);
                            // qtdrat is formatted by retSQLDecimal, and any comma is then replaced
                            // with a dot so the number goes into the SQL text with a dot
                            // separator. The column and the value are added under the same blank
                            // test.
                            if (!(Convert.ToString(GravaMdfe.gravauntrans[i].qtdrat)).Trim().Equals("")) SqlDb = SqlDb + ", " + qtdrat.ToString().Replace(",", ".");
                            SqlDb = SqlDb+")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                            //insere os lacres da unidade de transporte
                            gravaMdfeLacUnidTransp(piNfeSeq, Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_unidtranspnfe), nSeq_UnidTransp, ref MsgErro, GravaMdfe);
                            // Both helpers receive the input sequence of the unit, used to find
                            // its children, and the renumbered one, used when storing them; a seal
                            // that pointed at input unit 9 is stored under unit 2 in the example
                            // above.
                            gravaMdfeUnidCarga(piNfeSeq, Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_unidtranspnfe), nSeq_UnidTransp, ref MsgErro, GravaMdfe);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeUnidTransp(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlDb);
            }
        }

        /// <summary>
        /// Inserts the seals of one transport unit, matching entries on the NFe sequence and the
        /// unit's input sequence, and storing them under the renumbered unit. seq_lacunidtransp
        /// counts from 1 within that unit.
        /// </summary>
        private static void gravaMdfeLacUnidTransp(int piNfeSeq, int piSeqTranspAnt, int piSeqTranspAtu, ref string MsgErro, TcGravaMdfe GravaMdfe)
        {
            
            if (GravaMdfe.gravalacrestrans.Count > 0)
            {
                string SqlDb = "";
                try
                {
                    int nSeqLac = 0;
                    string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                    for (int i = 0; i < GravaMdfe.gravalacrestrans.Count; i++)
                    {
                        // Both the NFe sequence and the input unit sequence must match, so the
                        // same unit number under a different NFe is not picked up.
                        if (GravaMdfe.gravalacrestrans[i].seq_nfe == piNfeSeq && GravaMdfe.gravalacrestrans[i].seq_unidtransp == piSeqTranspAnt)
                        {
                            string cLacre = GravaMdfe.gravalacrestrans[i].nlacre.Trim();
                            nSeqLac = nSeqLac + 1;
                            dbCommandDMS.Parameters.Clear();
                            SqlDb = "INSERT INTO MDFELACUNIDTRANSP (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_lacunidtransp,  nlacre) "
                                 + " VALUES ("
                                 + retSQLParametro(idmdfe) + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + nSeqLac
                                 + ", " + retSQLParametro(cLacre) + ")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgErro = "ERRO gravaMdfeLacUnidTransp(): " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("SQL:" + SqlDb);
                }
            }
        }

        /// <summary>
        /// Inserts the cargo units of one transport unit, matched on seq_nfe and the unit's input
        /// sequence. seq_unidcarganfe is renumbered from 1 within that transport unit, and each
        /// cargo unit's seals are written right after it.
        /// </summary>
        private static void gravaMdfeUnidCarga(int piNfeSeq, int piSeqTranspAnt, int piSeqTranspAtu, ref string MsgErro, TcGravaMdfe GravaMdfe)
        {
            if (GravaMdfe.gravaunicarga.Count > 0)
            {
                string SqlDb = "";
                try
                {
                    int nSeq_UnidCarga = 0;
                    string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                    
                    for (int i = 0; i < GravaMdfe.gravaunicarga.Count; i++)
                    {
                        
                        // Matching uses piSeqTranspAnt, the input sequence, while the stored
                        // seq_unidtranspnfe is piSeqTranspAtu, so a cargo unit follows its
                        // transport unit's new number.
                        if (GravaMdfe.gravaunicarga[i].seq_nfe == piNfeSeq && GravaMdfe.gravaunicarga[i].seq_unidtransp == piSeqTranspAnt)
                        {
                            nSeq_UnidCarga = nSeq_UnidCarga + 1;
                            Int32 ntipounidcarga = GravaMdfe.gravaunicarga[i].tpUnidCarga;
                            string idunidcarga = GravaMdfe.gravaunicarga[i].idUnidCarga.Trim();
                            string qtdrat = Funcoes.retSQLDecimal(GravaMdfe.gravaunicarga[i].qtdRat.ToString());
                            dbCommandDMS.Parameters.Clear();
                            SqlDb = "INSERT INTO MDFEUNIDCARGANFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_unidcarganfe,  tpunidcarga,  idunidcarga";
                            if (!(Convert.ToString(GravaMdfe.gravaunicarga[i].qtdRat)).Trim().Equals("")) SqlDb += ",  qtdrat";
                            SqlDb = SqlDb + ")  VALUES (" + retSQLParametro(idmdfe) + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + nSeq_UnidCarga
                                + ", " + ntipounidcarga + ", " + Funcoes.retSQLString(idunidcarga);
                            if (!(Convert.ToString(GravaMdfe.gravaunicarga[i].qtdRat)).Trim().Equals(""))
                                SqlDb = SqlDb + ", " + qtdrat.ToString().Replace(",", ".");
                            SqlDb = SqlDb + ")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                            // The cargo unit's input seq_unidcarga is used to find its seals, and
                            // nSeq_UnidCarga is the number they are stored under.
                            gravaMdfeLacUnidCarga(piNfeSeq, piSeqTranspAnt, piSeqTranspAtu, Convert.ToInt32(GravaMdfe.gravaunicarga[i].seq_unidcarga), nSeq_UnidCarga, ref MsgErro, GravaMdfe);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgErro = "ERRO gravaMdfeUnidCarga(): " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("SQL:" + SqlDb);
                }
            }
        }

        /// <summary>
        /// Inserts the seals of one cargo unit from gravaunilaccarga. Entries must match the NFe
        /// sequence, the input transport sequence and the input cargo sequence, and they are stored
        /// under the renumbered transport and cargo sequences.
        /// </summary>
        private static void gravaMdfeLacUnidCarga(int piNfeSeq, int piSeqTranspAnt, int piSeqTranspAtu, int piSeqCargaAnt, int piSeqCargaAtu, ref string MsgErro, TcGravaMdfe GravaMdfe)
        {

            if (GravaMdfe.gravaunicarga.Count > 0)
            {
                string SqlDb = "";
                try
                {
                    int nSeq_UnidCarga_Lac = 0;
                    string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                    for (int i = 0; i < GravaMdfe.gravaunilaccarga.Count; i++)
                    {
                        // All three keys must match; a seal whose seq_UnidCarga exists under
                        // another transport unit or NFe is not attached here.
                        if (GravaMdfe.gravaunilaccarga[i].seq_nfe == piNfeSeq && GravaMdfe.gravaunilaccarga[i].seq_unidtransp == piSeqTranspAnt 
                            && GravaMdfe.gravaunilaccarga[i].seq_UnidCarga == piSeqCargaAnt)
                        {
                            nSeq_UnidCarga_Lac = nSeq_UnidCarga_Lac + 1;
                            string nLacre = GravaMdfe.gravaunilaccarga[i].nlacre.Trim();
                            dbCommandDMS.Parameters.Clear();
                            // seq_lacunidcarganfe restarts at 1 for each cargo unit, and the seal
                            // number is formatted into the text by retSQLString.
                            SqlDb = "INSERT INTO MDFELACUNIDCARGANFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_unidcarganfe,  seq_lacunidcarganfe,  nlacre)  VALUES ("
                                + retSQLParametro(idmdfe) + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + piSeqCargaAtu + ", " 
                                + nSeq_UnidCarga_Lac + ", " + Funcoes.retSQLString(nLacre) + ")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgErro = "ERRO gravaMdfeLacUnidCarga(): " + ex.ToString();
                    Log.GravaLog(MsgErro);
                    Log.GravaLog("SQL:" + SqlDb);
                }
            }
        }

        /// <summary>
        /// Rewrites the trailer vehicles in MDFEVEICREBOQUE, numbering seq_veicreboque from
        /// BuscaSeq plus one. Optional columns are added only for values that are present.
        /// </summary>
        private static bool gravaMdfeReboque(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlReboque = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEVEICREBOQUE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravareboque.Count > 0)
                {
                    int nSequencia = ControleBanco.BuscaSeq(idmdfe, "MDFEVEICREBOQUE", transacao);

                    for (int i = 0; i < GravaMdfe.gravareboque.Count; i++)
                    {
                        nSequencia = nSequencia + 1;

                        string cInt = GravaMdfe.gravareboque[i].codintveic.Trim(); 
                        string Placa = GravaMdfe.gravareboque[i].placa.Trim();
                        string RENAVAM = GravaMdfe.gravareboque[i].renavam.Trim(); 
                        Int32? tara = GravaMdfe.gravareboque[i].tara;
                        Int32? capKg = GravaMdfe.gravareboque[i].capkg;
                        Int32? capM3 = GravaMdfe.gravareboque[i].capm3; 
                        
                        // Mask characters are removed from the owner's CPF/CNPJ before the
                        // emptiness test, so an input made only of mask characters ends up empty.
                        string cpf_cnpj = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravareboque[i].cpf_cnpj.Trim());
                        string nomeProp = GravaMdfe.gravareboque[i].nomeProp.Trim(); 
                        string ie = GravaMdfe.gravareboque[i].inscEst.Trim(); 
                        Int32 rntrc = Convert.ToInt32(GravaMdfe.gravareboque[i].rntrc);
                        string UfProp = GravaMdfe.gravareboque[i].uf.Trim();
                        Int32 tipoProp = Convert.ToInt32(GravaMdfe.gravareboque[i].tpprop);

                        Int32 tipoCarr = Convert.ToInt32(GravaMdfe.gravareboque[i].tpcar);
                        string UfVeic = GravaMdfe.gravareboque[i].ufveic.Trim();                        

                        dbCommandDMS.Parameters.Clear();
                        // The fixed columns are listed first; each optional group below is added
                        // to the column list and, later, to the value list under the same test and
                        // in the same order, and both must change together.
                        SqlReboque = "INSERT INTO MDFEVEICREBOQUE  (idmdfe,   seq_veicreboque,   placa,   tara,   capkg,   tpcar,   ufveic ";

                        if (!cInt.Trim().Equals("")) SqlReboque += ", cint";
                        if (!RENAVAM.Trim().Equals("")) SqlReboque += ", renavam";
                        if (capM3 != null) SqlReboque += ", capm3";
                        // The six owner columns go in as one group, only when cpf_cnpj is not
                        // empty. The name, IE, RNTRC, UF and owner type are then written together
                        // or not at all.
                        if (!cpf_cnpj.Trim().Equals("")) SqlReboque += ", cpf_cnpj, xnome, ie, rntrc, uf, tpprop";
                        SqlReboque += ")  VALUES  ( " + retSQLParametro(idmdfe) + ", " + nSequencia + ", " + Funcoes.retSQLString(Placa) + ", " + tara + ", " + capKg +
                            ", " + tipoCarr + ", " + Funcoes.retSQLString(UfVeic);
                        if (!cInt.Trim().Equals("")) SqlReboque = SqlReboque + ", " + Funcoes.retSQLString(cInt);
                        if (!RENAVAM.Trim().Equals("")) SqlReboque = SqlReboque + ", " + Funcoes.retSQLString(RENAVAM);
                        if (capM3 != null) SqlReboque = SqlReboque + ", " + capM3;
                        if (!cpf_cnpj.Trim().Equals(""))
                        {
                            SqlReboque = SqlReboque + ", " + Funcoes.retSQLString(cpf_cnpj) +
                                ", " + Funcoes.retSQLString(nomeProp) + ", " + Funcoes.retSQLString(ie) +
                                ", " + rntrc + ", " + Funcoes.retSQLString(UfProp) + ", " + tipoProp;
                        }
                        SqlReboque += ")";
                        dbCommandDMS.CommandText = SqlReboque;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeReboque(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlReboque);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the toll vouchers in mdfeValePed. The sequence taken from BuscaSeq for
        /// "MDFEVALEPED" goes into the seq_nfe column.
        /// </summary>
        private static bool gravaMdfeValePed(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlValePedagio = "", SqlDb = "INSERT INTO mdfeValePed  (idmdfe,   seq_nfe,   cnpjforn,   cpf_cnpjpg,   ncompra,   vvaleped)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM mdfeValePed WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravavalepedagio.Count > 0)
                {
                    // Counting starts from BuscaSeq and goes up by one before each row, as in the
                    // other numbered tables.
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "MDFEVALEPED", transacao);
                    for (int i = 0; i < GravaMdfe.gravavalepedagio.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        string cnpfoForn = GravaMdfe.gravavalepedagio[i].cnpjforn.Trim();
                        string cpfcnpjTran = GravaMdfe.gravavalepedagio[i].cpf_cnpjpg.Trim();
                        string nCompra = GravaMdfe.gravavalepedagio[i].ncompra.Trim();
                        string valorVale = GravaMdfe.gravavalepedagio[i].vvaleped.ToString();

                        dbCommandDMS.Parameters.Clear();
                        // ncompra is bound through retSQLParametro and therefore must be numeric
                        // or quoted; the other text fields go in through retSQLString.
                        SqlValePedagio = SqlDb + retSQLParametro(idmdfe) + ", " + nsequencia + ", " + Funcoes.retSQLString(cnpfoForn) + ", " + Funcoes.retSQLString(cpfcnpjTran) + ", " +
                            retSQLParametro(nCompra) + ", " + Funcoes.retSQLDecimal(valorVale) + ")";

                        dbCommandDMS.CommandText = SqlValePedagio;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeValePed(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlValePedagio);
                return false;
            }
        }

        /// <summary>
        /// Rewrites cargo insurance rows and their endorsements. Both tables are cleared first,
        /// because gravaMdfeAverbSeg only inserts and runs once per insurance row.
        /// </summary>
        private static bool gravaMdfeSeguroCarga(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlSeguroCarga = "", SqlDb = 
                "INSERT INTO mdfesegurocarga  (idmdfe,   seq_segurocarga,   respseg,   cpf_cnpj,   xseg,   cnpj_seg,   napol)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM mdfesegurocarga WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                // The endorsement table is cleared even when the insurance list is empty, so a
                // payload with no insurance removes earlier endorsements too.
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM mdfeaverbseg WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaseguracarga.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "mdfesegurocarga", transacao);
                    for (int i = 0; i < GravaMdfe.gravaseguracarga.Count; i++)
                    {
                        nsequencia = nsequencia + 1;
                        
                        Int32 respSeg = Convert.ToInt32(GravaMdfe.gravaseguracarga[i].respseg);
                        string cpfcnpjResp = GravaMdfe.gravaseguracarga[i].cpf_cnpj_resp.Trim();
                        string xsg = GravaMdfe.gravaseguracarga[i].xseg.Trim();
                        string cnpjSeguradora = GravaMdfe.gravaseguracarga[i].cnpj_seguradora.Trim();
                        string nApolice = GravaMdfe.gravaseguracarga[i].nApol.Trim();

                        dbCommandDMS.Parameters.Clear();
                        SqlSeguroCarga = SqlDb + retSQLParametro(idmdfe) + ", " + nsequencia + ", " + respSeg + ", " + Funcoes.retSQLString(cpfcnpjResp) + ", " +
                             Funcoes.retSQLString(xsg) + ", " + Funcoes.retSQLString(cnpjSeguradora) +
                             ", " + Funcoes.retSQLString(nApolice) + ")";

                        dbCommandDMS.CommandText = SqlSeguroCarga;
                        dbCommandDMS.ExecuteNonQuery();
                        // The generated nsequencia is passed on, so endorsements are linked by the
                        // computed insurance sequence; their input seq_seguro must equal it.
                        gravaMdfeAverbSeg(nsequencia, GravaMdfe, ref MsgErro);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeSeguroCarga(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlSeguroCarga);
                return false;
            }
        }

        /// <summary>
        /// Inserts the endorsements whose seq_seguro equals the given insurance sequence, numbering
        /// SEQ_AVERBSEG from 1 for each insurance. Errors only set MsgErro.
        /// </summary>
        private static void gravaMdfeAverbSeg(int piSeq_Seguro, TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlDb = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;                

                int sequencia = 0;
                for (int i = 0; i < GravaMdfe.gravaaverbseguro.Count; i++)
                {
                    // Every endorsement is checked for every insurance row; an endorsement whose
                    // seq_seguro matches no generated sequence is never written.
                    if (GravaMdfe.gravaaverbseguro[i].seq_seguro == piSeq_Seguro)
                    {
                        string nAverb = GravaMdfe.gravaaverbseguro[i].nAverb.Trim();
                        sequencia = sequencia + 1;
                        dbCommandDMS.Parameters.Clear();
                        SqlDb = "INSERT INTO mdfeaverbseg (IDMDFE,  SEQ_SEGUROCARGA,  SEQ_AVERBSEG,  NAVER)  VALUES ("
                            + retSQLParametro(idmdfe) + ", " + piSeq_Seguro + ", " + sequencia + ", " + Funcoes.retSQLString(nAverb) + ")";

                        dbCommandDMS.CommandText = SqlDb;
                        dbCommandDMS.ExecuteNonQuery();
                    }


                }
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeAverbSeg(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlDb);

            }
        }

        /// <summary>
        /// Rewrites the freight payments in MDFEPAGFRETE, numbering seq_PagFrete from BuscaSeq plus
        /// one. Optional columns are added only for non-blank values.
        /// </summary>
        private static bool gravaMdfePagamentosFrete(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlPagFrete = "";
            // idMDFe is read outside the try, so a missing gravadadosmdfe surfaces as an exception
            // in gravaTabelas rather than in this method's catch.
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEPAGFRETE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravapagfrete.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "mdfepagfrete", transacao);
                    for (int i = 0; i < GravaMdfe.gravapagfrete.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        string cpfcnpj_Des = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravapagfrete[i].cpf_cnpj.Trim());
                        // Nome and ValorContrato are already formatted literals and go straight
                        // into the VALUES list; CPF/CNPJ and the institution CNPJ have mask
                        // characters removed before their blank tests.
                        string Nome = Funcoes.retSQLString(GravaMdfe.gravapagfrete[i].nome_resp.Trim());
                        string idEstrangeiro = GravaMdfe.gravapagfrete[i].id_estran.Trim();
                        string ValorContrato = Funcoes.retSQLDecimal(GravaMdfe.gravapagfrete[i].valor_contrato.ToString());
                        Int32 formaPgt = GravaMdfe.gravapagfrete[i].ind_forma_pag;
                        string NumBco = GravaMdfe.gravapagfrete[i].numero_banco.Trim();
                        string AgBco = GravaMdfe.gravapagfrete[i].ag_banco.Trim();
                        string CNPJ_IP = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravapagfrete[i].cnpj_inst.Trim());
                        string IdEvento = "";
                        string Vadiant = Funcoes.retSQLDecimal(GravaMdfe.gravapagfrete[i].vadiant.ToString());

                        // An idevento of 0 is treated as absent: IdEvento stays empty and the
                        // idevento column is left out.
                        if (GravaMdfe.gravapagfrete[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravapagfrete[i].idevento.ToString();
                        }

                        dbCommandDMS.Parameters.Clear();
                        SqlPagFrete = "INSERT INTO MDFEPAGFRETE  (idMDFe,   seq_PagFrete,   xNome,   vContrato,   tpForPag ";
                        if (!cpfcnpj_Des.Trim().Equals("")) SqlPagFrete += ", cpf_cnpj";
                        if (!NumBco.Trim().Equals("")) SqlPagFrete += ", num_banco";
                        if (!AgBco.Trim().Equals("")) SqlPagFrete += ", ag_banco";
                        if (!CNPJ_IP.Trim().Equals("")) SqlPagFrete += ", cnpj_inst";
                        if (!idEstrangeiro.Trim().Equals("")) SqlPagFrete += ", id_estrang";
                        if (!IdEvento.Trim().Equals("")) SqlPagFrete += ", idevento";
                        // vadiant is always included, after every optional column, so its value is
                        // appended last on the VALUES side as well.
                        SqlPagFrete += ", vadiant";
                        SqlPagFrete += ")  VALUES  ( " + retSQLParametro(idmdfe) + ", " + nsequencia + ", " + Nome + ", " + ValorContrato + ", "
                            + formaPgt;
                        if (!cpfcnpj_Des.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLString(cpfcnpj_Des);
                        if (!NumBco.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLString(NumBco);
                        if (!AgBco.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLString(AgBco);
                        if (!CNPJ_IP.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLString(CNPJ_IP);
                        if (!idEstrangeiro.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLString(idEstrangeiro);
                        if (!IdEvento.Trim().Equals("")) SqlPagFrete = SqlPagFrete + ", " + Funcoes.retSQLNumero(IdEvento);
                        SqlPagFrete = SqlPagFrete + ", " + Vadiant;
                        SqlPagFrete += ")";
                        dbCommandDMS.CommandText = SqlPagFrete;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfePagamentosFrete(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlPagFrete);
                return false;
            }
        }

        /// <summary>
        /// Rewrites payment components in MDFECOMPPAG. Each row carries the component's own
        /// seq_pagfrete from the input and a seq_CompPag numbered from BuscaSeq plus one.
        /// </summary>
        private static bool gravaMdfeCompPag(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlCompPag = "";
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFECOMPPAG WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacomppag.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "mdfeCompPag", transacao);
                    for (int i = 0; i < GravaMdfe.gravacomppag.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        // A nullable int placed straight into the SQL text; it links the component
                        // to a payment row written by gravaMdfePagamentosFrete earlier in this
                        // run.
                        Int32? seqPagFrete = GravaMdfe.gravacomppag[i].seq_pagfrete;
                        string TpComp = GravaMdfe.gravacomppag[i].tpcomp.Trim().ToString();
                        string DescOutr = "";
                        // desc_outros may be null; it is then treated as empty and the desc_outros
                        // column is left out.
                        if (GravaMdfe.gravacomppag[i].desc_outros != null)
                        {
                            DescOutr = GravaMdfe.gravacomppag[i].desc_outros.Trim().ToString();
                        }
                        string VComp = Funcoes.retSQLDecimal(GravaMdfe.gravacomppag[i].valor_comp.ToString());
                        string IdEvento = "";
                        // As in the payments, an idevento of 0 leaves the column out of both
                        // lists.
                        if (GravaMdfe.gravacomppag[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravacomppag[i].idevento.ToString();
                        }

                        dbCommandDMS.Parameters.Clear();
                        SqlCompPag = "INSERT INTO MDFECOMPPAG  (idMDFe,   seq_PagFrete,   seq_CompPag,   tpComp,   vComp ";
                        if (!DescOutr.Trim().Equals("")) SqlCompPag += ", desc_outros";
                        if (!IdEvento.Trim().Equals("")) SqlCompPag += ", idevento";
                        SqlCompPag += ")  VALUES  ( " + retSQLParametro(idmdfe) + ", " + seqPagFrete + ", " + nsequencia + ", " + Funcoes.retSQLString(TpComp) +
                            ", " + VComp;
                        if (!DescOutr.Trim().Equals("")) SqlCompPag = SqlCompPag + ", " + Funcoes.retSQLString(DescOutr);
                        if (!IdEvento.Trim().Equals("")) SqlCompPag = SqlCompPag + ", " + Funcoes.retSQLNumero(IdEvento);
                        SqlCompPag += ")";
                        dbCommandDMS.CommandText = SqlCompPag;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeCompPag(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlCompPag);
                return false;
            }
        }

        /// <summary>
        /// Rewrites payment instalments in MDFEPARCPAG, numbering seq_ParcPag from BuscaSeq plus
        /// one and linking each row through its input seq_pagamentofrete.
        /// </summary>
        private static bool gravaMdfeParcelaPagFrete(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            // SqlParcPag holds the document id here, not SQL; it is the value bound in the DELETE
            // and in each INSERT.
            string SqlParcPag = GravaMdfe.gravadadosmdfe.idMDFe;
            string SqlDb = "";
            try
            {
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEPARCPAG WHERE IDMDFE = " + retSQLParametro(SqlParcPag);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaparcpag.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(SqlParcPag, "mdfeParcPag", transacao);
                    for (int i = 0; i < GravaMdfe.gravaparcpag.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        // The payment sequence comes from the input and must refer to a
                        // seq_PagFrete written by gravaMdfePagamentosFrete in this run.
                        Int32? seqPagFrete = GravaMdfe.gravaparcpag[i].seq_pagamentofrete;
                        // The instalment number and due date go in as string literals through
                        // retSQLString; the due date is trimmed first and must not be null.
                        string numero_parcela = Funcoes.retSQLString(GravaMdfe.gravaparcpag[i].numero_parcela);
                        string data_vencimento = Funcoes.retSQLString(GravaMdfe.gravaparcpag[i].data_vencimento.Trim());
                        string valor_parcela = GravaMdfe.gravaparcpag[i].valor_parcela.ToString();
                        string IdEvento = "";
                        if (GravaMdfe.gravaparcpag[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravaparcpag[i].idevento.ToString();
                        }

                        dbCommandDMS.Parameters.Clear();
                        SqlDb = "INSERT INTO MDFEPARCPAG  (idMDFe,   seq_PagFrete,   seq_ParcPag,   num_parc,   dt_vencimento,   vParcPag ";
                        if (!IdEvento.Trim().Equals("")) SqlDb += ", idevento";
                        SqlDb = SqlDb + ")  VALUES  ( " + retSQLParametro(SqlParcPag) + ", " + seqPagFrete + ", " + nsequencia + ", " + 
                            numero_parcela + ", " + data_vencimento +
                            ", " + Funcoes.retSQLDecimal(valor_parcela);
                        if (!IdEvento.Trim().Equals("")) SqlDb = SqlDb + ", " + Funcoes.retSQLNumero(IdEvento);
                        SqlDb += ")";
                        dbCommandDMS.CommandText = SqlDb;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfePagamentosFrete(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlDb);
                return false;
            }
        }

        /// <summary>
        /// Rewrites the single predominant-product row in MDFEPRODPRE. It always deletes, and
        /// inserts only when gravaprodpre and its tpcarga are present.
        /// </summary>
        private static bool gravaMdfeProdPredominante(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlProdPred = "";
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.Parameters.Clear();
                dbCommandDMS.CommandText = "DELETE FROM MDFEPRODPRE WHERE IDMDFE = " + retSQLParametro(idmdfe);
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaprodpre != null)
                {
                    // Without a tpcarga nothing is inserted, so the delete alone leaves the
                    // document with no product row.
                    if (GravaMdfe.gravaprodpre.tpcarga != null)
                    {
                        // cregiao carries the formatted tpcarga and gtin the formatted desc_prod,
                        // filling the tpcarga and xProd columns; cEAN carries the raw gtin for the
                        // optional gtin column.
                        string cregiao = Funcoes.retSQLString(GravaMdfe.gravaprodpre.tpcarga);
                        string gtin = Funcoes.retSQLString(GravaMdfe.gravaprodpre.desc_prod);
                        string cEAN = GravaMdfe.gravaprodpre.gtin;
                        string ncm = GravaMdfe.gravaprodpre.ncm;
                        string DxCep = GravaMdfe.gravaprodpre.cep_carrega;
                        string Dy = GravaMdfe.gravaprodpre.lat_carrega;
                        string Dx = GravaMdfe.gravaprodpre.long_carrega;
                        string HxCep = GravaMdfe.gravaprodpre.cep_desc;
                        string Hy = GravaMdfe.gravaprodpre.lat_desc;
                        string Hx = GravaMdfe.gravaprodpre.long_desc;

                        dbCommandDMS.Parameters.Clear();
                        SqlProdPred = "INSERT INTO MDFEPRODPRE  (idMDFe,   tpcarga,   xProd ";
                        // Each of the eight optional fields is trimmed directly, so all of them
                        // must be non-null. Each non-blank one adds a column here and a value at
                        // the same position below.
                        if (!cEAN.Trim().Equals("")) SqlProdPred += ", gtin";
                        if (!ncm.Trim().Equals("")) SqlProdPred += ", ncm";
                        if (!DxCep.Trim().Equals("")) SqlProdPred += ", cep_carrega";
                        if (!Dy.Trim().Equals("")) SqlProdPred += ", lat_carrega";
                        if (!Dx.Trim().Equals("")) SqlProdPred += ", long_carrega";
                        if (!HxCep.Trim().Equals("")) SqlProdPred += ", cep_desc";
                        if (!Hy.Trim().Equals("")) SqlProdPred += ", lat_desc";
                        if (!Hx.Trim().Equals("")) SqlProdPred += ", long_desc";
                        SqlProdPred += ")  VALUES  ( " + retSQLParametro(idmdfe) + ", " + cregiao + ", " + gtin;
                        if (!cEAN.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(cEAN);
                        if (!ncm.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(ncm);
                        if (!DxCep.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(DxCep);
                        if (!Dy.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(Dy);
                        if (!Dx.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(Dx);
                        if (!HxCep.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(HxCep);
                        if (!Hy.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(Hy);
                        if (!Hx.Trim().Equals("")) SqlProdPred = SqlProdPred + ", " + Funcoes.retSQLString(Hx);
                        SqlProdPred += ")";
                        dbCommandDMS.CommandText = SqlProdPred;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgErro = "ERRO gravaMdfeProdPredominante(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlProdPred);
                return false;
            }
        }
    }
}
