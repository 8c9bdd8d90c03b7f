/*
 * Edits one transport unit of a document in a dialog and hands the result back through public
 * fields that the caller reads after the form closes. The constructors fill the type combos and
 * keep the caller's load-unit and load-seal lists. They copy into working lists only the rows
 * whose idMDFe, seq_nfe and seq_unidtransp match this unit, and every add and delete button then
 * works on those copies and redraws the grids. Transport seals exist only in their grid until
 * confirmation. Only the confirm handler writes back, swapping this unit's rows in the caller's
 * lists for the copies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Transport unit of an NF-e / CT-e (FrmNFeManutencao): type, identification, apportioned
	/// quantity and seals, with its load units and their seals. On CONFIRMA the unit comes back in
	/// listaUnidTransp (one item) and its seals in listaLacreUnidTransp; the load units and their
	/// seals of this unit replace the old ones in the lists handed in, which come back as
	/// listaUnidCarga and listaLacreUnidCargaMan. FECHAR sets bFechouTransp and changes nothing.
	/// </summary>
	public partial class FrmUnidTransporte : Form
	{
		#region Atributos
		/// <summary>
		/// The confirm path leaves this false, so after the dialog returns it tells a close apart
		/// from a confirmation.
		/// </summary>
		public bool bFechouTransp = false;
		/// <summary>
		/// Stays empty unless confirmation replaces it with a one-item list.
		/// </summary>
		public List<UnidTransp> listaUnidTransp = new List<UnidTransp>();
		/// <summary>
		/// Rebuilt from the seal grid on confirmation; it holds only this unit's seals, never the
		/// list passed to the constructor.
		/// </summary>
		public List<TcLacresTransp> listaLacreUnidTransp = new List<TcLacresTransp>();
		/// <summary>
		/// The caller's own list object when one was passed, edited in place on confirmation, so
		/// the caller's reference sees the changes too.
		/// </summary>
		public List<TcUnidadeCarga.UnidCarga> listaUnidCarga;
		public List<TcUnidadeCarga.LacresCarga> listaLacreUnidCargaMan;

		/// <summary>
		/// With giSeqNfe and giSeqUnidTransp, the key of this transport unit: every record created
		/// here carries these three values, and every lookup in the caller's lists filters on all
		/// three.
		/// </summary>
		private int gidMDFe;
		private int giSeqNfe;
		private int giSeqUnidTransp;

		// load units of this transport unit and their seals while the form is open
		private List<TcUnidadeCarga.UnidCarga> gUnidCarga;
		/// <summary>
		/// Null until the constructor fills it; MostraLacresCarga checks for that because grid
		/// selection events can fire inside InitializeComponent, before this is set.
		/// </summary>
		private List<TcUnidadeCarga.LacresCarga> gLacreCarga;
		#endregion

		#region UnidTransp
		/// <summary>
		/// The transport unit as this form hands it back.
		/// </summary>
		public class UnidTransp
		{
			private int _seq_nfe;
			private int _seq_unidtransp;
			private int _tpUnidTransp;
			private string _tpUnidTransp_des;
			private string _idUnidTransp;
			/// <summary>
			/// Zero when the quantity box was left empty, because BtConfirmaClick then passes its
			/// untouched 0.
			/// </summary>
			private decimal _qtdRat;

			public int seq_nfe { get { return _seq_nfe; } set { _seq_nfe = value; } }
			public int seq_unidtransp { get { return _seq_unidtransp; } set { _seq_unidtransp = value; } }
			public int tpUnidTransp { get { return _tpUnidTransp; } set { _tpUnidTransp = value; } }
			public string tpUnidTransp_des { get { return _tpUnidTransp_des; } set { _tpUnidTransp_des = value; } }
			public string idUnidTransp { get { return _idUnidTransp; } set { _idUnidTransp = value; } }
			public decimal qtdRat { get { return _qtdRat; } set { _qtdRat = value; } }
		}
		#endregion

		/// <summary>
		/// New transport unit pseqUnidTransp of document pseqNfe.
		/// </summary>
		public FrmUnidTransporte(int pidMDFe, int pseqNfe, int pseqUnidTransp, List<TcLacresTransp> plistaLacreUnidTransp,
		                         List<TcUnidadeCarga.UnidCarga> plistaUnidCarga, List<TcUnidadeCarga.LacresCarga> plistaLacreUnidCarga)
		{
			// Must run first, since it creates the combos and grids that the following lines bind
			// and fill.
			InitializeComponent();

			gidMDFe = pidMDFe;
			giSeqNfe = pseqNfe;
			giSeqUnidTransp = pseqUnidTransp;

			// Binding a DataSource selects its first item; resetting SelectedIndex to -1 leaves
			// the combo empty, so the SelectedIndex < 0 checks force the user to choose.
			cbTipoUnidTransp.DataSource = Genericos.UnidadeTransporteLista();
			cbTipoUnidTransp.DisplayMember = "descricao";
			cbTipoUnidTransp.ValueMember = "tpUnidTransp";
			cbTipoUnidTransp.SelectedIndex = -1;
			cbTipoUnidCarga.DataSource = Genericos.UnidadeCargaLista();
			cbTipoUnidCarga.DisplayMember = "tpUnidCarga_des";
			cbTipoUnidCarga.ValueMember = "tpUnidCarga";
			cbTipoUnidCarga.SelectedIndex = -1;

			// Null lists are replaced so that the FindAll calls below and the RemoveAll/AddRange
			// on confirmation never meet null.
			listaUnidCarga = plistaUnidCarga ?? new List<TcUnidadeCarga.UnidCarga>();
			listaLacreUnidCargaMan = plistaLacreUnidCarga ?? new List<TcUnidadeCarga.LacresCarga>();

			if (plistaLacreUnidTransp != null) {
				// Only this unit's seals are shown; seals of other units in the passed list are
				// ignored and are not returned.
				foreach (TcLacresTransp lacre in plistaLacreUnidTransp.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == giSeqUnidTransp))
					dgvLacreTransp.Rows.Add(lacre.nlacre);
			}
			// FindAll returns new lists holding the same objects, so adding or removing load units
			// and seals changes nothing in the caller's lists until confirmation.
			gUnidCarga = listaUnidCarga.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == giSeqUnidTransp);
			gLacreCarga = listaLacreUnidCargaMan.FindAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == giSeqUnidTransp);
			foreach (TcUnidadeCarga.UnidCarga unid in gUnidCarga)
				dgvUnidCarga.Rows.Add(unid.tpUnidCarga_des, unid.idUnidCarga, unid.qtdRat, unid.seq_unidcarga);
			MostraLacresCarga();
		}

		/// <summary>
		/// Transport unit pseqUnidTransp as the grid of FrmNFeManutencao shows it (ptipo is the
		/// type's description, or its code as read from the MDF-e).
		/// </summary>
		public FrmUnidTransporte(int pidMDFe, string ptipo, string pidentificacao, decimal pqtdRat, int pseqNfe, int pseqUnidTransp,
		                         List<TcLacresTransp> plistaLacreUnidTransp, List<TcUnidadeCarga.UnidCarga> plistaUnidCarga,
		                         List<TcUnidadeCarga.LacresCarga> plistaLacreUnidCarga)
			: this(pidMDFe, pseqNfe, pseqUnidTransp, plistaLacreUnidTransp, plistaUnidCarga, plistaLacreUnidCarga)
		{
			// A numeric ptipo is taken as the type code and matched through ValueMember; any other
			// text is matched against the displayed descriptions, and FindStringExact yields -1
			// when nothing matches, leaving the combo empty so confirmation asks for the type.
			int tipo;
			if (int.TryParse(ptipo, out tipo))
				cbTipoUnidTransp.SelectedValue = tipo;
			else
				cbTipoUnidTransp.SelectedIndex = cbTipoUnidTransp.FindStringExact(ptipo);
			txtIdUnidTransp.Text = pidentificacao;
			// Zero is shown as an empty box, and an empty box is confirmed as 0, so the value
			// comes back unchanged.
			if (pqtdRat != 0)
				txtQtdRat.Text = pqtdRat.ToString();
		}

		#region Lacres da Unidade de Transporte
		void BtIncluirLacreTranspClick(object sender, EventArgs e)
		{
			// Blank or whitespace-only seals are refused; accepted ones are stored trimmed, and a
			// seal already in the grid can be added again.
			if (txtLacreTransp.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo 'Lacre'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtLacreTransp.Focus();
				return;
			}
			dgvLacreTransp.Rows.Add(txtLacreTransp.Text.Trim());
			txtLacreTransp.Clear();
		}

		void BtExcluirLacreTranspClick(object sender, EventArgs e)
		{
			// Removing the row is enough, because BtConfirmaClick builds the transport seals from
			// this grid alone.
			if (dgvLacreTransp.CurrentRow != null)
				dgvLacreTransp.Rows.Remove(dgvLacreTransp.CurrentRow);
		}
		#endregion

		#region Unidades de Carga
		void BtIncluirUnidCargaClick(object sender, EventArgs e)
		{
			decimal qtdRat = 0;
			if (cbTipoUnidCarga.SelectedIndex < 0) {
				MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbTipoUnidCarga.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				cbTipoUnidCarga.Focus();
			} else if (txtIdUnidCarga.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbIdUnidCarga.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtIdUnidCarga.Focus();
			} else if (!txtQtdRatCarga.Text.Trim().Equals("") && !decimal.TryParse(txtQtdRatCarga.Text.Trim(), out qtdRat)) {
				MessageBox.Show("Campo '" + lbQtdRatCarga.Text + "' inválido!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtQtdRatCarga.Focus();
			} else {
				// the next sequence follows the highest one of this transport unit
				int seq = 1;
				// With existing sequences 1 and 3 the loop gives max(1, 2, 4) = 4, and with none
				// it stays 1, so sequences stay unique within this unit even after deletions.
				foreach (TcUnidadeCarga.UnidCarga u in gUnidCarga)
					seq = Math.Max(seq, u.seq_unidcarga + 1);
				TcUnidadeCarga.UnidCarga unid = new TcUnidadeCarga.UnidCarga() { idMDFe = gidMDFe, seq_nfe = giSeqNfe, seq_unidtransp = giSeqUnidTransp,
					seq_unidcarga = seq, tpUnidCarga = Convert.ToInt32(cbTipoUnidCarga.SelectedValue), tpUnidCarga_des = cbTipoUnidCarga.Text,
					idUnidCarga = txtIdUnidCarga.Text.Trim(), qtdRat = qtdRat };
				gUnidCarga.Add(unid);
				// The fourth value fills the seq_unidCarga column, which the delete and seal
				// handlers read back to identify this load unit.
				int linha = dgvUnidCarga.Rows.Add(unid.tpUnidCarga_des, unid.idUnidCarga, unid.qtdRat, unid.seq_unidcarga);
				// Making the new row current means the next seal added goes to it;
				// MostraLacresCarga below redraws the seal grid for it, empty for a new unit.
				dgvUnidCarga.CurrentCell = dgvUnidCarga.Rows[linha].Cells[0];
				txtIdUnidCarga.Clear();
				txtQtdRatCarga.Clear();
				MostraLacresCarga();
			}
		}

		void BtExcluirUnidCargaClick(object sender, EventArgs e)
		{
			if (dgvUnidCarga.CurrentRow != null) {
				// The sequence alone identifies the unit, because every item in the working lists
				// already shares this transport unit's key.
				int seq = Convert.ToInt32(dgvUnidCarga.CurrentRow.Cells["seq_unidCarga"].Value);
				gUnidCarga.RemoveAll(r => r.seq_unidcarga == seq);
				// Its seals go with it, so no seal is left pointing at a removed load unit; both
				// removals touch only the working copies.
				gLacreCarga.RemoveAll(r => r.seq_UnidCarga == seq);
				dgvUnidCarga.Rows.Remove(dgvUnidCarga.CurrentRow);
				// Removing the row moves the current row, so the seal grid is redrawn for
				// whichever load unit is current next, or cleared if none is left.
				MostraLacresCarga();
			}
		}

		void DgvUnidCargaSelectionChanged(object sender, EventArgs e)
		{
			MostraLacresCarga();
		}

		/// <summary>
		/// Shows the seals of the load unit selected in the grid.
		/// </summary>
		void MostraLacresCarga()
		{
			// Cleared first so that with no current unit, or before gLacreCarga exists, the grid
			// ends empty instead of showing another unit's seals.
			dgvLacreCarga.Rows.Clear();
			if (gLacreCarga == null || dgvUnidCarga.CurrentRow == null)
				return;
			int seq = Convert.ToInt32(dgvUnidCarga.CurrentRow.Cells["seq_unidCarga"].Value);
			// The second column keeps each seal's sequence for BtExcluirLacreCargaClick to read
			// back.
			foreach (TcUnidadeCarga.LacresCarga lacre in gLacreCarga.FindAll(r => r.seq_UnidCarga == seq))
				dgvLacreCarga.Rows.Add(lacre.nlacre, lacre.seq_LacUnidCarga);
		}
		#endregion

		#region Lacres da Unidade de Carga
		void BtIncluirLacreCargaClick(object sender, EventArgs e)
		{
			// A load seal takes its seq_UnidCarga from the selected row, so one must be current.
			if (dgvUnidCarga.CurrentRow == null) {
				MessageBox.Show("Selecione a Unidade de Carga do lacre!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			} else if (txtLacreCarga.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo 'Lacre'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtLacreCarga.Focus();
			} else {
				int seqUnidCarga = Convert.ToInt32(dgvUnidCarga.CurrentRow.Cells["seq_unidCarga"].Value);
				int seq = 1;
				// Numbering is per load unit: seals 1 and 2 of the selected unit give 3, and a
				// unit with no seals starts at 1.
				foreach (TcUnidadeCarga.LacresCarga l in gLacreCarga.FindAll(r => r.seq_UnidCarga == seqUnidCarga))
					seq = Math.Max(seq, l.seq_LacUnidCarga + 1);
				gLacreCarga.Add(new TcUnidadeCarga.LacresCarga() { idMDFe = gidMDFe, seq_nfe = giSeqNfe, seq_unidtransp = giSeqUnidTransp,
					seq_UnidCarga = seqUnidCarga, seq_LacUnidCarga = seq, nlacre = txtLacreCarga.Text.Trim() });
				txtLacreCarga.Clear();
				MostraLacresCarga();
			}
		}

		void BtExcluirLacreCargaClick(object sender, EventArgs e)
		{
			// Both grids need a current row; the seal is matched on load unit and seal sequence
			// together because seal sequences repeat across load units.
			if (dgvUnidCarga.CurrentRow != null && dgvLacreCarga.CurrentRow != null) {
				int seqUnidCarga = Convert.ToInt32(dgvUnidCarga.CurrentRow.Cells["seq_unidCarga"].Value);
				int seq = Convert.ToInt32(dgvLacreCarga.CurrentRow.Cells["seq_lacreCarga"].Value);
				gLacreCarga.RemoveAll(r => r.seq_UnidCarga == seqUnidCarga && r.seq_LacUnidCarga == seq);
				MostraLacresCarga();
			}
		}
		#endregion

		void BtConfirmaClick(object sender, EventArgs e)
		{
			decimal qtdRat = 0;
			// Checks run in the order type, identification, quantity, and stop at the first
			// failure with focus on that field; nothing is written back until all pass.
			if (cbTipoUnidTransp.SelectedIndex < 0) {
				MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbTipoUnidTransp.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				cbTipoUnidTransp.Focus();
			} else if (txtIdUnidTransp.Text.Trim().Equals("")) {
				MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbIdUnidTransp.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtIdUnidTransp.Focus();
			} else if (!txtQtdRat.Text.Trim().Equals("") && !decimal.TryParse(txtQtdRat.Text.Trim(), out qtdRat)) {
				MessageBox.Show("Campo '" + lbQtdRat.Text + "' inválido!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtQtdRat.Focus();
			} else {
				listaUnidTransp = new List<UnidTransp>();
				listaUnidTransp.Add(new UnidTransp() { seq_nfe = giSeqNfe, seq_unidtransp = giSeqUnidTransp,
					tpUnidTransp = Convert.ToInt32(cbTipoUnidTransp.SelectedValue), tpUnidTransp_des = cbTipoUnidTransp.Text,
					idUnidTransp = txtIdUnidTransp.Text.Trim(), qtdRat = qtdRat });

				listaLacreUnidTransp = new List<TcLacresTransp>();
				// Seals are renumbered 1..n in grid order on every confirmation, so three rows
				// give 1, 2 and 3 whatever numbers they had before.
				for (int i = 0; i < dgvLacreTransp.Rows.Count; i++)
					listaLacreUnidTransp.Add(new TcLacresTransp() { idMDFe = gidMDFe, seq_nfe = giSeqNfe, seq_unidtransp = giSeqUnidTransp,
						seq_LacUnidCarga = i + 1, nlacre = dgvLacreTransp.Rows[i].Cells["nLacreTransp"].Value.ToString() });

				// the load units of this transport unit and their seals replace the old ones
				listaUnidCarga.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == giSeqUnidTransp);
				// Removing before adding keeps a single copy of this unit's rows; rows of other
				// units keep their places while this unit's rows move to the end.
				listaUnidCarga.AddRange(gUnidCarga);
				listaLacreUnidCargaMan.RemoveAll(r => r.idMDFe == gidMDFe && r.seq_nfe == giSeqNfe && r.seq_unidtransp == giSeqUnidTransp);
				listaLacreUnidCargaMan.AddRange(gLacreCarga);

				// The caller reads the public lists after the form closes, so they must all be
				// filled before this call.
				Dispose();
			}
		}

		void BtSairClick(object sender, EventArgs e)
		{
			// Set before Dispose so the caller sees it once the dialog returns.
			bFechouTransp = true;
			Dispose();
		}

		void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
		{
			// Not digit or not number a comma in key press --> set handled to true to ignore the key
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',') {
				// Digits, the comma and backspace (character 8) get through; pasted text is not
				// filtered here, which is why the confirm handlers still check the quantity with
				// TryParse.
				e.Handled = true;
			}
		}
	}
}
