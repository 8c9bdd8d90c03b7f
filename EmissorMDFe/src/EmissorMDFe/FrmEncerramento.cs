/*
 * Sends the closing event of an authorized MDF-e to the SEFAZ and reports the result. The
 * constructor fills in the key, protocol, number, series, today's date and the event's next
 * sequence, then picks the starting UF and loads its municipalities. The one ControleDLL field is
 * reused for each reload when the UF changes. Encerrar checks the municipality and the date,
 * builds an EnviaEvento.DadosEvento and sends it with enviaSefaz; on success it sets
 * frmGerenciaMDFe.encerrouMDFe and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (ENCERRAR MDF-E) with the protocol of the authorization: sends
	/// the encerramento event (110112) through EnviaEvento with the UF, the municipality (the
	/// ERP's list, ControleDLL.SelecionaMunicipiosUF) and the date of closing; EnviaEvento stores
	/// them (GravaMdfeEvEncerramento) and marks the MDF-e closed once the SEFAZ registers it. The
	/// manage screen reads frmGerenciaMDFe.encerrouMDFe to refresh its grid.
	/// </summary>
	public partial class FrmEncerramento : Form
	{
		private int idMDFe = 0;
		private ControleDLL controledll = new ControleDLL();

		/// <param name="pbUfDescarregamento">true: the closing UF starts at the UF of unloading (pufFim), else at the emitter's</param>
		public FrmEncerramento(int pidMDFe, string pchave, string pnProt, string pnumero, string pserie, string pufFim, bool pbUfDescarregamento)
		{
			InitializeComponent();
			idMDFe = pidMDFe;
			txtChaveAcesso.Text = pchave.Trim();
			txtProtocolo.Text = pnProt;
			txtNumero.Text = pnumero;
			txtSerie.Text = pserie;
			mkbDataEncerramento.Text = DateTime.Now.ToString("dd/MM/yyyy");

			// The sequence fixed here is the one sent as EvenSeq when Encerrar is pressed.
			txtNumSequencia.Text = EnviaEvento.ProximaSequencia(idMDFe, Genericos.ENCERRAMENTO);

			// Set before any DataSource is bound, so SelectedValue yields MunicipioCod, which is
			// later sent as cMun.
			cbMunicipio.DisplayMember = "MunicipioDes";
			cbMunicipio.ValueMember = "MunicipioCod";
			cbUfEncerramento.DataSource = Genericos.MesesLista(false);
			cbUfEncerramento.SelectedItem = pbUfDescarregamento ? pufFim.Trim() : Genericos.dadosEmitente.Uf;
			// Called directly so the municipalities of the starting UF are loaded even if setting
			// SelectedItem raised no change event.
			CbUfEncerramentoSelectedIndexChanged(null, null);
		}

		void CbUfEncerramentoSelectedIndexChanged(object sender, EventArgs e)
		{
			// With no UF selected, the municipality list keeps whatever it held.
			if (cbUfEncerramento.SelectedItem == null)
				return;
			cbMunicipio.DataSource = controledll.SelecionaMunicipiosUF(cbUfEncerramento.SelectedItem.ToString());
		}

		#region Encerrar
		void BtEncerrarClick(object sender, EventArgs e)
		{
			// SelectedValue is null when the list came back empty or nothing is chosen.
			if (cbMunicipio.SelectedValue == null)
			{
				MessageBox.Show("Selecione o Município de Encerramento!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				cbMunicipio.Focus();
				return;
			}
			// A partly typed mask fails MaskCompleted; a full mask can still hold an impossible
			// day, which DataValida rejects.
			if (!mkbDataEncerramento.MaskCompleted || !Genericos.DataValida(mkbDataEncerramento.Text))
			{
				MessageBox.Show("Data de Encerramento '" + mkbDataEncerramento.Text + "', inválida!", "Erro no Preenchimento da Data", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				mkbDataEncerramento.Focus();
				return;
			}

			EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento();
			evento.tpEvento = Genericos.ENCERRAMENTO;
			evento.idMDFe = idMDFe;
			evento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
			evento.chMDFe = txtChaveAcesso.Text;
			evento.nProt = txtProtocolo.Text;
			evento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
			evento.EvenSeq = Convert.ToInt32(txtNumSequencia.Text.Trim());
			evento.dtEnc = mkbDataEncerramento.Text;
			// The UF goes out as its IBGE code, not its letters.
			evento.cUF = Genericos.CodigoIbgeUF(cbUfEncerramento.SelectedItem.ToString());
			evento.cMun = Convert.ToInt32(cbMunicipio.SelectedValue);

			string msgSefaz = "";
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btEncerrar.Enabled = false;
				// On false, msgSefaz carries the SEFAZ's text and the form stays open so the user
				// can try again.
				if (!new EnviaEvento().enviaSefaz(evento, ref msgSefaz, null, null, null))
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Erro no Encerramento do MDF-e!\n\n" + msgSefaz, "Encerramento de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
				// Set before Close so the manage screen sees it once this dialog returns.
				frmGerenciaMDFe.encerrouMDFe = true;
				this.Cursor = Cursors.Default;
				MessageBox.Show("MDF-e encerrado com Sucesso!", "Encerramento de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				Close();
			}
			finally
			{
				// After Close the form is disposed, so its controls are left untouched.
				if (!IsDisposed)
				{
					btEncerrar.Enabled = true;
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
