namespace EmissorMDFe
{
	partial class frmEmitentes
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

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			this.lbTitulo = new System.Windows.Forms.Label();
			this.gbFiltro = new System.Windows.Forms.GroupBox();
			this.lbCNPJ = new System.Windows.Forms.Label();
			this.txtCNPJ = new System.Windows.Forms.TextBox();
			this.lbRazaoSocial = new System.Windows.Forms.Label();
			this.txtRazaoSocial = new System.Windows.Forms.TextBox();
			this.btPesquisar = new System.Windows.Forms.Button();
			this.gbEmitentes = new System.Windows.Forms.GroupBox();
			this.dgvEmitentes = new System.Windows.Forms.DataGridView();
			this.Cnpj = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.InscricaoEstadual = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Municipio = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Uf = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btSelecionar = new System.Windows.Forms.Button();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbFiltro.SuspendLayout();
			this.gbEmitentes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).BeginInit();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(600, 23);
			this.lbTitulo.Text = "SELEÇÃO DE EMITENTE";
			// 
			// gbFiltro
			// 
			this.gbFiltro.Controls.Add(this.lbCNPJ);
			this.gbFiltro.Controls.Add(this.txtCNPJ);
			this.gbFiltro.Controls.Add(this.lbRazaoSocial);
			this.gbFiltro.Controls.Add(this.txtRazaoSocial);
			this.gbFiltro.Controls.Add(this.btPesquisar);
			this.gbFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbFiltro.Location = new System.Drawing.Point(12, 40);
			this.gbFiltro.Name = "gbFiltro";
			this.gbFiltro.Size = new System.Drawing.Size(760, 64);
			this.gbFiltro.TabStop = false;
			this.gbFiltro.Text = "Filtro";
			// 
			// lbCNPJ
			// 
			this.lbCNPJ.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbCNPJ.Location = new System.Drawing.Point(8, 18);
			this.lbCNPJ.Name = "lbCNPJ";
			this.lbCNPJ.Size = new System.Drawing.Size(140, 16);
			this.lbCNPJ.Text = "CNPJ";
			// 
			// txtCNPJ
			// 
			this.txtCNPJ.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtCNPJ.Location = new System.Drawing.Point(8, 34);
			this.txtCNPJ.MaxLength = 14;
			this.txtCNPJ.Name = "txtCNPJ";
			this.txtCNPJ.Size = new System.Drawing.Size(140, 20);
			this.txtCNPJ.TabIndex = 0;
			this.txtCNPJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCNPJKeyPress);
			// 
			// lbRazaoSocial
			// 
			this.lbRazaoSocial.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbRazaoSocial.Location = new System.Drawing.Point(160, 18);
			this.lbRazaoSocial.Name = "lbRazaoSocial";
			this.lbRazaoSocial.Size = new System.Drawing.Size(300, 16);
			this.lbRazaoSocial.Text = "Razão Social (ou parte dela)";
			// 
			// txtRazaoSocial
			// 
			this.txtRazaoSocial.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtRazaoSocial.Location = new System.Drawing.Point(160, 34);
			this.txtRazaoSocial.MaxLength = 60;
			this.txtRazaoSocial.Name = "txtRazaoSocial";
			this.txtRazaoSocial.Size = new System.Drawing.Size(480, 20);
			this.txtRazaoSocial.TabIndex = 1;
			// 
			// btPesquisar
			// 
			this.btPesquisar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btPesquisar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPesquisar.FlatAppearance.BorderSize = 0;
			this.btPesquisar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btPesquisar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btPesquisar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btPesquisar.Location = new System.Drawing.Point(656, 30);
			this.btPesquisar.Name = "btPesquisar";
			this.btPesquisar.Size = new System.Drawing.Size(90, 26);
			this.btPesquisar.TabIndex = 2;
			this.btPesquisar.Text = "PESQUISAR";
			this.btPesquisar.UseVisualStyleBackColor = false;
			this.btPesquisar.Click += new System.EventHandler(this.BtPesquisarClick);
			// 
			// gbEmitentes
			// 
			this.gbEmitentes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gbEmitentes.Controls.Add(this.dgvEmitentes);
			this.gbEmitentes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbEmitentes.Location = new System.Drawing.Point(12, 112);
			this.gbEmitentes.Name = "gbEmitentes";
			this.gbEmitentes.Size = new System.Drawing.Size(760, 300);
			this.gbEmitentes.TabStop = false;
			this.gbEmitentes.Text = "Emitentes do ERP";
			// 
			// dgvEmitentes
			// 
			this.dgvEmitentes.AllowUserToAddRows = false;
			this.dgvEmitentes.AllowUserToDeleteRows = false;
			this.dgvEmitentes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvEmitentes.BackgroundColor = System.Drawing.Color.White;
			this.dgvEmitentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEmitentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cnpj,
            this.InscricaoEstadual,
            this.RazaoSocial,
            this.Municipio,
            this.Uf});
			this.dgvEmitentes.DefaultCellStyle.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.dgvEmitentes.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.dgvEmitentes.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgvEmitentes.Location = new System.Drawing.Point(8, 20);
			this.dgvEmitentes.MultiSelect = false;
			this.dgvEmitentes.Name = "dgvEmitentes";
			this.dgvEmitentes.ReadOnly = true;
			this.dgvEmitentes.RowHeadersVisible = false;
			this.dgvEmitentes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEmitentes.Size = new System.Drawing.Size(744, 272);
			this.dgvEmitentes.TabIndex = 3;
			this.dgvEmitentes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvEmitentesCellDoubleClick);
			// 
			// Cnpj
			// 
			this.Cnpj.HeaderText = "CNPJ";
			this.Cnpj.Name = "Cnpj";
			this.Cnpj.ReadOnly = true;
			this.Cnpj.Width = 120;
			// 
			// InscricaoEstadual
			// 
			this.InscricaoEstadual.HeaderText = "Inscrição Estadual";
			this.InscricaoEstadual.Name = "InscricaoEstadual";
			this.InscricaoEstadual.ReadOnly = true;
			this.InscricaoEstadual.Width = 120;
			// 
			// RazaoSocial
			// 
			this.RazaoSocial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.RazaoSocial.HeaderText = "Razão Social";
			this.RazaoSocial.Name = "RazaoSocial";
			this.RazaoSocial.ReadOnly = true;
			// 
			// Municipio
			// 
			this.Municipio.HeaderText = "Município";
			this.Municipio.Name = "Municipio";
			this.Municipio.ReadOnly = true;
			this.Municipio.Width = 160;
			// 
			// Uf
			// 
			this.Uf.HeaderText = "UF";
			this.Uf.Name = "Uf";
			this.Uf.ReadOnly = true;
			this.Uf.Width = 40;
			// 
			// btSelecionar
			// 
			this.btSelecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btSelecionar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btSelecionar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btSelecionar.FlatAppearance.BorderSize = 0;
			this.btSelecionar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSelecionar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btSelecionar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btSelecionar.Location = new System.Drawing.Point(12, 422);
			this.btSelecionar.Name = "btSelecionar";
			this.btSelecionar.Size = new System.Drawing.Size(90, 28);
			this.btSelecionar.TabIndex = 4;
			this.btSelecionar.Text = "SELECIONAR";
			this.btSelecionar.UseVisualStyleBackColor = false;
			this.btSelecionar.Click += new System.EventHandler(this.BtSelecionarClick);
			// 
			// btFechar
			// 
			this.btFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(108, 422);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 5;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// frmEmitentes
			// 
			this.AcceptButton = this.btPesquisar;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(784, 462);
			this.ControlBox = false;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbFiltro);
			this.Controls.Add(this.gbEmitentes);
			this.Controls.Add(this.btSelecionar);
			this.Controls.Add(this.btFechar);
			this.Name = "frmEmitentes";
			this.Text = "Emitentes";
			this.Load += new System.EventHandler(this.FrmEmitentesLoad);
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).EndInit();
			this.gbEmitentes.ResumeLayout(false);
			this.gbFiltro.ResumeLayout(false);
			this.gbFiltro.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbTitulo;
		private System.Windows.Forms.GroupBox gbFiltro;
		private System.Windows.Forms.Label lbCNPJ;
		private System.Windows.Forms.TextBox txtCNPJ;
		private System.Windows.Forms.Label lbRazaoSocial;
		private System.Windows.Forms.TextBox txtRazaoSocial;
		private System.Windows.Forms.Button btPesquisar;
		private System.Windows.Forms.GroupBox gbEmitentes;
		private System.Windows.Forms.DataGridView dgvEmitentes;
		private System.Windows.Forms.DataGridViewTextBoxColumn Cnpj;
		private System.Windows.Forms.DataGridViewTextBoxColumn InscricaoEstadual;
		private System.Windows.Forms.DataGridViewTextBoxColumn RazaoSocial;
		private System.Windows.Forms.DataGridViewTextBoxColumn Municipio;
		private System.Windows.Forms.DataGridViewTextBoxColumn Uf;
		private System.Windows.Forms.Button btSelecionar;
		private System.Windows.Forms.Button btFechar;
	}
}
