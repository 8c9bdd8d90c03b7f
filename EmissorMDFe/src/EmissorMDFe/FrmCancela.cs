using System;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (CANCELAR MDF-E): sends the cancelamento event (110111) of an
	/// authorized MDF-e through EnviaEvento with the justification typed here; EnviaEvento stores
	/// it (GravaJustCancelamento) and marks the MDF-e cancelled once the SEFAZ registers it. The
	/// manage screen reads frmGerenciaMDFe.cancelouMDFe to refresh its grid.
	/// </summary>
	public partial class FrmCancela : Form
	{
		private int idMDFe = 0;

		public FrmCancela(int pidMDFe, string pchave, string pnumero, string pserie)
		{
			InitializeComponent();
			idMDFe = pidMDFe;
			txtChaveAcesso.Text = pchave.Trim();
			txtNumero.Text = pnumero;
			txtSerie.Text = pserie;

			// the protocol of the authorization and the event's next sequence, as FrmEventoPag takes them
			TcHistEvenRetorno prot = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Genericos.dadosEmitente.Cnpj, idMDFe, "nProt"));
			if (prot != null)
				txtProtocolo.Text = prot.pParam;
			txtNumSequencia.Text = EnviaEvento.ProximaSequencia(idMDFe, Genericos.CANCELAMENTO);
		}

		#region Cancelar
		void BtCancelarClick(object sender, EventArgs e)
		{
			// the layout takes a justification of 15 to 255 characters
			string justificativa = txtJustificativa.Text.Trim();
			if (justificativa.Length < 15)
			{
				MessageBox.Show("Obrigatório o preenchimento do Campo Justificativa com no mínimo 15 caracteres!", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				txtJustificativa.Focus();
				return;
			}

			EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento();
			evento.tpEvento = Genericos.CANCELAMENTO;
			evento.idMDFe = idMDFe;
			evento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
			evento.chMDFe = txtChaveAcesso.Text;
			evento.nProt = txtProtocolo.Text;
			evento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
			evento.EvenSeq = Convert.ToInt32(txtNumSequencia.Text.Trim());
			evento.xJust = justificativa;

			string msgSefaz = "";
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btCancelar.Enabled = false;
				if (!new EnviaEvento().enviaSefaz(evento, ref msgSefaz, null, null, null))
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("Erro no Cancelamento do MDF-e!\n\n" + msgSefaz, "Cancelamento de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
				frmGerenciaMDFe.cancelouMDFe = true;
				this.Cursor = Cursors.Default;
				MessageBox.Show("MDF-e cancelado com Sucesso!", "Cancelamento de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				Close();
			}
			finally
			{
				if (!IsDisposed)
				{
					btCancelar.Enabled = true;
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
