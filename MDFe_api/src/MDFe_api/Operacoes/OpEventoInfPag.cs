/*
 * Replaces the payment rows of one MDFe in a single database transaction. GravaEvInfPag creates
 * the command and transaction, keeps them in the per-thread static fields and runs three writers
 * in fixed order, for MDFEPAGFRETE, MDFECOMPPAG and MDFEPARCPAG. Each writer deletes all rows of
 * its table for the MDFe, then inserts the payload's rows numbered from ControleBanco.BuscaSeq. A
 * writer that fails returns false and leaves a message in the shared ref string. The finally block
 * rolls back when that string is non-empty and commits otherwise, so the three tables change
 * together or not at all.
 */
using System;
using System.Data.Common;
using bancodados;
using api;
using api.Entidades;


namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Summary description for OpEventoInfPag
    /// </summary>
    public class OpEventoInfPag
    {

        //EventoInfPag
        [ThreadStatic]
        private static DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
        /// <summary>
        /// The command and transaction are per thread so concurrent requests do not share them. A
        /// ThreadStatic initializer runs only on the first thread that touches the class, which is
        /// why GravaEvInfPag always assigns a fresh command before the writers use it.
        /// </summary>
        [ThreadStatic]
        private static DbTransaction transacao;

        public OpEventoInfPag()
		{
		}

        public static string GravaEvInfPag(string idMdfe, string xml)
        {
            // A new command per call, with the transaction begun on its connection, is attached
            // before any writer runs. Every statement the writers issue goes through this command
            // and therefore joins the transaction.
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            // BeginTransaction sits outside the try, so if it throws the finally block does not
            // run and the exception reaches the caller.
            transacao = dbCommandDMS.Connection.BeginTransaction();
            dbCommandDMS.Transaction = transacao;
            TcGravaEvInfPag GravaEvInfPag = new TcGravaEvInfPag();
            String retorno = "";

            api.Entidades.TcRetorno.Retorno ret = new api.Entidades.TcRetorno.Retorno();

            try
            {
                Log.GravaLog("Antes TcGravaMdfe.Deserializa");
                GravaEvInfPag = TcGravaEvInfPag.Deserializa(xml);
                Log.GravaLog("Passou TcGravaMdfe.Deserializa");

                // The && short-circuits: if the MDFEPAGFRETE writer fails, MDFECOMPPAG is not
                // touched, and instalments run only after both succeed. The instalment writer's
                // result is not read; its failure still shows through the message it leaves in
                // retorno.
                if (gravaMdfePagamentosFrete(idMdfe, GravaEvInfPag, ref retorno)
                    && gravaMdfeCompPag(idMdfe, GravaEvInfPag, ref retorno))
                {
                    gravaMdfeParcelaPagFrete(idMdfe, GravaEvInfPag, ref retorno);
                }

            }
            catch (Exception e)
            {
                // Exceptions outside the writers, such as malformed XML in Deserializa, are
                // appended to retorno, so the finally block treats them as a failure and rolls
                // back.
                retorno = retorno + "Erro na Gravação de Dados do Evento Inf. Pagamentos! GravaEvInfPag(XXXXX)" + e.ToString();
                Log.GravaLog(retorno);
            }
            finally
            {
                // retorno doubles as the error accumulator, and non-empty means some step failed.
                // After this block it holds the serialized Retorno instead, whose MgsErro is empty
                // on commit.
                if (!retorno.Equals(""))
                {
                    ret.MgsErro = retorno;
                    transacao.Rollback();
                    Log.GravaLog(retorno);
                    retorno = api.Entidades.TcRetorno.Serializa(ret);
                    Log.GravaLog("GravaEvInfPag Serializa: " + retorno);
                }
                else
                {
                    ret.MgsErro = retorno;
                    transacao.Commit();
                    retorno = api.Entidades.TcRetorno.Serializa(ret);
                }
            }

            return retorno;
        }


        static bool gravaMdfePagamentosFrete(string idMdfe, TcGravaEvInfPag GravaEvInfPag, ref string MsgErro)
        {
            string cmdIns = "";

            try
            {   
                // A non-numeric idMdfe throws here, inside the try, and is reported as a failure
                // before anything is deleted.
                int id = Convert.ToInt32(idMdfe);

                // Delete-then-insert makes the payload the complete new set of rows for this MDFe,
                // so an empty list clears the table's rows for it.
                dbCommandDMS.CommandText = ("DELETE FROM MDFEPAGFRETE WHERE IDMDFE = " + id);
                dbCommandDMS.ExecuteNonQuery();

                if (GravaEvInfPag.gravapagfrete.Count > 0)
                {
                    // Sequence numbers start just above what BuscaSeq returns, read with the same
                    // transaction passed in. A return of 0 with three payments numbers them 1, 2
                    // and 3.
                    int iSeqPagFrete = ControleBanco.BuscaSeq(id.ToString(), "mdfepagfrete", transacao);
                    for (int i = 0; i < GravaEvInfPag.gravapagfrete.Count; i++)
                    {
                        iSeqPagFrete = iSeqPagFrete + 1;

                        string cpf_cnpj = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaEvInfPag.gravapagfrete[i].cpf_cnpj.Trim());
                        string nome_resp = Funcoes.retSQLString(GravaEvInfPag.gravapagfrete[i].nome_resp.Trim());
                        string id_estran = GravaEvInfPag.gravapagfrete[i].id_estran.Trim();
                        string valor_contrato = Funcoes.retSQLDecimal(GravaEvInfPag.gravapagfrete[i].valor_contrato.ToString());
                        int ind_forma_pag = GravaEvInfPag.gravapagfrete[i].ind_forma_pag;
                        string numero_banco = GravaEvInfPag.gravapagfrete[i].numero_banco.Trim();
                        string ag_banco = GravaEvInfPag.gravapagfrete[i].ag_banco.Trim();
                        string cnpj_inst = Funcoes.RetiraMascaraCPF_CNPJ_IE(GravaEvInfPag.gravapagfrete[i].cnpj_inst.Trim());
                        string iEvento = "";

                        string valor_adiantamento = Funcoes.retSQLDecimal(GravaEvInfPag.gravapagfrete[i].vadiant.ToString()); 
                        
                        // iEvento stays empty when the item's idevento is 0, which leaves the
                        // idevento column out of the insert.
                        if (GravaEvInfPag.gravapagfrete[i].idevento != 0)
                            iEvento = GravaEvInfPag.gravapagfrete[i].idevento.ToString();
                        
                        
                        // The column list and the VALUES list are built by the same sequence of
                        // tests, so each optional column and its value must be added or removed in
                        // both places in the same order. Blank optional fields are left out of the
                        // statement altogether, while vadiant is always written.
                        cmdIns = "INSERT INTO MDFEPAGFRETE "
                            + " (idMDFe, " + "  seq_PagFrete, " + "  xNome, " + "  vContrato, "
                            + "  tpForPag ";

                        if (!cpf_cnpj.Trim().Equals(""))
                            cmdIns = cmdIns +  ", cpf_cnpj";

                        if (!numero_banco.Trim().Equals(""))
                            cmdIns = cmdIns + ", num_banco";

                        if (!ag_banco.Trim().Equals(""))
                            cmdIns = cmdIns + ", ag_banco";

                        if (!cnpj_inst.Trim().Equals(""))
                            cmdIns = cmdIns + ", cnpj_inst";

                        if (!id_estran.Trim().Equals(""))
                            cmdIns = cmdIns + ", id_estrang";

                        if (!iEvento.Trim().Equals(""))
                            cmdIns = cmdIns + ", idevento";

                            cmdIns = cmdIns + ", vadiant";
                            
                            // nome_resp and valor_contrato were already turned into SQL text above
                            // and are spliced in without further quoting; ind_forma_pag is an int
                            // written directly.
                            cmdIns = cmdIns + ")" 
                            + "  VALUES"
                            + "  ( " + id + ", " + iSeqPagFrete + ", "  
                            + nome_resp + ", " + valor_contrato + ", "  
                            + ind_forma_pag;

                        if (!cpf_cnpj.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(cpf_cnpj);

                        if (!numero_banco.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(numero_banco);

                        if (!ag_banco.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(ag_banco);

                        if (!cnpj_inst.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(cnpj_inst);

                        if (!id_estran.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(id_estran);

                        if (!iEvento.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLNumero(iEvento);

                        cmdIns = cmdIns + ", " + valor_adiantamento;

                            cmdIns = cmdIns + ")";

                            dbCommandDMS.CommandText = cmdIns;
                            dbCommandDMS.ExecuteNonQuery();
                    }
                }


                return true;
            }
            catch (Exception e)
            {
                MsgErro = "ERRO gravaMdfePagamentosFrete(): " + e.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + cmdIns);
                return false;
            }
        }


        static bool gravaMdfeCompPag(string idMdfe, TcGravaEvInfPag GravaEvInfPag, ref string MsgErro)
        {
            string cmdIns = "";

            try
            {
                int id = Convert.ToInt32(idMdfe);

                dbCommandDMS.CommandText = ("DELETE FROM MDFECOMPPAG WHERE IDMDFE = " + id);
                dbCommandDMS.ExecuteNonQuery();

                if (GravaEvInfPag.gravacomppag.Count > 0)
                {
                    // Numbering of MDFECOMPPAG rows is independent of the payment rows.
                    // seq_pagfrete from the payload names the payment row, written by
                    // gravaMdfePagamentosFrete, that each component belongs to.
                    int iSeqCompPag = ControleBanco.BuscaSeq(id.ToString(), "mdfeCompPag", transacao);
                    for (int i = 0; i < GravaEvInfPag.gravacomppag.Count; i++)
                    {
                        iSeqCompPag = iSeqCompPag + 1;

                        int seq_pagfrete = GravaEvInfPag.gravacomppag[i].seq_pagfrete;
                        // A null tpcomp throws here and the writer reports failure, so the whole
                        // transaction rolls back; desc_outros alone may be null.
                        string tp_comp = GravaEvInfPag.gravacomppag[i].tpcomp.Trim().ToString();
                        string desc_outros = "";

                        if (GravaEvInfPag.gravacomppag[i].desc_outros != null)
                        {
                            desc_outros = GravaEvInfPag.gravacomppag[i].desc_outros.Trim().ToString();
                        }

                        string valor_comp = GravaEvInfPag.gravacomppag[i].valor_comp.ToString();
                        string iEvento = "";
                        if (GravaEvInfPag.gravacomppag[i].idevento != 0)
                            iEvento = GravaEvInfPag.gravacomppag[i].idevento.ToString();

                        // Same lockstep rule as the payment insert: desc_outros and idevento
                        // appear in the column list only when non-blank, and their values must
                        // follow in the same order.
                        cmdIns = "INSERT INTO MDFECOMPPAG "
                            + " (idMDFe, " + "  seq_PagFrete, " + "  seq_CompPag, "
                            + "  tpComp, " + "  vComp " ;

                        if (!desc_outros.Trim().Equals(""))
                            cmdIns = cmdIns + ", desc_outros";

                        if (!iEvento.Trim().Equals(""))
                            cmdIns = cmdIns + ", idevento";

                            cmdIns = cmdIns + ")" 
                            + "  VALUES"
                            + "  ( " + id + ", " + seq_pagfrete + ", " + iSeqCompPag + ", "
                            + Funcoes.retSQLString(tp_comp) + ", " + Funcoes.retSQLDecimal(valor_comp);
                           
                        if (!desc_outros.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLString(desc_outros);

                        if (!iEvento.Trim().Equals(""))
                            cmdIns = cmdIns + ", " + Funcoes.retSQLNumero(iEvento);

                            cmdIns = cmdIns + ")";

                        dbCommandDMS.CommandText = cmdIns;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }


                return true;
            }
            catch (Exception e)
            {
                MsgErro = "ERRO gravaMdfeCompPag(): " + e.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + cmdIns);
                return false;
            }
        }


        static bool gravaMdfeParcelaPagFrete(string idMdfe, TcGravaEvInfPag GravaEvInfPag, ref string MsgErro)
        {
            string cmdIns = "";

            try
            {
                int id = Convert.ToInt32(idMdfe);

                dbCommandDMS.CommandText = ("DELETE FROM MDFEPARCPAG WHERE IDMDFE = " + id);
                dbCommandDMS.ExecuteNonQuery();

                if (GravaEvInfPag.gravaparcpag.Count > 0)
                {
                    int iSeqParcPag = ControleBanco.BuscaSeq(id.ToString(), "mdfeParcPag", transacao);
                    for (int i = 0; i < GravaEvInfPag.gravaparcpag.Count; i++)
                    {
                        iSeqParcPag = iSeqParcPag + 1;


                        // seq_pagamentofrete ties each instalment to its MDFEPAGFRETE row, while
                        // seq_ParcPag is numbered from BuscaSeq for mdfeParcPag.
                        int seq_pagfrete = GravaEvInfPag.gravaparcpag[i].seq_pagamentofrete;                        
                        // num_parcela, data_vencimento and valor_parcela are converted to SQL text
                        // here and spliced unchanged into the VALUES list; only idevento is
                        // optional.
                        string num_parcela = Funcoes.retSQLString(GravaEvInfPag.gravaparcpag[i].numero_parcela);
                        string data_vencimento = Funcoes.retSQLString(GravaEvInfPag.gravaparcpag[i].data_vencimento.Trim());
                        string valor_parcela = Funcoes.retSQLDecimal(GravaEvInfPag.gravaparcpag[i].valor_parcela.ToString());
                        string iEvento = "";

                        if (GravaEvInfPag.gravaparcpag[i].idevento != 0)
                            iEvento = GravaEvInfPag.gravaparcpag[i].idevento.ToString();

                        cmdIns = "INSERT INTO MDFEPARCPAG "
                            + " (idMDFe, " + "  seq_PagFrete, " + "  seq_ParcPag, "
                            + "  num_parc, " + "  dt_vencimento, " + "  vParcPag ";

                        if (!iEvento.Trim().Equals(""))
                            cmdIns = cmdIns + ", idevento";


                            cmdIns = cmdIns + ")" 
                            + "  VALUES"
                            + "  ( " + id + ", " + seq_pagfrete + ", "  
                            + iSeqParcPag + ", "
                            + num_parcela + ", " + data_vencimento 
                            + ", " + valor_parcela;

                            if (!iEvento.Trim().Equals(""))
                                cmdIns = cmdIns + ", " + Funcoes.retSQLNumero(iEvento);


                            cmdIns = cmdIns + ")";


                        dbCommandDMS.CommandText = cmdIns;
                        dbCommandDMS.ExecuteNonQuery();
                    }
                }


                return true;
            }
            catch (Exception e)
            {
                MsgErro = "ERRO gravaMdfePagamentosFrete(): " + e.ToString();
                Log.GravaLog(MsgErro);
                Log.GravaLog("SQL:" + cmdIns);
                return false;
            }
        }

    }
}
