namespace EmissorMDFe
{
	partial class FrmConMDFeNaoEncerradas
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
			this.dgvMDFe = new System.Windows.Forms.DataGridView();
			this.chMDFe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nProt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btConsultar = new System.Windows.Forms.Button();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbMDFe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMDFe)).BeginInit();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(600, 23);
			this.lbTitulo.Text = "MDF-E NÃO ENCERRADOS";
			// 
			// gbMDFe
			// 
			this.gbMDFe.Controls.Add(this.dgvMDFe);
			this.gbMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMDFe.Location = new System.Drawing.Point(12, 40);
			this.gbMDFe.Name = "gbMDFe";
			this.gbMDFe.Size = new System.Drawing.Size(600, 260);
			this.gbMDFe.TabStop = false;
			this.gbMDFe.Text = "MDF-e não encerrados na SEFAZ";
			// 
			// dgvMDFe
			// 
			this.dgvMDFe.AllowUserToAddRows = false;
			this.dgvMDFe.AllowUserToDeleteRows = false;
			this.dgvMDFe.BackgroundColor = System.Drawing.Color.White;
			this.dgvMDFe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMDFe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chMDFe,
            this.nProt});
			this.dgvMDFe.DefaultCellStyle.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.dgvMDFe.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
			this.dgvMDFe.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			this.dgvMDFe.ReadOnly = true;
			this.dgvMDFe.RowHeadersVisible = false;
			this.dgvMDFe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvMDFe.Location = new System.Drawing.Point(8, 20);
			this.dgvMDFe.Name = "dgvMDFe";
			this.dgvMDFe.Size = new System.Drawing.Size(584, 232);
			this.dgvMDFe.TabIndex = 0;
			// 
			// chMDFe
			// 
			this.chMDFe.HeaderText = "Chave de Acesso";
			this.chMDFe.Name = "chMDFe";
			this.chMDFe.ReadOnly = true;
			this.chMDFe.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			// 
			// nProt
			// 
			this.nProt.HeaderText = "Protocolo";
			this.nProt.Name = "nProt";
			this.nProt.ReadOnly = true;
			this.nProt.Width = 140;
			// 
			// btConsultar
			// 
			this.btConsultar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btConsultar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btConsultar.FlatAppearance.BorderSize = 0;
			this.btConsultar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConsultar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btConsultar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btConsultar.Location = new System.Drawing.Point(12, 310);
			this.btConsultar.Name = "btConsultar";
			this.btConsultar.Size = new System.Drawing.Size(90, 28);
			this.btConsultar.TabIndex = 1;
			this.btConsultar.Text = "CONSULTAR";
			this.btConsultar.UseVisualStyleBackColor = false;
			this.btConsultar.Click += new System.EventHandler(this.BtConsultarClick);
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(108, 310);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 2;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmConMDFeNaoEncerradas
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(624, 350);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbMDFe);
			this.Controls.Add(this.btConsultar);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConMDFeNaoEncerradas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta MDF-e Não Encerrados";
			this.Load += new System.EventHandler(this.FrmConMDFeNaoEncerradasLoad);
			((System.ComponentModel.ISupportInitialize)(this.dgvMDFe)).EndInit();
			this.gbMDFe.ResumeLayout(false);
			this.gbMDFe.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbTitulo;
		private System.Windows.Forms.GroupBox gbMDFe;
		private System.Windows.Forms.DataGridView dgvMDFe;
		private System.Windows.Forms.DataGridViewTextBoxColumn chMDFe;
		private System.Windows.Forms.DataGridViewTextBoxColumn nProt;
		private System.Windows.Forms.Button btConsultar;
		private System.Windows.Forms.Button btFechar;
	}
}
