/*
 * Builds, signs, schema-checks and transmits an MDF-e batch for one manifest id, then stores the
 * tax authority's reply through Genericos.apiMDFe. envia drives the whole flow: it fetches the
 * manifest data into dadosMDFe and runs ValidaDadosEnvio, which also sets the bTem* flags and
 * bBancoInformix that later steps read. It then writes the enviMDFe XML as text into a memory
 * stream, calling ValidaXmlRodo to build and validate the road modal fragment placed under
 * infModal. The signed document is validated, stored, sent to the MDFeRecepcao web service with
 * the emitter certificate, and the reply's cStat, xMotivo, chMDFe, dhRecbto and nRec are written
 * as history entries before the manifest status is updated. Failures come back as a false result
 * with text in the ref psErro, and the receipt number comes back in pnRec.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Xml;
using AssinaXML;
using ValidaXml;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Schema;
using System.Windows.Forms;
using api.Entidades;
using api;

namespace EmissorMDFe
{
    /// <summary>
    /// One instance serves one manifest. The id is fixed at construction, while the fetched data
    /// and the flags live in fields filled by envia. ValidaXmlRodo and ValidaDadosEnvio therefore
    /// only have data to work on once envia has loaded dadosMDFe. A second envia call refetches the
    /// data, and validation resets the flags.
    /// </summary>
    public class mdfeRecepcaoLote
    {
        /// <summary>
        /// Manifest key passed to SelecionaMdfes. It is also stamped on every record stored through
        /// the API afterwards: signed XML, protocol XML, history, history parameters and status.
        /// </summary>
        private Int32 idMDFe;
        /// <summary>
        /// Sequence of the payment group ValidaXmlRodo is currently writing. comppag and parcpag
        /// rows are written under a payment only when their own sequence equals this value. Because
        /// it is a field, it starts at 0, and a payment whose seq_pagamentos is empty keeps the
        /// value left by the previous payment or call.
        /// </summary>
        private int seq_pagamento;

        //New-dadosMDF-e
        private TcMdfe dadosMDFe;

        //New - blindagem para não ter erro no armambiente de produção
        private Boolean bTemNFe;
        /// <summary>
        /// Set by ValidaDadosEnvio together with bTemNFe, never both at once. envia uses the pair
        /// to choose between the infNFe/chNFe and infCTe/chCTe elements and between qNFe and qCTe
        /// in the totals.
        /// </summary>
        private Boolean bTemCTe;
        /// <summary>
        /// True once validation finds road data; envia writes the infModal group, and calls
        /// ValidaXmlRodo, only in that case.
        /// </summary>
        private Boolean bTemRodo;
        /// <summary>
        /// Gates the whole veicTracao block in ValidaXmlRodo. That block also contains the prop and
        /// condutor groups, so without a traction vehicle neither of them is written.
        /// </summary>
        private Boolean bTemVeicTracao;
        /// <summary>
        /// Set when the condutor list is present; ValidaXmlRodo writes one condutor element per
        /// entry only when this is true.
        /// </summary>
        private Boolean bTemCondutor;
        /// <summary>
        /// True when Genericos.dadosBD.TipoBD is 2. Many guards combine it with a null check
        /// already made by an enclosing if. As written, those guards let the enclosed code run for
        /// either database type whenever the outer check passed.
        /// </summary>
        private Boolean bBancoInformix;

        /// <summary>
        /// Only stores the id; no data is fetched or validated until envia runs.
        /// </summary>
        public mdfeRecepcaoLote(Int32 pidMDFe)
        {
            idMDFe = pidMDFe;
        }

        /// <summary>
        /// Checks that the fetched manifest has the groups the XML builder reads, and records which
        /// groups exist in the bTem* fields. It returns true when no check failed. Messages
        /// assigned with = replace whatever psErro held, and those added with += append on a new
        /// line. For example, a null mdfe followed by a null rodo leaves the mdfe message followed
        /// by the rodo line.
        /// </summary>
        private Boolean ValidaDadosEnvio(ref string psErro)
        {
            Boolean bRetorno = false;
            // Every flag is reset first, so a repeated call on the same instance cannot keep
            // results from an earlier manifest.
            bTemNFe = false;
            bTemCTe = false;
            bTemRodo = false;
            bTemVeicTracao = false;
            bTemCondutor = false;
            bBancoInformix = false;

            // TipoBD 2 sets bBancoInformix, which the guards in both builders combine with their
            // null checks.
            bBancoInformix = (Genericos.dadosBD.TipoBD == 2) ? true : false;

            //New-dadosMDF-e
            if (dadosMDFe.paramgerais == null)
            {
                psErro = "Parâmetros Gerais não informados.";
                bRetorno = true;
            }
            else
            {
                //New - blindagem se o banco for firebird
                if (!bBancoInformix && dadosMDFe.paramgerais == null)
                {
                    psErro = "Parâmetros Gerais não informados.";
                    bRetorno = true;
                }
            }

            // mdfe feeds ide, the totals and the tpEmit choice below; a null here also skips the
            // document-list check further down.
            if (dadosMDFe.mdfe == null)
            {
                psErro = "Dados de MDF-e inválidos.";
                bRetorno = true;
            }
            else
            {
                //New - blindagem se o banco for firebird
                if (dadosMDFe.mdfe == null)
                {
                    psErro = "Dados de MDF-e inválidos.";
                    bRetorno = true;
                }
                else
                {
                    // vCarga and qCarga are written later in the tot group. A qCarga holding the
                    // text "0" is treated as missing, just like null.
                    if (dadosMDFe.mdfe.vCarga == null)
                    {
                        psErro += "\nValor Total da Mercadoria não informado.";
                        bRetorno = true;
                    }

                    if (dadosMDFe.mdfe.qCarga == null || dadosMDFe.mdfe.qCarga.Equals("0"))
                    {
                        psErro += "\nPeso Bruto Total não informado.";
                        bRetorno = true;
                    }
                }
            }

            // The document list is checked only when mdfe exists, because mdfe.tpEmit decides
            // which of bTemNFe and bTemCTe is set.
            if (dadosMDFe.mdfe != null)
            {
                if (dadosMDFe.nfe == null)
                {
                    // A null document list fails validation. This guarantees envia can read
                    // dadosMDFe.nfe.Count inside infDoc without a null check.
                    psErro = "Nota Fiscal Eletrônica(NF-e) não informada.";
                    bRetorno = true;
                }
                else
                {
                    //New - blindagem se o banco for firebird
                    if (!bBancoInformix && dadosMDFe.nfe == null)
                    {
                        psErro = "Nota Fiscal Eletrônica(NF-e) não informada.";
                        bRetorno = true;
                    }

                    else
                    {
                        // tpEmit "1" marks the listed documents as CT-e, and any other value
                        // treats them as NF-e. Example: tpEmit 2 sets bTemNFe, so envia writes
                        // infNFe/chNFe elements and a qNFe total.
                        if (dadosMDFe.mdfe.tpEmit.ToString().Trim() != "1")
                            bTemNFe = true;
                        else
                            bTemCTe = true;
                    }
                }
            }

            // rodo must exist both for this check and for ValidaXmlRodo, which reads rodo.Rntrc
            // without its own null check.
            if (dadosMDFe.rodo == null)
            {
                psErro += "\nDados de Rodoviário inválidos.";
                bRetorno = true;
            }
            else
            {
                //New - blindagem se o banco for firebird
                if (!bBancoInformix && dadosMDFe.rodo == null)
                {
                    psErro += "\nDados de Rodoviário inválidos.";
                    bRetorno = true;
                }
                else
                {
                    bTemRodo = true;
                }
            }

            // Traction vehicle fields are compared as text after ToString. Placa is compared
            // without Trim, so a plate made only of spaces passes this check, while the other
            // fields are trimmed first.
            if (dadosMDFe.tracao == null)
            {
                psErro += "\nDados do Veículo de Tração inválidos.";
                bRetorno = true;
            }
            else
            {
                //New - blindagem se o banco for firebird
                if (!bBancoInformix && dadosMDFe.tracao == null)
                {
                    psErro += "\nDados do Veículo de Tração inválidos.";
                    bRetorno = true;
                }
                else
                {
                    bTemVeicTracao = true;

                    // placa, tipo de rodado, tara, tipo de carroceria and UF are all written
                    // unconditionally in veicTracao, so any one of them being empty fails
                    // validation.
                    if (dadosMDFe.tracao.Placa.ToString() == "")
                    {
                        psErro += "\nPlaca do Veículo de Tração (Rodoviário) não informada.";
                        bRetorno = true;
                    }
                    if (dadosMDFe.tracao.TipoRodado.ToString().Trim() == "")
                    {
                        psErro += "\nTipo de Rodado de Tração (Rodoviário) não informado.";
                        bRetorno = true;
                    }
                    if (dadosMDFe.tracao.Tara.ToString().Trim() == "")
                    {
                        psErro += "\nTara(KG) não informada.";
                        bRetorno = true;
                    }
                    if (dadosMDFe.tracao.TipoCarroceria.ToString().Trim() == "")
                    {
                        psErro += "\nTipo de Carroceria de Tração (Rodoviário) não informado.";
                        bRetorno = true;
                    }
                    if (dadosMDFe.tracao.UfVeiculoTracao.ToString().Trim() == "")
                    {
                        psErro += "\nUF do veículo de Tração (Rodoviário) não informada.";
                        bRetorno = true;
                    }
                }
            }   

            // tpcarga and desc_prod are written unconditionally inside prodPred, so a null in
            // either one fails validation.
            if (dadosMDFe.prodpre.tpcarga == null)
            {
                psErro += "\nTipo de Carga (Produto Predominante) não informado.";
                bRetorno = true;
            }

            if (dadosMDFe.prodpre.desc_prod == null)
            {
                psErro += "\nDescrição Produto (Produto Predominante) não informado.";
                bRetorno = true;
            }

            // A present condutor list sets bTemCondutor, which ValidaXmlRodo checks before looping
            // over it.
            if (dadosMDFe.condutor == null)
            {
                psErro += "\nCondutor não informado.";
                bRetorno = true;
            }
            else
            {
                //New - blindagem se o banco for firebird
                if (!bBancoInformix && dadosMDFe.condutor == null)
                {
                    psErro += "\nCondutor não informado.";
                    bRetorno = true;
                }
                else
                {
                    bTemCondutor = true;
                }
            }

            // bRetorno records that at least one check failed, so the method returns its negation.
            return !bRetorno;
        }

        /// <summary>
        /// Writes the rodo element for infModal from dadosMDFe into psXml, then parses it and
        /// validates it against mdfeModalRodoviario_v3.00.xsd. It must run after ValidaDadosEnvio,
        /// because bTemVeicTracao, bTemCondutor and bBancoInformix decide what is written. It
        /// returns false with psErro set if parsing, validation or building fails. If building
        /// fails, psXml still receives the text written so far for the log.
        /// </summary>
        private Boolean ValidaXmlRodo(ref string psXml, ref string psErro)
        {
            Genericos.GravaLog("[ValidaXmlRodo] ini");

            // Declared outside the try so that the catch block can flush and read back the partial
            // text when building throws.
            Stream Datastream = null;
            StreamWriter DataWriter = null;
            int Contador = 0;
            int Contador2 = 0;

            try
            {
                // 512000 is only the initial capacity; the MemoryStream grows past it if the
                // fragment is longer.
                Datastream = new MemoryStream(512000);
                DataWriter = new StreamWriter(Datastream, System.Text.Encoding.UTF8);

                // The default namespace is declared on rodo so this fragment can be parsed and
                // validated on its own. When envia embeds it under infModal, it stays in the same
                // namespace as its parent.
                DataWriter.WriteLine("<rodo xmlns=\"http://www.portalfiscal.inf.br/mdfe\">");
                DataWriter.WriteLine("<infANTT>");
                //RNTRC sempre enviado com 8 dígitos; se não preenchido, vai zerado
                DataWriter.WriteLine("<RNTRC>" + dadosMDFe.rodo.Rntrc.ToString().Trim().PadLeft(8, '0') + "</RNTRC>");

                // Writes one infCIOT per entry. The identifier is written as CNPJ when ValidaCNPJ
                // accepts it, otherwise as CPF when ValidaCPF does; if neither accepts it, no
                // identifier tag is written. Because of the outer null check, the inner condition
                // holds for either database type.
                if (dadosMDFe.ciots != null)
                {
                    if ((!bBancoInformix && dadosMDFe.ciots != null) || (bBancoInformix))
                    {
                        for (Contador = 0; Contador < dadosMDFe.ciots.Count; Contador++)
                        {
                            DataWriter.WriteLine("<infCIOT>");

                            // CIOT is padded to 12 digits, so 123 becomes 000000000123.
                            DataWriter.WriteLine("<CIOT>" + dadosMDFe.ciots[Contador].CIOT.ToString().Trim().PadLeft(12, '0') + "</CIOT>");

                            //Verificação de CNPJ/CPF
                            if (Genericos.ValidaCNPJ(dadosMDFe.ciots[Contador].CPF_CNPJ.ToString().Trim()))
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.ciots[Contador].CPF_CNPJ.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else
                                if (Genericos.ValidaCPF(dadosMDFe.ciots[Contador].CPF_CNPJ.ToString().Trim()))
                                    DataWriter.WriteLine("<CPF>" + dadosMDFe.ciots[Contador].CPF_CNPJ.ToString().Trim().PadLeft(11, '0') + "</CPF>");

                            DataWriter.WriteLine("</infCIOT>");
                        }
                    }
                }

                // Taken together, the two guards and the count check mean valePed is written only
                // when the list has at least one entry, whatever the database type.
                if (dadosMDFe.valepedagio != null)
                {
                    if ((!bBancoInformix && dadosMDFe.valepedagio.Count > 0) || (bBancoInformix))
                    {
                        if (dadosMDFe.valepedagio.Count > 0)
                        {
                            DataWriter.WriteLine("<valePed>");

                            for (Contador = 0; Contador < dadosMDFe.valepedagio.Count; Contador++)
                            {
                                DataWriter.WriteLine("<disp>");
                                // The supplier CNPJ is always padded to 14 digits. The payer is
                                // written as CNPJPg or CPFPg using the same CNPJ-then-CPF choice
                                // as the CIOT group, and the voucher value passes through
                                // Genericos.retSQLDecimal.
                                DataWriter.WriteLine("<CNPJForn>" + dadosMDFe.valepedagio[Contador].cnpjforn.ToString().Trim().PadLeft(14, '0') + "</CNPJForn>");

                                //Verificação de CNPJ/CPF
                                if (Genericos.ValidaCNPJ(dadosMDFe.valepedagio[Contador].cpf_cnpjpg.ToString().Trim()))
                                    DataWriter.WriteLine("<CNPJPg>" + dadosMDFe.valepedagio[Contador].cpf_cnpjpg.ToString().Trim().PadLeft(14, '0') + "</CNPJPg>");
                                else
                                    if (Genericos.ValidaCPF(dadosMDFe.valepedagio[Contador].cpf_cnpjpg.ToString().Trim()))
                                        DataWriter.WriteLine("<CPFPg>" + dadosMDFe.valepedagio[Contador].cpf_cnpjpg.ToString().Trim().PadLeft(11, '0') + "</CPFPg>");

                                // nCompra is written as trimmed text with no padding.
                                DataWriter.WriteLine("<nCompra>" + dadosMDFe.valepedagio[Contador].ncompra.ToString().Trim() + "</nCompra>");
                                DataWriter.WriteLine("<vValePed>" + Genericos.retSQLDecimal(dadosMDFe.valepedagio[Contador].vvaleped.ToString().Trim()) + "</vValePed>");
                                DataWriter.WriteLine("</disp>");
                            } // - for do valepedágio

                            DataWriter.WriteLine("</valePed>");
                        } // - se 
                    } // - se
                } // - se

                //Informações do contratante
                if (dadosMDFe.contratantes != null)
                {
                    if ((!bBancoInformix && dadosMDFe.contratantes != null) || (bBancoInformix))
                    {
                        // Writes one infContratante per entry, holding only the CNPJ or CPF chosen
                        // in the same way as for the CIOT group; an identifier neither check
                        // accepts leaves the element empty.
                        for (Contador = 0; Contador < dadosMDFe.contratantes.Count; Contador++)
                        {
                            DataWriter.WriteLine("<infContratante>");

                            //Verificação de CNPJ/CPF
                            if (Genericos.ValidaCNPJ(dadosMDFe.contratantes[Contador].CPF_CNPJ.ToString().Trim()))
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.contratantes[Contador].CPF_CNPJ.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else
                                if (Genericos.ValidaCPF(dadosMDFe.contratantes[Contador].CPF_CNPJ.ToString().Trim()))
                                    DataWriter.WriteLine("<CPF>" + dadosMDFe.contratantes[Contador].CPF_CNPJ.ToString().Trim().PadLeft(11, '0') + "</CPF>");

                            DataWriter.WriteLine("</infContratante>");
                        } // - for dos contantes e motoristas
                    } // - se
                } // - se

                //Informações de Pagamento
                if (dadosMDFe.pagfrete != null)
                {
                    if ((!bBancoInformix && dadosMDFe.pagfrete != null) || (bBancoInformix))
                    {
                        // Each pagfrete entry becomes one infPag. Its seq_pagamentos is copied
                        // into seq_pagamento before any child is written, because the Comp and
                        // infPrazo loops below select their rows by that value.
                        for (Contador = 0; Contador < dadosMDFe.pagfrete.Count; Contador++)
                        {
                            //Atribui para seq_pagamento
                            if (dadosMDFe.pagfrete[Contador].seq_pagamentos.ToString().Trim() != "")
                            {
                                // Non-numeric text makes Convert.ToInt32 throw a FormatException.
                                // That exception lands in this method's catch block, so the whole
                                // fragment fails.
                                seq_pagamento = Convert.ToInt32(dadosMDFe.pagfrete[Contador].seq_pagamentos.ToString().Trim());
                            }

                            DataWriter.WriteLine("<infPag>");

                            //Verificação de CNPJ/CPF - Estrangeiro
                            if (dadosMDFe.pagfrete[Contador].nome_resp.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<xNome>" + dadosMDFe.pagfrete[Contador].nome_resp.ToString().Trim() + "</xNome>");
                            }

                            // The identifier is chosen in order: CNPJ, then CPF, then
                            // idEstrangeiro when id_estran is non-empty. If none applies, infPag
                            // carries only xNome, or no name at all.
                            if (Genericos.ValidaCNPJ(dadosMDFe.pagfrete[Contador].cpf_cnpj.ToString().Trim()))
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.pagfrete[Contador].cpf_cnpj.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else
                                if (Genericos.ValidaCPF(dadosMDFe.pagfrete[Contador].cpf_cnpj.ToString().Trim()))
                                    DataWriter.WriteLine("<CPF>" + dadosMDFe.pagfrete[Contador].cpf_cnpj.ToString().Trim().PadLeft(11, '0') + "</CPF>");
                                else
                                    if (dadosMDFe.pagfrete[Contador].id_estran.ToString().Trim() != "")
                                        DataWriter.WriteLine("<idEstrangeiro>" + dadosMDFe.pagfrete[Contador].id_estran.ToString().Trim() + "</idEstrangeiro>");

                            if (dadosMDFe.comppag != null)
                            {
                                if ((!bBancoInformix && dadosMDFe.comppag != null) || (bBancoInformix))
                                {
                                    // Every comppag row is scanned for each payment, and only rows
                                    // whose seq_pagfrete equals seq_pagamento are written. tpcomp
                                    // is padded to two digits before the match, so 1 becomes 01
                                    // and 15 stays 15.
                                    for (Contador2 = 0; Contador2 < dadosMDFe.comppag.Count; Contador2++)
                                    {
                                        string temp = dadosMDFe.comppag[Contador2].tpcomp.ToString().Trim();

                                        if (temp.Length == 1)
                                        {
                                            temp = "0" + temp;
                                        }

                                        if (dadosMDFe.comppag[Contador2].seq_pagfrete == seq_pagamento)
                                        {
                                            DataWriter.WriteLine("<Comp>");
                                            DataWriter.WriteLine("<tpComp>" + temp + "</tpComp>");
                                            // Dots are turned into commas before retSQLDecimal
                                            // receives the value, so a stored 150.75 is passed in
                                            // as 150,75. xComp is added only when desc_outros is
                                            // not null.
                                            DataWriter.WriteLine("<vComp>" + Genericos.retSQLDecimal(dadosMDFe.comppag[Contador2].valor_comp.ToString().Replace(".", ",").Trim()) + "</vComp>");

                                            if (dadosMDFe.comppag[Contador2].desc_outros != null)
                                                DataWriter.WriteLine("<xComp>" + dadosMDFe.comppag[Contador2].desc_outros + "</xComp>");

                                            DataWriter.WriteLine("</Comp>");
                                        } // - Fim if
                                    } // - Fim for comppag
                                } // - Fim if
                            } // - Fim if

                            // vContrato, indPag and vAdiant are each written only when non-empty.
                            // The two amounts go through the same dot-to-comma step and
                            // retSQLDecimal.
                            if (dadosMDFe.pagfrete[Contador].valor_contrato.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<vContrato>" + Genericos.retSQLDecimal(dadosMDFe.pagfrete[Contador].valor_contrato.ToString().Replace(".", ",").Trim()) + "</vContrato>");
                            }

                            if (dadosMDFe.pagfrete[Contador].ind_forma_pag.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<indPag>" + dadosMDFe.pagfrete[Contador].ind_forma_pag.ToString().Trim() + "</indPag>");
                            }
                           
                            if (dadosMDFe.pagfrete[Contador].vadiant.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<vAdiant>" + Genericos.retSQLDecimal(dadosMDFe.pagfrete[Contador].vadiant.ToString().Replace(".", ",").Trim()) + "</vAdiant>");
                            }

                            if (dadosMDFe.parcpag != null)
                            {
                                if ((!bBancoInformix && dadosMDFe.parcpag != null) || (bBancoInformix))
                                {
                                    // Installments are matched to the current payment by
                                    // seq_pagamentofrete, in the same way as the components. The
                                    // due date goes through Genericos.ConvertData and then
                                    // Genericos.ConverteData before it reaches dVenc. The
                                    // conversion and padding run for every row, whether or not it
                                    // matches this payment.
                                    for (Contador2 = 0; Contador2 < dadosMDFe.parcpag.Count; Contador2++)
                                    {
                                        string temp = dadosMDFe.parcpag[Contador2].numero_parcela.ToString().Trim();
                                        string temp3 = Genericos.ConvertData(dadosMDFe.parcpag[Contador2].data_vencimento.ToString().Trim());
                                        //Converte
                                        temp3 = Genericos.ConverteData(temp3);

                                        // numero_parcela is padded to three digits: 7 becomes 007
                                        // and 12 becomes 012. Values of three or more characters
                                        // are left as they are.
                                        if (temp.Length == 1)
                                        {
                                            temp = "00" + temp;
                                        }
                                        else
                                            if (temp.Length == 2)
                                            {
                                                temp = "0" + temp;
                                            }

                                        if (dadosMDFe.parcpag[Contador2].seq_pagamentofrete == seq_pagamento)
                                        {
                                            DataWriter.WriteLine("<infPrazo>");
                                            DataWriter.WriteLine("<nParcela>" + temp + "</nParcela>");
                                            DataWriter.WriteLine("<dVenc>" + temp3 + "</dVenc>");
                                            DataWriter.WriteLine("<vParcela>" + Genericos.retSQLDecimal(dadosMDFe.parcpag[Contador2].valor_parcela.ToString().Replace(".", ",").Trim()) + "</vParcela>");
                                            DataWriter.WriteLine("</infPrazo>");
                                        } // - Fim if
                                    } // - Fim for parcpag
                                } // - Fim if
                            } // - Fim if

                            // infBanc is always opened. If bank, agency and institution are all
                            // empty, the element is written with no children.
                            DataWriter.WriteLine("<infBanc>");

                            //Banco
                            if (dadosMDFe.pagfrete[Contador].numero_banco.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<codBanco>" + dadosMDFe.pagfrete[Contador].numero_banco.ToString().Trim() + "</codBanco>");
                            }

                            //Agência
                            if (dadosMDFe.pagfrete[Contador].ag_banco.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<codAgencia>" + dadosMDFe.pagfrete[Contador].ag_banco.ToString().Trim() + "</codAgencia>");
                            }

                            //Instituição
                            if (dadosMDFe.pagfrete[Contador].cnpj_inst.ToString().Trim() != "")
                            {
                                // The institution CNPJ is padded to 14 digits, so 12345678000199
                                // stays as is and a 13-digit value gains a leading zero.
                                DataWriter.WriteLine("<CNPJIPEF>" + dadosMDFe.pagfrete[Contador].cnpj_inst.ToString().Trim().PadLeft(14, '0') + "</CNPJIPEF>");
                            }

                            DataWriter.WriteLine("</infBanc>");
                            
                            DataWriter.WriteLine("</infPag>");
                        } // - Fim for pagfrete
                    } // - Fim if
                } // - Fim if                

                // Closes the ANTT group; the vehicle groups that follow are siblings of infANTT
                // inside rodo.
                DataWriter.WriteLine("</infANTT>");

                if (bTemVeicTracao)
                {
                    // cInt, RENAVAM, capKG and capM3 are optional and skipped when empty. placa
                    // and tara are always written, since validation has already required them.
                    DataWriter.WriteLine("<veicTracao>");                    
                    if (dadosMDFe.tracao.CodigoInternoVeiculo.ToString().Trim() != "")
                    {
                        DataWriter.WriteLine("<cInt>" + dadosMDFe.tracao.CodigoInternoVeiculo.ToString().Trim() + "</cInt>");
                    }

                    DataWriter.WriteLine("<placa>" + dadosMDFe.tracao.Placa.ToString().Trim() + "</placa>");
                    if (!dadosMDFe.tracao.Renavam.ToString().Trim().Equals(""))
                        DataWriter.WriteLine("<RENAVAM>" + dadosMDFe.tracao.Renavam.ToString().Trim() + "</RENAVAM>");
                    DataWriter.WriteLine("<tara>" + dadosMDFe.tracao.Tara.ToString().Trim() + "</tara>");
                    if (!dadosMDFe.tracao.Capacidade.ToString().Trim().Equals(""))
                        DataWriter.WriteLine("<capKG>" + dadosMDFe.tracao.Capacidade.ToString().Trim() + "</capKG>");
                    if (!dadosMDFe.tracao.CapacidadeM3.ToString().Trim().Equals(""))
                        DataWriter.WriteLine("<capM3>" + dadosMDFe.tracao.CapacidadeM3.ToString().Trim() + "</capM3>");

                    // By operator precedence, the condition reads as (!bBancoInformix &&
                    // RntrcProprietario != null) || bBancoInformix. Together with the inner check,
                    // prop is written only when RntrcProprietario is not null. The owner document
                    // is always padded to 14 digits as CNPJ, and IE is always an empty element.
                    if (dadosMDFe.prop != null)
                    {
                        if ((!bBancoInformix) && dadosMDFe.prop.RntrcProprietario != null || (bBancoInformix))
                        {                            
                            if (dadosMDFe.prop.RntrcProprietario != null)
                            {
                                DataWriter.WriteLine("<prop>");
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.prop.CnpjCpfProprietario.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                                DataWriter.WriteLine("<RNTRC>" + dadosMDFe.prop.RntrcProprietario.ToString().Trim() + "</RNTRC>");
                                DataWriter.WriteLine("<xNome>" + dadosMDFe.prop.NomeProprietario.ToString().Trim() + "</xNome>");
                                DataWriter.WriteLine("<IE/>");
                                DataWriter.WriteLine("<UF>" + dadosMDFe.prop.UfProprietario.ToString().Trim() + "</UF>");
                                DataWriter.WriteLine("<tpProp>" + dadosMDFe.prop.TipoProprietário.ToString().Trim() + "</tpProp>");
                                DataWriter.WriteLine("</prop>");
                            }
                        }
                    }
                    
                    if (bTemCondutor)
                    {
                        // Writes one condutor per entry inside veicTracao. The CPF is padded to 11
                        // digits, so 1234567890 becomes 01234567890.
                        for (Contador = 0; Contador < dadosMDFe.condutor.Count; Contador++)
                        {
                            DataWriter.WriteLine("<condutor>");
                            DataWriter.WriteLine("<xNome>" + dadosMDFe.condutor[Contador].Nome.ToString().Trim() + "</xNome>");
                            DataWriter.WriteLine("<CPF>" + dadosMDFe.condutor[Contador].Cpf.ToString().Trim().PadLeft(11, '0') + "</CPF>");
                            DataWriter.WriteLine("</condutor>");
                        }
                    }

                    // tpRod and tpCar are padded to two digits, so 3 becomes 03; UF is written as
                    // trimmed text.
                    DataWriter.WriteLine("<tpRod>" + dadosMDFe.tracao.TipoRodado.ToString().Trim().PadLeft(2, '0') + "</tpRod>");
                    DataWriter.WriteLine("<tpCar>" + dadosMDFe.tracao.TipoCarroceria.ToString().Trim().PadLeft(2, '0') + "</tpCar>");
                    DataWriter.WriteLine("<UF>" + dadosMDFe.tracao.UfVeiculoTracao.ToString().Trim() + "</UF>");
                    DataWriter.WriteLine("</veicTracao>");
                } // - Fim if bTemVeicTracao

                // Writes one veicReboque per entry, placed after veicTracao. prop is added only
                // when cpf_cnpj is non-empty, using the CNPJ-then-CPF choice. Inside it, RNTRC,
                // xNome, IE, UF and tpProp are always written, even when empty.
                if (dadosMDFe.reboque != null)
                {
                    if ((!bBancoInformix && dadosMDFe.reboque != null) || (bBancoInformix))
                    {
                        for (Contador = 0; Contador < dadosMDFe.reboque.Count; Contador++)
                        {
                            DataWriter.WriteLine("<veicReboque>");
                            if (dadosMDFe.reboque[Contador].codintveic.ToString().Trim() != "")
                            {
                                DataWriter.WriteLine("<cInt>" + dadosMDFe.reboque[Contador].codintveic.ToString().Trim() + "</cInt>");
                            }

                            DataWriter.WriteLine("<placa>" + dadosMDFe.reboque[Contador].placa.ToString().Trim() + "</placa>");
                            if (!dadosMDFe.reboque[Contador].renavam.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<RENAVAM>" + dadosMDFe.reboque[Contador].renavam.ToString().Trim() + "</RENAVAM>");
                            DataWriter.WriteLine("<tara>" + dadosMDFe.reboque[Contador].tara.ToString().Trim() + "</tara>");
                            if (!dadosMDFe.reboque[Contador].capkg.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<capKG>" + dadosMDFe.reboque[Contador].capkg.ToString().Trim() + "</capKG>");
                            if (!dadosMDFe.reboque[Contador].capm3.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<capM3>" + dadosMDFe.reboque[Contador].capm3.ToString().Trim() + "</capM3>");

                            if (!dadosMDFe.reboque[Contador].cpf_cnpj.ToString().Trim().Equals(""))
                            {
                                DataWriter.WriteLine("<prop>");
                                //Verificação de CNPJ/CPF
                                if (Genericos.ValidaCNPJ(dadosMDFe.reboque[Contador].cpf_cnpj.ToString().Trim()))
                                    DataWriter.WriteLine("<CNPJ>" + dadosMDFe.reboque[Contador].cpf_cnpj.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                                else
                                    if (Genericos.ValidaCPF(dadosMDFe.reboque[Contador].cpf_cnpj.ToString().Trim()))
                                        DataWriter.WriteLine("<CPF>" + dadosMDFe.reboque[Contador].cpf_cnpj.ToString().Trim().PadLeft(11, '0') + "</CPF>");

                                DataWriter.WriteLine("<RNTRC>" + dadosMDFe.reboque[Contador].rntrc.ToString().Trim() + "</RNTRC>");
                                DataWriter.WriteLine("<xNome>" + dadosMDFe.reboque[Contador].nomeProp.ToString().Trim() + "</xNome>");
                                //Obrigatório apenas quando os campos nome e CNPJ/CPF forem informados
                                //Caso o modal de transporte seja terrestre, deve sempre ser informada a UF do veículo de tração
                                DataWriter.WriteLine("<IE>" + dadosMDFe.reboque[Contador].inscEst.ToString().Trim() + "</IE>");
                                DataWriter.WriteLine("<UF>" + dadosMDFe.reboque[Contador].uf.ToString().Trim() + "</UF>");
                                DataWriter.WriteLine("<tpProp>" + dadosMDFe.reboque[Contador].tpprop.ToString().Trim() + "</tpProp>");
                                DataWriter.WriteLine("</prop>");
                            }

                            // tpCar of each trailer is padded to two digits, just like the
                            // traction vehicle's.
                            DataWriter.WriteLine("<tpCar>" + dadosMDFe.reboque[Contador].tpcar.ToString().Trim().PadLeft(2, '0') + "</tpCar>");
                            DataWriter.WriteLine("<UF>" + dadosMDFe.reboque[Contador].ufveic.ToString().Trim() + "</UF>");
                            DataWriter.WriteLine("</veicReboque>");
                        } // - Fim for reboque
                    } // - Fim se
                } // - Fim se

                // codAgPorto is read from the traction data even outside the bTemVeicTracao block
                // and is padded to 16 digits when present.
                if (!dadosMDFe.tracao.CodAgPorto.ToString().Trim().Equals(""))
                    DataWriter.WriteLine("<codAgPorto>" + dadosMDFe.tracao.CodAgPorto.ToString().Trim().PadLeft(16, '0') + "</codAgPorto>");

                DataWriter.WriteLine("</rodo>");

                // Flush pushes the writer's buffered text into the stream; without it, ReadToEnd
                // would miss the tail. The stream is then rewound so the reader starts at the
                // first byte.
                DataWriter.Flush();

                Datastream.Seek(0, SeekOrigin.Begin);

                StreamReader Reader1 = new StreamReader(Datastream, System.Text.Encoding.UTF8);
                Datastream.Seek(0, SeekOrigin.Begin);

                // The UTF-8 StreamReader consumes the byte-order mark the writer emitted, so psXml
                // starts directly at the rodo tag.
                psXml = Reader1.ReadToEnd();

                Genericos.GravaLog(" - xml infModal - rodo: \n" + psXml);
                XmlDocument meuDoc = new XmlDocument();
                try
                {
                    // Loading first means malformed text is reported as a load error, separately
                    // from schema errors.
                    meuDoc.LoadXml(psXml);
                }
                catch (Exception exc)
                {
                    psErro = "Erro ao carregar rodo: \n" + exc.Message;
                    Genericos.GravaLog(psErro);
                    return false;
                }

                //Validação schema (XSD)
                try
                {
                    // Schema failures surface as exceptions; their Message becomes psErro and the
                    // method returns false without an exception escaping.
                    ValidaXml.ValidadorXml.ValidaXML("http://www.portalfiscal.inf.br/mdfe", "mdfeModalRodoviario_v3.00.xsd", meuDoc);
                }
                catch (Exception exc)
                {
                    psErro = exc.Message;
                    Genericos.GravaLog("ValidaXmlRodo():" + psErro);
                    return false;
                }

                Genericos.GravaLog("[ValidaXmlRodo] fim");

                return true;
            }
            catch (Exception exc)
            {
                // Any exception thrown while building lands here. psErro receives the full
                // exception text, and the partial text is recovered with the same flush-and-rewind
                // sequence and logged.
                Genericos.GravaLog("[ValidaXmlRodo] Erro ValidaXmlRodo(): " + exc.ToString());
                //Acrescentado em 30-11-2020
                DataWriter.Flush();

                Datastream.Seek(0, SeekOrigin.Begin);

                StreamReader Reader10 = new StreamReader(Datastream, System.Text.Encoding.UTF8);
                Datastream.Seek(0, SeekOrigin.Begin);

                psXml = Reader10.ReadToEnd();
                Genericos.GravaLog("[ValidaXmlRodo] xml gerado: \n" + psXml);

                psErro = "Erro na validação do XML Rodo: \n" + exc.ToString();

                return false;
            }
        }

        /// <summary>
        /// Envia arquivo MDF-e
        /// </summary>
        /// <param name="pnRec"></param>
        /// <param name="psErro"></param>
        /// <returns></returns>
        public Boolean envia(ref string pnRec, ref string psErro)
        {
            // Declared outside the try so that the outer catch can read back and log whatever XML
            // had been written when a failure occurred.
            Stream Datastream = null;
            StreamWriter DataWriter = null;
            StreamReader Reader = null;

            string ret = "";

            try
            {
                //New-dadosMDF-e
                //Busca os dados MDF-e
                Genericos.GravaLog("[envia] api.SelecionaMdfes(): " + idMDFe);
                // SelecionaMdfes returns the manifest data as text for the emitter's CNPJ and this
                // id. TcMdfe.Deserializa turns it into the object every later step reads.
                string dados = Genericos.apiMDFe.SelecionaMdfes(Genericos.dadosEmitente.Cnpj, idMDFe.ToString());
                dadosMDFe = TcMdfe.Deserializa(dados);

                //Valida erro na seleção dos dados, para não prosseguir na transmissão - Erro por enquanto será apenas na mensagem
                if (dadosMDFe.retornomsgerro != null)
                {
                    // A non-empty MgsErro from the API stops transmission with a message box.
                    // psErro is left untouched in this case, so the caller gets false with no
                    // error text.
                    if (!dadosMDFe.retornomsgerro.MgsErro.Equals(""))
                    {
                        MessageBox.Show("Erro na seleção de dados MDFe para Transmissão: ''!\n\n" + dadosMDFe.retornomsgerro.MgsErro, "Erro", MessageBoxButtons.OK,
                                                       MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }

                //Validação Dados para Envio do MDFe
                if (!ValidaDadosEnvio(ref psErro))
                {
                    // Validation must pass before any XML is written. It also sets the flags that
                    // the rest of envia and ValidaXmlRodo depend on.
                    return false;
                }

                //-----------------------------------------------------------

                //Monta o arquivo somente com as informações da NFe
                Datastream = new MemoryStream(512000);
                // The whole enviMDFe message is assembled as plain text in the element order the
                // schemas expect. Moving a WriteLine call changes that order and makes the later
                // schema validation fail.
                DataWriter = new StreamWriter(Datastream, System.Text.Encoding.UTF8);
                DataWriter.WriteLine("<enviMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">");
                // The batch number is the manifest's own idMDFe, so each batch carries exactly one
                // manifest.
                DataWriter.WriteLine("<idLote>" + dadosMDFe.mdfe.idMDFe.ToString() + "</idLote>");
                DataWriter.WriteLine("<MDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\">");
                // The Id attribute is "MDFe" followed by the access key. AssinaXML later locates
                // the element to sign through this attribute.
                DataWriter.WriteLine("<infMDFe Id=\"MDFe" + dadosMDFe.mdfe.ChaveAcesso.ToString().Trim() + "\" versao=\"3.00\">");
                DataWriter.WriteLine("<ide>");
                //Substituido o código da UF por este, que calcula o código da UF de acordo com o Emitente (26 = PE)
                DataWriter.WriteLine("<cUF>" + Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf) + "</cUF>");
                DataWriter.WriteLine("<tpAmb>" + dadosMDFe.paramgerais.tpAmb.ToString().Trim() + "</tpAmb>");
                DataWriter.WriteLine("<tpEmit>" + dadosMDFe.mdfe.tpEmit.ToString().Trim() + "</tpEmit>");
                DataWriter.WriteLine("<mod>58</mod>");
                DataWriter.WriteLine("<serie>" + dadosMDFe.mdfe.Serie.ToString().Trim() + "</serie>");
                DataWriter.WriteLine("<nMDF>" + dadosMDFe.mdfe.Numero.ToString().Trim() + "</nMDF>");
                // cMDF is the manifest id padded to eight digits, so 123 becomes 00000123.
                DataWriter.WriteLine("<cMDF>" + dadosMDFe.mdfe.idMDFe.ToString().Trim().PadLeft(8, '0') + "</cMDF>");
                // cDV is the character at index 43, the last one of a 44-character access key. A
                // shorter key throws ArgumentOutOfRangeException, which is caught by the outer
                // catch.
                DataWriter.WriteLine("<cDV>" + dadosMDFe.mdfe.ChaveAcesso.ToString().Substring(43, 1) + "</cDV>");
                DataWriter.WriteLine("<modal>" + dadosMDFe.mdfe.Modal.ToString().Trim() + "</modal>");

                //Substituido o formato, pois deve possuir a hora da transmissão e não a data corrente
                string temp = Genericos.ConverteDataHoradh(dadosMDFe.mdfe.dEmi.ToString(), dadosMDFe.mdfe.hEmi.ToString());
                // The offset text from Genericos.CalculaUTC is appended directly after the
                // converted emission date and time, with no separator.
                DataWriter.WriteLine("<dhEmi>" + temp + Genericos.CalculaUTC() + "</dhEmi>");
                // tpEmis is written as stored; the same value is passed again to the QR code
                // builder further down.
                DataWriter.WriteLine("<tpEmis>" + dadosMDFe.mdfe.tpEmis.ToString() + "</tpEmis>");
                DataWriter.WriteLine("<procEmi>0</procEmi>");
                DataWriter.WriteLine("<verProc>3.0</verProc>");
                DataWriter.WriteLine("<UFIni>" + dadosMDFe.mdfe.UFIni.ToString() + "</UFIni>");
                DataWriter.WriteLine("<UFFim>" + dadosMDFe.mdfe.UFFim.ToString() + "</UFFim>");

                // Writes one infMunCarrega per loading municipality, with code and name trimmed.
                // Because of the outer null check, the inner guard passes for either database
                // type.
                if (dadosMDFe.mdfemuncarrega != null)
                {
                    if ((!bBancoInformix && dadosMDFe.mdfemuncarrega != null) || (bBancoInformix))
                    {
                        for (int Contador = 0; Contador < dadosMDFe.mdfemuncarrega.Count; Contador++)
                        {
                            DataWriter.WriteLine("<infMunCarrega>");
                            DataWriter.WriteLine("<cMunCarrega>" + dadosMDFe.mdfemuncarrega[Contador].MunicipioCod.ToString().Trim() + "</cMunCarrega>");
                            DataWriter.WriteLine("<xMunCarrega>" + dadosMDFe.mdfemuncarrega[Contador].MunicipioDes.ToString().Trim() + "</xMunCarrega>");
                            DataWriter.WriteLine("</infMunCarrega>");
                        } // - for
                    } // - se
                } // - se

                //Se percursos existe, inserir no xml... pode ser vazio, então será validado através do <UFPer>
                if (dadosMDFe.ufperc != null)
                {
                    // Writes one infPercurso per route state. A null list writes nothing here.
                    if ((!bBancoInformix && dadosMDFe.ufperc != null) || (bBancoInformix))
                    {
                        for (int Contador = 0; Contador < dadosMDFe.ufperc.Count; Contador++)
                        {
                            DataWriter.WriteLine("<infPercurso>");
                            DataWriter.WriteLine("<UFPer>" + dadosMDFe.ufperc[Contador].UF.ToString() + "</UFPer>");
                            DataWriter.WriteLine("</infPercurso>");
                        }
                    }
                }

                // MDFe_api gives indcanalverde as "True"/"False"; the tag is written, as 1, only for "True".
                if (dadosMDFe.mdfe.indcanalverde.ToString().Trim() == "True")
                    DataWriter.WriteLine("<indCanalVerde>1</indCanalVerde>");

                DataWriter.WriteLine("</ide>");
                DataWriter.WriteLine("<emit>");
                // Emitter data comes from Genericos.dadosEmitente, not from the fetched manifest.
                // The CNPJ is padded to 14 digits, while xFant and email are added only when
                // non-empty.
                DataWriter.WriteLine("<CNPJ>" + Genericos.dadosEmitente.Cnpj.Trim().PadLeft(14, '0') + "</CNPJ>");
                DataWriter.WriteLine("<IE>" + Genericos.dadosEmitente.InscricaoEstadual.Trim() + "</IE>");
                DataWriter.WriteLine("<xNome>" + Genericos.dadosEmitente.RazaoSocial.Trim() + "</xNome>");
                if (Genericos.dadosEmitente.Fantasia.Trim() != "")
                    DataWriter.WriteLine("<xFant>" + Genericos.dadosEmitente.Fantasia.Trim() + "</xFant>");
                DataWriter.WriteLine("<enderEmit>");
                DataWriter.WriteLine("<xLgr>" + Genericos.dadosEmitente.Endereco.Trim() + "</xLgr>");
                DataWriter.WriteLine("<nro>" + Genericos.dadosEmitente.Numero.Trim() + "</nro>");
                DataWriter.WriteLine("<xBairro>" + Genericos.dadosEmitente.Bairro.Trim() + "</xBairro>");
                DataWriter.WriteLine("<cMun>" + Genericos.dadosEmitente.MunicipioCod + "</cMun>");
                DataWriter.WriteLine("<xMun>" + Genericos.dadosEmitente.MunicipioDes.Trim() + "</xMun>");
                DataWriter.WriteLine("<UF>" + Genericos.dadosEmitente.Uf + "</UF>");
                if (Genericos.dadosEmitente.Email.Trim() != "")
                    DataWriter.WriteLine("<email>" + Genericos.dadosEmitente.Email.Trim() + "</email>");
                DataWriter.WriteLine("</enderEmit>");
                DataWriter.WriteLine("</emit>");

                //Se existir Rodo, gerar Xml
                if (bTemRodo)
                {
                    // The rodo text built by ValidaXmlRodo is stored in ret and inserted verbatim.
                    // If that method fails, envia returns false at once with the psErro it set.
                    // ret is later reused for the whole message.
                    DataWriter.WriteLine("<infModal versaoModal=\"3.00\">");

                    //Gerando Xml do Modo Rodoviário
                    if (!ValidaXmlRodo(ref ret, ref psErro))
                    {
                        return false;
                    }

                    DataWriter.WriteLine(ret);
                    DataWriter.WriteLine("</infModal>");
                } // - Fim if bTemRodo
                //New-dadosMDF-e

                //Percorre MDF-e
                DataWriter.WriteLine("<infDoc>");

                // infDoc nests data by unloading municipality. Under each one, every entry of the
                // document list whose cMunDescarga matches is written. Each matching document
                // holds its transport units, matched by seq_nfe. Each transport unit holds its
                // seals and its cargo units, and each cargo unit holds its own seals.
                if (dadosMDFe.mdfemundescarrega != null)
                {
                    if ((!bBancoInformix && dadosMDFe.mdfemundescarrega != null) || (bBancoInformix))
                    {
                        for (int Contador = 0; Contador < dadosMDFe.mdfemundescarrega.Count; Contador++)
                        {
                            DataWriter.WriteLine("<infMunDescarga>");
                            DataWriter.WriteLine("<cMunDescarga>" + dadosMDFe.mdfemundescarrega[Contador].MunicipioCod.ToString().Trim() + "</cMunDescarga>");
                            DataWriter.WriteLine("<xMunDescarga>" + dadosMDFe.mdfemundescarrega[Contador].MunicipioDes.ToString().Trim() + "</xMunDescarga>");

                            //Percorre as NFes deste município e carrega os dados
                            for (int Contador2 = 0; Contador2 < dadosMDFe.nfe.Count; Contador2++)
                            {
                                // Documents are compared to the municipality by trimmed code text.
                                // A document whose code matches no municipality is never written.
                                if ((bTemNFe || bTemCTe) && dadosMDFe.nfe[Contador2].cMunDescarga.ToString().Trim() == dadosMDFe.mdfemundescarrega[Contador].MunicipioCod.ToString().Trim())
                                {
                                    //Primeiro entra no grupo da NFe
                                    if (bTemNFe)
                                    {
                                        DataWriter.WriteLine("<infNFe>");
                                        DataWriter.WriteLine("<chNFe>" + dadosMDFe.nfe[Contador2].ChaveAcesso.ToString().Trim() + "</chNFe>");
                                    } else if(bTemCTe)
                                    {
                                        DataWriter.WriteLine("<infCTe>");
                                        DataWriter.WriteLine("<chCTe>" + dadosMDFe.nfe[Contador2].ChaveAcesso.ToString().Trim() + "</chCTe>");
                                    }

                                    // indReentrega appears only when its value is exactly "1"; any
                                    // other value omits the element.
                                    if (dadosMDFe.nfe[Contador2].indreentrega.ToString().Trim() == "1")
                                        DataWriter.WriteLine("<indReentrega>" + dadosMDFe.nfe[Contador2].indreentrega.ToString().Trim() + "</indReentrega>");

                                    if (dadosMDFe.unidtransp != null)
                                    {
                                        if ((!bBancoInformix && dadosMDFe.unidtransp != null) || (bBancoInformix))
                                        {
                                            //Percorrer Unid Transp
                                            for (int Contador3 = 0; Contador3 < dadosMDFe.unidtransp.Count; Contador3++)
                                            {
                                                //Comparar com seq_nfe do Banco

                                                if (dadosMDFe.unidtransp[Contador3].seq_nfe.ToString().Trim() == dadosMDFe.nfe[Contador2].seq_nfe.ToString().Trim())
                                                {
                                                    DataWriter.WriteLine("<infUnidTransp>");
                                                    DataWriter.WriteLine("<tpUnidTransp>" + dadosMDFe.unidtransp[Contador3].tpunidtransp.ToString().Trim() + "</tpUnidTransp>");
                                                    DataWriter.WriteLine("<idUnidTransp>" + dadosMDFe.unidtransp[Contador3].idunidtransp.ToString().Trim() + "</idUnidTransp>");

                                                    //Lacres da Unid Transp
                                                    if (dadosMDFe.lacrestransp != null)
                                                    {
                                                        if ((!bBancoInformix && dadosMDFe.lacrestransp != null) || (bBancoInformix))
                                                        {
                                                            for (int Contador4 = 0; Contador4 < dadosMDFe.lacrestransp.Count; Contador4++)
                                                            {
                                                                // A seal belongs to this unit when both its seq_nfe
                                                                // and its seq_unidtransp match. Its seq_unidtransp
                                                                // is compared untrimmed against the unit's trimmed
                                                                // seq_unidtranspnfe. The else branch with continue
                                                                // has the same effect as falling through.
                                                                if (dadosMDFe.lacrestransp[Contador4].seq_nfe.ToString().Trim() == dadosMDFe.nfe[Contador2].seq_nfe.ToString().Trim()
                                                                    && dadosMDFe.lacrestransp[Contador4].seq_unidtransp.ToString() == dadosMDFe.unidtransp[Contador3].seq_unidtranspnfe.ToString().Trim())
                                                                {
                                                                    DataWriter.WriteLine("<lacUnidTransp>");
                                                                    DataWriter.WriteLine("<nLacre>" + dadosMDFe.lacrestransp[Contador4].nlacre.ToString().Trim() + "</nLacre>");
                                                                    DataWriter.WriteLine("</lacUnidTransp>");
                                                                }
                                                                else
                                                                {
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    //Carga da Unid Transp
                                                    if (dadosMDFe.unidcarga != null)
                                                    {
                                                        if ((!bBancoInformix && dadosMDFe.unidcarga != null) || (bBancoInformix))
                                                        {
                                                            for (int Contador4 = 0; Contador4 < dadosMDFe.unidcarga.Count; Contador4++)
                                                            {
                                                                // A cargo unit is tied to the transport unit by the
                                                                // same seq_nfe plus
                                                                // seq_unidtransp-to-seq_unidtranspnfe comparison
                                                                // used for the seals.
                                                                if (dadosMDFe.unidcarga[Contador4].seq_nfe.ToString().Trim() == dadosMDFe.nfe[Contador2].seq_nfe.ToString().Trim()
                                                                    && dadosMDFe.unidcarga[Contador4].seq_unidtransp.ToString() == dadosMDFe.unidtransp[Contador3].seq_unidtranspnfe.ToString().Trim())
                                                                {
                                                                    DataWriter.WriteLine("<infUnidCarga>");
                                                                    DataWriter.WriteLine("<tpUnidCarga>" + dadosMDFe.unidcarga[Contador4].tpUnidCarga.ToString().Trim() + "</tpUnidCarga>");
                                                                    DataWriter.WriteLine("<idUnidCarga>" + dadosMDFe.unidcarga[Contador4].idUnidCarga.Trim() + "</idUnidCarga>");


                                                                    //Lacres unid carga
                                                                    if (dadosMDFe.lacrescarga != null)
                                                                    {
                                                                        for (int Contador5 = 0; Contador5 < dadosMDFe.lacrescarga.Count; Contador5++)
                                                                        {
                                                                            // Cargo seals need all three keys to match: seq_nfe
                                                                            // as text, and seq_unidtransp and seq_UnidCarga
                                                                            // compared directly with the cargo unit's values.
                                                                            if (dadosMDFe.lacrescarga[Contador5].seq_nfe.ToString().Trim() == dadosMDFe.nfe[Contador2].seq_nfe.ToString().Trim()
                                                                                && dadosMDFe.lacrescarga[Contador5].seq_unidtransp == dadosMDFe.unidcarga[Contador4].seq_unidtransp
                                                                                && dadosMDFe.lacrescarga[Contador5].seq_UnidCarga == dadosMDFe.unidcarga[Contador4].seq_unidcarga)
                                                                            {
                                                                                DataWriter.WriteLine("<lacUnidCarga>");
                                                                                DataWriter.WriteLine("<nLacre>" + dadosMDFe.lacrescarga[Contador5].nlacre.ToString().Trim() + "</nLacre>");
                                                                                DataWriter.WriteLine("</lacUnidCarga>");
                                                                            }
                                                                            else
                                                                            {
                                                                                // Cargo seals of another document or unit are skipped.
                                                                                continue;
                                                                            }
                                                                        }
                                                                    }

                                                                    //QtdRat Unid Carga, 3 casa decimais 999999999999.999                                                                
                                                                    if (dadosMDFe.unidcarga[Contador4].qtdRat.ToString().Trim() != "")
                                                                    {
                                                                        // Rounds to three decimals through an "N3" round
                                                                        // trip, then forces a dot separator. Example under a
                                                                        // comma culture: 1234.5 becomes "1.234,500", is
                                                                        // parsed back as 1234.500, is printed as "1234,500",
                                                                        // and is written as 1234.500.
                                                                        decimal n = Convert.ToDecimal(dadosMDFe.unidcarga[Contador4].qtdRat.ToString());
                                                                        n = Convert.ToDecimal(n.ToString("N3"));

                                                                        DataWriter.WriteLine("<qtdRat>" + n.ToString().Replace(",", ".") + "</qtdRat>");
                                                                    }

                                                                    DataWriter.WriteLine("</infUnidCarga>");
                                                                }
                                                                else
                                                                {
                                                                    // Cargo units of another document or transport unit are skipped.
                                                                    continue;
                                                                }

                                                            } // - Unid Carga
                                                        }
                                                    } // - For Unid Carga

                                                    //QtdRat 3 casas decimais  999999999999.999
                                                    if (dadosMDFe.unidtransp[Contador3].qtdrat.ToString().Trim() != "")
                                                    {
                                                        // Same three-decimal rounding as for cargo units, so
                                                        // 2.34567 is written as 2.346.
                                                        decimal n = Convert.ToDecimal(dadosMDFe.unidtransp[Contador3].qtdrat.ToString());
                                                        n = Convert.ToDecimal(n.ToString("N3"));

                                                        DataWriter.WriteLine("<qtdRat>" + n.ToString().Replace(",", ".") + "</qtdRat>");
                                                    }

                                                    DataWriter.WriteLine("</infUnidTransp>");
                                                } // - seq_nfe == seq_nfe
                                                else
                                                {
                                                    // Transport units of another document are skipped.
                                                    continue;
                                                }

                                            } // - for do Unid Transp
                                        }
                                    } // - se terminou o unid Transp, zera o contador
                                    
                                    // The closing tag is chosen by the same flag that chose the
                                    // opening tag, keeping the element pair balanced.
                                    if(bTemNFe)
                                        DataWriter.WriteLine("</infNFe>");
                                    else if(bTemCTe)
                                        DataWriter.WriteLine("</infCTe>");
                                } // - for NFe
                            } // - for infMunDescarga

                            //Fecha grupo do município e os seus agrupamentos
                            DataWriter.WriteLine("</infMunDescarga>");

                        } // for mundescarga
                    } // if
                } // if

                //Fecha grupo infDoc -> Documentos acobertados (exigir minimo de 1)
                DataWriter.WriteLine("</infDoc>");

                //Inicio do tag <seg>
                if (dadosMDFe.segurocarga != null)
                {
                    if ((!bBancoInformix && dadosMDFe.segurocarga != null) || (bBancoInformix))
                    {
                        // Writes one seg per insurance entry. The responsible party is written as
                        // CNPJ or CPF, chosen by the validators. The insurer CNPJ inside infSeg is
                        // written trimmed but not padded.
                        for (int Contador = 0; Contador < dadosMDFe.segurocarga.Count; Contador++)
                        {
                            DataWriter.WriteLine("<seg>");
                            DataWriter.WriteLine("<infResp>");
                            DataWriter.WriteLine("<respSeg>" + dadosMDFe.segurocarga[Contador].respseg.ToString().Trim() + "</respSeg>");

                            //Validação CNPJ
                            if (Genericos.ValidaCNPJ(dadosMDFe.segurocarga[Contador].cpf_cnpj_resp.ToString().Trim()))
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.segurocarga[Contador].cpf_cnpj_resp.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else
                                if (Genericos.ValidaCPF(dadosMDFe.segurocarga[Contador].cpf_cnpj_resp.ToString().Trim()))
                                    DataWriter.WriteLine("<CPF>" + dadosMDFe.segurocarga[Contador].cpf_cnpj_resp.ToString().Trim().PadLeft(11, '0') + "</CPF>");

                            DataWriter.WriteLine("</infResp>");
                            DataWriter.WriteLine("<infSeg>");
                            DataWriter.WriteLine("<xSeg>" + dadosMDFe.segurocarga[Contador].xseg.ToString().Trim() + "</xSeg>");
                            DataWriter.WriteLine("<CNPJ>" + dadosMDFe.segurocarga[Contador].cnpj_seguradora.ToString().Trim() + "</CNPJ>");
                            DataWriter.WriteLine("</infSeg>");

                            DataWriter.WriteLine("<nApol>" + dadosMDFe.segurocarga[Contador].nApol.ToString().Trim() + "</nApol>");

                            if (dadosMDFe.averbseguro != null)
                            {
                                if ((!bBancoInformix && dadosMDFe.averbseguro != null) || (bBancoInformix))
                                {
                                    // Every averbseguro entry is written inside each seg group;
                                    // the loop does not match entries to a policy.
                                    for (int Contador4 = 0; Contador4 < dadosMDFe.averbseguro.Count; Contador4++)
                                    {
                                        DataWriter.WriteLine("<nAver>" + dadosMDFe.averbseguro[Contador4].nAverb.ToString().Trim() + "</nAver>");
                                    }
                                }
                            }

                            DataWriter.WriteLine("</seg>");
                        } // - for
                    } // - fim if
                } // - fim if

                //Inicio do tag <prodPred>
                if (dadosMDFe.prodpre != null)
                {
                    if ((!bBancoInformix && dadosMDFe.prodpre != null) || (bBancoInformix))
                    {
                        // tpCarga and xProd are always written here; validation has already
                        // required both. cEAN and NCM are added only when non-empty.
                        DataWriter.WriteLine("<prodPred>");
                        DataWriter.WriteLine("<tpCarga>" + dadosMDFe.prodpre.tpcarga.ToString().Trim() + "</tpCarga>");
                        DataWriter.WriteLine("<xProd>" + dadosMDFe.prodpre.desc_prod.ToString().Trim() + "</xProd>");

                        //Acrescentado em 05/08/2020 - campo gtin (EAN) Global Trade Item Number (GTIN)
                        if (!dadosMDFe.prodpre.gtin.ToString().Trim().Equals(""))
                            DataWriter.WriteLine("<cEAN>" + dadosMDFe.prodpre.gtin.ToString().Trim() + "</cEAN>");

                        if (!dadosMDFe.prodpre.ncm.ToString().Trim().Equals(""))
                            DataWriter.WriteLine("<NCM>" + dadosMDFe.prodpre.ncm.ToString().Trim() + "</NCM>");

                        // infLotacao is written when any of the loading CEP, the loading latitude,
                        // the unloading CEP or the unloading latitude is filled. Longitudes alone
                        // do not trigger it. When it is written, both the loading and unloading
                        // places are opened, even if one of them ends up empty.
                        if (!dadosMDFe.prodpre.cep_carrega.ToString().Trim().Equals("") || !dadosMDFe.prodpre.lat_carrega.ToString().Trim().Equals("") ||
                            !dadosMDFe.prodpre.cep_desc.ToString().Trim().Equals("") || !dadosMDFe.prodpre.lat_desc.ToString().Trim().Equals(""))
                        {
                            DataWriter.WriteLine("<infLotacao>");
                            DataWriter.WriteLine("<infLocalCarrega>");

                            if (!dadosMDFe.prodpre.cep_carrega.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<CEP>" + dadosMDFe.prodpre.cep_carrega.ToString().Trim() + "</CEP>");
                            if (!dadosMDFe.prodpre.lat_carrega.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<latitude>" + dadosMDFe.prodpre.lat_carrega.ToString().Trim() + "</latitude>");
                            if (!dadosMDFe.prodpre.long_carrega.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<longitude>" + dadosMDFe.prodpre.long_carrega.ToString().Trim() + "</longitude>");

                            DataWriter.WriteLine("</infLocalCarrega>");
                            DataWriter.WriteLine("<infLocalDescarrega>");

                            if (!dadosMDFe.prodpre.cep_desc.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<CEP>" + dadosMDFe.prodpre.cep_desc.ToString().Trim() + "</CEP>");
                            if (!dadosMDFe.prodpre.lat_desc.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<latitude>" + dadosMDFe.prodpre.lat_desc.ToString().Trim() + "</latitude>");
                            if (!dadosMDFe.prodpre.long_desc.ToString().Trim().Equals(""))
                                DataWriter.WriteLine("<longitude>" + dadosMDFe.prodpre.long_desc.ToString().Trim() + "</longitude>");

                            DataWriter.WriteLine("</infLocalDescarrega>");
                            DataWriter.WriteLine("</infLotacao>");
                        }

                        DataWriter.WriteLine("</prodPred>");
                    } // -if
                } // - Fim if Tcprodpred

                //Inicio do tag <tot>
                DataWriter.WriteLine("<tot>");

                // The count comes from mdfe.qNFe in both cases. Only the element name follows the
                // NF-e or CT-e flag.
                if (bTemNFe)
                    DataWriter.WriteLine("<qNFe>" + dadosMDFe.mdfe.qNFe.ToString().Trim() + "</qNFe>");
                else if (bTemCTe)
                    DataWriter.WriteLine("<qCTe>" + dadosMDFe.mdfe.qNFe.ToString().Trim() + "</qCTe>");
                // vCarga gets the same dot-to-comma step and retSQLDecimal formatting as the other
                // amounts. cUnid is padded to two digits, so 1 becomes 01.
                DataWriter.WriteLine("<vCarga>" + Genericos.retSQLDecimal(dadosMDFe.mdfe.vCarga.ToString().Replace(".", ",").Trim()) + "</vCarga>");
                DataWriter.WriteLine("<cUnid>" + dadosMDFe.mdfe.cUnid.ToString().Trim().PadLeft(2, '0') + "</cUnid>");
                DataWriter.WriteLine("<qCarga>" + Genericos.retSQLDecimal(dadosMDFe.mdfe.qCarga.ToString().Replace(".", ",").Trim()) + "00" + "</qCarga>");
                DataWriter.WriteLine("</tot>");
                //Fim do tag <tot>

                //Inicio do tag <autXML> - Incluido em 08/08/2022
                if (dadosMDFe.autxlm != null)
                {
                    if ((!bBancoInformix && dadosMDFe.autxlm != null) || (bBancoInformix))
                    {
                        // Writes one autXML per authorized party, holding the CNPJ or CPF chosen
                        // by the validators. If neither validator accepts the value, the element
                        // is written empty.
                        for (int Contador = 0; Contador < dadosMDFe.autxlm.Count; Contador++)
                        {
                            DataWriter.WriteLine("<autXML>");

                            //Verificação de CNPJ/CPF
                            if (Genericos.ValidaCNPJ(dadosMDFe.autxlm[Contador].Cpf_Cnpj.ToString().Trim()))
                                DataWriter.WriteLine("<CNPJ>" + dadosMDFe.autxlm[Contador].Cpf_Cnpj.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else
                                if (Genericos.ValidaCPF(dadosMDFe.autxlm[Contador].Cpf_Cnpj.ToString().Trim()))
                                DataWriter.WriteLine("<CPF>" + dadosMDFe.autxlm[Contador].Cpf_Cnpj.ToString().Trim().PadLeft(11, '0') + "</CPF>");

                            DataWriter.WriteLine("</autXML>");
                        }
                    }
                } // - Fim if autxml
                //Fim do tag <autxml>

                //inicio do <infRespTec> não utilizado

                //New-dadosMDF-e
                //Grupo de informações complementares
                Boolean bInfoAdicionais = false;
                // infAdic is written when either text is flagged. Each flag requires a non-null
                // holder object and a text that is not "" before trimming.
                Boolean bInfoCPL = false;

                string infadfisco = "";
                string infcpl = "";

                if (dadosMDFe.infadfisco != null)
                {
                    if ((!bBancoInformix && dadosMDFe.infadfisco.InfoAdicionais != null) || (bBancoInformix))
                    {
                        if (!dadosMDFe.infadfisco.InfoAdicionais.Equals(""))
                        {
                            bInfoAdicionais = true;
                        }
                    }
                }

                if (dadosMDFe.infcpl != null)
                    if ((!bBancoInformix && dadosMDFe.infcpl.InfoCPL != null) || (bBancoInformix))
                        if (!dadosMDFe.infcpl.InfoCPL.Equals(""))
                            bInfoCPL = true;

                //Se as informações não estão em branco
                if (bInfoAdicionais || bInfoCPL)
                {
                    DataWriter.WriteLine("<infAdic>");

                    if (dadosMDFe.infadfisco != null)
                    {
                        if (dadosMDFe.infadfisco.InfoAdicionais != null)
                        {
                            infadfisco = dadosMDFe.infadfisco.InfoAdicionais.ToString();
                        }
                    }

                    if (dadosMDFe.infcpl != null)
                    {
                        if (dadosMDFe.infcpl.InfoCPL != null)
                        {
                            infcpl = dadosMDFe.infcpl.InfoCPL.ToString();
                        }
                    }

                    if (bInfoAdicionais)
                        DataWriter.WriteLine("<infAdFisco>" + infadfisco.Trim() + "</infAdFisco>");

                    // infCpl is also skipped when its text is only whitespace. infAdFisco, by
                    // contrast, is written whenever its flag is set.
                    if (bInfoCPL && infcpl.Trim() != "")
                        DataWriter.WriteLine("<infCpl>" + infcpl.Trim() + "</infCpl>");

                    DataWriter.WriteLine("</infAdic>");
                }

                DataWriter.WriteLine("</infMDFe>");

                //Seção suplementar
                DataWriter.WriteLine("<infMDFeSupl>");
                // The QR code text is built from the access key, the environment and tpEmis, and
                // wrapped in CDATA so it goes into the XML without escaping.
                string qrCode = Genericos.QrCodMDFe(dadosMDFe.mdfe.ChaveAcesso.ToString().Trim(), dadosMDFe.paramgerais.tpAmb.ToString().Trim(), dadosMDFe.mdfe.tpEmis.ToString().Trim());
                DataWriter.WriteLine("<qrCodMDFe><![CDATA[" + qrCode + "]]></qrCodMDFe>");
                DataWriter.WriteLine("</infMDFeSupl>");

                //Fecha mensagem
                DataWriter.WriteLine("</MDFe>");
                DataWriter.WriteLine("</enviMDFe>");

                // Same flush, rewind and UTF-8 read as in ValidaXmlRodo. ret now holds the
                // complete unsigned message.
                DataWriter.Flush();

                Datastream.Seek(0, SeekOrigin.Begin);

                Reader = new StreamReader(Datastream, System.Text.Encoding.UTF8);
                Datastream.Seek(0, SeekOrigin.Begin);

                ret = Reader.ReadToEnd();
                Genericos.GravaLog("[envia] - xml Recepcao: \n" + ret);

                //Fim da monstagem do arquivo com as informações da NFe
                //-----------------------------------------------------------
                //Assinando Xml                
                XmlDocument meuDoc = new XmlDocument();
                try
                {
                    // A load failure only sets psErro and does not return. The signing check below
                    // then sees the non-empty psErro and stops with false.
                    meuDoc.LoadXml(ret);                    
                }
                catch (Exception exc)                
                {
                    psErro = "[envia] ERRO ao carregar xml: " + exc.ToString();
                    Genericos.GravaLog(psErro);                
                }
                
                AssinadorXml AssXML= new AssinadorXml();
                //Usado para descriptografar os dados usados na busca do certificado
                EmissorMDFe.Entidades.Criptografia Crip = new EmissorMDFe.Entidades.Criptografia();

                //Carregando dados de configuração para descriptografar os dados criptografados
                string senha = Crip.Desencripta(dadosMDFe.paramgerais.senhacert.ToString().Trim());
                string serial = dadosMDFe.paramgerais.seriecertificado.ToString().Trim();
                // The same certificate is used to sign the XML and as the TLS client certificate
                // for the web service call.
                X509Certificate2 cert = Genericos.carregaCertificado();

                // Signs the infMDFe element, located through its Id attribute, and reports failure
                // only through psErro. psErro therefore has to be empty when envia is called,
                // otherwise the check below stops transmission.
                AssinadorXml.AssinaXML(cert, "infMDFe", "Id", null, ref meuDoc, ref psErro);

                //Validação de erro [ assinando XML ]
                if (psErro != "")
                {
                    // ( bool = false ) Erro na Assinatura do arquivo XML
                    return false;
                }

                //Valida arquivo XML assinado conforme shema NFe
                Genericos.GravaLog("XML assinado: ");
                Genericos.GravaLog(meuDoc.InnerXml);
                    
                // The base address from the general parameters must end with a slash, because the
                // service path is appended directly.
                string url = dadosMDFe.paramgerais.webservice.ToString().Trim() + "MDFerecepcao/MDFeRecepcao.asmx";

                Genericos.GravaLog("[envia] URL: " + url);

                try
                {
                    // The signed document is saved to enviMDFe.xml in the current working
                    // directory, overwriting the file on every call, before it is validated
                    // against the enviMDFe_v3.00.xsd schema.
                    meuDoc.Save("enviMDFe.xml");
                    ValidaXml.ValidadorXml.ValidaXML("http://www.portalfiscal.inf.br/mdfe", "enviMDFe_v3.00.xsd", meuDoc);
                }
                catch (Exception exc)
                {
                    psErro = exc.Message;
                    Genericos.GravaLog(psErro);
                    return false;
                }

                Recepcao.MDFeRecepcao mdfeRecepcao = new Recepcao.MDFeRecepcao();

                mdfeRecepcao.Url = url;
                mdfeRecepcao.ClientCertificates.Add(cert);
                mdfeRecepcao.mdfeCabecMsgValue = new Recepcao.mdfeCabecMsg();

                // The SOAP header carries the emitter's IBGE state code and data version 3.00,
                // matching the versao attribute on enviMDFe.
                mdfeRecepcao.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();                   
                mdfeRecepcao.mdfeCabecMsgValue.versaoDados = "3.00";

                // The text has no XML declaration, so FirstChild is the enviMDFe root element
                // itself, and that element is what gets sent.
                XmlNode AuthXMlMdfe = meuDoc.FirstChild;
                //Grava xml Mdfe                
                TcGravaXML dadosXml = new TcGravaXML();
                dadosXml.pidMDFe = idMDFe;
                // The signed XML is stored before transmission. If storing fails, envia returns
                // false without contacting the web service.
                dadosXml.pxmlMdfe = Genericos.retSQLString(meuDoc.InnerXml);

                string serialDadosXml = TcGravaXML.Serializa(dadosXml);
                Genericos.GravaLog("[envia] api.GravaXMlMdfe()");
                TcRetorno.Retorno retornoGrava = new TcRetorno.Retorno();
                string retornoGravaXmlMdfe = "";
                retornoGravaXmlMdfe = Genericos.apiMDFe.GravaXmlMdfe(Genericos.dadosEmitente.Cnpj, serialDadosXml);
                retornoGrava = TcRetorno.Deserializa(retornoGravaXmlMdfe);

                //Se algum erro na consulta, mostrar e parar
                if (!retornoGrava.MgsErro.Equals(""))
                {
                    psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                    return false;
                }
                
                //Consumiindo WebService
                XmlNode retRecepcao;
                try
                {
                    // Both settings apply to the whole process through ServicePointManager:
                    // 100-continue handshakes are turned off, and TLS 1.2 is selected for later
                    // connections as well.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    Genericos.GravaLog("[envia] enviando: " + AuthXMlMdfe.InnerXml);
                    retRecepcao = mdfeRecepcao.mdfeRecepcaoLote(AuthXMlMdfe);
                    Genericos.GravaLog("[envia] resposta: ");
                    Genericos.GravaLog(retRecepcao.OuterXml);
                }
                catch (Exception exc)
                {
                    psErro = "[envia] ERRO mdfeRecepcaoLote(): " + exc.ToString();
                    Genericos.GravaLog(psErro);
                    return false;
                }

                //Grava xml Prot
                TcGravaXML dadosXml1 = new TcGravaXML();
                dadosXml1.pidMDFe = idMDFe;
                // The reply is stored next, before any history is written. If storing fails, envia
                // stops even though the batch has already been sent.
                dadosXml1.pxmlProt = Genericos.retSQLString(retRecepcao.InnerXml);

                string serialDadosXml1 = TcGravaXML.Serializa(dadosXml1);

                Genericos.GravaLog("api.GravaXmlProt()");
                TcRetorno.Retorno retornoGrava1 = new TcRetorno.Retorno();
                string retornoGravaXmlProt = Genericos.apiMDFe.GravaXmlProt(Genericos.dadosEmitente.Cnpj, serialDadosXml1);
                retornoGrava1 = TcRetorno.Deserializa(retornoGravaXmlProt);

                //Se algum erro na consulta, mostrar e parar
                if (!retornoGrava1.MgsErro.Equals(""))
                {
                    psErro = "Erro na gravação do XML de retorno(Prot)";
                    return false;
                }                

                //Inicio do processo de inserção do histórico de retorno
                Int32 idhist = 0;
                idhist = 0;
                // Creates the history record with status 2 and id 0. The API returns the new
                // history id in Codigo, and the cStat, xMotivo, chMDFe, dhRecbto and nRec entries
                // below are linked to it.
                TcGravaHistorico dadosHistorico = new TcGravaHistorico();
                dadosHistorico.pidMDFe = idMDFe;
                dadosHistorico.pidstatus = 2;
                dadosHistorico.pidhistorico = idhist;

                string serialDadosHistorico = TcGravaHistorico.Serializa(dadosHistorico);
                Genericos.GravaLog("api.TcGravaHistorico(): " + serialDadosHistorico);
                TcRetorno.Retorno retornoGravaHistorico = new TcRetorno.Retorno();
                string retornoGravaHist = Genericos.apiMDFe.GravaHistorico(Genericos.dadosEmitente.Cnpj, serialDadosHistorico);
                retornoGravaHistorico = TcRetorno.Deserializa(retornoGravaHist);

                //Se algum erro na gravação, mostrar e parar
                if (!retornoGravaHistorico.MgsErro.Equals(""))
                {
                    psErro = "Erro na gravação do Histórico";
                    return false;
                }
                else
                {
                    // A non-numeric Codigo sets psErro but does not stop execution. TryParse
                    // leaves idhist at 0, and the parameter entries below are stored with that id.
                    if (!Int32.TryParse(retornoGravaHistorico.Codigo, out idhist))
                    {
                        psErro = "Erro no retorno do código do Histórico: " + retornoGravaHistorico.Codigo;
                        Genericos.GravaLog("api.TcGravaHistorico(): " + serialDadosHistorico);
                    }
                }

                Int32 idstatus = 0;

                XmlNode xmlsub;
                // Walks the direct children of the reply. For a leaf such as cStat, the only child
                // is its text node, so the inner loop runs once and xmlsub.InnerText is the
                // element's value. Each recognized element becomes one history parameter entry,
                // and any API error stops with false.
                foreach (XmlNode xml in retRecepcao)
                {
                    xmlsub = xml.FirstChild;
                    while (xmlsub != null)
                    {
                        if (xml.LocalName.Equals("cStat"))
                        {
                            // Int32.Parse throws on a non-numeric cStat, which sends control to
                            // the outer catch. The parsed code is kept in idstatus for the status
                            // lookup at the end.
                            idstatus = Int32.Parse(xmlsub.InnerText);

                            TcHistEvenRetorno dadosHistEven = new TcHistEvenRetorno();
                            dadosHistEven.pidMDFe = idMDFe;
                            dadosHistEven.pidhistorico = idhist;
                            dadosHistEven.pParamCod = Genericos.retSQLString("cStat");
                            dadosHistEven.pParam = Genericos.retSQLString(idstatus.ToString());

                            string serialdadosHistEven = TcHistEvenRetorno.Serializa(dadosHistEven);
                            Genericos.GravaLog("api.TcGravaHistRet(): " + serialdadosHistEven);
                            TcRetorno.Retorno retornoGravaHistRet = new TcRetorno.Retorno();
                            string retornoGravaHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, serialdadosHistEven);
                            retornoGravaHistRet = TcRetorno.Deserializa(retornoGravaHistRetorno);

                            //Se algum erro na consulta, mostrar e parar
                            if (!retornoGravaHistRet.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }

                        if (xml.LocalName.Equals("xMotivo"))
                        {
                            TcHistEvenRetorno dadosHistEven = new TcHistEvenRetorno();
                            dadosHistEven.pidMDFe = idMDFe;
                            dadosHistEven.pidhistorico = idhist;
                            dadosHistEven.pParamCod = Genericos.retSQLString("xMotivo");
                            dadosHistEven.pParam = Genericos.retSQLString(xmlsub.InnerText);

                            string serialdadosHistEven = TcHistEvenRetorno.Serializa(dadosHistEven);
                            Genericos.GravaLog("api.TcGravaHistRet()");
                            TcRetorno.Retorno retornoGravaHistRet = new TcRetorno.Retorno();
                            string retornoGravaHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, serialdadosHistEven);
                            retornoGravaHistRet = TcRetorno.Deserializa(retornoGravaHistRetorno);

                            //Se algum erro na consulta, mostrar e parar
                            if (!retornoGravaHistRet.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }

                        if (xml.LocalName.Equals("chMDFe"))
                        {
                            TcHistEvenRetorno dadosHistEven = new TcHistEvenRetorno();
                            dadosHistEven.pidMDFe = idMDFe;
                            dadosHistEven.pidhistorico = idhist;
                            dadosHistEven.pParamCod = Genericos.retSQLString("chMDFe");
                            dadosHistEven.pParam = Genericos.retSQLString(xmlsub.InnerText);

                            string serialdadosHistEven = TcHistEvenRetorno.Serializa(dadosHistEven);
                            Genericos.GravaLog("api.TcGravaHistRet()");
                            TcRetorno.Retorno retornoGravaHistRet = new TcRetorno.Retorno();
                            string retornoGravaHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, serialdadosHistEven);
                            retornoGravaHistRet = TcRetorno.Deserializa(retornoGravaHistRetorno);

                            //Se algum erro na consulta, mostrar e parar
                            if (!retornoGravaHistRet.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }

                        if (xml.LocalName.Equals("dhRecbto"))
                        {
                            TcHistEvenRetorno dadosHistEven = new TcHistEvenRetorno();
                            dadosHistEven.pidMDFe = idMDFe;
                            dadosHistEven.pidhistorico = idhist;
                            dadosHistEven.pParamCod = Genericos.retSQLString("dhRecbto");
                            dadosHistEven.pParam = Genericos.retSQLString(xmlsub.InnerText);

                            string serialdadosHistEven = TcHistEvenRetorno.Serializa(dadosHistEven);
                            Genericos.GravaLog("api.TcGravaHistRet(dhRecbto): " + serialdadosHistEven);
                            TcRetorno.Retorno retornoGravaHistRet = new TcRetorno.Retorno();
                            string retornoGravaHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, serialdadosHistEven);
                            retornoGravaHistRet = TcRetorno.Deserializa(retornoGravaHistRetorno);

                            //Se algum erro na consulta, mostrar e parar
                            if (!retornoGravaHistRet.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }                        

                        xmlsub = xmlsub.NextSibling;
                    }
                }

                // The signed document is no longer needed, so meuDoc is reloaded with the reply to
                // search it by tag name.
                meuDoc.LoadXml(retRecepcao.OuterXml);

                XmlNodeList auxXml;
                // Finds infRec in any namespace. If the reply has no infRec, auxXml[0] is null,
                // the FirstChild access throws, and envia ends in the outer catch with false.
                auxXml = meuDoc.GetElementsByTagName("infRec", "*");

                xmlsub = auxXml[0];

                xmlsub = xmlsub.FirstChild;

                while (xmlsub != null)
                {
                    if (xmlsub.LocalName.Equals("nRec"))
                    {
                        TcHistEvenRetorno dadosHistEven = new TcHistEvenRetorno();
                        dadosHistEven.pidMDFe = idMDFe;
                        dadosHistEven.pidhistorico = idhist;

                        dadosHistEven.pParamCod = Genericos.retSQLString("nRec");
                        dadosHistEven.pParam = Genericos.retSQLString(xmlsub.InnerText);

                        string serialdadosHistEven = TcHistEvenRetorno.Serializa(dadosHistEven);
                        Genericos.GravaLog("api.TcGravaHistRet(nRec): " + serialdadosHistEven);
                        TcRetorno.Retorno retornoGravaHistRet = new TcRetorno.Retorno();
                        string retornoGravaHistRetorno = Genericos.apiMDFe.GravaHistRetorno(Genericos.dadosEmitente.Cnpj, serialdadosHistEven);
                        retornoGravaHistRet = TcRetorno.Deserializa(retornoGravaHistRetorno);

                        //Se algum erro na consulta, mostrar e parar
                        if (!retornoGravaHistRet.MgsErro.Equals(""))
                        {
                            psErro = "Erro na gravação do Histórico Retorno";
                            return false;
                        }

                        // The receipt number is both stored as history and returned to the caller
                        // through pnRec.
                        pnRec = xmlsub.InnerText;
                    }

                    xmlsub = xmlsub.NextSibling;
                }

                //Inicio do processo de consulta do id do status do MDFe para atualiza-lo
                string sRetornoAtualiza = "";
                Genericos.GravaLog("api.RetornaidStatus()");
                TcRetorno.Retorno retornoRetIdStat = new TcRetorno.Retorno();
                // Maps the authority's cStat to the internal status id. idstatus stays 0 when the
                // reply had no cStat.
                string retornoIdStatus = Genericos.apiMDFe.RetornaidStatus(Genericos.dadosEmitente.Cnpj, idstatus);
                retornoRetIdStat = TcRetorno.Deserializa(retornoIdStatus);

                // Convert.ToInt32 turns a null Codigo into 0 and throws on non-numeric text, which
                // ends in the outer catch.
                Int32 idStat = Convert.ToInt32(retornoRetIdStat.Codigo);

                //GravaStatus
                Genericos.GravaLog("api.TmdfeGravaStatus()");
                // An empty return string means the status was saved. Any other text only raises a
                // warning box, and envia still returns true.
                sRetornoAtualiza = Genericos.apiMDFe.TmdfeGravaStatus(Genericos.dadosEmitente.Cnpj, idMDFe, idStat);
                //Se algum erro na gravação, mostrar
                if (!sRetornoAtualiza.Equals(""))
                {
                    MessageBox.Show("Erro ao gravar Status: " + sRetornoAtualiza + "!",
                                   "Erro", MessageBoxButtons.OK,
                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                
                //Fim da função de recepção de MDFe
                return true;
            }
            catch (Exception exc)
            {
                // Any exception in the flow ends here with the full exception text in psErro and a
                // false result.
                psErro = "[envia] ERRO: " + exc.ToString();
                Genericos.GravaLog(psErro);

                //Acrescentado em 05/09/2018
                if (Datastream != null)
                {
                    Reader = new StreamReader(Datastream, System.Text.Encoding.UTF8);
                    Datastream.Seek(0, SeekOrigin.Begin);

                    ret = Reader.ReadToEnd();
                    Genericos.GravaLog("[envia] ERRO xml gerado: \n" + ret);
                }

                return false;
            }
        }        
    }
}
