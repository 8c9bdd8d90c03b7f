namespace EmissorMDFe
{
	partial class FrmUnidTransporte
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnidTransporte));
			this.gbUnidTransp = new System.Windows.Forms.GroupBox();
			this.lblUnidTransp = new System.Windows.Forms.Label();
			this.lbTipoUnidTransp = new System.Windows.Forms.Label();
			this.cbTipoUnidTransp = new System.Windows.Forms.ComboBox();
			this.lbIdUnidTransp = new System.Windows.Forms.Label();
			this.txtIdUnidTransp = new System.Windows.Forms.TextBox();
			this.lbQtdRat = new System.Windows.Forms.Label();
			this.txtQtdRat = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btConfirma = new System.Windows.Forms.Button();
			this.btSair = new System.Windows.Forms.Button();
			this.txtLacreTransp = new System.Windows.Forms.TextBox();
			this.btIncluirLacreTransp = new System.Windows.Forms.Button();
			this.btExcluirLacreTransp = new System.Windows.Forms.Button();
			this.dgvLacreTransp = new System.Windows.Forms.DataGridView();
			this.lbTipoUnidCarga = new System.Windows.Forms.Label();
			this.cbTipoUnidCarga = new System.Windows.Forms.ComboBox();
			this.lbIdUnidCarga = new System.Windows.Forms.Label();
			this.txtIdUnidCarga = new System.Windows.Forms.TextBox();
			this.lbQtdRatCarga = new System.Windows.Forms.Label();
			this.txtQtdRatCarga = new System.Windows.Forms.TextBox();
			this.btIncluirUnidCarga = new System.Windows.Forms.Button();
			this.btExcluirUnidCarga = new System.Windows.Forms.Button();
			this.dgvUnidCarga = new System.Windows.Forms.DataGridView();
			this.txtLacreCarga = new System.Windows.Forms.TextBox();
			this.btIncluirLacreCarga = new System.Windows.Forms.Button();
			this.btExcluirLacreCarga = new System.Windows.Forms.Button();
			this.dgvLacreCarga = new System.Windows.Forms.DataGridView();
			this.nLacreTransp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tipoCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.IdentificacaoCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.QtdRateadaCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.seq_unidCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nLacreCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.seq_lacreCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbUnidTransp.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLacreTransp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvUnidCarga)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvLacreCarga)).BeginInit();
			this.SuspendLayout();
			// 
			// gbUnidTransp
			// 
			this.gbUnidTransp.Controls.Add(this.lblUnidTransp);
			this.gbUnidTransp.Controls.Add(this.lbTipoUnidTransp);
			this.gbUnidTransp.Controls.Add(this.cbTipoUnidTransp);
			this.gbUnidTransp.Controls.Add(this.lbIdUnidTransp);
			this.gbUnidTransp.Controls.Add(this.txtIdUnidTransp);
			this.gbUnidTransp.Controls.Add(this.lbQtdRat);
			this.gbUnidTransp.Controls.Add(this.txtQtdRat);
			this.gbUnidTransp.Controls.Add(this.groupBox1);
			this.gbUnidTransp.Controls.Add(this.groupBox2);
			this.gbUnidTransp.Controls.Add(this.groupBox3);
			this.gbUnidTransp.Controls.Add(this.btConfirma);
			this.gbUnidTransp.Controls.Add(this.btSair);
			this.gbUnidTransp.Location = new System.Drawing.Point(5, 3);
			this.gbUnidTransp.Name = "gbUnidTransp";
			this.gbUnidTransp.Size = new System.Drawing.Size(632, 488);
			this.gbUnidTransp.TabStop = false;
			// 
			// lblUnidTransp
			// 
			this.lblUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnidTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.lblUnidTransp.Location = new System.Drawing.Point(230, 0);
			this.lblUnidTransp.Name = "lblUnidTransp";
			this.lblUnidTransp.Size = new System.Drawing.Size(170, 13);
			this.lblUnidTransp.Text = "UNIDADE DE TRANSPORTE";
			// 
			// lbTipoUnidTransp
			// 
			this.lbTipoUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbTipoUnidTransp.Location = new System.Drawing.Point(16, 30);
			this.lbTipoUnidTransp.Name = "lbTipoUnidTransp";
			this.lbTipoUnidTransp.Size = new System.Drawing.Size(36, 15);
			this.lbTipoUnidTransp.Text = "Tipo";
			this.lbTipoUnidTransp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbTipoUnidTransp
			// 
			this.cbTipoUnidTransp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTipoUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbTipoUnidTransp.Location = new System.Drawing.Point(56, 27);
			this.cbTipoUnidTransp.Name = "cbTipoUnidTransp";
			this.cbTipoUnidTransp.Size = new System.Drawing.Size(172, 21);
			// 
			// lbIdUnidTransp
			// 
			this.lbIdUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbIdUnidTransp.Location = new System.Drawing.Point(236, 30);
			this.lbIdUnidTransp.Name = "lbIdUnidTransp";
			this.lbIdUnidTransp.Size = new System.Drawing.Size(72, 15);
			this.lbIdUnidTransp.Text = "Identificação";
			this.lbIdUnidTransp.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtIdUnidTransp
			// 
			this.txtIdUnidTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtIdUnidTransp.Location = new System.Drawing.Point(312, 27);
			this.txtIdUnidTransp.MaxLength = 20;
			this.txtIdUnidTransp.Name = "txtIdUnidTransp";
			this.txtIdUnidTransp.Size = new System.Drawing.Size(130, 20);
			// 
			// lbQtdRat
			// 
			this.lbQtdRat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbQtdRat.Location = new System.Drawing.Point(450, 30);
			this.lbQtdRat.Name = "lbQtdRat";
			this.lbQtdRat.Size = new System.Drawing.Size(72, 15);
			this.lbQtdRat.Text = "Qtde Rateada";
			this.lbQtdRat.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtQtdRat
			// 
			this.txtQtdRat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtQtdRat.Location = new System.Drawing.Point(526, 27);
			this.txtQtdRat.MaxLength = 10;
			this.txtQtdRat.Name = "txtQtdRat";
			this.txtQtdRat.Size = new System.Drawing.Size(90, 20);
			this.txtQtdRat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQtdRat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtLacreTransp);
			this.groupBox1.Controls.Add(this.btIncluirLacreTransp);
			this.groupBox1.Controls.Add(this.btExcluirLacreTransp);
			this.groupBox1.Controls.Add(this.dgvLacreTransp);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(16, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 380);
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Lacres da Unidade de Transporte";
			// 
			// txtLacreTransp
			// 
			this.txtLacreTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLacreTransp.Location = new System.Drawing.Point(8, 20);
			this.txtLacreTransp.MaxLength = 20;
			this.txtLacreTransp.Name = "txtLacreTransp";
			this.txtLacreTransp.Size = new System.Drawing.Size(184, 20);
			// 
			// btIncluirLacreTransp
			// 
			this.btIncluirLacreTransp.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btIncluirLacreTransp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirLacreTransp.FlatAppearance.BorderSize = 0;
			this.btIncluirLacreTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirLacreTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirLacreTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btIncluirLacreTransp.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirLacreTransp.Image")));
			this.btIncluirLacreTransp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirLacreTransp.Location = new System.Drawing.Point(8, 46);
			this.btIncluirLacreTransp.Name = "btIncluirLacreTransp";
			this.btIncluirLacreTransp.Size = new System.Drawing.Size(75, 28);
			this.btIncluirLacreTransp.Text = "INCLUIR";
			this.btIncluirLacreTransp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirLacreTransp.UseVisualStyleBackColor = false;
			this.btIncluirLacreTransp.Click += new System.EventHandler(this.BtIncluirLacreTranspClick);
			// 
			// btExcluirLacreTransp
			// 
			this.btExcluirLacreTransp.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btExcluirLacreTransp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirLacreTransp.FlatAppearance.BorderSize = 0;
			this.btExcluirLacreTransp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirLacreTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirLacreTransp.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExcluirLacreTransp.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirLacreTransp.Image")));
			this.btExcluirLacreTransp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirLacreTransp.Location = new System.Drawing.Point(89, 46);
			this.btExcluirLacreTransp.Name = "btExcluirLacreTransp";
			this.btExcluirLacreTransp.Size = new System.Drawing.Size(73, 28);
			this.btExcluirLacreTransp.Text = "EXCLUIR";
			this.btExcluirLacreTransp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirLacreTransp.UseVisualStyleBackColor = false;
			this.btExcluirLacreTransp.Click += new System.EventHandler(this.BtExcluirLacreTranspClick);
			// 
			// dgvLacreTransp
			// 
			this.dgvLacreTransp.AllowUserToAddRows = false;
			this.dgvLacreTransp.AllowUserToDeleteRows = false;
			this.dgvLacreTransp.BackgroundColor = System.Drawing.Color.White;
			this.dgvLacreTransp.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvLacreTransp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLacreTransp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nLacreTransp});
			this.dgvLacreTransp.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvLacreTransp.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dgvLacreTransp.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvLacreTransp.Location = new System.Drawing.Point(8, 80);
			this.dgvLacreTransp.MultiSelect = false;
			this.dgvLacreTransp.Name = "dgvLacreTransp";
			this.dgvLacreTransp.ReadOnly = true;
			this.dgvLacreTransp.RowHeadersVisible = false;
			this.dgvLacreTransp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvLacreTransp.Size = new System.Drawing.Size(184, 290);
			this.dgvLacreTransp.TabStop = false;
			// 
			// nLacreTransp
			// 
			this.nLacreTransp.HeaderText = "Lacre";
			this.nLacreTransp.Name = "nLacreTransp";
			this.nLacreTransp.ReadOnly = true;
			this.nLacreTransp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lbTipoUnidCarga);
			this.groupBox2.Controls.Add(this.cbTipoUnidCarga);
			this.groupBox2.Controls.Add(this.lbIdUnidCarga);
			this.groupBox2.Controls.Add(this.txtIdUnidCarga);
			this.groupBox2.Controls.Add(this.lbQtdRatCarga);
			this.groupBox2.Controls.Add(this.txtQtdRatCarga);
			this.groupBox2.Controls.Add(this.btIncluirUnidCarga);
			this.groupBox2.Controls.Add(this.btExcluirUnidCarga);
			this.groupBox2.Controls.Add(this.dgvUnidCarga);
			this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(225, 60);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(395, 230);
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Unidades de Carga";
			// 
			// lbTipoUnidCarga
			// 
			this.lbTipoUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbTipoUnidCarga.Location = new System.Drawing.Point(8, 20);
			this.lbTipoUnidCarga.Name = "lbTipoUnidCarga";
			this.lbTipoUnidCarga.Size = new System.Drawing.Size(110, 15);
			this.lbTipoUnidCarga.Text = "Tipo";
			// 
			// cbTipoUnidCarga
			// 
			this.cbTipoUnidCarga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTipoUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.cbTipoUnidCarga.Location = new System.Drawing.Point(8, 36);
			this.cbTipoUnidCarga.Name = "cbTipoUnidCarga";
			this.cbTipoUnidCarga.Size = new System.Drawing.Size(110, 21);
			// 
			// lbIdUnidCarga
			// 
			this.lbIdUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbIdUnidCarga.Location = new System.Drawing.Point(125, 20);
			this.lbIdUnidCarga.Name = "lbIdUnidCarga";
			this.lbIdUnidCarga.Size = new System.Drawing.Size(150, 15);
			this.lbIdUnidCarga.Text = "Identificação";
			// 
			// txtIdUnidCarga
			// 
			this.txtIdUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtIdUnidCarga.Location = new System.Drawing.Point(125, 36);
			this.txtIdUnidCarga.MaxLength = 20;
			this.txtIdUnidCarga.Name = "txtIdUnidCarga";
			this.txtIdUnidCarga.Size = new System.Drawing.Size(150, 20);
			// 
			// lbQtdRatCarga
			// 
			this.lbQtdRatCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbQtdRatCarga.Location = new System.Drawing.Point(282, 20);
			this.lbQtdRatCarga.Name = "lbQtdRatCarga";
			this.lbQtdRatCarga.Size = new System.Drawing.Size(105, 15);
			this.lbQtdRatCarga.Text = "Qtde Rateada";
			// 
			// txtQtdRatCarga
			// 
			this.txtQtdRatCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtQtdRatCarga.Location = new System.Drawing.Point(282, 36);
			this.txtQtdRatCarga.MaxLength = 10;
			this.txtQtdRatCarga.Name = "txtQtdRatCarga";
			this.txtQtdRatCarga.Size = new System.Drawing.Size(105, 20);
			this.txtQtdRatCarga.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtQtdRatCarga.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
			// 
			// btIncluirUnidCarga
			// 
			this.btIncluirUnidCarga.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btIncluirUnidCarga.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirUnidCarga.FlatAppearance.BorderSize = 0;
			this.btIncluirUnidCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirUnidCarga.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btIncluirUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirUnidCarga.Image")));
			this.btIncluirUnidCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirUnidCarga.Location = new System.Drawing.Point(8, 64);
			this.btIncluirUnidCarga.Name = "btIncluirUnidCarga";
			this.btIncluirUnidCarga.Size = new System.Drawing.Size(75, 28);
			this.btIncluirUnidCarga.Text = "INCLUIR";
			this.btIncluirUnidCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirUnidCarga.UseVisualStyleBackColor = false;
			this.btIncluirUnidCarga.Click += new System.EventHandler(this.BtIncluirUnidCargaClick);
			// 
			// btExcluirUnidCarga
			// 
			this.btExcluirUnidCarga.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btExcluirUnidCarga.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirUnidCarga.FlatAppearance.BorderSize = 0;
			this.btExcluirUnidCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirUnidCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirUnidCarga.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExcluirUnidCarga.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirUnidCarga.Image")));
			this.btExcluirUnidCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirUnidCarga.Location = new System.Drawing.Point(89, 64);
			this.btExcluirUnidCarga.Name = "btExcluirUnidCarga";
			this.btExcluirUnidCarga.Size = new System.Drawing.Size(73, 28);
			this.btExcluirUnidCarga.Text = "EXCLUIR";
			this.btExcluirUnidCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirUnidCarga.UseVisualStyleBackColor = false;
			this.btExcluirUnidCarga.Click += new System.EventHandler(this.BtExcluirUnidCargaClick);
			// 
			// dgvUnidCarga
			// 
			this.dgvUnidCarga.AllowUserToAddRows = false;
			this.dgvUnidCarga.AllowUserToDeleteRows = false;
			this.dgvUnidCarga.BackgroundColor = System.Drawing.Color.White;
			this.dgvUnidCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvUnidCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvUnidCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tipoCarga,
            this.IdentificacaoCarga,
            this.QtdRateadaCarga,
            this.seq_unidCarga});
			this.dgvUnidCarga.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvUnidCarga.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dgvUnidCarga.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvUnidCarga.Location = new System.Drawing.Point(8, 98);
			this.dgvUnidCarga.MultiSelect = false;
			this.dgvUnidCarga.Name = "dgvUnidCarga";
			this.dgvUnidCarga.ReadOnly = true;
			this.dgvUnidCarga.RowHeadersVisible = false;
			this.dgvUnidCarga.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvUnidCarga.Size = new System.Drawing.Size(379, 124);
			this.dgvUnidCarga.TabStop = false;
			this.dgvUnidCarga.SelectionChanged += new System.EventHandler(this.DgvUnidCargaSelectionChanged);
			// 
			// tipoCarga
			// 
			this.tipoCarga.HeaderText = "Tipo";
			this.tipoCarga.Name = "tipoCarga";
			this.tipoCarga.ReadOnly = true;
			this.tipoCarga.Width = 110;
			// 
			// IdentificacaoCarga
			// 
			this.IdentificacaoCarga.HeaderText = "Identificação";
			this.IdentificacaoCarga.Name = "IdentificacaoCarga";
			this.IdentificacaoCarga.ReadOnly = true;
			this.IdentificacaoCarga.Width = 150;
			// 
			// QtdRateadaCarga
			// 
			this.QtdRateadaCarga.DefaultCellStyle.Format = "N3";
			this.QtdRateadaCarga.HeaderText = "Qtde Rateada";
			this.QtdRateadaCarga.Name = "QtdRateadaCarga";
			this.QtdRateadaCarga.ReadOnly = true;
			this.QtdRateadaCarga.Width = 100;
			// 
			// seq_unidCarga
			// 
			this.seq_unidCarga.HeaderText = "Sequencia";
			this.seq_unidCarga.Name = "seq_unidCarga";
			this.seq_unidCarga.ReadOnly = true;
			this.seq_unidCarga.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtLacreCarga);
			this.groupBox3.Controls.Add(this.btIncluirLacreCarga);
			this.groupBox3.Controls.Add(this.btExcluirLacreCarga);
			this.groupBox3.Controls.Add(this.dgvLacreCarga);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(225, 296);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(395, 144);
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Lacres da Unidade de Carga";
			// 
			// txtLacreCarga
			// 
			this.txtLacreCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtLacreCarga.Location = new System.Drawing.Point(8, 22);
			this.txtLacreCarga.MaxLength = 20;
			this.txtLacreCarga.Name = "txtLacreCarga";
			this.txtLacreCarga.Size = new System.Drawing.Size(150, 20);
			// 
			// btIncluirLacreCarga
			// 
			this.btIncluirLacreCarga.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btIncluirLacreCarga.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btIncluirLacreCarga.FlatAppearance.BorderSize = 0;
			this.btIncluirLacreCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btIncluirLacreCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btIncluirLacreCarga.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btIncluirLacreCarga.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirLacreCarga.Image")));
			this.btIncluirLacreCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btIncluirLacreCarga.Location = new System.Drawing.Point(165, 18);
			this.btIncluirLacreCarga.Name = "btIncluirLacreCarga";
			this.btIncluirLacreCarga.Size = new System.Drawing.Size(75, 28);
			this.btIncluirLacreCarga.Text = "INCLUIR";
			this.btIncluirLacreCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btIncluirLacreCarga.UseVisualStyleBackColor = false;
			this.btIncluirLacreCarga.Click += new System.EventHandler(this.BtIncluirLacreCargaClick);
			// 
			// btExcluirLacreCarga
			// 
			this.btExcluirLacreCarga.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btExcluirLacreCarga.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExcluirLacreCarga.FlatAppearance.BorderSize = 0;
			this.btExcluirLacreCarga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExcluirLacreCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btExcluirLacreCarga.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btExcluirLacreCarga.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirLacreCarga.Image")));
			this.btExcluirLacreCarga.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExcluirLacreCarga.Location = new System.Drawing.Point(246, 18);
			this.btExcluirLacreCarga.Name = "btExcluirLacreCarga";
			this.btExcluirLacreCarga.Size = new System.Drawing.Size(73, 28);
			this.btExcluirLacreCarga.Text = "EXCLUIR";
			this.btExcluirLacreCarga.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExcluirLacreCarga.UseVisualStyleBackColor = false;
			this.btExcluirLacreCarga.Click += new System.EventHandler(this.BtExcluirLacreCargaClick);
			// 
			// dgvLacreCarga
			// 
			this.dgvLacreCarga.AllowUserToAddRows = false;
			this.dgvLacreCarga.AllowUserToDeleteRows = false;
			this.dgvLacreCarga.BackgroundColor = System.Drawing.Color.White;
			this.dgvLacreCarga.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvLacreCarga.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLacreCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nLacreCarga,
            this.seq_lacreCarga});
			this.dgvLacreCarga.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvLacreCarga.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dgvLacreCarga.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvLacreCarga.Location = new System.Drawing.Point(8, 52);
			this.dgvLacreCarga.MultiSelect = false;
			this.dgvLacreCarga.Name = "dgvLacreCarga";
			this.dgvLacreCarga.ReadOnly = true;
			this.dgvLacreCarga.RowHeadersVisible = false;
			this.dgvLacreCarga.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvLacreCarga.Size = new System.Drawing.Size(379, 84);
			this.dgvLacreCarga.TabStop = false;
			// 
			// nLacreCarga
			// 
			this.nLacreCarga.HeaderText = "Lacre";
			this.nLacreCarga.Name = "nLacreCarga";
			this.nLacreCarga.ReadOnly = true;
			this.nLacreCarga.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// seq_lacreCarga
			// 
			this.seq_lacreCarga.HeaderText = "Sequencia";
			this.seq_lacreCarga.Name = "seq_lacreCarga";
			this.seq_lacreCarga.ReadOnly = true;
			this.seq_lacreCarga.Visible = false;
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
			this.btConfirma.Location = new System.Drawing.Point(217, 450);
			this.btConfirma.Name = "btConfirma";
			this.btConfirma.Size = new System.Drawing.Size(89, 28);
			this.btConfirma.Text = "CONFIRMA";
			this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConfirma.UseVisualStyleBackColor = false;
			this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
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
			this.btSair.Location = new System.Drawing.Point(312, 450);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(75, 28);
			this.btSair.Text = "FECHAR";
			this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// FrmUnidTransporte
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(640, 495);
			this.ControlBox = false;
			this.Controls.Add(this.gbUnidTransp);
			this.Name = "FrmUnidTransporte";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Unidade de Transporte";
			this.gbUnidTransp.ResumeLayout(false);
			this.gbUnidTransp.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLacreTransp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvUnidCarga)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvLacreCarga)).EndInit();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.GroupBox gbUnidTransp;
		private System.Windows.Forms.Label lblUnidTransp;
		private System.Windows.Forms.Label lbTipoUnidTransp;
		private System.Windows.Forms.ComboBox cbTipoUnidTransp;
		private System.Windows.Forms.Label lbIdUnidTransp;
		private System.Windows.Forms.TextBox txtIdUnidTransp;
		private System.Windows.Forms.Label lbQtdRat;
		private System.Windows.Forms.TextBox txtQtdRat;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btConfirma;
		private System.Windows.Forms.Button btSair;
		private System.Windows.Forms.TextBox txtLacreTransp;
		private System.Windows.Forms.Button btIncluirLacreTransp;
		private System.Windows.Forms.Button btExcluirLacreTransp;
		private System.Windows.Forms.DataGridView dgvLacreTransp;
		private System.Windows.Forms.Label lbTipoUnidCarga;
		private System.Windows.Forms.ComboBox cbTipoUnidCarga;
		private System.Windows.Forms.Label lbIdUnidCarga;
		private System.Windows.Forms.TextBox txtIdUnidCarga;
		private System.Windows.Forms.Label lbQtdRatCarga;
		private System.Windows.Forms.TextBox txtQtdRatCarga;
		private System.Windows.Forms.Button btIncluirUnidCarga;
		private System.Windows.Forms.Button btExcluirUnidCarga;
		private System.Windows.Forms.DataGridView dgvUnidCarga;
		private System.Windows.Forms.TextBox txtLacreCarga;
		private System.Windows.Forms.Button btIncluirLacreCarga;
		private System.Windows.Forms.Button btExcluirLacreCarga;
		private System.Windows.Forms.DataGridView dgvLacreCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn nLacreTransp;
		private System.Windows.Forms.DataGridViewTextBoxColumn tipoCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn IdentificacaoCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn QtdRateadaCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn seq_unidCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn nLacreCarga;
		private System.Windows.Forms.DataGridViewTextBoxColumn seq_lacreCarga;
	}
}
