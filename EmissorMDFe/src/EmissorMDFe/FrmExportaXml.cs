using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Opened by frmGerenciaMDFe and frmEmiteMDFe (EXPORTAR): writes the MDF-e's XML kept by MDFe_api
	/// (mdfeXml: the signed MDF-e and the SEFAZ reply) to the folder the user picks, as mdfeProc when
	/// the reply holds the protocol, and the last event kept for it (mdfeXmlEvento) as procEventoMDFe.
	/// </summary>
	public partial class FrmExportaXml : Form
	{
		private int idMDFe = 0;
		private string chaveMDFe = "";
		private const string NS_MDFE = "http://www.portalfiscal.inf.br/mdfe";

		public FrmExportaXml(int pidMDFe, string pchave, string pnumero, string pserie)
		{
			InitializeComponent();
			idMDFe = pidMDFe;
			chaveMDFe = pchave.Trim();
			txtNumero.Text = pnumero;
			txtSerie.Text = pserie;
			txtChave.Text = chaveMDFe;
		}

		#region Pasta
		void BtPastaClick(object sender, EventArgs e)
		{
			FolderBrowserDialog dlgPasta = new FolderBrowserDialog();
			dlgPasta.Description = "Pasta de destino do XML";
			if (txtPasta.Text.Trim() != "" && Directory.Exists(txtPasta.Text.Trim()))
				dlgPasta.SelectedPath = txtPasta.Text.Trim();
			if (dlgPasta.ShowDialog(this) == DialogResult.OK)
				txtPasta.Text = dlgPasta.SelectedPath;
		}
		#endregion

		#region Exportar
		void BtExportarClick(object sender, EventArgs e)
		{
			string pasta = txtPasta.Text.Trim();
			if (pasta == "")
			{
				MessageBox.Show("Informe a pasta de destino do XML!", "Exportação de XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtPasta.Focus();
				return;
			}
			if (!Directory.Exists(pasta))
			{
				MessageBox.Show("Pasta de destino não encontrada!\n\n" + pasta, "Exportação de XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtPasta.Focus();
				return;
			}

			try
			{
				this.Cursor = Cursors.WaitCursor;
				string xmlMdfe = "";
				string xmlProt = "";
				Genericos.GravaLog("[FrmExportaXml] api.RetornaXmlMdfeProc() idMDFe " + idMDFe);
				TcRetorno.Retorno retorno = TcRetorno.Deserializa(Genericos.apiMDFe.RetornaXmlMdfeProc(Genericos.dadosEmitente.Cnpj, idMDFe, ref xmlMdfe, ref xmlProt));
				if ((retorno.MgsErro != null && retorno.MgsErro != "") || xmlMdfe == null || xmlMdfe.Trim() == "")
				{
					MessageBox.Show("XML do MDF-e não encontrado!\n\n" + retorno.MgsErro, "Exportação de XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				string arquivos = "";
				string arquivo = Path.Combine(pasta, chaveMDFe + "-mdfe.xml");
				montaProc("mdfeProc", xmlMdfe, "MDFe", xmlProt, "protMDFe", null).Save(arquivo);
				arquivos += arquivo + "\n";

				Genericos.GravaLog("[FrmExportaXml] api.OpRetornaXmlMdfe() idMDFe " + idMDFe);
				TcXmlMdfe evento = TcXmlMdfe.Deserializa(Genericos.apiMDFe.OpRetornaXmlMdfe(Genericos.dadosEmitente.Cnpj, idMDFe));
				if (evento.msgerro == null && evento.xmlMdfe != null && evento.xmlMdfe.Trim() != "")
				{
					arquivo = Path.Combine(pasta, chaveMDFe + "-" + evento.tpevento + "-procEventoMDFe.xml");
					montaProc("procEventoMDFe", evento.xmlMdfe, "eventoMDFe", evento.xmlret, "infEvento", "retEventoMDFe").Save(arquivo);
					arquivos += arquivo + "\n";
				}

				Genericos.GravaLog("[FrmExportaXml] XML exportado: " + arquivos);
				MessageBox.Show("XML exportado com sucesso!\n\n" + arquivos, "Exportação de XML", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
			catch (Exception ex)
			{
				Genericos.GravaLog("[FrmExportaXml] ERRO: " + ex.ToString());
				MessageBox.Show("Erro na exportação do XML!\n\n" + ex.Message, "Exportação de XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Joins the signed document (psTagDoc, taken out of the stored request) and the psTagRet
		/// element of its stored answer under psTagProc; psTagEnvolve, when given, is the answer's
		/// root put back around it. Without psTagRet in the answer the stored request is returned
		/// as it is.
		/// </summary>
		private XmlDocument montaProc(string psTagProc, string psXml, string psTagDoc, string psXmlRet, string psTagRet, string psTagEnvolve)
		{
			XmlDocument docEnvio = new XmlDocument();
			docEnvio.PreserveWhitespace = true;
			docEnvio.LoadXml(psXml);
			XmlNode noDoc = docEnvio.DocumentElement.LocalName == psTagDoc ? docEnvio.DocumentElement : docEnvio.GetElementsByTagName(psTagDoc, NS_MDFE)[0];

			// the SEFAZ's answers are kept without their root (InnerXml), so they are read as a fragment
			XmlNode noRet = null;
			if (noDoc != null && psXmlRet != null && psXmlRet.Trim() != "")
			{
				XmlDocument docRet = new XmlDocument();
				docRet.PreserveWhitespace = true;
				docRet.LoadXml("<retorno>" + psXmlRet + "</retorno>");
				noRet = docRet.GetElementsByTagName(psTagRet, NS_MDFE)[0];
			}
			if (noRet == null)
				return docEnvio;

			XmlDocument docProc = new XmlDocument();
			docProc.PreserveWhitespace = true;
			docProc.AppendChild(docProc.CreateXmlDeclaration("1.0", "UTF-8", null));
			XmlElement proc = docProc.CreateElement(psTagProc, NS_MDFE);
			proc.SetAttribute("versao", "3.00");
			proc.AppendChild(docProc.ImportNode(noDoc, true));
			if (psTagEnvolve == null)
			{
				proc.AppendChild(docProc.ImportNode(noRet, true));
			}
			else
			{
				XmlElement envolve = docProc.CreateElement(psTagEnvolve, NS_MDFE);
				envolve.SetAttribute("versao", "3.00");
				envolve.AppendChild(docProc.ImportNode(noRet, true));
				proc.AppendChild(envolve);
			}
			docProc.AppendChild(proc);
			return docProc;
		}
		#endregion

		void BtFecharClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
