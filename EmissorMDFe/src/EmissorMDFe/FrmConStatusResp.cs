using System;
using System.Windows.Forms;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe (CONSULTAR STATUS SERVIÇO) with the answer ConsultarSatus.ConsultarStatus
	/// got from the SEFAZ: cStat, xMotivo and dhRecbto.
	/// </summary>
	public partial class FrmConStatusResp : Form
	{
		public FrmConStatusResp(int pcStatus, string pxMotivo, string pdhRecbto)
		{
			InitializeComponent();
			txtStatus.Text = pcStatus.ToString();
			txtMotivo.Text = pxMotivo;
			txtDataHora.Text = pdhRecbto;
		}

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
