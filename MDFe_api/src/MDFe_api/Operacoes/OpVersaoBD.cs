/*
 * Checks the schema version recorded in the mdfebd table against the version the running program
 * expects, and tries to raise it. VersaoBD reads the highest recorded idbd, then walks upgrade
 * steps 1, 3, 4 and 5 in that order. Each step that applies is followed by an insert of its number
 * into mdfeBD, and the local version is raised so that later steps compare against it. Step 1
 * rebuilds the status and SEFAZ status lookup tables inside a transaction opened on the shared
 * per-thread command. Once that succeeds, later steps and their version inserts run inside the
 * same transaction until VersaoBD commits it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace MDFe_api.Operacoes
{
    public class OpVersaoBD
    {
        /// <summary>
        /// Per-thread transaction opened by ExecutaAtualizacao1 and committed by VersaoBD. It stays
        /// null when step 1 does not run or rolls back, and then the later version inserts execute
        /// with no explicit transaction attached.
        /// </summary>
        [ThreadStatic]
        private static DbTransaction transacao;
        /// <summary>
        /// Created again at each VersaoBD call, on that request's connection. Every statement
        /// except the version query reuses this command, so its
        /// CommandText is overwritten on each call and its Transaction carries over between calls.
        /// </summary>
        [ThreadStatic]
        private static DbCommand dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();

        /// <summary>
        /// Returns an empty string when the database is usable by program version piVersao,
        /// otherwise the text to show; cnpj is not read here. Example: recorded idbd 0 and piVersao
        /// 5. Steps 1, 3 and 4 apply and raise idbd to 4. If mdfepagfrete cannot be queried, step 5
        /// is skipped, idbd stays 4, and the result ends with "Versão Sistema: 5  -  versão BD:
        /// 4.".
        /// </summary>
        public static string VersaoBD(string cnpj, int piVersao)
        {
            // Starting value only; ExisteTabelaBD overwrites it with the highest recorded version,
            // or with 0 when mdfebd has no rows.
            int idbd = 0;
            // Collects error text that the steps append through their ref parameter, so it can
            // prefix the final mismatch message.
            string retorno = "";
            // Both resets must come before any step. The steps and FinalizaAtualizacaoBD all run
            // on dbCommandDMS, and the commit check below relies on transacao being null unless
            // step 1 opened one during this call.
            dbCommandDMS = ControleBanco.retornaConexao.CreateCommand();
            transacao = null;
            // A false result means the max query on mdfebd threw an exception, which
            // ExisteTabelaBD logs. Any such exception is treated here as the table being absent.
            if (ExisteTabelaBD(ref idbd))
            {
                // Upgrades run only when the recorded version is below the expected one. A
                // database at or above piVersao falls through to the per-version table checks
                // further down instead.
                if (!idbd.Equals(piVersao) && idbd < piVersao)
                {
                    // Steps run in ascending order, and each compares against idbd as raised by
                    // the step before, so a step whose number is not above idbd returns false. No
                    // step exists for version 2, so a successful step 3 lifts idbd from 1 straight
                    // to 3. If step 1 fails, idbd stays 0 and step 3 can still lift it to 3.
                    if (ExecutaAtualizacao1(idbd, ref retorno))
                    {
                        // Records version 1 on the shared command, so this insert commits or rolls
                        // back together with the rebuilt lookup tables.
                        FinalizaAtualizacaoBD(1, ref retorno);
                        idbd = 1;
                    }
                    // Steps 3 to 5 change no schema. They succeed only when their table is already
                    // present, and then only the version row is written.
                    if (ExecutaAtualizacao3(idbd, ref retorno))
                    {
                        FinalizaAtualizacaoBD(3, ref retorno);
                        idbd = 3;
                    }
                    if (ExecutaAtualizacao4(idbd, ref retorno))
                    {
                        FinalizaAtualizacaoBD(4, ref retorno);
                        idbd = 4;
                    }
                    if (ExecutaAtualizacao5(idbd, ref retorno))
                    {
                        FinalizaAtualizacaoBD(5, ref retorno);
                        idbd = 5;
                    }
                   
                    // The transaction is non-null only when step 1 opened it and kept it.
                    // Committing it also commits the version rows for steps 3 to 5, because they
                    // ran on the same command.
                    if ((transacao != null) && (transacao.Connection.State == ConnectionState.Open))
                    {
                        transacao.Commit();
                    }
                    // Any step that did not apply leaves idbd short of piVersao. The returned text
                    // then carries the accumulated step errors, followed by both version numbers.
                    if (piVersao != idbd)
                    {
                        retorno = retorno + "Versão do Sistema incompatível com a versão do BD.\nVersão Sistema: " + piVersao + "  -  versão BD: " + idbd + ".";
                        return retorno;
                    }
                }
                else if (piVersao == 3)
                {
                    // Reached when the recorded version already equals or exceeds piVersao. For
                    // program versions 3, 4 and 5 the table that the matching step checks is
                    // probed again, so a version row without its table is still reported.
                    if (!ExisteTabela("mdfelacunidcarganfe"))
                    {
                        retorno = retorno + "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfelacunidcarganfe.";
                        return retorno;
                    }
                }
                else if (piVersao == 4)
                {
                    // Same probe for version 4, using the table that ExecutaAtualizacao4 checks.
                    if (!ExisteTabela("mdfesegurocarga"))
                    {
                        retorno = retorno + "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfesegurocarga.";
                        return retorno;
                    }
                }
                else if (piVersao == 5)
                {
                    // Same probe for version 5, using the table that ExecutaAtualizacao5 checks.
                    if (!ExisteTabela("mdfepagfrete"))
                    {
                        retorno = retorno + "Versão do Sistema incompatível com a versão do BD.\nVerifique atualização do BD: criação da tabela mdfepagfrete.";
                        return retorno;
                    }
                }
                // The empty string is the success signal; every failure path in this method
                // returns non-empty text.
                return "";
            }
            else
            {
                // Reached when the version query threw an exception, whatever its cause.
                return "Tabela MDFEBD não encontrada na base de dados!\nRealizar a atualização de base de dados para entrar no Sistema!";
            }
        }
        /// <summary>
        /// Reads MAX(idbd) from mdfebd into pidbd and reports only whether the query ran without an
        /// exception. A true result with pidbd 0 means the table has no rows, because MAX then
        /// yields NULL, whose text does not parse. It builds its own command, independent of
        /// dbCommandDMS, and runs before any transaction is opened.
        /// </summary>
        public static bool ExisteTabelaBD(ref int pidbd)
        {
            string strSQL = "select max(idbd) as UltimaVersao from mdfebd ";
      
            DbCommand cmdTabela = ControleBanco.retornaConexao.CreateCommand();
            cmdTabela.CommandText = strSQL;
            try
            {
                DbDataReader dr;
                dr = cmdTabela.ExecuteReader();

                // An aggregate query returns one row even over an empty table, so Read normally
                // succeeds and pidbd is set from the value.
                if (dr.Read())
                {
                    // An empty or non-numeric value, such as the text of a NULL max, is coerced to
                    // 0 instead of failing.
                    if (!int.TryParse(dr["UltimaVersao"].ToString().Trim(), out pidbd))
                        pidbd = 0;
                }
                // The reader is closed before returning, so later commands can run on the same
                // connection.
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, not only a missing table, is logged together with the SQL text and
                // reported as false.
                Log.GravaLog(ex.ToString());
                Log.GravaLog("TmdfeBD.ExisteTabelaBD() SQL: " + strSQL);
                return false;
            }
        }
        /// <summary>
        /// Step 1, for a database below version 1: opens a transaction on the shared command's
        /// connection, empties mdfestatus and mdfeStaSef, and refills them with fixed lists.
        /// Returns true only when both refills succeed. On a failure it appends to psErro, rolls
        /// back, and detaches the transaction, so later steps run without one.
        /// </summary>
        private static bool ExecutaAtualizacao1(int piVersaoBD, ref string psErro)
        {
            bool bRetorno = true;

            if (piVersaoBD >= 1)
                return false;

            // The transaction is attached to dbCommandDMS itself. Every later statement on that
            // command, including ExisteTabela probes and the version inserts, runs inside it until
            // commit or rollback.
            transacao = dbCommandDMS.Connection.BeginTransaction();
            dbCommandDMS.Transaction = transacao;

            // Deleting first leaves both tables holding only the lists inserted below. On failure
            // the deletes are undone together with the inserts.
            limpaTabela("mdfestatus");
            limpaTabela("mdfeStaSef");
            if (!incluiStatusPadrao())
            {
                psErro = "Erro na inclusão dos Status tabela: mdfestatus!\n";
                bRetorno = false;
            }
            if (!incluiStasefDescricao())
            {
                psErro = psErro + "Erro na inclusão dos Status da SEFAZ tabela: mdfestasef!\n";
                bRetorno = false;
            }
            // Failure is detected through psErro, not bRetorno, so both lookup lists are attempted
            // before deciding. psErro is empty on entry here because this is the first step
            // VersaoBD runs.
            if (!psErro.Trim().Equals(""))
            {
                psErro = psErro + "Versão da base esta desatualizada e não foi possível realizar a atualização correta da base!";
                bRetorno = false;
                // Rolling back restores both lookup tables to their earlier contents. Clearing
                // both references keeps VersaoBD from committing and keeps later statements off
                // the ended transaction.
                transacao.Rollback();
                transacao = null;
                dbCommandDMS.Transaction = null;
            }
            return bRetorno;
        }
        /// <summary>
        /// Appends a row to mdfeBD recording version pIdbd, with the current date and time as
        /// integers produced by Funcoes.ConvertData and Funcoes.ConverteHora. The highest idbd
        /// across these rows is what ExisteTabelaBD reads as the current version. It runs on
        /// dbCommandDMS, so it joins step 1's transaction whenever one is attached.
        /// </summary>
        public static bool FinalizaAtualizacaoBD(int pIdbd, ref string psErro)
        {
            int datual = Convert.ToInt32(Funcoes.ConvertData(DateTime.Now.ToString("dd/MM/yyyy")));
            int hatual = Convert.ToInt32(Funcoes.ConverteHora(DateTime.Now.ToString("HH:mm:ss")));
            // All three values are ints and are concatenated without quoting.
            string strSQL = "insert into mdfeBD (idbd, datualizacao, hatualizacao)  values ( " + pIdbd + ", " + datual + ", " + hatual + " )";

            dbCommandDMS.CommandText = strSQL;
            try
            {
                dbCommandDMS.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Log.GravaLog(ex.ToString());
                Log.GravaLog("TmdfeBD.GravaChaveInsert() SQL: " + strSQL);
                // Rolls back everything the attached transaction holds, including step 1's table
                // rebuild, then appends a message to psErro.
                transacao.Rollback();
                psErro = psErro + "Tabela mdfeBD não encontrada na base de dados!\nRealizar a atualização de base de dados para entrar no Sistema!";
                return false;
            }
        }
        /// <summary>
        /// Table names are spliced into SQL text and cannot be passed as parameters, so only a
        /// letter or underscore followed by letters, digits or underscores is accepted. Example:
        /// "mdfepagfrete" passes, while "mdfe pag", "x;drop", "1abc" and null all fail.
        /// </summary>
        private static bool NomeTabelaValido(string psTabela)
        {
            return psTabela != null && Regex.IsMatch(psTabela, "^[A-Za-z_][A-Za-z0-9_]*$");
        }
        /// <summary>
        /// Tests for a table by selecting from it, treating any exception as absence; an invalid
        /// name returns false without querying. The reader is opened and closed but no rows are
        /// read. Because it runs on dbCommandDMS, the probe happens inside step 1's transaction
        /// when one is attached.
        /// </summary>
        public static bool ExisteTabela(string psTabela)
        {
            if (!NomeTabelaValido(psTabela))
                return false;

            string strSQL = "select * from " + psTabela;

            dbCommandDMS.CommandText = strSQL;
            try
            {
                DbDataReader dr;
                dr = dbCommandDMS.ExecuteReader();
                dr.Close();
                return true;
            }
            catch (Exception ex)
            {
                Log.GravaLog(ex.ToString());
                Log.GravaLog("TmdfeBD.ExisteTabela(): " + strSQL);
                return false;
            }
        }
        /// <summary>
        /// Deletes every row of the named table and silently does nothing for a name that fails
        /// NomeTabelaValido. Exceptions from the delete are not caught here and propagate to the
        /// caller.
        /// </summary>
        public static void limpaTabela(string tabela)
        {
            if (!NomeTabelaValido(tabela))
                return;

            string strSQL = "delete from " + tabela;

            dbCommandDMS.CommandText = strSQL;
            dbCommandDMS.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills mdfestasef with SEFAZ return codes, each paired with an idstatus and a
        /// description. The first insert that throws stops the remaining inserts and makes the
        /// method return false after logging. Rows already inserted stay until the caller rolls
        /// back.
        /// </summary>
        public static bool incluiStasefDescricao()
        {
            try
            {
                // Status geral
                InsertStasef(100, 4, "Autorizado o uso do MDF-e");
                // 100 is paired with 4 and 101 with 5, the ids that incluiStatusPadrao names
                // Autorizado and Cancelado.
                InsertStasef(101, 5, "Cancelamento de MDF-e homologado");
                // 103 to 105 are paired with 2, the id that incluiStatusPadrao names Enviado.
                InsertStasef(103, 2, "Arquivo recebido com sucesso");
                InsertStasef(104, 2, "Arquivo processado");
                InsertStasef(105, 2, "Arquivo em processamento");
                // This code and the other informational codes paired with 0 have no matching row
                // in mdfestatus, since incluiStatusPadrao inserts only ids 1 to 5 and 7.
                InsertStasef(106, 0, "Arquivo não localizado");
                InsertStasef(107, 0, "Serviço em Operação");
                InsertStasef(108, 0, "Serviço Paralisado Momentaneamente (curto prazo)");
                InsertStasef(109, 0, "Serviço Paralisado sem Previsão");
                InsertStasef(111, 0, "Consulta Não Encerrados localizou MDF-e nessa situação");
                InsertStasef(112, 0, "Consulta Não Encerrados não localizou MDF-e nessa situação");
                InsertStasef(113, 0, "Cadastro de Transportador atualizado");
                InsertStasef(114, 0, "Cadastro de Frota atualizado");
                // Encerramento is paired with 3, the id that incluiStatusPadrao names Encerrado.
                InsertStasef(132, 3, "Encerramento de MDF-e homologado");
                InsertStasef(134, 0, "Evento registrado com alerta para situação");
                InsertStasef(135, 0, "Evento registrado e vinculado a MDF-e");
                InsertStasef(136, 0, "Evento registrado, mas não vinculado a MDF-e");
                InsertStasef(137, 0, "Nenhum documento localizado");
                InsertStasef(138, 0, "Documento localizado");
                // Rejeição
                InsertStasef(203, 7, "Rejeição: Emissor não habilitado para emissão do MDF-e");
                // Bracketed placeholders such as nProt and dhAut, and the tab character, are
                // stored literally as part of the description; nothing here fills them in.
                InsertStasef(204, 7, "Rejeição: Duplicidade de MDF-e\t[nProt:999999999999999][dhAut: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(207, 7, "Rejeição: CNPJ do emitente inválido");
                InsertStasef(209, 7, "Rejeição: IE do emitente inválida");
                InsertStasef(212, 7, "Rejeição: Data/hora de emissão MDF-e posterior a data/hora de recebimento");
                InsertStasef(213, 7, "Rejeição: CNPJ-Base do Emitente difere do CNPJ-Base do Certificado Digital");
                InsertStasef(214, 7, "Rejeição: Tamanho da mensagem excedeu o limite estabelecido");
                InsertStasef(215, 7, "Rejeição: Falha no schema XML");
                InsertStasef(216, 7, "Rejeição: Chave de Acesso difere da cadastrada");
                InsertStasef(217, 7, "Rejeição: MDF-e não consta na base de dados da SEFAZ");
                InsertStasef(218, 7, "Rejeição: MDF-e já está cancelado na base de dados da SEFAZ. [nProt:999999999999999][dhCanc: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(219, 7, "Rejeição: Circulação do MDF-e verificada");
                InsertStasef(220, 7, "Rejeição: MDF-e autorizado há mais de 24 horas");
                InsertStasef(222, 7, "Rejeição: Protocolo de Autorização de Uso difere do cadastrado");
                InsertStasef(223, 7, "Rejeição: CNPJ do transmissor do arquivo difere do CNPJ do transmissor da consulta");
                InsertStasef(225, 7, "Rejeição: Falha no Schema XML do MDF-e");
                InsertStasef(226, 7, "Rejeição: Código da UF do Emitente diverge da UF autorizadora");
                InsertStasef(227, 7, "Rejeição: Erro na composição do Campo ID");
                InsertStasef(229, 7, "Rejeição: IE do emitente não informada");
                InsertStasef(230, 7, "Rejeição: IE do emitente não cadastrada");
                InsertStasef(231, 7, "Rejeição: IE do emitente não vinculada ao CNPJ");
                InsertStasef(236, 7, "Rejeição: Chave de Acesso com dígito verificador inválido");
                InsertStasef(238, 7, "Rejeição: Cabeçalho - Versão do arquivo XML superior a Versão vigente");
                InsertStasef(239, 7, "Rejeição: Cabeçalho - Versão do arquivo XML não suportada");
                InsertStasef(242, 7, "Rejeição: Elemento mdfeCabecMsg inexistente no SOAP Header");
                InsertStasef(243, 7, "Rejeição: XML Mal Formado");
                InsertStasef(247, 7, "Rejeição: Sigla da UF do Emitente diverge da UF autorizadora");
                InsertStasef(248, 7, "Rejeição: UF do Recibo diverge da UF autorizadora");
                InsertStasef(249, 7, "Rejeição: UF da Chave de Acesso diverge da UF autorizadora");
                InsertStasef(250, 7, "Rejeição: UF diverge da UF autorizadora");
                InsertStasef(252, 7, "Rejeição: Ambiente informado diverge do Ambiente de recebimento");
                InsertStasef(253, 7, "Rejeição: Digito Verificador da chave de acesso composta inválido");
                InsertStasef(280, 7, "Rejeição: Certificado Transmissor inválido");
                InsertStasef(281, 7, "Rejeição: Certificado Transmissor Data Validade");
                InsertStasef(282, 7, "Rejeição: Certificado Transmissor sem CNPJ");
                InsertStasef(283, 7, "Rejeição: Certificado Transmissor - erro Cadeia de Certificação");
                InsertStasef(284, 7, "Rejeição: Certificado Transmissor revogado");
                InsertStasef(285, 7, "Rejeição: Certificado Transmissor difere ICP-Brasil");
                InsertStasef(286, 7, "Rejeição: Certificado Transmissor erro no acesso a LCR");
                InsertStasef(287, 7, "Rejeição: Certificado Transmissor sem CNPJ ou CPF");
                InsertStasef(290, 7, "Rejeição: Certificado Assinatura inválido");
                InsertStasef(291, 7, "Rejeição: Certificado Assinatura Data Validade");
                InsertStasef(292, 7, "Rejeição: Certificado Assinatura sem CNPJ");
                InsertStasef(293, 7, "Rejeição: Certificado Assinatura - erro Cadeia de Certificação");
                InsertStasef(294, 7, "Rejeição: Certificado Assinatura revogado");
                InsertStasef(295, 7, "Rejeição: Certificado Assinatura difere ICP-Brasil");
                InsertStasef(296, 7, "Rejeição: Certificado Assinatura erro no acesso a LCR");
                InsertStasef(297, 7, "Rejeição: Assinatura difere do calculado");
                InsertStasef(298, 7, "Rejeição: Assinatura difere do padrão do Projeto");
                InsertStasef(299, 7, "Rejeição: XML da área de cabeçalho com codificação diferente de UTF-8");
                InsertStasef(402, 7, "Rejeição: XML da área de dados com codificação diferente de UTF-8");
                InsertStasef(404, 7, "Rejeição: Uso de prefixo de namespace não permitido");
                InsertStasef(405, 7, "Rejeição: Município de Carregamento inexistente");
                InsertStasef(406, 7, "Rejeição: Município de Descarregamento inexistente");
                InsertStasef(407, 7, "Rejeição: Código de Município diverge da UF do Emitente do MDF-e");
                InsertStasef(408, 7, "Rejeição: Município do Emitente inexistente");
                InsertStasef(409, 7, "Rejeição: Campo cUF inexistente no elemento mdfeCabecMsg do SOAP Header");
                InsertStasef(410, 7, "Rejeição: UF informada no campo cUF não é atendida pelo WebService");
                InsertStasef(411, 7, "Rejeição: Campo versaoDados inexistente no elemento mdfeCabecMsg do SOAP Header");
                InsertStasef(412, 7, "Rejeição: Data do registro superior a data atual");
                InsertStasef(413, 7, "Rejeição: Duplicidade de RNTRC");
                InsertStasef(414, 7, "Rejeição: CNPJ do transportador inválido");
                InsertStasef(415, 7, "Rejeição: CNPJ associado a outro RNTRC em situação ativo");
                InsertStasef(416, 7, "Rejeição: CPF do transportador autônomo inválido");
                InsertStasef(417, 7, "Rejeição: CPF associado a outro RNTRC em situação ativo");
                InsertStasef(418, 7, "Rejeição: CPF não pode ser informado para categoria diferente de TAC");
                InsertStasef(419, 7, "Rejeição: CNPJ não pode ser informado para categoria TAC");
                InsertStasef(420, 7, "Rejeição: RNTRC inexistente na base de dados do MDF-e");
                InsertStasef(421, 7, "Rejeição: RNTRC já está desativado na base do MDF-e");
                InsertStasef(422, 7, "Rejeição: RNTRC já está em situação Ativo na base do MDF-e");
                InsertStasef(423, 7, "Rejeição: RNTRC Inativo na base do MDF-e");
                InsertStasef(424, 7, "Rejeição: Placa informada já associada a outro RNTRC ativo [RNTRC: 99999999][Placa:AAA9999]");
                InsertStasef(425, 7, "Rejeição: Duplicidade de veículo [Placa:AAA9999]");
                InsertStasef(426, 7, "Rejeição: Placa informada para exclusão não existe associada ao RNTRC informado [Placa:AAA9999]");
                InsertStasef(454, 7, "Rejeição: Tipo de Transportador para Carga Própria e Proprietário do veículo diferente do emitente deve ser TAC");
                InsertStasef(456, 7, "Rejeição: Código de Município diverge da UF de Carregamento do MDF-e");
                InsertStasef(457, 7, "Rejeição: Tipo de Transportador deve ser diferente de TAC");
                InsertStasef(458, 7, "Rejeição: Tipo de Transportador não deve ser informado para Emitente de Carga Própria proprietário\tdo veículo");
                InsertStasef(459, 7, "Rejeição: Documento autorizado ao XML duplicado no MDF-e");
                InsertStasef(460, 7, "Rejeição: Consulta a uma Chave de Acesso muito antiga");
                InsertStasef(461, 7, "Rejeição: Município de encerramento inválido para encerramento em território nacional");
                InsertStasef(462, 7, "Rejeição: Existe MDF-e não encerrado há mais de 5 dias para placa com até 2 UF de percurso informadas [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(473, 7, "Rejeição: Tipo Autorizador do Recibo diverge do Órgão Autorizador");
                InsertStasef(489, 7, "Rejeição: CNPJ informado inválido (DV ou zeros)");
                InsertStasef(490, 7, "Rejeição: CPF informado inválido (DV ou zeros)");
                InsertStasef(491, 7, "Rejeição: CNPJ-Base consultado difere do CNPJ-Base do Certificado Digital");
                InsertStasef(492, 7, "Rejeição: CPF consultado difere do CPF do Certificado Digital");
                InsertStasef(493, 7, "Rejeição: Número do NSU informado superior ao maior NSU da base de dados do Ambiente Nacional");
                InsertStasef(539, 7, "Rejeição: Duplicidade de MDF-e, com diferença na Chave de Acesso [chMDFe: 99999999999999999999999999999999999999999999] [nProt:999999999999999] [dhAut: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(577, 7, "Rejeição: Duplicidade de condutor");
                InsertStasef(578, 7, "Rejeição: Informações dos tomadores é obrigatória para esta operação");
                InsertStasef(579, 7, "Rejeição: Versão informada para o modal não suportada");
                InsertStasef(580, 7, "Rejeição: Falha no Schema XML específico para o modal");
                InsertStasef(588, 7, "Rejeição: Chave de acesso de CT-e inválida (UF inválida)");
                InsertStasef(589, 7, "Rejeição: Chave de acesso de NF-e inválida (UF inválida)");
                InsertStasef(590, 7, "Rejeição: Chave de acesso de MDF-e inválida (UF inválida)");
                InsertStasef(591, 7, "Rejeição: Chave de acesso inválida (UF inválida)");
                InsertStasef(592, 7, "Rejeição: Chave de acesso inválida (Ano < 2012 ou Ano maior que Ano corrente)");
                InsertStasef(593, 7, "Rejeição: Chave de acesso inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(594, 7, "Rejeição: Chave de acesso inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(595, 7, "Rejeição: Chave de acesso inválida (modelo diferente de 58)");
                InsertStasef(596, 7, "Rejeição: Chave de acesso inválida (número MDFe = 0)");
                InsertStasef(597, 7, "Rejeição: Chave de acesso inválida (tipo de emissão inválido)");
                InsertStasef(598, 7, "Rejeição: Usar somente o namespace padrão do MDF-e");
                InsertStasef(599, 7, "Rejeição: Não é permitida a presença de caracteres de edição no início/fim da mensagem ou entre as tags da mensagem");
                InsertStasef(600, 7, "Rejeição: Chave de Acesso difere da existente em BD");
                InsertStasef(601, 7, "Rejeição: Chave de acesso do CT-e informado inválida");
                InsertStasef(602, 7, "Rejeição: Segundo Código de Barras deve ser informado para CT-e em contingência FS-DA");
                InsertStasef(603, 7, "Rejeição: Segundo Código de Barras não deve ser informado para CT-e com este tipo de emissão");
                InsertStasef(604, 7, "Rejeição: Chave de acesso da NF-e informada inválida");
                InsertStasef(605, 7, "Rejeição: NF-e emitida por empresa diferente da empresa emitente do MDF-e");
                InsertStasef(606, 7, "Rejeição: Segundo Código de Barras deve ser informado para NF-e em contingência (FS-DA e FSIA)");
                InsertStasef(607, 7, "Rejeição: Segundo Código de Barras não deve ser informado para NF-e com este tipo de emissão");
                InsertStasef(609, 7, "Rejeição: MDF-e já está encerrado na base de dados da SEFAZ [nProt:999999999999999][dhEnc: AAAA-MM-DDTHH:MM:SS TZD].");
                InsertStasef(610, 7, "Rejeição: Existe MDF-e não encerrado para esta placa, UF carregamento e UF descarregamento em data de emissão diferente. [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(612, 7, "Rejeição: Código de Município diverge da UF de descarregamento do MDF-e");
                InsertStasef(613, 7, "Rejeição: Código de Município de encerramento: dígito inválido");
                InsertStasef(614, 7, "Rejeição: Código de Município diverge da UF de encerramento do MDF-e");
                InsertStasef(615, 7, "Rejeição: Data de encerramento anterior à data de autorização do MDF-e");
                InsertStasef(616, 7, "Rejeição: Nenhum grupo de documentos foi informado (CT-e, CT, NF-e, MDF-e) Retornar Município de Descarregamento sem DFe vinculado");
                InsertStasef(617, 7, "Rejeição: Chave de acesso de CT-e inválida (Ano < 2009 ou Ano maior que Ano corrente)");
                InsertStasef(618, 7, "Rejeição: Chave de acesso de CT-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(619, 7, "Rejeição: Chave de acesso de CT-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(620, 7, "Rejeição: Chave de acesso de CT-e inválida (modelo diferente de 57)");
                InsertStasef(621, 7, "Rejeição: Chave de acesso de CT-e inválida (número CT = 0)");
                InsertStasef(622, 7, "Rejeição: Chave de acesso de NF-e inválida (Ano < 2005 ou Ano maior que Ano corrente)");
                InsertStasef(623, 7, "Rejeição: Chave de acesso de NF-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(624, 7, "Rejeição: Chave de acesso de NF-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(625, 7, "Rejeição: Chave de acesso de NF-e inválida (modelo diferente de 55)");
                InsertStasef(626, 7, "Rejeição: Chave de acesso de NF-e inválida (número NF = 0)");
                InsertStasef(627, 7, "Rejeição: CNPJ do autor do evento inválido");
                InsertStasef(628, 7, "Rejeição: Erro Atributo ID do evento não corresponde à concatenação dos campos (ID + tpEvento + chMDFe + nSeqEvento)");
                InsertStasef(629, 7, "Rejeição: O tpEvento informado inválido");
                InsertStasef(630, 7, "Rejeição: Falha no Schema XML específico para o evento");
                InsertStasef(631, 7, "Rejeição: Duplicidade de evento [nProt:999999999999999][dhRegEvento: AAAA-MM-DDTHH:MM:SS TZD]");
                InsertStasef(632, 7, "Rejeição: O autor do evento diverge do emissor do MDF-e");
                InsertStasef(633, 7, "Rejeição: O autor do evento não é um órgão autorizado a gerar o evento");
                InsertStasef(634, 7, "Rejeição: A data do evento não pode ser menor que a data de emissão do MDF-e");
                InsertStasef(635, 7, "Rejeição: A data do evento não pode ser maior que a data do processamento");
                InsertStasef(636, 7, "Rejeição: O número sequencial do evento é maior que o permitido");
                InsertStasef(637, 7, "Rejeição: A data do evento não pode ser menor que a data de autorização do MDF-e");
                InsertStasef(639, 7, "Rejeição: Não deve ser informado Conhecimento de Transporte Eletrônico para tipo de emitente Transporte de Carga Própria.");
                InsertStasef(640, 7, "Rejeição: CPF do Funcionário do registro de passagem inválido");
                InsertStasef(641, 7, "Rejeição: UF autorizadora difere da UF de Passagem");
                InsertStasef(642, 7, "Rejeição: Registro de Passagem descartado");
                InsertStasef(643, 7, "Rejeição: Placa do veículo de tração deve ser informada no registro de passagem para o modal rodoviário");
                InsertStasef(644, 7, "Rejeição: Evento de inclusão de condutor só pode ser registrado para o modal rodoviário");
                InsertStasef(645, 7, "Rejeição: CPF do condutor inválido");
                InsertStasef(646, 7, "Rejeição: Placa de veículo formato inválido (UF Carregamento e Descarregamento <> \"EX\")");
                InsertStasef(647, 7, "Rejeição: MDF-e só pode ser referenciado por manifesto do modal aquaviário");
                InsertStasef(648, 7, "Rejeição: MDF-e só pode ser referenciado quando UF de Carregamento/Descarregamento for igual a AM ou AP");
                InsertStasef(649, 7, "Rejeição: Chave de acesso de MDF-e informada inválida");
                InsertStasef(650, 7, "Rejeição: Chave de acesso de MDF-e inválida (Ano < 2013 ou Ano maior que Ano corrente)");
                InsertStasef(651, 7, "Rejeição: Chave de acesso de MDF-e inválida (Mês = 0 ou Mês > 12)");
                InsertStasef(652, 7, "Rejeição: Chave de acesso de MDF-e inválida (CNPJ zerado ou digito inválido)");
                InsertStasef(653, 7, "Rejeição: Chave de acesso de MDF-e inválida (modelo diferente de 58)");
                InsertStasef(654, 7, "Rejeição: Chave de acesso de MDF-e inválida (número MDF = 0)");
                InsertStasef(655, 7, "Rejeição: MDF-e referenciado não existe na base de dados da SEFAZ");
                InsertStasef(656, 7, "Rejeição: Chave de Acesso do MDF-e referenciado difere da existente em BD");
                InsertStasef(657, 7, "Rejeição: MDF-e referenciado já está cancelado na base de dados da SEFAZ");
                InsertStasef(658, 7, "Rejeição: Modal do MDF-e referenciado diferente de Rodoviário");
                InsertStasef(659, 7, "Rejeição: Tipo do Emitente do MDF-e referenciado difere de Transportador de Carga Própria");
                InsertStasef(660, 7, "Rejeição: CNPJ autorizado para download inválido");
                InsertStasef(661, 7, "Rejeição: CPF autorizado para download inválido");
                InsertStasef(663, 7, "Rejeição: Percurso informado inválido");
                InsertStasef(666, 7, "Rejeição: Ano do MDF-e informado na chave de acesso inválido");
                InsertStasef(667, 7, "Rejeição: Quantidade informada no grupo de totalizadores não confere com a quantidade de documentos relacionada");
                InsertStasef(668, 7, "Rejeição: Chave de Acesso de CT-e duplicada [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(669, 7, "Rejeição: Chave de Acesso de NF-e duplicada [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(670, 7, "Rejeição: Chave de Acesso de CT-e inválida (Tipo de Emissão inválido)");
                InsertStasef(671, 7, "Rejeição: CT-e informado não existe na base de dados da SEFAZ [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(672, 7, "Rejeição: CT-e informado com diferença de chave de acesso [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(673, 7, "Rejeição: CT-e informado não pode estar cancelado/denegado na base da SEFAZ [chCTe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(674, 7, "Rejeição: Chave de Acesso de NF-e inválida (Tipo de Emissão inválido)");
                InsertStasef(675, 7, "Rejeição: NF-e informada não existe na base de dados da SEFAZ [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(676, 7, "Rejeição: NF-e informada com diferença de chave de acesso [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(677, 7, "Rejeição: NF-e informada não pode estar cancelada/denegada na base da SEFAZ [chNFe: XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX]");
                InsertStasef(678, 7, "Rejeição: Uso Indevido");
                InsertStasef(679, 7, "Rejeição: Chave de Acesso de MDF-e inválida (Tipo de Emissão inválido)");
                InsertStasef(680, 7, "Rejeição: Município de descarregamento duplicado no MDF-e");
                InsertStasef(681, 7, "Rejeição: RNTRC informado inexistente.");
                InsertStasef(682, 7, "Rejeição: RNTRC situação inválida.");
                InsertStasef(683, 7, "Rejeição: Placa do veículo de tração não vinculada ao RNTRC informado.");
                InsertStasef(684, 7, "Rejeição: CIOT obrigatório para RNTRC informado.");
                InsertStasef(685, 7, "Rejeição: Município de carregamento duplicado no MDF-e");
                InsertStasef(686, 7, "Rejeição: Existe MDF-e não encerrado há mais de 30 dias para o emitente [chMDFe: 99999999999999999999999999999999999999999999][nProt:999999999999999]");
                InsertStasef(689, 7, "Rejeição: Município de encerramento deve ser 9999999 para encerramento no exterior");
                InsertStasef(690, 7, "Rejeição: A data do registro de passagem não pode ser maior que a data de processamento");
                InsertStasef(691, 7, "Rejeição: MDF-e em situação que impede liberar prazo de cancelamento");
                InsertStasef(692, 7, "Rejeição: UF não tem permissão de liberar prazo de cancelamento para o CT-e informado");
                InsertStasef(693, 7, "Rejeição: Data de início da vigência inferior a data atual");
                InsertStasef(694, 7, "Rejeição: Data de fim da vigência superior a 6 meses da data atual");
                InsertStasef(695, 7, "Rejeição: Data de fim da vigência inferior a data de início da vigência");
                InsertStasef(696, 7, "Rejeição: Evento de Liberação de prazo de cancelamento inexistente");
                InsertStasef(697, 7, "Rejeição: Evento de Liberação de prazo de cancelamento já está anulado");
                InsertStasef(698, 7, "Rejeição: Seguro da carga é obrigatório para modal Prestador de Serviço de Transporte no modal rodoviário");
                InsertStasef(699, 7, "Rejeição: Dados do seguro de carga incompletos para o modal rodoviário");
                InsertStasef(735, 7, "Rejeição: Número da parcela inválido [nParcela:999]");
                InsertStasef(736, 7, "Rejeição: Data de vencimento da parcela menor que a data de emissão [nParcela:999]");
                InsertStasef(737, 7, "Rejeição: Data de vencimento da parcela menor que a data da parcela anterior [nParcela: 999]");
                InsertStasef(738, 7, "Rejeição: Somatório do valor das parcelas diferente do valor do contrato");
                InsertStasef(739, 7, "Rejeição: Valor do adiantamento não pode ser informado para pagamento a vista");
                InsertStasef(740, 7, "Rejeição: O proprietário do veículo quando informado deve ser diferente do emitente do MDF-e");
                InsertStasef(741, 7, "Rejeição: O contratante deve ser igual ao emitente do MDF-e quando indicado proprietário do veículo");
                InsertStasef(742, 7, "Rejeição: Contratante informado duplicado [Contratante: 99999999999");
                InsertStasef(743, 7, "Rejeição: O tipo de transportador deve ser TAC quando informado CPF do proprietário do veículo de tração");
                InsertStasef(744, 7, "Rejeição: O tipo de transportador deve ser ETC ou CTE quando informado CNPJ do proprietário do veículo de tração");
                InsertStasef(745, 7, "Rejeição: O tipo de transportador não ser informado quando não estiver informado proprietário do veículo de tração ");
                InsertStasef(746, 7, "Rejeição: A soma dos componentes do pagamento deve ser igual ao valor do contrato ");
                // Erro
                InsertStasef(999, 7, "Rejeição: Erro não catalogado (informar a msg de erro capturado no tratamento da exceção)");
                InsertStasef(999, 7, "Rejeição: Erro não catalogado (informar a msg de erro capturado no tratamento da exceção)");

                return true;
            }
            catch (Exception fe)
            {
                // Only the exception text is logged here; the user-facing wording in psErro is
                // added by ExecutaAtualizacao1.
                Log.GravaLog("TmdfeStasef.incluiStasefDescricao(): Erro na inclusão dos Status da SEFAZ: " + fe.ToString());
                return false;
            }
        }
        /// <summary>
        /// Builds the insert as literal SQL. Both ints are concatenated directly, and the
        /// description is wrapped in single quotes with each embedded quote doubled, so d'agua
        /// becomes 'd''agua'. A null description is stored as an empty string. Exceptions propagate
        /// to incluiStasefDescricao.
        /// </summary>
        public static void InsertStasef(int pIdStasef, int pIdStatus, string pDescricao)
        {
            string strSQL = "insert into mdfestasef (idstasef, idstatus, descricao)  values ( " + pIdStasef + ", " + pIdStatus + ", '" + (pDescricao ?? "").Replace("'", "''") + "' )";

            dbCommandDMS.CommandText = strSQL;
            dbCommandDMS.ExecuteNonQuery();
        }
        /// <summary>
        /// Fills mdfestatus with ids 1 to 5 and 7, the ids that incluiStasefDescricao pairs with
        /// its codes; no id 6 is inserted. The first failing insert stops the rest and makes the
        /// method return false after logging.
        /// </summary>
        public static bool incluiStatusPadrao()
        {
            try
            {
                Insertstatus(1, "Pendente");
                Insertstatus(2, "Enviado");
                Insertstatus(3, "Encerrado");
                Insertstatus(4, "Autorizado");
                Insertstatus(5, "Cancelado");
                Insertstatus(7, "Rejeitado");
                return true;
            }
            catch (Exception ex)
            {
                Log.GravaLog(ex.ToString());
                Log.GravaLog("TmdfeStatus.IincluiStatusPadraos(): Erro na inclusão dos Status");
                return false;
            }
        }
        /// <summary>
        /// Applies the same quoting rule as InsertStasef to the two-column mdfestatus table, and
        /// lets exceptions propagate to incluiStatusPadrao.
        /// </summary>
        public static void Insertstatus(int pIdstatus, string pDescricao)
        {
            string strSQL = "insert into mdfestatus (idstatus, descricao)  values ( " + pIdstatus + ", '" + (pDescricao ?? "").Replace("'", "''") + "' )";

            dbCommandDMS.CommandText = strSQL;
            dbCommandDMS.ExecuteNonQuery();
        }
        /// <summary>
        /// Skipped when the database is already at version 3 or higher. Otherwise it returns true
        /// only if mdfelacunidcarganfe can be queried, which lets VersaoBD record version 3. psErro
        /// is left untouched.
        /// </summary>
        private static bool ExecutaAtualizacao3(int piVersaoBD, ref string psErro)
        {
            if (piVersaoBD >= 3)
                return false;
            return ExisteTabela("mdfelacunidcarganfe");
        }
        /// <summary>
        /// Same pattern for version 4: returns true only below version 4 and only when
        /// mdfesegurocarga can be queried.
        /// </summary>
        private static bool ExecutaAtualizacao4(int piVersaoBD, ref string psErro)
        {
            if (piVersaoBD >= 4)
                return false;
            return ExisteTabela("mdfesegurocarga");
        }
        /// <summary>
        /// Same pattern for version 5: returns true only below version 5 and only when mdfepagfrete
        /// can be queried.
        /// </summary>
        private static bool ExecutaAtualizacao5(int piVersaoBD, ref string psErro)
        {
            if (piVersaoBD >= 5)
                return false;
            return ExisteTabela("mdfepagfrete");
        }

    }
}
