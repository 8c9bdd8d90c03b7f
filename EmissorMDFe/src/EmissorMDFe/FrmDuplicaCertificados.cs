/*
 * Shows the current emitter's CNPJ as the read-only origin and lists every other emitter in a grid
 * for multi-selection. On DUPLICA the origin's parameters are read once through the API. The same
 * object is then pointed at each selected CNPJ in turn and saved. Errors on one row are gathered
 * into a single message instead of stopping the loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by FrmParametrosGerais (DUPLICA): copies the stored Parâmetros Gerais of the selected
	/// emitter, certificate included, to the other emitters of the ERP chosen in the grid. The
	/// certificate file is copied under each destination's CNPJ, as FrmParametrosGerais names it;
	/// the logo is not copied.
	/// </summary>
	public partial class FrmDuplicaCertificados : Form
	{
		private ControleDLL controledll = new ControleDLL();

		public FrmDuplicaCertificados()
		{
			InitializeComponent();

			txtCNPJOrigem.Text = Genericos.dadosEmitente.Cnpj.Trim();
			// Both sides are trimmed, so the origin never shows up as its own destination.
			foreach (TcEmitentes emitente in controledll.ObtemListaEmitente("", "")) {
				if (emitente.Cnpj.Trim() != txtCNPJOrigem.Text)
					dgvEmitentes.Rows.Add(emitente.Cnpj.Trim(), emitente.RazaoSocial, emitente.Uf);
			}
		}

		private void FrmDuplicaCertificadosShown(object sender, EventArgs e)
		{
			// no emitter is chosen until the user picks one
			dgvEmitentes.ClearSelection();
		}

		private void BtDuplicaClick(object sender, EventArgs e)
		{
			if (dgvEmitentes.SelectedRows.Count == 0) {
				MessageBox.Show("Selecione os emitentes que receberão os parâmetros!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				return;
			}

			TmdfeParam.ParamGerais par = null;
			try {
				Genericos.GravaLog("api.MdfeParamSeleciona()");
				par = TmdfeParam.Deserializa(Genericos.apiMDFe.MdfeParamSeleciona(txtCNPJOrigem.Text));
			} catch (Exception ex) {
				Genericos.GravaLog("[FrmDuplicaCertificados] ERRO MdfeParamSeleciona(): " + ex.Message);
			}
			// A result without a cnpj counts as no stored parameters.
			if (par == null || par.cnpj == null) {
				MessageBox.Show("Parâmetros Gerais do emitente " + txtCNPJOrigem.Text + " não encontrados!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			// The original value is kept apart because par is reused for every row and the rename
			// below overwrites seriecertificado. Without restoring it at the top of the loop, the
			// second row would copy the first destination's file.
			string certificado = par.seriecertificado.Trim();
			string erros = "";
			foreach (DataGridViewRow linha in dgvEmitentes.SelectedRows) {
				string cnpj = linha.Cells["CNPJ"].Value.ToString();
				try {
					par.cnpj = cnpj;
					par.seriecertificado = certificado;
					// Example: origin "111.pfx" chosen for CNPJ "222" copies the file to PASTA_CER
					// + "222.pfx", overwriting any existing file, and saves that name. A value
					// without ".pfx" is saved unchanged and no file is copied.
					if (certificado.ToLower().Contains(".pfx")) {
						File.Copy(Genericos.PASTA_CER + certificado, Genericos.PASTA_CER + cnpj + ".pfx", true);
						par.seriecertificado = cnpj + ".pfx";
					}
					Genericos.GravaLog("api.MdfeParamGrava() cnpj: " + cnpj);
					string res = Genericos.apiMDFe.MdfeParamGrava(cnpj, TmdfeParam.Serializa(par));
					// Any non-empty reply from MdfeParamGrava counts as a failure for that CNPJ.
					if (res != "")
						erros += cnpj + ": " + res + "\n";
				} catch (Exception ex) {
					Genericos.GravaLog("[FrmDuplicaCertificados] ERRO: " + ex.ToString());
					erros += cnpj + ": " + ex.Message + "\n";
				}
			}
			this.Cursor = Cursors.Default;

			// The form closes only when every row succeeded. Otherwise it stays open with its
			// selection, so the user can retry.
			if (erros == "") {
				MessageBox.Show("Parâmetros duplicados com sucesso!", "Duplicação dos Parâmetros Gerais", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				Dispose();
			} else {
				MessageBox.Show("Erro ao duplicar os Parâmetros Gerais!\n\n" + erros, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
		}

		private void BtSairClick(object sender, EventArgs e)
		{
			Dispose();
		}
	}
}
