/*
 * Collects a driver's name and CPF for an MDF-e, checks them, sends the event through
 * EnviaEvento.enviaSefaz, and only after that succeeds records the driver with GravaCondutor. The
 * constructor fills the read-only fields. The send handler reads those fields back, so the
 * constructor must run first.
 */
using System;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (INCLUI CONDUTOR): sends the inclusão de condutor event (110114)
	/// of an authorized MDF-e through EnviaEvento, with the driver's name and CPF; once the SEFAZ
	/// registers it, the driver joins the MDF-e's drivers (MDFe_api.GravaCondutor).
	/// </summary>
	public partial class FrmIncluiCondutor : Form
	{
		/// <summary>
		/// Set once by the constructor. It keys the protocol lookup, the sequence number, the event
		/// and GravaCondutor.
		/// </summary>
		private int idMDFe = 0;

		public FrmIncluiCondutor(int pidMDFe, string pchave, string pnumero, string pserie)
		{
			InitializeComponent();
			idMDFe = pidMDFe;
			txtChaveAcesso.Text = pchave.Trim();
			txtNumero.Text = pnumero;
			txtSerie.Text = pserie;

			// the protocol of the authorization and the event's next sequence, as FrmEventoPag takes them
			TcHistEvenRetorno prot = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Genericos.dadosEmitente.Cnpj, idMDFe, "nProt"));
			// With no protocol returned, txtProtocolo stays empty and that empty text becomes
			// evento.nProt.
			if (prot != null)
				txtProtocolo.Text = prot.pParam;
			txtNumSequencia.Text = EnviaEvento.ProximaSequencia(idMDFe, Genericos.INCLUSAO_CONDUTOR);
		}

		#region Enviar
		void BtEnviarClick(object sender, EventArgs e)
		{
			string nome = txtNome.Text.Trim();
			string cpf = txtCPF.Text.Trim();
			// The check runs on the trimmed text, so "A" or "  A " is rejected.
			if (nome.Length < 2)
			{
				MessageBox.Show("Obrigatório o preenchimento do Campo Nome do Condutor!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				txtNome.Focus();
				return;
			}
			if (!Genericos.ValidaCPF(cpf))
			{
				MessageBox.Show("CPF '" + cpf + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtCPF.Focus();
				return;
			}

			EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento();
			evento.tpEvento = Genericos.INCLUSAO_CONDUTOR;
			evento.idMDFe = idMDFe;
			evento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
			evento.chMDFe = txtChaveAcesso.Text;
			evento.nProt = txtProtocolo.Text;
			evento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
			// This runs before the try block. Non-numeric sequence text makes Convert.ToInt32
			// throw before the cursor or button change.
			evento.EvenSeq = Convert.ToInt32(txtNumSequencia.Text.Trim());
			evento.xNome = nome;
			evento.CPF = cpf;

			string msgSefaz = "";
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btEnviar.Enabled = false;
				// On failure msgSefaz carries the reason into the message. The return still passes
				// through finally, which re-enables the button.
				if (!new EnviaEvento().enviaSefaz(evento, ref msgSefaz, null, null, null))
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Erro no envio do Evento de Inclusão de Condutor!\n\n" + msgSefaz, "Inclusão de Condutor", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}

				Genericos.GravaLog("api.GravaCondutor()");
				TcRetorno.Retorno retCondutor = TcRetorno.Deserializa(Genericos.apiMDFe.GravaCondutor(Genericos.dadosEmitente.Cnpj, idMDFe, cpf, nome));
				this.Cursor = Cursors.Default;
				// A GravaCondutor error only raises a warning. The success message and Close
				// follow anyway.
				if (retCondutor.MgsErro != null && retCondutor.MgsErro != "")
					MessageBox.Show("Erro ao gravar o Condutor no MDF-e '" + retCondutor.MgsErro + "'!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				MessageBox.Show("Condutor incluído com Sucesso!", "Inclusão de Condutor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				Close();
			}
			finally
			{
				// Close can dispose the form, and touching its controls afterwards would throw.
				if (!IsDisposed)
				{
					btEnviar.Enabled = true;
					this.Cursor = Cursors.Default;
				}
			}
		}
		#endregion

		void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 8 is backspace. Letting it through keeps deletion working while other
			// non-digit keys are dropped.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
			{
				e.Handled = true;
			}
		}

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
