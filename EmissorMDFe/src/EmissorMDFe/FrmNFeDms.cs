/*
 * A window that lets the user filter the current issuer's electronic invoices by series, number
 * range and issue-date range, list the matches in a grid and pick rows from it. The apply handler
 * checks the filters, logs them and asks ControleDLL for the matching list, which it binds to the
 * grid. Choosing rows, by button or double click, copies them into listaNFe and disposes the form,
 * so the caller reads listaNFe from the form object after it has gone. Closing with the close
 * button leaves listaNFe as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Besides the controls, the grid columns are fields too, and their Name values double as the
	/// cell keys used when reading selected rows.
	/// </summary>
	public class FrmNFeDms : Form
	{
		private Label label4;

		private DataGridViewTextBoxColumn Numero;

		private DataGridViewTextBoxColumn Serie;

		private GroupBox groupBox2;

		private Label label1;

		private MaskedTextBox dtDataEmissaoFim;

		private GroupBox groupBox1;

		private TextBox txtSerieNFe;

		private DataGridViewTextBoxColumn Emissao;

		private Button btSeleciona;

		private DataGridViewTextBoxColumn Valor;

		private DataGridViewTextBoxColumn CPFCNPJDestinatario;

		private DataGridViewTextBoxColumn ChaveAcesso;

		private MaskedTextBox dtDataEmissaoIni;

		private Button btFechar;

		private Button btLimpa;

		private DataGridView dgvNFe;

		private GroupBox gbNFe;

		private Label lbSerieNFe;

		private Label lbNumeroIni;

		private Label label2;

		private TextBox txtNumeroIni;

		private TextBox txtNumeroFinal;

		private Label lbDataEmissaoFil;

		private Button btnAplica;

		private GroupBox gbBuscaNFe;

		/// <summary>
		/// One instance serves every search made while the form is open.
		/// </summary>
		private ControleDLL controledll = new ControleDLL();

		/// <summary>
		/// Starts as an empty list and is replaced only by BtSelecionaClick, so a caller that finds
		/// it empty knows nothing was chosen.
		/// </summary>
		public List<DadosNFe> listaNFe = new List<DadosNFe>();

		private IContainer components = null;

		public FrmNFeDms()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The steps run in a fixed order: dates first, then the at-least-one-filter rule, then the
		/// numbers. A date is checked only when something other than slashes and spaces was typed,
		/// so a half-filled "12/  /" still goes to DataValida and is rejected there, not skipped.
		/// </summary>
		private void BtnAplicaClick(object sender, EventArgs e)
		{
			if (!dtDataEmissaoIni.Text.Replace("/", "").Trim().Equals(""))
			{
				if (!Genericos.DataValida(dtDataEmissaoIni.Text.Trim()))
				{
					MessageBox.Show("Data Início inválida!\n", "Erro no campo Data", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					dtDataEmissaoIni.Focus();
					return;
				}
			}
			if (!dtDataEmissaoFim.Text.Replace("/", "").Trim().Equals(""))
			{
				if (!Genericos.DataValida(dtDataEmissaoFim.Text.Trim()))
				{
					MessageBox.Show("Data Final inválida!\n", "Erro no Campo Data", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					dtDataEmissaoFim.Focus();
					return;
				}
			}
			// A mask of "00/00/0000" leaves "  /  /" as the text of an untouched field; it is
			// mapped to an empty string so an unset date is sent as no bound at all.
			string vsDataEmissaoIni = dtDataEmissaoIni.Text;
			string vsDataEmissaoFim = dtDataEmissaoFim.Text;
			if (vsDataEmissaoIni.Equals("  /  /"))
			{
				vsDataEmissaoIni = "";
			}
			if (vsDataEmissaoFim.Equals("  /  /"))
			{
				vsDataEmissaoFim = "";
			}
			// At least one filter is required, so a search never asks for every invoice of the
			// issuer.
			if (txtSerieNFe.Text.Trim().Equals("") && txtNumeroIni.Text.Trim().Equals("") && txtNumeroFinal.Text.Trim().Equals("") && vsDataEmissaoIni.Trim().Equals("") && vsDataEmissaoFim.Trim().Equals(""))
			{
				MessageBox.Show("Obrigatório o preenchimento de pelo um campo do filtro !", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				// An empty number field is sent as 0. Non-numeric text is reported and the search is
				// not run; MaxLength 9 keeps the digits within int range.
				int nNumeroIni = 0;
				int nNumeroFinal = 0;
				// Each end of the number range is optional on its own, so a start number with no
				// final number is sent as start plus 0.
				if (!txtNumeroIni.Text.Trim().Equals(""))
				{
					if (!int.TryParse(txtNumeroIni.Text.Trim(), out nNumeroIni))
					{
						MessageBox.Show("Número Início inválido!\n", "Erro no campo Número", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						txtNumeroIni.Focus();
						return;
					}
				}
				if (!txtNumeroFinal.Text.Trim().Equals(""))
				{
					if (!int.TryParse(txtNumeroFinal.Text.Trim(), out nNumeroFinal))
					{
						MessageBox.Show("Número Final inválido!\n", "Erro no campo Número", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						txtNumeroFinal.Focus();
						return;
					}
				}
				List<DadosNFe> lstNFe = new List<DadosNFe>();
				// The log line records the filters exactly as they are passed on, with 0 for an
				// empty number and an empty string for an unset date.
				Genericos.GravaLog(string.Concat(new object[]
				{
					"SelecionaNotasFiscais:CNPJ:",
					Genericos.dadosEmitente.Cnpj,
					" Serie:",
					txtSerieNFe.Text.Trim(),
					" NroIni:",
					nNumeroIni,
					" NroFim:",
					nNumeroFinal,
					" dataIni:",
					vsDataEmissaoIni,
					" dataFim:",
					vsDataEmissaoFim
				}));
				// When the call returns null the grid keeps the previous result.
				lstNFe = controledll.SelecionaNotasFiscais(Genericos.dadosEmitente.Cnpj, txtSerieNFe.Text.Trim(), nNumeroIni, nNumeroFinal, vsDataEmissaoIni, vsDataEmissaoFim);
				if (lstNFe != null)
				{
					dgvNFe.DataSource = lstNFe;
					// These indexes follow the order of the designer columns: key, series, number,
					// date, recipient, value. Reordering the columns means changing both blocks.
					dgvNFe.Columns[0].Width = 320;
					dgvNFe.Columns[1].Width = 50;
					dgvNFe.Columns[2].Width = 100;
					dgvNFe.Columns[3].Width = 150;
					dgvNFe.Columns[4].Width = 170;
					dgvNFe.Columns[5].Width = 150;
					dgvNFe.Columns[0].HeaderText = "Chave de Acesso";
					dgvNFe.Columns[1].HeaderText = "Série";
					dgvNFe.Columns[2].HeaderText = "Número";
					dgvNFe.Columns[3].HeaderText = "Data Emissão";
					dgvNFe.Columns[4].HeaderText = "CNPJ / CPF Destinatário";
					dgvNFe.Columns[5].HeaderText = "Valor";
				}
			}
		}

		/// <summary>
		/// Resets every filter and empties the grid. The date fields go back to the mask's blank
		/// form, the value the search treats as unset.
		/// </summary>
		private void BtLimpaClick(object sender, EventArgs e)
		{
			TextBox[] obj = new TextBox[]
			{
				txtNumeroIni,
				txtNumeroFinal
			};
			TextBox[] array = obj;
			int i = array.Length;
			for (int j = 0; j < i; j++)
			{
				array[j].Clear();
			}
			txtSerieNFe.Text = "";
			txtNumeroIni.Text = "";
			txtNumeroFinal.Text = "";
			dtDataEmissaoIni.Text = "  /  /";
			dtDataEmissaoFim.Text = "  /  /";
			dgvNFe.DataSource = null;
		}

		/// <summary>
		/// Only Dispose is called, so listaNFe keeps whatever it held before, normally the empty
		/// starting list.
		/// </summary>
		private void BtFecharClick(object sender, EventArgs e)
		{
			Dispose();
		}

		/// <summary>
		/// Builds one entry per selected row, hands the list over through listaNFe and closes the
		/// form. With no row selected the form stays open and listaNFe is left unchanged.
		/// </summary>
		private void BtSelecionaClick(object sender, EventArgs e)
		{
			// FullRowSelect mode makes the selection row-based, so this count is the number of
			// whole rows chosen.
			int i = dgvNFe.Rows.GetRowCount(DataGridViewElementStates.Selected);
			List<DadosNFe> lstNFe = new List<DadosNFe>();
			if (i > 0)
			{
				int num = 0;
				// Each index from 0 to count - 1 reads one entry of SelectedRows, so every
				// selected row yields exactly one DadosNFe.
				int num2 = i - 1;
				for (int j = num; j <= num2; j++)
				{
					DadosNFe dados = new DadosNFe();
					// Cells are read by column name, so these names must match the Name set on the
					// designer columns.
					dados.ChaveAcesso = dgvNFe.SelectedRows[j].Cells["ChaveAcesso"].Value.ToString().Trim();
					dados.Emissao = dgvNFe.SelectedRows[j].Cells["Emissao"].Value.ToString().Trim();
					// The recipient document is stored without its mask.
					dados.CPFCNPJDestinatario = Genericos.RetiraMascaraCPF_CNPJ_IE(dgvNFe.SelectedRows[j].Cells["CPFCNPJDestinatario"].Value.ToString().Trim());
					// A Valor cell whose text does not parse as a decimal in the current culture
					// makes Convert.ToDecimal throw.
					dados.Valor = Convert.ToDecimal(dgvNFe.SelectedRows[j].Cells["Valor"].Value.ToString().Trim());
					// Only key, date, recipient and value are taken from the grid. The Serie and
					// Numero cells are not read, and these two members are always set to 0 here.
					dados.indReentrega = 0;
					dados.seqnfe = 0;
					lstNFe.Add(dados);
				}
				listaNFe = lstNFe;
				Dispose();
			}
		}

		/// <summary>
		/// A double click behaves like the select button, so it closes the form whenever a row is
		/// selected.
		/// </summary>
		private void DgvNFeCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// The mouse event arguments are passed on as plain EventArgs, which the select handler
			// ignores.
			BtSelecionaClick(sender, e);
		}

		/// <summary>
		/// Releases the designer container first, then lets the base form dispose its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places the controls and wires each click and the grid's double click to the
		/// handlers above. Each column's DataPropertyName ties it to the DadosNFe member of the
		/// same name when a list is bound. ControlBox is false, so the title bar offers no close
		/// button, and the form closes only through the close and select paths.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmissorMDFe.FrmNFeDms));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.gbBuscaNFe = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNumeroFinal = new System.Windows.Forms.TextBox();
            this.txtNumeroIni = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumeroIni = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtDataEmissaoFim = new System.Windows.Forms.MaskedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtDataEmissaoIni = new System.Windows.Forms.MaskedTextBox();
            this.lbDataEmissaoFil = new System.Windows.Forms.Label();
            this.txtSerieNFe = new System.Windows.Forms.TextBox();
            this.btLimpa = new System.Windows.Forms.Button();
            this.btnAplica = new System.Windows.Forms.Button();
            this.lbSerieNFe = new System.Windows.Forms.Label();
            this.gbNFe = new System.Windows.Forms.GroupBox();
            this.dgvNFe = new System.Windows.Forms.DataGridView();
            this.ChaveAcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPFCNPJDestinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btFechar = new System.Windows.Forms.Button();
            this.btSeleciona = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.gbBuscaNFe.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbNFe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBuscaNFe
            // 
            this.gbBuscaNFe.Controls.Add(this.groupBox2);
            this.gbBuscaNFe.Controls.Add(this.groupBox1);
            this.gbBuscaNFe.Controls.Add(this.txtSerieNFe);
            this.gbBuscaNFe.Controls.Add(this.btLimpa);
            this.gbBuscaNFe.Controls.Add(this.btnAplica);
            this.gbBuscaNFe.Controls.Add(this.lbSerieNFe);
            this.gbBuscaNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBuscaNFe.Location = new System.Drawing.Point(20, 72);
            this.gbBuscaNFe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbBuscaNFe.Name = "gbBuscaNFe";
            this.gbBuscaNFe.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbBuscaNFe.Size = new System.Drawing.Size(1496, 120);
            this.gbBuscaNFe.TabIndex = 0;
            this.gbBuscaNFe.TabStop = false;
            this.gbBuscaNFe.Text = "Filtro para Seleção de NF-e\'s";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNumeroFinal);
            this.groupBox2.Controls.Add(this.txtNumeroIni);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lbNumeroIni);
            this.groupBox2.Location = new System.Drawing.Point(190, 32);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox2.Size = new System.Drawing.Size(692, 74);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Número NF-e";
            // 
            // txtNumeroFinal
            // 
            this.txtNumeroFinal.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtNumeroFinal.Location = new System.Drawing.Point(483, 26);
            this.txtNumeroFinal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumeroFinal.MaxLength = 9;
            this.txtNumeroFinal.Name = "txtNumeroFinal";
            this.txtNumeroFinal.Size = new System.Drawing.Size(104, 27);
            this.txtNumeroFinal.TabIndex = 29;
            this.txtNumeroFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNumeroIni
            // 
            this.txtNumeroIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtNumeroIni.Location = new System.Drawing.Point(192, 26);
            this.txtNumeroIni.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumeroIni.MaxLength = 9;
            this.txtNumeroIni.Name = "txtNumeroIni";
            this.txtNumeroIni.Size = new System.Drawing.Size(106, 27);
            this.txtNumeroIni.TabIndex = 28;
            this.txtNumeroIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(428, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 23);
            this.label2.TabIndex = 31;
            this.label2.Text = "Final";
            // 
            // lbNumeroIni
            // 
            this.lbNumeroIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbNumeroIni.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumeroIni.Location = new System.Drawing.Point(132, 29);
            this.lbNumeroIni.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNumeroIni.Name = "lbNumeroIni";
            this.lbNumeroIni.Size = new System.Drawing.Size(51, 23);
            this.lbNumeroIni.TabIndex = 30;
            this.lbNumeroIni.Text = "Início";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtDataEmissaoFim);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtDataEmissaoIni);
            this.groupBox1.Controls.Add(this.lbDataEmissaoFil);
            this.groupBox1.Location = new System.Drawing.Point(903, 31);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(416, 74);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data Emissão";
            // 
            // dtDataEmissaoFim
            // 
            this.dtDataEmissaoFim.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dtDataEmissaoFim.Location = new System.Drawing.Point(273, 23);
            this.dtDataEmissaoFim.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtDataEmissaoFim.Mask = "00/00/0000";
            this.dtDataEmissaoFim.Name = "dtDataEmissaoFim";
            this.dtDataEmissaoFim.Size = new System.Drawing.Size(108, 27);
            this.dtDataEmissaoFim.TabIndex = 33;
            this.dtDataEmissaoFim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(212, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 25);
            this.label1.TabIndex = 34;
            this.label1.Text = "Final";
            // 
            // dtDataEmissaoIni
            // 
            this.dtDataEmissaoIni.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dtDataEmissaoIni.Location = new System.Drawing.Point(86, 25);
            this.dtDataEmissaoIni.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtDataEmissaoIni.Mask = "00/00/0000";
            this.dtDataEmissaoIni.Name = "dtDataEmissaoIni";
            this.dtDataEmissaoIni.Size = new System.Drawing.Size(108, 27);
            this.dtDataEmissaoIni.TabIndex = 31;
            this.dtDataEmissaoIni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbDataEmissaoFil
            // 
            this.lbDataEmissaoFil.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbDataEmissaoFil.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDataEmissaoFil.Location = new System.Drawing.Point(20, 29);
            this.lbDataEmissaoFil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbDataEmissaoFil.Name = "lbDataEmissaoFil";
            this.lbDataEmissaoFil.Size = new System.Drawing.Size(56, 25);
            this.lbDataEmissaoFil.TabIndex = 32;
            this.lbDataEmissaoFil.Text = "Início";
            // 
            // txtSerieNFe
            // 
            this.txtSerieNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.txtSerieNFe.Location = new System.Drawing.Point(102, 60);
            this.txtSerieNFe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSerieNFe.MaxLength = 3;
            this.txtSerieNFe.Name = "txtSerieNFe";
            this.txtSerieNFe.Size = new System.Drawing.Size(42, 27);
            this.txtSerieNFe.TabIndex = 2;
            this.txtSerieNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btLimpa
            // 
            this.btLimpa.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btLimpa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLimpa.FlatAppearance.BorderSize = 0;
            this.btLimpa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLimpa.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btLimpa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btLimpa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btLimpa.Location = new System.Drawing.Point(1390, 66);
            this.btLimpa.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btLimpa.Name = "btLimpa";
            this.btLimpa.Size = new System.Drawing.Size(96, 43);
            this.btLimpa.TabIndex = 3;
            this.btLimpa.Text = "LIMPA";
            this.btLimpa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLimpa.UseVisualStyleBackColor = false;
            this.btLimpa.Click += new System.EventHandler(this.BtLimpaClick);
            // 
            // btnAplica
            // 
            this.btnAplica.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btnAplica.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAplica.FlatAppearance.BorderSize = 0;
            this.btnAplica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAplica.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btnAplica.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btnAplica.Image = ((System.Drawing.Image)(resources.GetObject("btnAplica.Image")));
            this.btnAplica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAplica.Location = new System.Drawing.Point(1390, 20);
            this.btnAplica.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAplica.Name = "btnAplica";
            this.btnAplica.Size = new System.Drawing.Size(96, 43);
            this.btnAplica.TabIndex = 2;
            this.btnAplica.Text = "APLICA";
            this.btnAplica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAplica.UseVisualStyleBackColor = false;
            this.btnAplica.Click += new System.EventHandler(this.BtnAplicaClick);
            // 
            // lbSerieNFe
            // 
            this.lbSerieNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.lbSerieNFe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSerieNFe.Location = new System.Drawing.Point(50, 65);
            this.lbSerieNFe.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbSerieNFe.Name = "lbSerieNFe";
            this.lbSerieNFe.Size = new System.Drawing.Size(51, 37);
            this.lbSerieNFe.TabIndex = 24;
            this.lbSerieNFe.Text = "Série";
            // 
            // gbNFe
            // 
            this.gbNFe.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.gbNFe.Controls.Add(this.dgvNFe);
            this.gbNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbNFe.Location = new System.Drawing.Point(18, 202);
            this.gbNFe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbNFe.Name = "gbNFe";
            this.gbNFe.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gbNFe.Size = new System.Drawing.Size(1510, 486);
            this.gbNFe.TabIndex = 1;
            this.gbNFe.TabStop = false;
            this.gbNFe.Text = "Notas Fiscais Eletrônicas";
            // 
            // dgvNFe
            // 
            this.dgvNFe.AllowUserToAddRows = false;
            this.dgvNFe.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.dgvNFe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNFe.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.dgvNFe.BackgroundColor = System.Drawing.Color.White;
            this.dgvNFe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChaveAcesso,
            this.Serie,
            this.Numero,
            this.Emissao,
            this.CPFCNPJDestinatario,
            this.Valor});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNFe.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNFe.Location = new System.Drawing.Point(20, 29);
            this.dgvNFe.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dgvNFe.Name = "dgvNFe";
            this.dgvNFe.ReadOnly = true;
            this.dgvNFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNFe.Size = new System.Drawing.Size(1478, 440);
            this.dgvNFe.TabIndex = 0;
            this.dgvNFe.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvNFeCellMouseDoubleClick);
            // 
            // ChaveAcesso
            // 
            this.ChaveAcesso.DataPropertyName = "ChaveAcesso";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.ChaveAcesso.DefaultCellStyle = dataGridViewCellStyle3;
            this.ChaveAcesso.HeaderText = "Chave de Acesso";
            this.ChaveAcesso.MinimumWidth = 320;
            this.ChaveAcesso.Name = "ChaveAcesso";
            this.ChaveAcesso.ReadOnly = true;
            this.ChaveAcesso.Width = 320;
            // 
            // Serie
            // 
            this.Serie.DataPropertyName = "Serie";
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Serie.DefaultCellStyle = dataGridViewCellStyle4;
            this.Serie.HeaderText = "Série";
            this.Serie.MinimumWidth = 50;
            this.Serie.Name = "Serie";
            this.Serie.ReadOnly = true;
            this.Serie.Width = 50;
            // 
            // Numero
            // 
            this.Numero.DataPropertyName = "Numero";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Numero.DefaultCellStyle = dataGridViewCellStyle5;
            this.Numero.HeaderText = "Número";
            this.Numero.MinimumWidth = 100;
            this.Numero.Name = "Numero";
            this.Numero.ReadOnly = true;
            // 
            // Emissao
            // 
            this.Emissao.DataPropertyName = "Emissao";
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Emissao.DefaultCellStyle = dataGridViewCellStyle6;
            this.Emissao.HeaderText = "Data Emissão";
            this.Emissao.MinimumWidth = 150;
            this.Emissao.Name = "Emissao";
            this.Emissao.ReadOnly = true;
            this.Emissao.Width = 150;
            // 
            // CPFCNPJDestinatario
            // 
            this.CPFCNPJDestinatario.DataPropertyName = "CPFCNPJDestinatario";
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.CPFCNPJDestinatario.DefaultCellStyle = dataGridViewCellStyle7;
            this.CPFCNPJDestinatario.HeaderText = "CNPJ / CPF Destinatário";
            this.CPFCNPJDestinatario.MinimumWidth = 170;
            this.CPFCNPJDestinatario.Name = "CPFCNPJDestinatario";
            this.CPFCNPJDestinatario.ReadOnly = true;
            this.CPFCNPJDestinatario.Width = 170;
            // 
            // Valor
            // 
            this.Valor.DataPropertyName = "Valor";
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.Valor.DefaultCellStyle = dataGridViewCellStyle8;
            this.Valor.HeaderText = "Valor";
            this.Valor.MinimumWidth = 150;
            this.Valor.Name = "Valor";
            this.Valor.ReadOnly = true;
            this.Valor.Width = 150;
            // 
            // btFechar
            // 
            this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFechar.FlatAppearance.BorderSize = 0;
            this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btFechar.Image = ((System.Drawing.Image)(resources.GetObject("btFechar.Image")));
            this.btFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFechar.Location = new System.Drawing.Point(780, 697);
            this.btFechar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btFechar.Name = "btFechar";
            this.btFechar.Size = new System.Drawing.Size(122, 43);
            this.btFechar.TabIndex = 3;
            this.btFechar.Text = "FECHAR";
            this.btFechar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btFechar.UseVisualStyleBackColor = false;
            this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
            // 
            // btSeleciona
            // 
            this.btSeleciona.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btSeleciona.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSeleciona.FlatAppearance.BorderSize = 0;
            this.btSeleciona.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSeleciona.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
            this.btSeleciona.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btSeleciona.Image = ((System.Drawing.Image)(resources.GetObject("btSeleciona.Image")));
            this.btSeleciona.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSeleciona.Location = new System.Drawing.Point(638, 697);
            this.btSeleciona.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btSeleciona.Name = "btSeleciona";
            this.btSeleciona.Size = new System.Drawing.Size(136, 43);
            this.btSeleciona.TabIndex = 2;
            this.btSeleciona.Text = "SELECIONA";
            this.btSeleciona.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSeleciona.UseVisualStyleBackColor = false;
            this.btSeleciona.Click += new System.EventHandler(this.BtSelecionaClick);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.label4.Location = new System.Drawing.Point(26, 18);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(564, 29);
            this.label4.TabIndex = 5;
            this.label4.Text = "SELEÇÃO DE NOTAS FISCAIS ELETRÔNICAS PARA MDF-E";
            // 
            // FrmNFeDms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1540, 766);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btSeleciona);
            this.Controls.Add(this.btFechar);
            this.Controls.Add(this.gbNFe);
            this.Controls.Add(this.gbBuscaNFe);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmNFeDms";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleção de Notas Fiscais Eletrônicas para MDF-e";
            this.gbBuscaNFe.ResumeLayout(false);
            this.gbBuscaNFe.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbNFe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
