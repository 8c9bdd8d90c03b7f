/*
 * Edits one NF-e or CT-e entry of an MDF-e: the access key, emission date and time, recipient
 * CPF/CNPJ, value, redelivery flag and the transport units attached to it. The constructors fill
 * the controls, and PreencheUnidTransp loads a grid of units with counts of their cargo units and
 * seals. Include and edit open a child FrmUnidTransporte without blocking, and its Disposed
 * handler merges the result back into the grid and the shared lists. Confirm validates the fields
 * and leaves one DadosNFe in listaNFe before disposing the form. Only one child form can be open
 * at a time, because frm_FrmUnidTransporte stays non-null until the child is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using api.Entidades;

namespace EmissorMDFe
{
	public partial class FrmNFeManutencao : Form
	{
		/// <summary>
		/// Result of the form: empty until BtConfirmaClick succeeds, then replaced by a one-element
		/// list.
		/// </summary>
		public List<DadosNFe> listaNFe = new List<DadosNFe>();
		/// <summary>
		/// These four lists are the same objects the caller passed to the editing constructor, so
		/// every add and remove made here also changes the caller's lists.
		/// </summary>
		public List<TcUnidTransp> listaUnidTransp = new List<TcUnidTransp>();
		public List<TcLacresTransp> listaLacreUnidTranspMan = new List<TcLacresTransp>();
		public List<TcUnidadeCarga.UnidCarga> listaUnidCarga = new List<TcUnidadeCarga.UnidCarga>();
		public List<TcUnidadeCarga.LacresCarga> listaLacreUnidCarga = new List<TcUnidadeCarga.LacresCarga>();

		/// <summary>
		/// Together with giSeqNfe, this is the key used to filter every list to the units of this
		/// document.
		/// </summary>
		private int gidMDFe;
		private int giSeqNfe = 0;
		/// <summary>
		/// True for NF-e mode; false switches to CT-e mode, which disables date, hour and
		/// recipient.
		/// </summary>
		private bool gbNFe = true;
		
		/// <summary>
		/// Non-null while a child transport-unit form is open; it blocks a second one from opening.
		/// </summary>
		public FrmUnidTransporte frm_FrmUnidTransporte = null;
		
		/// <summary>
		/// Editing constructor: loads an existing entry and its transport units.
		/// </summary>
		public FrmNFeManutencao(bool bNFe, string chaveAcesso, string data, string cpfcnpj, string valor, int indReentrega, int idMDFe, int seqnfe, bool editar,
		                        List<TcUnidTransp> listaUnidTransp, List<TcLacresTransp> listaLacreUnidTransp,
		                        List<TcUnidadeCarga.UnidCarga> listaUnidCarga, List<TcUnidadeCarga.LacresCarga> listaLacreUnidCarga)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			gbNFe = bNFe;
			
			txtChaveAcesso.Text = chaveAcesso;
			if (gbNFe) {
				// The first 10 characters are taken as the date for the 00/00/0000 mask.
				if (data != "" && data != null) {
					dtDataEmissao.Text = data.Substring(0, 10);
				}
				// A 19-character value gets the 8 time characters from index 11 plus ":00", so it
				// fills the four-group hour mask; a longer value already carries the fourth group
				// and takes 11 characters from index 11.
				if (data != null && data.Length > 10) {
					if (data.Length > 19)
						mkbHora.Text = data.Substring(11, 11);
					else
						mkbHora.Text = data.Substring(11, 8) + ":00";
				}
				txtDestinatario.Text = cpfcnpj;
			} else {
				dtDataEmissao.Enabled = false;
				mkbHora.Enabled = false;
				txtDestinatario.Enabled = false;
				
				lblNFe.Text = "CT-E (Conhecimento de Transporte Eletrônico)";
			}
			txtValor.Text = valor;
			ckbIndReentrega.Checked = (indReentrega == 1);
			
			gidMDFe = idMDFe;
			giSeqNfe = seqnfe;
			
			// Must run after gidMDFe and giSeqNfe are set, since it filters the lists with them.
			PreencheUnidTransp(listaUnidTransp, listaLacreUnidTransp, listaUnidCarga, listaLacreUnidCarga);
			
			// When editing, the access key is locked.
			if (editar) {
				dtDataEmissao.Focus();
				txtChaveAcesso.ReadOnly = true;
			}
		}
		
		/// <summary>
		/// Constructor for a new entry: sets only the keys and the mode, with empty lists and an
		/// empty grid.
		/// </summary>
		public FrmNFeManutencao(int idMDFe, int seqnfe, bool bNFe)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			gidMDFe = idMDFe;
			giSeqNfe = seqnfe;
			gbNFe = bNFe;
			
			if (!gbNFe) {
				dtDataEmissao.Enabled = false;
				mkbHora.Enabled = false;
				txtDestinatario.Enabled = false;
				
				lblNFe.Text = "CT-E (Conhecimento de Transporte Eletrônico)";
			}
		}
		
		void BtSairClick(object sender, EventArgs e)
		{
			// Closing here leaves listaNFe empty.
			Dispose();
		}
		void BtConfirmaClick(object sender, EventArgs e)
		{
			// The checks run in order and stop at the first failure: key present, key valid, hour
			// not filled without a date, then the recipient and value checks below.
			if (txtChaveAcesso.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbChaveAcesso.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			} else if (!TcChaveAcesso.ValidaChaveAcesso(txtChaveAcesso.Text.Trim())) {
				MessageBox.Show("Chave de Acesso '" + txtChaveAcesso.Text.Trim() + "' inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtChaveAcesso.Focus();
			} else if (!mkbHora.Text.Replace(":","").Trim().Equals("") && dtDataEmissao.Text.Replace("/","").Trim().Equals("")) {
				MessageBox.Show("Hora de Emissão preenchida sem o preenchimento do campo Data Emissão", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				dtDataEmissao.Focus();
			}
			else {

				// The recipient is optional; more than 11 digits is checked as a CNPJ, and 11 or
				// fewer as a CPF.
				if (!txtDestinatario.Text.Trim().Equals("")) {
					if (txtDestinatario.Text.Trim().Length > 11) {
						if (!Genericos.ValidaCNPJ(txtDestinatario.Text.Trim())) {
							MessageBox.Show("CNPJ '" + txtDestinatario.Text.Trim() + "', inválido!", "Erro no Preenchimento do CNPJ", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return;
						}
					} else {
						if (!Genericos.ValidaCPF(txtDestinatario.Text.Trim())) {
							MessageBox.Show("CPF '" + txtDestinatario.Text.Trim() + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return;
						}
					}
				}
									
				if (txtValor.Text.Trim().Equals("")) {
					MessageBox.Show("É obrigatório o preenchimento do campo '" + lbValor.Text.Trim() + "'!", "NF-e", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				} else {
					List<DadosNFe> liNFe = new List<DadosNFe>();
					DadosNFe det = new DadosNFe();
					det.ChaveAcesso = txtChaveAcesso.Text.Trim();
					string hora = "";
					// An hour mask holding only separators counts as empty.
					if (!mkbHora.Text.Replace(":","").Trim().Equals("")) 
						hora = mkbHora.Text.Trim();
					else
						hora = "";
					// The emission value is the date, a space, then the hour, for example a date
					// followed by " 14:30:00:00"; without a date it is an empty string and the
					// hour is dropped.
					if (!dtDataEmissao.Text.Replace("/","").Trim().Equals(""))
						det.Emissao = dtDataEmissao.Text.Trim() + " " + hora;
					else
						det.Emissao = "";
					det.CPFCNPJDestinatario = txtDestinatario.Text.Trim();
					if (!txtValor.Text.Trim().Equals(""))
						det.Valor = Convert.ToDecimal(txtValor.Text.Trim());
					// When unchecked, indReentrega keeps whatever value DadosNFe starts with.
					if (ckbIndReentrega.Checked)
						det.indReentrega = 1;
					det.seqnfe = giSeqNfe;
					
					liNFe.Add(det);
					listaNFe = liNFe;
					
					Dispose();
				}
			}
		}
		/// <summary>
		/// Lets through Ctrl+C (3), Ctrl+V (22), backspace (8) and digits; any other key is
		/// swallowed by setting Handled.
		/// </summary>
		void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
		{
			// 3 = CTRL + C
			if (e.KeyChar == 3)	return;
			// 22 = CTRL + V
			if (e.KeyChar == 22)	return;
			
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) {
				e.Handled = true;
			}
		}
		/// <summary>
		/// Same filter as SoNumeroKeyPress, but a comma is also allowed for decimal values and
		/// there is no Ctrl+C/Ctrl+V exception.
		/// </summary>
		void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
		{
			// Not digit or not number a comma in key press --> set handled to true to ignore the key
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',') {
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Adds a grid row for each transport unit whose idMDFe and seq_nfe match this form. The
		/// row shows the unit's number of cargo units and of seals, both matched on the unit's
		/// seq_unidtranspnfe.
		/// </summary>
		void PreencheUnidTransp(List<TcUnidTransp> plistaUnidTransp, List<TcLacresTransp> plistaLacreUnidTransp, List<TcUnidadeCarga.UnidCarga> plistaUnidCarga, List<TcUnidadeCarga.LacresCarga> plistaLacreUnidCarga) {
			if (plistaUnidTransp != null)
			{
				for (int i = 0; i < plistaUnidTransp.Count; ++i)
				{
					// The unit's keys are strings here, so they are converted before they are
					// compared with the int fields.
					if (Convert.ToInt32(plistaUnidTransp[i].idMDFe) == gidMDFe && Convert.ToInt32(plistaUnidTransp[i].seq_nfe) == giSeqNfe) {
						int qtd = 0;
						int qtdLacre = 0;
						
						if (plistaUnidCarga != null) {
							List<TcUnidadeCarga.UnidCarga> uni = plistaUnidCarga.FindAll(r => (r.idMDFe == gidMDFe &&
							                                                                   r.seq_nfe == giSeqNfe &&
							                                                                   r.seq_unidtransp == Convert.ToInt32(plistaUnidTransp[i].seq_unidtranspnfe)));
							qtd = uni.Count;
						}
						
						if (plistaLacreUnidTransp != null) {
							List<TcLacresTransp> uni = plistaLacreUnidTransp.FindAll(r => (r.idMDFe == gidMDFe &&
							                                                               r.seq_nfe == giSeqNfe &&
							                                                               r.seq_unidtransp == Convert.ToInt32(plistaUnidTransp[i].seq_unidtranspnfe)));
							qtdLacre = uni.Count;
						}

						// The values follow the column order of the grid, ending with the hidden
						// seq_unidTransp and seq_nfe columns that the other handlers read back.
						dgvUnidTransp.Rows.Add(
							new object[]{
								plistaUnidTransp[i].tpUnidTransp_des,
								plistaUnidTransp[i].idunidtransp,
								plistaUnidTransp[i].qtdrat,
								qtd,
								qtdLacre,
								plistaUnidTransp[i].seq_unidtranspnfe,
								giSeqNfe
							}
						);
					}
				}
			}
			
			// The references are kept even when null, so a null argument leaves the matching field
			// null.
			listaUnidTransp = plistaUnidTransp;

			listaLacreUnidTranspMan = plistaLacreUnidTransp;
			
			listaUnidCarga = plistaUnidCarga;
			
			listaLacreUnidCarga = plistaLacreUnidCarga;
		}

		/// <summary>
		/// Picks the next unit sequence as the last row's seq_unidTransp plus one, for example last
		/// row 3 gives 4, or 1 for an empty grid, then opens the child form.
		/// </summary>
		void BtIncluirUnidTranspClick(object sender, EventArgs e)
		{
			if (frm_FrmUnidTransporte == null) {
				int seqUnidTransp = 0;
				if (dgvUnidTransp.RowCount > 0) {
					// Moving the current cell to the last row is what lets CurrentRow read that
					// row's sequence.
					dgvUnidTransp.CurrentCell = dgvUnidTransp.Rows[dgvUnidTransp.Rows.Count - 1].Cells[0];
					seqUnidTransp = Convert.ToInt32(dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"].Value.ToString().Trim()) + 1;
				} else {
					seqUnidTransp = 1;
				}

				frm_FrmUnidTransporte = new FrmUnidTransporte(gidMDFe, giSeqNfe, seqUnidTransp,
				                                              listaLacreUnidTranspMan, listaUnidCarga, listaLacreUnidCarga);
				// The Disposed event is how results come back, since Show does not block.
				frm_FrmUnidTransporte.Disposed += frm_FrmUnidTransporte_Disposed;
				frm_FrmUnidTransporte.Show();
			}
		}
		/// <summary>
		/// Deletes the selected unit from the grid and removes its entry and every seal, cargo unit
		/// and cargo seal that carries its sequence from the shared lists.
		/// </summary>
		void BtExcluirUnidTranspClick(object sender, EventArgs e)
		{
			if (dgvUnidTransp.RowCount > 0) {
                if (!dgvUnidTransp.CurrentRow.IsNewRow) {
                	int iSeq = 0;
                	if (dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"] != null)
                		iSeq = Convert.ToInt32(dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"].Value);
                	
                	// SingleOrDefault throws if two units share the same key, so sequences must
                	// stay unique within one document.
                	TcUnidTransp det = listaUnidTransp.SingleOrDefault(r => Convert.ToInt32(r.idMDFe) == gidMDFe && Convert.ToInt32(r.seq_nfe) == giSeqNfe && Convert.ToInt32(r.seq_unidtranspnfe) == iSeq);
                	if (det != null)
                		listaUnidTransp.Remove(det);

                	listaLacreUnidTranspMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == iSeq);

                	listaUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == iSeq);

                	listaLacreUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == iSeq);

                	dgvUnidTransp.Rows.Remove(dgvUnidTransp.CurrentRow);
                }
			}
		}

		/// <summary>
		/// Opens the child form prefilled from the current row; with an empty grid it passes empty
		/// strings and zeros.
		/// </summary>
		void BtEditarUnidTranspClick(object sender, EventArgs e)
		{
			if (frm_FrmUnidTransporte == null) {
				string itp = "";
				string itpd = "";
				decimal dft = 0;
				int i = 0;
				if (dgvUnidTransp.RowCount > 0) {
					itp = dgvUnidTransp.CurrentRow.Cells["tipoTransp"].Value.ToString().Trim();
					itpd = dgvUnidTransp.CurrentRow.Cells["Identificacao"].Value.ToString().Trim();
					// The rated quantity is read from the N3-formatted text of the cell and parsed
					// back to decimal.
					dft = Convert.ToDecimal(dgvUnidTransp.CurrentRow.Cells["QtdRateada"].FormattedValue.ToString().Trim());
					i = Convert.ToInt32(dgvUnidTransp.CurrentRow.Cells["seq_unidTransp"].Value.ToString().Trim());
				}
				frm_FrmUnidTransporte = new FrmUnidTransporte(gidMDFe, itp, itpd, dft, giSeqNfe, i,
				                                              listaLacreUnidTranspMan, listaUnidCarga, listaLacreUnidCarga);
				frm_FrmUnidTransporte.Disposed += frm_FrmUnidTransporte_Disposed;
				frm_FrmUnidTransporte.Show();
			}
		}
		
		/// <summary>
		/// Runs for every way the child closes; bFechouTransp set means it was closed without
		/// confirming, so nothing is merged.
		/// </summary>
		public void frm_FrmUnidTransporte_Disposed(object sender, EventArgs e)
		{
			if (!frm_FrmUnidTransporte.bFechouTransp) {
				if (frm_FrmUnidTransporte.listaUnidTransp != null && frm_FrmUnidTransporte.listaUnidTransp.Count > 0) {
					bool teveAlteracao = false;
					// listaUnidCarga holds the load units of every document; the grid counts this unit's
					int qtd = frm_FrmUnidTransporte.listaUnidCarga.Count(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp);
					// This counts every seal the child returned, without filtering by key.
					int qtdLacre = frm_FrmUnidTransporte.listaLacreUnidTransp.Count;
					
					// An existing row with the same seq_nfe and unit sequence is updated in place,
					// together with its list entry; when no row matches, a new row and a new
					// TcUnidTransp are appended.
					for (int i = 0; i < dgvUnidTransp.Rows.Count; i++) {
						if (Convert.ToInt32(dgvUnidTransp.Rows[i].Cells["seq_nfe"].Value) == frm_FrmUnidTransporte.listaUnidTransp[0].seq_nfe && Convert.ToInt32(dgvUnidTransp.Rows[i].Cells["seq_unidTransp"].Value) == frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp) {
							dgvUnidTransp.Rows[i].Cells["tipoTransp"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des;
							dgvUnidTransp.Rows[i].Cells["Identificacao"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp;
							dgvUnidTransp.Rows[i].Cells["QtdRateada"].Value = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat;
							dgvUnidTransp.Rows[i].Cells["qtdUnidCarga"].Value = qtd;
							dgvUnidTransp.Rows[i].Cells["QdtLacre"].Value = qtdLacre;
							for (int a = 0; a < listaUnidTransp.Count; a++) {
								if (Convert.ToInt32(listaUnidTransp[a].seq_nfe) == frm_FrmUnidTransporte.listaUnidTransp[0].seq_nfe && Convert.ToInt32(listaUnidTransp[a].seq_unidtranspnfe) == frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp) {
									listaUnidTransp[a].tpunidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp.ToString();
									listaUnidTransp[a].idunidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp.ToString();
									listaUnidTransp[a].qtdrat = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat.ToString();
									listaUnidTransp[a].seq_unidtranspnfe = frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp.ToString();
									listaUnidTransp[a].tpUnidTransp_des = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des;
								}
							}
							teveAlteracao = true;

						}
					}
					
					if (!teveAlteracao) {
						dgvUnidTransp.Rows.Add(
							new object[]{
								frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des,
								frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp,
								frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat,
								qtd,
								qtdLacre,
								frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp,
								giSeqNfe
							}
						);
						listaUnidTransp.Add(new TcUnidTransp() { idMDFe = gidMDFe.ToString(),
							seq_nfe = giSeqNfe.ToString(),
							seq_unidtranspnfe = frm_FrmUnidTransporte.listaUnidTransp[0].seq_unidtransp.ToString(),
							tpunidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp.ToString(),
							idunidtransp = frm_FrmUnidTransporte.listaUnidTransp[0].idUnidTransp,
							qtdrat = frm_FrmUnidTransporte.listaUnidTransp[0].qtdRat.ToString(),
							tpUnidTransp_des = frm_FrmUnidTransporte.listaUnidTransp[0].tpUnidTransp_des });
					}
				}

				if (frm_FrmUnidTransporte.listaLacreUnidTransp != null && frm_FrmUnidTransporte.listaLacreUnidTransp.Count > 0) {
					// Replaces this unit's seals: the old ones are removed, then only the returned
					// seals whose sequence equals the first returned seal's are copied back with
					// this form's keys.
					listaLacreUnidTranspMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == frm_FrmUnidTransporte.listaLacreUnidTransp[0].seq_unidtransp);
					int tot = frm_FrmUnidTransporte.listaLacreUnidTransp.Count;
					for (int i = 0; i < tot; i++) {
						if (frm_FrmUnidTransporte.listaLacreUnidTransp[i].seq_unidtransp == frm_FrmUnidTransporte.listaLacreUnidTransp[0].seq_unidtransp)
							listaLacreUnidTranspMan.Add(new TcLacresTransp() { idMDFe = gidMDFe, seq_nfe = giSeqNfe, seq_unidtransp = frm_FrmUnidTransporte.listaLacreUnidTransp[i].seq_unidtransp, seq_LacUnidCarga = frm_FrmUnidTransporte.listaLacreUnidTransp[i].seq_LacUnidCarga, nlacre = frm_FrmUnidTransporte.listaLacreUnidTransp[i].nlacre });
					}
				}
				
				// The cargo-unit lists are replaced wholesale with the child's lists, not merged.
				listaUnidCarga = frm_FrmUnidTransporte.listaUnidCarga;
				listaLacreUnidCarga = frm_FrmUnidTransporte.listaLacreUnidCargaMan;
			}
			
			// Cleared in every case, so Include and Edit can open a new child.
			frm_FrmUnidTransporte = null;			
		}

		void DgvUnidTranspCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double-clicking a row works the same as the Edit button.
			BtEditarUnidTranspClick(sender, e);
		}
	}
}
