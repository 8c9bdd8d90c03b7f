/*
 * The emit form's data flows through the form in one direction. NovoMDFe or PreencheMDFe fills the
 * controls and the in-memory lists (documents, transport and load units, seals, payments,
 * endorsements). The user's edits then go to those lists and grids. MontaGravaMdfe, run after
 * ValidaCampos, reads everything back into one TcGravaMdfe. Money and quantity values live on the
 * form and in the lists in screen format, produced by ValorTela, and are sent back unchanged.
 * Child records (units, seals, instalments, components, endorsements) are linked to their parent
 * by a sequence number. MontaGravaMdfe renumbers the parents 1, 2... and re-links each child from
 * its old sequence to its new one, so gaps left by deletions never reach storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// The emit screen's data: a new MDF-e, an existing one read from MDFe_api, the access key,
    /// the checks before storing, and the TcGravaMdfe that GravaDadosMdfes stores. The columns
    /// OpGravaMdfe writes as they come are sent as SQL literals (Genericos.retSQLString/retSQLNumero).
    /// </summary>
    public partial class frmEmiteMDFe
    {
        #region Novo e existente
        /// <summary>A new MDF-e: next id, next number of the series, issued now.</summary>
        private void NovoMDFe()
        {
            // TmdfeProxId returns a serialized TcRetorno. A non-empty MgsErro stops the new MDF-e
            // before any control changes. Codigo must be numeric, or Convert.ToInt32 throws.
            TcRetorno.Retorno ret = TcRetorno.Deserializa(Genericos.apiMDFe.TmdfeProxId(Genericos.dadosEmitente.Cnpj));
            if (ret.MgsErro != null && !ret.MgsErro.Equals(""))
                throw new Exception("TmdfeProxId: " + ret.MgsErro);
            idMDFe = Convert.ToInt32(ret.Codigo);
            // Status 1 and bGravado false mark the MDF-e as not yet stored.
            idStatus = 1;
            bGravado = false;
            cbStatus.SelectedValue = idStatus;
            cbFormaEmissao.SelectedValue = 1;
            SelecionaTexto(cbUfCarregamento, Genericos.dadosEmitente.Uf);
            dtEmissaoMDFe.Text = DateTime.Now.ToString("dd/MM/yyyy");
            mkbHoraMDFe.Text = DateTime.Now.ToString("HH:mm:ss");
            // The numeric code is the id left-padded to 8 digits, so id 123 becomes "00000123".
            // PadLeft never shortens, so an id with more than 8 digits is kept whole.
            txtCodNumerico.Text = idMDFe.ToString().PadLeft(8, '0');
            // The series is chosen before the number is requested, because TmdfeProxNumeroMDFe
            // numbers within the selected series. With no series in the list, SelectedValue is
            // null and an empty string is sent.
            if (cbSerieMDFe.Items.Count > 0)
                cbSerieMDFe.SelectedIndex = 0;
            TcRetorno.Retorno num = TcRetorno.Deserializa(Genericos.apiMDFe.TmdfeProxNumeroMDFe(Genericos.dadosEmitente.Cnpj, Convert.ToString(cbSerieMDFe.SelectedValue)));
            txtNumero.Text = num.Codigo;
            // The key is built last because it needs the series, the number, the issue date and
            // the emission form set above.
            MontaChave();
        }

        /// <summary>Every tab of an MDF-e stored in MDFe_api (SelecionaMdfes), then its history and events.</summary>
        private void PreencheMDFe()
        {
            // numeroMDFeParmetro serves both as idMDFe and as the key for SelecionaMdfes. It must
            // be numeric, or Convert.ToInt32 throws.
            idMDFe = Convert.ToInt32(numeroMDFeParmetro);
            TcMdfe dados = TcMdfe.Deserializa(Genericos.apiMDFe.SelecionaMdfes(Genericos.dadosEmitente.Cnpj, numeroMDFeParmetro));
            if (dados.retornomsgerro != null && dados.retornomsgerro.MgsErro != null && !dados.retornomsgerro.MgsErro.Equals(""))
                MessageBox.Show("Erro na seleção de dados do MDF-e!\n\n" + dados.retornomsgerro.MgsErro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            Tmdfe m = dados.mdfe;
            bGravado = true;

            // Dados
            if (!String.IsNullOrEmpty(m.idStatus))
                idStatus = Convert.ToInt32(m.idStatus);
            cbStatus.SelectedValue = idStatus;
            SelecionaSerie(m.Serie);
            txtNumero.Text = m.Numero;
            dtEmissaoMDFe.Text = Genericos.ConvertData(m.dEmi ?? "");
            mkbHoraMDFe.Text = Genericos.ConverteHora(m.hEmi ?? "");
            dtViagem.Text = Genericos.ConvertData(m.dIniViagem ?? "");
            mkbHoraViagem.Text = Genericos.ConverteHora(m.hIniViagem ?? "");
            // Inteiro turns an empty or non-numeric code into 0. For index-based combos that gives
            // index -1, which clears the selection.
            cbTipoEmitente.SelectedValue = Inteiro(m.tpEmit);
            cbFormaEmissao.SelectedValue = Inteiro(m.tpEmis);
            // The 1-based code becomes a 0-based index, so tpTransp "2" selects index 1.
            // MontaGravaMdfe does the inverse by adding 1.
            cbTipoTransportador.SelectedIndex = Inteiro(m.tpTransp) - 1;
            // Only the exact text "True" checks the box. "true" or "1" leave it unchecked.
            ckbIndCanalVerde.Checked = "True".Equals(m.indcanalverde);
            SelecionaTexto(cbUfCarregamento, m.UFIni);
            SelecionaTexto(cbUfDescarregamento, m.UFFim);
            foreach (TcMunicipio mun in dados.mdfemuncarrega ?? new List<TcMunicipio>())
                dgvMunicipio.Rows.Add(mun.MunicipioDes, mun.UF, mun.MunicipioCod);
            // Each UF of the route is numbered by its position, taking the row count before the
            // add plus 1.
            foreach (TcUFPerc uf in dados.ufperc ?? new List<TcUFPerc>())
                dgvUfs.Rows.Add(uf.UF, dgvUfs.Rows.Count + 1);

            // Rodoviário: tração, proprietário, condutores
            txtRntrc.Text = m.RNTRC;
            txtCodigoInternoVeiculo.Text = m.cInt;
            txtPlaca.Text = m.Placa;
            txtRenavam.Text = m.RENAVAM;
            txtTara.Text = m.tara;
            txtCapacidade.Text = m.capKG;
            txtCapacidadeM3.Text = m.capM3;
            cbTipoRodado.SelectedValue = Inteiro(m.tpRod);
            cbTipoCarreceria.SelectedValue = Inteiro(m.tpCar);
            SelecionaTexto(cbUfVeiculoTracao, m.UF);
            txtCodAgPorto.Text = m.codAgPorto;
            // The owner block is filled only when a document is stored. An 11-character value is
            // taken as a CPF and anything else as a CNPJ.
            ckbProprietario.Checked = !String.IsNullOrEmpty(m.cnpj_cpf);
            if (ckbProprietario.Checked)
            {
                txtCnpjCpfProprietario.Text = m.cnpj_cpf;
                rbCpfProprietario.Checked = m.cnpj_cpf.Length == 11;
                rbCnpjProprietario.Checked = !rbCpfProprietario.Checked;
                txtRntrcProprietario.Text = m.RNTRC_Proprietario;
                txtNomeProprietario.Text = m.xNome;
                txtIEProprietario.Text = m.IE;
                SelecionaTexto(cbUfProprietario, m.UF_proprietario);
                cbTipoProprietario.SelectedValue = Inteiro(m.tpProp);
            }
            foreach (TcCondutor cond in dados.condutor ?? new List<TcCondutor>())
                dgvCondutores.Rows.Add(cond.Cpf, cond.Nome);

            // Reboques, CIOT, contratantes, vale-pedágio, pagamentos
            foreach (TcReboque reb in dados.reboque ?? new List<TcReboque>())
                dgvReboque.Rows.Add(reb.codintveic, reb.placa, reb.renavam, reb.tpcar_des, reb.ufveic, reb.tara, reb.capkg, reb.capm3, reb.propriedade,
                    reb.rntrc, reb.nomeProp, reb.cpf_cnpj, reb.inscEst, reb.uf, reb.tpprop_des, reb.seq_veicreboque);
            foreach (TcCIOTS ciot in dados.ciots ?? new List<TcCIOTS>())
                dgvCIOT.Rows.Add(ciot.CIOT, ciot.CPF_CNPJ, ciot.Seq);
            foreach (TcContratantes contr in dados.contratantes ?? new List<TcContratantes>())
                dgvContratante.Rows.Add(contr.CPF_CNPJ, contr.Seq, "", "");
            foreach (TcValePedagio vale in dados.valepedagio ?? new List<TcValePedagio>())
                dgvValePedagio.Rows.Add(vale.cnpjforn, vale.cpf_cnpjpg, vale.ncompra, ValorTela(vale.vvaleped, 2), vale.seq_nfe);
            // The payment lists keep the deserialized objects themselves. Their values are
            // reformatted in place, so the lists hold screen text from here on.
            listaPagFrete = dados.pagfrete ?? new List<TcPagFrete>();
            listaParcelaPag = dados.parcpag ?? new List<TcParcPag>();
            listaCompPag = dados.comppag ?? new List<TcCompPag>();
            foreach (TcPagFrete pag in listaPagFrete)
            {
                pag.valor_contrato = ValorTela(pag.valor_contrato, 2);
                pag.vadiant = ValorTela(pag.vadiant, 2);
            }
            foreach (TcParcPag parc in listaParcelaPag)
                parc.valor_parcela = ValorTela(parc.valor_parcela, 2);
            foreach (TcCompPag comp in listaCompPag)
                comp.valor_comp = ValorTela(comp.valor_comp, 2);
            PreenchePagamentos();

            // Documentos
            foreach (TcMunicipio mun in dados.mdfemundescarrega ?? new List<TcMunicipio>())
                dgvMunDeDescarregamento.Rows.Add(mun.UF, mun.MunicipioDes, mun.MunicipioCod);
            listaDocumentos = dados.nfe ?? new List<TcNfe>();
            foreach (TcNfe doc in listaDocumentos)
            {
                doc.valor = ValorTela(doc.valor, 2);
                // A document without the re-delivery flag gets "0", the value the grids show for
                // "no".
                doc.indreentrega = doc.indreentrega ?? "0";
            }
            listaUnidTransp = dados.unidtransp ?? new List<TcUnidTransp>();
            foreach (TcUnidTransp unid in listaUnidTransp)
                unid.qtdrat = ValorTela(unid.qtdrat, 2);
            listaLacreUnidTransp = dados.lacrestransp ?? new List<TcLacresTransp>();
            listaUnidCarga = dados.unidcarga ?? new List<TcUnidadeCarga.UnidCarga>();
            listaLacreUnidCarga = dados.lacrescarga ?? new List<TcUnidadeCarga.LacresCarga>();

            // Seguro, produto predominante, totais, informações adicionais
            foreach (TcSeguroCargas seg in dados.segurocarga ?? new List<TcSeguroCargas>())
                dgvSeguroCarga.Rows.Add(seg.resp_seguro_des, seg.cpf_cnpj_resp, seg.xseg, seg.cnpj_seguradora, seg.nApol, seg.seq_seguro);
            listaAverbSeguro = dados.averbseguro ?? new List<TcAverbSeguro>();
            // Predominant-product fields are filled only when a cargo type is stored. Otherwise
            // the controls keep what they had.
            if (dados.prodpre != null && dados.prodpre.tpcarga != null)
            {
                cbTipoCarga.SelectedValue = Inteiro(dados.prodpre.tpcarga);
                txtDescricaoProd.Text = dados.prodpre.desc_prod;
                txtGtin.Text = dados.prodpre.gtin;
                txtNCM.Text = dados.prodpre.ncm;
                txtCEPCarrega.Text = dados.prodpre.cep_carrega;
                txtLatitude.Text = dados.prodpre.lat_carrega;
                txtLongitude.Text = dados.prodpre.long_carrega;
                txtCEPDescarrega.Text = dados.prodpre.cep_desc;
                txtLatitudeDes.Text = dados.prodpre.lat_desc;
                txtLongitudeDes.Text = dados.prodpre.long_desc;
            }
            txtVlrTotalMercdTransp.Text = ValorTela(m.vCarga, 2);
            // cUnid is 1-based, just like tpTransp, and MontaGravaMdfe stores SelectedIndex + 1.
            cbCodMedida.SelectedIndex = Inteiro(m.cUnid) - 1;
            // Gross weight is shown with 4 decimals and the cargo value with 2.
            txtPBTMercTrans.Text = ValorTela(m.qCarga, 4);
            txtTotalNFe.Text = listaDocumentos.Count.ToString();
            foreach (TcAutXLM aut in dados.autxlm ?? new List<TcAutXLM>())
                dgvNroDocumento.Rows.Add(aut.Cpf_Cnpj);
            foreach (TcLacres lacre in dados.lacre ?? new List<TcLacres>())
                dgvLacre.Rows.Add(lacre.nLacre);
            // The dedicated record takes precedence. When it is null, the text stored on the MDF-e
            // row is used.
            txtInfoCPL.Text = dados.infcpl != null ? dados.infcpl.InfoCPL : m.mdfeinfcpl;
            txtInfoAdicionais.Text = dados.infadfisco != null ? dados.infadfisco.InfoAdicionais : m.mdfeinfAdFisco;

            // the key as stored; its numeric code is the cMDF it holds
            txtChaveAcesso.Text = m.ChaveAcesso;
            // Only a full 44-character key is split. The 8 characters from index 35 fill the
            // numeric code and the last character fills the check digit. A shorter key leaves both
            // boxes as they were.
            if (m.ChaveAcesso != null && m.ChaveAcesso.Length == 44)
            {
                txtCodNumerico.Text = m.ChaveAcesso.Substring(35, 8);
                txtDV.Text = m.ChaveAcesso.Substring(43, 1);
            }
            // The history is loaded by idMDFe, which was set at the start of this method.
            PreencheHistorico();
        }

        /// <summary>Histórico and Eventos tabs (SelecionaDadosMdfes).</summary>
        private void PreencheHistorico()
        {
            // The SEFAZ return and event lists are kept in fields for use after the grids are
            // filled. Both grids are cleared first, so calling this method again does not
            // duplicate rows.
            TcDadosMdfe dados = TcDadosMdfe.Deserializa(Genericos.apiMDFe.SelecionaDadosMdfes(Genericos.dadosEmitente.Cnpj, idMDFe.ToString()));
            listaHistRetSefaz = dados.histretsefaz ?? new List<TcHistRetSefaz>();
            listaEvenRetSefaz = dados.evenretsefaz ?? new List<TcEvenRetSefaz>();
            dgvHistorico.Rows.Clear();
            foreach (TcHistorico hist in dados.historico ?? new List<TcHistorico>())
                dgvHistorico.Rows.Add(Genericos.ConvertData(hist.dHistorico), Genericos.ConverteHora(hist.hHistorico), hist.descricao, hist.idmdfe, hist.idHistorico);
            dgvEvento.Rows.Clear();
            foreach (TcEvento ev in dados.evento ?? new List<TcEvento>())
            {
                // An event type with no known description shows its raw tpevento code instead.
                string tipo = Genericos.DescricaoEvento(Inteiro(ev.tpevento));
                dgvEvento.Rows.Add(Genericos.ConvertData(ev.devento), Genericos.ConverteHora(ev.hevento), tipo.Equals("") ? ev.tpevento : tipo,
                    ev.descricao, ev.nseqevento, ev.idevento, ev.idmdfe);
            }
            // The selection handlers are called directly once both grids are rebuilt.
            DgvHistoricoSelectionChanged(dgvHistorico, EventArgs.Empty);
            DgvEventoSelectionChanged(dgvEvento, EventArgs.Empty);
        }

        private void PreenchePagamentos()
        {
            dgvPagamentosFrete.Rows.Clear();
            // Rows follow seq_pagamentos order, the same order MontaGravaMdfe uses to renumber
            // payments. Grid row i therefore becomes stored sequence i + 1.
            foreach (TcPagFrete pag in listaPagFrete.OrderBy(p => p.seq_pagamentos))
                dgvPagamentosFrete.Rows.Add(pag.cpf_cnpj, pag.nome_resp, pag.id_estran, pag.valor_contrato, pag.ind_forma_pag_desc, pag.numero_banco,
                    pag.ag_banco, pag.cnpj_inst, pag.seq_pagamentos, pag.vadiant);
        }

        /// <summary>The series stored in the MDF-e, added to the ERP's list when the ERP no longer has it.</summary>
        private void SelecionaSerie(string pserie)
        {
            // This assumes DataSource is already a List<DadosSerie>. Any other source makes the
            // cast throw.
            int serie = Inteiro(pserie);
            List<DadosSerie> series = (List<DadosSerie>)cbSerieMDFe.DataSource;
            if (!series.Exists(s => s.Codigo == serie))
            {
                series.Add(new DadosSerie { Codigo = serie, Descricao = "" });
                // Adding to the list does not refresh the combo, so it is unbound and bound again.
                // Unbinding clears DisplayMember, so both members are set before the list is
                // reattached.
                cbSerieMDFe.DataSource = null;
                cbSerieMDFe.DisplayMember = "Codigo";
                cbSerieMDFe.ValueMember = "Codigo";
                cbSerieMDFe.DataSource = series;
            }
            cbSerieMDFe.SelectedValue = serie;
        }
        #endregion

        #region Documentos por município de descarregamento
        /// <summary>The UFs of the unloading municipalities, for the NF-e and CT-e tabs.</summary>
        private void PreencheUfDocumentos()
        {
            // UFs are taken from the unloading-municipality grid, each appearing once. Each combo
            // keeps its current text only if that UF is still listed. The two handlers are then
            // run to reload the municipalities.
            List<string> ufs = MunicipiosDescarregamento().Select(m => m.UF).Distinct().ToList();
            foreach (ComboBox cb in new[] { cbUfNFe, cbUFCTe })
            {
                string atual = cb.Text;
                cb.DataSource = new List<string>(ufs);
                if (ufs.Contains(atual))
                    SelecionaTexto(cb, atual);
            }
            CbUfNFeSelectedIndexChanged(cbUfNFe, EventArgs.Empty);
            CbUFCTeSelectedIndexChanged(cbUFCTe, EventArgs.Empty);
        }

        private void PreencheMunDocumentos(ComboBox pcombo, string puf)
        {
            // The previous municipality is reselected by code only when it still belongs to the
            // chosen UF.
            object atual = pcombo.SelectedValue;
            List<TcMunicipio> muns = MunicipiosDescarregamento().Where(m => m.UF == puf).ToList();
            pcombo.DisplayMember = "MunicipioDes";
            pcombo.ValueMember = "MunicipioCod";
            pcombo.DataSource = muns;
            if (atual != null && muns.Exists(m => m.MunicipioCod == atual.ToString()))
                pcombo.SelectedValue = atual;
            // Every municipality change rebuilds both document grids.
            PreencheDocumentos();
        }

        private List<TcMunicipio> MunicipiosDescarregamento()
        {
            // The unloading grid is the only source of these municipalities, read through its
            // UFDes, MunicipioDesc and MunicipioCodi columns.
            return dgvMunDeDescarregamento.Rows.Cast<DataGridViewRow>().Select(r => new TcMunicipio
            {
                UF = Celula(r, "UFDes"), MunicipioDes = Celula(r, "MunicipioDesc"), MunicipioCod = Celula(r, "MunicipioCodi")
            }).ToList();
        }

        /// <summary>The documents of the municipality each tab shows.</summary>
        private void PreencheDocumentos()
        {
            dgvNFes.Rows.Clear();
            dgvCTes.Rows.Clear();
            // Documents are split only by municipality code, not by type. A document whose
            // municipality is selected in both combos shows in both grids. qtdUnid counts units
            // whose seq_nfe text equals the document's.
            string munNFe = Convert.ToString(cbMunNFe.SelectedValue), munCTe = Convert.ToString(cbMunCTe.SelectedValue);
            foreach (TcNfe doc in listaDocumentos)
            {
                int qtdUnid = listaUnidTransp.Count(u => u.seq_nfe == doc.seq_nfe);
                if (doc.cMunDescarga == munNFe)
                    dgvNFes.Rows.Add(doc.ChaveAcesso, doc.Emissao, doc.Destinatario, doc.valor, doc.indreentrega, qtdUnid, doc.seq_nfe);
                if (doc.cMunDescarga == munCTe)
                    dgvCTes.Rows.Add(doc.ChaveAcesso, doc.valor, doc.indreentrega, qtdUnid, doc.seq_nfe);
            }
            txtTotalNFe.Text = listaDocumentos.Count.ToString();
        }

        private bool MunicipioDocumentoSelecionado(bool pbNFe)
        {
            // pbNFe picks which combo is checked and which label names it in the message.
            if ((pbNFe ? cbMunNFe : cbMunCTe).SelectedIndex >= 0)
                return true;
            MessageBox.Show("Obrigatório o preenchimento do Campo '" + (pbNFe ? lbMunNFe : label6).Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return false;
        }

        private int ProximoSeqDocumento()
        {
            // The next sequence is the highest plus 1, not the count plus 1. After seq 2 of 1, 2,
            // 3 is removed, the next is 4. A non-numeric seq counts as 0.
            return listaDocumentos.Count == 0 ? 1 : listaDocumentos.Max(d => Inteiro(d.seq_nfe)) + 1;
        }

        /// <summary>Adds a document to the municipality; a key already listed is not added twice.</summary>
        private bool IncluiDocumento(DadosNFe pnfe, string pcMunDescarga)
        {
            // Duplicates are checked by the exact key text across every municipality, not only the
            // target one.
            if (listaDocumentos.Exists(d => d.ChaveAcesso == pnfe.ChaveAcesso))
            {
                MessageBox.Show("Chave de Acesso '" + pnfe.ChaveAcesso + "' já relacionada ao MDF-e!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // At most 2000 documents are allowed in total. The message text is the group box's own
            // caption.
            if (listaDocumentos.Count >= 2000)
            {
                MessageBox.Show(groupBox7.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            // The document's own seqnfe is kept when it is positive. Otherwise the next free
            // sequence is used. Emissao is trimmed, with null becoming "".
            listaDocumentos.Add(new TcNfe
            {
                idMDFe = idMDFe.ToString(), cMunDescarga = pcMunDescarga, ChaveAcesso = pnfe.ChaveAcesso, Emissao = (pnfe.Emissao ?? "").Trim(),
                Destinatario = pnfe.CPFCNPJDestinatario, valor = pnfe.Valor.ToString(), indreentrega = pnfe.indReentrega.ToString(),
                seq_nfe = (pnfe.seqnfe > 0 ? pnfe.seqnfe : ProximoSeqDocumento()).ToString()
            });
            // Adding a document calls DesabilitarTransmitir, as every change to a grid row here
            // does.
            DesabilitarTransmitir(this, EventArgs.Empty);
            return true;
        }
        #endregion

        #region Chave de acesso
        /// <summary>
        /// The access key as mdfeRecepcaoLote writes the MDF-e: the issuer's UF, the issue date's
        /// year and month, CNPJ, model 58, series, number, forma de emissão and the numeric code
        /// (the idMDFe, sent as cMDF).
        /// </summary>
        private void MontaChave()
        {
            // The key is left unchanged when the series, the number or a valid issue date is
            // missing.
            if (cbSerieMDFe.SelectedValue == null || txtNumero.Text.Trim().Equals("") || !Genericos.DataValida(dtEmissaoMDFe.Text))
                return;
            // The issuer's UF goes in as its IBGE code and the issue date as year and month. The
            // emission form and the numeric code are read from the form as they are now.
            string chave = TcChaveAcesso.GerachaveAcesso(Genericos.CodigoIbgeUF(Genericos.dadosEmitente.Uf).ToString(), Genericos.CoverteDataAAMM(dtEmissaoMDFe.Text),
                Genericos.dadosEmitente.Cnpj, "58", cbSerieMDFe.SelectedValue.ToString(), txtNumero.Text.Trim(), Convert.ToString(cbFormaEmissao.SelectedValue), txtCodNumerico.Text.Trim());
            txtChaveAcesso.Text = chave;
            // The check digit is read at index 43, so the generated key must have 44 characters or
            // Substring throws.
            txtDV.Text = chave.Substring(43, 1);
        }
        #endregion

        #region Gravação
        /// <summary>
        /// What storing needs: series, number, forma de emissão, issuer type, the issue and trip
        /// dates, the loading and unloading UFs, the unit of the gross weight, and each trailer's
        /// body type. The rest is checked when the MDF-e is transmitted (mdfeRecepcaoLote).
        /// </summary>
        private bool ValidaCampos()
        {
            // Checks run in the order of the form. The first missing field switches the tab,
            // focuses the control, shows the message and stops.
            if (!Obrigatorio(cbSerieMDFe.SelectedIndex >= 0, lbSerie.Text, cbSerieMDFe, tbpDados)) return false;
            if (!Obrigatorio(!txtNumero.Text.Trim().Equals(""), blNumero.Text, txtNumero, tbpDados)) return false;
            // An empty masked date leaves only its slashes, and removing them with Trim leaves "".
            if (!Obrigatorio(!dtEmissaoMDFe.Text.Replace("/", "").Trim().Equals(""), lbDataEmissao.Text, dtEmissaoMDFe, tbpDados)) return false;
            if (!DataHoraValida(dtEmissaoMDFe, mkbHoraMDFe, lbDataEmissao.Text, lbHoraEmissaoMDFe.Text)) return false;
            if (!Obrigatorio(cbTipoEmitente.SelectedIndex >= 0, lbTipoEmitente.Text, cbTipoEmitente, tbpDados)) return false;
            if (!Obrigatorio(cbFormaEmissao.SelectedIndex >= 0, lbFormaEmissao.Text, cbFormaEmissao, tbpDados)) return false;
            if (!Obrigatorio(!dtViagem.Text.Replace("/", "").Trim().Equals(""), lbDataViagem.Text, dtViagem, tbpDados)) return false;
            if (!DataHoraValida(dtViagem, mkbHoraViagem, lbDataViagem.Text, lbHoraInicioViagem.Text)) return false;
            if (!Obrigatorio(cbUfCarregamento.SelectedIndex >= 0, gbLocalCarregamento.Text + " - " + lbUfCarregamento.Text, cbUfCarregamento, tbpDados)) return false;
            if (!Obrigatorio(cbUfDescarregamento.SelectedIndex >= 0, gbDescarregamento.Text + " - " + lbUfDescarregamento.Text, cbUfDescarregamento, tbpDados)) return false;
            // EndEdit commits the cell being typed, so the check below sees its value.
            dgvReboque.EndEdit();
            // Every trailer needs a body type matching a list code or description. A failing row
            // switches the inner tab to the trailer page and the outer tab to the road page.
            foreach (DataGridViewRow reb in dgvReboque.Rows)
                if (CodigoLista(Genericos.TipoCarroceriaLista(), "tpCar", "descricao", Celula(reb, "TipCar")).Equals(""))
                {
                    tbcRodoviario.SelectedTab = tbpReboque;
                    return Obrigatorio(false, TipCar.HeaderText, dgvReboque, tbpRodoviario);
                }
            if (!Obrigatorio(cbCodMedida.SelectedIndex >= 0, lbCodMedida.Text, cbCodMedida, tbpTotalizadores)) return false;
            return true;
        }

        private bool Obrigatorio(bool ppreenchido, string pcampo, Control pcontrole, TabPage paba)
        {
            if (ppreenchido)
                return true;
            // The tab is selected before Focus, because a control on a page that is not shown
            // cannot take focus.
            tbcPrincipal.SelectedTab = paba;
            pcontrole.Focus();
            MessageBox.Show("Obrigatório o preenchimento do Campo '" + pcampo + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return false;
        }

        private bool DataHoraValida(MaskedTextBox pdata, MaskedTextBox phora, string pcampoData, string pcampoHora)
        {
            string erro = "";
            MaskedTextBox campo = pdata;
            // The date is required and checked first. The time is optional: an empty mask passes,
            // and only typed text must be a valid time. Only one error is shown.
            if (!Genericos.DataValida(pdata.Text.Trim()))
                erro = pcampoData + " inválida!";
            else if (!phora.Text.Replace(":", "").Trim().Equals("") && !Genericos.HoraValida(phora.Text.Trim()))
            {
                erro = pcampoHora + " inválida!";
                campo = phora;
            }
            if (erro.Equals(""))
                return true;
            tbcPrincipal.SelectedTab = tbpDados;
            campo.Focus();
            MessageBox.Show(erro + "\n", "Erro no campo Data", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>The screen as GravaDadosMdfes stores it.</summary>
        private TcGravaMdfe MontaGravaMdfe()
        {
            // Series, emission form and issuer type are read through SelectedValue.ToString(),
            // which throws on null. ValidaCampos must run first, since it ensures all three are
            // selected.
            string id = idMDFe.ToString();
            TcGravaMdfe grava = new TcGravaMdfe();
            grava.gravadadosmdfe = new TcGravaDadosMdfe
            {
                idMDFe = id,
                Status = idStatus.ToString(),
                ChaveAcesso = txtChaveAcesso.Text.Trim(),
                CNPJEmitente = Genericos.dadosEmitente.Cnpj,
                SerieMDFe = cbSerieMDFe.SelectedValue.ToString(),
                Numero = txtNumero.Text.Trim(),
                dataEmissao = dtEmissaoMDFe.Text.Trim(),
                horaEmissao = Hora(mkbHoraMDFe),
                TipoTransportador = cbTipoTransportador.SelectedIndex >= 0 ? (cbTipoTransportador.SelectedIndex + 1).ToString() : "",
                FormaEmissao = cbFormaEmissao.SelectedValue.ToString(),
                TipoEmitente = cbTipoEmitente.SelectedValue.ToString(),
                Ufini = cbUfCarregamento.Text,
                UfDescarregamento = cbUfDescarregamento.Text,
                dataIniViagem = dtViagem.Text.Trim(),
                horaIniViagem = Hora(mkbHoraViagem),
                TotalNFe = listaDocumentos.Count.ToString(),
                VlrTotalMercdTransp = txtVlrTotalMercdTransp.Text.Trim(),
                CodMedida = (cbCodMedida.SelectedIndex + 1).ToString(),
                PBTMercTrans = txtPBTMercTrans.Text.Trim(),
                indCanalVerde = ckbIndCanalVerde.Checked ? "1" : "0"
            };

            // Rodoviário
            grava.gravarodomdfe = new TcRodo { idMDFe = id, Rntrc = txtRntrc.Text.Trim() };
            // The traction fields are passed through retSQLString and retSQLNumero to become SQL
            // literals. The road RNTRC above is sent as plain text.
            grava.gravatracaomdfe = new TcTracao
            {
                idMDFe = id,
                CodigoInternoVeiculo = Genericos.retSQLString(txtCodigoInternoVeiculo.Text),
                Placa = Genericos.retSQLString(txtPlaca.Text.ToUpper()),
                Renavam = Genericos.retSQLString(txtRenavam.Text),
                Tara = Genericos.retSQLNumero(txtTara.Text.Trim()),
                Capacidade = Genericos.retSQLNumero(txtCapacidade.Text.Trim()),
                CapacidadeM3 = Genericos.retSQLNumero(txtCapacidadeM3.Text.Trim()),
                TipoRodado = cbTipoRodado.SelectedIndex >= 0 ? Genericos.retSQLString(Inteiro(Convert.ToString(cbTipoRodado.SelectedValue)).ToString("00")) : "",
                TipoCarroceria = cbTipoCarreceria.SelectedIndex >= 0 ? Genericos.retSQLString(Inteiro(Convert.ToString(cbTipoCarreceria.SelectedValue)).ToString("00")) : "",
                UfVeiculoTracao = Genericos.retSQLString(cbUfVeiculoTracao.Text),
                CodAgPorto = Genericos.retSQLString(txtCodAgPorto.Text),
                Rntrc = Genericos.retSQLString(txtRntrc.Text)
            };
            grava.gravaprop = new TcProp
            {
                idMDFe = id,
                Proprietario = ckbProprietario.Checked ? "1" : "0",
                TipoProprietário = Genericos.retSQLNumero(Convert.ToString(cbTipoProprietario.SelectedValue)),
                CnpjCpfProprietario = Genericos.retSQLString(Genericos.RetiraMascaraCPF_CNPJ_IE(txtCnpjCpfProprietario.Text)),
                RntrcProprietario = Genericos.retSQLString(txtRntrcProprietario.Text),
                NomeProprietario = Genericos.retSQLString(txtNomeProprietario.Text),
                IEProprietario = Genericos.retSQLString(txtIEProprietario.Text),
                UfProprietario = Genericos.retSQLString(cbUfProprietario.Text)
            };
            foreach (DataGridViewRow r in dgvCondutores.Rows)
                grava.gravacondutor.Add(new TcCondutor { idMDFe = id, Cpf = Genericos.retSQLString(Celula(r, "Cpf")), Nome = Genericos.retSQLString(Celula(r, "Nome")) });
            foreach (DataGridViewRow r in dgvCIOT.Rows)
                grava.gravaciots.Add(new TcCIOTS { idMDFe = id, CIOT = Genericos.retSQLString(Celula(r, "CIOT")), CPF_CNPJ = Genericos.retSQLString(Celula(r, "CPF_CNPJ_CIOT")) });
            foreach (DataGridViewRow r in dgvContratante.Rows)
                grava.gravacontratantes.Add(new TcContratantes { idMDFe = id, CPF_CNPJ = Genericos.retSQLString(Celula(r, "CPF_CNPJ_Contratante")) });
            dgvReboque.EndEdit();
            foreach (DataGridViewRow r in dgvReboque.Rows)
            {
                // The owner's CPF/CNPJ is stored without its mask. A trailer with no owner
                // document gets null RNTRC and owner type, so those fields are sent only with an
                // owner.
                string doc = Genericos.RetiraMascaraCPF_CNPJ_IE(Celula(r, "CPF_CNPJ_Prop"));
                grava.gravareboque.Add(new TcReboque
                {
                    idMDFe = id, codintveic = Celula(r, "CodInterno"), placa = Celula(r, "Placa").ToUpper(), renavam = Celula(r, "Renavam"),
                    tara = InteiroNulo(Celula(r, "Tara")), capkg = InteiroNulo(Celula(r, "CapKg")), capm3 = InteiroNulo(Celula(r, "Capm3")),
                    cpf_cnpj = doc, nomeProp = Celula(r, "NomeProp"), inscEst = Celula(r, "InscEstadual"), uf = Celula(r, "UF_Prop").ToUpper(),
                    rntrc = doc.Equals("") ? null : Celula(r, "RNTRC"),
                    tpprop = doc.Equals("") ? null : CodigoLista(Genericos.TipoProprietarioLista(), "tpProp", "descricao", Celula(r, "TipProp")),
                    tpcar = CodigoLista(Genericos.TipoCarroceriaLista(), "tpCar", "descricao", Celula(r, "TipCar")), ufveic = Celula(r, "UFLicenc").ToUpper()
                });
            }
            dgvValePedagio.EndEdit();
            foreach (DataGridViewRow r in dgvValePedagio.Rows)
                grava.gravavalepedagio.Add(new TcValePedagio
                {
                    idMDFe = id, cnpjforn = Genericos.RetiraMascaraCPF_CNPJ_IE(Celula(r, "CNPJFornec")), cpf_cnpjpg = Genericos.RetiraMascaraCPF_CNPJ_IE(Celula(r, "CPF_CNPJ_Pag")),
                    ncompra = Genericos.retSQLString(Celula(r, "NumComprov")), vvaleped = Celula(r, "ValorVale")
                });
            // payments are stored in order as sequences 1, 2...: their instalments and components follow them
            List<TcPagFrete> pagamentos = listaPagFrete.OrderBy(p => p.seq_pagamentos).ToList();
            for (int i = 0; i < pagamentos.Count; i++)
            {
                int seq = pagamentos[i].seq_pagamentos;
                grava.gravapagfrete.Add(pagamentos[i]);
                foreach (TcCompPag comp in listaCompPag.Where(c => c.seq_pagfrete == seq))
                    grava.gravacomppag.Add(new TcCompPag { idMDFe = idMDFe, seq_pagfrete = i + 1, seq_comppag = comp.seq_comppag, tpcomp = comp.tpcomp, tpcomp_desc = comp.tpcomp_desc,
                        desc_outros = comp.desc_outros, valor_comp = comp.valor_comp, idevento = comp.idevento });
                foreach (TcParcPag parc in listaParcelaPag.Where(p => p.seq_pagamentofrete == seq))
                    grava.gravaparcpag.Add(new TcParcPag { idMDFe = idMDFe, seq_pagamentofrete = i + 1, seq_parcelafrete = parc.seq_parcelafrete, numero_parcela = parc.numero_parcela,
                        data_vencimento = parc.data_vencimento, valor_parcela = parc.valor_parcela, idevento = parc.idevento });
            }

            // Dados: carregamento, percurso; documentos: descarregamento, NF-e/CT-e and their units
            foreach (DataGridViewRow r in dgvMunicipio.Rows)
                grava.gravamuniciocar.Add(new TcMunicipio { idMDFe = id, MunicipioCod = Celula(r, "MunicipioCod"), MunicipioDes = Celula(r, "MunicipioDes") });
            foreach (DataGridViewRow r in dgvUfs.Rows)
                grava.gravaufperc.Add(new TcMunicipio { idMDFe = id, UF = Genericos.retSQLString(Celula(r, "dataGridViewTextBoxColumn2")) });
            foreach (TcMunicipio mun in MunicipiosDescarregamento())
                grava.gravamuniciodes.Add(new TcMunicipio { idMDFe = id, MunicipioCod = mun.MunicipioCod, MunicipioDes = Genericos.retSQLString(mun.MunicipioDes) });
            // Documents are built after the unloading municipalities, which they refer to by code.
            MontaDocumentos(grava);

            // Seguro, with the endorsements of each insurance following it
            dgvSeguroCarga.EndEdit();
            // Each insurance is stored as sequence i + 1. Its endorsements are found by matching
            // the grid's hidden seq_seguro text, then re-linked to the new sequence.
            for (int i = 0; i < dgvSeguroCarga.Rows.Count; i++)
            {
                DataGridViewRow r = dgvSeguroCarga.Rows[i];
                grava.gravaseguracarga.Add(new TcSeguroCargas
                {
                    idMDFe = id, respseg = CodigoLista(Genericos.RespSeguroLista(), "Id", "RespSeguro", Celula(r, "Responsavel")),
                    cpf_cnpj_resp = Genericos.RetiraMascaraCPF_CNPJ_IE(Celula(r, "CPF_CNPJ_RespSeguro")), xseg = Celula(r, "NomeSeguradora"),
                    cnpj_seguradora = Genericos.RetiraMascaraCPF_CNPJ_IE(Celula(r, "CNPJ_Seguradora")), nApol = Celula(r, "NroApolice")
                });
                foreach (TcAverbSeguro averb in listaAverbSeguro.Where(a => a.seq_seguro == Celula(r, "seq_seguro")))
                    grava.gravaaverbseguro.Add(new TcSeguroCarga.AverbacaoSeguro { idMDFe = idMDFe, seq_seguro = i + 1, nAverb = averb.nAverb });
            }

            // Produto predominante, totais, informações adicionais
            if (cbTipoCarga.SelectedIndex >= 0)
                grava.gravaprodpre = new TcProdPre
                {
                    idMDFe = idMDFe, tpcarga = Inteiro(Convert.ToString(cbTipoCarga.SelectedValue)).ToString("00"), desc_prod = txtDescricaoProd.Text.Trim(),
                    gtin = txtGtin.Text.Trim(), ncm = txtNCM.Text.Trim(), cep_carrega = txtCEPCarrega.Text.Trim(), lat_carrega = txtLatitude.Text.Trim(),
                    long_carrega = txtLongitude.Text.Trim(), cep_desc = txtCEPDescarrega.Text.Trim(), lat_desc = txtLatitudeDes.Text.Trim(), long_desc = txtLongitudeDes.Text.Trim()
                };
            foreach (DataGridViewRow r in dgvNroDocumento.Rows)
                grava.gravaautxml.Add(new TcAutXLM { idMDFe = id, Cpf_Cnpj = Genericos.retSQLString(Celula(r, "cpf_cnpj")) });
            foreach (DataGridViewRow r in dgvLacre.Rows)
                grava.gravalacres.Add(new TcLacres { idMDFe = id, nLacre = Genericos.retSQLString(Celula(r, "nLacre")) });
            // Both free-text fields are sent as SQL literals, so their text is quoted by
            // retSQLString.
            grava.gravainfcpl = new TcInfCPL { idMDFe = id, InfoCPL = Genericos.retSQLString(txtInfoCPL.Text) };
            grava.gravainfadfisco = new TcInfAdFisco { idMDFe = id, InfoAdicionais = Genericos.retSQLString(txtInfoAdicionais.Text) };
            return grava;
        }

        /// <summary>
        /// The documents in order: OpGravaMdfe stores them as sequences 1, 2... and takes the
        /// transport units, load units and seals of each by that sequence.
        /// </summary>
        private void MontaDocumentos(TcGravaMdfe pgrava)
        {
            // seqAnt is the sequence the units and seals carry in the lists. seq is the document's
            // position plus 1. If documents 1 and 3 remain, 3 goes out as 2, and so do its units,
            // seals and load units.
            for (int i = 0; i < listaDocumentos.Count; i++)
            {
                TcNfe doc = listaDocumentos[i];
                int seqAnt = Inteiro(doc.seq_nfe), seq = i + 1;
                // The issue text is cut to its first 10 characters, and a null one becomes "".
                string emissao = doc.Emissao ?? "";
                pgrava.gravanfe.Add(new TcNfe
                {
                    idMDFe = idMDFe.ToString(), cMunDescarga = doc.cMunDescarga, ChaveAcesso = doc.ChaveAcesso, Emissao = emissao.Length > 10 ? emissao.Substring(0, 10) : emissao,
                    Destinatario = doc.Destinatario ?? "", valor = doc.valor, indreentrega = doc.indreentrega, seq_nfe = seq.ToString()
                });
                foreach (TcUnidTransp u in listaUnidTransp.Where(u => Inteiro(u.seq_nfe) == seqAnt))
                    pgrava.gravauntrans.Add(new TcUnidTransp { idMDFe = u.idMDFe, seq_nfe = seq.ToString(), seq_unidtranspnfe = u.seq_unidtranspnfe, tpunidtransp = u.tpunidtransp,
                        idunidtransp = u.idunidtransp, qtdrat = u.qtdrat ?? "", tpUnidTransp_des = u.tpUnidTransp_des });
                foreach (TcLacresTransp l in listaLacreUnidTransp.Where(l => l.seq_nfe == seqAnt))
                    pgrava.gravalacrestrans.Add(new TcLacresTransp { idMDFe = idMDFe, seq_nfe = seq, seq_unidtransp = l.seq_unidtransp, seq_LacUnidCarga = l.seq_LacUnidCarga,
                        nlacre = Genericos.retSQLString(l.nlacre) });
                foreach (TcUnidadeCarga.UnidCarga c in listaUnidCarga.Where(c => c.seq_nfe == seqAnt))
                    pgrava.gravaunicarga.Add(new TcUnidadeCarga.UnidCarga { idMDFe = idMDFe, seq_nfe = seq, seq_unidtransp = c.seq_unidtransp, seq_unidcarga = c.seq_unidcarga,
                        tpUnidCarga = c.tpUnidCarga, tpUnidCarga_des = c.tpUnidCarga_des, idUnidCarga = c.idUnidCarga, qtdRat = c.qtdRat });
                foreach (TcUnidadeCarga.LacresCarga l in listaLacreUnidCarga.Where(l => l.seq_nfe == seqAnt))
                    pgrava.gravaunilaccarga.Add(new TcUnidadeCarga.LacresCarga { idMDFe = idMDFe, seq_nfe = seq, seq_unidtransp = l.seq_unidtransp, seq_UnidCarga = l.seq_UnidCarga,
                        seq_LacUnidCarga = l.seq_LacUnidCarga, nlacre = l.nlacre });
            }
        }
        #endregion

        #region Auxiliares
        private static string Celula(DataGridViewRow plinha, string pcoluna)
        {
            // A null cell value becomes "", so callers never receive null. A column name that does
            // not exist makes Cells throw.
            return Convert.ToString(plinha.Cells[pcoluna].Value).Trim();
        }

        private static int Inteiro(string pvalor)
        {
            int valor;
            // Null, empty or non-numeric text gives 0. Callers read 0 as "none", for example index
            // 0 - 1 = -1 clears a combo.
            return int.TryParse(pvalor, out valor) ? valor : 0;
        }

        /// <summary>
        /// A value as MDFe_api returns it (decimal point, no trailing zeros) shown as the screen
        /// types it and GravaDadosMdfes reads it back: decimal comma, pcasas decimals.
        /// </summary>
        private static string ValorTela(string pvalor, int pcasas)
        {
            // Null, or text that does not parse after ConverteDecimal2, is returned unchanged.
            // Otherwise "N" formats with pcasas decimals and group separators: 1234.5 with 2
            // decimals gives "1.234,50" under a culture with comma decimals and dot grouping.
            decimal valor;
            if (pvalor == null || !decimal.TryParse(Genericos.ConverteDecimal2(pvalor), out valor))
                return pvalor;
            return valor.ToString("N" + pcasas);
        }

        private static int? InteiroNulo(string pvalor)
        {
            int valor;
            // This works like Inteiro, except that text that does not parse gives null instead of
            // 0.
            return int.TryParse(pvalor, out valor) ? valor : (int?)null;
        }

        private static string Hora(MaskedTextBox phora)
        {
            // A time mask left blank returns "" instead of being converted.
            return phora.Text.Replace(":", "").Trim().Equals("") ? "" : Genericos.ConverteHora(phora.Text.Trim());
        }

        private static void SelecionaTexto(ComboBox pcombo, string ptexto)
        {
            // FindStringExact returns -1 for text that is not found, which clears the selection.
            // Null is searched as "".
            pcombo.SelectedIndex = pcombo.FindStringExact(ptexto ?? "");
        }

        /// <summary>
        /// The code of a pick-list item typed in a grid by its code or its description (e.g. 2 or
        /// "Fechada / Baú" for the body type); "" when it matches none.
        /// </summary>
        private static string CodigoLista(IList plista, string pcodigo, string pdescricao, string ptexto)
        {
            // Each item is read by reflection through the named code and description properties,
            // so every list item must have both. The code must match exactly, while the
            // description ignores case.
            foreach (object item in plista)
            {
                string cod = Convert.ToString(item.GetType().GetProperty(pcodigo).GetValue(item, null));
                string des = Convert.ToString(item.GetType().GetProperty(pdescricao).GetValue(item, null));
                if (ptexto == cod || ptexto.Equals(des, StringComparison.OrdinalIgnoreCase))
                    return cod;
            }
            return "";
        }

        /// <summary>Municipalities of the UF from the ERP (ControleDLL.SelecionaMunicipiosUF).</summary>
        private void PreencheMunicipios(ComboBox pcombo, string puf)
        {
            pcombo.DisplayMember = "MunicipioDes";
            pcombo.ValueMember = "MunicipioCod";
            // An empty UF binds an empty list. SelectedIndex -1 after binding leaves nothing
            // chosen, because binding would otherwise select the first municipality.
            pcombo.DataSource = puf.Equals("") ? new List<MunicipioIBGE>() : controledll.SelecionaMunicipiosUF(puf);
            pcombo.SelectedIndex = -1;
        }

        private static bool ExisteNaGrade(DataGridView pgrade, string pcoluna, string pvalor)
        {
            return pgrade.Rows.Cast<DataGridViewRow>().Any(r => Celula(r, pcoluna) == pvalor);
        }

        private static int ProximaSequencia(DataGridView pgrade, string pcoluna)
        {
            // The highest sequence in the column plus 1. Empty or non-numeric cells count as 0.
            return pgrade.Rows.Count == 0 ? 1 : pgrade.Rows.Cast<DataGridViewRow>().Max(r => Inteiro(Celula(r, pcoluna))) + 1;
        }

        private void ExcluiLinha(DataGridView pgrade)
        {
            // The grid's placeholder row for new input is never removed, and neither is anything
            // when there is no current row.
            if (pgrade.CurrentRow == null || pgrade.CurrentRow.IsNewRow)
                return;
            pgrade.Rows.Remove(pgrade.CurrentRow);
            DesabilitarTransmitir(pgrade, EventArgs.Empty);
        }

        /// <summary>A new row with the next sequence, opened for typing; returns its index.</summary>
        private int IncluiNaGrade(DataGridView pgrade, string pcolunaSeq)
        {
            // The sequence is computed after the row is added. The new row's empty cell counts as
            // 0, so it does not raise the maximum.
            int linha = pgrade.Rows.Add();
            pgrade.Rows[linha].Cells[pcolunaSeq].Value = ProximaSequencia(pgrade, pcolunaSeq);
            pgrade.CurrentCell = pgrade.Rows[linha].Cells[0];
            EditaLinha(pgrade);
            return linha;
        }

        /// <summary>Opens the current row of the grid for typing in its visible columns.</summary>
        private void EditaLinha(DataGridView pgrade)
        {
            if (pgrade.CurrentRow == null)
                return;
            // The grid becomes editable, but hidden columns stay read-only, so hidden sequences
            // and codes cannot be typed. The first visible cell then becomes current and starts
            // editing, and First throws if no cell is visible.
            pgrade.ReadOnly = false;
            foreach (DataGridViewColumn col in pgrade.Columns)
                col.ReadOnly = !col.Visible;
            pgrade.CurrentCell = pgrade.CurrentRow.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            pgrade.BeginEdit(true);
            DesabilitarTransmitir(pgrade, EventArgs.Empty);
        }

        /// <summary>The CPF and CNPJ boxes share one spot: the chosen one shows.</summary>
        private static void AlternaDocumento(MaskedTextBox pmostra, MaskedTextBox pesconde)
        {
            // The box that is not chosen is hidden first. The chosen one is then shown and brought
            // to the front, so it covers the shared spot.
            pesconde.Visible = false;
            pmostra.Visible = true;
            pmostra.BringToFront();
        }

        /// <summary>The CPF or CNPJ typed in the box, without its mask; null (after the message) when empty or invalid.</summary>
        private static string DocumentoValido(MaskedTextBox pcaixa, bool pbCpf, string pcampo)
        {
            // The digits are returned without the mask. An empty value fails with the "required"
            // message. Otherwise the digits must pass the CPF or CNPJ check chosen by pbCpf, and
            // on failure focus returns to the box.
            string doc = Genericos.RetiraMascaraCPF_CNPJ_IE(pcaixa.Text).Trim();
            if (doc.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + pcampo + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return null;
            }
            if (pbCpf ? !Genericos.ValidaCPF(doc) : !Genericos.ValidaCNPJ(doc))
            {
                string tipo = pbCpf ? "CPF" : "CNPJ";
                MessageBox.Show(tipo + " '" + doc + "', inválido!", "Erro no Preenchimento do " + tipo, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                pcaixa.Focus();
                return null;
            }
            return doc;
        }
        #endregion
    }
}
