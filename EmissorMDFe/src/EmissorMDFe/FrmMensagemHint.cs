using System;
using System.Windows.Forms;

namespace EmissorMDFe
{
	/// <summary>
	/// The short notice frmPrincipal shows (an MDI child) each time the emitter screen closes:
	/// which emitter is now in use, or that none was chosen, and where to go next.
	/// </summary>
	public partial class FrmMensagemHint : Form
	{
		public FrmMensagemHint(string pcnpj)
		{
			InitializeComponent();
			if (pcnpj == null || pcnpj.Trim().Equals(""))
				lbMensagem.Text = "Nenhum Emitente selecionado!\n\nSelecione o Emitente no menu Emitente > Dados Emitente.";
			else
				lbMensagem.Text = "Emitente CNPJ " + pcnpj.Trim() + " selecionado.\n\nEmita, gerencie e consulte MDF-e no menu Manifesto Eletrônico.";
		}

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
