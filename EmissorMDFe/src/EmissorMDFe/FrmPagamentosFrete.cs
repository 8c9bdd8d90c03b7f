/*
 * Edits one freight payment of a manifest: the payer's CPF or CNPJ or a foreign ID, the
 * responsible party's name, the contract value and advance, the payment form, bank data or an
 * institution CNPJ, and two grids of installments and components. The constructor adopts the
 * caller's installment and component lists as static fields and, when no event id is given, fills
 * the grids with the items whose payment sequence matches. The Include buttons open one child form
 * at a time, modelessly. Each child's Disposed handler merges the returned items into both the
 * grid and the shared list, while the Delete buttons remove the current row and its list item.
 * Confirm checks the fields in a fixed order, then builds a single TcPagFrete into
 * listaPagamentosFrete and disposes the form, which is where the caller reads the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using api.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// Form that captures one freight payment of the manifest. The caller passes in its installment
    /// and component lists, and the confirmed payment is handed back in listaPagamentosFrete after
    /// Dispose.
    /// </summary>
    public class FrmPagamentosFrete : Form
    {
        #region Atributos
        /// <summary>
        /// Sequence of the payment being edited. It filters the shared lists when loading, keys
        /// deletes and merges, is passed to both child forms and becomes seq_pagamentos of the
        /// result. Because it is static, every instance shares it and it holds the value from the
        /// most recent constructor call.
        /// </summary>
        private static int _giseq_pagamentosfrete = 0;
        /// <summary>
        /// Event id of the payment. When it is 0 the constructor loads the grids. It is forwarded
        /// to both child forms and copied into the result only when it is nonzero.
        /// </summary>
        private static int _id_evento = 0;

        /// <summary>
        /// These lists are static and are replaced by the caller's lists in the constructor, so
        /// every instance works on the same objects the caller holds. Removals and additions made
        /// here show up in the caller's lists.
        /// </summary>
        public static List<TcParcPag> listaParcelaPag = new List<TcParcPag>();
        /// <summary>
        /// Shared component list, matched to this payment through seq_pagfrete rather than the
        /// seq_pagamentofrete used by installments.
        /// </summary>
        public static List<TcCompPag> listaCompPag = new List<TcCompPag>();

        /// <summary>
        /// Issue date passed to the installment form. Kept static along with the other shared
        /// state.
        /// </summary>
        private static string gidtemissao;

        /// <summary>
        /// Amount still to be split into installments: the contract value minus any advance,
        /// formatted "N2". For example, 1000 with an advance of 200 gives "800,00".
        /// </summary>
        private static string gvalorcontrato;
        /// <summary>
        /// Advance parsed during CbFormaPagamentoLeave, or 0 when the field is empty. It is read
        /// only in that handler, to decide whether to offer the advance prompt.
        /// </summary>
        private static decimal ivadiant;

        /// <summary>
        /// Payment being edited. The constructor replaces this initial object with the caller's
        /// argument, which may be null, and Load treats null as a first showing with nothing to
        /// restore.
        /// </summary>
        private TcPagFrete dadosPagamentosFrete = new TcPagFrete();

        /// <summary>
        /// Guards the Leave logic of the payment-form combo so its prompts run at most once per
        /// visit. It is reset to true at the end of every Leave.
        /// </summary>
        private bool ativacbFormaPagamento = true;
        #endregion

        /// <summary>
        /// The caller's lists are adopted by reference rather than copied, so grid deletes and
        /// merges here change the caller's data directly. When id_Evento is nonzero the grids start
        /// empty, even if the shared lists hold items for this sequence.
        /// </summary>
        public FrmPagamentosFrete(int piSeq_pagamentosFrete, string pidtemissao, TcPagFrete dadosPagFrete, string numeroMDFeParmetro, List<TcParcPag> listaparcelapag, List<TcCompPag> listacomppag, int id_Evento)
        {
            // The grids must exist before the loaders below add rows to them, so control creation
            // comes first.
            InitializeComponent();

            // Mantém listagens estáticas
            listaParcelaPag = listaparcelapag;
            listaCompPag = listacomppag;

            // All of these values are stored before the loaders run, because the loaders filter on
            // the sequence that is passed in.
            _giseq_pagamentosfrete = piSeq_pagamentosFrete;
            // A null here makes Load take its first-showing branch and restore no fields.
            dadosPagamentosFrete = dadosPagFrete;
            _id_evento = id_Evento;
            gidtemissao = pidtemissao;

            // Carrega parcelas e componentes do Pagamento do Frete
            if (_id_evento == 0)
            {
                // Both loaders append rows to empty grids. Because they run only here, each
                // matching list item appears once.
                preencheParcelaFrete(numeroMDFeParmetro, piSeq_pagamentosFrete);
                preencheCompPag(numeroMDFeParmetro, piSeq_pagamentosFrete);
            }
        }

        /// <summary>
        /// Loads the payment-type choices, then copies any existing payment into the controls. The
        /// checks decide from the stored document number whether it is a CNPJ or a CPF.
        /// </summary>
        private void FrmPagamentosFreteLoad(object sender, EventArgs e)
        {
            //--- Busco a lista de tipo de pagamentos ------------------
            cbFormaPagamento.DataSource = Genericos.TcTipoPagamentoLista();
            // Items show their descricao. Confirm later reads SelectedValue as tpPag and parses it
            // to an int for ind_forma_pag.
            cbFormaPagamento.DisplayMember = "descricao";
            cbFormaPagamento.ValueMember = "tpPag";
            // Starts with no selection, so an untouched combo fails the "required" checks in
            // confirm.
            cbFormaPagamento.SelectedValue = "";

            if (dadosPagamentosFrete != null)
            {
                txtNomeResp.Text = dadosPagamentosFrete.nome_resp;
                txtIdEstrangeiro.Text = dadosPagamentosFrete.id_estran;
                // Confirm stores valor_contrato and vadiant as the text that was shown, so they
                // come back here in the same formatted form.
                txtValorContrato.Text = dadosPagamentosFrete.valor_contrato.ToString();
                txtNumeroBanco.Text = dadosPagamentosFrete.numero_banco;
                txtNumeroAgencia.Text = dadosPagamentosFrete.ag_banco;
                // The payment form is restored through its description text rather than through
                // its tpPag value.
                cbFormaPagamento.Text = dadosPagamentosFrete.ind_forma_pag_desc.ToString();
                txtValorAdiantamento.Text = dadosPagamentosFrete.vadiant.ToString();

                // CNPJ is tested before CPF, and a value that passes neither leaves both radio
                // buttons unchecked.
                if (Genericos.ValidaCNPJ(dadosPagamentosFrete.cpf_cnpj))
                {
                    // Confirm stores the number without its mask, and the masked box places these
                    // digits into its mask positions.
                    mktCNPJPagamentosFrete.Text = dadosPagamentosFrete.cpf_cnpj;
                    rbCNPJ.Checked = true;
                    // The CPF and CNPJ boxes sit at the same location in the designer, so the box
                    // of the other kind is hidden to leave only one of them visible.
                    mktCPFPagamentosFrete.Visible = false;
                }
                else if (Genericos.ValidaCPF(dadosPagamentosFrete.cpf_cnpj))
                {
                    mktCPFPagamentosFrete.Text = dadosPagamentosFrete.cpf_cnpj;
                    rbCpf.Checked = true;
                    mktCNPJPagamentosFrete.Visible = false;
                }
                else
                {
                    // When the number is neither kind, the CPF box stays visible with no radio
                    // button checked, and confirm then starts from an empty document unless the
                    // user picks a kind.
                    mktCNPJPagamentosFrete.Visible = false;
                }

                // The institution CNPJ is restored only when it validates. Otherwise the mask
                // stays empty, which confirm treats as "not informed".
                if (Genericos.ValidaCNPJ(dadosPagamentosFrete.cnpj_inst))
                {
                    mktCNPJInstPagamentosFrete.Text = dadosPagamentosFrete.cnpj_inst;
                }

                // Enabling the combo is the only action taken, both here and on first showing.
                HabilitaCamposPag();
            }
            else
            {
                //--- Mostro pela 1º vez o form ------
                cbFormaPagamento.Text = "";
                // Hiding the CNPJ box leaves the CPF box, which sits at the same position, as the
                // visible one.
                mktCNPJPagamentosFrete.Visible = false;
                HabilitaCamposPag();
            }
        }

        /// <summary>
        /// Makes the payment-form combo editable. Load calls this in both of its branches.
        /// </summary>
        private void HabilitaCamposPag()
        {
            cbFormaPagamento.Enabled = true;
        }

        /// <summary>
        /// Reformats the contract value with two decimals. Convert.ToDecimal and "N2" both follow
        /// the current culture, so the comma typed here must be that culture's decimal separator.
        /// Text that does not parse throws.
        /// </summary>
        private void txtValorContratoValidated(object sender, EventArgs e)
        {
            // An empty field is left as it is, so the required-field checks in Include and confirm
            // still see it as empty.
            if (!txtValorContrato.Text.Trim().Equals(""))
            {
                var x = Convert.ToDecimal(txtValorContrato.Text.Trim());
                // Under a culture with a comma decimal separator and dot grouping, "1234,5"
                // becomes "1.234,50". Convert.ToDecimal accepts that grouped text again in Include
                // and confirm.
                txtValorContrato.Text = x.ToString("N2");
            }
        }

        /// <summary>
        /// Digits, backspace (8) and comma are the only characters allowed through. Ctrl+C (3) and
        /// Ctrl+V (22) return early, so pasted text is not filtered and can still reach
        /// Convert.ToDecimal.
        /// </summary>
        private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)3)
                return;
            if (e.KeyChar == (char)22)
                return;
            // Setting Handled drops the keystroke. Nothing here limits where the comma goes or how
            // many commas are typed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns white when enabled and grey when disabled. The strings are parsed by
        /// ColorConverter as R;G;B components.
        /// </summary>
        public Color cor(bool habilitado)
        {
            // A new converter is created on every call. Each string gives three components for an
            // opaque color.
            ColorConverter cc = new ColorConverter();
            if (habilitado) return (Color)cc.ConvertFromString("255; 255; 255");
            return (Color)cc.ConvertFromString("190; 190; 190");
        }

        /// <summary>
        /// Switching to CPF clears the CNPJ box, so confirm never sees a stale number of the other
        /// kind.
        /// </summary>
        private void RbCpfClick(object sender, EventArgs e)
        {
            mktCNPJPagamentosFrete.Clear();
            // Only one of the two boxes, which share a position, is visible at a time.
            mktCPFPagamentosFrete.Visible = true;
            mktCNPJPagamentosFrete.Visible = false;
        }

        /// <summary>
        /// Mirror of the CPF handler. It clears the CPF box and shows the CNPJ box in the same
        /// place.
        /// </summary>
        private void RbCNPJClick(object sender, EventArgs e)
        {
            // Clearing the other box means confirm and a later reload never see a number of the
            // wrong kind.
            mktCPFPagamentosFrete.Clear();
            mktCNPJPagamentosFrete.Visible = true;
            mktCPFPagamentosFrete.Visible = false;
        }

        private void Label1Click(object sender, EventArgs e)
        {
            // no-op
        }

        private void DgvPagamentoPrazoCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // no-op
        }

        /// <summary>
        /// Shows the installments in the shared list that belong to the given payment sequence. The
        /// copies are only for display; date and value go through the shared formatting helpers.
        /// The grid's hidden fourth column keeps seq_parcelafrete, which delete and merge use to
        /// match rows to list items.
        /// </summary>
        public void preencheParcelaFrete(string numeroMDFeParmetro, int piSeq_pagamentosFrete)
        {
            // Display copies, separate from the shared list items, so converting the date for
            // display leaves the stored values untouched.
            List<TcParcPag> lstParcelaPagamentoTela = new List<TcParcPag>();

            if (listaParcelaPag != null)
            {
                for (int i = 0; i < listaParcelaPag.Count; i++)
                {
                    // The shared list holds the installments of every payment, so only the rows of
                    // this sequence are shown.
                    if (listaParcelaPag[i].seq_pagamentofrete == piSeq_pagamentosFrete)
                    {
                        var dPagamento = new TcParcPag();
                        dPagamento.numero_parcela = (listaParcelaPag[i].numero_parcela);
                        // The due date is converted for display by Genericos.ConvertData, while
                        // the list item keeps its original value.
                        dPagamento.data_vencimento = Genericos.ConvertData(listaParcelaPag[i].data_vencimento);
                        dPagamento.valor_parcela = listaParcelaPag[i].valor_parcela;
                        dPagamento.seq_parcelafrete = listaParcelaPag[i].seq_parcelafrete;
                        dPagamento.seq_pagamentofrete = listaParcelaPag[i].seq_pagamentofrete;
                        lstParcelaPagamentoTela.Add(dPagamento);
                    }
                }

                // Column order must match the designer: number, due date, value, sequence.
                for (int i = 0; i < lstParcelaPagamentoTela.Count; i++)
                {
                    // Rows are appended without clearing the grid, so a second call shows each
                    // installment again. The sequence goes in as an int, which the Disposed merge
                    // casts back.
                    dgvParcela.Rows.Add(
                        lstParcelaPagamentoTela[i].numero_parcela,
                        lstParcelaPagamentoTela[i].data_vencimento,
                        Genericos.ConverteDecimal2(lstParcelaPagamentoTela[i].valor_parcela.ToString()),
                        lstParcelaPagamentoTela[i].seq_parcelafrete
                    );
                }
            }
        }

        /// <summary>
        /// Builds the same display rows as preencheParcelaFrete, filtered by payment sequence and
        /// appended to dgvParcela without clearing it.
        /// </summary>
        public void localizaParcelaFrete(string numeroMDFeParmetro, int piSeq_pagamentosFrete)
        {
            List<TcParcPag> lstParcelaPagamentoTela = new List<TcParcPag>();

            if (listaParcelaPag != null)
            {
                for (int i = 0; i < listaParcelaPag.Count; i++)
                {
                    // Same filter on seq_pagamentofrete as the installment loader above.
                    if (listaParcelaPag[i].seq_pagamentofrete == piSeq_pagamentosFrete)
                    {
                        var dPagamento = new TcParcPag();
                        dPagamento.numero_parcela = (listaParcelaPag[i].numero_parcela);
                        dPagamento.data_vencimento = Genericos.ConvertData(listaParcelaPag[i].data_vencimento);
                        dPagamento.valor_parcela = listaParcelaPag[i].valor_parcela;
                        dPagamento.seq_parcelafrete = listaParcelaPag[i].seq_parcelafrete;
                        dPagamento.seq_pagamentofrete = listaParcelaPag[i].seq_pagamentofrete;
                        lstParcelaPagamentoTela.Add(dPagamento);
                    }
                }

                for (int i = 0; i < lstParcelaPagamentoTela.Count; i++)
                {
                    // Same column order as the designer: number, due date, value, then the
                    // sequence in the narrow last column.
                    dgvParcela.Rows.Add(
                        lstParcelaPagamentoTela[i].numero_parcela,
                        lstParcelaPagamentoTela[i].data_vencimento,
                        Genericos.ConverteDecimal2(lstParcelaPagamentoTela[i].valor_parcela.ToString()),
                        lstParcelaPagamentoTela[i].seq_parcelafrete
                    );
                }
            }
        }

        /// <summary>
        /// Same as the installment loader, for payment components filtered by seq_pagfrete. The
        /// hidden fourth column holds seq_comppag.
        /// </summary>
        public void preencheCompPag(string numeroMDFeParmetro, int piSeq_pagamentosFrete)
        {
            // Display copies of this payment's components. The shared list items are not changed.
            List<TcCompPag> lstCompPagamentoTela = new List<TcCompPag>();
            if (listaCompPag != null)
            {
                for (int i = 0; i < listaCompPag.Count; i++)
                {
                    // Components are matched through seq_pagfrete. For example, with components of
                    // payments 1 and 2 in the list and sequence 2 requested, only those of payment
                    // 2 are shown.
                    if (listaCompPag[i].seq_pagfrete == piSeq_pagamentosFrete)
                    {
                        // Only the fields the grid shows and the two sequences are copied. tpcomp
                        // is not copied because the grid displays tpcomp_desc.
                        var dPagamento = new TcCompPag();
                        dPagamento.tpcomp_desc = (listaCompPag[i].tpcomp_desc);
                        dPagamento.desc_outros = listaCompPag[i].desc_outros;
                        dPagamento.valor_comp = listaCompPag[i].valor_comp;
                        dPagamento.seq_comppag = listaCompPag[i].seq_comppag;
                        dPagamento.seq_pagfrete = listaCompPag[i].seq_pagfrete;
                        lstCompPagamentoTela.Add(dPagamento);
                    }
                }

                for (int i = 0; i < lstCompPagamentoTela.Count; i++)
                {
                    // Column order matches the designer: type description, other description,
                    // value, sequence. The value cell holds the string from ConverteDecimal2.
                    dgvCompPag.Rows.Add(
                        lstCompPagamentoTela[i].tpcomp_desc,
                        lstCompPagamentoTela[i].desc_outros,
                        Genericos.ConverteDecimal2(lstCompPagamentoTela[i].valor_comp.ToString()),
                        lstCompPagamentoTela[i].seq_comppag
                    );
                }
            }
        }

        /// <summary>
        /// Opens the installment form only after the contract value exists and any advance does not
        /// exceed it. The form receives the remaining amount in gvalorcontrato.
        /// </summary>
        private void BtIncluirPagamentoPrazoClick(object sender, EventArgs e)
        {
            // The contract value is required before any installment can be added, because the
            // remaining amount is derived from it.
            if (txtValorContrato.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Valor Contrato " + txtValorContrato.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                txtValorContrato.Focus();
                return;
            }

            // Both values are parsed under the current culture, as they were formatted by their
            // Validated handlers. Text that does not parse throws here.
            var vcontrato = Convert.ToDecimal(txtValorContrato.Text.Trim());
            if (!txtValorAdiantamento.Text.Trim().Equals(""))
            {
                var vadiant = Convert.ToDecimal(txtValorAdiantamento.Text.Trim());
                // An advance equal to the contract is accepted and leaves "0,00" to split.
                if (vadiant > vcontrato)
                {
                    MessageBox.Show("Valor Adiantamento maior que o Valor Contrato " + txtValorAdiantamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    txtValorAdiantamento.Focus();
                    return;
                }

                // This assignment happens before the payment-form checks below, so gvalorcontrato
                // is updated even when those checks then reject the click.
                gvalorcontrato = (vcontrato - vadiant).ToString("N2");
            }
            else
            {
                // With no advance, the raw text is passed on, so it stays as typed or as formatted
                // by the Validated handler.
                gvalorcontrato = txtValorContrato.Text;
            }

            // The payment form is checked after the amounts. The cash form rejects installments
            // outright, and any other non-empty form opens the installment form.
            if (cbFormaPagamento.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Inf. Forma Pagamento" + cbFormaPagamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                cbFormaPagamento.Focus();
            }
            else if (cbFormaPagamento.Text.Equals("Pagamento à Vista"))
            {
                MessageBox.Show("Não é permitido informar Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                cbFormaPagamento.Focus();
            }
            else
            {
                // Only one installment form may be open at a time. The Disposed handler sets the
                // field back to null.
                if (frm_FrmPagamentoPrazoFrete == null)
                {
                    // A value of 0 never reaches the child form, because both branches below
                    // assign a sequence.
                    var seq_parcelafrete = 0;

                    // The next sequence is the last row's sequence plus one, or 1 for an empty
                    // grid. For example, rows with seq 1, 2 and 5 give 6. This relies on rows
                    // being kept in ascending sequence order.
                    if (dgvParcela.RowCount > 0)
                    {
                        // Moving CurrentCell to the last row changes the grid's selection, so a
                        // later delete acts on that row unless the user selects another one.
                        dgvParcela.CurrentCell = dgvParcela.Rows[dgvParcela.Rows.Count - 1].Cells[0];
                        // The cell value is read through ToString, so this works whether the cell
                        // holds an int or text.
                        seq_parcelafrete = Convert.ToInt32(dgvParcela.CurrentRow.Cells["Seq_Parcela"].Value.ToString().Trim()) + 1;
                    }
                    else
                    {
                        seq_parcelafrete = 1;
                    }

                    // The child receives this payment's sequence, the next installment sequence,
                    // the issue date, the remaining amount and the shared installment list itself.
                    frm_FrmPagamentoPrazoFrete = new FrmPagamentoPrazoFrete(_giseq_pagamentosfrete, seq_parcelafrete, gidtemissao, gvalorcontrato, listaParcelaPag, _id_evento); ;
                    // The handler is attached before Show, so closing the child always runs the
                    // merge and clears the field.
                    frm_FrmPagamentoPrazoFrete.Disposed += new EventHandler(frm_FrmPagamentoPrazoFrete_Disposed);
                    // Show is modeless, so this method returns at once and the merge happens later
                    // in the Disposed handler.
                    frm_FrmPagamentoPrazoFrete.Show();

                    // The advance is locked once installments are being added, so the remaining
                    // amount handed to the installment form cannot change under it. Deleting the
                    // last installment unlocks it again.
                    txtValorAdiantamento.ReadOnly = true;
                    txtValorAdiantamento.Enabled = false;
                }
            }
        }

        private void BtExcluirPagamentoFreteClick(object sender, EventArgs e)
        {
            // A click on an empty grid removes nothing but still reaches the advance unlock check
            // below.
            var count = dgvParcela.RowCount;
            if (count > 0)
            {
                // The sequence in the hidden column identifies the list item within this payment;
                // the shared list also holds the other payments' installments.
                if (!dgvParcela.CurrentRow.IsNewRow)
                {
                    // The payment and installment sequences must together be unique in the list,
                    // because SingleOrDefault throws when more than one item matches.
                    var lista_Parcelas = listaParcelaPag.Where(r => r.seq_pagamentofrete == _giseq_pagamentosfrete && r.seq_parcelafrete == Convert.ToInt32(dgvParcela.CurrentRow.Cells["Seq_Parcela"].Value.ToString().Trim())).SingleOrDefault();
                    if (lista_Parcelas != null)
                        listaParcelaPag.Remove(lista_Parcelas);
                    // The grid row is removed even when no list item matched, which keeps the grid
                    // and the sum in confirm consistent with what the user sees.
                    dgvParcela.Rows.Remove(dgvParcela.CurrentRow);
                }
            }

            // The advance is unlocked again only for the deferred form with no installments left,
            // mirroring the lock set when adding.
            if (cbFormaPagamento.Text.Equals("Pagamento à Prazo") && dgvParcela.RowCount == 0)
            {
                // Unlocking here lets the user change the advance again before installments are
                // added anew.
                txtValorAdiantamento.ReadOnly = false;
                txtValorAdiantamento.Enabled = true;
            }
        }

        private void BtIncluirCompClick(object sender, EventArgs e)
        {
            // Same one-form-at-a-time rule and next-sequence rule as for installments, using the
            // Seq_Comp column.
            if (frm_FrmComponentesPagamento == null)
            {
                // The next component sequence is the last row's Seq_Comp plus one, or 1 for an
                // empty grid. For example, rows 1 and 3 give 4.
                var seq_comppag = 0;

                if (dgvCompPag.RowCount > 0)
                {
                    // As with installments, this moves the grid's selection to the last row.
                    dgvCompPag.CurrentCell = dgvCompPag.Rows[dgvCompPag.Rows.Count - 1].Cells[0];
                    seq_comppag = Convert.ToInt32(dgvCompPag.CurrentRow.Cells["Seq_Comp"].Value.ToString().Trim()) + 1;
                }
                else
                {
                    seq_comppag = 1;
                }

                // Unlike the installment form, the component form receives neither the shared list
                // nor an amount. Its results come back only through its own listaCompPag.
                frm_FrmComponentesPagamento = new FrmComponentesPag(_giseq_pagamentosfrete, seq_comppag, null, _id_evento);
                frm_FrmComponentesPagamento.Disposed += new EventHandler(frm_FrmComponentesPagamento_Disposed);
                // Modeless, like the installment form. The merge runs when the child is disposed.
                frm_FrmComponentesPagamento.Show();
            }
        }

        private void BtExcluirCompClick(object sender, EventArgs e)
        {
            // Deleting a component never touches the advance fields, unlike deleting an
            // installment.
            var count = dgvCompPag.RowCount;
            if (count > 0)
            {
                if (!dgvCompPag.CurrentRow.IsNewRow)
                {
                    // A component is matched by this payment and its seq_comppag, since the
                    // shared list holds the components of every payment.
                    var lista_CompPag = listaCompPag.Where(r => r.seq_pagfrete == _giseq_pagamentosfrete && r.seq_comppag == Convert.ToInt32(dgvCompPag.CurrentRow.Cells["Seq_Comp"].Value.ToString().Trim())).SingleOrDefault();
                    // No match removes only the grid row. More than one match throws from
                    // SingleOrDefault.
                    if (lista_CompPag != null)
                        listaCompPag.Remove(lista_CompPag);
                    dgvCompPag.Rows.Remove(dgvCompPag.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Returns a new list without the installments of the given payment (empty when the input
        /// is null or empty). The argument itself is not modified; the caller must use the return
        /// value.
        /// </summary>
        public static List<TcParcPag> ExcluirParcelaPagamento(int seq_pagamentoFrete, List<TcParcPag> listaparcelapag)
        {
            // The local list shadows the static field of the same name, so the static shared list
            // is not touched here.
            List<TcParcPag> listaParcelaPag = new List<TcParcPag>();
            if (listaparcelapag != null)
            {
                if (listaparcelapag.Count > 0)
                {
                    for (int x = 0; x < listaparcelapag.Count; x++)
                    {
                        // Keeps every installment of the other payments. For example, items for
                        // payments 1, 2 and 1 with seq_pagamentoFrete 1 return a single new copy
                        // of the payment 2 item.
                        if (listaparcelapag[x].seq_pagamentofrete != seq_pagamentoFrete)
                        {
                            var dPagamento = new TcParcPag();
                            dPagamento.numero_parcela = (listaparcelapag[x].numero_parcela);
                            // The due date is copied unchanged, without the display conversion
                            // used by the loaders.
                            dPagamento.data_vencimento = (listaparcelapag[x].data_vencimento);
                            dPagamento.valor_parcela = listaparcelapag[x].valor_parcela;
                            dPagamento.seq_parcelafrete = listaparcelapag[x].seq_parcelafrete;
                            dPagamento.seq_pagamentofrete = listaparcelapag[x].seq_pagamentofrete;
                            listaParcelaPag.Add(dPagamento);
                        }
                    }
                    // Reassigning the parameter does not change the caller's variable, so only the
                    // returned list reflects the removal.
                    listaparcelapag = listaParcelaPag;
                    return listaparcelapag;
                }
            }
            return listaParcelaPag;
        }

        /// <summary>
        /// Same as above for components. The input must not be null, because Count is read before
        /// any check.
        /// </summary>
        public static List<TcCompPag> ExcluirCompPagamento(int seq_pagamentoFrete, List<TcCompPag> listacomppag)
        {
            // The local list shadows the static listaCompPag, which stays unchanged.
            List<TcCompPag> listaCompPag = new List<TcCompPag>();
            if (listacomppag.Count > 0)
            {
                for (int x = 0; x < listacomppag.Count; x++)
                {
                    // Only components of other payments are kept, each as a new object.
                    if (listacomppag[x].seq_pagfrete != seq_pagamentoFrete)
                    {
                        var dPagamento = new TcCompPag();
                        // tpcomp is copied here as well, unlike in the display copy, because these
                        // items are kept as data.
                        dPagamento.tpcomp = listacomppag[x].tpcomp;
                        dPagamento.tpcomp_desc = (listacomppag[x].tpcomp_desc);
                        dPagamento.desc_outros = (listacomppag[x].desc_outros);
                        dPagamento.valor_comp = listacomppag[x].valor_comp;
                        dPagamento.seq_comppag = listacomppag[x].seq_comppag;
                        dPagamento.seq_pagfrete = listacomppag[x].seq_pagfrete;
                        listaCompPag.Add(dPagamento);
                    }
                }
                listacomppag = listaCompPag;
                return listacomppag;
            }

            return listaCompPag;
        }

        /// <summary>
        /// Merges the installments returned by the child form into the grid and the shared list. An
        /// item whose sequence matches a row overwrites that row and this payment's list item with
        /// the same sequence; any other item is appended.
        /// </summary>
        public void frm_FrmPagamentoPrazoFrete_Disposed(object sender, EventArgs e)
        {
            // A null or empty list from the child merges nothing, but the field is still cleared
            // at the end.
            if (frm_FrmPagamentoPrazoFrete.listaParcela != null && frm_FrmPagamentoPrazoFrete.listaParcela.Count > 0)
            {
                // Tracks whether the current returned item matched any grid row.
                bool teste = false;

                for (int x = 0; x < frm_FrmPagamentoPrazoFrete.listaParcela.Count; x++)
                {
                    // The row loop does not stop at a match, so every row with that sequence is
                    // updated.
                    for (int y = 0; y < dgvParcela.Rows.Count; y++)
                    {
                        // The cast to int requires the Seq_Parcela cells to hold boxed ints, which
                        // holds for rows added with seq_parcelafrete values.
                        if ((int)dgvParcela.Rows[y].Cells["Seq_Parcela"].Value == frm_FrmPagamentoPrazoFrete.listaParcela[x].seq_parcelafrete)
                        {
                            dgvParcela.Rows[y].Cells["Seq_Parcela"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[x].seq_parcelafrete;
                            dgvParcela.Rows[y].Cells["Numero_Parcela"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[x].numero_parcela;
                            // An updated row receives the due date and value as the child returned
                            // them, while appended rows go through ConvertData and
                            // ConverteDecimal2.
                            dgvParcela.Rows[y].Cells["Data_Ven"].Value = frm_FrmPagamentoPrazoFrete.listaParcela[x].data_vencimento;
                            dgvParcela.Rows[y].Cells["Valor_Par"].Value = (frm_FrmPagamentoPrazoFrete.listaParcela[x].valor_parcela);

                            // Single requires exactly one list item for this payment and sequence.
                            // A grid row without its list item, or with duplicates, throws here.
                            var parcela = listaParcelaPag.Single(r => r.seq_pagamentofrete == _giseq_pagamentosfrete && r.seq_parcelafrete == frm_FrmPagamentoPrazoFrete.listaParcela[x].seq_parcelafrete);
                            parcela.seq_parcelafrete = frm_FrmPagamentoPrazoFrete.listaParcela[x].seq_parcelafrete;
                            parcela.numero_parcela = frm_FrmPagamentoPrazoFrete.listaParcela[x].numero_parcela;
                            parcela.data_vencimento = frm_FrmPagamentoPrazoFrete.listaParcela[x].data_vencimento;
                            parcela.valor_parcela = frm_FrmPagamentoPrazoFrete.listaParcela[x].valor_parcela;

                            teste = true;
                        }
                    }

                    if (teste == false)
                    {
                        var dPagamento = new TcParcPag();
                        // The child's object itself is stored, not a copy, so the child's list and
                        // listaParcelaPag share it.
                        dPagamento = frm_FrmPagamentoPrazoFrete.listaParcela[x];
                        // The converted date is used only for the grid cell. The list keeps the
                        // child's own value.
                        string vencimento = Genericos.ConvertData(frm_FrmPagamentoPrazoFrete.listaParcela[x].data_vencimento);

                        dgvParcela.Rows.Add(
                            frm_FrmPagamentoPrazoFrete.listaParcela[x].numero_parcela,
                            vencimento,
                            Genericos.ConverteDecimal2(frm_FrmPagamentoPrazoFrete.listaParcela[x].valor_parcela.ToString()),
                            frm_FrmPagamentoPrazoFrete.listaParcela[x].seq_parcelafrete
                        );

                        // The new item joins the shared list, so the caller's list sees it as
                        // well.
                        listaParcelaPag.Add(dPagamento);
                    }
                    // Reset for each returned item, so a match for one item does not suppress the
                    // append of the next.
                    teste = false;
                }
            }
            // Clearing the field allows the Include button to open a new form.
            frm_FrmPagamentoPrazoFrete = null;
        }

        /// <summary>
        /// Merge of returned components, keyed on this payment and seq_comppag. New items are
        /// appended to the grid and to the shared list.
        /// </summary>
        public void frm_FrmComponentesPagamento_Disposed(object sender, EventArgs e)
        {
            // Same entry rule as the installment merge. Nothing is merged for a null or empty
            // list, but the field is still cleared.
            if (frm_FrmComponentesPagamento.listaCompPag != null && frm_FrmComponentesPagamento.listaCompPag.Count > 0)
            {
                // Set when a returned component matches a row and reset after each item.
                bool teste = false;
                for (int x = 0; x < frm_FrmComponentesPagamento.listaCompPag.Count; x++)
                {
                    for (int y = 0; y < dgvCompPag.Rows.Count; y++)
                    {
                        // The cast requires the Seq_Comp cells to hold boxed ints, as the loader
                        // and appended rows provide.
                        if ((int)dgvCompPag.Rows[y].Cells["Seq_Comp"].Value == frm_FrmComponentesPagamento.listaCompPag[x].seq_comppag)
                        {
                            dgvCompPag.Rows[y].Cells["Seq_Comp"].Value = frm_FrmComponentesPagamento.listaCompPag[x].seq_comppag;
                            dgvCompPag.Rows[y].Cells["Tp_Comp"].Value = frm_FrmComponentesPagamento.listaCompPag[x].tpcomp_desc;
                            dgvCompPag.Rows[y].Cells["Desc_Outros"].Value = frm_FrmComponentesPagamento.listaCompPag[x].desc_outros;
                            // The updated value cell receives the raw valor_comp, while appended
                            // rows receive ConverteDecimal2 text.
                            dgvCompPag.Rows[y].Cells["V_Componente"].Value = frm_FrmComponentesPagamento.listaCompPag[x].valor_comp;

                            // Exactly one list item must match this payment and seq_comppag, or
                            // Single throws.
                            var componente = listaCompPag.Single(r => r.seq_pagfrete == _giseq_pagamentosfrete && r.seq_comppag == frm_FrmComponentesPagamento.listaCompPag[x].seq_comppag);
                            componente.seq_comppag = frm_FrmComponentesPagamento.listaCompPag[x].seq_comppag;
                            componente.tpcomp_desc = frm_FrmComponentesPagamento.listaCompPag[x].tpcomp_desc;
                            componente.desc_outros = frm_FrmComponentesPagamento.listaCompPag[x].desc_outros;
                            componente.valor_comp = frm_FrmComponentesPagamento.listaCompPag[x].valor_comp;

                            teste = true;
                        }
                    }

                    if (teste == false)
                    {
                        var dPagamento = new TcCompPag();
                        // The child's object itself is stored, not a copy, as with installments.
                        dPagamento = frm_FrmComponentesPagamento.listaCompPag[x];

                        dgvCompPag.Rows.Add(
                            frm_FrmComponentesPagamento.listaCompPag[x].tpcomp_desc,
                            frm_FrmComponentesPagamento.listaCompPag[x].desc_outros,
                            Genericos.ConverteDecimal2(frm_FrmComponentesPagamento.listaCompPag[x].valor_comp.ToString()),
                            frm_FrmComponentesPagamento.listaCompPag[x].seq_comppag
                        );

                        // Appended to the shared list that the caller holds.
                        listaCompPag.Add(dPagamento);
                    }
                    // Reset so that a match for one component does not stop the next one from
                    // being appended.
                    teste = false;
                }
            }
            // Clearing the field lets the Include button open a new component form.
            frm_FrmComponentesPagamento = null;
        }

        /// <summary>
        /// Validates in a fixed order and stops at the first failure, focusing the offending
        /// control. Only when every check passes is the single result built and the form disposed.
        /// </summary>
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            string Cpf_cnpj;
            // Starts empty, so with no radio button checked the document is empty and only a
            // foreign ID can satisfy the required check.
            Cpf_cnpj = "";
            if (rbCpf.Checked)
            {
                // ValidaCPF receives the masked text, literals included.
                Cpf_cnpj = mktCPFPagamentosFrete.Text;
                if (!Genericos.ValidaCPF(Cpf_cnpj))
                {
                    MessageBox.Show("CPF '" + Cpf_cnpj + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    mktCPFPagamentosFrete.Focus();
                    return;
                }
            }
            else if (rbCNPJ.Checked)
            {
                // ValidaCNPJ likewise receives the masked text.
                Cpf_cnpj = mktCNPJPagamentosFrete.Text;
                if (!Genericos.ValidaCNPJ(Cpf_cnpj))
                {
                    MessageBox.Show("CNPJ '" + Cpf_cnpj + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    mktCNPJPagamentosFrete.Focus();
                    return;
                }
            }
            // The mask is stripped before the empty test, so an untouched mask counts as empty. A
            // foreign ID then satisfies the rule on its own.
            Cpf_cnpj = Genericos.RetiraMascaraCPF_CNPJ_IE(Cpf_cnpj);
            if (Cpf_cnpj.Trim().Equals("") && txtIdEstrangeiro.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo CPF_CNPJ ou ID Estrangeiro!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                // Focus goes to the CPF box even when the CNPJ box is the visible one.
                mktCPFPagamentosFrete.Focus();
            }
            else if (txtValorContrato.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Valor Contrato'" + txtValorContrato.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                txtValorContrato.Focus();
            }
            else if (cbFormaPagamento.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Inf. Forma Pagamento'" + cbFormaPagamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                cbFormaPagamento.Focus();
            }
            else if (txtNumeroBanco.Text.Trim().Equals("") && txtNumeroAgencia.Text.Trim().Equals("") && Genericos.RetiraMascaraCPF_CNPJ_IE(mktCNPJInstPagamentosFrete.Text).Trim().Equals(""))
            {
                // At least one of bank number, agency, or institution CNPJ must be present. The
                // CNPJ counts as empty once its mask is stripped to nothing.
                MessageBox.Show("Obrigatório o preenchimento do Número e Agência do Banco ou do CNPJ da Instituição de Pagamento Eletrônico do Frete'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                txtNumeroBanco.Focus();
            }
            else
            {
                // The remaining checks return on their first failure, and each focuses the control
                // at fault.
                if (!txtNumeroBanco.Text.Trim().Equals(""))
                {
                    // The bank number, when given, must be 3 to 5 characters after trimming. For
                    // example, "001" passes and "01" fails.
                    if (txtNumeroBanco.Text.Trim().Length < 3 || txtNumeroBanco.Text.Trim().Length > 5)
                    {
                        MessageBox.Show("O Número do Banco deve conter de 3 a 5 caracteres'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        txtNumeroBanco.Focus();
                        return;
                    }
                }

                // The comparison literal is the text the CNPJ mask shows with no digits typed, so
                // any typed digit counts as filled. Only bank number, agency and CNPJ all together
                // are rejected here.
                if (!txtNumeroBanco.Text.Trim().Equals("") && !txtNumeroAgencia.Text.Trim().Equals("") &&
                    !mktCNPJInstPagamentosFrete.Text.Equals("  .   .   /    -"))
                {
                    MessageBox.Show("Deverá ser informado o Número e Agência do Banco ou o CNPJ da Instituição de Pagamento Eletrônico do Frete, não sendo permitido ambos'" + txtNumeroBanco.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    txtNumeroBanco.Focus();
                    return;
                }

                // The institution CNPJ is validated whenever anything was typed into it, including
                // when bank data is also present.
                if (!mktCNPJInstPagamentosFrete.Text.Equals("  .   .   /    -"))
                {
                    if (!Genericos.ValidaCNPJ(mktCNPJInstPagamentosFrete.Text))
                    {
                        MessageBox.Show("CNPJ '" + mktCNPJInstPagamentosFrete.Text + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        mktCNPJInstPagamentosFrete.Focus();
                        return;
                    }
                }

                // The cash form must have no installments and the deferred form at least one. At
                // least one component is always required.
                if (cbFormaPagamento.Text.Equals("Pagamento à Vista"))
                {
                    if (dgvParcela.RowCount > 0)
                    {
                        MessageBox.Show("Não é permitido informar Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        cbFormaPagamento.Focus();
                        return;
                    }
                }

                if (cbFormaPagamento.Text.Equals("Pagamento à Prazo"))
                {
                    if (dgvParcela.RowCount < 1)
                    {
                        MessageBox.Show("É necessário informar: Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        cbFormaPagamento.Focus();
                        return;
                    }
                }

                if (dgvCompPag.RowCount < 1)
                {
                    MessageBox.Show("É necessário informar: Componentes do Pagamento do Frete " + dgvCompPag.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    dgvCompPag.Focus();
                    return;
                }

                // Stays 0 for a grid with no installments, which matters only for the deferred
                // form, and that form has already been required to have rows.
                decimal VSomaParcela = 0;
                decimal vparcela;

                // Installments are summed from the grid cells, not from the list, so the grid
                // values are the ones checked.
                if (dgvParcela.RowCount > 0)
                {
                    for (int x = 0; x < dgvParcela.Rows.Count; x++)
                    {
                        // Convert.ToDecimal accepts both the formatted text of appended rows and
                        // the decimals written by the merge.
                        vparcela = Convert.ToDecimal(dgvParcela.Rows[x].Cells["Valor_Par"].Value);
                        VSomaParcela += vparcela;
                    }
                }

                // Parsed under the current culture, like the Validated handler's "N2" output.
                decimal vcontrato = Convert.ToDecimal(txtValorContrato.Text.Trim());

                if (!txtValorAdiantamento.Text.Trim().Equals(""))
                {
                    var vadiant = Convert.ToDecimal(txtValorAdiantamento.Text.Trim());
                    // Repeated here because the advance can be edited after the Include check, or
                    // without Include ever being used.
                    if (vadiant > vcontrato)
                    {
                        MessageBox.Show("Valor Adiantamento maior que o Valor Contrato " + txtValorAdiantamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        txtValorAdiantamento.Focus();
                        return;
                    }
                    // From here on vcontrato is the amount net of the advance that the
                    // installments must add up to.
                    vcontrato -= vadiant;
                }

                // A one-cent difference either way is tolerated for rounding. For example, a net
                // value of 100,00 accepts 3 × 33,33 = 99,99 as well as 100,01.
                decimal ajuste = Convert.ToDecimal((0.01m).ToString("N2"));

                // valida somatório parcelas vs contrato
                if (vcontrato != VSomaParcela && cbFormaPagamento.Text.Equals("Pagamento à Prazo"))
                {
                    // Only the deferred form is checked against the sum. A difference of 0,02
                    // fails, for example 100,00 against 99,98.
                    if (vcontrato - VSomaParcela != ajuste && vcontrato + ajuste != VSomaParcela)
                    {
                        MessageBox.Show("Somatório do valor das parcelas: " + VSomaParcela + " diferente do valor do contrato - valor do adiantamento: " + vcontrato + " !", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        dgvParcela.Focus();
                        return;
                    }
                }

                // The result is a list, yet confirm always puts exactly one payment in it.
                var ldadosPagFrete = new List<TcPagFrete>();

                var dadosPagFrete = new TcPagFrete();
                // Cpf_cnpj has already had its mask removed, so the number is stored without
                // literals, which Load's validators accept when restoring.
                dadosPagFrete.cpf_cnpj = Cpf_cnpj.Trim();
                dadosPagFrete.nome_resp = txtNomeResp.Text.Trim();
                dadosPagFrete.id_estran = txtIdEstrangeiro.Text.Trim();
                // Contract value and advance are stored as the text shown, including the "N2"
                // grouping.
                dadosPagFrete.valor_contrato = txtValorContrato.Text.Trim();
                dadosPagFrete.vadiant = txtValorAdiantamento.Text.Trim();

                if (cbFormaPagamento.Text.Trim() != "")
                {
                    // SelectedValue must be a tpPag that parses as an int. Text typed into the
                    // combo without a selection makes this throw.
                    dadosPagFrete.ind_forma_pag = int.Parse(cbFormaPagamento.SelectedValue.ToString());
                    // The description is stored alongside the code because Load restores the combo
                    // from the description.
                    dadosPagFrete.ind_forma_pag_desc = cbFormaPagamento.Text.Trim();
                }
                else
                {
                    // Code 0 and an empty description stand for no payment form.
                    dadosPagFrete.ind_forma_pag = 0;
                    dadosPagFrete.ind_forma_pag_desc = "";
                }

                dadosPagFrete.numero_banco = txtNumeroBanco.Text.Trim();
                dadosPagFrete.ag_banco = txtNumeroAgencia.Text.Trim();

                // The empty mask keeps its literals after Trim, so this runs even with no digits
                // typed and stores the stripped text, which the bank check above treats as empty.
                if (mktCNPJInstPagamentosFrete.Text.Trim() != "")
                    dadosPagFrete.cnpj_inst = Genericos.RetiraMascaraCPF_CNPJ_IE(mktCNPJInstPagamentosFrete.Text.Trim());

                // Ties the result to the payment sequence that the installment and component items
                // carry.
                dadosPagFrete.seq_pagamentos = _giseq_pagamentosfrete;

                // The event id is set only when one was given, so plain payments keep the
                // TcPagFrete default.
                if (_id_evento != 0)
                {
                    // idevento is left unassigned when the event id is 0.
                    dadosPagFrete.idevento = _id_evento;
                }

                ldadosPagFrete.Add(dadosPagFrete);

                // The caller reads the outcome from this field after the form is disposed. It is
                // replaced only on a successful confirm.
                listaPagamentosFrete = ldadosPagFrete;

                // Disposing raises Disposed, which is where the caller picks up
                // listaPagamentosFrete.
                Dispose();
            }
        }

        /// <summary>
        /// Closing is blocked only for the deferred form with no installments. In every other state
        /// the form closes without validation and listaPagamentosFrete keeps its previous content.
        /// </summary>
        private void BtSairClick(object sender, EventArgs e)
        {
            // Only the deferred form is checked on close. No other field is validated.
            if (cbFormaPagamento.Text.Equals("Pagamento à Prazo"))
            {
                if (dgvParcela.RowCount < 1)
                {
                    MessageBox.Show("É necessário informar: Informação Pagamento a Prazo para Ind. Forma de Pagamento: " + cbFormaPagamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    cbFormaPagamento.Focus();
                    return;
                }
            }

            // The form is disposed without touching listaPagamentosFrete, so the caller sees its
            // earlier content.
            Dispose();
        }

        /// <summary>
        /// The handlers from here on have empty bodies, so subscribing them in InitializeComponent
        /// gives those events no effect.
        /// </summary>
        private void RbCpfCheckedChanged(object sender, EventArgs e)
        {
            // no-op
        }

        private void CbFormaPagamentoSelectedIndexChanged(object sender, EventArgs e)
        {
            // no-op
        }

        private void MktCPFPagamentosFreteMaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // no-op
        }

        private void MktCNPJInstPagamentosFreteMaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // no-op
        }

        private void DgvParcelaCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // no-op
        }

        private void CbFormaPagamentoClick(object sender, EventArgs e)
        {
            // no-op
        }

        /// <summary>
        /// Records whether the combo was enabled on entry, which CbFormaPagamentoLeave uses to
        /// decide whether to run its checks.
        /// </summary>
        private void CbFormaPagamentoEnter(object sender, EventArgs e)
        {
            // A disabled combo on entry makes the next Leave skip the deferred-payment block.
            ativacbFormaPagamento = cbFormaPagamento.Enabled;
        }

        /// <summary>
        /// On leaving the combo, the deferred form requires a contract value and decides whether
        /// the advance is editable. If there are no installments and no advance, the user is asked
        /// whether to use one; once installments exist, the advance stays locked. The cash form
        /// forces the advance to 0,00 and locks it.
        /// </summary>
        private void CbFormaPagamentoLeave(object sender, EventArgs e)
        {
            // The deferred block runs only when the flag is still set. Any other text, including
            // the cash form, falls to the else branch.
            if (cbFormaPagamento.Text.Equals("Pagamento à Prazo") && ativacbFormaPagamento)
            {
                // The flag is cleared before the prompts and Focus calls below, so a nested Leave
                // raised during them skips this block.
                ativacbFormaPagamento = false;

                if (txtValorContrato.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Obrigatório o preenchimento do Campo Valor Contrato " + txtValorContrato.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    txtValorContrato.Focus();
                    // Returning here skips the reset at the end of the method, so
                    // ativacbFormaPagamento stays false.
                    return;
                }

                // A non-numeric advance throws here, as in the other parsing handlers.
                if (!txtValorAdiantamento.Text.Trim().Equals(""))
                    ivadiant = Convert.ToDecimal(txtValorAdiantamento.Text.Trim());
                else
                    ivadiant = 0;

                // The advance prompt is offered only when neither installments nor an advance
                // exist yet. For example, an advance of 200,00 with no rows skips the prompt and
                // leaves the field editable.
                if (dgvParcela.RowCount == 0 && ivadiant == 0)
                {
                    // The last two arguments pass no MessageBoxOptions and no help button.
                    var dialogResult = MessageBox.Show("Deseja utilizar Adiantamento?", "Atenção!", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0, false);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Yes unlocks the advance, which the designer creates disabled and
                        // read-only, and moves focus into it.
                        txtValorAdiantamento.ReadOnly = false;
                        txtValorAdiantamento.Enabled = true;
                        txtValorAdiantamento.Focus();
                    }
                    else
                    {
                        txtValorAdiantamento.ReadOnly = true;
                        txtValorAdiantamento.Enabled = false;
                    }
                }
                else
                {
                    // With installments present, the advance stays locked so that the amount
                    // already split does not change.
                    if (dgvParcela.RowCount > 0)
                    {
                        txtValorAdiantamento.ReadOnly = true;
                        txtValorAdiantamento.Enabled = false;
                    }
                    else
                    {
                        // Reached with no installments and an advance already entered, so that
                        // advance stays editable.
                        txtValorAdiantamento.ReadOnly = false;
                        txtValorAdiantamento.Enabled = true;
                    }
                }
            }
            else
            {
                if (cbFormaPagamento.Text.Equals("Pagamento à Vista"))
                {
                    // Zero formatted through "N2" shows as "0,00" under a comma-decimal culture,
                    // matching the other value fields.
                    var z = Convert.ToDecimal((0.00m).ToString("N2"));
                    txtValorAdiantamento.Text = z.ToString("N2");
                    // The cash form allows no advance entry, so the field is locked at zero.
                    txtValorAdiantamento.ReadOnly = true;
                    txtValorAdiantamento.Enabled = false;
                }
            }
            // The flag is restored so the next visit to the combo runs the checks again.
            ativacbFormaPagamento = true;
        }

        /// <summary>
        /// Leaving the advance moves focus to the installment grid.
        /// </summary>
        private void TxtValorAdiantamentoLeave(object sender, EventArgs e)
        {
            // The grid has TabStop off, so this call is how focus reaches it after the advance.
            dgvParcela.Focus();
        }

        /// <summary>
        /// Same two-decimal reformatting and culture rule as for the contract value. An empty field
        /// is left empty.
        /// </summary>
        private void TxtValorAdiantamentoValidated(object sender, EventArgs e)
        {
            // An empty advance stays empty, which Include and confirm treat as having no advance.
            if (!txtValorAdiantamento.Text.Trim().Equals(""))
            {
                // Text that does not parse throws from this handler.
                var x = Convert.ToDecimal(txtValorAdiantamento.Text.Trim());
                txtValorAdiantamento.Text = x.ToString("N2");
            }
        }

        #region Designer
        /// <summary>
        /// Columns of dgvCompPag, named so the merge and delete can address cells by name. Seq_Comp
        /// is the narrow last column holding seq_comppag.
        /// </summary>
        private DataGridViewTextBoxColumn Seq_Comp;
        private DataGridViewTextBoxColumn V_Componente;
        private DataGridViewTextBoxColumn Desc_Outros;
        private DataGridViewTextBoxColumn Tp_Comp;

        private TextBox txtValorContrato;
        private Label lbValorContrato;

        private Label lbFormaPag;
        private ComboBox cbFormaPagamento;

        /// <summary>
        /// Grid of this payment's components. It is read-only, allows no user-added rows and
        /// selects full rows, so deletes act on the current row.
        /// </summary>
        private DataGridView dgvCompPag;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        /// <summary>
        /// dgcComponentes and its four columns are created and configured in InitializeComponent,
        /// but the component rows this form manages go to dgvCompPag.
        /// </summary>
        private DataGridView dgcComponentes;
        private Button BtIncluirPagamentoPrazo;
        private Button btIncluirComp;
        private Button BtExcluirComp;
        /// <summary>
        /// Columns of dgvParcela. Seq_Parcela holds the installment sequence used for
        /// next-sequence, delete and merge lookups.
        /// </summary>
        private DataGridViewTextBoxColumn Seq_Parcela;
        private DataGridViewTextBoxColumn Valor_Par;
        private DataGridViewTextBoxColumn Data_Ven;
        private DataGridViewTextBoxColumn Numero_Parcela;
        private Button btSair;
        private Button btConfirma;

        private TextBox txtNumeroBanco;
        private Label lbNumeroAgencia;
        private TextBox txtNumeroAgencia;
        private Label label4;
        /// <summary>
        /// Uses the same CNPJ mask as the payer box. Its empty text is the literal that confirm
        /// compares against.
        /// </summary>
        private MaskedTextBox mktCNPJInstPagamentosFrete;
        private GroupBox groupBox3;
        private DataGridView dgvParcela;
        private Button BtExcluirPagamento;
        private Label lbNumeroBanco;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox txtIdEstrangeiro;
        private Label lbIdEstrangeiro;
        private TextBox txtNomeResp;
        private Label lbNomeResp;
        private RadioButton rbCNPJ;
        private RadioButton rbCpf;
        /// <summary>
        /// The CNPJ and CPF boxes share one location, so the radio handlers and Load toggle Visible
        /// to show just one.
        /// </summary>
        private MaskedTextBox mktCNPJPagamentosFrete;
        private MaskedTextBox mktCPFPagamentosFrete;
        private Label label2;
        /// <summary>
        /// The designer creates the advance disabled and read-only. It becomes editable only
        /// through the payment-combo Leave logic or by deleting the last installment.
        /// </summary>
        private TextBox txtValorAdiantamento;
        private Label lbValorAdiantamento;

        /// <summary>
        /// Designer container. Dispose releases it together with the form.
        /// </summary>
        public IContainer components = null;

        /// <summary>
        /// Starts as an empty list and is replaced only by a successful confirm. Closing the form
        /// keeps whatever it held before.
        /// </summary>
        public List<TcPagFrete> listaPagamentosFrete = new List<TcPagFrete>();
        /// <summary>
        /// Non-null only while the child form is open. It guards against opening a second one and
        /// is read in its Disposed handler.
        /// </summary>
        public FrmPagamentoPrazoFrete frm_FrmPagamentoPrazoFrete = null;
        /// <summary>
        /// Non-null only while the component form is open. It guards the Include button and is read
        /// by its Disposed handler.
        /// </summary>
        public FrmComponentesPag frm_FrmComponentesPagamento = null;

        /// <summary>
        /// The base call must stay, because it raises Disposed, which this form's caller relies on
        /// to read the result.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// For dgvParcela and dgvCompPag, the column order given to AddRange is the order in which
        /// Rows.Add fills values. The sequence columns come last at 5 pixels wide, and each handler
        /// this form uses is subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPagamentosFrete));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            label2 = new Label();
            mktCPFPagamentosFrete = new MaskedTextBox();
            mktCNPJPagamentosFrete = new MaskedTextBox();
            rbCpf = new RadioButton();
            rbCNPJ = new RadioButton();
            lbNomeResp = new Label();
            txtNomeResp = new TextBox();
            lbIdEstrangeiro = new Label();
            txtIdEstrangeiro = new TextBox();
            groupBox1 = new GroupBox();
            dgvCompPag = new DataGridView();
            Tp_Comp = new DataGridViewTextBoxColumn();
            Desc_Outros = new DataGridViewTextBoxColumn();
            V_Componente = new DataGridViewTextBoxColumn();
            Seq_Comp = new DataGridViewTextBoxColumn();
            BtExcluirComp = new Button();
            btIncluirComp = new Button();
            groupBox2 = new GroupBox();
            BtIncluirPagamentoPrazo = new Button();
            BtExcluirPagamento = new Button();
            dgvParcela = new DataGridView();
            Numero_Parcela = new DataGridViewTextBoxColumn();
            Data_Ven = new DataGridViewTextBoxColumn();
            Valor_Par = new DataGridViewTextBoxColumn();
            Seq_Parcela = new DataGridViewTextBoxColumn();
            groupBox3 = new GroupBox();
            mktCNPJInstPagamentosFrete = new MaskedTextBox();
            label4 = new Label();
            txtNumeroAgencia = new TextBox();
            lbNumeroAgencia = new Label();
            txtNumeroBanco = new TextBox();
            lbNumeroBanco = new Label();
            btConfirma = new Button();
            btSair = new Button();
            dgcComponentes = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            cbFormaPagamento = new ComboBox();
            lbFormaPag = new Label();
            lbValorContrato = new Label();
            txtValorContrato = new TextBox();
            txtValorAdiantamento = new TextBox();
            lbValorAdiantamento = new Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvCompPag)).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvParcela)).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgcComponentes)).BeginInit();
            SuspendLayout();
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Indigo;
            label2.Location = new Point(219, 9);
            label2.Name = "label2";
            label2.Size = new Size(193, 13);
            label2.TabIndex = 0;
            label2.Text = "Pagamentos do Frete";
            // 
            // mktCPFPagamentosFrete
            // 
            mktCPFPagamentosFrete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mktCPFPagamentosFrete.Location = new Point(158, 41);
            mktCPFPagamentosFrete.Mask = "000\\.000\\.000-00";
            mktCPFPagamentosFrete.Name = "mktCPFPagamentosFrete";
            mktCPFPagamentosFrete.Size = new Size(86, 20);
            mktCPFPagamentosFrete.TabIndex = 3;
            mktCPFPagamentosFrete.MaskInputRejected += MktCPFPagamentosFreteMaskInputRejected;
            // 
            // mktCNPJPagamentosFrete
            // 
            mktCNPJPagamentosFrete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mktCNPJPagamentosFrete.Location = new Point(158, 41);
            mktCNPJPagamentosFrete.Mask = "00\\.000\\.000/0000-00";
            mktCNPJPagamentosFrete.Name = "mktCNPJPagamentosFrete";
            mktCNPJPagamentosFrete.Size = new Size(107, 20);
            mktCNPJPagamentosFrete.TabIndex = 4;
            // 
            // rbCpf
            // 
            rbCpf.Font = new Font("Microsoft Sans Serif", 8F);
            rbCpf.ForeColor = SystemColors.ControlText;
            rbCpf.Location = new Point(28, 39);
            rbCpf.Name = "rbCpf";
            rbCpf.Size = new Size(47, 21);
            rbCpf.TabIndex = 1;
            rbCpf.TabStop = true;
            rbCpf.Text = "CPF";
            rbCpf.UseVisualStyleBackColor = true;
            rbCpf.CheckedChanged += RbCpfCheckedChanged;
            rbCpf.Click += RbCpfClick;
            // 
            // rbCNPJ
            // 
            rbCNPJ.Font = new Font("Microsoft Sans Serif", 8F);
            rbCNPJ.ForeColor = SystemColors.ControlText;
            rbCNPJ.Location = new Point(100, 38);
            rbCNPJ.Name = "rbCNPJ";
            rbCNPJ.Size = new Size(52, 23);
            rbCNPJ.TabIndex = 2;
            rbCNPJ.TabStop = true;
            rbCNPJ.Text = "CNPJ";
            rbCNPJ.UseVisualStyleBackColor = true;
            rbCNPJ.Click += RbCNPJClick;
            // 
            // lbNomeResp
            // 
            lbNomeResp.ImageAlign = ContentAlignment.MiddleRight;
            lbNomeResp.Location = new Point(28, 74);
            lbNomeResp.Name = "lbNomeResp";
            lbNomeResp.Size = new Size(74, 23);
            lbNomeResp.TabIndex = 5;
            lbNomeResp.Text = "Nome";
            // 
            // txtNomeResp
            // 
            txtNomeResp.Font = new Font("Microsoft Sans Serif", 8F);
            txtNomeResp.Location = new Point(100, 71);
            txtNomeResp.Name = "txtNomeResp";
            txtNomeResp.Size = new Size(453, 20);
            txtNomeResp.TabIndex = 6;
            // 
            // lbIdEstrangeiro
            // 
            lbIdEstrangeiro.Location = new Point(28, 108);
            lbIdEstrangeiro.Name = "lbIdEstrangeiro";
            lbIdEstrangeiro.Size = new Size(74, 17);
            lbIdEstrangeiro.TabIndex = 7;
            lbIdEstrangeiro.Text = "ID Estrangeiro";
            // 
            // txtIdEstrangeiro
            // 
            txtIdEstrangeiro.Font = new Font("Microsoft Sans Serif", 8F);
            txtIdEstrangeiro.Location = new Point(100, 105);
            txtIdEstrangeiro.Name = "txtIdEstrangeiro";
            txtIdEstrangeiro.Size = new Size(453, 20);
            txtIdEstrangeiro.TabIndex = 8;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dgvCompPag);
            groupBox1.Controls.Add(BtExcluirComp);
            groupBox1.Controls.Add(btIncluirComp);
            groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            groupBox1.Location = new Point(23, 139);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(529, 160);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "Componentes do Pagamento do Frete";
            // 
            // dgvCompPag
            // 
            dgvCompPag.AllowUserToAddRows = false;
            dgvCompPag.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dgvCompPag.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvCompPag.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvCompPag.BackgroundColor = Color.White;
            dgvCompPag.BorderStyle = BorderStyle.None;
            dgvCompPag.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCompPag.Columns.AddRange(new DataGridViewColumn[] { Tp_Comp, Desc_Outros, V_Componente, Seq_Comp });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgvCompPag.DefaultCellStyle = dataGridViewCellStyle2;
            dgvCompPag.Location = new Point(4, 19);
            dgvCompPag.MultiSelect = false;
            dgvCompPag.Name = "dgvCompPag";
            dgvCompPag.ReadOnly = true;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dgvCompPag.RowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvCompPag.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCompPag.Size = new Size(501, 95);
            dgvCompPag.TabIndex = 0;
            dgvCompPag.TabStop = false;
            // 
            // Tp_Comp
            // 
            Tp_Comp.HeaderText = "Tipo Componente";
            Tp_Comp.Name = "Tp_Comp";
            Tp_Comp.ReadOnly = true;
            Tp_Comp.Width = 140;
            // 
            // Desc_Outros
            // 
            Desc_Outros.HeaderText = "Desc. Outros";
            Desc_Outros.Name = "Desc_Outros";
            Desc_Outros.ReadOnly = true;
            Desc_Outros.Width = 120;
            // 
            // V_Componente
            // 
            V_Componente.HeaderText = "Valor Componente";
            V_Componente.Name = "V_Componente";
            V_Componente.ReadOnly = true;
            V_Componente.Width = 140;
            // 
            // Seq_Comp
            // 
            Seq_Comp.HeaderText = "Seq";
            Seq_Comp.Name = "Seq_Comp";
            Seq_Comp.ReadOnly = true;
            Seq_Comp.Width = 5;
            // 
            // BtExcluirComp
            // 
            BtExcluirComp.Anchor = AnchorStyles.Top;
            BtExcluirComp.BackColor = Color.FromArgb(255, 185, 0);
            BtExcluirComp.Cursor = Cursors.Hand;
            BtExcluirComp.FlatAppearance.BorderSize = 0;
            BtExcluirComp.FlatStyle = FlatStyle.Flat;
            BtExcluirComp.Font = new Font("Microsoft Sans Serif", 8F);
            BtExcluirComp.ForeColor = Color.FromArgb(90, 45, 145);
            BtExcluirComp.Image = (Image)resources.GetObject("BtExcluirComp.Image");
            BtExcluirComp.ImageAlign = ContentAlignment.MiddleLeft;
            BtExcluirComp.Location = new Point(85, 120);
            BtExcluirComp.Name = "BtExcluirComp";
            BtExcluirComp.Size = new Size(74, 28);
            BtExcluirComp.TabIndex = 2;
            BtExcluirComp.Text = "EXCLUIR";
            BtExcluirComp.TextAlign = ContentAlignment.MiddleRight;
            BtExcluirComp.UseVisualStyleBackColor = false;
            BtExcluirComp.Click += BtExcluirCompClick;
            // 
            // btIncluirComp
            // 
            btIncluirComp.BackColor = Color.FromArgb(255, 185, 0);
            btIncluirComp.Cursor = Cursors.Hand;
            btIncluirComp.FlatAppearance.BorderSize = 0;
            btIncluirComp.FlatStyle = FlatStyle.Flat;
            btIncluirComp.Font = new Font("Microsoft Sans Serif", 8F);
            btIncluirComp.ForeColor = Color.FromArgb(90, 45, 145);
            btIncluirComp.Image = (Image)resources.GetObject("btIncluirComp.Image");
            btIncluirComp.ImageAlign = ContentAlignment.MiddleLeft;
            btIncluirComp.Location = new Point(4, 120);
            btIncluirComp.Name = "btIncluirComp";
            btIncluirComp.Size = new Size(75, 28);
            btIncluirComp.TabIndex = 1;
            btIncluirComp.Text = "INCLUIR";
            btIncluirComp.TextAlign = ContentAlignment.MiddleRight;
            btIncluirComp.UseVisualStyleBackColor = false;
            btIncluirComp.Click += BtIncluirCompClick;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(BtIncluirPagamentoPrazo);
            groupBox2.Controls.Add(BtExcluirPagamento);
            groupBox2.Controls.Add(dgvParcela);
            groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            groupBox2.Location = new Point(23, 370);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(528, 219);
            groupBox2.TabIndex = 14;
            groupBox2.TabStop = false;
            groupBox2.Text = "Informação Pagamento a Prazo";
            // 
            // BtIncluirPagamentoPrazo
            // 
            BtIncluirPagamentoPrazo.BackColor = Color.FromArgb(255, 185, 0);
            BtIncluirPagamentoPrazo.Cursor = Cursors.Hand;
            BtIncluirPagamentoPrazo.FlatAppearance.BorderSize = 0;
            BtIncluirPagamentoPrazo.FlatStyle = FlatStyle.Flat;
            BtIncluirPagamentoPrazo.Font = new Font("Microsoft Sans Serif", 8F);
            BtIncluirPagamentoPrazo.ForeColor = Color.FromArgb(90, 45, 145);
            BtIncluirPagamentoPrazo.Image = (Image)resources.GetObject("BtIncluirPagamentoPrazo.Image");
            BtIncluirPagamentoPrazo.ImageAlign = ContentAlignment.MiddleLeft;
            BtIncluirPagamentoPrazo.Location = new Point(6, 185);
            BtIncluirPagamentoPrazo.Name = "BtIncluirPagamentoPrazo";
            BtIncluirPagamentoPrazo.Size = new Size(75, 28);
            BtIncluirPagamentoPrazo.TabIndex = 2;
            BtIncluirPagamentoPrazo.Text = "INCLUIR";
            BtIncluirPagamentoPrazo.TextAlign = ContentAlignment.MiddleRight;
            BtIncluirPagamentoPrazo.UseVisualStyleBackColor = false;
            BtIncluirPagamentoPrazo.Click += BtIncluirPagamentoPrazoClick;
            // 
            // BtExcluirPagamento
            // 
            BtExcluirPagamento.Anchor = AnchorStyles.Top;
            BtExcluirPagamento.BackColor = Color.FromArgb(255, 185, 0);
            BtExcluirPagamento.Cursor = Cursors.Hand;
            BtExcluirPagamento.FlatAppearance.BorderSize = 0;
            BtExcluirPagamento.FlatStyle = FlatStyle.Flat;
            BtExcluirPagamento.Font = new Font("Microsoft Sans Serif", 8F);
            BtExcluirPagamento.ForeColor = Color.FromArgb(90, 45, 145);
            BtExcluirPagamento.Image = (Image)resources.GetObject("BtExcluirPagamento.Image");
            BtExcluirPagamento.ImageAlign = ContentAlignment.MiddleLeft;
            BtExcluirPagamento.Location = new Point(87, 185);
            BtExcluirPagamento.Name = "BtExcluirPagamento";
            BtExcluirPagamento.Size = new Size(74, 28);
            BtExcluirPagamento.TabIndex = 3;
            BtExcluirPagamento.Text = "EXCLUIR";
            BtExcluirPagamento.TextAlign = ContentAlignment.MiddleRight;
            BtExcluirPagamento.UseVisualStyleBackColor = false;
            BtExcluirPagamento.Click += BtExcluirPagamentoFreteClick;
            // 
            // dgvParcela
            // 
            dgvParcela.AllowUserToAddRows = false;
            dgvParcela.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dgvParcela.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            dgvParcela.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvParcela.BackgroundColor = Color.White;
            dgvParcela.BorderStyle = BorderStyle.None;
            dgvParcela.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvParcela.Columns.AddRange(new DataGridViewColumn[] { Numero_Parcela, Data_Ven, Valor_Par, Seq_Parcela });
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dgvParcela.DefaultCellStyle = dataGridViewCellStyle5;
            dgvParcela.Location = new Point(6, 19);
            dgvParcela.MultiSelect = false;
            dgvParcela.Name = "dgvParcela";
            dgvParcela.ReadOnly = true;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            dgvParcela.RowsDefaultCellStyle = dataGridViewCellStyle6;
            dgvParcela.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvParcela.Size = new Size(491, 140);
            dgvParcela.TabIndex = 1;
            dgvParcela.TabStop = false;
            dgvParcela.CellContentClick += DgvParcelaCellContentClick;
            // 
            // Numero_Parcela
            // 
            Numero_Parcela.HeaderText = "Número Parcela";
            Numero_Parcela.Name = "Numero_Parcela";
            Numero_Parcela.ReadOnly = true;
            Numero_Parcela.Width = 140;
            // 
            // Data_Ven
            // 
            Data_Ven.HeaderText = "Data Vencimento";
            Data_Ven.Name = "Data_Ven";
            Data_Ven.ReadOnly = true;
            Data_Ven.Width = 140;
            // 
            // Valor_Par
            // 
            Valor_Par.HeaderText = "Valor Parcela";
            Valor_Par.Name = "Valor_Par";
            Valor_Par.ReadOnly = true;
            Valor_Par.Width = 120;
            // 
            // Seq_Parcela
            // 
            Seq_Parcela.HeaderText = "Seq.";
            Seq_Parcela.Name = "Seq_Parcela";
            Seq_Parcela.ReadOnly = true;
            Seq_Parcela.Width = 5;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(mktCNPJInstPagamentosFrete);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(txtNumeroAgencia);
            groupBox3.Controls.Add(lbNumeroAgencia);
            groupBox3.Controls.Add(txtNumeroBanco);
            groupBox3.Controls.Add(lbNumeroBanco);
            groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            groupBox3.Location = new Point(23, 595);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(528, 99);
            groupBox3.TabIndex = 15;
            groupBox3.TabStop = false;
            groupBox3.Text = "Informações Bancárias ";
            // 
            // mktCNPJInstPagamentosFrete
            // 
            mktCNPJInstPagamentosFrete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mktCNPJInstPagamentosFrete.Location = new Point(231, 61);
            mktCNPJInstPagamentosFrete.Mask = "00\\.000\\.000/0000-00";
            mktCNPJInstPagamentosFrete.Name = "mktCNPJInstPagamentosFrete";
            mktCNPJInstPagamentosFrete.Size = new Size(117, 20);
            mktCNPJInstPagamentosFrete.TabIndex = 4;
            mktCNPJInstPagamentosFrete.MaskInputRejected += MktCNPJInstPagamentosFreteMaskInputRejected;
            // 
            // label4
            // 
            label4.Font = new Font("Microsoft Sans Serif", 8.25F);
            label4.Location = new Point(5, 64);
            label4.Name = "label4";
            label4.Size = new Size(237, 18);
            label4.TabIndex = 4;
            label4.Text = "CNPJ Instituição Pagamento Eletrônico Frete";
            // 
            // txtNumeroAgencia
            // 
            txtNumeroAgencia.Font = new Font("Microsoft Sans Serif", 8.25F);
            txtNumeroAgencia.Location = new Point(335, 32);
            txtNumeroAgencia.Name = "txtNumeroAgencia";
            txtNumeroAgencia.Size = new Size(121, 20);
            txtNumeroAgencia.TabIndex = 3;
            // 
            // lbNumeroAgencia
            // 
            lbNumeroAgencia.Font = new Font("Microsoft Sans Serif", 8.25F);
            lbNumeroAgencia.Location = new Point(241, 35);
            lbNumeroAgencia.Name = "lbNumeroAgencia";
            lbNumeroAgencia.Size = new Size(96, 18);
            lbNumeroAgencia.TabIndex = 2;
            lbNumeroAgencia.Text = "Número Agência";
            // 
            // txtNumeroBanco
            // 
            txtNumeroBanco.Font = new Font("Microsoft Sans Serif", 8.25F);
            txtNumeroBanco.Location = new Point(100, 32);
            txtNumeroBanco.Name = "txtNumeroBanco";
            txtNumeroBanco.Size = new Size(121, 20);
            txtNumeroBanco.TabIndex = 1;
            // 
            // lbNumeroBanco
            // 
            lbNumeroBanco.Font = new Font("Microsoft Sans Serif", 8.25F);
            lbNumeroBanco.Location = new Point(6, 35);
            lbNumeroBanco.Name = "lbNumeroBanco";
            lbNumeroBanco.Size = new Size(100, 23);
            lbNumeroBanco.TabIndex = 0;
            lbNumeroBanco.Text = "Número do Banco";
            // 
            // btConfirma
            // 
            btConfirma.BackColor = Color.Orange;
            btConfirma.FlatAppearance.BorderSize = 0;
            btConfirma.FlatStyle = FlatStyle.Flat;
            btConfirma.ForeColor = Color.Indigo;
            btConfirma.Image = (Image)resources.GetObject("btConfirma.Image");
            btConfirma.ImageAlign = ContentAlignment.MiddleLeft;
            btConfirma.Location = new Point(23, 700);
            btConfirma.Name = "btConfirma";
            btConfirma.Size = new Size(91, 28);
            btConfirma.TabIndex = 16;
            btConfirma.Text = "CONFIRMA";
            btConfirma.TextAlign = ContentAlignment.MiddleRight;
            btConfirma.UseVisualStyleBackColor = false;
            btConfirma.Click += BtConfirmaClick;
            // 
            // btSair
            // 
            btSair.BackColor = Color.Orange;
            btSair.FlatAppearance.BorderSize = 0;
            btSair.FlatStyle = FlatStyle.Flat;
            btSair.ForeColor = Color.Indigo;
            btSair.Image = (Image)resources.GetObject("btSair.Image");
            btSair.ImageAlign = ContentAlignment.MiddleLeft;
            btSair.Location = new Point(123, 700);
            btSair.Name = "btSair";
            btSair.Size = new Size(75, 28);
            btSair.TabIndex = 17;
            btSair.Text = "FECHAR";
            btSair.TextAlign = ContentAlignment.MiddleRight;
            btSair.UseVisualStyleBackColor = false;
            btSair.Click += BtSairClick;
            // 
            // dgcComponentes
            // 
            dgcComponentes.AllowUserToAddRows = false;
            dgcComponentes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8F);
            dgcComponentes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            dgcComponentes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgcComponentes.BackgroundColor = Color.White;
            dgcComponentes.BorderStyle = BorderStyle.None;
            dgcComponentes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgcComponentes.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4 });
            dgcComponentes.Location = new Point(5, 17);
            dgcComponentes.MultiSelect = false;
            dgcComponentes.Name = "dgcComponentes";
            dgcComponentes.ReadOnly = true;
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dgcComponentes.RowsDefaultCellStyle = dataGridViewCellStyle8;
            dgcComponentes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgcComponentes.Size = new Size(451, 92);
            dgcComponentes.TabIndex = 22;
            dgcComponentes.TabStop = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.HeaderText = "Tipo Componente";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Desc. Outros";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "Valor Componente";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.HeaderText = "Seq.";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // cbFormaPagamento
            // 
            cbFormaPagamento.FormattingEnabled = true;
            cbFormaPagamento.Location = new Point(366, 310);
            cbFormaPagamento.Name = "cbFormaPagamento";
            cbFormaPagamento.Size = new Size(121, 21);
            cbFormaPagamento.TabIndex = 13;
            cbFormaPagamento.SelectedIndexChanged += CbFormaPagamentoSelectedIndexChanged;
            cbFormaPagamento.Click += CbFormaPagamentoClick;
            cbFormaPagamento.Leave += CbFormaPagamentoLeave;
            // 
            // lbFormaPag
            // 
            lbFormaPag.Location = new Point(240, 313);
            lbFormaPag.Name = "lbFormaPag";
            lbFormaPag.Size = new Size(120, 23);
            lbFormaPag.TabIndex = 12;
            lbFormaPag.Text = "Ind. Forma Pagamento";
            // 
            // lbValorContrato
            // 
            lbValorContrato.Location = new Point(23, 313);
            lbValorContrato.Name = "lbValorContrato";
            lbValorContrato.Size = new Size(91, 29);
            lbValorContrato.TabIndex = 10;
            lbValorContrato.Text = "Valor Contrato";
            // 
            // txtValorContrato
            // 
            txtValorContrato.Location = new Point(100, 311);
            txtValorContrato.Name = "txtValorContrato";
            txtValorContrato.Size = new Size(110, 20);
            txtValorContrato.TabIndex = 11;
            txtValorContrato.KeyPress += SoNumeroVirgulaKeyPress;
            txtValorContrato.Validated += txtValorContratoValidated;
            // 
            // txtValorAdiantamento
            // 
            txtValorAdiantamento.Enabled = false;
            txtValorAdiantamento.Location = new Point(123, 339);
            txtValorAdiantamento.Name = "txtValorAdiantamento";
            txtValorAdiantamento.ReadOnly = true;
            txtValorAdiantamento.Size = new Size(108, 20);
            txtValorAdiantamento.TabIndex = 15;
            txtValorAdiantamento.KeyPress += SoNumeroVirgulaKeyPress;
            txtValorAdiantamento.Leave += TxtValorAdiantamentoLeave;
            txtValorAdiantamento.Validated += TxtValorAdiantamentoValidated;
            // 
            // lbValorAdiantamento
            // 
            lbValorAdiantamento.Location = new Point(23, 339);
            lbValorAdiantamento.Name = "lbValorAdiantamento";
            lbValorAdiantamento.Size = new Size(100, 23);
            lbValorAdiantamento.TabIndex = 14;
            lbValorAdiantamento.Text = "Valor Adiantamento";
            // 
            // FrmPagamentosFrete
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(571, 735);
            Controls.Add(txtValorAdiantamento);
            Controls.Add(lbValorAdiantamento);
            Controls.Add(txtValorContrato);
            Controls.Add(lbValorContrato);
            Controls.Add(lbFormaPag);
            Controls.Add(cbFormaPagamento);
            Controls.Add(btSair);
            Controls.Add(btConfirma);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(txtIdEstrangeiro);
            Controls.Add(lbIdEstrangeiro);
            Controls.Add(txtNomeResp);
            Controls.Add(lbNomeResp);
            Controls.Add(mktCPFPagamentosFrete);
            Controls.Add(mktCNPJPagamentosFrete);
            Controls.Add(rbCpf);
            Controls.Add(rbCNPJ);
            Controls.Add(label2);
            Name = "FrmPagamentosFrete";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Pagamentos do Frete";
            Load += FrmPagamentosFreteLoad;
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgvCompPag)).EndInit();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(dgvParcela)).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgcComponentes)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
