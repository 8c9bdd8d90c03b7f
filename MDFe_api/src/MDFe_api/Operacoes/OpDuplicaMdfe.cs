/*
 * Duplicates an existing manifest. It reads the source through OpSelecionaMdfe, draws a new number
 * from OpTmdfe's sequence for the cnpj and series, and draws a new numeric code from a second
 * sequence. It builds the access key from those values, then copies each section into one
 * TcGravaMdfe, and OpGravaMdfe.GravaDadosMdfes saves that whole payload in a single call. The
 * order is fixed: the key and the copied rows need both sequence values, and those values pass
 * from step to step through the thread-static fields. Any failure inside the try becomes MsgErro
 * in the returned JSON and is not thrown to the caller.
 */
using System;
using System.Collections.Generic;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Duplicates a manifest under a new number, numeric code and access key. The fields below are
    /// kept per thread and are overwritten on each call.
    /// </summary>
    public class OpDuplicaMdfe
    {
        /// <summary>
        /// Each of these fields is assigned inside DuplicaMDfe before it is read, so a value left
        /// by an earlier call on the same thread is never used. gsCodNumerico is set only once the
        /// code sequence succeeds.
        /// </summary>
        [ThreadStatic]
        private static string gsCodNumerico = "";
        /// <summary>
        /// Set only after the number sequence returns an empty MgsErro. It feeds the access key and
        /// the Numero of the new record.
        /// </summary>
        [ThreadStatic]
        private static string NumeroMDFe = "";
        /// <summary>
        /// Issue date as dd/MM/yyyy. Besides dataEmissao, it supplies the year/month part of the
        /// access key.
        /// </summary>
        [ThreadStatic]
        private static string gsEmissaoMDFe = "";
        /// <summary>
        /// Issue time. It is first the HH:mm:ss text and then the ConverteHora result, which is
        /// what reaches horaEmissao.
        /// </summary>
        [ThreadStatic]
        private static string gsHoraMDFe = "";
        /// <summary>
        /// Built once per call and written only to ChaveAcesso of the new header row.
        /// </summary>
        [ThreadStatic]
        private static string gsChaveAcesso = "";

        /// <summary>
        /// Copies manifest idMdfe of this cnpj into a new record with a new number, code and key.
        /// Status is "1", issue date and time are now, and the totals are reset. Returns
        /// TcDuplicaMdfe JSON carrying the new number and code, plus MsgErro when any step set
        /// msgerro.
        /// </summary>
        public static string DuplicaMDfe(string cnpj, int serieMdfe, int idMdfe, string Uf, string FormaEmissao)
        {
            // Reply from the number sequence. Its Codigo becomes the new manifest number.
            TcRetorno.Retorno vrRetorno = new TcRetorno.Retorno();
            // Reply from the numeric-code sequence. It is kept apart from vrRetorno so each step
            // checks its own MgsErro.
            TcRetorno.Retorno vrDeGravaRetorno = new TcRetorno.Retorno();
            // Response object. NumeroMdfe and CodigoId are filled as soon as each sequence
            // succeeds, so a later failure still returns them next to MsgErro.
            TcDuplicaMdfe vrDeDuplicaMdfe = new TcDuplicaMdfe();
            // Source manifest, replaced by the deserialized selection. Every section below reads
            // from it.
            TcMdfe atualizaMdfe = new TcMdfe();
            // Write payload. A section that is never assigned stays null in the serialized JSON.
            TcGravaMdfe gravaMdfe = new TcGravaMdfe();
            // Empty means success. Sequence errors, the save reply and the catch all write here,
            // and the finally block tests it.
            string msgerro = "";
            // Filled only in the finally block, so it holds JSON on both the success path and the
            // error path.
            string RetJson = "";

            #region Declaração de Variaveis
            // Date and time are read by two separate Now calls. A call near midnight can pair one
            // day's date with the next day's time.
            gsEmissaoMDFe = System.DateTime.Now.ToString("dd/MM/yyyy");
            // HH is the 24-hour clock, so 14:05:09 stays "14:05:09" rather than becoming a 2 PM
            // form.
            gsHoraMDFe = System.DateTime.Now.ToString("HH:mm:ss");
            // The converted text replaces the raw one. Only the converted form is copied to
            // horaEmissao.
            gsHoraMDFe = Funcoes.ConverteHora(gsHoraMDFe);
            #endregion

            // Every step from reading the source to saving the copy sits in this try. An exception
            // skips the remaining sections, and no partial payload is saved.
            try
            {
                // The source manifest is read first. Every section below copies from it, and only
                // the ids change to the new code.
                string SelMdfe = OpSelecionaMdfe.SelecionaMdfes(cnpj, idMdfe.ToString());
                // idMdfe travels as text. The read is limited to this cnpj, so the source must
                // belong to the issuer that is copying it.
                atualizaMdfe = TcMdfe.Deserializa(SelMdfe);

                #region Seqüencial MDFe
                // The number is taken per cnpj and series. A copy into series 2 draws from series
                // 2's sequence, not from the source's series.
                string vstJson = OpTmdfe.TmdfeProxNumeroMDFe(cnpj, serieMdfe.ToString());
                // Expected shape: an empty MgsErro with Codigo holding the number, or a non-empty
                // MgsErro holding the reason.
                vrRetorno = TcRetorno.Deserializa(vstJson);
                // A null MgsErro is treated as a failure, like a non-empty one, and the copy
                // stops.
                if (vrRetorno.MgsErro != null)
                {
                    // Example: MgsErro "" with Codigo "125" sets NumeroMDFe to "125". MgsErro
                    // "falha" copies "falha" into msgerro instead.
                    if (!vrRetorno.MgsErro.Equals(""))
                    {
                        msgerro = vrRetorno.MgsErro;
                    }
                    else
                    {
                        // The number is kept both in the thread-static field for later steps and
                        // in the response for the caller.
                        NumeroMDFe = vrRetorno.Codigo;
                        vrDeDuplicaMdfe.NumeroMdfe = vrRetorno.Codigo;
                    }
                }
                // The thrown text carries msgerro. The catch then wraps it again, so the final
                // MsgErro reads "Erro ao Duplicar MDF-e Erro ao realizar a Duplicação da MDF-e"
                // followed by the exception text.
                if (vrRetorno.MgsErro == null || !msgerro.Equals(""))
                    throw new Exception("Seqüencial MDFe não obtido " + msgerro);
                #endregion

                #region Código Numérico MDFe
                // A fresh numeric code from its own sequence. It becomes idMDFe of every copied
                // child row, and the last field of the access key.
                string vstJsonCodNum = OpTmdfe.TmdfeProxId();
                // TmdfeProxId takes no cnpj or series, so this code comes from a sequence separate
                // from the number.
                vrDeGravaRetorno = TcRetorno.Deserializa(vstJsonCodNum);
                // The same three outcomes as the number step: a null MgsErro, a non-empty one, or
                // an empty one with Codigo.
                if (vrDeGravaRetorno.MgsErro != null)
                {
                    if (!vrDeGravaRetorno.MgsErro.Equals(""))
                    {
                        msgerro = vrDeGravaRetorno.MgsErro;
                    }
                    else
                    {
                        // From here on, this value replaces the source id in each copied row that
                        // carries an id.
                        gsCodNumerico = vrDeGravaRetorno.Codigo;
                        vrDeDuplicaMdfe.CodigoId = vrDeGravaRetorno.Codigo;
                    }
                }
                // When the number step has already thrown, this check is never reached. It only
                // guards the code step itself.
                if (vrDeGravaRetorno.MgsErro == null || !msgerro.Equals(""))
                    throw new Exception("Código Numérico MDFe não obtido " + msgerro);
                #endregion

                #region Chave de Acesso
                // The key is built from these values in this order: IBGE state code, issue
                // year/month, cnpj, model "58", series, the new number, emission form and the
                // numeric code. It must run after both sequence calls, because it uses NumeroMDFe
                // and gsCodNumerico.
                gsChaveAcesso = TcChaveAcesso.GerachaveAcesso(
                                                        Funcoes.CodigoIbgeUF(Uf).ToString(),
                                                        Funcoes.CoverteDataAAMM(gsEmissaoMDFe),
                                                        cnpj, "58",
                                                        serieMdfe.ToString(),
                                                        NumeroMDFe.Trim(),
                                                        FormaEmissao,
                                                        gsCodNumerico);
                #endregion

                #region Monta JSON
                #region Mdfe
                // Each single section is copied only when the source has it and its idMDFe is set.
                // Otherwise the section stays null in the JSON being written.
                if (atualizaMdfe.mdfe != null)
                {
                    // An idMDFe of null marks a section the source lacks. Then the whole header is
                    // skipped and gravadadosmdfe stays null.
                    if (atualizaMdfe.mdfe.idMDFe != null)
                    {
                        // A fresh header object. Nothing from the source header is reused except
                        // the fields assigned below.
                        gravaMdfe.gravadadosmdfe = new TcGravaDadosMdfe();
                        // The new sequence number, not the source's number.
                        gravaMdfe.gravadadosmdfe.Numero = NumeroMDFe;
                        gravaMdfe.gravadadosmdfe.idMDFe = gsCodNumerico;
                        gravaMdfe.gravadadosmdfe.ChaveAcesso = gsChaveAcesso;
                        gravaMdfe.gravadadosmdfe.CNPJEmitente = cnpj;
                        // Issue date and time come from this call, not from the source.
                        gravaMdfe.gravadadosmdfe.dataEmissao = gsEmissaoMDFe;
                        gravaMdfe.gravadadosmdfe.horaEmissao = gsHoraMDFe;
                        // Status "1" is set unconditionally, whatever the status of the source.
                        gravaMdfe.gravadadosmdfe.Status = "1";
                        // Equals is called on dIniViagem, so a null start date throws and sends
                        // the whole copy to the catch. Only "" skips it.
                        if (!atualizaMdfe.mdfe.dIniViagem.Equals(""))
                            gravaMdfe.gravadadosmdfe.dataIniViagem = Funcoes.ConvertData(atualizaMdfe.mdfe.dIniViagem);
                        // Start time is copied as it stands, while the start date above goes
                        // through ConvertData.
                        gravaMdfe.gravadadosmdfe.horaIniViagem = atualizaMdfe.mdfe.hIniViagem;
                        // Emission form comes from the parameter. It is the same value that went
                        // into the access key, so the two agree.
                        gravaMdfe.gravadadosmdfe.FormaEmissao = FormaEmissao;
                        // Any value other than the exact text "False" maps to "1". That includes
                        // null, which throws here.
                        if (!atualizaMdfe.mdfe.indcanalverde.Equals("False"))
                            gravaMdfe.gravadadosmdfe.indCanalVerde = "1";
                        else
                            gravaMdfe.gravadadosmdfe.indCanalVerde = "0";
                        // Series comes from the parameter, matching the series used for the number
                        // sequence and the key.
                        gravaMdfe.gravadadosmdfe.SerieMDFe = serieMdfe.ToString();
                        // Emitter type is copied unchanged from the source.
                        gravaMdfe.gravadadosmdfe.TipoEmitente = atualizaMdfe.mdfe.tpEmit;
                        // The copy starts with no documents: NFe count, goods value and gross
                        // weight are zeroed, and the unit code is fixed at "1".
                        gravaMdfe.gravadadosmdfe.TotalNFe = "0";
                        // Transporter type is always blank in the copy, whatever the source held.
                        gravaMdfe.gravadadosmdfe.TipoTransportador = "";
                        gravaMdfe.gravadadosmdfe.VlrTotalMercdTransp = "0";
                        gravaMdfe.gravadadosmdfe.CodMedida = "1";
                        gravaMdfe.gravadadosmdfe.PBTMercTrans = "0";
                        //Outros dados
                        if (atualizaMdfe.mdfe.UFFim == null || atualizaMdfe.mdfe.UFFim.Equals(""))
                            gravaMdfe.gravadadosmdfe.UfDescarregamento = "";
                        else
                            gravaMdfe.gravadadosmdfe.UfDescarregamento = atualizaMdfe.mdfe.UFFim;
                        // Together with the UFFim block above, this maps null and "" to "" and
                        // copies any other state code unchanged.
                        if (atualizaMdfe.mdfe.UFIni == null || atualizaMdfe.mdfe.UFIni.Equals(""))
                            gravaMdfe.gravadadosmdfe.Ufini = "";
                        else
                            gravaMdfe.gravadadosmdfe.Ufini = atualizaMdfe.mdfe.UFIni;
                    }
                }
                #endregion

                #region Rodo
                // Road data is copied only when the source has it with an id.
                if (atualizaMdfe.rodo != null)
                {
                    if (atualizaMdfe.rodo.idMDFe != null)
                    {
                        gravaMdfe.gravarodomdfe = new TcRodo();
                        gravaMdfe.gravarodomdfe.idMDFe = gsCodNumerico;
                        // RNTRC is copied raw here, while the traction block below wraps its RNTRC
                        // with retSQLString.
                        gravaMdfe.gravarodomdfe.Rntrc = atualizaMdfe.rodo.Rntrc;
                    }
                }
                #endregion

                #region Tração
                // Traction vehicle block. Its presence is decided by the same null idMDFe rule.
                if (atualizaMdfe.tracao != null)
                {
                    if (atualizaMdfe.tracao.idMDFe != null)
                    {
                        gravaMdfe.gravatracaomdfe = new TcTracao();
                        gravaMdfe.gravatracaomdfe.idMDFe = gsCodNumerico;
                        // Empty or null fields go through retSQLNumero("") so every vehicle field
                        // gets the same empty form. Filled text columns go as SQL literals, as the
                        // client sends them to OpGravaMdfe.
                        if (atualizaMdfe.tracao.Capacidade == null || atualizaMdfe.tracao.Capacidade.Equals(""))
                            gravaMdfe.gravatracaomdfe.Capacidade = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.Capacidade = Funcoes.retSQLNumero(atualizaMdfe.tracao.Capacidade);
                        // Capacity, m³ capacity and tare use retSQLNumero in both branches, so
                        // they go as numbers when filled.
                        if (atualizaMdfe.tracao.CapacidadeM3 == null || atualizaMdfe.tracao.CapacidadeM3.Equals(""))
                            gravaMdfe.gravatracaomdfe.CapacidadeM3 = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.CapacidadeM3 = Funcoes.retSQLNumero(atualizaMdfe.tracao.CapacidadeM3);
                        // The agent code is a text column. Empty gives the retSQLNumero("") form,
                        // and any other value gives a quoted literal.
                        if (atualizaMdfe.tracao.CodAgPorto == null || atualizaMdfe.tracao.CodAgPorto.Equals(""))
                            gravaMdfe.gravatracaomdfe.CodAgPorto = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.CodAgPorto = Funcoes.retSQLString(atualizaMdfe.tracao.CodAgPorto);
                        if (atualizaMdfe.tracao.CodigoInternoVeiculo == null || atualizaMdfe.tracao.CodigoInternoVeiculo.Equals(""))
                            gravaMdfe.gravatracaomdfe.CodigoInternoVeiculo = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.CodigoInternoVeiculo = Funcoes.retSQLString(atualizaMdfe.tracao.CodigoInternoVeiculo);
                        // Plate has no empty check, so an empty plate goes through retSQLString
                        // and not the retSQLNumero("") form.
                        gravaMdfe.gravatracaomdfe.Placa = Funcoes.retSQLString(atualizaMdfe.tracao.Placa);
                        if (atualizaMdfe.tracao.Renavam == null || atualizaMdfe.tracao.Renavam.Equals(""))
                            gravaMdfe.gravatracaomdfe.Renavam = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.Renavam = Funcoes.retSQLString(atualizaMdfe.tracao.Renavam);
                        if (atualizaMdfe.tracao.Rntrc == null || atualizaMdfe.tracao.Rntrc.Equals(""))
                            gravaMdfe.gravatracaomdfe.Rntrc = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.Rntrc = Funcoes.retSQLString(atualizaMdfe.tracao.Rntrc);
                        if (atualizaMdfe.tracao.Tara == null || atualizaMdfe.tracao.Tara.Equals(""))
                            gravaMdfe.gravatracaomdfe.Tara = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.Tara = Funcoes.retSQLNumero(atualizaMdfe.tracao.Tara);
                        if (atualizaMdfe.tracao.TipoCarroceria == null || atualizaMdfe.tracao.TipoCarroceria.Equals(""))
                            gravaMdfe.gravatracaomdfe.TipoCarroceria = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.TipoCarroceria = Funcoes.retSQLString(atualizaMdfe.tracao.TipoCarroceria);
                        if (atualizaMdfe.tracao.TipoRodado == null || atualizaMdfe.tracao.TipoRodado.Equals(""))
                            gravaMdfe.gravatracaomdfe.TipoRodado = Funcoes.retSQLNumero("");
                        else
                            gravaMdfe.gravatracaomdfe.TipoRodado = Funcoes.retSQLString(atualizaMdfe.tracao.TipoRodado);
                        // The vehicle state also skips the empty check and is always wrapped as
                        // text.
                        gravaMdfe.gravatracaomdfe.UfVeiculoTracao = Funcoes.retSQLString(atualizaMdfe.tracao.UfVeiculoTracao);
                    }
                }
                #endregion

                #region Proprietario
                // Owner block. It exists only when the source has owner data with an id.
                if (atualizaMdfe.prop != null)
                {
                    if (atualizaMdfe.prop.idMDFe != null)
                    {
                        gravaMdfe.gravaprop = new TcProp();
                        gravaMdfe.gravaprop.idMDFe = gsCodNumerico;
                        // OpGravaMdfe writes the owner's text columns as given, so they go as
                        // SQL literals, as tração and condutor do.
                        gravaMdfe.gravaprop.CnpjCpfProprietario = Funcoes.retSQLString(atualizaMdfe.prop.CnpjCpfProprietario);
                        gravaMdfe.gravaprop.IEProprietario = Funcoes.retSQLString(atualizaMdfe.prop.IEProprietario);
                        gravaMdfe.gravaprop.NomeProprietario = Funcoes.retSQLString(atualizaMdfe.prop.NomeProprietario);
                        // Proprietario, seq and TipoProprietário are copied raw, without
                        // retSQLString.
                        gravaMdfe.gravaprop.Proprietario = atualizaMdfe.prop.Proprietario;
                        gravaMdfe.gravaprop.RntrcProprietario = Funcoes.retSQLString(atualizaMdfe.prop.RntrcProprietario);
                        gravaMdfe.gravaprop.seq = atualizaMdfe.prop.seq;
                        gravaMdfe.gravaprop.TipoProprietário = atualizaMdfe.prop.TipoProprietário;
                        gravaMdfe.gravaprop.UfProprietario = Funcoes.retSQLString(atualizaMdfe.prop.UfProprietario);
                    }
                }
                #endregion

                #region MDFe Carregar municio
                // The list sections dereference Count directly. A null list in the source throws,
                // and no part of the copy is saved.
                if (atualizaMdfe.mdfemuncarrega.Count > 0)
                {
                    // Municipalities keep code, name and UF raw, with no retSQLString wrapping,
                    // unlike the route list below.
                    gravaMdfe.gravamuniciocar = new List<TcMunicipio>();
                    TcMunicipio carregaMdfemuni = new TcMunicipio();

                    for (int i = 0; i < atualizaMdfe.mdfemuncarrega.Count; i++)
                    {
                        // A new object on each pass, so every list entry is a separate instance.
                        // The one made before the loop is discarded on the first pass.
                        carregaMdfemuni = new TcMunicipio();
                        carregaMdfemuni.idMDFe = gsCodNumerico;
                        carregaMdfemuni.MunicipioCod = atualizaMdfe.mdfemuncarrega[i].MunicipioCod;
                        carregaMdfemuni.MunicipioDes = atualizaMdfe.mdfemuncarrega[i].MunicipioDes;
                        carregaMdfemuni.UF = atualizaMdfe.mdfemuncarrega[i].UF;
                        gravaMdfe.gravamuniciocar.Add(carregaMdfemuni);
                    }
                }
                #endregion

                #region Percurso
                // Route states. Only the UF is carried over, and it goes as a SQL literal.
                if (atualizaMdfe.ufperc.Count > 0)
                {
                    gravaMdfe.gravaufperc = new List<TcMunicipio>();
                    TcMunicipio carregaufperc = new TcMunicipio();

                    for (int i = 0; i < atualizaMdfe.ufperc.Count; i++)
                    {
                        carregaufperc = new TcMunicipio();
                        carregaufperc.idMDFe = gsCodNumerico;
                        carregaufperc.UF = Funcoes.retSQLString(atualizaMdfe.ufperc[i].UF);
                        gravaMdfe.gravaufperc.Add(carregaufperc);
                    }
                }
                #endregion

                #region Condutor
                // Drivers. CPF and name go as SQL literals, one entry per source driver, in the
                // source order.
                if (atualizaMdfe.condutor.Count > 0)
                {
                    gravaMdfe.gravacondutor = new List<TcCondutor>();
                    TcCondutor carregacondutores = new TcCondutor();

                    for (int i = 0; i < atualizaMdfe.condutor.Count; i++)
                    {
                        carregacondutores = new TcCondutor();
                        carregacondutores.idMDFe = gsCodNumerico;
                        carregacondutores.Cpf = Funcoes.retSQLString(atualizaMdfe.condutor[i].Cpf);
                        carregacondutores.Nome = Funcoes.retSQLString(atualizaMdfe.condutor[i].Nome);
                        gravaMdfe.gravacondutor.Add(carregacondutores);
                    }
                }
                #endregion

                #region Ciots
                // CIOT entries. Both the CIOT number and the CPF/CNPJ go as literals.
                if (atualizaMdfe.ciots.Count > 0)
                {
                    gravaMdfe.gravaciots = new List<TcCIOTS>();
                    TcCIOTS carregaciots = new TcCIOTS();

                    for (int i = 0; i < atualizaMdfe.ciots.Count; i++)
                    {
                        carregaciots = new TcCIOTS();
                        carregaciots.idMDFe = gsCodNumerico;
                        carregaciots.CIOT = Funcoes.retSQLString(atualizaMdfe.ciots[i].CIOT);
                        carregaciots.CPF_CNPJ = Funcoes.retSQLString(atualizaMdfe.ciots[i].CPF_CNPJ);
                        gravaMdfe.gravaciots.Add(carregaciots);
                    }
                }
                #endregion

                #region Contratantes
                // Contractors keep only the CPF/CNPJ, as a literal.
                if (atualizaMdfe.contratantes.Count > 0)
                {
                    gravaMdfe.gravacontratantes = new List<TcContratantes>();
                    TcContratantes carregaContratantes = new TcContratantes();

                    for (int i = 0; i < atualizaMdfe.contratantes.Count; i++)
                    {
                        carregaContratantes = new TcContratantes();
                        carregaContratantes.idMDFe = gsCodNumerico;
                        carregaContratantes.CPF_CNPJ = Funcoes.retSQLString(atualizaMdfe.contratantes[i].CPF_CNPJ);
                        gravaMdfe.gravacontratantes.Add(carregaContratantes);
                    }
                }
                #endregion

                #region infAdFisco
                // Additional tax-authority information. It is copied only when present with an id.
                if (atualizaMdfe.infadfisco != null)
                {
                    if (atualizaMdfe.infadfisco.idMDFe != null)
                    {
                        gravaMdfe.gravainfadfisco = new TcInfAdFisco();
                        gravaMdfe.gravainfadfisco.idMDFe = gsCodNumerico;
                        gravaMdfe.gravainfadfisco.InfoAdicionais = Funcoes.retSQLString(atualizaMdfe.infadfisco.InfoAdicionais);
                    }
                }
                #endregion

                #region infCpl
                // Complementary information, under the same rule as the block above.
                if (atualizaMdfe.infcpl != null)
                {
                    if (atualizaMdfe.infcpl.idMDFe != null)
                    {
                        gravaMdfe.gravainfcpl = new TcInfCPL();
                        gravaMdfe.gravainfcpl.idMDFe = gsCodNumerico;
                        gravaMdfe.gravainfcpl.InfoCPL = Funcoes.retSQLString(atualizaMdfe.infcpl.InfoCPL);
                    }
                }
                #endregion

                #region Reboque
                // Trailers. The text fields are trimmed instead of wrapped with retSQLString.
                if (atualizaMdfe.reboque.Count > 0)
                {
                    gravaMdfe.gravareboque = new List<TcReboque>();
                    TcReboque reboque = new TcReboque();

                    for (int i = 0; i < atualizaMdfe.reboque.Count; i++)
                    {
                        reboque = new TcReboque();
                        // Capacity in kg and m³, and the tare further down, are copied with their
                        // type unchanged.
                        reboque.capkg = atualizaMdfe.reboque[i].capkg;
                        reboque.capm3 = atualizaMdfe.reboque[i].capm3;
                        // Trim is called on each text field. A null text field in a trailer row
                        // throws, while rntrc, tpcar and tpprop are null-checked first.
                        reboque.codintveic = atualizaMdfe.reboque[i].codintveic.Trim();
                        reboque.cpf_cnpj = atualizaMdfe.reboque[i].cpf_cnpj.Trim();
                        reboque.idMDFe = gsCodNumerico;
                        reboque.inscEst = atualizaMdfe.reboque[i].inscEst.Trim();
                        reboque.nomeProp = atualizaMdfe.reboque[i].nomeProp.Trim();
                        reboque.placa = atualizaMdfe.reboque[i].placa.Trim();
                        reboque.renavam = atualizaMdfe.reboque[i].renavam.Trim();
                        // When rntrc, tpcar or tpprop is null, the field keeps the default of the
                        // new TcReboque.
                        if (atualizaMdfe.reboque[i].rntrc != null)
                            reboque.rntrc = atualizaMdfe.reboque[i].rntrc.ToString();
                        reboque.tara = atualizaMdfe.reboque[i].tara;
                        if (atualizaMdfe.reboque[i].tpcar != null)
                            reboque.tpcar = atualizaMdfe.reboque[i].tpcar.ToString();
                        if (atualizaMdfe.reboque[i].tpprop != null)
                            reboque.tpprop = atualizaMdfe.reboque[i].tpprop.ToString();
                        reboque.uf = atualizaMdfe.reboque[i].uf.Trim();
                        reboque.ufveic = atualizaMdfe.reboque[i].ufveic.Trim();
                        gravaMdfe.gravareboque.Add(reboque);
                    }
                }
                #endregion

                #region Vale Pedagio
                // Toll vouchers. The supplier and payer ids are trimmed, and only the purchase
                // number is wrapped as a literal.
                if (atualizaMdfe.valepedagio.Count > 0)
                {
                    gravaMdfe.gravavalepedagio = new List<TcValePedagio>();
                    TcValePedagio valepedagio = new TcValePedagio();

                    for (int i = 0; i < atualizaMdfe.valepedagio.Count; i++)
                    {
                        valepedagio = new TcValePedagio();
                        valepedagio.idMDFe = gsCodNumerico;
                        // A null supplier or payer id throws here, just like the trailer text
                        // fields.
                        valepedagio.cnpjforn = atualizaMdfe.valepedagio[i].cnpjforn.Trim();
                        valepedagio.cpf_cnpjpg = atualizaMdfe.valepedagio[i].cpf_cnpjpg.Trim();
                        valepedagio.ncompra = Funcoes.retSQLString(atualizaMdfe.valepedagio[i].ncompra);
                        valepedagio.vvaleped = atualizaMdfe.valepedagio[i].vvaleped.ToString();
                        gravaMdfe.gravavalepedagio.Add(valepedagio);
                    }
                }
                #endregion

                #region Seguro Carga
                // Cargo insurance. The insurer, responsible party, policy and insurer name are
                // trimmed, and respseg goes to text.
                if (atualizaMdfe.segurocarga.Count > 0)
                {
                    gravaMdfe.gravaseguracarga = new List<TcSeguroCargas>();
                    TcSeguroCargas segurocarga = new TcSeguroCargas();

                    for (int i = 0; i < atualizaMdfe.segurocarga.Count; i++)
                    {
                        segurocarga = new TcSeguroCargas();
                        segurocarga.cnpj_seguradora = atualizaMdfe.segurocarga[i].cnpj_seguradora.Trim();
                        segurocarga.cpf_cnpj_resp = atualizaMdfe.segurocarga[i].cpf_cnpj_resp.Trim();
                        segurocarga.idMDFe = gsCodNumerico;
                        segurocarga.nApol = atualizaMdfe.segurocarga[i].nApol.Trim();
                        segurocarga.respseg = atualizaMdfe.segurocarga[i].respseg.ToString();
                        segurocarga.xseg = atualizaMdfe.segurocarga[i].xseg.Trim();
                        gravaMdfe.gravaseguracarga.Add(segurocarga);
                    }

                    //averbseguro

                    if (atualizaMdfe.averbseguro.Count > 0)
                    {
                        // Endorsements use an int idMDFe, unlike the string ids of the other
                        // sections.
                        gravaMdfe.gravaaverbseguro = new List<TcSeguroCarga.AverbacaoSeguro>();
                        TcSeguroCarga.AverbacaoSeguro averbacaoSeguro = new TcSeguroCarga.AverbacaoSeguro();
                        for (int i = 0; i < atualizaMdfe.averbseguro.Count; i++)
                        {
                            averbacaoSeguro = new TcSeguroCarga.AverbacaoSeguro();
                            // The numeric code must parse as an int here. A code that is empty or
                            // too large throws and stops the copy.
                            averbacaoSeguro.idMDFe = Convert.ToInt32(gsCodNumerico.Trim());

                            averbacaoSeguro.nAverb = atualizaMdfe.averbseguro[i].nAverb.Trim();

                            // The sequence links each endorsement back to its insurance row by
                            // position, and it is copied unchanged.
                            averbacaoSeguro.seq_seguro = Convert.ToInt32(atualizaMdfe.averbseguro[i].seq_seguro);

                            gravaMdfe.gravaaverbseguro.Add(averbacaoSeguro);

                        }
                    }

                }
                #endregion

                #region Prodpre
                // Copied only when the source has a predominant product row (idMDFe is 0 without).
                if (atualizaMdfe.prodpre != null && atualizaMdfe.prodpre.idMDFe != 0)
                {
                    // Predominant product. No idMDFe is set on the copied object in this block.
                    gravaMdfe.gravaprodpre = new TcProdPre();
                    TcProdPre pre = new TcProdPre();

                    // The product fields below are written to gravaMdfe.gravaprodpre.
                    pre = new TcProdPre();
                    gravaMdfe.gravaprodpre.tpcarga = atualizaMdfe.prodpre.tpcarga;
                    // The type and product descriptions are trimmed, so a null in either throws
                    // and stops the copy.
                    gravaMdfe.gravaprodpre.tpcarga_desc = atualizaMdfe.prodpre.tpcarga_desc.Trim();
                    gravaMdfe.gravaprodpre.desc_prod = atualizaMdfe.prodpre.desc_prod.Trim();
                    // Each of GTIN, NCM, CEPs and coordinates goes to text only when non-null, and
                    // otherwise stays at the object's default.
                    if (atualizaMdfe.prodpre.gtin != null)
                        gravaMdfe.gravaprodpre.gtin = atualizaMdfe.prodpre.gtin.ToString();
                    if (atualizaMdfe.prodpre.ncm != null)
                        gravaMdfe.gravaprodpre.ncm = atualizaMdfe.prodpre.ncm.ToString();
                    if (atualizaMdfe.prodpre.cep_carrega != null)
                        gravaMdfe.gravaprodpre.cep_carrega = atualizaMdfe.prodpre.cep_carrega.ToString();
                    if (atualizaMdfe.prodpre.lat_carrega != null)
                        gravaMdfe.gravaprodpre.lat_carrega = atualizaMdfe.prodpre.lat_carrega.ToString();
                    if (atualizaMdfe.prodpre.long_carrega != null)
                        gravaMdfe.gravaprodpre.long_carrega = atualizaMdfe.prodpre.long_carrega.ToString();
                    if (atualizaMdfe.prodpre.cep_desc != null)
                        gravaMdfe.gravaprodpre.cep_desc = atualizaMdfe.prodpre.cep_desc.ToString();
                    if (atualizaMdfe.prodpre.lat_desc != null)
                        gravaMdfe.gravaprodpre.lat_desc = atualizaMdfe.prodpre.lat_desc.ToString();
                    if (atualizaMdfe.prodpre.long_desc != null)
                        gravaMdfe.gravaprodpre.long_desc = atualizaMdfe.prodpre.long_desc.ToString();
                }
                #endregion

                #endregion

                // The complete payload, holding only the sections built above.
                var atualizaSerializado = TcGravaMdfe.Serializa(gravaMdfe);
                // Everything is saved in one call. An error it returns only sets msgerro, and the
                // new number and code still go back in the response.
                string RetDuplica = OpGravaMdfe.GravaDadosMdfes(atualizaSerializado);

                // Reply from the save. Its MgsErro follows the same convention as the sequence
                // replies.
                TcRetorno.Retorno DeRetorno = new TcRetorno.Retorno();
                DeRetorno = TcRetorno.Deserializa(RetDuplica);

                // Unlike the sequence steps, a null MgsErro here raises no error, and the copy
                // counts as saved.
                if (DeRetorno.MgsErro != null)
                {
                    if (!DeRetorno.MgsErro.Equals(""))
                    {
                        msgerro = DeRetorno.MgsErro;
                    }
                }
            }
            catch (Exception ex)
            {
                TcRetorno.Retorno oretorno = new TcRetorno.Retorno();
                // This replaces any msgerro set earlier in the try. The earlier message survives
                // only inside the exception text.
                msgerro = "Erro ao realizar a Duplicação da MDF-e " + ex.ToString();
                // The message is logged here, and again with its prefix in the finally block.
                Log.GravaLog(msgerro);
            }
            finally
            {
                // Both branches serialize the same object. Only the error case adds MsgErro and
                // writes it to the log.
                if (!msgerro.Equals(""))
                {
                    // Example: a save error "x" ends as MsgErro "Erro ao Duplicar MDF-e x".
                    vrDeDuplicaMdfe.MsgErro = "Erro ao Duplicar MDF-e " + msgerro;
                    Log.GravaLog(vrDeDuplicaMdfe.MsgErro);
                    RetJson = TcDuplicaMdfe.Serializa(vrDeDuplicaMdfe);
                }
                else
                {
                    // On success MsgErro stays unset, and the JSON carries just the new number and
                    // code.
                    RetJson = TcDuplicaMdfe.Serializa(vrDeDuplicaMdfe);
                }
            }
            // JSON from the finally block. On success and on a caught failure alike, the caller
            // gets a TcDuplicaMdfe document.
            return RetJson;
        }
    }
}
