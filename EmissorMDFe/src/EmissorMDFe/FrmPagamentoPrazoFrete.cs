/*
 * Collects one instalment of a deferred freight payment and hands it back through the public list,
 * which the caller reads after the form is disposed. The constructor works out the balance still
 * open and prefills the fields. The confirm handler then checks the fields in a fixed order. It
 * stops at the first failure and puts focus on that field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Tela de uma parcela do Pagamento a Prazo do Frete (FrmPagamentosFrete). On CONFIRMA the
	/// instalment comes back in listaParcela (one item, due date as yyyyMMdd); FECHAR leaves the
	/// list empty.
	/// </summary>
	public partial class FrmPagamentoPrazoFrete : Form
	{
		#region Atributos
		public List<TcParcPag> listaParcela = new List<TcParcPag>();

		private int giseq_pagamentofrete = 0;
		private int giseq_parcelafrete = 0;
		private int id_Evento = 0;
		private string gdtemissao;

		/// <summary>
		/// What is left to split: the value handed in (contract less advance) less the instalments
		/// this payment already has.
		/// </summary>
		private decimal gsaldo = 0;
		#endregion

		public FrmPagamentoPrazoFrete(int piSeq_pagamentoFrete, int piSeq_ParcelaFrete, string pdtemissao, string pvalorcontrato, List<TcParcPag> plistaParcelaPag, int pid_evento)
		{
			InitializeComponent();

			giseq_pagamentofrete = piSeq_pagamentoFrete;
			giseq_parcelafrete = piSeq_ParcelaFrete;
			gdtemissao = pdtemissao;
			id_Evento = pid_evento;

			// If the contract value fails to parse, the balance starts at zero. Any existing
			// instalments then push it below zero, and the value check at confirm rejects every
			// amount.
			decimal.TryParse(pvalorcontrato, out gsaldo);
			if (plistaParcelaPag != null) {
				// Only instalments with the same payment sequence reduce the balance. Example: a
				// contract of 1000 with instalments of 300 and 200 on this payment leaves 500.
				foreach (TcParcPag parcela in plistaParcelaPag.FindAll(r => r.seq_pagamentofrete == giseq_pagamentofrete))
					gsaldo -= Convert.ToDecimal(parcela.valor_parcela);
			}

			txtNumeroParcela.Text = giseq_parcelafrete.ToString();
			txtSaldo.Text = gsaldo.ToString("N2");
			// A zero or negative balance leaves the value field empty.
			if (gsaldo > 0)
				txtValorParcela.Text = gsaldo.ToString("0.00");
		}

		private void BtConfirmaClick(object sender, EventArgs e)
		{
			DateTime vencimento;
			DateTime emissao;
			decimal valor;
			if (txtNumeroParcela.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo " + lbNumeroParcela.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtNumeroParcela.Focus();
			} else if (!mtbDataVencimento.MaskCompleted || !DateTime.TryParse(mtbDataVencimento.Text, out vencimento)) {
				MessageBox.Show("Data de Vencimento '" + mtbDataVencimento.Text + "' inválida!", "Erro no campo Data", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				mtbDataVencimento.Focus();
			} else if (gdtemissao != null && DateTime.TryParse(gdtemissao, out emissao) && vencimento < emissao.Date) {
				MessageBox.Show("Data de Vencimento anterior à Data de Emissão do MDF-e (" + emissao.ToString("dd/MM/yyyy") + ")!", "Erro no campo Data", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				mtbDataVencimento.Focus();
			} else if (!decimal.TryParse(txtValorParcela.Text.Trim(), out valor) || valor <= 0) {
				MessageBox.Show("Obrigatório o preenchimento do Campo " + lbValorParcela.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtValorParcela.Focus();
			} else if (valor > gsaldo) {
				MessageBox.Show("Valor da Parcela maior que o Saldo a Parcelar " + gsaldo.ToString("N2") + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtValorParcela.Focus();
			} else {
				TcParcPag parcela = new TcParcPag();
				parcela.seq_pagamentofrete = giseq_pagamentofrete;
				parcela.seq_parcelafrete = giseq_parcelafrete;
				parcela.numero_parcela = txtNumeroParcela.Text.Trim();
				parcela.data_vencimento = vencimento.ToString("yyyyMMdd");
				parcela.valor_parcela = valor.ToString("0.00");
				// Zero means no event, so idevento is left at its default.
				if (id_Evento != 0)
					parcela.idevento = id_Evento;

				// A new list is built so that only this instalment is returned.
				listaParcela = new List<TcParcPag>();
				listaParcela.Add(parcela);
				Dispose();
			}
		}

		private void BtSairClick(object sender, EventArgs e)
		{
			Dispose();
		}

		private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
		{
			// Allows digits and backspace (8). Every other key is discarded.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) {
				e.Handled = true;
			}
		}

		private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',') {
				e.Handled = true;
			}
		}
	}
}
