/*
 * Builds, signs, records and sends MDF-e events to the tax authority's event reception web
 * service, then saves what comes back. enviaSefaz writes the event XML as text into a memory
 * stream, loads it and signs infEvento with the certificate from Genericos.carregaCertificado.
 * Through Genericos.apiMDFe it reserves an event id and stores the event row, the signed XML and
 * the type-specific data before the SOAP service is called. The reply is stored, its infEvento
 * children are saved one by one as history, and cStat decides which statuses change.
 * ProximaSequencia separately fetches the next event sequence for a manifest.
 */
using System;
using System.Xml;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using api.Entidades;
using RecepcaoEvento;
using AssinaXML;
using EmissorMDFe;

namespace EmissorMDFe
{
    /// <summary>
    /// Each instance carries the stream, the writer and the payment carry-over fields from one call
    /// to the next, so using a fresh instance per event keeps one send's seq_pagamento, tpComp,
    /// installment number and due date out of the next send.
    /// </summary>
    public class EnviaEvento
    {
        /// <summary>
        /// The next nSeqEvento of ptpEvento for the MDF-e, as MDFe_api gives it (the event dialogs
        /// show it before sending); "" after telling the user when MDFe_api gives an error.
        /// </summary>
        public static string ProximaSequencia(int pidMDFe, int ptpEvento)
        {
            // BuscaProxNseqEvento answers a serialized TcRetorno whose Codigo holds the next
            // sequence as text and whose MgsErro holds any error. The CNPJ comes from
            // Genericos.dadosEmitente, not from a parameter.
            api.Entidades.TcRetorno.Retorno seq = api.Entidades.TcRetorno.Deserializa(Genericos.apiMDFe.BuscaProxNseqEvento(Genericos.dadosEmitente.Cnpj, pidMDFe, ptpEvento));
            // A null MgsErro counts as success just like an empty one; only non-empty text is
            // shown to the user.
            if (seq.MgsErro != null && seq.MgsErro != "")
            {
                System.Windows.Forms.MessageBox.Show("Erro ao buscar próxima sequência de Evento '" + seq.MgsErro + "'!", "Alerta", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Callers get "" on failure, and by then the message box has already told the
                // user.
                return "";
            }
            // Codigo is returned unparsed, so whatever text the service put there, null included,
            // reaches the caller.
            return seq.Codigo;
        }

        /// <summary>
        /// Buffer and writer are fields, so each call to enviaSefaz replaces them; one instance
        /// should not run two sends at once.
        /// </summary>
        private Stream reqBuffer;
        private StreamWriter xmlWriter;
        /// <summary>
        /// seq_pagamento, tpComp, numero_pacela and data_vencimento are fields, not locals, so a
        /// value from an earlier payment, component or installment stays in place when the next
        /// record leaves its source blank.
        /// </summary>
        private int seq_pagamento;
        private string tpComp = "";
        private string numero_pacela = "";
        private string data_vencimento = "";

        /// <summary>
        /// Plain holder for the event fields; enviaSefaz overwrites tpAmb, cOrgao and descEvento,
        /// so values set by the caller for those are not used.
        /// </summary>
        public class DadosEvento
        {
            /// <summary>
            /// Record id of the manifest itself. It goes to GravaEvento and TmdfeGravaStatus, while
            /// the event gets its own id from BuscaProxEvento inside enviaSefaz.
            /// </summary>
            private int _idMDFe;
            private int _cOrgao;
            /// <summary>
            /// The access key is used twice, inside the Id attribute and as the chMDFe element; its
            /// length and digits are not checked before sending.
            /// </summary>
            private string _chMDFe;
            /// <summary>
            /// Written into the XML padded to 14 digits, and also used as the key for
            /// BuscaProxEvento, GravaEvento and the driver save.
            /// </summary>
            private string _MdfCNPJEmissor;
            private string _tpAmb;
            /// <summary>
            /// Kept as entered: GravaEvento receives this raw text, while the XML gets it converted
            /// by ConverteDataHoradh with the UTC offset appended.
            /// </summary>
            private string _dhEvento;
            /// <summary>
            /// Compared with the Genericos event constants to choose the detEvento body, and with
            /// the literals 110111 and 110112 to choose a manifest status.
            /// </summary>
            private int _tpEvento;
            /// <summary>
            /// Padded to two digits in the Id but written plain in nSeqEvento: sequence 1 ends the
            /// Id with "01" and gives &lt;nSeqEvento&gt;1&lt;/nSeqEvento&gt;.
            /// </summary>
            private int _EvenSeq;
            private string _descEvento;
            /// <summary>
            /// Protocol number read by the closing, cancellation and payment bodies; a null value
            /// concatenates as empty text, giving &lt;nProt&gt;&lt;/nProt&gt; instead of an
            /// exception.
            /// </summary>
            private string _nProt;
            /// <summary>
            /// Cancellation justification, the only field escaped before it is written;
            /// GravaJustCancelamento stores the unescaped text.
            /// </summary>
            private string _xJust;
            /// <summary>
            /// Closing date text; it is trimmed before ConverteData, so a null value throws while a
            /// closing event is being built.
            /// </summary>
            private string _dtEnc;
            /// <summary>
            /// cUF and cMun give the closing place. Both default to 0 when the caller leaves them
            /// unset, and both are written to the XML and stored through GravaMdfeEvEncerramento.
            /// </summary>
            private int _cUF;
            private int _cMun;
            /// <summary>
            /// Driver name and CPF for the inclusion event; both are written to the XML and also
            /// stored through GravaCondutorEventoInc.
            /// </summary>
            private string _xNome;
            private string _CPF;
            /// <summary>
            /// Kept as text so that it can be zero-padded; only the payment event reads this and
            /// nroViagem.
            /// </summary>
            private string _qdtViagens;
            private string _nroViagem;

            public int idMDFe
            {
                get { return _idMDFe; }
                set { _idMDFe = value; }
            }

            public int cOrgao
            {
                get { return _cOrgao; }
                set { _cOrgao = value; }
            }

            public string chMDFe
            {
                get { return _chMDFe; }
                set { _chMDFe = value; }
            }

            /// <summary>
            /// Layout version written both on eventoMDFe and on detEvento; the SOAP header's
            /// versaoDados is set separately to the same text further down.
            /// </summary>
            public string Versao
            {
                get { return "3.00"; }
            }

            public string MdfCNPJEmissor
            {
                get { return _MdfCNPJEmissor; }
                set { _MdfCNPJEmissor = value; }
            }

            public string tpAmb
            {
                get { return _tpAmb; }
                set { _tpAmb = value; }
            }

            public string dhEvento
            {
                get { return _dhEvento; }
                set { _dhEvento = value; }
            }

            public int tpEvento
            {
                get { return _tpEvento; }
                set { _tpEvento = value; }
            }

            public int EvenSeq
            {
                get { return _EvenSeq; }
                set { _EvenSeq = value; }
            }

            public string descEvento
            {
                get { return _descEvento; }
                set { _descEvento = value; }
            }

            public string nProt
            {
                get { return _nProt; }
                set { _nProt = value; }
            }

            public string xJust
            {
                get { return _xJust; }
                set { _xJust = value; }
            }

            public string dtEnc
            {
                get { return _dtEnc; }
                set { _dtEnc = value; }
            }

            public int cUF
            {
                get { return _cUF; }
                set { _cUF = value; }
            }

            public int cMun
            {
                get { return _cMun; }
                set { _cMun = value; }
            }

            public string xNome
            {
                get { return _xNome; }
                set { _xNome = value; }
            }

            public string CPF
            {
                get { return _CPF; }
                set { _CPF = value; }
            }

            public string qdtViagens
            {
                get { return _qdtViagens; }
                set { _qdtViagens = value; }
            }

            public string nroViagem
            {
                get { return _nroViagem; }
                set { _nroViagem = value; }
            }
        }

        /// <summary>
        /// Nothing to set up: the fields start at their declared values, seq_pagamento at 0 and the
        /// three carry-over strings at "", and the stream is created anew on each send.
        /// </summary>
        public EnviaEvento()
        {
        }

        /// <summary>
        /// Returns true only when the reply carries cStat 135 or 136; otherwise psErro gets a
        /// message and false is returned. psErro is appended to on rejection, so the caller should
        /// pass it in empty. listaCompPag is read without a null check whenever
        /// listaPagamentosFrete is non-null.
        /// </summary>
        public bool enviaSefaz(DadosEvento dadosEvento, ref string psErro, List<TcPagFrete> listaPagamentosFrete, List<TcParcPag> listaParcelaPag, List<TcCompPag> listaCompPag)
        {
            // Both settings are process-wide and affect every other HTTP call in the application
            // after this runs.
            ServicePointManager.Expect100Continue = false;
            // The assignment replaces the set of enabled protocols, so from here on only TLS 1.2
            // is offered, rather than TLS 1.2 in addition to what was allowed before.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // An empty CNPJ in the general parameters is taken to mean setup was never done, and
            // nothing is built or sent.
            if (TmdfeParam.ParamGer.cnpj == "")
            {
                // psErro is overwritten here, whereas the rejection path at the end appends to it.
                psErro = "Parâmetros Gerais não preenchidos";
                return false;
            }
            else
            {
                // The general parameter is turned into text, so an ambient value of 2 is written
                // as <tpAmb>2</tpAmb>.
                dadosEvento.tpAmb = TmdfeParam.ParamGer.tpAmb.ToString();

                // The XML is assembled as text with no escaping, so names, justification or
                // descriptions containing '<' or '&' produce XML that will not load.
                reqBuffer = new MemoryStream(512000);
                // With Encoding.UTF8 the writer puts a byte-order mark at the start of the stream;
                // the StreamReader below, built with the same encoding, skips it, so LoadXml gets
                // text that starts at the root element. 512000 is only the initial capacity, and
                // the stream grows if the text is longer.
                xmlWriter = new System.IO.StreamWriter(reqBuffer, Encoding.UTF8);

                // The same state code goes into the SOAP header's cUF further down, so the two
                // always agree.
                dadosEvento.cOrgao = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf);
                //id
                string id = "ID" + dadosEvento.tpEvento + dadosEvento.chMDFe + dadosEvento.EvenSeq.ToString().PadLeft(2, '0');

                // The quotes around attribute values are added as the char '"'. The default
                // namespace declared on this root is inherited by every element written below, so
                // none of them repeats it.
                xmlWriter.WriteLine("<eventoMDFe xmlns=" + '"' + "http://www.portalfiscal.inf.br/mdfe" + '"' + " versao=" + '"' + dadosEvento.Versao + '"' + ">");
                // Id is "ID" + tpEvento + chMDFe + EvenSeq padded to two digits: event 110111 with
                // sequence 1 gives "ID110111", then the key, then "01". The signer finds infEvento
                // through this attribute.
                xmlWriter.WriteLine("<infEvento Id=" + '"' + id + '"' + ">");
                xmlWriter.WriteLine("<cOrgao>" + dadosEvento.cOrgao + "</cOrgao>");
                xmlWriter.WriteLine("<tpAmb>" + dadosEvento.tpAmb + "</tpAmb>");
                // PadLeft only adds zeros up to 14 characters: a 13-digit CNPJ gains one leading
                // zero and a longer value is left as it is. A null MdfCNPJEmissor throws here.
                xmlWriter.WriteLine("<CNPJ>" + dadosEvento.MdfCNPJEmissor.PadLeft(14, '0') + "</CNPJ>");
                // The key goes in as given, and the same text also forms the Id above, so the two
                // always match.
                xmlWriter.WriteLine("<chMDFe>" + dadosEvento.chMDFe + "</chMDFe>");
                // dhEvento is converted and then the local UTC offset is appended, giving the
                // date-time-with-offset form the element expects.
                string data_utc = Genericos.ConverteDataHoradh(dadosEvento.dhEvento) + Genericos.CalculaUTC();
                xmlWriter.WriteLine("<dhEvento>" + data_utc + "</dhEvento>");
                // tpEvento is written as its integer, e.g. 110111.
                xmlWriter.WriteLine("<tpEvento>" + dadosEvento.tpEvento + "</tpEvento>");
                xmlWriter.WriteLine("<nSeqEvento>" + dadosEvento.EvenSeq.ToString() + "</nSeqEvento>");
                xmlWriter.WriteLine("<detEvento versaoEvento=" + '"' + dadosEvento.Versao + '"' + ">");

                // The four checks are independent ifs; a tpEvento matching none of them still
                // produces a detEvento with an empty body.
                if (dadosEvento.tpEvento == Genericos.INCLUSAO_CONDUTOR)
                {
                    // descEvento is fixed for each event type and is also set on dadosEvento, so
                    // after the call the caller sees the text that was sent.
                    dadosEvento.descEvento = "Inclusao Condutor";
                    xmlWriter.WriteLine("<evIncCondutorMDFe>");
                    xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    // The inclusion event carries exactly one condutor block, with the single
                    // driver held in dadosEvento.
                    xmlWriter.WriteLine("<condutor>");
                    xmlWriter.WriteLine("<xNome>" + dadosEvento.xNome + "</xNome>");
                    // The driver's CPF is written exactly as held, without the 11-digit padding
                    // applied to payment CPFs further down.
                    xmlWriter.WriteLine("<CPF>" + dadosEvento.CPF + "</CPF>");
                    xmlWriter.WriteLine("</condutor>");
                    xmlWriter.WriteLine("</evIncCondutorMDFe>");
                }

                if (dadosEvento.tpEvento == Genericos.ENCERRAMENTO)
                {
                    dadosEvento.descEvento = "Encerramento";
                    xmlWriter.WriteLine("<evEncMDFe>");
                    xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    // ConverteData turns the entered closing date into the element's date form,
                    // and its result is written without further checks.
                    xmlWriter.WriteLine("<dtEnc>" + Genericos.ConverteData(dadosEvento.dtEnc.Trim()) + "</dtEnc>");
                    // The place codes are written with ToString, so an unset 0 becomes
                    // <cUF>0</cUF>.
                    xmlWriter.WriteLine("<cUF>" + dadosEvento.cUF.ToString() + "</cUF>");
                    xmlWriter.WriteLine("<cMun>" + dadosEvento.cMun.ToString() + "</cMun>");
                    xmlWriter.WriteLine("</evEncMDFe>");
                }

                if (dadosEvento.tpEvento == Genericos.CANCELAMENTO)
                {
                    dadosEvento.descEvento = "Cancelamento";
                    xmlWriter.WriteLine("<evCancMDFe>");
                    xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    // SecurityElement.Escape replaces <, >, &, double quotes and single quotes
                    // with entities, e.g. "A & B" becomes "A &amp; B"; a null xJust comes back as
                    // null and writes an empty element.
                    xmlWriter.WriteLine("<xJust>" + System.Security.SecurityElement.Escape(dadosEvento.xJust) + "</xJust>");
                    xmlWriter.WriteLine("</evCancMDFe>");

                }

                // The payment body holds nProt and infViagens first, then one infPag for each
                // entry of listaPagamentosFrete.
                if (dadosEvento.tpEvento == Genericos.INCLUSAO_PAGAMENTO)
                {
                    // The description has accented letters, which the UTF-8 writer encodes as
                    // multi-byte sequences.
                    dadosEvento.descEvento = "Pagamento Operação MDF-e";
                    xmlWriter.WriteLine("<evPagtoOperMDFe>");
                    xmlWriter.WriteLine("<descEvento>" + dadosEvento.descEvento + "</descEvento>");
                    xmlWriter.WriteLine("<nProt>" + dadosEvento.nProt + "</nProt>");
                    xmlWriter.WriteLine("<infViagens>");
                    // qdtViagens and nroViagem are zero-padded to five digits, e.g. "3" becomes
                    // "00003"; a null value here throws.
                    xmlWriter.WriteLine("<qtdViagens>" + dadosEvento.qdtViagens.PadLeft(5, '0') + "</qtdViagens>");
                    xmlWriter.WriteLine("<nroViagem>" + dadosEvento.nroViagem.PadLeft(5, '0') + "</nroViagem>");
                    xmlWriter.WriteLine("</infViagens>");

                    // With no payment list the event still carries descEvento, nProt and
                    // infViagens, but no infPag element.
                    if (listaPagamentosFrete != null)
                    {
                        // Payments are written in list order, and each infPag holds its own
                        // identification, components, contract values, installments and bank data.
                        for (int i = 0; i < listaPagamentosFrete.Count; i++)
                        {
                            // A blank sequence keeps the previous payment's value, so its
                            // components and installments would be attached to this payment as
                            // well.
                            if (listaPagamentosFrete[i].seq_pagamentos.ToString().Trim() != "")
                            {
                                // Convert.ToInt32 has no try around it, so a non-numeric sequence
                                // leaves enviaSefaz as an exception before anything is signed or
                                // sent.
                                seq_pagamento = Convert.ToInt32(listaPagamentosFrete[i].seq_pagamentos.ToString().Trim());
                            }

                            xmlWriter.WriteLine("<infPag>");

                            // xNome is optional for a payment and is left out when the name is
                            // blank.
                            if (listaPagamentosFrete[i].nome_resp.ToString().Trim() != "")
                            {
                                xmlWriter.WriteLine("<xNome>" + listaPagamentosFrete[i].nome_resp.ToString().Trim() + "</xNome>");
                            }
                            // The document is tried first as CNPJ, then as CPF, then the foreign
                            // id is used; if all three fail, no identification element is written.
                            if (Genericos.ValidaCNPJ(listaPagamentosFrete[i].cpf_cnpj.ToString().Trim()))
                                xmlWriter.WriteLine("<CNPJ>" + listaPagamentosFrete[i].cpf_cnpj.ToString().Trim().PadLeft(14, '0') + "</CNPJ>");
                            else if (Genericos.ValidaCPF(listaPagamentosFrete[i].cpf_cnpj.ToString().Trim()))
                                xmlWriter.WriteLine("<CPF>" + listaPagamentosFrete[i].cpf_cnpj.ToString().Trim().PadLeft(11, '0') + "</CPF>");
                            else if (listaPagamentosFrete[i].id_estran.ToString().Trim() != "")
                                xmlWriter.WriteLine("<idEstrangeiro>" + listaPagamentosFrete[i].id_estran.ToString().Trim() + "</idEstrangeiro>");

                            // Components are linked to a payment by seq_pagfrete equal to the
                            // payment's sequence; every matching component is written, in list
                            // order.
                            if (listaCompPag.Count > 0)
                            {
                                // The whole component list is scanned for every payment, so
                                // components can come in any order; they are matched by sequence,
                                // not by position.
                                for (int j = 0; j < listaCompPag.Count; j++)
                                {
                                    if (listaCompPag[j].seq_pagfrete == seq_pagamento)
                                    {
                                        // An empty tpcomp does not clear tpComp, so the code
                                        // written is the one kept from the last component seen,
                                        // which may belong to another payment or to an earlier
                                        // call.
                                        if (!listaCompPag[j].tpcomp.Equals(""))
                                        {
                                            tpComp = listaCompPag[j].tpcomp.ToString().Trim();
                                            // Single-digit component types are padded to two
                                            // digits, e.g. "1" becomes "01".
                                            if (tpComp.Length == 1)
                                            {
                                                tpComp = "0" + tpComp;
                                            }
                                        }
                                        // Each matching component becomes one Comp element holding
                                        // tpComp, vComp and, when a description exists, xComp.
                                        xmlWriter.WriteLine("<Comp>");
                                        xmlWriter.WriteLine("<tpComp>" + tpComp + "</tpComp>");
                                        // retSQLDecimal formats the component value for the XML;
                                        // the formatting itself lives in Genericos.
                                        xmlWriter.WriteLine("<vComp>" + Genericos.retSQLDecimal(listaCompPag[j].valor_comp.ToString()) + "</vComp>");
                                        if (listaCompPag[j].desc_outros != null)
                                        {
                                            if (!listaCompPag[j].desc_outros.Equals(""))
                                            {
                                                xmlWriter.WriteLine("<xComp>" + listaCompPag[j].desc_outros + "</xComp>");
                                            }
                                        }
                                        xmlWriter.WriteLine("</Comp>");
                                    }
                                }
                            }

                            // vContrato is left out when the contract value is blank, and so is
                            // vAdiant, which shares the same guard.
                            if (listaPagamentosFrete[i].valor_contrato.ToString().Trim() != "")
                            {
                                xmlWriter.WriteLine("<vContrato>" + Genericos.retSQLDecimal(listaPagamentosFrete[i].valor_contrato.ToString().Trim()) + "</vContrato>");
                            }
                            if (listaPagamentosFrete[i].ind_forma_pag.ToString().Trim() != "")
                            {
                                // indPag is copied as stored, with no mapping or padding.
                                xmlWriter.WriteLine("<indPag>" + listaPagamentosFrete[i].ind_forma_pag.ToString().Trim() + "</indPag>");
                            }
                            // vAdiant is guarded by valor_contrato rather than by vadiant itself,
                            // so it is written whenever a contract value exists.
                            if (listaPagamentosFrete[i].valor_contrato.ToString().Trim() != "")
                            {
                                // When vadiant is blank but the contract value is not, the empty
                                // text still goes through retSQLDecimal and whatever it returns is
                                // written.
                                xmlWriter.WriteLine("<vAdiant>" + Genericos.retSQLDecimal(listaPagamentosFrete[i].vadiant.ToString().Trim()) + "</vAdiant>");
                            }
                            if (listaParcelaPag != null)
                            {
                                if (listaParcelaPag.Count > 0)
                                {
                                    // The installment list is scanned in full for every payment,
                                    // and an installment is attached to the payment whose sequence
                                    // equals its seq_pagamentofrete.
                                    for (int k = 0; k < listaParcelaPag.Count; k++)
                                    {
                                        // Installment numbers are padded to three digits, e.g. "7"
                                        // becomes "007" and "12" becomes "012". Number and due
                                        // date are computed for every installment before the
                                        // sequence check, so a blank field on a matching row
                                        // reuses the last value seen.
                                        if (listaParcelaPag[k].numero_parcela.ToString().Trim() != "")
                                        {
                                            numero_pacela = listaParcelaPag[k].numero_parcela.ToString().Trim();
                                            if (numero_pacela.Length == 1)
                                            {
                                                numero_pacela = "00" + numero_pacela;
                                            }
                                            else if (numero_pacela.Length == 2)
                                            {
                                                numero_pacela = "0" + numero_pacela;
                                            }
                                        }
                                        // A blank due date keeps the last converted one, so the
                                        // value written is always in the form ConverteData
                                        // produced.
                                        if (listaParcelaPag[k].data_vencimento.ToString().Trim() != "")
                                        {
                                            // The due date is converted twice in a row: first
                                            // through ConvertData, then through ConverteData.
                                            data_vencimento = Genericos.ConvertData(listaParcelaPag[k].data_vencimento.ToString().Trim());
                                            data_vencimento = Genericos.ConverteData(data_vencimento);
                                        }

                                        if (listaParcelaPag[k].seq_pagamentofrete == seq_pagamento)
                                        {
                                            xmlWriter.WriteLine("<infPrazo>");
                                            xmlWriter.WriteLine("<nParcela>" + numero_pacela + "</nParcela>");
                                            xmlWriter.WriteLine("<dVenc>" + data_vencimento + "</dVenc>");
                                            // vParcela is written for every matching installment,
                                            // whether or not its value is blank.
                                            xmlWriter.WriteLine("<vParcela>" + Genericos.retSQLDecimal(listaParcelaPag[k].valor_parcela.ToString()) + "</vParcela>");
                                            xmlWriter.WriteLine("</infPrazo>");
                                        }
                                    }
                                }
                            }

                            // infBanc is written for every payment, and when bank, agency and
                            // CNPJIPEF are all blank it is left empty.
                            xmlWriter.WriteLine("<infBanc>");
                            if (listaPagamentosFrete[i].numero_banco.ToString().Trim() != "")
                            {
                                // Bank and agency codes are copied as trimmed text, without
                                // padding.
                                xmlWriter.WriteLine("<codBanco>" + listaPagamentosFrete[i].numero_banco.ToString().Trim() + "</codBanco>");
                            }
                            if (listaPagamentosFrete[i].ag_banco.ToString().Trim() != "")
                            {
                                xmlWriter.WriteLine("<codAgencia>" + listaPagamentosFrete[i].ag_banco.ToString().Trim() + "</codAgencia>");
                            }
                            if (listaPagamentosFrete[i].cnpj_inst.ToString().Trim() != "")
                            {
                                // CNPJIPEF gets the same 14-digit left zero padding as the event's
                                // CNPJ.
                                xmlWriter.WriteLine("<CNPJIPEF>" + listaPagamentosFrete[i].cnpj_inst.ToString().Trim().PadLeft(14, '0') + "</CNPJIPEF>");
                            }
                            xmlWriter.WriteLine("</infBanc>");


                            xmlWriter.WriteLine("</infPag>");
                        }
                    }

                    // The payment body is closed whether or not any infPag was written.
                    xmlWriter.WriteLine("</evPagtoOperMDFe>");
                }

                // These three closing tags are written for every event type, so the text is well
                // formed unless a field value breaks it.
                xmlWriter.WriteLine("</detEvento>");
                xmlWriter.WriteLine("</infEvento>");
                xmlWriter.WriteLine("</eventoMDFe>");

                // Without this flush the last lines could still sit in the writer's buffer and be
                // missing from what is read back.
                xmlWriter.Flush();

                // The writer was flushed, so rewinding the shared stream lets the reader see the
                // whole document.
                StreamReader rd = new StreamReader(reqBuffer, Encoding.UTF8);
                // After writing, the position sits at the end of the stream; without seeking back
                // to 0, ReadToEnd would return an empty string.
                reqBuffer.Seek(0, SeekOrigin.Begin);
                // result is the whole unsigned event text, used for logging and for loading.
                string result = rd.ReadToEnd();

                // The unsigned XML is logged in full, including names, CPFs and payment details.
                Genericos.GravaLog("xml Evento:");
                Genericos.GravaLog(result);

                XmlDocument documentoXmlLoad = new XmlDocument();
                // No resolver, so DTDs or external entities in the built text are not fetched
                // while loading.
                documentoXmlLoad.XmlResolver = null;

                try
                {
                    // A load failure is logged and nothing is signed or sent.
                    documentoXmlLoad.LoadXml(result);
                }
                catch(Exception e)
                {
                    // On a load error psErro is replaced with the parser message; no event id has
                    // been reserved yet, so nothing has been stored.
                    Genericos.GravaLog("Erro ao carregar xml Evento: ");
                    Genericos.GravaLog(e.Message);
                    psErro = "Erro ao carregar xml Evento: " + e.Message;
                    return false;
                }

                // The same certificate signs the XML and is added below as the client certificate
                // for the SOAP call.
                X509Certificate2 certificado = Genericos.carregaCertificado();
                AssinadorXml assinado = new AssinadorXml();
                string xmlSigned = "";

                // Signs the element named infEvento through its Id attribute; the signed result
                // replaces documentoXmlLoad, which is what gets stored and sent.
                AssinaXML.AssinadorXml.AssinaXML(certificado, "infEvento", "Id", null, ref documentoXmlLoad, ref xmlSigned);

                Genericos.GravaLog("XML assinado: ");
                Genericos.GravaLog(documentoXmlLoad.InnerXml);

                TcRetorno.Retorno retorno = new TcRetorno.Retorno();
                TcRetorno.Retorno retorno2 = new TcRetorno.Retorno();

                // The event's record id comes from the back office before anything is sent, so an
                // event row exists even if the tax authority call later fails.
                string retProxEvento = Genericos.apiMDFe.BuscaProxEvento(dadosEvento.MdfCNPJEmissor);
                // BuscaProxEvento gives the id the event row will use, and every later save, the
                // reply and the history rows are keyed by it.
                retorno = TcRetorno.Deserializa(retProxEvento);
                // A null Codigo converts to 0, and non-numeric text throws FormatException out of
                // enviaSefaz.
                int idMDFeEven = Convert.ToInt32(retorno.Codigo);

                // The event row is keyed by the new id and tied to the manifest's idMDFe; it
                // receives dhEvento as the raw text, not the converted date written in the XML.
                string retGravaEvento = Genericos.apiMDFe.GravaEvento(dadosEvento.MdfCNPJEmissor, idMDFeEven, 1, dadosEvento.idMDFe, dadosEvento.tpEvento.ToString(), dadosEvento.dhEvento, dadosEvento.EvenSeq);
                retorno2 = TcRetorno.Deserializa(retGravaEvento);

                // An empty error from GravaEvento means the event row exists: the signed XML and
                // the type-specific data are stored before the event is sent.
                if (retorno2.MgsErro != null && !retorno2.MgsErro.Equals(""))
                {
                    if (!retorno2.MgsErro.Equals(""))
                    {
                        // Only this fixed text reaches psErro; the service's own message stays in
                        // retorno2.
                        psErro = "Erro na gravação do XML de GravaEvento(MDFe)";
                        return false;
                    }
                }
                else
                {
                    TcGravaXML gravaXML = new TcGravaXML();
                    gravaXML.pidMDFe = idMDFeEven;
                    // TcGravaXML pairs the event id with the signed XML after retSQLString has
                    // prepared the text, and the pair is serialized for GravaXmlMdfeEvento.
                    gravaXML.pxmlMdfe = Genericos.retSQLString(documentoXmlLoad.InnerXml);
                    string XMLsql = TcGravaXML.Serializa(gravaXML);

                    Genericos.GravaLog("api.GravaXmlMdfeEvento()");
                    TcRetorno.Retorno retorno3 = new TcRetorno.Retorno();
                    string retGravaXml = Genericos.apiMDFe.GravaXmlMdfeEvento(Genericos.dadosEmitente.Cnpj, XMLsql);
                    retorno3 = TcRetorno.Deserializa(retGravaXml);
                    if (!retorno3.MgsErro.Equals(""))
                    {
                        psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                        return false;
                    }

                    // Only closing, cancellation and driver inclusion store extra data; a payment
                    // event goes straight on to sending.
                    if (dadosEvento.tpEvento == Genericos.ENCERRAMENTO)
                    {
                        TcRetorno.Retorno retorno4 = new TcRetorno.Retorno();
                        // cUF and cMun are stored under the event id, so the closing place is kept
                        // alongside the event.
                        string retEncerramento = Genericos.apiMDFe.GravaMdfeEvEncerramento(Genericos.dadosEmitente.Cnpj, idMDFeEven, dadosEvento.cUF, dadosEvento.cMun);
                        retorno4 = TcRetorno.Deserializa(retEncerramento);
                        // A null MgsErro is taken as success here, as in the other save checks
                        // that test for null first.
                        if (retorno4.MgsErro != null)
                        {
                            if (!retorno4.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                                return false;
                            }
                        }
                    }
                    else if (dadosEvento.tpEvento == Genericos.CANCELAMENTO)
                    {
                        string retCancelamento = Genericos.apiMDFe.GravaJustCancelamento(Genericos.dadosEmitente.Cnpj, idMDFeEven, dadosEvento.xJust);
                        // GravaJustCancelamento answers a serialized TcRetorno; its MgsErro is the error.
                        if (!TcRetorno.Deserializa(retCancelamento).MgsErro.Equals(""))
                        {
                            psErro = "Erro na gravação do XML de GravaJustificativaCancelamento(MDFe)";
                            return false;
                        }
                    }
                    else if (dadosEvento.tpEvento == Genericos.INCLUSAO_CONDUTOR)
                    {
                        TcRetorno.Retorno retorno5 = new TcRetorno.Retorno();
                        // Driver data is stored under the event's MdfCNPJEmissor, while the XML
                        // save above uses Genericos.dadosEmitente.Cnpj.
                        string retCondutor = Genericos.apiMDFe.GravaCondutorEventoInc(dadosEvento.MdfCNPJEmissor, idMDFeEven, dadosEvento.xNome, dadosEvento.CPF);
                        retorno5 = TcRetorno.Deserializa(retCondutor);
                        if (retorno5.MgsErro != null)
                        {
                            if (!retorno5.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do XML de GravaCondutor(MDFe)";
                                return false;
                            }
                        }
                    }
                }

                // Reaching this point means the event and its signed XML are already stored, so a
                // failure below leaves them saved without a reply.
                MDFeRecepcaoEvento recepcaoEvento = new MDFeRecepcaoEvento();
                // The configured base address must end with a slash, since the service path is
                // appended directly.
                recepcaoEvento.Url = TmdfeParam.ParamGer.webservice.Trim() + "MDFeRecepcaoEvento/MDFeRecepcaoEvento.asmx";
                Genericos.GravaLog("URL:" + recepcaoEvento.Url);
                // Added to the client so that the TLS connection presents the same certificate
                // that signed the XML.
                recepcaoEvento.ClientCertificates.Add(certificado);
                
                // A fresh header object is built for each send, carrying the state code and the
                // data version.
                recepcaoEvento.mdfeCabecMsgValue = new RecepcaoEvento.mdfeCabecMsg();
                recepcaoEvento.mdfeCabecMsgValue.cUF = Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString();
                recepcaoEvento.mdfeCabecMsgValue.versaoDados = "3.00";

                // FirstChild of the signed document is the eventoMDFe root, which is passed as the
                // SOAP body node.
                XmlNode xmlEnv = documentoXmlLoad.FirstChild;
                XmlNode xmlResponse;
                string _XmlRetorno = "";
                
                try
                {
                    // InnerXml logs the content of the root element, not the root element itself.
                    Genericos.GravaLog("enviando: " + xmlEnv.InnerXml);
                    // Any failure in the call returns false without setting psErro, so the caller
                    // sees no message for transport errors.
                    xmlResponse = recepcaoEvento.mdfeRecepcaoEvento(xmlEnv);

                    _XmlRetorno = xmlResponse.OuterXml;

                    Genericos.GravaLog("resposta: ");
                    Genericos.GravaLog(_XmlRetorno);
                }
                catch (Exception E)
                {
                    Genericos.GravaLog("EnvioEvento() ");
                    Genericos.GravaLog(E.ToString());
                    return false;
                    
                }

                TcRetorno.Retorno retorno6 = new TcRetorno.Retorno();
                TcGravaXML gravaXML2 = new TcGravaXML();
                gravaXML2.pidMDFe = idMDFeEven;
                // The reply is stored as InnerXml, its children without the outer element, while
                // the parsing below reloads OuterXml.
                gravaXML2.pxmlMdfe = Genericos.retSQLString(xmlResponse.InnerXml);
                string XMLsql2 = TcGravaXML.Serializa(gravaXML2);
         
                Genericos.GravaLog("api.GravaXMlMdfeRet()");
                // GravaXmlRet stores the reply under the event id before cStat is looked at, so
                // rejected replies are kept as well.
                string retGravaXmlRet = Genericos.apiMDFe.GravaXmlRet(Genericos.dadosEmitente.Cnpj, XMLsql2);
                retorno6 = TcRetorno.Deserializa(retGravaXmlRet);
                if (retorno6.MgsErro != null)
                {
                    if (!retorno6.MgsErro.Equals(""))
                    {
                        psErro = "Erro na gravação do XML de envioEventoEncerramento(MDFe)";
                        return false;
                    }
                }

                // The reply replaces the signed document in documentoXmlLoad; the signed XML is no
                // longer held after this point.
                documentoXmlLoad.LoadXml(xmlResponse.OuterXml);

                // Every infEvento in the reply is scanned regardless of namespace; each listed
                // child is saved to the history as a name/value pair, and cStat and xMotivo keep
                // the last value seen.
                XmlNodeList nos = documentoXmlLoad.GetElementsByTagName("infEvento", "*");
                int cStat = 0;
                string xMotivo = "";
                string cmd = "";
                foreach (XmlNode node in nos)
                {
                    // Only direct children of infEvento are visited; elements nested deeper are
                    // not saved.
                    for (XmlNode x = node.FirstChild; x != null; x = x.NextSibling)
                    {
                        // LocalName ignores any prefix, so cStat is found whatever prefix the
                        // reply uses; int.Parse has no try around it, so non-numeric text throws
                        // out of enviaSefaz after the reply has been stored.
                        if (x.LocalName.Equals("cStat"))
                        {
                            // cStat stays 0 when the reply has no cStat, which falls through to
                            // the rejection branch.
                            cStat = int.Parse(x.InnerText);

                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("cStat");
                            // The parsed number is stored, not the original text, so a cStat
                            // written as "0135" would be saved as "135".
                            histEvenRet.pParam = Genericos.retSQLString(cStat.ToString());
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            // Each child is a separate service call; a failure stops the loop,
                            // leaving the earlier history rows saved and no status updated.
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("xMotivo"))
                        {
                            xMotivo = x.InnerText;

                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("xMotivo");
                            histEvenRet.pParam = Genericos.retSQLString(xMotivo);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        // The remaining blocks store chMDFe, tpEvento, xEvento, nSeqEvento,
                        // dhRegEvento and nProt the same way, with the element text unchanged.
                        if (x.LocalName.Equals("chMDFe"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("chMDFe");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("tpEvento"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("tpEvento");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("xEvento"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("xEvento");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("nSeqEvento"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("nSeqEvento");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("dhRegEvento"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("dhRegEvento");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                        if (x.LocalName.Equals("nProt"))
                        {
                            TcHistEvenRetorno histEvenRet = new TcHistEvenRetorno();
                            histEvenRet.pidMDFe = idMDFeEven;
                            histEvenRet.pParamCod = Genericos.retSQLString("nProt");
                            histEvenRet.pParam = Genericos.retSQLString(x.InnerText);
                            string XMLHist = TcHistEvenRetorno.Serializa(histEvenRet);

                            Genericos.GravaLog("api.GravaEvRetorno()");
                            TcRetorno.Retorno retorno7 = new TcRetorno.Retorno();
                            string histRett = Genericos.apiMDFe.GravaEvRetorno(Genericos.dadosEmitente.Cnpj, XMLHist);
                            retorno7 = TcRetorno.Deserializa(histRett);
                            if (!retorno7.MgsErro.Equals(""))
                            {
                                psErro = "Erro na gravação do Histórico Retorno";
                                return false;
                            }
                        }
                    }
                }

                // 135 and 136 are the two codes treated as the event being registered; only then
                // is the manifest's own status changed.
                if (cStat.Equals(135) || cStat.Equals(136))
                {
                    switch (dadosEvento.tpEvento)
                    {
                        // The literals 110111 and 110112 are compared directly with tpEvento, so
                        // the manifest status changes only for these two event types; a
                        // status-write error is shown to the user but the method still returns
                        // true.
                        case 110111:
                            Genericos.GravaLog("api.TmdfeGravaStatus()");
                            // The number passed is the manifest status stored for this event type;
                            // the reply is compared to "" directly, without TcRetorno.Deserializa.
                            cmd = Genericos.apiMDFe.TmdfeGravaStatus(Genericos.dadosEmitente.Cnpj, dadosEvento.idMDFe, 5);
                            if (!cmd.Equals(""))
                            {
                                System.Windows.Forms.MessageBox.Show("Erro ao gravar Status: " + cmd + "!", "Erro",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            }
                            break;
                        case 110112:
                            Genericos.GravaLog("api.TmdfeGravaStatus()");
                            // Same write as in the case above, with status 3 for the other event
                            // type.
                            cmd = Genericos.apiMDFe.TmdfeGravaStatus(Genericos.dadosEmitente.Cnpj, dadosEvento.idMDFe, 3);
                            if (!cmd.Equals(""))
                            {
                                System.Windows.Forms.MessageBox.Show("Erro ao gravar Status: " + cmd + "!", "Erro",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            }
                            break;
                    }

                    Genericos.GravaLog("api.GravaStatusEvento()");
                    // The event row's status is set to 4 without checking the reply.
                    string s = Genericos.apiMDFe.GravaStatusEvento(Genericos.dadosEmitente.Cnpj, idMDFeEven, 4);
                    // psErro is left untouched on success, so it stays empty if the caller passed
                    // it in empty.
                    return true;
                }
                else
                {
                    TcRetorno.Retorno retorno8 = new TcRetorno.Retorno();
                    // Other codes are mapped to a stored status id; when none exists, codes above
                    // 200 mark the event with status 7 and lower codes leave it unchanged.
                    string retIdStatus = Genericos.apiMDFe.RetornaidStatus(Genericos.dadosEmitente.Cnpj, cStat);
                    retorno8 = TcRetorno.Deserializa(retIdStatus);
                    // A null Codigo converts to 0 and so takes the fallback branch.
                    int idStat = Convert.ToInt32(retorno8.Codigo);
                    // A positive id from RetornaidStatus is written as the event's status; 0 or a
                    // negative id falls through to the cStat test.
                    if (idStat > 0)
                    {
                        Genericos.GravaLog("api.GravaStatusEvento()");
                        string s = Genericos.apiMDFe.GravaStatusEvento(Genericos.dadosEmitente.Cnpj, idMDFeEven, idStat);
                    }
                    else
                    {
                        // For example, a reply with cStat 217 and no mapped status writes 7, while
                        // the 0 left by a reply without cStat writes nothing.
                        if (cStat > 200)
                        {
                            Genericos.GravaLog("api.GravaStatusEvento()");
                            string s = Genericos.apiMDFe.GravaStatusEvento(Genericos.dadosEmitente.Cnpj, idMDFeEven, 7);
                        }
                    }

                    // The message has the form "<cStat> - <xMotivo>", e.g. "0 - " when the reply
                    // carried neither.
                    psErro = psErro + cStat + " - " + xMotivo;
                    return false;
                }
            }
        }
    }
}
