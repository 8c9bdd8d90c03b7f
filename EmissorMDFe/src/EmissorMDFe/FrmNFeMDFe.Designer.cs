namespace EmissorMDFe
{
	partial class FrmNFeMDFe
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
			this.gbMDFe = new System.Windows.Forms.GroupBox();
			this.lbNumero = new System.Windows.Forms.Label();
			this.txtNumero = new System.Windows.Forms.TextBox();
			this.lbSerie = new System.Windows.Forms.Label();
			this.txtSerie = new System.Windows.Forms.TextBox();
			this.lbChave = new System.Windows.Forms.Label();
			this.txtChaveAcesso = new System.Windows.Forms.TextBox();
			this.gbNFe = new System.Windows.Forms.GroupBox();
			this.dgvNFe = new System.Windows.Forms.DataGridView();
			this.ChaveAcessoNFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Emissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Destinatario = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Valor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Reentrega = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbMDFe.SuspendLayout();
			this.gbNFe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).BeginInit();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(780, 23);
			this.lbTitulo.Text = "NF-E DO MDF-E";
			// 
			// gbMDFe
			// 
			this.gbMDFe.Controls.Add(this.lbNumero);
			this.gbMDFe.Controls.Add(this.txtNumero);
			this.gbMDFe.Controls.Add(this.lbSerie);
			this.gbMDFe.Controls.Add(this.txtSerie);
			this.gbMDFe.Controls.Add(this.lbChave);
			this.gbMDFe.Controls.Add(this.txtChaveAcesso);
			this.gbMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMDFe.Location = new System.Drawing.Point(12, 40);
			this.gbMDFe.Name = "gbMDFe";
			this.gbMDFe.Size = new System.Drawing.Size(780, 84);
			this.gbMDFe.TabStop = false;
			this.gbMDFe.Text = "MDF-e";
			// 
			// lbNumero
			// 
			this.lbNumero.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbNumero.Location = new System.Drawing.Point(8, 24);
			this.lbNumero.Name = "lbNumero";
			this.lbNumero.Size = new System.Drawing.Size(60, 15);
			this.lbNumero.Text = "Número";
			this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNumero
			// 
			this.txtNumero.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNumero.Location = new System.Drawing.Point(72, 21);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.Size = new System.Drawing.Size(80, 20);
			this.txtNumero.ReadOnly = true;
			this.txtNumero.TabStop = false;
			// 
			// lbSerie
			// 
			this.lbSerie.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbSerie.Location = new System.Drawing.Point(160, 24);
			this.lbSerie.Name = "lbSerie";
			this.lbSerie.Size = new System.Drawing.Size(40, 15);
			this.lbSerie.Text = "Série";
			this.lbSerie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSerie
			// 
			this.txtSerie.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtSerie.Location = new System.Drawing.Point(204, 21);
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.Size = new System.Drawing.Size(40, 20);
			this.txtSerie.ReadOnly = true;
			this.txtSerie.TabStop = false;
			// 
			// lbChave
			// 
			this.lbChave.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbChave.Location = new System.Drawing.Point(8, 54);
			this.lbChave.Name = "lbChave";
			this.lbChave.Size = new System.Drawing.Size(60, 15);
			this.lbChave.Text = "Chave";
			this.lbChave.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtChaveAcesso
			// 
			this.txtChaveAcesso.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtChaveAcesso.Location = new System.Drawing.Point(72, 51);
			this.txtChaveAcesso.Name = "txtChaveAcesso";
			this.txtChaveAcesso.Size = new System.Drawing.Size(700, 20);
			this.txtChaveAcesso.ReadOnly = true;
			this.txtChaveAcesso.TabStop = false;
			// 
			// gbNFe
			// 
			this.gbNFe.Controls.Add(this.dgvNFe);
			this.gbNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbNFe.Location = new System.Drawing.Point(12, 134);
			this.gbNFe.Name = "gbNFe";
			this.gbNFe.Size = new System.Drawing.Size(780, 260);
			this.gbNFe.TabStop = false;
			this.gbNFe.Text = "NF-e do MDF-e";
			// 
			// dgvNFe
			// 
			this.dgvNFe.AllowUserToAddRows = false;
			this.dgvNFe.AllowUserToDeleteRows = false;
			this.dgvNFe.BackgroundColor = System.Drawing.Color.White;
			this.dgvNFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvNFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChaveAcessoNFe,
            this.Emissao,
            this.Destinatario,
            this.Valor,
            this.Reentrega});
			this.dgvNFe.DefaultCellStyle.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.dgvNFe.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.dgvNFe.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgvNFe.ReadOnly = true;
			this.dgvNFe.RowHeadersVisible = false;
			this.dgvNFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvNFe.Location = new System.Drawing.Point(8, 20);
			this.dgvNFe.Name = "dgvNFe";
			this.dgvNFe.Size = new System.Drawing.Size(764, 232);
			this.dgvNFe.TabIndex = 0;
			// 
			// ChaveAcessoNFe
			// 
			this.ChaveAcessoNFe.HeaderText = "Chave de Acesso";
			this.ChaveAcessoNFe.Name = "ChaveAcessoNFe";
			this.ChaveAcessoNFe.ReadOnly = true;
			this.ChaveAcessoNFe.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// Emissao
			// 
			this.Emissao.HeaderText = "Emissão";
			this.Emissao.Name = "Emissao";
			this.Emissao.ReadOnly = true;
			this.Emissao.Width = 80;
			// 
			// Destinatario
			// 
			this.Destinatario.HeaderText = "CPF/CNPJ Destinatário";
			this.Destinatario.Name = "Destinatario";
			this.Destinatario.ReadOnly = true;
			this.Destinatario.Width = 140;
			// 
			// Valor
			// 
			this.Valor.HeaderText = "Valor";
			this.Valor.Name = "Valor";
			this.Valor.ReadOnly = true;
			this.Valor.Width = 90;
			// 
			// Reentrega
			// 
			this.Reentrega.HeaderText = "Reentrega";
			this.Reentrega.Name = "Reentrega";
			this.Reentrega.ReadOnly = true;
			this.Reentrega.Width = 70;
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(12, 404);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 1;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmNFeMDFe
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(804, 444);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbMDFe);
			this.Controls.Add(this.gbNFe);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmNFeMDFe";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Notas Fiscais Eletrônicas do MDF-e";
			((System.ComponentModel.ISupportInitialize)(this.dgvNFe)).EndInit();
			this.gbMDFe.ResumeLayout(false);
			this.gbMDFe.PerformLayout();
			this.gbNFe.ResumeLayout(false);
			this.gbNFe.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbTitulo;
		private System.Windows.Forms.GroupBox gbMDFe;
		private System.Windows.Forms.Label lbNumero;
		private System.Windows.Forms.TextBox txtNumero;
		private System.Windows.Forms.Label lbSerie;
		private System.Windows.Forms.TextBox txtSerie;
		private System.Windows.Forms.Label lbChave;
		private System.Windows.Forms.TextBox txtChaveAcesso;
		private System.Windows.Forms.GroupBox gbNFe;
		private System.Windows.Forms.DataGridView dgvNFe;
		private System.Windows.Forms.DataGridViewTextBoxColumn ChaveAcessoNFe;
		private System.Windows.Forms.DataGridViewTextBoxColumn Emissao;
		private System.Windows.Forms.DataGridViewTextBoxColumn Destinatario;
		private System.Windows.Forms.DataGridViewTextBoxColumn Valor;
		private System.Windows.Forms.DataGridViewTextBoxColumn Reentrega;
		private System.Windows.Forms.Button btFechar;
	}
}
