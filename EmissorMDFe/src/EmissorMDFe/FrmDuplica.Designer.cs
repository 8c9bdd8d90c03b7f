namespace EmissorMDFe
{
	partial class FrmDuplica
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
			this.gbDuplica = new System.Windows.Forms.GroupBox();
			this.lbSerieMDFe = new System.Windows.Forms.Label();
			this.cbSerieMDFe = new System.Windows.Forms.ComboBox();
			this.lbUf = new System.Windows.Forms.Label();
			this.cbUf = new System.Windows.Forms.ComboBox();
			this.lbFormaEmissao = new System.Windows.Forms.Label();
			this.cbFormaEmissao = new System.Windows.Forms.ComboBox();
			this.btDuplicar = new System.Windows.Forms.Button();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbDuplica.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(360, 23);
			this.lbTitulo.Text = "DUPLICAR MDF-E";
			// 
			// gbDuplica
			// 
			this.gbDuplica.Controls.Add(this.lbSerieMDFe);
			this.gbDuplica.Controls.Add(this.cbSerieMDFe);
			this.gbDuplica.Controls.Add(this.lbUf);
			this.gbDuplica.Controls.Add(this.cbUf);
			this.gbDuplica.Controls.Add(this.lbFormaEmissao);
			this.gbDuplica.Controls.Add(this.cbFormaEmissao);
			this.gbDuplica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbDuplica.Location = new System.Drawing.Point(12, 40);
			this.gbDuplica.Name = "gbDuplica";
			this.gbDuplica.Size = new System.Drawing.Size(360, 112);
			this.gbDuplica.TabStop = false;
			this.gbDuplica.Text = "Dados da nova MDF-e";
			// 
			// lbSerieMDFe
			// 
			this.lbSerieMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbSerieMDFe.Location = new System.Drawing.Point(8, 24);
			this.lbSerieMDFe.Name = "lbSerieMDFe";
			this.lbSerieMDFe.Size = new System.Drawing.Size(110, 15);
			this.lbSerieMDFe.Text = "Série";
			this.lbSerieMDFe.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbSerieMDFe
			// 
			this.cbSerieMDFe.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbSerieMDFe.Location = new System.Drawing.Point(122, 21);
			this.cbSerieMDFe.Name = "cbSerieMDFe";
			this.cbSerieMDFe.Size = new System.Drawing.Size(80, 21);
			this.cbSerieMDFe.TabIndex = 0;
			this.cbSerieMDFe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// lbUf
			// 
			this.lbUf.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbUf.Location = new System.Drawing.Point(8, 52);
			this.lbUf.Name = "lbUf";
			this.lbUf.Size = new System.Drawing.Size(110, 15);
			this.lbUf.Text = "UF Emitente";
			this.lbUf.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbUf
			// 
			this.cbUf.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbUf.Location = new System.Drawing.Point(122, 49);
			this.cbUf.Name = "cbUf";
			this.cbUf.Size = new System.Drawing.Size(80, 21);
			this.cbUf.TabIndex = 1;
			this.cbUf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// lbFormaEmissao
			// 
			this.lbFormaEmissao.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbFormaEmissao.Location = new System.Drawing.Point(8, 80);
			this.lbFormaEmissao.Name = "lbFormaEmissao";
			this.lbFormaEmissao.Size = new System.Drawing.Size(110, 15);
			this.lbFormaEmissao.Text = "Forma de Emissão";
			this.lbFormaEmissao.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbFormaEmissao
			// 
			this.cbFormaEmissao.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.cbFormaEmissao.Location = new System.Drawing.Point(122, 77);
			this.cbFormaEmissao.Name = "cbFormaEmissao";
			this.cbFormaEmissao.Size = new System.Drawing.Size(120, 21);
			this.cbFormaEmissao.TabIndex = 2;
			this.cbFormaEmissao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// btDuplicar
			// 
			this.btDuplicar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btDuplicar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btDuplicar.FlatAppearance.BorderSize = 0;
			this.btDuplicar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btDuplicar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btDuplicar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btDuplicar.Location = new System.Drawing.Point(12, 162);
			this.btDuplicar.Name = "btDuplicar";
			this.btDuplicar.Size = new System.Drawing.Size(90, 28);
			this.btDuplicar.TabIndex = 3;
			this.btDuplicar.Text = "DUPLICAR";
			this.btDuplicar.UseVisualStyleBackColor = false;
			this.btDuplicar.Click += new System.EventHandler(this.BtDuplicarClick);
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(108, 162);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 4;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmDuplica
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(384, 202);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbDuplica);
			this.Controls.Add(this.btDuplicar);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDuplica";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Duplicação de MDF-e";
			this.gbDuplica.ResumeLayout(false);
			this.gbDuplica.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbTitulo;
		private System.Windows.Forms.GroupBox gbDuplica;
		private System.Windows.Forms.Label lbSerieMDFe;
		private System.Windows.Forms.ComboBox cbSerieMDFe;
		private System.Windows.Forms.Label lbUf;
		private System.Windows.Forms.ComboBox cbUf;
		private System.Windows.Forms.Label lbFormaEmissao;
		private System.Windows.Forms.ComboBox cbFormaEmissao;
		private System.Windows.Forms.Button btDuplicar;
		private System.Windows.Forms.Button btFechar;
	}
}
