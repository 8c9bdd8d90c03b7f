namespace EmissorMDFe
{
	partial class FrmExportaXml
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
			this.txtChave = new System.Windows.Forms.TextBox();
			this.lbPasta = new System.Windows.Forms.Label();
			this.txtPasta = new System.Windows.Forms.TextBox();
			this.btPasta = new System.Windows.Forms.Button();
			this.btExportar = new System.Windows.Forms.Button();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbMDFe.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(420, 23);
			this.lbTitulo.Text = "EXPORTAR XML DO MDF-E";
			// 
			// gbMDFe
			// 
			this.gbMDFe.Controls.Add(this.lbNumero);
			this.gbMDFe.Controls.Add(this.txtNumero);
			this.gbMDFe.Controls.Add(this.lbSerie);
			this.gbMDFe.Controls.Add(this.txtSerie);
			this.gbMDFe.Controls.Add(this.lbChave);
			this.gbMDFe.Controls.Add(this.txtChave);
			this.gbMDFe.Controls.Add(this.lbPasta);
			this.gbMDFe.Controls.Add(this.txtPasta);
			this.gbMDFe.Controls.Add(this.btPasta);
			this.gbMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMDFe.Location = new System.Drawing.Point(12, 40);
			this.gbMDFe.Name = "gbMDFe";
			this.gbMDFe.Size = new System.Drawing.Size(420, 136);
			this.gbMDFe.TabStop = false;
			this.gbMDFe.Text = "MDF-e";
			// 
			// lbNumero
			// 
			this.lbNumero.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbNumero.Location = new System.Drawing.Point(8, 24);
			this.lbNumero.Name = "lbNumero";
			this.lbNumero.Size = new System.Drawing.Size(96, 15);
			this.lbNumero.Text = "Número";
			this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNumero
			// 
			this.txtNumero.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNumero.Location = new System.Drawing.Point(108, 21);
			this.txtNumero.Name = "txtNumero";
			this.txtNumero.ReadOnly = true;
			this.txtNumero.Size = new System.Drawing.Size(90, 20);
			this.txtNumero.TabStop = false;
			// 
			// lbSerie
			// 
			this.lbSerie.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbSerie.Location = new System.Drawing.Point(210, 24);
			this.lbSerie.Name = "lbSerie";
			this.lbSerie.Size = new System.Drawing.Size(40, 15);
			this.lbSerie.Text = "Série";
			this.lbSerie.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSerie
			// 
			this.txtSerie.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtSerie.Location = new System.Drawing.Point(254, 21);
			this.txtSerie.Name = "txtSerie";
			this.txtSerie.ReadOnly = true;
			this.txtSerie.Size = new System.Drawing.Size(50, 20);
			this.txtSerie.TabStop = false;
			// 
			// lbChave
			// 
			this.lbChave.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbChave.Location = new System.Drawing.Point(8, 54);
			this.lbChave.Name = "lbChave";
			this.lbChave.Size = new System.Drawing.Size(96, 15);
			this.lbChave.Text = "Chave de Acesso";
			this.lbChave.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtChave
			// 
			this.txtChave.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtChave.Location = new System.Drawing.Point(108, 51);
			this.txtChave.Name = "txtChave";
			this.txtChave.ReadOnly = true;
			this.txtChave.Size = new System.Drawing.Size(300, 20);
			this.txtChave.TabStop = false;
			// 
			// lbPasta
			// 
			this.lbPasta.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbPasta.Location = new System.Drawing.Point(8, 94);
			this.lbPasta.Name = "lbPasta";
			this.lbPasta.Size = new System.Drawing.Size(96, 15);
			this.lbPasta.Text = "Pasta de destino";
			this.lbPasta.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtPasta
			// 
			this.txtPasta.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtPasta.Location = new System.Drawing.Point(108, 91);
			this.txtPasta.Name = "txtPasta";
			this.txtPasta.Size = new System.Drawing.Size(266, 20);
			this.txtPasta.TabIndex = 0;
			// 
			// btPasta
			// 
			this.btPasta.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btPasta.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btPasta.FlatAppearance.BorderSize = 0;
			this.btPasta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btPasta.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btPasta.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btPasta.Location = new System.Drawing.Point(378, 90);
			this.btPasta.Name = "btPasta";
			this.btPasta.Size = new System.Drawing.Size(30, 22);
			this.btPasta.TabIndex = 1;
			this.btPasta.Text = "...";
			this.btPasta.UseVisualStyleBackColor = false;
			this.btPasta.Click += new System.EventHandler(this.BtPastaClick);
			// 
			// btExportar
			// 
			this.btExportar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btExportar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btExportar.FlatAppearance.BorderSize = 0;
			this.btExportar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btExportar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btExportar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btExportar.Location = new System.Drawing.Point(12, 186);
			this.btExportar.Name = "btExportar";
			this.btExportar.Size = new System.Drawing.Size(90, 28);
			this.btExportar.TabIndex = 2;
			this.btExportar.Text = "EXPORTAR";
			this.btExportar.UseVisualStyleBackColor = false;
			this.btExportar.Click += new System.EventHandler(this.BtExportarClick);
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(108, 186);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 3;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmExportaXml
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(444, 226);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbMDFe);
			this.Controls.Add(this.btExportar);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmExportaXml";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Exportação de XML do MDF-e";
			this.gbMDFe.ResumeLayout(false);
			this.gbMDFe.PerformLayout();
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
		private System.Windows.Forms.TextBox txtChave;
		private System.Windows.Forms.Label lbPasta;
		private System.Windows.Forms.TextBox txtPasta;
		private System.Windows.Forms.Button btPasta;
		private System.Windows.Forms.Button btExportar;
		private System.Windows.Forms.Button btFechar;
	}
}
