using System;
using System.Collections;
using System.Windows.Forms;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmPrincipal (Emitente > Dados Emitente, and by itself at start while no emitter
	/// is chosen) as an MDI child: lists the ERP's emitters (ControleDLL.ObtemListaEmitente, by
	/// CNPJ or part of the name) and makes the one chosen the current emitter
	/// (Genericos.dadosEmitente). frmPrincipal reads it back when this screen is disposed.
	/// </summary>
	public partial class frmEmitentes : Form
	{
		/// <param name="pfrmPrincipal">the main window, which is its MDI parent</param>
		public frmEmitentes(frmPrincipal pfrmPrincipal)
		{
			InitializeComponent();
		}

		void FrmEmitentesLoad(object sender, EventArgs e)
		{
			BtPesquisarClick(sender, e);
		}

		#region Pesquisar
		void BtPesquisarClick(object sender, EventArgs e)
		{
			ArrayList lista = new ArrayList();
			try
			{
				this.Cursor = Cursors.WaitCursor;
				dgvEmitentes.Rows.Clear();
				Genericos.GravaLog("[frmEmitentes] ObtemListaEmitente()");
				lista = new ControleDLL().ObtemListaEmitente(txtCNPJ.Text.Trim(), txtRazaoSocial.Text.Trim());
			}
			catch (Exception ex)
			{
				Genericos.GravaLog("[frmEmitentes] ERRO: " + ex.ToString());
				MessageBox.Show("Erro na consulta de Emitentes!\n\n" + ex.Message, "Emitentes", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			foreach (TcEmitentes emitente in lista)
			{
				int i = dgvEmitentes.Rows.Add(emitente.Cnpj, emitente.InscricaoEstadual, emitente.RazaoSocial, emitente.MunicipioDes, emitente.Uf);
				dgvEmitentes.Rows[i].Tag = emitente;
			}
			if (lista.Count == 0)
				MessageBox.Show("Não foi encontrado nenhum Emitente para o filtro informado!", "Emitentes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		#endregion

		#region Selecionar
		void BtSelecionarClick(object sender, EventArgs e)
		{
			if (dgvEmitentes.CurrentRow == null)
			{
				MessageBox.Show("Selecione um Emitente!", "Emitentes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Genericos.dadosEmitente = (TcEmitentes)dgvEmitentes.CurrentRow.Tag;
			Genericos.GravaLog("[frmEmitentes] Emitente selecionado: " + Genericos.dadosEmitente.Cnpj);
			Close();
		}

		void DgvEmitentesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
				BtSelecionarClick(sender, e);
		}
		#endregion

		/// <summary>Digits and backspace only, as the CNPJ is sent to the ERP as typed.</summary>
		void TxtCNPJKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
				e.Handled = true;
		}

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
