/*
 * Saves one MDFe document, received as XML, into a family of relational tables inside a single
 * database transaction. GravaDadosMdfes opens the transaction. gravaTabelas deserializes the XML
 * into a TcGravaMdfe and runs the table writers in a fixed order, stopping at the first that
 * returns false. The outcome is committed when no error text was produced and rolled back
 * otherwise. All writers share one static command and transaction, and most delete this MDFe's
 * rows before reinserting, so resending a document replaces its data. Child rows are numbered by
 * list position, from a base given by ControleBanco.BuscaSeq, or per parent.
 */
using System;
using System.Data.Common;
using api.Entidades;
using System.Data;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// All state is static. Every call to GravaDadosMdfes overwrites dbCommandDMS and transacao,
    /// and every helper reads them from these fields instead of receiving them as arguments.
    /// </summary>
    public class OpGravaMdfe
    {
        /// <summary>
        /// Created once when the class is first used, then replaced with a fresh command by every
        /// GravaDadosMdfes call. Each helper sets CommandText before executing. Only the two
        /// binary-text writers add Parameters, and they clear them again before returning.
        /// </summary>
        static DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
        /// <summary>
        /// Begun by GravaDadosMdfes and attached to dbCommandDMS. It is also passed to
        /// ControleBanco.BuscaSeq, so the sequence lookups are issued within the same transaction
        /// as the deletes and inserts around them.
        /// </summary>
        static DbTransaction transacao;

        /// <summary>
        /// Always returns a serialized TcRetorno.Retorno, whether or not the save worked. MgsErro
        /// is empty when every write succeeded and holds the accumulated error text otherwise, so
        /// callers tell the two cases apart only through that field.
        /// </summary>
        public static string GravaDadosMdfes(string xml) 
        {
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            // The transaction is begun before any statement runs. Assigning it to the command is
            // needed because ADO.NET providers such as SqlClient refuse to execute a command on a
            // connection with a pending local transaction unless the command is enlisted in it.
            transacao = dbCommandDMS.Connection.BeginTransaction();
            dbCommandDMS.Transaction = transacao;
            string MsgErro = "";
            TcRetorno.Retorno oretGrava = new TcRetorno.Retorno();

            try
            {
                // gravaTabelas catches every exception itself, so this try has no catch and the
                // finally always receives a string, with empty meaning success.
                MsgErro = gravaTabelas(xml);
            }
            finally
            {
                // Any non-empty text rolls back every statement of this save. That includes text
                // left by a void helper that swallowed its own exception while the bool writers
                // kept returning true.
                if (!MsgErro.Equals("")) 
                {
                    oretGrava.MgsErro = MsgErro;
                    transacao.Rollback();
                    Log.GravaLog("[GravaDadosMdfes] msg: "+ MsgErro); 
                    // MsgErro is reused here: from this point it holds the serialized reply rather
                    // than the raw error text.
                    MsgErro = TcRetorno.Serializa(oretGrava);
                }
                else
                {
                    oretGrava.MgsErro = MsgErro;
                    // Reached only when no writer reported anything, so all deletes and inserts of
                    // the document become permanent together.
                    transacao.Commit();
                    MsgErro = TcRetorno.Serializa(oretGrava);
                }
            }
            return MsgErro;
        }

        /// <summary>
        /// Deserializes the XML and runs the writers one after another, with the MDFE header row
        /// written first. Each bool writer sets MsgErro and returns false on failure, which returns
        /// that text at once and skips the remaining writers. Returns the text collected during the
        /// run, or an empty string when nothing was reported.
        /// </summary>
        private static string gravaTabelas(string xml)
        {
            string MsgErro = "";
            try
            {
                TcGravaMdfe oGravaMdfe = new TcGravaMdfe();
                // The whole XML is logged before deserializing, so a failure in
                // TcGravaMdfe.Deserializa is recorded next to the input that caused it; that
                // exception lands in the catch below.
                Log.GravaLog("Antes TcGravaMdfe.Deserializa xml: " + xml); 
                oGravaMdfe = TcGravaMdfe.Deserializa(xml);
                Log.GravaLog("Passou TcGravaMdfe.Deserializa"); 
                // A writer that succeeds does not clear MsgErro. Text set earlier by a void helper
                // therefore survives to the end of the chain and still causes a rollback.
                if (!gravaDadosMDFe(oGravaMdfe, ref MsgErro)) return MsgErro;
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
                // Writes the documents together with all nested transport units, cargo units and
                // their seals in one pass.
                if (!gravaMdfeNFe(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeReboque(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeValePed(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeSeguroCarga(oGravaMdfe, ref MsgErro)) return MsgErro;
                // The payment group has to stay in this order. gravaMdfeCompPag and
                // gravaMdfeParcelaPagFrete copy seq_PagFrete from the input, and those values
                // refer to the rows gravaMdfePagamentosFrete has just numbered.
                if (!gravaMdfePagamentosFrete(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeCompPag(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeParcelaPagFrete(oGravaMdfe, ref MsgErro)) return MsgErro;
                if (!gravaMdfeProdPredominante(oGravaMdfe, ref MsgErro)) return MsgErro;
                // the unit, seal, driver and endorsement helpers only report through MsgErro
                return MsgErro;
            }
            catch (Exception ex)
            {
                // Uses += so any text already left by an earlier helper stays ahead of the
                // exception details, giving the whole trail in the reply.
                MsgErro += "[gravaTabelas] ERRO: " + ex.ToString();
                Log.GravaLog(MsgErro);
                return MsgErro;
            }
        }

        /// <summary>
        /// Inserts or updates the header row. A SELECT on IDMDFE decides between UPDATE and INSERT,
        /// and the chosen statement runs after the reader is closed. When gravadadosmdfe is absent
        /// nothing is written and true is returned. The id is concatenated as given, so it must be
        /// a value the database accepts unquoted.
        /// </summary>
        private static bool gravaDadosMDFe(TcGravaMdfe gravamdfe, ref string MsgErro) 
        {
            if (gravamdfe.gravadadosmdfe != null)
            {
                string SQlMDFe = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    // Only the presence of a row is used; the selected columns are never read.
                    SQlMDFe = "SELECT IDMDFE, IDSTATUS, VCARGA,  QCARGA FROM MDFE  WHERE IDMDFE = " + PsidMdfe;
                    dbCommandDMS.CommandText = SQlMDFe;
                    DbDataReader DRMDFe = dbCommandDMS.ExecuteReader();
                    if (DRMDFe.Read())
                    {
                        // Update path: sets every column except IDMDFE and CNPJ, so an existing
                        // row keeps the emitter it was first inserted with.
                        SQlMDFe = "UPDATE  MDFE  SET     IDSTATUS= " + gravamdfe.gravadadosmdfe.Status +
                            ",  CHAVEACESSO = " + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.ChaveAcesso) +
                            ",  SERIE = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.SerieMDFe) +
                            ",  NUMERO = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.Numero) +
                            ",  DEMI = " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataEmissao) + ", ";
                        // HEMI is only touched when horaEmissao is non-empty; otherwise the stored
                        // hour is left as it was. Each fragment ends with ", " because another
                        // column always follows it.
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + " HEMI = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaEmissao) + ", ";
                        }

                        // MODAL is fixed at 1 for every row written here, on both paths.
                        SQlMDFe = SQlMDFe + " MODAL = 1, ";
                        // An empty TipoTransportador sets the column to null on update. The insert
                        // path instead leaves the column out entirely.
                        if (gravamdfe.gravadadosmdfe.TipoTransportador == "")
                            SQlMDFe = SQlMDFe + " TPTRANSP = null, ";
                        else
                            SQlMDFe = SQlMDFe + " TPTRANSP = " + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.TipoTransportador) + ", ";

                        // UFINI and UFFIM are wrapped in single quotes here directly instead of
                        // through Funcoes.retSQLString. FormaEmissao, TipoEmitente and CodMedida
                        // are concatenated verbatim, and indCanalVerde is stored as the integer
                        // Convert.ToInt32 produces.
                        SQlMDFe = SQlMDFe + " TPEMIS = " + gravamdfe.gravadadosmdfe.FormaEmissao +
                            ",  TPEMIT = " + gravamdfe.gravadadosmdfe.TipoEmitente +
                            ",  UFINI= '" + gravamdfe.gravadadosmdfe.Ufini +
                            "',  UFFIM= '" + gravamdfe.gravadadosmdfe.UfDescarregamento +
                            "',  DINIVIAGEM= " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataIniViagem) +
                            ",  HINIVIAGEM= " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaIniViagem) +
                            ",  QNFE = " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.TotalNFe) +
                            ",  VCARGA = " + Funcoes.retSQLDecimal(gravamdfe.gravadadosmdfe.VlrTotalMercdTransp) +
                            ",  CUNID = " + gravamdfe.gravadadosmdfe.CodMedida +
                            ",  QCARGA = " + Funcoes.retSQLDecimal4(gravamdfe.gravadadosmdfe.PBTMercTrans) +
                            ",  INDCANALVERDE = " + Convert.ToInt32(gravamdfe.gravadadosmdfe.indCanalVerde) +
                            " WHERE IDMDFE = " + PsidMdfe;
                    }
                    else
                    {
                        // Insert path: the column list and the VALUES list are built by two
                        // parallel sets of tests on horaEmissao and TipoTransportador. A change to
                        // one list has to be mirrored in the other, or the column and value counts
                        // stop matching.
                        SQlMDFe = "INSERT INTO MDFE ";
                        SQlMDFe = SQlMDFe + " (IDMDFE,  IDSTATUS,  CHAVEACESSO,  CNPJ,  SERIE,  NUMERO,   DEMI, ";
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + " HEMI, ";
                        }

                        SQlMDFe = SQlMDFe + " MODAL, ";
                        // Here null and empty both mean the column is left out, whereas the update
                        // path tests only for empty.
                        if (gravamdfe.gravadadosmdfe.TipoTransportador != "" && gravamdfe.gravadadosmdfe.TipoTransportador != null)
                        {
                            SQlMDFe = SQlMDFe + " TPTRANSP, ";
                        }
                        SQlMDFe = SQlMDFe +
                         " TPEMIS,  TPEMIT,  UFINI,  UFFIM,  DINIVIAGEM,   HINIVIAGEM,   QNFE,  VCARGA,  CUNID,  QCARGA,  INDCANALVERDE)  VALUES ( " +
                            Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.idMDFe) + ", " +
                            gravamdfe.gravadadosmdfe.Status + ", " +
                            Funcoes.retSQLString(gravamdfe.gravadadosmdfe.ChaveAcesso) + ", " +
                            Funcoes.retSQLString(gravamdfe.gravadadosmdfe.CNPJEmitente) + ", " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.SerieMDFe) + ", " +
                            Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.Numero) + ", " +
                            Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataEmissao) + ", ";
                        // Same test as for the HEMI column above, so the hour value appears
                        // exactly when its column does.
                        if (!gravamdfe.gravadadosmdfe.horaEmissao.Equals(""))
                        {
                            SQlMDFe = SQlMDFe + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaEmissao) + ", ";
                        }
  
                        // Value for MODAL, matching the fixed 1 used on update.
                        SQlMDFe = SQlMDFe + "1, ";

                        if (gravamdfe.gravadadosmdfe.TipoTransportador != "" && gravamdfe.gravadadosmdfe.TipoTransportador != null)
                        {
                            SQlMDFe = SQlMDFe + Funcoes.retSQLString(gravamdfe.gravadadosmdfe.TipoTransportador) + ", ";
                        }

                        SQlMDFe = SQlMDFe + gravamdfe.gravadadosmdfe.FormaEmissao + ", " + gravamdfe.gravadadosmdfe.TipoEmitente +
                             ", '" + gravamdfe.gravadadosmdfe.Ufini + "', '" +
                            gravamdfe.gravadadosmdfe.UfDescarregamento + "', " + Funcoes.retSQLData(gravamdfe.gravadadosmdfe.dataIniViagem) + ", " +
                            Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.horaIniViagem) + ", " + Funcoes.retSQLNumero(gravamdfe.gravadadosmdfe.TotalNFe) + ", " + Funcoes.retSQLDecimal(gravamdfe.gravadadosmdfe.VlrTotalMercdTransp) + ", " +
                            gravamdfe.gravadadosmdfe.CodMedida + ", " + Funcoes.retSQLDecimal4(gravamdfe.gravadadosmdfe.PBTMercTrans) + ", " + Convert.ToInt32(gravamdfe.gravadadosmdfe.indCanalVerde) + " )";

                    }
                    // The reader is closed before the shared command is reused. Providers without
                    // multiple active result sets cannot run ExecuteNonQuery on a connection that
                    // still has an open reader.
                    DRMDFe.Close();
                    dbCommandDMS.CommandText = SQlMDFe;     
                    dbCommandDMS.ExecuteNonQuery();
                    return true;
                }
                catch (Exception ex)
                {
                    // Replaces MsgErro rather than appending. Since this is the first writer,
                    // nothing earlier is lost.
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
        /// Keeps at most one road row per MDFe. The delete runs before the null check, so resending
        /// without this section removes a previously stored RNTRC.
        /// </summary>
        private static bool gravaMdfeRodo(TcGravaMdfe gravamdfe, ref string  MsgErro) 
        {
            string SQlRodo = "";
            // Read before the try, so a missing gravadadosmdfe throws out of this method and is
            // recorded by the catch in gravaTabelas instead of here. Several later writers read
            // the id the same way.
            string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.CommandText = "DELETE FROM MDFERODO WHERE IDMDFE = " + PsidMdfe;
                dbCommandDMS.ExecuteNonQuery();

                if (gravamdfe.gravarodomdfe != null)
                {

                    // RNTRC passes through retSQLNumero; the id is concatenated as given.
                    SQlRodo = "INSERT INTO MDFERODO ( IDMDFE, RNTRC ) "
                        + "VALUES ( " + PsidMdfe + ", "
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
        /// Inserts or updates the single traction-vehicle row, deciding by a SELECT on IDMDFE like
        /// gravaDadosMDFe. Nearly every value is concatenated without quoting or conversion, so
        /// each field must already hold text that the database accepts as a literal in that
        /// position.
        /// </summary>
        private static bool gravaMdfeTracao(TcGravaMdfe gravamdfe, ref string MsgErro)
        {
            if (gravamdfe.gravatracaomdfe != null)
            {
                string SQlTracao = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    SQlTracao = "SELECT IDMDFE FROM MDFETRACAO WHERE IDMDFE = " + PsidMdfe;
                    dbCommandDMS.CommandText = SQlTracao;
                    DbDataReader DRMDFeTracao = dbCommandDMS.ExecuteReader();
                    if (DRMDFeTracao.Read())
                    {
                        SQlTracao = "UPDATE  MDFETRACAO      SET CINT= " + gravamdfe.gravatracaomdfe.CodigoInternoVeiculo + 
                            ",      PLACA= " + gravamdfe.gravatracaomdfe.Placa + 
                            ",      RENAVAM= " + gravamdfe.gravatracaomdfe.Renavam + 
                            ",      TARA= " + gravamdfe.gravatracaomdfe.Tara + 
                            ",      CAPKG= " + gravamdfe.gravatracaomdfe.Capacidade +
                            ",      CAPM3= " + gravamdfe.gravatracaomdfe.CapacidadeM3 + ", ";
                        // TPROD and TPCAR are skipped when blank after Trim, which leaves their
                        // stored values unchanged on update. Trim throws on null, and the catch
                        // turns that into a false return that stops the save.
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + "     TPROD= " + gravamdfe.gravatracaomdfe.TipoRodado + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + "     TPCAR= " + gravamdfe.gravatracaomdfe.TipoCarroceria + ", ";
                        SQlTracao = SQlTracao + "     UF = " + gravamdfe.gravatracaomdfe.UfVeiculoTracao +
                            ",      CODAGPORTO = " + gravamdfe.gravatracaomdfe.CodAgPorto +
                            ",      rntrc = " + gravamdfe.gravatracaomdfe.Rntrc +
                            "     WHERE IDMDFE = " + PsidMdfe;
                    }
                    else
                    {
                        // The two optional columns are added to the column list and the value list
                        // under identical tests, so both lists stay the same length.
                        SQlTracao = "INSERT INTO MDFETRACAO (IDMDFE, CINT, PLACA, RENAVAM,  TARA, CAPKG, CAPM3, ";
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + "TPROD,   ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + "TPCAR,   ";
                        SQlTracao = SQlTracao + "UF,   CODAGPORTO, rntrc) VALUES ( " + PsidMdfe + ", " +
                            gravamdfe.gravatracaomdfe.CodigoInternoVeiculo + ", " + gravamdfe.gravatracaomdfe.Placa + ", " +
                            gravamdfe.gravatracaomdfe.Renavam + ", " + gravamdfe.gravatracaomdfe.Tara + ", " + gravamdfe.gravatracaomdfe.Capacidade + ", " + gravamdfe.gravatracaomdfe.CapacidadeM3 + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoRodado.Trim().Equals("")) SQlTracao = SQlTracao + gravamdfe.gravatracaomdfe.TipoRodado + ", ";
                        if (!gravamdfe.gravatracaomdfe.TipoCarroceria.Trim().Equals("")) SQlTracao = SQlTracao + gravamdfe.gravatracaomdfe.TipoCarroceria + ", ";
                        SQlTracao = SQlTracao + gravamdfe.gravatracaomdfe.UfVeiculoTracao + ", " + gravamdfe.gravatracaomdfe.CodAgPorto + ", "
                            + gravamdfe.gravatracaomdfe.Rntrc + " )";

                    }
                    // Closed before the shared command is reused for the write, as in
                    // gravaDadosMDFe.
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
        /// Keeps at most one owner row, always with SEQ 1. Proprietario equal to "1" inserts or
        /// updates it; any other value deletes an existing row.
        /// </summary>
        private static bool gravaMdfeProp(TcGravaMdfe gravamdfe, ref string MsgErro)
        {
            if (gravamdfe.gravaprop != null)
            {
                string SQlProp = "";
                string PsidMdfe = gravamdfe.gravadadosmdfe.idMDFe;

                try
                {
                    SQlProp = "SELECT IDMDFE FROM MDFEPROP WHERE IDMDFE = " + PsidMdfe;
                    dbCommandDMS.CommandText = SQlProp;
                    DbDataReader DRMDFeProp = dbCommandDMS.ExecuteReader();
                    if (DRMDFeProp.Read())
                    {
                        // Equals throws if Proprietario is null; the catch reports it and returns
                        // false.
                        if (gravamdfe.gravaprop.Proprietario.Equals("1"))
                            SQlProp = "UPDATE  MDFEPROP      SET SEQ= 1,      TPPROP= " + gravamdfe.gravaprop.TipoProprietário + 
                                ",      CNPJ_CPF= " + gravamdfe.gravaprop.CnpjCpfProprietario + 
                                ",      RNTRC= " + gravamdfe.gravaprop.RntrcProprietario +
                                ",      xNOME= " + gravamdfe.gravaprop.NomeProprietario + 
                                ",      IE= " + gravamdfe.gravaprop.IEProprietario +
                                ",      UF= " + gravamdfe.gravaprop.UfProprietario +  "     WHERE IDMDFE = " + PsidMdfe;
                        else
                            SQlProp = "DELETE FROM MDFEPROP      WHERE IDMDFE = " + PsidMdfe;
                    }
                    else
                    {
                        // When no row exists and Proprietario is not "1", SQlProp still holds the
                        // SELECT built above. The ExecuteNonQuery below then reruns that query and
                        // no row is written.
                        if (gravamdfe.gravaprop.Proprietario.Equals("1"))
                            SQlProp = "INSERT INTO mdfeprop ( IDMDFE, SEQ, TPPROP, CNPJ_CPF, RNTRC, xNOME, IE, UF ) VALUES ( " +
                            PsidMdfe + ", 1, " + gravamdfe.gravaprop.TipoProprietário + ", " +
                            gravamdfe.gravaprop.CnpjCpfProprietario + ", " + gravamdfe.gravaprop.RntrcProprietario + ", " +
                            gravamdfe.gravaprop.NomeProprietario + ", " + gravamdfe.gravaprop.IEProprietario +
                            ", " + gravamdfe.gravaprop.UfProprietario + " )";
                    }
                    // The reader must be closed before the command is reused, whichever branch was
                    // taken.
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
        /// Replaces all loading municipalities: delete by IDMDFE, then one insert per list entry
        /// with SEQ equal to list position plus one. Three entries give SEQ 1, 2 and 3 in input
        /// order. An empty list leaves no rows. The list itself must be non-null, since reading
        /// Count on null throws into the catch.
        /// </summary>
        private static bool gravaMDFeMunCarrega(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlMundCarrega = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEMUNCARREGA WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravamuniciocar.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravamuniciocar.Count; i++)
                    {
                        string cmuncarrega = GravaMdfe.gravamuniciocar[i].MunicipioCod;
                        string xmuncarrega = GravaMdfe.gravamuniciocar[i].MunicipioDes;

                        // The code goes through retSQLNumero and the name through retSQLString,
                        // unlike most other list writers, which concatenate raw values.
                        SqlMundCarrega = "INSERT INTO MDFEMUNCARREGA  (IDMDFE,  SEQ,  CMUNCARREGA,  XMUNCARREGA)  VALUES  ( "
                           + idmdfe + ", " + (i + 1) + ", " + Funcoes.retSQLNumero(cmuncarrega) + ", " + Funcoes.retSQLString(xmuncarrega) + ")";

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
        /// Replaces the route states the same way: delete, then SEQ numbered from 1 by list
        /// position. Each UF is concatenated as given, so it must already be in literal form.
        /// </summary>
        private static bool gravaMDFePercurso(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlPercurso = "", SqlDb = "INSERT INTO MDFEPERCURSO  (IDMDFE,   SEQ,   UFPER)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEPERCURSO WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaufperc.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravaufperc.Count; i++)
                    {
                        SqlPercurso = SqlDb + idmdfe + ", " + (i + 1) + ", " + GravaMdfe.gravaufperc[i].UF + ")";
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
        /// Replaces the unloading municipalities. These rows carry no sequence column, and both the
        /// code and the name are concatenated without conversion.
        /// </summary>
        private static bool gravaMDFeMunDescarga(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlMunDescarga = "", SqlDb = "INSERT INTO MDFEMUNDESCARGA  (IDMDFE,   CMUNDESCARGA,   XMUNDESCARGA)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEMUNDESCARGA WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravamuniciodes.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravamuniciodes.Count; i++)
                    {
                        string cmundescarga = GravaMdfe.gravamuniciodes[i].MunicipioCod;
                        string xmundescarga = GravaMdfe.gravamuniciodes[i].MunicipioDes;

                        SqlMunDescarga = SqlDb + idmdfe + ", " + cmundescarga + ", " + xmundescarga + ")";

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
        /// Replaces the driver links for this MDFe. For each driver it also refreshes the shared
        /// driver registry through gravaMdfeCondutorCad. That helper reports failures only through
        /// MsgErro, so this method still returns true, and the non-empty text later makes
        /// GravaDadosMdfes roll back.
        /// </summary>
        private static bool gravaCondutor(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlCondutor = "", SqlDb = "INSERT INTO MDFECONDUTOR  (IDMDFE,   CPF)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFECONDUTOR WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacondutor.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravacondutor.Count; i++)
                    {
                        string cpf = GravaMdfe.gravacondutor[i].Cpf;
                        // The name is used only for the registry row; MDFECONDUTOR stores just the
                        // CPF.
                        string nomeMotorista = GravaMdfe.gravacondutor[i].Nome;

                        SqlCondutor = SqlDb + idmdfe + ", " + cpf + ")";
                        dbCommandDMS.CommandText = SqlCondutor;
                        dbCommandDMS.ExecuteNonQuery();

                        // Called after the link insert, once per driver, so a CPF listed twice is
                        // refreshed twice.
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
        /// Deletes any registry row for the CPF and inserts it again with the name just received. A
        /// CPF sent again therefore replaces its earlier name, independently of which MDFe sent it.
        /// Errors are logged and put in MsgErro but never thrown.
        /// </summary>
        private static void gravaMdfeCondutorCad(string cpf, string nome, ref string MsgErro)
        {
            string SqlCondCad = "DELETE FROM MDFECONDUTORCAD WHERE CPF = " + cpf.Trim();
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

            // Runs even when the delete above failed, because each statement has its own try
            // block.
            SqlCondCad = "INSERT INTO MDFECONDUTORCAD ( CPF, XNOME ) VALUES ( " + cpf + ", " + nome + " )";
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
        /// Replaces the CIOT rows. seq_ciot continues from the base that ControleBanco.BuscaSeq
        /// returns after the delete. The counter is incremented before each insert, so with a base
        /// of 0 three entries get 1, 2 and 3. ciot and cpf_cnpj are concatenated raw.
        /// </summary>
        private static bool gravaCIOT(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlCIOT = "", SqlDb = "INSERT INTO MDFECIOT  (IDMDFE,   seq_ciot,   ciot,   cpf_cnpj)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFECIOT WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaciots.Count > 0)
                {
                    // The lookup runs only when there is at least one entry to insert.
                    int sequencia = ControleBanco.BuscaSeq(idmdfe.ToString(), "MDFECIOT", transacao);
                    for (int i = 0; i < GravaMdfe.gravaciots.Count; i++)
                    {
                       
                        sequencia = sequencia + 1;

                        string ciot = GravaMdfe.gravaciots[i].CIOT;
                        string cpf_cnpj = GravaMdfe.gravaciots[i].CPF_CNPJ;

                        SqlCIOT = SqlDb + idmdfe + ", " + sequencia + ", " + ciot + ", " + cpf_cnpj + ")";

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
        /// Replaces the contracting parties with the same base-plus-increment numbering as
        /// gravaCIOT. With a base of 4, two entries are stored as 5 and 6. CPF_CNPJ is concatenated
        /// raw.
        /// </summary>
        private static bool gravaContratante(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string qSqlContratante = "", qSqlDb = "INSERT INTO MDFEContratante  (IDMDFE,   seq_contratante,   cpf_cnpj)  VALUES  ( ";
            try
            {
                int nsequencia = 0;
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEContratante WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacontratantes.Count > 0)
                {
                    nsequencia = ControleBanco.BuscaSeq(idmdfe, "MDFEContratante", transacao);
                    for (int i = 0; i < GravaMdfe.gravacontratantes.Count; i++)
                    {

                        nsequencia = nsequencia + 1;

                        string CpfCnpj = GravaMdfe.gravacontratantes[i].CPF_CNPJ;

                        qSqlContratante = qSqlDb + idmdfe + ", " + nsequencia + ", " + CpfCnpj + ")";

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
        /// Stores the complementary free text as a single row. The delete always runs. The insert
        /// is skipped when InfoCPL is blank or is just '', the form an empty value takes once it is
        /// already quoted. Database types 3 and 4 send the text as a binary parameter; any other
        /// type splices it into the SQL.
        /// </summary>
        private static bool gravaInfCPL(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {
            try
            {
                string SQLInfCPL = "", SqlDb = "INSERT INTO MDFEINFCPL  (IDMDFE,   MDFEINFCPL)  VALUES  ( ";
                // This line sits outside the inner catch, so a missing gravadadosmdfe propagates
                // to gravaTabelas, whose catch records it.
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;                
                {
                    try
                    {
                        dbCommandDMS.CommandText = "DELETE FROM MDFEINFCPL WHERE IDMDFE = " + idmdfe;
                        dbCommandDMS.ExecuteNonQuery();

                        if (GravaMdfe.gravainfcpl != null)
                        {
                            // Trim throws on a null InfoCPL, which the inner catch turns into a
                            // false return.
                            if (!GravaMdfe.gravainfcpl.InfoCPL.Trim().Equals("") && !GravaMdfe.gravainfcpl.InfoCPL.Trim().Equals("''"))
                            {
                                String infcpl = GravaMdfe.gravainfcpl.InfoCPL;

                                // TipoBD 3 uses colon-prefixed Oracle markers and a Blob parameter
                                // built by Funcoes.ToByteArray. The cast below assumes the shared
                                // command came from System.Data.OracleClient and throws otherwise.
                                // Index 1 is the second parameter added just above.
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
                                    byte[] vale = Funcoes.ToByteArray(infcpl);
                                    par.Value = vale;
                                    dbCommandDMS.Parameters.Add(par);
                                    ((System.Data.OracleClient.OracleParameter)dbCommandDMS.Parameters[1]).OracleType = System.Data.OracleClient.OracleType.Blob;
                                }
                                else if (ControleBanco.dadosBD.TipoBD == 4)
                                {
                                    // TipoBD 4 uses @-prefixed SQL Server markers and
                                    // SqlDbType.Binary with bytes from Funcoes.ToByteVarBinary.
                                    // The cast assumes a SqlClient command.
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
                                    // Other database types get the text concatenated directly, so
                                    // infcpl must already be a complete literal, which the '' test
                                    // above relies on.
                                    SQLInfCPL = SqlDb + idmdfe + ", " + infcpl + " )";
                                    dbCommandDMS.CommandText = SQLInfCPL;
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
                // Cleared in finally because dbCommandDMS is shared. Left in place, the parameters
                // would be sent with every later statement, and gravaInfAdFisco would add a second
                // pIDMDFE.
                dbCommandDMS.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same pattern as gravaInfCPL for the fiscal additional information, with the same
        /// database-type branches and the same parameter cleanup.
        /// </summary>
        private static bool gravaInfAdFisco(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {
            try
            {
                string SQLInfAdFisco = "", SqlDb = "INSERT INTO MDFEINFADFISCO  (IDMDFE,   MDFEINFADFISCO)  VALUES  ( ";
                // Unlike gravaInfCPL, the id is trimmed here. This line is outside the inner
                // catch, so a null gravadadosmdfe or idMDFe propagates to gravaTabelas.
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe.Trim();
                
                {
                    try
                    {
                        dbCommandDMS.CommandText = "DELETE FROM MDFEINFADFISCO WHERE IDMDFE = " + idmdfe;
                        dbCommandDMS.ExecuteNonQuery();
                        if (GravaMdfe.gravainfadfisco != null)
                        {
                            // Blank text and the quoted empty literal '' both skip the insert,
                            // leaving the table empty for this MDFe after the delete.
                            if (!GravaMdfe.gravainfadfisco.InfoAdicionais.Trim().Equals("") && !GravaMdfe.gravainfadfisco.InfoAdicionais.Trim().Equals("''"))
                            {
                                String infadfisco = GravaMdfe.gravainfadfisco.InfoAdicionais;

                                // TipoBD 3: Oracle markers with a Blob parameter; the cast
                                // requires an OracleClient command.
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
                                    // TipoBD 4: SQL Server markers with a Binary parameter; the
                                    // cast requires a SqlClient command.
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
                                    // Fallback concatenation; infadfisco must already be a
                                    // literal.
                                    SQLInfAdFisco = SqlDb + idmdfe + ", " + infadfisco + " )";
                                    dbCommandDMS.CommandText = SQLInfAdFisco;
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
                // Leaves the shared command without parameters for the writers that follow.
                dbCommandDMS.Parameters.Clear();
            }
        }

        /// <summary>
        /// Replaces the seal list: one row per entry with no sequence column, and nLacre
        /// concatenated raw.
        /// </summary>
        private static bool gravaMdfeLacre(TcGravaMdfe GravaMdfe, ref string MsgErro) 
        {

            string SqlLacre = "", SqlDb = "INSERT INTO mdfelacre  (IDMDFE,   nlacre)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM mdfelacre WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravalacres.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravalacres.Count; i++)
                    {
                        string cLacre = GravaMdfe.gravalacres[i].nLacre;
                        SqlLacre = SqlDb + idmdfe + ", " + cLacre + " )";  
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
        /// Replaces the list of CPF/CNPJ entries, one row each, with values concatenated raw.
        /// </summary>
        private static bool gravaMdfeAutXML(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlAutXml = "", SqlDb = "INSERT INTO MDFEAUTXML  (IDMDFE,   CPF_CNPJ)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEAUTXML WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaautxml.Count > 0)
                {
                    for (int i = 0; i < GravaMdfe.gravaautxml.Count; i++)
                    {
                        string cpf_cnpj = GravaMdfe.gravaautxml[i].Cpf_Cnpj;

                        SqlAutXml = SqlDb + idmdfe + ", " + cpf_cnpj + " )";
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
        /// Replaces the documents and everything nested under them. All five tables are cleared
        /// first because the nested helpers only insert. Each document is inserted, then its
        /// transport units, their seals, their cargo units and those seals are written before the
        /// next document.
        /// </summary>
        private static bool gravaMdfeNFe(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlNFE = "";

            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                SqlNFE = "DELETE FROM MDFENFE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.CommandText = SqlNFE;
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.CommandText = "DELETE FROM MDFEUNIDTRANSPNFE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.CommandText = "DELETE FROM MDFEUNIDCARGANFE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.CommandText = "DELETE FROM MDFELACUNIDTRANSP WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.CommandText = "DELETE FROM MDFELACUNIDCARGANFE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravanfe.Count > 0)
                {
                    // Each document gets the next number after the BuscaSeq base. The same number
                    // is passed to gravaMdfeUnidTransp and matched against seq_nfe in
                    // gravauntrans, so the input numbering must agree. With a base of 0, the
                    // second document gets 2 and only units whose seq_nfe is 2 are attached to it.
                    int nSequencia = ControleBanco.BuscaSeq(idmdfe, "MDFENFE", transacao);

                    for (int i = 0; i < GravaMdfe.gravanfe.Count; i++)
                    {
                        // A value that Convert.ToInt32 cannot convert throws, and the catch stops
                        // the whole writer.
                        Int32 cmundesc = Convert.ToInt32(GravaMdfe.gravanfe[i].cMunDescarga);
                        string chnfe = GravaMdfe.gravanfe[i].ChaveAcesso.Trim();
                        // Quoted up front but used only when Emissao is non-blank. The same test
                        // adds the DEMISSAO column, so the column and value lists stay aligned.
                        string demissao = Funcoes.retSQLString(GravaMdfe.gravanfe[i].Emissao.Trim());
                        string cpfemit = GravaMdfe.gravanfe[i].Destinatario.Trim();
                        string valor = GravaMdfe.gravanfe[i].valor.ToString();
                        int indreentrega = Convert.ToInt32(GravaMdfe.gravanfe[i].indreentrega);
                        nSequencia += 1;
                        SqlNFE = "INSERT INTO MDFENFE (IDMDFE, CMUNDESCARGA, CHNFE, INDREENTREGA, ";
                        if (!GravaMdfe.gravanfe[i].Emissao.Trim().Equals("")) SqlNFE += " DEMISSAO, ";
                        SqlNFE = SqlNFE + " CPF_CNPJ_DEST,  VALOR, SEQ_NFE, MOD_NFE)  VALUES (" + idmdfe + ", " +
                            cmundesc + ", " + Funcoes.retSQLString(chnfe) + ", " + indreentrega + ", ";

                        if (!GravaMdfe.gravanfe[i].Emissao.Trim().Equals("")) SqlNFE = SqlNFE + demissao + ", ";

                        // MOD_NFE is always 55 for rows written here.
                        SqlNFE = SqlNFE + Funcoes.retSQLString(cpfemit) + ", " + Funcoes.retSQLDecimal(valor) + ", " + nSequencia + ", 55)";
                        
                        dbCommandDMS.CommandText = SqlNFE;
                        dbCommandDMS.ExecuteNonQuery();
                        // Called after the document insert so its units refer to an existing
                        // document. Its errors only set MsgErro, and the loop moves on to the next
                        // document.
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
        /// Inserts the transport units of one document, renumbering them from 1 within that
        /// document in input order. For each unit it then writes its seals and cargo units. Both
        /// the input seq_unidtranspnfe, used to find children in the input lists, and the new
        /// number, used as the stored key, are passed on.
        /// </summary>
        private static void gravaMdfeUnidTransp(int piNfeSeq, ref string MsgErro, TcGravaMdfe GravaMdfe)
        {
            string SqlDb = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;

                if (GravaMdfe.gravauntrans.Count > 0)
                {
                    int nSeq_UnidTransp = 0;
                    for (int i=0;i < GravaMdfe.gravauntrans.Count;i++)
                    {
                        if (Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_nfe) == piNfeSeq) //Apos inserir transportes da nfe inserir cargas da mesma nfe
                        {
                            Int32 ntipounidtransp = Convert.ToInt32(GravaMdfe.gravauntrans[i].tpunidtransp);
                            string idunidtransp = GravaMdfe.gravauntrans[i].idunidtransp.Trim();
                            // Formatted before the emptiness test, but used only when the raw
                            // qtdrat converts to non-blank text.
                            string qtdrat = Funcoes.retSQLDecimal(GravaMdfe.gravauntrans[i].qtdrat);
                            nSeq_UnidTransp = nSeq_UnidTransp + 1;
                            SqlDb = "INSERT INTO MDFEUNIDTRANSPNFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  tpunidtransp,  idunidtransp";
                            if (!(Convert.ToString(GravaMdfe.gravauntrans[i].qtdrat)).Trim().Equals("")) SqlDb += ",  qtdrat";
                            SqlDb = SqlDb + ")  VALUES (" + idmdfe + ", " + piNfeSeq + ", " + nSeq_UnidTransp
                                + ", " + ntipounidtransp + ", "
                                + Funcoes.retSQLString(idunidtransp);
                            // Same test as for the column name. Any comma in the formatted value
                            // becomes a dot, so a formatted 1,5 is written as 1.5.
                            if (!(Convert.ToString(GravaMdfe.gravauntrans[i].qtdrat)).Trim().Equals("")) SqlDb = SqlDb + ", " + qtdrat.ToString().Replace(",", ".");
                            SqlDb = SqlDb+")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                            //insere os lacres da unidade de transporte
                            gravaMdfeLacUnidTransp(piNfeSeq, Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_unidtranspnfe), nSeq_UnidTransp, ref MsgErro, GravaMdfe);
                            // Cargo units use the same pair of numbers: the input number to find
                            // them, the new number to store them.
                            gravaMdfeUnidCarga(piNfeSeq, Convert.ToInt32(GravaMdfe.gravauntrans[i].seq_unidtranspnfe), nSeq_UnidTransp, ref MsgErro, GravaMdfe);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops the remaining units of this document but not later documents. It
                // is reported only through MsgErro.
                MsgErro = "ERRO gravaMdfeUnidTransp(): " + ex.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + SqlDb);
            }
        }

        /// <summary>
        /// Writes the seals of one transport unit. Entries match on seq_nfe and the input unit
        /// number piSeqTranspAnt and are stored under piSeqTranspAtu, with seq_lacunidtransp
        /// counting from 1 per unit. nlacre is trimmed and concatenated raw. A failure skips this
        /// unit's remaining seals only.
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
                        if (GravaMdfe.gravalacrestrans[i].seq_nfe == piNfeSeq && GravaMdfe.gravalacrestrans[i].seq_unidtransp == piSeqTranspAnt)
                        {
                            string cLacre = GravaMdfe.gravalacrestrans[i].nlacre.Trim();
                            nSeqLac = nSeqLac + 1;
                            SqlDb = "INSERT INTO MDFELACUNIDTRANSP (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_lacunidtransp,  nlacre) "
                                 + " VALUES ("
                                 + idmdfe + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + nSeqLac
                                 + ", " + cLacre + ")";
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
        /// Writes the cargo units of one transport unit, matched by seq_nfe and the input unit
        /// number and renumbered from 1 per transport unit. Each one's seals are then written
        /// through gravaMdfeLacUnidCarga. The handling of qtdRat, including the comma-to-dot
        /// replacement, mirrors gravaMdfeUnidTransp.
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
                        
                        if (GravaMdfe.gravaunicarga[i].seq_nfe == piNfeSeq && GravaMdfe.gravaunicarga[i].seq_unidtransp == piSeqTranspAnt)
                        {
                            nSeq_UnidCarga = nSeq_UnidCarga + 1;
                            Int32 ntipounidcarga = GravaMdfe.gravaunicarga[i].tpUnidCarga;
                            string idunidcarga = GravaMdfe.gravaunicarga[i].idUnidCarga.Trim();
                            string qtdrat = Funcoes.retSQLDecimal(GravaMdfe.gravaunicarga[i].qtdRat.ToString());
                            SqlDb = "INSERT INTO MDFEUNIDCARGANFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_unidcarganfe,  tpunidcarga,  idunidcarga";
                            // qtdRat adds its column only when its text form is non-blank; the
                            // value below is added under the same test.
                            if (!(Convert.ToString(GravaMdfe.gravaunicarga[i].qtdRat)).Trim().Equals("")) SqlDb += ",  qtdrat";
                            SqlDb = SqlDb + ")  VALUES (" + idmdfe + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + nSeq_UnidCarga
                                + ", " + ntipounidcarga + ", " + Funcoes.retSQLString(idunidcarga);
                            if (!(Convert.ToString(GravaMdfe.gravaunicarga[i].qtdRat)).Trim().Equals(""))
                                SqlDb = SqlDb + ", " + qtdrat.ToString().Replace(",", ".");
                            SqlDb = SqlDb + ")";
                            dbCommandDMS.CommandText = SqlDb;
                            dbCommandDMS.ExecuteNonQuery();
                            // Passes the input cargo number seq_unidcarga for matching and
                            // nSeq_UnidCarga as the stored key, the same two-number scheme used
                            // for transport units.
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
        /// Writes the seals of one cargo unit from gravaunilaccarga, matched on three input keys:
        /// document, input transport-unit number and input cargo-unit number. They are stored under
        /// the new transport and cargo numbers, with seq_lacunidcarganfe counting from 1. Unlike
        /// transport-unit seals, nlacre is quoted through retSQLString.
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
                        if (GravaMdfe.gravaunilaccarga[i].seq_nfe == piNfeSeq && GravaMdfe.gravaunilaccarga[i].seq_unidtransp == piSeqTranspAnt 
                            && GravaMdfe.gravaunilaccarga[i].seq_UnidCarga == piSeqCargaAnt)
                        {
                            nSeq_UnidCarga_Lac = nSeq_UnidCarga_Lac + 1;
                            string nLacre = GravaMdfe.gravaunilaccarga[i].nlacre.Trim();
                            SqlDb = "INSERT INTO MDFELACUNIDCARGANFE (IDMDFE,  seq_nfe,  seq_unidtranspnfe,  seq_unidcarganfe,  seq_lacunidcarganfe,  nlacre)  VALUES ("
                                + idmdfe + ", " + piNfeSeq + ", " + piSeqTranspAtu + ", " + piSeqCargaAtu + ", " 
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
        /// Replaces the trailer rows; each gets the next number after the BuscaSeq base. placa,
        /// tara, capkg, tpcar and ufveic are always written. cint, renavam, capm3 and the owner
        /// block are added to both the column and value lists under matching tests.
        /// </summary>
        private static bool gravaMdfeReboque(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlReboque = "";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM MDFEVEICREBOQUE WHERE IDMDFE = " + idmdfe;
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
                        
                        // The owner document is unmasked first; a blank result drops the whole
                        // owner block. rntrc and tpprop are still converted for every trailer, so
                        // a value that cannot be converted fails the writer even when the owner
                        // block is left out.
                        string cpf_cnpj = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravareboque[i].cpf_cnpj.Trim());
                        string nomeProp = GravaMdfe.gravareboque[i].nomeProp.Trim(); 
                        string ie = GravaMdfe.gravareboque[i].inscEst.Trim(); 
                        Int32 rntrc = Convert.ToInt32(GravaMdfe.gravareboque[i].rntrc);
                        string UfProp = GravaMdfe.gravareboque[i].uf.Trim();
                        Int32 tipoProp = Convert.ToInt32(GravaMdfe.gravareboque[i].tpprop);

                        Int32 tipoCarr = Convert.ToInt32(GravaMdfe.gravareboque[i].tpcar);
                        string UfVeic = GravaMdfe.gravareboque[i].ufveic.Trim();                        

                        SqlReboque = "INSERT INTO MDFEVEICREBOQUE  (idmdfe,   seq_veicreboque,   placa,   tara,   capkg,   tpcar,   ufveic ";

                        if (!cInt.Trim().Equals("")) SqlReboque += ", cint";
                        if (!RENAVAM.Trim().Equals("")) SqlReboque += ", renavam";
                        // A null capM3 leaves its column out; the value is added below under the
                        // same test.
                        if (capM3 != null) SqlReboque += ", capm3";
                        if (!cpf_cnpj.Trim().Equals("")) SqlReboque += ", cpf_cnpj, xnome, ie, rntrc, uf, tpprop";
                        SqlReboque += ")  VALUES  ( " + idmdfe + ", " + nSequencia + ", " + Funcoes.retSQLString(Placa) + ", " + tara + ", " + capKg +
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
        /// Replaces the toll-voucher rows. The running number from BuscaSeq goes into the column
        /// named seq_nfe. Supplier and payer documents are quoted, ncompra is concatenated raw and
        /// the value goes through retSQLDecimal.
        /// </summary>
        private static bool gravaMdfeValePed(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlValePedagio = "", SqlDb = "INSERT INTO mdfeValePed  (idmdfe,   seq_nfe,   cnpjforn,   cpf_cnpjpg,   ncompra,   vvaleped)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM mdfeValePed WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravavalepedagio.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "MDFEVALEPED", transacao);
                    for (int i = 0; i < GravaMdfe.gravavalepedagio.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        string cnpfoForn = GravaMdfe.gravavalepedagio[i].cnpjforn.Trim();
                        string cpfcnpjTran = GravaMdfe.gravavalepedagio[i].cpf_cnpjpg.Trim();
                        string nCompra = GravaMdfe.gravavalepedagio[i].ncompra.Trim();
                        string valorVale = GravaMdfe.gravavalepedagio[i].vvaleped.ToString();

                        SqlValePedagio = SqlDb + idmdfe + ", " + nsequencia + ", " + Funcoes.retSQLString(cnpfoForn) + ", " + Funcoes.retSQLString(cpfcnpjTran) + ", " +
                            nCompra + ", " + Funcoes.retSQLDecimal(valorVale) + ")";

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
        /// Replaces the cargo-insurance rows and their endorsements; mdfeaverbseg is cleared here
        /// because gravaMdfeAverbSeg only inserts. Each policy gets the next number after the
        /// BuscaSeq base. gravaMdfeAverbSeg matches that number against seq_seguro, so endorsement
        /// numbering in the input has to line up with it.
        /// </summary>
        private static bool gravaMdfeSeguroCarga(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {

            string SqlSeguroCarga = "", SqlDb = 
                "INSERT INTO mdfesegurocarga  (idmdfe,   seq_segurocarga,   respseg,   cpf_cnpj,   xseg,   cnpj_seg,   napol)  VALUES  ( ";
            try
            {
                string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
                dbCommandDMS.CommandText = "DELETE FROM mdfesegurocarga WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                dbCommandDMS.CommandText = "DELETE FROM mdfeaverbseg WHERE IDMDFE = " + idmdfe;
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

                        SqlSeguroCarga = SqlDb + idmdfe + ", " + nsequencia + ", " + respSeg + ", " + Funcoes.retSQLString(cpfcnpjResp) + ", " +
                             Funcoes.retSQLString(xsg) + ", " + Funcoes.retSQLString(cnpjSeguradora) +
                             ", " + Funcoes.retSQLString(nApolice) + ")";

                        dbCommandDMS.CommandText = SqlSeguroCarga;
                        dbCommandDMS.ExecuteNonQuery();
                        // Runs right after its policy row is inserted. Its failures only set
                        // MsgErro, so the loop continues with the next policy.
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
        /// Writes the endorsements of one policy, numbered from 1 per policy in input order. Two
        /// entries for policy 3 are stored as (3, 1) and (3, 2). Errors are logged and put in
        /// MsgErro but not thrown.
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
                    if (GravaMdfe.gravaaverbseguro[i].seq_seguro == piSeq_Seguro)
                    {
                        string nAverb = GravaMdfe.gravaaverbseguro[i].nAverb.Trim();
                        sequencia = sequencia + 1;
                        SqlDb = "INSERT INTO mdfeaverbseg (IDMDFE,  SEQ_SEGUROCARGA,  SEQ_AVERBSEG,  NAVER)  VALUES ("
                            + idmdfe + ", " + piSeq_Seguro + ", " + sequencia + ", " + Funcoes.retSQLString(nAverb) + ")";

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
        /// Replaces the freight-payment rows, each numbered after the BuscaSeq base. xNome,
        /// vContrato, tpForPag and vadiant are always written. The bank, institution, foreign-id
        /// and document fields are written only when non-blank after trimming or unmasking.
        /// </summary>
        private static bool gravaMdfePagamentosFrete(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlPagFrete = "";
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.CommandText = "DELETE FROM MDFEPAGFRETE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravapagfrete.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "mdfepagfrete", transacao);
                    for (int i = 0; i < GravaMdfe.gravapagfrete.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        string cpfcnpj_Des = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravapagfrete[i].cpf_cnpj.Trim());
                        // Already quoted here, so it is concatenated without a second
                        // retSQLString.
                        string Nome = Funcoes.retSQLString(GravaMdfe.gravapagfrete[i].nome_resp.Trim());
                        string idEstrangeiro = GravaMdfe.gravapagfrete[i].id_estran.Trim();
                        string ValorContrato = Funcoes.retSQLDecimal(GravaMdfe.gravapagfrete[i].valor_contrato.ToString());
                        Int32 formaPgt = GravaMdfe.gravapagfrete[i].ind_forma_pag;
                        string NumBco = GravaMdfe.gravapagfrete[i].numero_banco.Trim();
                        string AgBco = GravaMdfe.gravapagfrete[i].ag_banco.Trim();
                        string CNPJ_IP = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaMdfe.gravapagfrete[i].cnpj_inst.Trim());
                        string IdEvento = "";
                        string Vadiant = Funcoes.retSQLDecimal(GravaMdfe.gravapagfrete[i].vadiant.ToString());

                        // An idevento of 0 is treated as absent and drops the idevento column.
                        if (GravaMdfe.gravapagfrete[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravapagfrete[i].idevento.ToString();
                        }

                        SqlPagFrete = "INSERT INTO MDFEPAGFRETE  (idMDFe,   seq_PagFrete,   xNome,   vContrato,   tpForPag ";
                        if (!cpfcnpj_Des.Trim().Equals("")) SqlPagFrete += ", cpf_cnpj";
                        if (!NumBco.Trim().Equals("")) SqlPagFrete += ", num_banco";
                        if (!AgBco.Trim().Equals("")) SqlPagFrete += ", ag_banco";
                        if (!CNPJ_IP.Trim().Equals("")) SqlPagFrete += ", cnpj_inst";
                        if (!idEstrangeiro.Trim().Equals("")) SqlPagFrete += ", id_estrang";
                        // Each optional column is matched by the same test in the values part
                        // below, in the same order.
                        if (!IdEvento.Trim().Equals("")) SqlPagFrete += ", idevento";
                        SqlPagFrete += ", vadiant";
                        SqlPagFrete += ")  VALUES  ( " + idmdfe + ", " + nsequencia + ", " + Nome + ", " + ValorContrato + ", "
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
        /// Replaces the payment components. seq_PagFrete is copied from the input rather than
        /// computed, so it has to match the numbers gravaMdfePagamentosFrete just assigned.
        /// seq_CompPag continues from its own BuscaSeq base, and a null desc_outros is treated as
        /// empty.
        /// </summary>
        private static bool gravaMdfeCompPag(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlCompPag = "";
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.CommandText = "DELETE FROM MDFECOMPPAG WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravacomppag.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(idmdfe, "mdfeCompPag", transacao);
                    for (int i = 0; i < GravaMdfe.gravacomppag.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        Int32? seqPagFrete = GravaMdfe.gravacomppag[i].seq_pagfrete;
                        string TpComp = GravaMdfe.gravacomppag[i].tpcomp.Trim().ToString();
                        string DescOutr = "";
                        if (GravaMdfe.gravacomppag[i].desc_outros != null)
                        {
                            DescOutr = GravaMdfe.gravacomppag[i].desc_outros.Trim().ToString();
                        }
                        string VComp = Funcoes.retSQLDecimal(GravaMdfe.gravacomppag[i].valor_comp.ToString());
                        string IdEvento = "";
                        // idevento 0 again means absent, as in the payment rows.
                        if (GravaMdfe.gravacomppag[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravacomppag[i].idevento.ToString();
                        }

                        SqlCompPag = "INSERT INTO MDFECOMPPAG  (idMDFe,   seq_PagFrete,   seq_CompPag,   tpComp,   vComp ";
                        if (!DescOutr.Trim().Equals("")) SqlCompPag += ", desc_outros";
                        if (!IdEvento.Trim().Equals("")) SqlCompPag += ", idevento";
                        SqlCompPag += ")  VALUES  ( " + idmdfe + ", " + seqPagFrete + ", " + nsequencia + ", " + Funcoes.retSQLString(TpComp) +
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
        /// Replaces the installments with the same scheme: seq_PagFrete from the input, seq_ParcPag
        /// from a BuscaSeq base. SqlParcPag holds the MDFe id, and SqlDb holds the statement. The
        /// installment number and due date are both sent as quoted strings.
        /// </summary>
        private static bool gravaMdfeParcelaPagFrete(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlParcPag = GravaMdfe.gravadadosmdfe.idMDFe;
            string SqlDb = "";
            try
            {
                dbCommandDMS.CommandText = "DELETE FROM MDFEPARCPAG WHERE IDMDFE = " + SqlParcPag;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaparcpag.Count > 0)
                {
                    int nsequencia = ControleBanco.BuscaSeq(SqlParcPag, "mdfeParcPag", transacao);
                    for (int i = 0; i < GravaMdfe.gravaparcpag.Count; i++)
                    {
                        nsequencia = nsequencia + 1;

                        Int32? seqPagFrete = GravaMdfe.gravaparcpag[i].seq_pagamentofrete;
                        string numero_parcela = Funcoes.retSQLString(GravaMdfe.gravaparcpag[i].numero_parcela);
                        string data_vencimento = Funcoes.retSQLString(GravaMdfe.gravaparcpag[i].data_vencimento.Trim());
                        string valor_parcela = GravaMdfe.gravaparcpag[i].valor_parcela.ToString();
                        string IdEvento = "";
                        // A zero idevento leaves the column out, matching the other payment
                        // writers.
                        if (GravaMdfe.gravaparcpag[i].idevento != 0)
                        {
                            IdEvento = GravaMdfe.gravaparcpag[i].idevento.ToString();
                        }

                        SqlDb = "INSERT INTO MDFEPARCPAG  (idMDFe,   seq_PagFrete,   seq_ParcPag,   num_parc,   dt_vencimento,   vParcPag ";
                        if (!IdEvento.Trim().Equals("")) SqlDb += ", idevento";
                        SqlDb = SqlDb + ")  VALUES  ( " + SqlParcPag + ", " + seqPagFrete + ", " + nsequencia + ", " + 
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
        /// Replaces the single predominant-product row. The insert happens only when gravaprodpre
        /// and its tpcarga are present. tpcarga and desc_prod are always written; each remaining
        /// field adds its column only when non-blank.
        /// </summary>
        private static bool gravaMdfeProdPredominante(TcGravaMdfe GravaMdfe, ref string MsgErro)
        {
            string SqlProdPred = "";
            string idmdfe = GravaMdfe.gravadadosmdfe.idMDFe;
            try
            {
                dbCommandDMS.CommandText = "DELETE FROM MDFEPRODPRE WHERE IDMDFE = " + idmdfe;
                dbCommandDMS.ExecuteNonQuery();
                if (GravaMdfe.gravaprodpre != null)
                {
                    if (GravaMdfe.gravaprodpre.tpcarga != null)
                    {
                        // cregiao carries the quoted tpcarga and gtin carries the quoted
                        // desc_prod, which fill tpcarga and xProd. The raw gtin value is held in
                        // cEAN.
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

                        SqlProdPred = "INSERT INTO MDFEPRODPRE  (idMDFe,   tpcarga,   xProd ";
                        // Each optional field is trimmed unconditionally, so a null one throws and
                        // the catch returns false. The column list and the value list use the same
                        // eight tests in the same order.
                        if (!cEAN.Trim().Equals("")) SqlProdPred += ", gtin";
                        if (!ncm.Trim().Equals("")) SqlProdPred += ", ncm";
                        if (!DxCep.Trim().Equals("")) SqlProdPred += ", cep_carrega";
                        if (!Dy.Trim().Equals("")) SqlProdPred += ", lat_carrega";
                        if (!Dx.Trim().Equals("")) SqlProdPred += ", long_carrega";
                        if (!HxCep.Trim().Equals("")) SqlProdPred += ", cep_desc";
                        if (!Hy.Trim().Equals("")) SqlProdPred += ", lat_desc";
                        if (!Hx.Trim().Equals("")) SqlProdPred += ", long_desc";
                        SqlProdPred += ")  VALUES  ( " + idmdfe + ", " + cregiao + ", " + gtin;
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
