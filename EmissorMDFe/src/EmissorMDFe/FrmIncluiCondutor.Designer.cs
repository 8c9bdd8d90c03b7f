namespace EmissorMDFe
{
	partial class FrmIncluiCondutor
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
			this.lbProtocolo = new System.Windows.Forms.Label();
			this.txtProtocolo = new System.Windows.Forms.TextBox();
			this.lbNumSequencia = new System.Windows.Forms.Label();
			this.txtNumSequencia = new System.Windows.Forms.TextBox();
			this.gbCondutor = new System.Windows.Forms.GroupBox();
			this.lbNome = new System.Windows.Forms.Label();
			this.txtNome = new System.Windows.Forms.TextBox();
			this.lbCPF = new System.Windows.Forms.Label();
			this.txtCPF = new System.Windows.Forms.TextBox();
			this.btEnviar = new System.Windows.Forms.Button();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbMDFe.SuspendLayout();
			this.gbCondutor.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(560, 23);
			this.lbTitulo.Text = "INCLUSÃO DE CONDUTOR";
			// 
			// gbMDFe
			// 
			this.gbMDFe.Controls.Add(this.lbNumero);
			this.gbMDFe.Controls.Add(this.txtNumero);
			this.gbMDFe.Controls.Add(this.lbSerie);
			this.gbMDFe.Controls.Add(this.txtSerie);
			this.gbMDFe.Controls.Add(this.lbChave);
			this.gbMDFe.Controls.Add(this.txtChaveAcesso);
			this.gbMDFe.Controls.Add(this.lbProtocolo);
			this.gbMDFe.Controls.Add(this.txtProtocolo);
			this.gbMDFe.Controls.Add(this.lbNumSequencia);
			this.gbMDFe.Controls.Add(this.txtNumSequencia);
			this.gbMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbMDFe.Location = new System.Drawing.Point(12, 40);
			this.gbMDFe.Name = "gbMDFe";
			this.gbMDFe.Size = new System.Drawing.Size(560, 84);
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
			this.txtChaveAcesso.Size = new System.Drawing.Size(480, 20);
			this.txtChaveAcesso.ReadOnly = true;
			this.txtChaveAcesso.TabStop = false;
			// 
			// lbProtocolo
			// 
			this.lbProtocolo.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbProtocolo.Location = new System.Drawing.Point(250, 24);
			this.lbProtocolo.Name = "lbProtocolo";
			this.lbProtocolo.Size = new System.Drawing.Size(60, 15);
			this.lbProtocolo.Text = "Protocolo";
			this.lbProtocolo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtProtocolo
			// 
			this.txtProtocolo.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtProtocolo.Location = new System.Drawing.Point(314, 21);
			this.txtProtocolo.Name = "txtProtocolo";
			this.txtProtocolo.Size = new System.Drawing.Size(110, 20);
			this.txtProtocolo.ReadOnly = true;
			this.txtProtocolo.TabStop = false;
			// 
			// lbNumSequencia
			// 
			this.lbNumSequencia.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbNumSequencia.Location = new System.Drawing.Point(430, 24);
			this.lbNumSequencia.Name = "lbNumSequencia";
			this.lbNumSequencia.Size = new System.Drawing.Size(70, 15);
			this.lbNumSequencia.Text = "Seq. Evento";
			this.lbNumSequencia.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNumSequencia
			// 
			this.txtNumSequencia.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNumSequencia.Location = new System.Drawing.Point(504, 21);
			this.txtNumSequencia.Name = "txtNumSequencia";
			this.txtNumSequencia.Size = new System.Drawing.Size(40, 20);
			this.txtNumSequencia.ReadOnly = true;
			this.txtNumSequencia.TabStop = false;
			// 
			// gbCondutor
			// 
			this.gbCondutor.Controls.Add(this.lbNome);
			this.gbCondutor.Controls.Add(this.txtNome);
			this.gbCondutor.Controls.Add(this.lbCPF);
			this.gbCondutor.Controls.Add(this.txtCPF);
			this.gbCondutor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbCondutor.Location = new System.Drawing.Point(12, 134);
			this.gbCondutor.Name = "gbCondutor";
			this.gbCondutor.Size = new System.Drawing.Size(560, 56);
			this.gbCondutor.TabStop = false;
			this.gbCondutor.Text = "Condutor";
			// 
			// lbNome
			// 
			this.lbNome.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbNome.Location = new System.Drawing.Point(8, 24);
			this.lbNome.Name = "lbNome";
			this.lbNome.Size = new System.Drawing.Size(60, 15);
			this.lbNome.Text = "Nome";
			this.lbNome.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNome
			// 
			this.txtNome.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtNome.Location = new System.Drawing.Point(72, 21);
			this.txtNome.Name = "txtNome";
			this.txtNome.Size = new System.Drawing.Size(300, 20);
			this.txtNome.TabIndex = 0;
			this.txtNome.MaxLength = 60;
			// 
			// lbCPF
			// 
			this.lbCPF.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbCPF.Location = new System.Drawing.Point(380, 24);
			this.lbCPF.Name = "lbCPF";
			this.lbCPF.Size = new System.Drawing.Size(40, 15);
			this.lbCPF.Text = "CPF";
			this.lbCPF.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtCPF
			// 
			this.txtCPF.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtCPF.Location = new System.Drawing.Point(424, 21);
			this.txtCPF.Name = "txtCPF";
			this.txtCPF.Size = new System.Drawing.Size(120, 20);
			this.txtCPF.TabIndex = 1;
			this.txtCPF.MaxLength = 11;
			this.txtCPF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// btEnviar
			// 
			this.btEnviar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btEnviar.FlatAppearance.BorderSize = 0;
			this.btEnviar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btEnviar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btEnviar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btEnviar.Location = new System.Drawing.Point(12, 200);
			this.btEnviar.Name = "btEnviar";
			this.btEnviar.Size = new System.Drawing.Size(90, 28);
			this.btEnviar.TabIndex = 2;
			this.btEnviar.Text = "ENVIAR";
			this.btEnviar.UseVisualStyleBackColor = false;
			this.btEnviar.Click += new System.EventHandler(this.BtEnviarClick);
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(108, 200);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 3;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmIncluiCondutor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(584, 240);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbMDFe);
			this.Controls.Add(this.gbCondutor);
			this.Controls.Add(this.btEnviar);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmIncluiCondutor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Evento de Inclusão de Condutor do MDF-e";
			this.gbMDFe.ResumeLayout(false);
			this.gbMDFe.PerformLayout();
			this.gbCondutor.ResumeLayout(false);
			this.gbCondutor.PerformLayout();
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
		private System.Windows.Forms.Label lbProtocolo;
		private System.Windows.Forms.TextBox txtProtocolo;
		private System.Windows.Forms.Label lbNumSequencia;
		private System.Windows.Forms.TextBox txtNumSequencia;
		private System.Windows.Forms.GroupBox gbCondutor;
		private System.Windows.Forms.Label lbNome;
		private System.Windows.Forms.TextBox txtNome;
		private System.Windows.Forms.Label lbCPF;
		private System.Windows.Forms.TextBox txtCPF;
		private System.Windows.Forms.Button btEnviar;
		private System.Windows.Forms.Button btFechar;
	}
}
