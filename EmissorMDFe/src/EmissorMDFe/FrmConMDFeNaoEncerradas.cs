using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmPrincipal (Manifesto > consultar): asks the SEFAZ for the emitter's MDF-es not
	/// yet closed (ConMDFeNaoEncerradas) and lists their keys and protocols. The query runs when
	/// the form opens and again on CONSULTAR.
	/// </summary>
	public partial class FrmConMDFeNaoEncerradas : Form
	{
		public FrmConMDFeNaoEncerradas()
		{
			InitializeComponent();
		}

		void FrmConMDFeNaoEncerradasLoad(object sender, EventArgs e)
		{
			BtConsultarClick(sender, e);
		}

		#region Consultar
		void BtConsultarClick(object sender, EventArgs e)
		{
			List<ConMDFeNaoEncerradas.MDFeNaoEncerradas> lista = new List<ConMDFeNaoEncerradas.MDFeNaoEncerradas>();
			string erro = "";
			bool consultou = false;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				btConsultar.Enabled = false;
				dgvMDFe.Rows.Clear();
				consultou = new ConMDFeNaoEncerradas().ConsultarMDFeNaoEncerradas(ref lista, ref erro);
			}
			catch (Exception ex)
			{
				Genericos.GravaLog("[FrmConMDFeNaoEncerradas] ERRO: " + ex.ToString());
				erro = ex.Message;
			}
			finally
			{
				btConsultar.Enabled = true;
				this.Cursor = Cursors.Default;
			}

			foreach (ConMDFeNaoEncerradas.MDFeNaoEncerradas mdfe in lista)
				dgvMDFe.Rows.Add(mdfe.chMDFe, mdfe.nProt);
			if (!consultou)
				MessageBox.Show(erro + "!", "Consulta MDF-e Não Encerrados", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		#endregion

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
