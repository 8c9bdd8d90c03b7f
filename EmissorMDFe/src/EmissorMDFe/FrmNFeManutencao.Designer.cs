namespace EmissorMDFe
{
	partial class FrmNFeManutencao
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNFeManutencao));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
			this.gbNfe = new System.Windows.Forms.GroupBox();
			this.btSair = new System.Windows.Forms.Button();
			this.btConfirma = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btEditarUnidTransp = new System.Windows.Forms.Button();
			this.dgvUnidTransp = new System.Windows.Forms.DataGridView();
			this.tipoTransp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Identificacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.QtdRateada = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qtdUnidCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.QdtLacre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.seq_unidTransp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.seq_nfe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btExcluirUnidTransp = new System.Windows.Forms.Button();
			this.btIncluirUnidTransp = new System.Windows.Forms.Button();
			this.ckbIndReentrega = new System.Windows.Forms.CheckBox();
			this.txtChaveAcesso = new System.Windows.Forms.TextBox();
			this.lbChaveAcesso = new System.Windows.Forms.Label();
			this.gbDadosNFe = new System.Windows.Forms.GroupBox();
			this.mkbHora = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dtDataEmissao = new System.Windows.Forms.MaskedTextBox();
			this.txtValor = new System.Windows.Forms.TextBox();
			this.lbValor = new System.Windows.Forms.Label();
			this.txtDestinatario = new System.Windows.Forms.TextBox();
			this.lbDestinatario = new System.Windows.Forms.Label();
			this.lbDataEmissao = new System.Windows.Forms.Label();
			this.lblNFe = new System.Windows.Forms.Label();
			this.gbNfe.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvUnidTransp)).BeginInit();
			this.gbDadosNFe.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbNfe
			// 
			this.gbNfe.Controls.Add(this.btSair);
			this.gbNfe.Controls.Add(this.btConfirma);
			this.gbNfe.Controls.Add(this.groupBox2);
			this.gbNfe.Controls.Add(this.ckbIndReentrega);
			this.gbNfe.Controls.Add(this.txtChaveAcesso);
			this.gbNfe.Controls.Add(this.lbChaveAcesso);
			this.gbNfe.Controls.Add(this.gbDadosNFe);
			this.gbNfe.Controls.Add(this.lblNFe);
			this.gbNfe.Location = new System.Drawing.Point(5, 3);
			this.gbNfe.Name = "gbNfe";
			this.gbNfe.Size = new System.Drawing.Size(632, 514);
			this.gbNfe.TabIndex = 64;
			this.gbNfe.TabStop = false;
			// 
			// btSair
			// 
			this.btSair.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btSair.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSair.FlatAppearance.BorderSize = 0;
			this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btSair.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
			this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSair.Location = new System.Drawing.Point(312, 478);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(75, 28);
			this.btSair.TabIndex = 5;
			this.btSair.Text = "FECHAR";
			this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// btConfirma
			// 
			this.btConfirma.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btConfirma.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConfirma.FlatAppearance.BorderSize = 0;
			this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConfirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btConfirma.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
			this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btConfirma.Location = new System.Drawing.Point(217, 478);
			this.btConfirma.Name = "btConfirma";
			this.btConfirma.Size = new System.Drawing.Size(89, 28);
			this.btConfirma.TabIndex = 4;
			this.btConfirma.Text = "CONFIRMA";
			this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConfirma.UseVisualStyleBackColor = false;
			this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btEditarUnidTransp);
			this.groupBox2.Controls.Add(this.dgvUnidTransp);
			this.groupBox2.Controls.Add(this.btExcluirUnidTransp);
			this.groupBox2.Controls.Add(this.btIncluirUnidTransp);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(16, 213);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(609, 259);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Unidades de Transporte";
			// 
			// btEditarUnidTransp
			// 
			this.btEditarUnidTransp.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btEditarUnidTransp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEditarUnidTransp.FlatAppearance.BorderSize = 0;
			this.btEditarUnidTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEditarUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btEditarUnidTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btEditarUnidTransp.Image = ((System.Drawing.Image)(resources.GetObject("btEditarUnidTransp.Image")));
			this.btEditarUnidTransp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEditarUnidTransp.Location = new System.Drawing.Point(88, 220);
			this.btEditarUnidTransp.Name = "btEditarUnidTransp";
			this.btEditarUnidTransp.Size = new System.Drawing.Size(77, 28);
			this.btEditarUnidTransp.TabIndex = 5;
			this.btEditarUnidTransp.Text = "EDITAR";
			this.btEditarUnidTransp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditarUnidTransp.UseVisualStyleBackColor = false;
			this.btEditarUnidTransp.Click += new System.EventHandler(this.BtEditarUnidTranspClick);
			// 
			// dgvUnidTransp
			// 
			this.dgvUnidTransp.AllowUserToAddRows = false;
			this.dgvUnidTransp.AllowUserToDeleteRows = false;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvUnidTransp.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
			this.dgvUnidTransp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvUnidTransp.BackgroundColor = System.Drawing.Color.White;
			this.dgvUnidTransp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvUnidTransp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUnidTransp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tipoTransp,
            this.Identificacao,
            this.QtdRateada,
            this.qtdUnidCarga,
            this.QdtLacre,
            this.seq_unidTransp,
            this.seq_nfe});
			this.dgvUnidTransp.Location = new System.Drawing.Point(6, 19);
			this.dgvUnidTransp.MultiSelect = false;
			this.dgvUnidTransp.Name = "dgvUnidTransp";
			this.dgvUnidTransp.ReadOnly = true;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvUnidTransp.RowsDefaultCellStyle = dataGridViewCellStyle10;
			this.dgvUnidTransp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvUnidTransp.Size = new System.Drawing.Size(592, 190);
			this.dgvUnidTransp.TabIndex = 6;
			this.dgvUnidTransp.TabStop = false;
			this.dgvUnidTransp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvUnidTranspCellDoubleClick);
			// 
			// tipoTransp
			// 
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tipoTransp.DefaultCellStyle = dataGridViewCellStyle12;
			this.tipoTransp.HeaderText = "Tipo de Transporte";
			this.tipoTransp.Name = "tipoTransp";
			this.tipoTransp.ReadOnly = true;
			this.tipoTransp.Width = 150;
			// 
			// Identificacao
			// 
			dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Identificacao.DefaultCellStyle = dataGridViewCellStyle14;
			this.Identificacao.HeaderText = "Identificação";
			this.Identificacao.Name = "Identificacao";
			this.Identificacao.ReadOnly = true;
			// 
			// QtdRateada
			// 
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle16.Format = "N3";
			dataGridViewCellStyle16.NullValue = null;
			this.QtdRateada.DefaultCellStyle = dataGridViewCellStyle16;
			this.QtdRateada.HeaderText = "Qtde Rateada";
			this.QtdRateada.Name = "QtdRateada";
			this.QtdRateada.ReadOnly = true;
			// 
			// qtdUnidCarga
			// 
			dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.qtdUnidCarga.DefaultCellStyle = dataGridViewCellStyle18;
			this.qtdUnidCarga.HeaderText = "Qtde Unid. Carga";
			this.qtdUnidCarga.Name = "qtdUnidCarga";
			this.qtdUnidCarga.ReadOnly = true;
			// 
			// QdtLacre
			// 
			dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QdtLacre.DefaultCellStyle = dataGridViewCellStyle20;
			this.QdtLacre.HeaderText = "Qtde Lacres";
			this.QdtLacre.Name = "QdtLacre";
			this.QdtLacre.ReadOnly = true;
			// 
			// seq_unidTransp
			// 
			dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.seq_unidTransp.DefaultCellStyle = dataGridViewCellStyle22;
			this.seq_unidTransp.HeaderText = "Sequencia";
			this.seq_unidTransp.Name = "seq_unidTransp";
			this.seq_unidTransp.ReadOnly = true;
			this.seq_unidTransp.Visible = false;
			// 
			// seq_nfe
			// 
			this.seq_nfe.HeaderText = "SeqNfe";
			this.seq_nfe.Name = "seq_nfe";
			this.seq_nfe.ReadOnly = true;
			this.seq_nfe.Visible = false;
			// 
			// btExcluirUnidTransp
			// 
			this.btExcluirUnidTransp.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btExcluirUnidTransp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirUnidTransp.FlatAppearance.BorderSize = 0;
			this.btExcluirUnidTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirUnidTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExcluirUnidTransp.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirUnidTransp.Image")));
			this.btExcluirUnidTransp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirUnidTransp.Location = new System.Drawing.Point(175, 220);
			this.btExcluirUnidTransp.Name = "btExcluirUnidTransp";
			this.btExcluirUnidTransp.Size = new System.Drawing.Size(73, 28);
			this.btExcluirUnidTransp.TabIndex = 6;
			this.btExcluirUnidTransp.Text = "EXCLUIR";
			this.btExcluirUnidTransp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirUnidTransp.UseVisualStyleBackColor = false;
			this.btExcluirUnidTransp.Click += new System.EventHandler(this.BtExcluirUnidTranspClick);
			// 
			// btIncluirUnidTransp
			// 
			this.btIncluirUnidTransp.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btIncluirUnidTransp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirUnidTransp.FlatAppearance.BorderSize = 0;
			this.btIncluirUnidTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirUnidTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btIncluirUnidTransp.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirUnidTransp.Image")));
			this.btIncluirUnidTransp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirUnidTransp.Location = new System.Drawing.Point(7, 220);
			this.btIncluirUnidTransp.Name = "btIncluirUnidTransp";
			this.btIncluirUnidTransp.Size = new System.Drawing.Size(75, 28);
			this.btIncluirUnidTransp.TabIndex = 4;
			this.btIncluirUnidTransp.Text = "INCLUIR";
			this.btIncluirUnidTransp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirUnidTransp.UseVisualStyleBackColor = false;
			this.btIncluirUnidTransp.Click += new System.EventHandler(this.BtIncluirUnidTranspClick);
			// 
			// ckbIndReentrega
			// 
			this.ckbIndReentrega.Location = new System.Drawing.Point(16, 55);
			this.ckbIndReentrega.Name = "ckbIndReentrega";
			this.ckbIndReentrega.Size = new System.Drawing.Size(139, 23);
			this.ckbIndReentrega.TabIndex = 1;
			this.ckbIndReentrega.Text = "Indicador de Reentrega";
			this.ckbIndReentrega.UseVisualStyleBackColor = true;
			// 
			// txtChaveAcesso
			// 
			this.txtChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtChaveAcesso.Location = new System.Drawing.Point(113, 29);
			this.txtChaveAcesso.MaxLength = 44;
			this.txtChaveAcesso.Name = "txtChaveAcesso";
			this.txtChaveAcesso.Size = new System.Drawing.Size(318, 20);
			this.txtChaveAcesso.TabIndex = 0;
			this.txtChaveAcesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtChaveAcesso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// lbChaveAcesso
			// 
			this.lbChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbChaveAcesso.Location = new System.Drawing.Point(16, 32);
			this.lbChaveAcesso.Name = "lbChaveAcesso";
			this.lbChaveAcesso.Size = new System.Drawing.Size(91, 15);
			this.lbChaveAcesso.TabIndex = 38;
			this.lbChaveAcesso.Text = "Chave de Acesso";
			// 
			// gbDadosNFe
			// 
			this.gbDadosNFe.Controls.Add(this.mkbHora);
			this.gbDadosNFe.Controls.Add(this.label1);
			this.gbDadosNFe.Controls.Add(this.dtDataEmissao);
			this.gbDadosNFe.Controls.Add(this.txtValor);
			this.gbDadosNFe.Controls.Add(this.lbValor);
			this.gbDadosNFe.Controls.Add(this.txtDestinatario);
			this.gbDadosNFe.Controls.Add(this.lbDestinatario);
			this.gbDadosNFe.Controls.Add(this.lbDataEmissao);
			this.gbDadosNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDadosNFe.Location = new System.Drawing.Point(15, 85);
			this.gbDadosNFe.Name = "gbDadosNFe";
			this.gbDadosNFe.Size = new System.Drawing.Size(425, 107);
			this.gbDadosNFe.TabIndex = 2;
			this.gbDadosNFe.TabStop = false;
			this.gbDadosNFe.Text = "Dados NF-e";
			// 
			// mkbHora
			// 
			this.mkbHora.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.mkbHora.Location = new System.Drawing.Point(293, 22);
			this.mkbHora.Mask = "90:00:00:00";
			this.mkbHora.Name = "mkbHora";
			this.mkbHora.Size = new System.Drawing.Size(64, 20);
			this.mkbHora.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label1.Location = new System.Drawing.Point(219, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 18);
			this.label1.TabIndex = 44;
			this.label1.Text = "Hora Emissão";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtDataEmissao
			// 
			this.dtDataEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dtDataEmissao.Location = new System.Drawing.Point(142, 22);
			this.dtDataEmissao.Mask = "00/00/0000";
			this.dtDataEmissao.Name = "dtDataEmissao";
			this.dtDataEmissao.Size = new System.Drawing.Size(71, 20);
			this.dtDataEmissao.TabIndex = 2;
			// 
			// txtValor
			// 
			this.txtValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtValor.Location = new System.Drawing.Point(142, 77);
			this.txtValor.MaxLength = 17;
			this.txtValor.Name = "txtValor";
			this.txtValor.Size = new System.Drawing.Size(159, 20);
			this.txtValor.TabIndex = 5;
			this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
			// 
			// lbValor
			// 
			this.lbValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbValor.Location = new System.Drawing.Point(98, 80);
			this.lbValor.Name = "lbValor";
			this.lbValor.Size = new System.Drawing.Size(38, 14);
			this.lbValor.TabIndex = 41;
			this.lbValor.Text = "Valor";
			this.lbValor.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDestinatario
			// 
			this.txtDestinatario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtDestinatario.Location = new System.Drawing.Point(142, 51);
			this.txtDestinatario.MaxLength = 14;
			this.txtDestinatario.Name = "txtDestinatario";
			this.txtDestinatario.Size = new System.Drawing.Size(205, 20);
			this.txtDestinatario.TabIndex = 4;
			this.txtDestinatario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// lbDestinatario
			// 
			this.lbDestinatario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbDestinatario.Location = new System.Drawing.Point(15, 54);
			this.lbDestinatario.Name = "lbDestinatario";
			this.lbDestinatario.Size = new System.Drawing.Size(121, 18);
			this.lbDestinatario.TabIndex = 39;
			this.lbDestinatario.Text = "CPF /CPNJ Destinatário";
			this.lbDestinatario.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbDataEmissao
			// 
			this.lbDataEmissao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbDataEmissao.Location = new System.Drawing.Point(63, 25);
			this.lbDataEmissao.Name = "lbDataEmissao";
			this.lbDataEmissao.Size = new System.Drawing.Size(73, 17);
			this.lbDataEmissao.TabIndex = 38;
			this.lbDataEmissao.Text = "Data Emissão";
			this.lbDataEmissao.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblNFe
			// 
			this.lblNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNFe.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.lblNFe.Location = new System.Drawing.Point(175, 0);
			this.lblNFe.Name = "lblNFe";
			this.lblNFe.Size = new System.Drawing.Size(212, 13);
			this.lblNFe.TabIndex = 37;
			this.lblNFe.Text = "NF-E (Nota Fiscal Eletrônica)";
			// 
			// FrmNFeManutencao
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(640, 523);
			this.ControlBox = false;
			this.Controls.Add(this.gbNfe);
			this.Name = "FrmNFeManutencao";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Nota Fiscal Eletrônica - NF-e";
			this.gbNfe.ResumeLayout(false);
			this.gbNfe.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvUnidTransp)).EndInit();
			this.gbDadosNFe.ResumeLayout(false);
			this.gbDadosNFe.PerformLayout();
			this.ResumeLayout(false);

		}
		private System.Windows.Forms.GroupBox gbNfe;
		private System.Windows.Forms.Button btSair;
		private System.Windows.Forms.Button btConfirma;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btEditarUnidTransp;
		private System.Windows.Forms.DataGridView dgvUnidTransp;
		private System.Windows.Forms.DataGridViewTextBoxColumn tipoTransp;
		private System.Windows.Forms.DataGridViewTextBoxColumn Identificacao;
		private System.Windows.Forms.DataGridViewTextBoxColumn QtdRateada;
		private System.Windows.Forms.DataGridViewTextBoxColumn qtdUnidCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn QdtLacre;
		private System.Windows.Forms.DataGridViewTextBoxColumn seq_unidTransp;
		private System.Windows.Forms.DataGridViewTextBoxColumn seq_nfe;
		private System.Windows.Forms.Button btExcluirUnidTransp;
		private System.Windows.Forms.Button btIncluirUnidTransp;
		private System.Windows.Forms.CheckBox ckbIndReentrega;
		private System.Windows.Forms.TextBox txtChaveAcesso;
		private System.Windows.Forms.Label lbChaveAcesso;
		private System.Windows.Forms.GroupBox gbDadosNFe;
		private System.Windows.Forms.MaskedTextBox mkbHora;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MaskedTextBox dtDataEmissao;
		private System.Windows.Forms.TextBox txtValor;
		private System.Windows.Forms.Label lbValor;
		private System.Windows.Forms.TextBox txtDestinatario;
		private System.Windows.Forms.Label lbDestinatario;
		private System.Windows.Forms.Label lbDataEmissao;
		private System.Windows.Forms.Label lblNFe;
	}
}
