using System;
using System.Collections.Generic;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (NF-E) with the NF-es MDFe_api keeps for the MDF-e
	/// (OpRetornaNFes): lists them under the MDF-e's key, series and number.
	/// </summary>
	public partial class FrmNFeMDFe : Form
	{
		public FrmNFeMDFe(List<TcNfe> plistaNFe, string pchave, string pserie, string pnumero)
		{
			InitializeComponent();
			txtChaveAcesso.Text = pchave;
			txtSerie.Text = pserie;
			txtNumero.Text = pnumero;

			foreach (TcNfe nfe in plistaNFe)
			{
				dgvNFe.Rows.Add(nfe.ChaveAcesso, Genericos.ConvertData(nfe.Emissao), nfe.Destinatario, nfe.valor, nfe.indreentrega == "1" ? "Sim" : "Não");
			}
		}

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
