namespace EmissorMDFe
{
	partial class frmGerenciaMDFe
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerenciaMDFe));
			this.label2 = new System.Windows.Forms.Label();
			this.dgvMDFe = new System.Windows.Forms.DataGridView();
			this.idMDFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Numero = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.demi = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ufini = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.uffim = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UFPercurso = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TipoEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.idstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chaveacesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbFiltro = new System.Windows.Forms.GroupBox();
			this.txtChaveAcessoNFe = new System.Windows.Forms.TextBox();
			this.lbChaveAcessoNFe = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbUFPercurso = new System.Windows.Forms.ComboBox();
			this.lblUFPercurso = new System.Windows.Forms.Label();
			this.cbUFDescarregamento = new System.Windows.Forms.ComboBox();
			this.lblUFDescarregamento = new System.Windows.Forms.Label();
			this.cbUFCarregamento = new System.Windows.Forms.ComboBox();
			this.lbUFCarregamento = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtNumeroFim = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtNumeroInicio = new System.Windows.Forms.TextBox();
			this.lbNumero = new System.Windows.Forms.Label();
			this.txtSerie = new System.Windows.Forms.TextBox();
			this.lblSerieMDFe = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dtPeriodoFim = new System.Windows.Forms.MaskedTextBox();
			this.dtPeriodoInicio = new System.Windows.Forms.MaskedTextBox();
			this.lbA = new System.Windows.Forms.Label();
			this.txtChaveAcessoMDFe = new System.Windows.Forms.TextBox();
			this.cbTipoEmissao = new System.Windows.Forms.ComboBox();
			this.blTipoEmissao = new System.Windows.Forms.Label();
			this.cbSituacaoMDFe = new System.Windows.Forms.ComboBox();
			this.btLimpaMDFe = new System.Windows.Forms.Button();
			this.btPesquisaMDF = new System.Windows.Forms.Button();
			this.lbChaveAcessoMDFe = new System.Windows.Forms.Label();
			this.lbSituacaoMDFe = new System.Windows.Forms.Label();
			this.btSair = new System.Windows.Forms.Button();
			this.btEditar = new System.Windows.Forms.Button();
			this.btTransmitir = new System.Windows.Forms.Button();
			this.btCancelarMDFe = new System.Windows.Forms.Button();
			this.btEncerrarMDe = new System.Windows.Forms.Button();
			this.btConsultar = new System.Windows.Forms.Button();
			this.btIncluiCondutor = new System.Windows.Forms.Button();
			this.btStatusServico = new System.Windows.Forms.Button();
			this.btExcluir = new System.Windows.Forms.Button();
			this.btNFe = new System.Windows.Forms.Button();
			this.btExportar = new System.Windows.Forms.Button();
			this.btImprimeMdfe = new System.Windows.Forms.Button();
			this.btDuplicar = new System.Windows.Forms.Button();
			this.btEventoInfPag = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvMDFe)).BeginInit();
			this.gbFiltro.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Dosis", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(91, 46, 144);
			this.label2.Location = new System.Drawing.Point(3, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(625, 18);
			this.label2.TabIndex = 4;
			this.label2.Text = "GERENCIAMENTO DE MDF-E";
			// 
			// dgvMDFe
			// 
			this.dgvMDFe.AllowUserToAddRows = false;
			this.dgvMDFe.AllowUserToDeleteRows = false;
			this.dgvMDFe.AllowUserToOrderColumns = true;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Neo Sans Pro", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvMDFe.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvMDFe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvMDFe.BackgroundColor = System.Drawing.Color.White;
			this.dgvMDFe.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvMDFe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvMDFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMDFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.idMDFe,
			this.Serie,
			this.Numero,
			this.demi,
			this.ufini,
			this.uffim,
			this.UFPercurso,
			this.TipoEmissao,
			this.idstatus,
			this.chaveacesso});
			this.dgvMDFe.GridColor = System.Drawing.SystemColors.GrayText;
			this.dgvMDFe.Location = new System.Drawing.Point(3, 179);
			this.dgvMDFe.MultiSelect = false;
			this.dgvMDFe.Name = "dgvMDFe";
			this.dgvMDFe.ReadOnly = true;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvMDFe.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvMDFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMDFe.Size = new System.Drawing.Size(1008, 458);
			this.dgvMDFe.StandardTab = true;
			this.dgvMDFe.TabIndex = 1;
			this.dgvMDFe.TabStop = false;
			this.dgvMDFe.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMDFeCellContentClick);
			this.dgvMDFe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvMDFeCellDoubleClick);
			this.dgvMDFe.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvMDFeCellFormatting);
			this.dgvMDFe.SelectionChanged += new System.EventHandler(this.DgvMDFeSelectionChanged);
			// 
			// idMDFe
			// 
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.idMDFe.DefaultCellStyle = dataGridViewCellStyle4;
			this.idMDFe.HeaderText = "ID";
			this.idMDFe.MinimumWidth = 50;
			this.idMDFe.Name = "idMDFe";
			this.idMDFe.ReadOnly = true;
			this.idMDFe.Width = 50;
			// 
			// Serie
			// 
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Serie.DefaultCellStyle = dataGridViewCellStyle5;
			this.Serie.HeaderText = "Série";
			this.Serie.MinimumWidth = 45;
			this.Serie.Name = "Serie";
			this.Serie.ReadOnly = true;
			this.Serie.Width = 45;
			// 
			// Numero
			// 
			dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Numero.DefaultCellStyle = dataGridViewCellStyle6;
			this.Numero.HeaderText = "Número";
			this.Numero.MinimumWidth = 100;
			this.Numero.Name = "Numero";
			this.Numero.ReadOnly = true;
			// 
			// demi
			// 
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.demi.DefaultCellStyle = dataGridViewCellStyle7;
			this.demi.HeaderText = "Data Emissão";
			this.demi.MinimumWidth = 130;
			this.demi.Name = "demi";
			this.demi.ReadOnly = true;
			this.demi.Width = 130;
			// 
			// ufini
			// 
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ufini.DefaultCellStyle = dataGridViewCellStyle8;
			this.ufini.HeaderText = "UF Carregamento";
			this.ufini.MinimumWidth = 105;
			this.ufini.Name = "ufini";
			this.ufini.ReadOnly = true;
			this.ufini.Width = 105;
			// 
			// uffim
			// 
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.uffim.DefaultCellStyle = dataGridViewCellStyle9;
			this.uffim.HeaderText = "UF Descarregamento";
			this.uffim.MinimumWidth = 120;
			this.uffim.Name = "uffim";
			this.uffim.ReadOnly = true;
			this.uffim.Width = 120;
			// 
			// UFPercurso
			// 
			dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UFPercurso.DefaultCellStyle = dataGridViewCellStyle10;
			this.UFPercurso.HeaderText = "UF Percurso";
			this.UFPercurso.MinimumWidth = 120;
			this.UFPercurso.Name = "UFPercurso";
			this.UFPercurso.ReadOnly = true;
			this.UFPercurso.Width = 120;
			// 
			// TipoEmissao
			// 
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TipoEmissao.DefaultCellStyle = dataGridViewCellStyle11;
			this.TipoEmissao.HeaderText = "Tipo Emissão";
			this.TipoEmissao.MinimumWidth = 80;
			this.TipoEmissao.Name = "TipoEmissao";
			this.TipoEmissao.ReadOnly = true;
			this.TipoEmissao.Width = 80;
			// 
			// idstatus
			// 
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.idstatus.DefaultCellStyle = dataGridViewCellStyle12;
			this.idstatus.HeaderText = "Situação";
			this.idstatus.MinimumWidth = 100;
			this.idstatus.Name = "idstatus";
			this.idstatus.ReadOnly = true;
			// 
			// chaveacesso
			// 
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chaveacesso.DefaultCellStyle = dataGridViewCellStyle13;
			this.chaveacesso.HeaderText = "Chave de Acesso";
			this.chaveacesso.MinimumWidth = 350;
			this.chaveacesso.Name = "chaveacesso";
			this.chaveacesso.ReadOnly = true;
			this.chaveacesso.Width = 350;
			// 
			// gbFiltro
			// 
			this.gbFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbFiltro.Controls.Add(this.txtChaveAcessoNFe);
			this.gbFiltro.Controls.Add(this.lbChaveAcessoNFe);
			this.gbFiltro.Controls.Add(this.groupBox3);
			this.gbFiltro.Controls.Add(this.groupBox2);
			this.gbFiltro.Controls.Add(this.groupBox1);
			this.gbFiltro.Controls.Add(this.txtChaveAcessoMDFe);
			this.gbFiltro.Controls.Add(this.cbTipoEmissao);
			this.gbFiltro.Controls.Add(this.blTipoEmissao);
			this.gbFiltro.Controls.Add(this.cbSituacaoMDFe);
			this.gbFiltro.Controls.Add(this.btLimpaMDFe);
			this.gbFiltro.Controls.Add(this.btPesquisaMDF);
			this.gbFiltro.Controls.Add(this.lbChaveAcessoMDFe);
			this.gbFiltro.Controls.Add(this.lbSituacaoMDFe);
			this.gbFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbFiltro.ForeColor = System.Drawing.Color.Black;
			this.gbFiltro.Location = new System.Drawing.Point(3, 43);
			this.gbFiltro.Name = "gbFiltro";
			this.gbFiltro.Size = new System.Drawing.Size(1013, 131);
			this.gbFiltro.TabIndex = 0;
			this.gbFiltro.TabStop = false;
			this.gbFiltro.Text = "Filtro";
			// 
			// txtChaveAcessoNFe
			// 
			this.txtChaveAcessoNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtChaveAcessoNFe.Location = new System.Drawing.Point(527, 106);
			this.txtChaveAcessoNFe.MaxLength = 44;
			this.txtChaveAcessoNFe.Name = "txtChaveAcessoNFe";
			this.txtChaveAcessoNFe.Size = new System.Drawing.Size(274, 20);
			this.txtChaveAcessoNFe.TabIndex = 6;
			this.txtChaveAcessoNFe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumeroKeyPress);
			// 
			// lbChaveAcessoNFe
			// 
			this.lbChaveAcessoNFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbChaveAcessoNFe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbChaveAcessoNFe.Location = new System.Drawing.Point(413, 109);
			this.lbChaveAcessoNFe.Name = "lbChaveAcessoNFe";
			this.lbChaveAcessoNFe.Size = new System.Drawing.Size(111, 15);
			this.lbChaveAcessoNFe.TabIndex = 42;
			this.lbChaveAcessoNFe.Text = "Chave Acesso NF-e";
			this.lbChaveAcessoNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbUFPercurso);
			this.groupBox3.Controls.Add(this.lblUFPercurso);
			this.groupBox3.Controls.Add(this.cbUFDescarregamento);
			this.groupBox3.Controls.Add(this.lblUFDescarregamento);
			this.groupBox3.Controls.Add(this.cbUFCarregamento);
			this.groupBox3.Controls.Add(this.lbUFCarregamento);
			this.groupBox3.Location = new System.Drawing.Point(571, 16);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(334, 71);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "UF's Origem e destino";
			// 
			// cbUFPercurso
			// 
			this.cbUFPercurso.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUFPercurso.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUFPercurso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUFPercurso.DropDownWidth = 42;
			this.cbUFPercurso.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbUFPercurso.FormattingEnabled = true;
			this.cbUFPercurso.Location = new System.Drawing.Point(266, 16);
			this.cbUFPercurso.Name = "cbUFPercurso";
			this.cbUFPercurso.Size = new System.Drawing.Size(61, 22);
			this.cbUFPercurso.TabIndex = 1;
			// 
			// lblUFPercurso
			// 
			this.lblUFPercurso.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lblUFPercurso.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUFPercurso.Location = new System.Drawing.Point(183, 21);
			this.lblUFPercurso.Name = "lblUFPercurso";
			this.lblUFPercurso.Size = new System.Drawing.Size(82, 16);
			this.lblUFPercurso.TabIndex = 28;
			this.lblUFPercurso.Text = "UF de Percurso";
			this.lblUFPercurso.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbUFDescarregamento
			// 
			this.cbUFDescarregamento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUFDescarregamento.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUFDescarregamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUFDescarregamento.DropDownWidth = 60;
			this.cbUFDescarregamento.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbUFDescarregamento.FormattingEnabled = true;
			this.cbUFDescarregamento.Location = new System.Drawing.Point(117, 44);
			this.cbUFDescarregamento.Name = "cbUFDescarregamento";
			this.cbUFDescarregamento.Size = new System.Drawing.Size(62, 22);
			this.cbUFDescarregamento.TabIndex = 2;
			// 
			// lblUFDescarregamento
			// 
			this.lblUFDescarregamento.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lblUFDescarregamento.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblUFDescarregamento.Location = new System.Drawing.Point(3, 47);
			this.lblUFDescarregamento.Name = "lblUFDescarregamento";
			this.lblUFDescarregamento.Size = new System.Drawing.Size(111, 15);
			this.lblUFDescarregamento.TabIndex = 26;
			this.lblUFDescarregamento.Text = "UF Descarregamento";
			this.lblUFDescarregamento.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbUFCarregamento
			// 
			this.cbUFCarregamento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUFCarregamento.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUFCarregamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUFCarregamento.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbUFCarregamento.FormattingEnabled = true;
			this.cbUFCarregamento.Location = new System.Drawing.Point(117, 16);
			this.cbUFCarregamento.Name = "cbUFCarregamento";
			this.cbUFCarregamento.Size = new System.Drawing.Size(60, 22);
			this.cbUFCarregamento.TabIndex = 0;
			// 
			// lbUFCarregamento
			// 
			this.lbUFCarregamento.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbUFCarregamento.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbUFCarregamento.Location = new System.Drawing.Point(3, 19);
			this.lbUFCarregamento.Name = "lbUFCarregamento";
			this.lbUFCarregamento.Size = new System.Drawing.Size(111, 15);
			this.lbUFCarregamento.TabIndex = 24;
			this.lbUFCarregamento.Text = "UF Carregamento";
			this.lbUFCarregamento.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.txtNumeroFim);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.txtNumeroInicio);
			this.groupBox2.Controls.Add(this.lbNumero);
			this.groupBox2.Controls.Add(this.txtSerie);
			this.groupBox2.Controls.Add(this.lblSerieMDFe);
			this.groupBox2.Location = new System.Drawing.Point(9, 15);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(299, 62);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "MDF-e";
			// 
			// txtNumeroFim
			// 
			this.txtNumeroFim.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNumeroFim.Location = new System.Drawing.Point(178, 37);
			this.txtNumeroFim.Name = "txtNumeroFim";
			this.txtNumeroFim.Size = new System.Drawing.Size(100, 20);
			this.txtNumeroFim.TabIndex = 2;
			this.txtNumeroFim.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumeroKeyPress);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(162, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 15);
			this.label1.TabIndex = 20;
			this.label1.Text = "a";
			// 
			// txtNumeroInicio
			// 
			this.txtNumeroInicio.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNumeroInicio.Location = new System.Drawing.Point(60, 36);
			this.txtNumeroInicio.Name = "txtNumeroInicio";
			this.txtNumeroInicio.Size = new System.Drawing.Size(100, 20);
			this.txtNumeroInicio.TabIndex = 1;
			this.txtNumeroInicio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumeroKeyPress);
			// 
			// lbNumero
			// 
			this.lbNumero.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbNumero.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbNumero.Location = new System.Drawing.Point(14, 39);
			this.lbNumero.Name = "lbNumero";
			this.lbNumero.Size = new System.Drawing.Size(47, 17);
			this.lbNumero.TabIndex = 18;
			this.lbNumero.Text = "Número";
			this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSerie
			// 
			this.txtSerie.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtSerie.Location = new System.Drawing.Point(60, 12);
			this.txtSerie.MaxLength = 3;
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.Size = new System.Drawing.Size(41, 20);
			this.txtSerie.TabIndex = 0;
			this.txtSerie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumeroKeyPress);
			// 
			// lblSerieMDFe
			// 
			this.lblSerieMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lblSerieMDFe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSerieMDFe.Location = new System.Drawing.Point(23, 16);
			this.lblSerieMDFe.Name = "lblSerieMDFe";
			this.lblSerieMDFe.Size = new System.Drawing.Size(32, 18);
			this.lblSerieMDFe.TabIndex = 16;
			this.lblSerieMDFe.Text = "Série";
			this.lblSerieMDFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dtPeriodoFim);
			this.groupBox1.Controls.Add(this.dtPeriodoInicio);
			this.groupBox1.Controls.Add(this.lbA);
			this.groupBox1.Location = new System.Drawing.Point(314, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(251, 62);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Período de Emissão do MDF-e";
			// 
			// dtPeriodoFim
			// 
			this.dtPeriodoFim.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.dtPeriodoFim.Location = new System.Drawing.Point(130, 23);
			this.dtPeriodoFim.Mask = "00/00/0000";
			this.dtPeriodoFim.Name = "dtPeriodoFim";
			this.dtPeriodoFim.Size = new System.Drawing.Size(71, 20);
			this.dtPeriodoFim.TabIndex = 1;
			// 
			// dtPeriodoInicio
			// 
			this.dtPeriodoInicio.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.dtPeriodoInicio.Location = new System.Drawing.Point(44, 23);
			this.dtPeriodoInicio.Mask = "00/00/0000";
			this.dtPeriodoInicio.Name = "dtPeriodoInicio";
			this.dtPeriodoInicio.Size = new System.Drawing.Size(71, 20);
			this.dtPeriodoInicio.TabIndex = 0;
			// 
			// lbA
			// 
			this.lbA.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbA.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbA.Location = new System.Drawing.Point(116, 27);
			this.lbA.Name = "lbA";
			this.lbA.Size = new System.Drawing.Size(14, 15);
			this.lbA.TabIndex = 42;
			this.lbA.Text = "a";
			// 
			// txtChaveAcessoMDFe
			// 
			this.txtChaveAcessoMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtChaveAcessoMDFe.Location = new System.Drawing.Point(121, 106);
			this.txtChaveAcessoMDFe.MaxLength = 44;
			this.txtChaveAcessoMDFe.Name = "txtChaveAcessoMDFe";
			this.txtChaveAcessoMDFe.Size = new System.Drawing.Size(274, 20);
			this.txtChaveAcessoMDFe.TabIndex = 5;
			this.txtChaveAcessoMDFe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbNumeroKeyPress);
			// 
			// cbTipoEmissao
			// 
			this.cbTipoEmissao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbTipoEmissao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbTipoEmissao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTipoEmissao.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbTipoEmissao.FormattingEnabled = true;
			this.cbTipoEmissao.Location = new System.Drawing.Point(422, 80);
			this.cbTipoEmissao.Name = "cbTipoEmissao";
			this.cbTipoEmissao.Size = new System.Drawing.Size(143, 22);
			this.cbTipoEmissao.TabIndex = 4;
			// 
			// blTipoEmissao
			// 
			this.blTipoEmissao.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.blTipoEmissao.ForeColor = System.Drawing.SystemColors.ControlText;
			this.blTipoEmissao.Location = new System.Drawing.Point(348, 84);
			this.blTipoEmissao.Name = "blTipoEmissao";
			this.blTipoEmissao.Size = new System.Drawing.Size(73, 17);
			this.blTipoEmissao.TabIndex = 17;
			this.blTipoEmissao.Text = "Tipo Emissão";
			this.blTipoEmissao.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbSituacaoMDFe
			// 
			this.cbSituacaoMDFe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbSituacaoMDFe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbSituacaoMDFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSituacaoMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbSituacaoMDFe.FormattingEnabled = true;
			this.cbSituacaoMDFe.Location = new System.Drawing.Point(121, 80);
			this.cbSituacaoMDFe.Name = "cbSituacaoMDFe";
			this.cbSituacaoMDFe.Size = new System.Drawing.Size(165, 22);
			this.cbSituacaoMDFe.TabIndex = 3;
			// 
			// btLimpaMDFe
			// 
			this.btLimpaMDFe.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btLimpaMDFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btLimpaMDFe.FlatAppearance.BorderSize = 0;
			this.btLimpaMDFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btLimpaMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btLimpaMDFe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btLimpaMDFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btLimpaMDFe.Location = new System.Drawing.Point(913, 66);
			this.btLimpaMDFe.Name = "btLimpaMDFe";
			this.btLimpaMDFe.Size = new System.Drawing.Size(90, 25);
			this.btLimpaMDFe.TabIndex = 8;
			this.btLimpaMDFe.Text = "LIMPAR";
			this.btLimpaMDFe.UseVisualStyleBackColor = false;
			this.btLimpaMDFe.Click += new System.EventHandler(this.BtLimpaMDFeClick);
			// 
			// btPesquisaMDF
			// 
			this.btPesquisaMDF.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btPesquisaMDF.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPesquisaMDF.FlatAppearance.BorderSize = 0;
			this.btPesquisaMDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btPesquisaMDF.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btPesquisaMDF.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btPesquisaMDF.Image = ((System.Drawing.Image)(resources.GetObject("btPesquisaMDF.Image")));
			this.btPesquisaMDF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btPesquisaMDF.Location = new System.Drawing.Point(913, 38);
			this.btPesquisaMDF.Name = "btPesquisaMDF";
			this.btPesquisaMDF.Size = new System.Drawing.Size(89, 25);
			this.btPesquisaMDF.TabIndex = 7;
			this.btPesquisaMDF.Text = "PESQUISAR";
			this.btPesquisaMDF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btPesquisaMDF.UseVisualStyleBackColor = false;
			this.btPesquisaMDF.Click += new System.EventHandler(this.BtPesquisaMDFClick);
			// 
			// lbChaveAcessoMDFe
			// 
			this.lbChaveAcessoMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbChaveAcessoMDFe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbChaveAcessoMDFe.Location = new System.Drawing.Point(9, 106);
			this.lbChaveAcessoMDFe.Name = "lbChaveAcessoMDFe";
			this.lbChaveAcessoMDFe.Size = new System.Drawing.Size(111, 23);
			this.lbChaveAcessoMDFe.TabIndex = 4;
			this.lbChaveAcessoMDFe.Text = "Chave Acesso MDF-e";
			this.lbChaveAcessoMDFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbSituacaoMDFe
			// 
			this.lbSituacaoMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbSituacaoMDFe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbSituacaoMDFe.Location = new System.Drawing.Point(21, 83);
			this.lbSituacaoMDFe.Name = "lbSituacaoMDFe";
			this.lbSituacaoMDFe.Size = new System.Drawing.Size(99, 19);
			this.lbSituacaoMDFe.TabIndex = 1;
			this.lbSituacaoMDFe.Text = "Situação do MDF-e";
			this.lbSituacaoMDFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btSair
			// 
			this.btSair.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btSair.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btSair.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSair.FlatAppearance.BorderSize = 0;
			this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSair.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btSair.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
			this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSair.Location = new System.Drawing.Point(480, 711);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(90, 28);
			this.btSair.TabIndex = 11;
			this.btSair.Text = "FECHAR";
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// btEditar
			// 
			this.btEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btEditar.BackColor = System.Drawing.Color.NavajoWhite;
			this.btEditar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEditar.Enabled = false;
			this.btEditar.FlatAppearance.BorderSize = 0;
			this.btEditar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEditar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btEditar.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btEditar.Image = ((System.Drawing.Image)(resources.GetObject("btEditar.Image")));
			this.btEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEditar.Location = new System.Drawing.Point(5, 644);
			this.btEditar.Name = "btEditar";
			this.btEditar.Size = new System.Drawing.Size(138, 28);
			this.btEditar.TabIndex = 1;
			this.btEditar.Text = "EDITAR/VISUALIZAR";
			this.btEditar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditar.UseVisualStyleBackColor = false;
			this.btEditar.Click += new System.EventHandler(this.BtnEditarClick);
			// 
			// btTransmitir
			// 
			this.btTransmitir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btTransmitir.BackColor = System.Drawing.Color.NavajoWhite;
			this.btTransmitir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btTransmitir.Enabled = false;
			this.btTransmitir.FlatAppearance.BorderSize = 0;
			this.btTransmitir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btTransmitir.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btTransmitir.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btTransmitir.Image = ((System.Drawing.Image)(resources.GetObject("btTransmitir.Image")));
			this.btTransmitir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btTransmitir.Location = new System.Drawing.Point(148, 644);
			this.btTransmitir.Name = "btTransmitir";
			this.btTransmitir.Size = new System.Drawing.Size(99, 28);
			this.btTransmitir.TabIndex = 2;
			this.btTransmitir.Text = "TRANSMITIR";
			this.btTransmitir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btTransmitir.UseVisualStyleBackColor = false;
			this.btTransmitir.Click += new System.EventHandler(this.BtTransmitirClick);
			// 
			// btCancelarMDFe
			// 
			this.btCancelarMDFe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCancelarMDFe.BackColor = System.Drawing.Color.NavajoWhite;
			this.btCancelarMDFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btCancelarMDFe.Enabled = false;
			this.btCancelarMDFe.FlatAppearance.BorderSize = 0;
			this.btCancelarMDFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btCancelarMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btCancelarMDFe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btCancelarMDFe.Image = ((System.Drawing.Image)(resources.GetObject("btCancelarMDFe.Image")));
			this.btCancelarMDFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCancelarMDFe.Location = new System.Drawing.Point(252, 644);
			this.btCancelarMDFe.Name = "btCancelarMDFe";
			this.btCancelarMDFe.Size = new System.Drawing.Size(120, 28);
			this.btCancelarMDFe.TabIndex = 3;
			this.btCancelarMDFe.Text = "CANCELAR MDF-E";
			this.btCancelarMDFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btCancelarMDFe.UseVisualStyleBackColor = false;
			this.btCancelarMDFe.Click += new System.EventHandler(this.BtCancelarMDFeClick);
			// 
			// btEncerrarMDe
			// 
			this.btEncerrarMDe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btEncerrarMDe.BackColor = System.Drawing.Color.NavajoWhite;
			this.btEncerrarMDe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEncerrarMDe.Enabled = false;
			this.btEncerrarMDe.FlatAppearance.BorderSize = 0;
			this.btEncerrarMDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEncerrarMDe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btEncerrarMDe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btEncerrarMDe.Image = ((System.Drawing.Image)(resources.GetObject("btEncerrarMDe.Image")));
			this.btEncerrarMDe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEncerrarMDe.Location = new System.Drawing.Point(377, 644);
			this.btEncerrarMDe.Name = "btEncerrarMDe";
			this.btEncerrarMDe.Size = new System.Drawing.Size(125, 28);
			this.btEncerrarMDe.TabIndex = 4;
			this.btEncerrarMDe.Text = "ENCERRAR MDF-E";
			this.btEncerrarMDe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEncerrarMDe.UseVisualStyleBackColor = false;
			this.btEncerrarMDe.Click += new System.EventHandler(this.BtEncerrarMDeClick);
			// 
			// btConsultar
			// 
			this.btConsultar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btConsultar.BackColor = System.Drawing.Color.NavajoWhite;
			this.btConsultar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConsultar.Enabled = false;
			this.btConsultar.FlatAppearance.BorderSize = 0;
			this.btConsultar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConsultar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btConsultar.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btConsultar.Image = ((System.Drawing.Image)(resources.GetObject("btConsultar.Image")));
			this.btConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btConsultar.Location = new System.Drawing.Point(507, 644);
			this.btConsultar.Name = "btConsultar";
			this.btConsultar.Size = new System.Drawing.Size(89, 28);
			this.btConsultar.TabIndex = 5;
			this.btConsultar.Text = "CONSULTAR";
			this.btConsultar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConsultar.UseVisualStyleBackColor = false;
			this.btConsultar.Click += new System.EventHandler(this.BtConsultarClick);
			// 
			// btIncluiCondutor
			// 
			this.btIncluiCondutor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btIncluiCondutor.BackColor = System.Drawing.Color.NavajoWhite;
			this.btIncluiCondutor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluiCondutor.Enabled = false;
			this.btIncluiCondutor.FlatAppearance.BorderSize = 0;
			this.btIncluiCondutor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluiCondutor.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btIncluiCondutor.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btIncluiCondutor.Image = ((System.Drawing.Image)(resources.GetObject("btIncluiCondutor.Image")));
			this.btIncluiCondutor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluiCondutor.Location = new System.Drawing.Point(5, 678);
			this.btIncluiCondutor.Name = "btIncluiCondutor";
			this.btIncluiCondutor.Size = new System.Drawing.Size(126, 28);
			this.btIncluiCondutor.TabIndex = 6;
			this.btIncluiCondutor.Text = "INCLUI CONDUTOR";
			this.btIncluiCondutor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluiCondutor.UseVisualStyleBackColor = false;
			this.btIncluiCondutor.Click += new System.EventHandler(this.BtIncluiCondutorClick);
			// 
			// btStatusServico
			// 
			this.btStatusServico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btStatusServico.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btStatusServico.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btStatusServico.FlatAppearance.BorderSize = 0;
			this.btStatusServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btStatusServico.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btStatusServico.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btStatusServico.Image = ((System.Drawing.Image)(resources.GetObject("btStatusServico.Image")));
			this.btStatusServico.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btStatusServico.Location = new System.Drawing.Point(137, 679);
			this.btStatusServico.Name = "btStatusServico";
			this.btStatusServico.Size = new System.Drawing.Size(174, 28);
			this.btStatusServico.TabIndex = 7;
			this.btStatusServico.Text = "CONSULTAR STATUS SERVIÇO";
			this.btStatusServico.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btStatusServico.UseVisualStyleBackColor = false;
			this.btStatusServico.Click += new System.EventHandler(this.BtStatusServicoClick);
			// 
			// btExcluir
			// 
			this.btExcluir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btExcluir.BackColor = System.Drawing.Color.NavajoWhite;
			this.btExcluir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluir.Enabled = false;
			this.btExcluir.FlatAppearance.BorderSize = 0;
			this.btExcluir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluir.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btExcluir.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExcluir.Image = ((System.Drawing.Image)(resources.GetObject("btExcluir.Image")));
			this.btExcluir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluir.Location = new System.Drawing.Point(316, 679);
			this.btExcluir.Name = "btExcluir";
			this.btExcluir.Size = new System.Drawing.Size(78, 28);
			this.btExcluir.TabIndex = 8;
			this.btExcluir.Text = "EXCLUIR";
			this.btExcluir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluir.UseVisualStyleBackColor = false;
			this.btExcluir.Click += new System.EventHandler(this.BtExcluirClick);
			// 
			// btNFe
			// 
			this.btNFe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btNFe.BackColor = System.Drawing.Color.NavajoWhite;
			this.btNFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btNFe.Enabled = false;
			this.btNFe.FlatAppearance.BorderSize = 0;
			this.btNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btNFe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btNFe.Image = ((System.Drawing.Image)(resources.GetObject("btNFe.Image")));
			this.btNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btNFe.Location = new System.Drawing.Point(398, 679);
			this.btNFe.Name = "btNFe";
			this.btNFe.Size = new System.Drawing.Size(61, 28);
			this.btNFe.TabIndex = 9;
			this.btNFe.Text = "NF-E";
			this.btNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btNFe.UseVisualStyleBackColor = false;
			this.btNFe.Click += new System.EventHandler(this.BtNFeClick);
			// 
			// btExportar
			// 
			this.btExportar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btExportar.BackColor = System.Drawing.Color.NavajoWhite;
			this.btExportar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExportar.Enabled = false;
			this.btExportar.FlatAppearance.BorderSize = 0;
			this.btExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExportar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btExportar.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExportar.Image = ((System.Drawing.Image)(resources.GetObject("btExportar.Image")));
			this.btExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExportar.Location = new System.Drawing.Point(465, 679);
			this.btExportar.Name = "btExportar";
			this.btExportar.Size = new System.Drawing.Size(92, 28);
			this.btExportar.TabIndex = 10;
			this.btExportar.Text = "EXPORTAR";
			this.btExportar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExportar.UseVisualStyleBackColor = false;
			this.btExportar.Click += new System.EventHandler(this.BtExportarClick);
			// 
			// btImprimeMdfe
			// 
			this.btImprimeMdfe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btImprimeMdfe.BackColor = System.Drawing.Color.NavajoWhite;
			this.btImprimeMdfe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btImprimeMdfe.Enabled = false;
			this.btImprimeMdfe.FlatAppearance.BorderSize = 0;
			this.btImprimeMdfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btImprimeMdfe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btImprimeMdfe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btImprimeMdfe.Image = ((System.Drawing.Image)(resources.GetObject("btImprimeMdfe.Image")));
			this.btImprimeMdfe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btImprimeMdfe.Location = new System.Drawing.Point(563, 680);
			this.btImprimeMdfe.Name = "btImprimeMdfe";
			this.btImprimeMdfe.Size = new System.Drawing.Size(113, 28);
			this.btImprimeMdfe.TabIndex = 17;
			this.btImprimeMdfe.TabStop = false;
			this.btImprimeMdfe.Text = "IMPRIME MDFE";
			this.btImprimeMdfe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btImprimeMdfe.UseVisualStyleBackColor = false;
			this.btImprimeMdfe.Click += new System.EventHandler(this.BtImprimeMdfeClick);
			// 
			// btDuplicar
			// 
			this.btDuplicar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btDuplicar.BackColor = System.Drawing.Color.NavajoWhite;
			this.btDuplicar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDuplicar.Enabled = false;
			this.btDuplicar.FlatAppearance.BorderSize = 0;
			this.btDuplicar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDuplicar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btDuplicar.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btDuplicar.Image = ((System.Drawing.Image)(resources.GetObject("btDuplicar.Image")));
			this.btDuplicar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDuplicar.Location = new System.Drawing.Point(602, 644);
			this.btDuplicar.Name = "btDuplicar";
			this.btDuplicar.Size = new System.Drawing.Size(89, 28);
			this.btDuplicar.TabIndex = 18;
			this.btDuplicar.Text = "DUPLICAR";
			this.btDuplicar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDuplicar.UseVisualStyleBackColor = false;
			this.btDuplicar.Click += new System.EventHandler(this.BtDuplicarClick);
			// 
			// btEventoInfPag
			// 
			this.btEventoInfPag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btEventoInfPag.BackColor = System.Drawing.Color.NavajoWhite;
			this.btEventoInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEventoInfPag.Enabled = false;
			this.btEventoInfPag.FlatAppearance.BorderSize = 0;
			this.btEventoInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEventoInfPag.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btEventoInfPag.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btEventoInfPag.Image = ((System.Drawing.Image)(resources.GetObject("btEventoInfPag.Image")));
			this.btEventoInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEventoInfPag.Location = new System.Drawing.Point(682, 678);
			this.btEventoInfPag.Name = "btEventoInfPag";
			this.btEventoInfPag.Size = new System.Drawing.Size(202, 28);
			this.btEventoInfPag.TabIndex = 20;
			this.btEventoInfPag.Text = "ENVIAR EVENTO INF. PAGAMENTO";
			this.btEventoInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEventoInfPag.UseVisualStyleBackColor = false;
			this.btEventoInfPag.Click += new System.EventHandler(this.BtEventoInfPagClick);
			// 
			// frmGerenciaMDFe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1020, 732);
			this.ControlBox = false;
			this.Controls.Add(this.btEventoInfPag);
			this.Controls.Add(this.btDuplicar);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btImprimeMdfe);
			this.Controls.Add(this.gbFiltro);
			this.Controls.Add(this.dgvMDFe);
			this.Controls.Add(this.btExportar);
			this.Controls.Add(this.btNFe);
			this.Controls.Add(this.btExcluir);
			this.Controls.Add(this.btStatusServico);
			this.Controls.Add(this.btIncluiCondutor);
			this.Controls.Add(this.btConsultar);
			this.Controls.Add(this.btEncerrarMDe);
			this.Controls.Add(this.btCancelarMDFe);
			this.Controls.Add(this.btTransmitir);
			this.Controls.Add(this.btEditar);
			this.Controls.Add(this.btSair);
			this.Name = "frmGerenciaMDFe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmGerenciaMDFe_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvMDFe)).EndInit();
			this.gbFiltro.ResumeLayout(false);
			this.gbFiltro.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button btEventoInfPag;
		private System.Windows.Forms.Button btDuplicar;
		private System.Windows.Forms.Button btImprimeMdfe;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btExportar;
		private System.Windows.Forms.Button btNFe;
		private System.Windows.Forms.Button btExcluir;
		private System.Windows.Forms.Label lbChaveAcessoNFe;
		private System.Windows.Forms.TextBox txtChaveAcessoNFe;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btStatusServico;
		private System.Windows.Forms.Button btIncluiCondutor;
		private System.Windows.Forms.Button btConsultar;
		private System.Windows.Forms.DataGridViewTextBoxColumn demi;
		private System.Windows.Forms.DataGridViewTextBoxColumn chaveacesso;
		private System.Windows.Forms.Button btEncerrarMDe;
		private System.Windows.Forms.Button btCancelarMDFe;
		private System.Windows.Forms.Button btTransmitir;
		private System.Windows.Forms.Button btEditar;
		private System.Windows.Forms.DataGridViewTextBoxColumn idstatus;
		private System.Windows.Forms.DataGridViewTextBoxColumn TipoEmissao;
		private System.Windows.Forms.DataGridViewTextBoxColumn UFPercurso;
		private System.Windows.Forms.DataGridViewTextBoxColumn uffim;
		private System.Windows.Forms.DataGridViewTextBoxColumn ufini;
		private System.Windows.Forms.DataGridViewTextBoxColumn idMDFe;
		private System.Windows.Forms.DataGridViewTextBoxColumn Numero;
		private System.Windows.Forms.DataGridViewTextBoxColumn Serie;
		private System.Windows.Forms.DataGridView dgvMDFe;
		private System.Windows.Forms.TextBox txtChaveAcessoMDFe;
		private System.Windows.Forms.ComboBox cbUFCarregamento;
		private System.Windows.Forms.Label lblUFDescarregamento;
		private System.Windows.Forms.ComboBox cbUFDescarregamento;
		private System.Windows.Forms.Label lblUFPercurso;
		private System.Windows.Forms.ComboBox cbUFPercurso;
		private System.Windows.Forms.Label blTipoEmissao;
		private System.Windows.Forms.ComboBox cbTipoEmissao;
		private System.Windows.Forms.ComboBox cbSituacaoMDFe;
		private System.Windows.Forms.Label lblSerieMDFe;
		private System.Windows.Forms.TextBox txtSerie;
		private System.Windows.Forms.Label lbNumero;
		private System.Windows.Forms.TextBox txtNumeroInicio;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtNumeroFim;
		private System.Windows.Forms.MaskedTextBox dtPeriodoInicio;
		private System.Windows.Forms.Label lbA;
		private System.Windows.Forms.MaskedTextBox dtPeriodoFim;
		private System.Windows.Forms.Button btSair;
		private System.Windows.Forms.Button btPesquisaMDF;
		private System.Windows.Forms.Button btLimpaMDFe;
		private System.Windows.Forms.Label lbSituacaoMDFe;
		private System.Windows.Forms.Label lbUFCarregamento;
		private System.Windows.Forms.Label lbChaveAcessoMDFe;
		private System.Windows.Forms.GroupBox gbFiltro;
	}
}
