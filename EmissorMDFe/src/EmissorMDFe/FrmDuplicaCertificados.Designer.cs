namespace EmissorMDFe
{
	partial class FrmDuplicaCertificados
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDuplicaCertificados));
			this.lbDuplica = new System.Windows.Forms.Label();
			this.lbCNPJOrigem = new System.Windows.Forms.Label();
			this.txtCNPJOrigem = new System.Windows.Forms.TextBox();
			this.gbEmitentes = new System.Windows.Forms.GroupBox();
			this.dgvEmitentes = new System.Windows.Forms.DataGridView();
			this.btDuplica = new System.Windows.Forms.Button();
			this.btSair = new System.Windows.Forms.Button();
			this.CNPJ = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RazaoSocial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UF = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gbEmitentes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).BeginInit();
			this.SuspendLayout();
			// 
			// lbDuplica
			// 
			this.lbDuplica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbDuplica.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.lbDuplica.Location = new System.Drawing.Point(12, 12);
			this.lbDuplica.Name = "lbDuplica";
			this.lbDuplica.Size = new System.Drawing.Size(496, 15);
			this.lbDuplica.Text = "DUPLICA OS PARÂMETROS GERAIS E O CERTIFICADO DIGITAL";
			// 
			// lbCNPJOrigem
			// 
			this.lbCNPJOrigem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.lbCNPJOrigem.Location = new System.Drawing.Point(12, 42);
			this.lbCNPJOrigem.Name = "lbCNPJOrigem";
			this.lbCNPJOrigem.Size = new System.Drawing.Size(80, 15);
			this.lbCNPJOrigem.Text = "CNPJ Origem";
			this.lbCNPJOrigem.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCNPJOrigem
			// 
			this.txtCNPJOrigem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.txtCNPJOrigem.Location = new System.Drawing.Point(96, 39);
			this.txtCNPJOrigem.Name = "txtCNPJOrigem";
			this.txtCNPJOrigem.Size = new System.Drawing.Size(130, 20);
			this.txtCNPJOrigem.ReadOnly = true;
			// 
			// gbEmitentes
			// 
			this.gbEmitentes.Controls.Add(this.dgvEmitentes);
			this.gbEmitentes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbEmitentes.Location = new System.Drawing.Point(12, 70);
			this.gbEmitentes.Name = "gbEmitentes";
			this.gbEmitentes.Size = new System.Drawing.Size(496, 210);
			this.gbEmitentes.TabStop = false;
			this.gbEmitentes.Text = "Emitentes que receberão os parâmetros";
			// 
			// dgvEmitentes
			// 
			this.dgvEmitentes.AllowUserToAddRows = false;
			this.dgvEmitentes.AllowUserToDeleteRows = false;
			this.dgvEmitentes.BackgroundColor = System.Drawing.Color.White;
			this.dgvEmitentes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvEmitentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvEmitentes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CNPJ,
            this.RazaoSocial,
            this.UF});
			this.dgvEmitentes.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.dgvEmitentes.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dgvEmitentes.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvEmitentes.Location = new System.Drawing.Point(8, 20);
			this.dgvEmitentes.MultiSelect = true;
			this.dgvEmitentes.Name = "dgvEmitentes";
			this.dgvEmitentes.ReadOnly = true;
			this.dgvEmitentes.RowHeadersVisible = false;
			this.dgvEmitentes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvEmitentes.Size = new System.Drawing.Size(480, 182);
			this.dgvEmitentes.TabStop = false;
			// 
			// CNPJ
			// 
			this.CNPJ.HeaderText = "CNPJ";
			this.CNPJ.Name = "CNPJ";
			this.CNPJ.ReadOnly = true;
			this.CNPJ.Width = 120;
			// 
			// RazaoSocial
			// 
			this.RazaoSocial.HeaderText = "Razão Social";
			this.RazaoSocial.Name = "RazaoSocial";
			this.RazaoSocial.ReadOnly = true;
			this.RazaoSocial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// UF
			// 
			this.UF.HeaderText = "UF";
			this.UF.Name = "UF";
			this.UF.ReadOnly = true;
			this.UF.Width = 40;
			// 
			// btDuplica
			// 
			this.btDuplica.BackColor = System.Drawing.Color.FromArgb(255, 185, 0);
			this.btDuplica.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDuplica.FlatAppearance.BorderSize = 0;
			this.btDuplica.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDuplica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.btDuplica.ForeColor = System.Drawing.Color.FromArgb(90, 45, 145);
			this.btDuplica.Image = ((System.Drawing.Image)(resources.GetObject("btDuplica.Image")));
			this.btDuplica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDuplica.Location = new System.Drawing.Point(12, 290);
			this.btDuplica.Name = "btDuplica";
			this.btDuplica.Size = new System.Drawing.Size(80, 28);
			this.btDuplica.Text = "DUPLICA";
			this.btDuplica.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDuplica.UseVisualStyleBackColor = false;
			this.btDuplica.Click += new System.EventHandler(this.BtDuplicaClick);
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
			this.btSair.Location = new System.Drawing.Point(98, 290);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(75, 28);
			this.btSair.Text = "FECHAR";
			this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// FrmDuplicaCertificados
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(520, 330);
			this.ControlBox = false;
			this.Controls.Add(this.btSair);
			this.Controls.Add(this.btDuplica);
			this.Controls.Add(this.gbEmitentes);
			this.Controls.Add(this.txtCNPJOrigem);
			this.Controls.Add(this.lbCNPJOrigem);
			this.Controls.Add(this.lbDuplica);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmDuplicaCertificados";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Duplica Parâmetros Gerais";
			this.Shown += new System.EventHandler(this.FrmDuplicaCertificadosShown);
			this.gbEmitentes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvEmitentes)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lbDuplica;
		private System.Windows.Forms.Label lbCNPJOrigem;
		private System.Windows.Forms.TextBox txtCNPJOrigem;
		private System.Windows.Forms.GroupBox gbEmitentes;
		private System.Windows.Forms.DataGridView dgvEmitentes;
		private System.Windows.Forms.Button btDuplica;
		private System.Windows.Forms.Button btSair;
		private System.Windows.Forms.DataGridViewTextBoxColumn CNPJ;
		private System.Windows.Forms.DataGridViewTextBoxColumn RazaoSocial;
		private System.Windows.Forms.DataGridViewTextBoxColumn UF;
	}
}
