namespace EmissorMDFe
{
	public partial class frmEmiteMDFe : System.Windows.Forms.Form
	{
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle94 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle95 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle96 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle97 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle98 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle99 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle100 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle101 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle102 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle103 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle104 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle105 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle106 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle107 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle108 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle109 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle110 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle111 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle112 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle113 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle114 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle115 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle116 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle117 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle118 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle119 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle120 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lbAviso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbAviso.ForeColor = System.Drawing.Color.Red;
			this.lbAviso.Location = new System.Drawing.Point(18, 8);
			this.lbAviso.Name = "lbAviso";
			this.lbAviso.Size = new System.Drawing.Size(717, 12);
			this.lbAviso.TabIndex = 26;
			this.lbAviso.Text = "Para inserir o(s)  Município(s) de Descarregamento é necessário preencher a UF de Descarregamento na aba \"Dados\"";
			// 
			// tbcInfDocto
			// 
			this.tbcInfDocto.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right);
			this.tbcInfDocto.Controls.Add(this.tbpMunDescarregados);
			this.tbcInfDocto.Controls.Add(this.tbpNfe);
			this.tbcInfDocto.Controls.Add(this.tbpCTe);
			this.tbcInfDocto.Location = new System.Drawing.Point(6, 23);
			this.tbcInfDocto.Name = "tbcInfDocto";
			this.tbcInfDocto.SelectedIndex = 0;
			this.tbcInfDocto.Size = new System.Drawing.Size(978, 501);
			this.tbcInfDocto.TabIndex = 0;
			// 
			// tbpMunDescarregados
			// 
			this.tbpMunDescarregados.AutoScroll = true;
			this.tbpMunDescarregados.BackColor = System.Drawing.Color.White;
			this.tbpMunDescarregados.Controls.Add(this.gbMunDeDescarregamento);
			this.tbpMunDescarregados.Location = new System.Drawing.Point(4, 22);
			this.tbpMunDescarregados.Name = "tbpMunDescarregados";
			this.tbpMunDescarregados.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.tbpMunDescarregados.Size = new System.Drawing.Size(970, 475);
			this.tbpMunDescarregados.TabIndex = 0;
			this.tbpMunDescarregados.Text = "Municípios de Descarregamento";
			// 
			// gbMunDeDescarregamento
			// 
			this.gbMunDeDescarregamento.BackColor = System.Drawing.Color.White;
			this.gbMunDeDescarregamento.Controls.Add(this.btExcluirMunDeDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.btIncluirMunDeDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.lbMunDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.cbMunDeDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.cbUfMunDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.lbUfMunDeDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.btExcluirDescarregamento);
			this.gbMunDeDescarregamento.Controls.Add(this.dgvMunDeDescarregamento);
			this.gbMunDeDescarregamento.Location = new System.Drawing.Point(6, 6);
			this.gbMunDeDescarregamento.Name = "gbMunDeDescarregamento";
			this.gbMunDeDescarregamento.Size = new System.Drawing.Size(971, 329);
			this.gbMunDeDescarregamento.TabIndex = 0;
			this.gbMunDeDescarregamento.TabStop = false;
			this.gbMunDeDescarregamento.Text = "Município (100) no Máximo";
			// 
			// btExcluirMunDeDescarregamento
			// 
			this.btExcluirMunDeDescarregamento.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btExcluirMunDeDescarregamento.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirMunDeDescarregamento.FlatAppearance.BorderSize = 0;
			this.btExcluirMunDeDescarregamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirMunDeDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirMunDeDescarregamento.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btExcluirMunDeDescarregamento.Image = (System.Drawing.Image)(resources.GetObject("btExcluirMunDeDescarregamento.Image"));
			this.btExcluirMunDeDescarregamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirMunDeDescarregamento.Location = new System.Drawing.Point(91, 295);
			this.btExcluirMunDeDescarregamento.Name = "btExcluirMunDeDescarregamento";
			this.btExcluirMunDeDescarregamento.Size = new System.Drawing.Size(73, 28);
			this.btExcluirMunDeDescarregamento.TabIndex = 3;
			this.btExcluirMunDeDescarregamento.Text = "EXCLUIR";
			this.btExcluirMunDeDescarregamento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirMunDeDescarregamento.UseVisualStyleBackColor = false;
			this.btExcluirMunDeDescarregamento.Click += new System.EventHandler(this.BtExcluirMunDeDescarregamentoClick);
			// 
			// btIncluirMunDeDescarregamento
			// 
			this.btIncluirMunDeDescarregamento.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btIncluirMunDeDescarregamento.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirMunDeDescarregamento.FlatAppearance.BorderSize = 0;
			this.btIncluirMunDeDescarregamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirMunDeDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirMunDeDescarregamento.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btIncluirMunDeDescarregamento.Image = (System.Drawing.Image)(resources.GetObject("btIncluirMunDeDescarregamento.Image"));
			this.btIncluirMunDeDescarregamento.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirMunDeDescarregamento.Location = new System.Drawing.Point(10, 295);
			this.btIncluirMunDeDescarregamento.Name = "btIncluirMunDeDescarregamento";
			this.btIncluirMunDeDescarregamento.Size = new System.Drawing.Size(75, 28);
			this.btIncluirMunDeDescarregamento.TabIndex = 2;
			this.btIncluirMunDeDescarregamento.Text = "INCLUIR";
			this.btIncluirMunDeDescarregamento.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirMunDeDescarregamento.UseVisualStyleBackColor = false;
			this.btIncluirMunDeDescarregamento.Click += new System.EventHandler(this.BtIncluirMunDeDescarregamentoClick);
			// 
			// lbMunDescarregamento
			// 
			this.lbMunDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbMunDescarregamento.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbMunDescarregamento.Location = new System.Drawing.Point(150, 22);
			this.lbMunDescarregamento.Name = "lbMunDescarregamento";
			this.lbMunDescarregamento.Size = new System.Drawing.Size(54, 16);
			this.lbMunDescarregamento.TabIndex = 29;
			this.lbMunDescarregamento.Text = "Município";
			// 
			// cbMunDeDescarregamento
			// 
			this.cbMunDeDescarregamento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbMunDeDescarregamento.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbMunDeDescarregamento.DisplayMember = "MunicipioDes";
			this.cbMunDeDescarregamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMunDeDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbMunDeDescarregamento.FormattingEnabled = true;
			this.cbMunDeDescarregamento.Location = new System.Drawing.Point(208, 18);
			this.cbMunDeDescarregamento.Name = "cbMunDeDescarregamento";
			this.cbMunDeDescarregamento.Size = new System.Drawing.Size(326, 21);
			this.cbMunDeDescarregamento.TabIndex = 1;
			this.cbMunDeDescarregamento.ValueMember = "MunicipioCod";
			// 
			// cbUfMunDescarregamento
			// 
			this.cbUfMunDescarregamento.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUfMunDescarregamento.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUfMunDescarregamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUfMunDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbUfMunDescarregamento.FormattingEnabled = true;
			this.cbUfMunDescarregamento.Location = new System.Drawing.Point(47, 18);
			this.cbUfMunDescarregamento.Name = "cbUfMunDescarregamento";
			this.cbUfMunDescarregamento.Size = new System.Drawing.Size(87, 21);
			this.cbUfMunDescarregamento.TabIndex = 0;
			this.cbUfMunDescarregamento.SelectedIndexChanged += new System.EventHandler(this.CbUfMunDescarregamentoSelectedIndexChanged);
			// 
			// lbUfMunDeDescarregamento
			// 
			this.lbUfMunDeDescarregamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbUfMunDeDescarregamento.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbUfMunDeDescarregamento.Location = new System.Drawing.Point(24, 22);
			this.lbUfMunDeDescarregamento.Name = "lbUfMunDeDescarregamento";
			this.lbUfMunDeDescarregamento.Size = new System.Drawing.Size(34, 17);
			this.lbUfMunDeDescarregamento.TabIndex = 26;
			this.lbUfMunDeDescarregamento.Text = "UF";
			// 
			// btExcluirDescarregamento
			// 
			this.btExcluirDescarregamento.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btExcluirDescarregamento.Location = new System.Drawing.Point(96, 439);
			this.btExcluirDescarregamento.Name = "btExcluirDescarregamento";
			this.btExcluirDescarregamento.Size = new System.Drawing.Size(75, 23);
			this.btExcluirDescarregamento.TabIndex = 2;
			this.btExcluirDescarregamento.Text = "Excluir";
			this.btExcluirDescarregamento.UseVisualStyleBackColor = true;
			// 
			// dgvMunDeDescarregamento
			// 
			this.dgvMunDeDescarregamento.AllowUserToAddRows = false;
			this.dgvMunDeDescarregamento.AllowUserToDeleteRows = false;
			dataGridViewCellStyle94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvMunDeDescarregamento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle94;
			this.dgvMunDeDescarregamento.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right);
			this.dgvMunDeDescarregamento.BackgroundColor = System.Drawing.Color.White;
			this.dgvMunDeDescarregamento.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvMunDeDescarregamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMunDeDescarregamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.UFDes,
									this.MunicipioDesc,
									this.MunicipioCodi});
			this.dgvMunDeDescarregamento.Location = new System.Drawing.Point(6, 47);
			this.dgvMunDeDescarregamento.MultiSelect = false;
			this.dgvMunDeDescarregamento.Name = "dgvMunDeDescarregamento";
			this.dgvMunDeDescarregamento.ReadOnly = true;
			dataGridViewCellStyle95.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
			dataGridViewCellStyle95.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvMunDeDescarregamento.RowsDefaultCellStyle = dataGridViewCellStyle95;
			this.dgvMunDeDescarregamento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMunDeDescarregamento.Size = new System.Drawing.Size(915, 242);
			this.dgvMunDeDescarregamento.TabIndex = 4;
			this.dgvMunDeDescarregamento.TabStop = false;
			// 
			// UFDes
			// 
			this.UFDes.DataPropertyName = "Uf";
			dataGridViewCellStyle96.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.UFDes.DefaultCellStyle = dataGridViewCellStyle96;
			this.UFDes.HeaderText = "UF";
			this.UFDes.MinimumWidth = 250;
			this.UFDes.Name = "UFDes";
			this.UFDes.ReadOnly = true;
			this.UFDes.Width = 250;
			// 
			// MunicipioDesc
			// 
			this.MunicipioDesc.DataPropertyName = "MunicipioDes";
			dataGridViewCellStyle97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.MunicipioDesc.DefaultCellStyle = dataGridViewCellStyle97;
			this.MunicipioDesc.HeaderText = "Município";
			this.MunicipioDesc.MinimumWidth = 600;
			this.MunicipioDesc.Name = "MunicipioDesc";
			this.MunicipioDesc.ReadOnly = true;
			this.MunicipioDesc.Width = 600;
			// 
			// MunicipioCodi
			// 
			this.MunicipioCodi.DataPropertyName = "MunicipioCod";
			dataGridViewCellStyle98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.MunicipioCodi.DefaultCellStyle = dataGridViewCellStyle98;
			this.MunicipioCodi.HeaderText = "IBGE";
			this.MunicipioCodi.Name = "MunicipioCodi";
			this.MunicipioCodi.ReadOnly = true;
			this.MunicipioCodi.Visible = false;
			// 
			// tbpNfe
			// 
			this.tbpNfe.AutoScroll = true;
			this.tbpNfe.BackColor = System.Drawing.Color.White;
			this.tbpNfe.Controls.Add(this.gbNFe);
			this.tbpNfe.Location = new System.Drawing.Point(4, 22);
			this.tbpNfe.Name = "tbpNfe";
			this.tbpNfe.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.tbpNfe.Size = new System.Drawing.Size(970, 475);
			this.tbpNfe.TabIndex = 1;
			this.tbpNfe.Text = "Nota Fiscal Eletrônica";
			this.tbpNfe.Enter += new System.EventHandler(this.TbpNfeEnter);
			// 
			// gbNFe
			// 
			this.gbNFe.BackColor = System.Drawing.Color.White;
			this.gbNFe.Controls.Add(this.lbMunNFe);
			this.gbNFe.Controls.Add(this.cbMunNFe);
			this.gbNFe.Controls.Add(this.cbUfNFe);
			this.gbNFe.Controls.Add(this.lbUfNfe);
			this.gbNFe.Controls.Add(this.btSelNFeDMS);
			this.gbNFe.Controls.Add(this.btEditarNFe);
			this.gbNFe.Controls.Add(this.btExcluirNFe);
			this.gbNFe.Controls.Add(this.btIncluirNFe);
			this.gbNFe.Controls.Add(this.groupBox7);
			this.gbNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.gbNFe.Location = new System.Drawing.Point(6, 6);
			this.gbNFe.Name = "gbNFe";
			this.gbNFe.Size = new System.Drawing.Size(958, 336);
			this.gbNFe.TabIndex = 0;
			this.gbNFe.TabStop = false;
			this.gbNFe.Text = "NF-e\'s";
			// 
			// lbMunNFe
			// 
			this.lbMunNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbMunNFe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbMunNFe.Location = new System.Drawing.Point(170, 15);
			this.lbMunNFe.Name = "lbMunNFe";
			this.lbMunNFe.Size = new System.Drawing.Size(55, 16);
			this.lbMunNFe.TabIndex = 33;
			this.lbMunNFe.Text = "Município";
			// 
			// cbMunNFe
			// 
			this.cbMunNFe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbMunNFe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbMunNFe.DisplayMember = "MunicipioDes";
			this.cbMunNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMunNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbMunNFe.FormattingEnabled = true;
			this.cbMunNFe.Location = new System.Drawing.Point(228, 12);
			this.cbMunNFe.Name = "cbMunNFe";
			this.cbMunNFe.Size = new System.Drawing.Size(326, 21);
			this.cbMunNFe.TabIndex = 1;
			this.cbMunNFe.ValueMember = "MunicipioCod";
			this.cbMunNFe.SelectedIndexChanged += new System.EventHandler(this.CbMunNFeSelectedIndexChanged);
			// 
			// cbUfNFe
			// 
			this.cbUfNFe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUfNFe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUfNFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUfNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbUfNFe.FormattingEnabled = true;
			this.cbUfNFe.Location = new System.Drawing.Point(71, 12);
			this.cbUfNFe.Name = "cbUfNFe";
			this.cbUfNFe.Size = new System.Drawing.Size(87, 21);
			this.cbUfNFe.TabIndex = 0;
			this.cbUfNFe.SelectedIndexChanged += new System.EventHandler(this.CbUfNFeSelectedIndexChanged);
			// 
			// lbUfNfe
			// 
			this.lbUfNfe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbUfNfe.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbUfNfe.Location = new System.Drawing.Point(44, 15);
			this.lbUfNfe.Name = "lbUfNfe";
			this.lbUfNfe.Size = new System.Drawing.Size(24, 16);
			this.lbUfNfe.TabIndex = 32;
			this.lbUfNfe.Text = "UF";
			// 
			// btSelNFeDMS
			// 
			this.btSelNFeDMS.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btSelNFeDMS.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSelNFeDMS.FlatAppearance.BorderSize = 0;
			this.btSelNFeDMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSelNFeDMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btSelNFeDMS.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btSelNFeDMS.Image = (System.Drawing.Image)(resources.GetObject("btSelNFeDMS.Image"));
			this.btSelNFeDMS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSelNFeDMS.Location = new System.Drawing.Point(257, 303);
			this.btSelNFeDMS.Name = "btSelNFeDMS";
			this.btSelNFeDMS.Size = new System.Drawing.Size(129, 28);
			this.btSelNFeDMS.TabIndex = 5;
			this.btSelNFeDMS.Text = "SELECIONAR NF-E";
			this.btSelNFeDMS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSelNFeDMS.UseVisualStyleBackColor = false;
			this.btSelNFeDMS.Click += new System.EventHandler(this.BtSelNFeDMSClick);
			// 
			// btEditarNFe
			// 
			this.btEditarNFe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btEditarNFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEditarNFe.FlatAppearance.BorderSize = 0;
			this.btEditarNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEditarNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btEditarNFe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btEditarNFe.Image = (System.Drawing.Image)(resources.GetObject("btEditarNFe.Image"));
			this.btEditarNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEditarNFe.Location = new System.Drawing.Point(95, 303);
			this.btEditarNFe.Name = "btEditarNFe";
			this.btEditarNFe.Size = new System.Drawing.Size(77, 28);
			this.btEditarNFe.TabIndex = 3;
			this.btEditarNFe.Text = "EDITAR";
			this.btEditarNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditarNFe.UseVisualStyleBackColor = false;
			this.btEditarNFe.Click += new System.EventHandler(this.BtEditarNFeClick);
			// 
			// btExcluirNFe
			// 
			this.btExcluirNFe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btExcluirNFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirNFe.FlatAppearance.BorderSize = 0;
			this.btExcluirNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirNFe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btExcluirNFe.Image = (System.Drawing.Image)(resources.GetObject("btExcluirNFe.Image"));
			this.btExcluirNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirNFe.Location = new System.Drawing.Point(176, 303);
			this.btExcluirNFe.Name = "btExcluirNFe";
			this.btExcluirNFe.Size = new System.Drawing.Size(77, 28);
			this.btExcluirNFe.TabIndex = 4;
			this.btExcluirNFe.Text = "EXCLUIR";
			this.btExcluirNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirNFe.UseVisualStyleBackColor = false;
			this.btExcluirNFe.Click += new System.EventHandler(this.BtExcluirNFeClick);
			// 
			// btIncluirNFe
			// 
			this.btIncluirNFe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btIncluirNFe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirNFe.FlatAppearance.BorderSize = 0;
			this.btIncluirNFe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirNFe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btIncluirNFe.Image = (System.Drawing.Image)(resources.GetObject("btIncluirNFe.Image"));
			this.btIncluirNFe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirNFe.Location = new System.Drawing.Point(16, 303);
			this.btIncluirNFe.Name = "btIncluirNFe";
			this.btIncluirNFe.Size = new System.Drawing.Size(77, 28);
			this.btIncluirNFe.TabIndex = 2;
			this.btIncluirNFe.Text = "INCLUIR";
			this.btIncluirNFe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirNFe.UseVisualStyleBackColor = false;
			this.btIncluirNFe.Click += new System.EventHandler(this.BtIncluirNFeClick);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.dgvNFes);
			this.groupBox7.Location = new System.Drawing.Point(12, 38);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(939, 261);
			this.groupBox7.TabIndex = 0;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Documentos (2000 no Máximo)";
			// 
			// dgvNFes
			// 
			this.dgvNFes.AllowUserToAddRows = false;
			this.dgvNFes.AllowUserToDeleteRows = false;
			dataGridViewCellStyle99.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvNFes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle99;
			this.dgvNFes.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right);
			this.dgvNFes.BackgroundColor = System.Drawing.Color.White;
			this.dgvNFes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvNFes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNFes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ChaveAcesso,
									this.Emissao,
									this.CPFCNPJDestinatario,
									this.Valor,
									this.IndReentrega,
									this.qtdUnidTransp,
									this.seqnfe});
			this.dgvNFes.Location = new System.Drawing.Point(7, 19);
			this.dgvNFes.MultiSelect = false;
			this.dgvNFes.Name = "dgvNFes";
			this.dgvNFes.ReadOnly = true;
			dataGridViewCellStyle100.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
			dataGridViewCellStyle100.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvNFes.RowsDefaultCellStyle = dataGridViewCellStyle100;
			this.dgvNFes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvNFes.Size = new System.Drawing.Size(926, 232);
			this.dgvNFes.TabIndex = 3;
			this.dgvNFes.TabStop = false;
			this.dgvNFes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNFesCellDoubleClick);
			// 
			// ChaveAcesso
			// 
			this.ChaveAcesso.DataPropertyName = "ChaveAcesso";
			dataGridViewCellStyle101.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.ChaveAcesso.DefaultCellStyle = dataGridViewCellStyle101;
			this.ChaveAcesso.HeaderText = "Chave de Acesso";
			this.ChaveAcesso.MinimumWidth = 320;
			this.ChaveAcesso.Name = "ChaveAcesso";
			this.ChaveAcesso.ReadOnly = true;
			this.ChaveAcesso.Width = 320;
			// 
			// Emissao
			// 
			this.Emissao.DataPropertyName = "Emissao";
			dataGridViewCellStyle102.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.Emissao.DefaultCellStyle = dataGridViewCellStyle102;
			this.Emissao.HeaderText = "Data Emissão";
			this.Emissao.MinimumWidth = 100;
			this.Emissao.Name = "Emissao";
			this.Emissao.ReadOnly = true;
			// 
			// CPFCNPJDestinatario
			// 
			this.CPFCNPJDestinatario.DataPropertyName = "CPFCNPJDestinatario";
			dataGridViewCellStyle103.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.CPFCNPJDestinatario.DefaultCellStyle = dataGridViewCellStyle103;
			this.CPFCNPJDestinatario.HeaderText = "Destinatário";
			this.CPFCNPJDestinatario.MinimumWidth = 100;
			this.CPFCNPJDestinatario.Name = "CPFCNPJDestinatario";
			this.CPFCNPJDestinatario.ReadOnly = true;
			this.CPFCNPJDestinatario.Width = 150;
			// 
			// Valor
			// 
			this.Valor.DataPropertyName = "Valor";
			dataGridViewCellStyle104.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.Valor.DefaultCellStyle = dataGridViewCellStyle104;
			this.Valor.HeaderText = "Valor";
			this.Valor.MinimumWidth = 100;
			this.Valor.Name = "Valor";
			this.Valor.ReadOnly = true;
			this.Valor.Width = 120;
			// 
			// IndReentrega
			// 
			this.IndReentrega.DataPropertyName = "indReentrega";
			this.IndReentrega.HeaderText = "IndReentrega";
			this.IndReentrega.Name = "IndReentrega";
			this.IndReentrega.ReadOnly = true;
			this.IndReentrega.Visible = false;
			this.IndReentrega.Width = 10;
			// 
			// qtdUnidTransp
			// 
			dataGridViewCellStyle105.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.qtdUnidTransp.DefaultCellStyle = dataGridViewCellStyle105;
			this.qtdUnidTransp.HeaderText = "Qtde Unid. Transp.";
			this.qtdUnidTransp.Name = "qtdUnidTransp";
			this.qtdUnidTransp.ReadOnly = true;
			// 
			// seqnfe
			// 
			this.seqnfe.DataPropertyName = "seqnfe";
			this.seqnfe.HeaderText = "seqnfe";
			this.seqnfe.Name = "seqnfe";
			this.seqnfe.ReadOnly = true;
			this.seqnfe.Visible = false;
			// 
			// tbpCTe
			// 
			this.tbpCTe.AutoScroll = true;
			this.tbpCTe.BackColor = System.Drawing.Color.White;
			this.tbpCTe.Controls.Add(this.groupBox16);
			this.tbpCTe.Location = new System.Drawing.Point(4, 22);
			this.tbpCTe.Name = "tbpCTe";
			this.tbpCTe.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.tbpCTe.Size = new System.Drawing.Size(970, 475);
			this.tbpCTe.TabIndex = 2;
			this.tbpCTe.Text = "Conhecimento de Transporte";
			this.tbpCTe.Enter += new System.EventHandler(this.TbpCTeEnter);
			// 
			// groupBox16
			// 
			this.groupBox16.BackColor = System.Drawing.Color.White;
			this.groupBox16.Controls.Add(this.label6);
			this.groupBox16.Controls.Add(this.cbMunCTe);
			this.groupBox16.Controls.Add(this.cbUFCTe);
			this.groupBox16.Controls.Add(this.label7);
			this.groupBox16.Controls.Add(this.BtEditarCTe);
			this.groupBox16.Controls.Add(this.BtExcluirCTe);
			this.groupBox16.Controls.Add(this.btIncluirCTe);
			this.groupBox16.Controls.Add(this.groupBox17);
			this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.groupBox16.Location = new System.Drawing.Point(6, 6);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(958, 336);
			this.groupBox16.TabIndex = 1;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "CT-e\'s";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(170, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(55, 16);
			this.label6.TabIndex = 33;
			this.label6.Text = "Município";
			// 
			// cbMunCTe
			// 
			this.cbMunCTe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbMunCTe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbMunCTe.DisplayMember = "MunicipioDes";
			this.cbMunCTe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMunCTe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbMunCTe.FormattingEnabled = true;
			this.cbMunCTe.Location = new System.Drawing.Point(228, 12);
			this.cbMunCTe.Name = "cbMunCTe";
			this.cbMunCTe.Size = new System.Drawing.Size(326, 21);
			this.cbMunCTe.TabIndex = 1;
			this.cbMunCTe.ValueMember = "MunicipioCod";
			this.cbMunCTe.SelectedIndexChanged += new System.EventHandler(this.CbMunCTeSelectedIndexChanged);
			// 
			// cbUFCTe
			// 
			this.cbUFCTe.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.cbUFCTe.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUFCTe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUFCTe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbUFCTe.FormattingEnabled = true;
			this.cbUFCTe.Location = new System.Drawing.Point(71, 12);
			this.cbUFCTe.Name = "cbUFCTe";
			this.cbUFCTe.Size = new System.Drawing.Size(87, 21);
			this.cbUFCTe.TabIndex = 0;
			this.cbUFCTe.SelectedIndexChanged += new System.EventHandler(this.CbUFCTeSelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label7.Location = new System.Drawing.Point(44, 15);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(24, 16);
			this.label7.TabIndex = 32;
			this.label7.Text = "UF";
			// 
			// BtEditarCTe
			// 
			this.BtEditarCTe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.BtEditarCTe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtEditarCTe.FlatAppearance.BorderSize = 0;
			this.BtEditarCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtEditarCTe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.BtEditarCTe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.BtEditarCTe.Image = (System.Drawing.Image)(resources.GetObject("BtEditarCTe.Image"));
			this.BtEditarCTe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtEditarCTe.Location = new System.Drawing.Point(95, 303);
			this.BtEditarCTe.Name = "BtEditarCTe";
			this.BtEditarCTe.Size = new System.Drawing.Size(77, 28);
			this.BtEditarCTe.TabIndex = 3;
			this.BtEditarCTe.Text = "EDITAR";
			this.BtEditarCTe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtEditarCTe.UseVisualStyleBackColor = false;
			this.BtEditarCTe.Click += new System.EventHandler(this.BtEditarNFeClick);
			// 
			// BtExcluirCTe
			// 
			this.BtExcluirCTe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.BtExcluirCTe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtExcluirCTe.FlatAppearance.BorderSize = 0;
			this.BtExcluirCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtExcluirCTe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.BtExcluirCTe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.BtExcluirCTe.Image = (System.Drawing.Image)(resources.GetObject("BtExcluirCTe.Image"));
			this.BtExcluirCTe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtExcluirCTe.Location = new System.Drawing.Point(176, 303);
			this.BtExcluirCTe.Name = "BtExcluirCTe";
			this.BtExcluirCTe.Size = new System.Drawing.Size(77, 28);
			this.BtExcluirCTe.TabIndex = 4;
			this.BtExcluirCTe.Text = "EXCLUIR";
			this.BtExcluirCTe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.BtExcluirCTe.UseVisualStyleBackColor = false;
			this.BtExcluirCTe.Click += new System.EventHandler(this.BtExcluirNFeClick);
			// 
			// btIncluirCTe
			// 
			this.btIncluirCTe.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btIncluirCTe.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirCTe.FlatAppearance.BorderSize = 0;
			this.btIncluirCTe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirCTe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirCTe.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btIncluirCTe.Image = (System.Drawing.Image)(resources.GetObject("btIncluirCTe.Image"));
			this.btIncluirCTe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirCTe.Location = new System.Drawing.Point(16, 303);
			this.btIncluirCTe.Name = "btIncluirCTe";
			this.btIncluirCTe.Size = new System.Drawing.Size(77, 28);
			this.btIncluirCTe.TabIndex = 2;
			this.btIncluirCTe.Text = "INCLUIR";
			this.btIncluirCTe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirCTe.UseVisualStyleBackColor = false;
			this.btIncluirCTe.Click += new System.EventHandler(this.BtIncluirNFeClick);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.dgvCTes);
			this.groupBox17.Location = new System.Drawing.Point(12, 38);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(939, 261);
			this.groupBox17.TabIndex = 0;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Documentos (2000 no Máximo)";
			// 
			// dgvCTes
			// 
			this.dgvCTes.AllowUserToAddRows = false;
			this.dgvCTes.AllowUserToDeleteRows = false;
			dataGridViewCellStyle106.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvCTes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle106;
			this.dgvCTes.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right);
			this.dgvCTes.BackgroundColor = System.Drawing.Color.White;
			this.dgvCTes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvCTes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCTes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.ChaveAcessoCte,
									this.ValorCTe,
									this.indReentregaCTe,
									this.qtdUnidTranspCTe,
									this.seqnfeCTe});
			this.dgvCTes.Location = new System.Drawing.Point(7, 19);
			this.dgvCTes.MultiSelect = false;
			this.dgvCTes.Name = "dgvCTes";
			this.dgvCTes.ReadOnly = true;
			dataGridViewCellStyle107.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
			dataGridViewCellStyle107.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvCTes.RowsDefaultCellStyle = dataGridViewCellStyle107;
			this.dgvCTes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCTes.Size = new System.Drawing.Size(644, 232);
			this.dgvCTes.TabIndex = 3;
			this.dgvCTes.TabStop = false;
			this.dgvCTes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCTesCellDoubleClick);
			// 
			// ChaveAcessoCte
			// 
			dataGridViewCellStyle108.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.ChaveAcessoCte.DefaultCellStyle = dataGridViewCellStyle108;
			this.ChaveAcessoCte.HeaderText = "ChaveAcesso";
			this.ChaveAcessoCte.Name = "ChaveAcessoCte";
			this.ChaveAcessoCte.ReadOnly = true;
			this.ChaveAcessoCte.Width = 320;
			// 
			// ValorCTe
			// 
			dataGridViewCellStyle109.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.ValorCTe.DefaultCellStyle = dataGridViewCellStyle109;
			this.ValorCTe.HeaderText = "Valor";
			this.ValorCTe.Name = "ValorCTe";
			this.ValorCTe.ReadOnly = true;
			this.ValorCTe.Width = 120;
			// 
			// indReentregaCTe
			// 
			dataGridViewCellStyle110.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.indReentregaCTe.DefaultCellStyle = dataGridViewCellStyle110;
			this.indReentregaCTe.HeaderText = "indReentrega";
			this.indReentregaCTe.Name = "indReentregaCTe";
			this.indReentregaCTe.ReadOnly = true;
			this.indReentregaCTe.Visible = false;
			this.indReentregaCTe.Width = 10;
			// 
			// qtdUnidTranspCTe
			// 
			dataGridViewCellStyle111.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.qtdUnidTranspCTe.DefaultCellStyle = dataGridViewCellStyle111;
			this.qtdUnidTranspCTe.HeaderText = "Qtde Unid. Transp.";
			this.qtdUnidTranspCTe.Name = "qtdUnidTranspCTe";
			this.qtdUnidTranspCTe.ReadOnly = true;
			// 
			// seqnfeCTe
			// 
			dataGridViewCellStyle112.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.seqnfeCTe.DefaultCellStyle = dataGridViewCellStyle112;
			this.seqnfeCTe.HeaderText = "seqnfe";
			this.seqnfeCTe.Name = "seqnfeCTe";
			this.seqnfeCTe.ReadOnly = true;
			this.seqnfeCTe.Visible = false;
			// 
			// tbpSeguroCarga
			// 
			this.tbpSeguroCarga.AutoScroll = true;
			this.tbpSeguroCarga.Controls.Add(this.groupBox15);
			this.tbpSeguroCarga.Location = new System.Drawing.Point(4, 22);
			this.tbpSeguroCarga.Name = "tbpSeguroCarga";
			this.tbpSeguroCarga.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.tbpSeguroCarga.Size = new System.Drawing.Size(990, 549);
			this.tbpSeguroCarga.TabIndex = 8;
			this.tbpSeguroCarga.Text = "Seguro da Carga";
			this.tbpSeguroCarga.UseVisualStyleBackColor = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.btEditarSeguro);
			this.groupBox15.Controls.Add(this.dgvSeguroCarga);
			this.groupBox15.Controls.Add(this.btExcluirSeguro);
			this.groupBox15.Controls.Add(this.btIncluirSeguro);
			this.groupBox15.Location = new System.Drawing.Point(15, 6);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(960, 360);
			this.groupBox15.TabIndex = 41;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Informações do Seguro de Carga";
			// 
			// btEditarSeguro
			// 
			this.btEditarSeguro.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btEditarSeguro.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEditarSeguro.FlatAppearance.BorderSize = 0;
			this.btEditarSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEditarSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btEditarSeguro.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btEditarSeguro.Image = (System.Drawing.Image)(resources.GetObject("btEditarSeguro.Image"));
			this.btEditarSeguro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEditarSeguro.Location = new System.Drawing.Point(87, 321);
			this.btEditarSeguro.Name = "btEditarSeguro";
			this.btEditarSeguro.Size = new System.Drawing.Size(77, 28);
			this.btEditarSeguro.TabIndex = 10;
			this.btEditarSeguro.Text = "EDITAR";
			this.btEditarSeguro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditarSeguro.UseVisualStyleBackColor = false;
			this.btEditarSeguro.Click += new System.EventHandler(this.BtEditarSeguroClick);
			// 
			// dgvSeguroCarga
			// 
			this.dgvSeguroCarga.AllowUserToAddRows = false;
			this.dgvSeguroCarga.AllowUserToDeleteRows = false;
			dataGridViewCellStyle113.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.dgvSeguroCarga.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle113;
			this.dgvSeguroCarga.Anchor = (System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right);
			this.dgvSeguroCarga.BackgroundColor = System.Drawing.Color.White;
			this.dgvSeguroCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvSeguroCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvSeguroCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.Responsavel,
									this.CPF_CNPJ_RespSeguro,
									this.NomeSeguradora,
									this.CNPJ_Seguradora,
									this.NroApolice,
									this.seq_seguro});
			this.dgvSeguroCarga.Location = new System.Drawing.Point(6, 19);
			this.dgvSeguroCarga.MultiSelect = false;
			this.dgvSeguroCarga.Name = "dgvSeguroCarga";
			this.dgvSeguroCarga.ReadOnly = true;
			dataGridViewCellStyle114.SelectionBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (235)))), ((int) (((byte) (235)))), ((int) (((byte) (235)))));
			dataGridViewCellStyle114.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvSeguroCarga.RowsDefaultCellStyle = dataGridViewCellStyle114;
			this.dgvSeguroCarga.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvSeguroCarga.Size = new System.Drawing.Size(948, 274);
			this.dgvSeguroCarga.TabIndex = 9;
			this.dgvSeguroCarga.TabStop = false;
			this.dgvSeguroCarga.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSeguroCargaCellDoubleClick);
			// 
			// Responsavel
			// 
			dataGridViewCellStyle115.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.Responsavel.DefaultCellStyle = dataGridViewCellStyle115;
			this.Responsavel.HeaderText = "Responsável";
			this.Responsavel.Name = "Responsavel";
			this.Responsavel.ReadOnly = true;
			this.Responsavel.Width = 250;
			// 
			// CPF_CNPJ_RespSeguro
			// 
			dataGridViewCellStyle116.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.CPF_CNPJ_RespSeguro.DefaultCellStyle = dataGridViewCellStyle116;
			this.CPF_CNPJ_RespSeguro.HeaderText = "CPF/CNPJ Resp.";
			this.CPF_CNPJ_RespSeguro.Name = "CPF_CNPJ_RespSeguro";
			this.CPF_CNPJ_RespSeguro.ReadOnly = true;
			this.CPF_CNPJ_RespSeguro.Width = 150;
			// 
			// NomeSeguradora
			// 
			dataGridViewCellStyle117.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NomeSeguradora.DefaultCellStyle = dataGridViewCellStyle117;
			this.NomeSeguradora.HeaderText = "Nome Seguradora";
			this.NomeSeguradora.Name = "NomeSeguradora";
			this.NomeSeguradora.ReadOnly = true;
			this.NomeSeguradora.Width = 200;
			// 
			// CNPJ_Seguradora
			// 
			dataGridViewCellStyle118.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.CNPJ_Seguradora.DefaultCellStyle = dataGridViewCellStyle118;
			this.CNPJ_Seguradora.HeaderText = "CNPJ Seguradora";
			this.CNPJ_Seguradora.Name = "CNPJ_Seguradora";
			this.CNPJ_Seguradora.ReadOnly = true;
			this.CNPJ_Seguradora.Width = 150;
			// 
			// NroApolice
			// 
			dataGridViewCellStyle119.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.NroApolice.DefaultCellStyle = dataGridViewCellStyle119;
			this.NroApolice.HeaderText = "Nro Apólice";
			this.NroApolice.Name = "NroApolice";
			this.NroApolice.ReadOnly = true;
			this.NroApolice.Width = 150;
			// 
			// seq_seguro
			// 
			dataGridViewCellStyle120.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
			this.seq_seguro.DefaultCellStyle = dataGridViewCellStyle120;
			this.seq_seguro.HeaderText = "Seq. Seguro";
			this.seq_seguro.Name = "seq_seguro";
			this.seq_seguro.ReadOnly = true;
			this.seq_seguro.Visible = false;
			// 
			// btExcluirSeguro
			// 
			this.btExcluirSeguro.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btExcluirSeguro.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirSeguro.FlatAppearance.BorderSize = 0;
			this.btExcluirSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirSeguro.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btExcluirSeguro.Image = (System.Drawing.Image)(resources.GetObject("btExcluirSeguro.Image"));
			this.btExcluirSeguro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirSeguro.Location = new System.Drawing.Point(170, 321);
			this.btExcluirSeguro.Name = "btExcluirSeguro";
			this.btExcluirSeguro.Size = new System.Drawing.Size(73, 28);
			this.btExcluirSeguro.TabIndex = 8;
			this.btExcluirSeguro.Text = "EXCLUIR";
			this.btExcluirSeguro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirSeguro.UseVisualStyleBackColor = false;
			this.btExcluirSeguro.Click += new System.EventHandler(this.BtExcluirSeguroClick);
			// 
			// btIncluirSeguro
			// 
			this.btIncluirSeguro.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.btIncluirSeguro.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirSeguro.FlatAppearance.BorderSize = 0;
			this.btIncluirSeguro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirSeguro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirSeguro.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.btIncluirSeguro.Image = (System.Drawing.Image)(resources.GetObject("btIncluirSeguro.Image"));
			this.btIncluirSeguro.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirSeguro.Location = new System.Drawing.Point(6, 321);
			this.btIncluirSeguro.Name = "btIncluirSeguro";
			this.btIncluirSeguro.Size = new System.Drawing.Size(75, 28);
			this.btIncluirSeguro.TabIndex = 7;
			this.btIncluirSeguro.Text = "INCLUIR";
			this.btIncluirSeguro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirSeguro.UseVisualStyleBackColor = false;
			this.btIncluirSeguro.Click += new System.EventHandler(this.BtIncluirSeguroClick);
			// 
			// tbProdPredominante
			// 
			this.tbProdPredominante.AutoScroll = true;
			this.tbProdPredominante.Controls.Add(this.gbProdutoPredominante);
			this.tbProdPredominante.Location = new System.Drawing.Point(4, 22);
			this.tbProdPredominante.Name = "tbProdPredominante";
			this.tbProdPredominante.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
			this.tbProdPredominante.Size = new System.Drawing.Size(990, 549);
			this.tbProdPredominante.TabIndex = 9;
			this.tbProdPredominante.Text = "Produto Predominante";
			this.tbProdPredominante.UseVisualStyleBackColor = true;
			// 
			// gbProdutoPredominante
			// 
			this.gbProdutoPredominante.Controls.Add(this.BtLimpaCamposProdPre);
			this.gbProdutoPredominante.Controls.Add(this.gbInfLotacao);
			this.gbProdutoPredominante.Controls.Add(this.txtNCM);
			this.gbProdutoPredominante.Controls.Add(this.lbNCM);
			this.gbProdutoPredominante.Controls.Add(this.txtGtin);
			this.gbProdutoPredominante.Controls.Add(this.lbGtin);
			this.gbProdutoPredominante.Controls.Add(this.txtDescricaoProd);
			this.gbProdutoPredominante.Controls.Add(this.lbDescProduto);
			this.gbProdutoPredominante.Controls.Add(this.cbTipoCarga);
			this.gbProdutoPredominante.Controls.Add(this.lbtipocarga);
			this.gbProdutoPredominante.Location = new System.Drawing.Point(8, 6);
			this.gbProdutoPredominante.Name = "gbProdutoPredominante";
			this.gbProdutoPredominante.Size = new System.Drawing.Size(963, 438);
			this.gbProdutoPredominante.TabIndex = 0;
			this.gbProdutoPredominante.TabStop = false;
			this.gbProdutoPredominante.Text = "Produto Predominante";
			// 
			// BtLimpaCamposProdPre
			// 
			this.BtLimpaCamposProdPre.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (185)))), ((int) (((byte) (0)))));
			this.BtLimpaCamposProdPre.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtLimpaCamposProdPre.FlatAppearance.BorderSize = 0;
			this.BtLimpaCamposProdPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BtLimpaCamposProdPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.BtLimpaCamposProdPre.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (45)))), ((int) (((byte) (145)))));
			this.BtLimpaCamposProdPre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtLimpaCamposProdPre.Location = new System.Drawing.Point(6, 370);
			this.BtLimpaCamposProdPre.Name = "BtLimpaCamposProdPre";
			this.BtLimpaCamposProdPre.Size = new System.Drawing.Size(119, 31);
			this.BtLimpaCamposProdPre.TabIndex = 25;
			this.BtLimpaCamposProdPre.Text = "LIMPAR CAMPOS";
			this.BtLimpaCamposProdPre.UseVisualStyleBackColor = false;
			this.BtLimpaCamposProdPre.Click += new System.EventHandler(this.BtExcluiProdPreClick);
			// 
			// gbInfLotacao
			// 
			this.gbInfLotacao.Controls.Add(this.gbInfDescarrega);
			this.gbInfLotacao.Controls.Add(this.gbInfCarrega);
			this.gbInfLotacao.Location = new System.Drawing.Point(6, 150);
			this.gbInfLotacao.Name = "gbInfLotacao";
			this.gbInfLotacao.Size = new System.Drawing.Size(537, 217);
			this.gbInfLotacao.TabIndex = 15;
			this.gbInfLotacao.TabStop = false;
			this.gbInfLotacao.Text = "Informações da Carga Lotação";
			// 
			// gbInfDescarrega
			// 
			this.gbInfDescarrega.Controls.Add(this.groupBox20);
			this.gbInfDescarrega.Controls.Add(this.lbCEPDescarrega);
			this.gbInfDescarrega.Controls.Add(this.txtCEPDescarrega);
			this.gbInfDescarrega.Location = new System.Drawing.Point(279, 25);
			this.gbInfDescarrega.Name = "gbInfDescarrega";
			this.gbInfDescarrega.Size = new System.Drawing.Size(236, 169);
			this.gbInfDescarrega.TabIndex = 1;
			this.gbInfDescarrega.TabStop = false;
			this.gbInfDescarrega.Text = "Informações Local Descarrega";
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.txtLongitudeDes);
			this.groupBox20.Controls.Add(this.lbLatitudeDes);
			this.groupBox20.Controls.Add(this.lbLongetudeDes);
			this.groupBox20.Controls.Add(this.txtLatitudeDes);
			this.groupBox20.Location = new System.Drawing.Point(21, 62);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(195, 99);
			this.groupBox20.TabIndex = 26;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Coordenadas";
			// 
			// txtLongitudeDes
			// 
			this.txtLongitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLongitudeDes.Location = new System.Drawing.Point(68, 65);
			this.txtLongitudeDes.Name = "txtLongitudeDes";
			this.txtLongitudeDes.Size = new System.Drawing.Size(112, 20);
			this.txtLongitudeDes.TabIndex = 11;
			this.txtLongitudeDes.TextChanged += new System.EventHandler(this.TextBox1TextChanged);
			// 
			// lbLatitudeDes
			// 
			this.lbLatitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbLatitudeDes.Location = new System.Drawing.Point(6, 29);
			this.lbLatitudeDes.Name = "lbLatitudeDes";
			this.lbLatitudeDes.Size = new System.Drawing.Size(56, 23);
			this.lbLatitudeDes.TabIndex = 7;
			this.lbLatitudeDes.Text = "Latitude";
			this.lbLatitudeDes.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbLongetudeDes
			// 
			this.lbLongetudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbLongetudeDes.Location = new System.Drawing.Point(6, 68);
			this.lbLongetudeDes.Name = "lbLongetudeDes";
			this.lbLongetudeDes.Size = new System.Drawing.Size(56, 23);
			this.lbLongetudeDes.TabIndex = 8;
			this.lbLongetudeDes.Text = "Longitude";
			this.lbLongetudeDes.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLatitudeDes
			// 
			this.txtLatitudeDes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLatitudeDes.Location = new System.Drawing.Point(68, 26);
			this.txtLatitudeDes.Name = "txtLatitudeDes";
			this.txtLatitudeDes.Size = new System.Drawing.Size(112, 20);
			this.txtLatitudeDes.TabIndex = 10;
			// 
			// lbCEPDescarrega
			// 
			this.lbCEPDescarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbCEPDescarrega.Location = new System.Drawing.Point(0, 24);
			this.lbCEPDescarrega.Name = "lbCEPDescarrega";
			this.lbCEPDescarrega.Size = new System.Drawing.Size(83, 25);
			this.lbCEPDescarrega.TabIndex = 6;
			this.lbCEPDescarrega.Text = "CEP";
			this.lbCEPDescarrega.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCEPDescarrega
			// 
			this.txtCEPDescarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtCEPDescarrega.Location = new System.Drawing.Point(89, 21);
			this.txtCEPDescarrega.Name = "txtCEPDescarrega";
			this.txtCEPDescarrega.Size = new System.Drawing.Size(112, 20);
			this.txtCEPDescarrega.TabIndex = 9;
			// 
			// gbInfCarrega
			// 
			this.gbInfCarrega.Controls.Add(this.groupBox19);
			this.gbInfCarrega.Controls.Add(this.txtCEPCarrega);
			this.gbInfCarrega.Controls.Add(this.lbCEPCarrega);
			this.gbInfCarrega.Location = new System.Drawing.Point(22, 25);
			this.gbInfCarrega.Name = "gbInfCarrega";
			this.gbInfCarrega.Size = new System.Drawing.Size(228, 169);
			this.gbInfCarrega.TabIndex = 0;
			this.gbInfCarrega.TabStop = false;
			this.gbInfCarrega.Text = "Informações Local Carrega";
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.txtLongitude);
			this.groupBox19.Controls.Add(this.lbLatitude);
			this.groupBox19.Controls.Add(this.txtLatitude);
			this.groupBox19.Controls.Add(this.lbLongetude);
			this.groupBox19.Location = new System.Drawing.Point(15, 62);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(192, 99);
			this.groupBox19.TabIndex = 26;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Coordenadas";
			// 
			// txtLongitude
			// 
			this.txtLongitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLongitude.Location = new System.Drawing.Point(62, 62);
			this.txtLongitude.Name = "txtLongitude";
			this.txtLongitude.Size = new System.Drawing.Size(112, 20);
			this.txtLongitude.TabIndex = 5;
			// 
			// lbLatitude
			// 
			this.lbLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbLatitude.Location = new System.Drawing.Point(0, 26);
			this.lbLatitude.Name = "lbLatitude";
			this.lbLatitude.Size = new System.Drawing.Size(56, 23);
			this.lbLatitude.TabIndex = 1;
			this.lbLatitude.Text = "Latitude";
			this.lbLatitude.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLatitude
			// 
			this.txtLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLatitude.Location = new System.Drawing.Point(62, 23);
			this.txtLatitude.Name = "txtLatitude";
			this.txtLatitude.Size = new System.Drawing.Size(112, 20);
			this.txtLatitude.TabIndex = 4;
			// 
			// lbLongetude
			// 
			this.lbLongetude.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbLongetude.Location = new System.Drawing.Point(6, 65);
			this.lbLongetude.Name = "lbLongetude";
			this.lbLongetude.Size = new System.Drawing.Size(56, 23);
			this.lbLongetude.TabIndex = 2;
			this.lbLongetude.Text = "Longitude";
			this.lbLongetude.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCEPCarrega
			// 
			this.txtCEPCarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtCEPCarrega.Location = new System.Drawing.Point(74, 21);
			this.txtCEPCarrega.Name = "txtCEPCarrega";
			this.txtCEPCarrega.Size = new System.Drawing.Size(112, 20);
			this.txtCEPCarrega.TabIndex = 3;
			// 
			// lbCEPCarrega
			// 
			this.lbCEPCarrega.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbCEPCarrega.Location = new System.Drawing.Point(12, 24);
			this.lbCEPCarrega.Name = "lbCEPCarrega";
			this.lbCEPCarrega.Size = new System.Drawing.Size(59, 25);
			this.lbCEPCarrega.TabIndex = 0;
			this.lbCEPCarrega.Text = "CEP";
			this.lbCEPCarrega.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNCM
			// 
			this.txtNCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtNCM.Location = new System.Drawing.Point(112, 121);
			this.txtNCM.Name = "txtNCM";
			this.txtNCM.Size = new System.Drawing.Size(204, 20);
			this.txtNCM.TabIndex = 14;
			// 
			// lbNCM
			// 
			this.lbNCM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbNCM.Location = new System.Drawing.Point(6, 124);
			this.lbNCM.Name = "lbNCM";
			this.lbNCM.Size = new System.Drawing.Size(100, 23);
			this.lbNCM.TabIndex = 13;
			this.lbNCM.Text = "NCM";
			this.lbNCM.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtGtin
			// 
			this.txtGtin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtGtin.Location = new System.Drawing.Point(112, 92);
			this.txtGtin.Name = "txtGtin";
			this.txtGtin.Size = new System.Drawing.Size(204, 20);
			this.txtGtin.TabIndex = 12;
			// 
			// lbGtin
			// 
			this.lbGtin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbGtin.Location = new System.Drawing.Point(6, 95);
			this.lbGtin.Name = "lbGtin";
			this.lbGtin.Size = new System.Drawing.Size(100, 23);
			this.lbGtin.TabIndex = 11;
			this.lbGtin.Text = "GTIN";
			this.lbGtin.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDescricaoProd
			// 
			this.txtDescricaoProd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtDescricaoProd.Location = new System.Drawing.Point(112, 63);
			this.txtDescricaoProd.Name = "txtDescricaoProd";
		}
	}
}
