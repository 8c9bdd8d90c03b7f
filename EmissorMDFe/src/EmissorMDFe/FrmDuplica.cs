/*
 * Gathers a series, UF and emission form for an existing MDF-e, then sends them with the emitter
 * CNPJ and the stored id to the API's duplication call. The constructor fills the three combos.
 * The click handler validates the series, calls the API, deserializes the reply and shows either
 * the new number or the returned error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (DUPLICAR): copies the MDF-e into a new pending one through
	/// MDFe_api.DuplicaMDfe, numbered in the series chosen here (the ERP's series), with the access
	/// key built from the UF and the forma de emissão chosen here.
	/// </summary>
	public partial class FrmDuplica : Form
	{
		/// <summary>
		/// Id of the MDF-e being copied; it is set only by the constructor and passed unchanged to
		/// the API.
		/// </summary>
		private int idMDFe = 0;
		private ControleDLL controledll = new ControleDLL();

		public FrmDuplica(int pidMDFe)
		{
			InitializeComponent();
			idMDFe = pidMDFe;

			List<DadosSerie> series = controledll.SelecionaSerie(Genericos.dadosEmitente.Cnpj);
			cbSerieMDFe.DisplayMember = "Codigo";
			cbSerieMDFe.ValueMember = "Codigo";
			// A null series list becomes an empty one, so nothing is selected and the click
			// handler's null check blocks the call.
			cbSerieMDFe.DataSource = series ?? new List<DadosSerie>();

			cbUf.DataSource = Genericos.MesesLista(false);
			cbUf.SelectedItem = Genericos.dadosEmitente.Uf;

			cbFormaEmissao.DisplayMember = "FormaEmissao";
			cbFormaEmissao.ValueMember = "Id";
			cbFormaEmissao.DataSource = Genericos.FormaEmissaoLista(false);
		}

		#region Duplicar
		void BtDuplicarClick(object sender, EventArgs e)
		{
			if (cbSerieMDFe.SelectedValue == null)
			{
				MessageBox.Show("Selecione a Série do MDF-e!", "Duplicação de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
				cbSerieMDFe.Focus();
				return;
			}

			try
			{
				this.Cursor = Cursors.WaitCursor;
				btDuplicar.Enabled = false;
				Genericos.GravaLog("[FrmDuplica] api.DuplicaMDfe() idMDFe " + idMDFe);
				string retorno = Genericos.apiMDFe.DuplicaMDfe(Genericos.dadosEmitente.Cnpj, Convert.ToInt32(cbSerieMDFe.SelectedValue), idMDFe,
					cbUf.Text, cbFormaEmissao.SelectedValue.ToString());
				TcDuplicaMdfe duplicado = TcDuplicaMdfe.Deserializa(retorno);
				// The cursor is reset before any message box so that the box does not show a wait
				// cursor.
				this.Cursor = Cursors.Default;

				// A null or empty MsgErro means success. On error the form stays open so the user
				// can choose other values.
				if (duplicado.MsgErro != null && duplicado.MsgErro != "")
				{
					Genericos.GravaLog("[FrmDuplica] " + duplicado.MsgErro);
					MessageBox.Show("Erro ao duplicar o MDF-e!\n\n" + duplicado.MsgErro, "Duplicação de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				MessageBox.Show("MDF-e duplicado com Sucesso!\n\nNovo número: " + duplicado.NumeroMdfe, "Duplicação de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
			finally
			{
				// Close() disposes the form unless it was shown with ShowDialog, so the controls
				// are touched only while it still exists. Exceptions from the call still propagate
				// after this block runs.
				if (!IsDisposed)
				{
					btDuplicar.Enabled = true;
					this.Cursor = Cursors.Default;
				}
			}
		}
		#endregion

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
