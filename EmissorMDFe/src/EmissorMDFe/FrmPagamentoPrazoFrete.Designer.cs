namespace EmissorMDFe
{
	partial class FrmPagamentoPrazoFrete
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPagamentoPrazoFrete));
			this.lbPagamentoPrazo = new System.Windows.Forms.Label();
			this.lbNumeroParcela = new System.Windows.Forms.Label();
			this.txtNumeroParcela = new System.Windows.Forms.TextBox();
			this.lbDataVencimento = new System.Windows.Forms.Label();
			this.mtbDataVencimento = new System.Windows.Forms.MaskedTextBox();
			this.lbSaldo = new System.Windows.Forms.Label();
			this.txtSaldo = new System.Windows.Forms.TextBox();
			this.lbValorParcela = new System.Windows.Forms.Label();
			this.txtValorParcela = new System.Windows.Forms.TextBox();
			this.btConfirma = new System.Windows.Forms.Button();
			this.btSair = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbPagamentoPrazo
			// 
			this.lbPagamentoPrazo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbPagamentoPrazo.ForeColor = System.Drawing.Color.Indigo;
			this.lbPagamentoPrazo.Location = new System.Drawing.Point(60, 9);
			this.lbPagamentoPrazo.Name = "lbPagamentoPrazo";
			this.lbPagamentoPrazo.Size = new System.Drawing.Size(200, 23);
			this.lbPagamentoPrazo.TabIndex = 0;
			this.lbPagamentoPrazo.Text = "Parcela do Pagamento a Prazo";
			// 
			// lbNumeroParcela
			// 
			this.lbNumeroParcela.Location = new System.Drawing.Point(9, 42);
			this.lbNumeroParcela.Name = "lbNumeroParcela";
			this.lbNumeroParcela.Size = new System.Drawing.Size(110, 23);
			this.lbNumeroParcela.TabIndex = 1;
			this.lbNumeroParcela.Text = "Número Parcela";
			this.lbNumeroParcela.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtNumeroParcela
			// 
			this.txtNumeroParcela.Location = new System.Drawing.Point(122, 40);
			this.txtNumeroParcela.MaxLength = 3;
			this.txtNumeroParcela.Name = "txtNumeroParcela";
			this.txtNumeroParcela.Size = new System.Drawing.Size(50, 20);
			this.txtNumeroParcela.TabIndex = 2;
			this.txtNumeroParcela.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
			// 
			// lbDataVencimento
			// 
			this.lbDataVencimento.Location = new System.Drawing.Point(9, 78);
			this.lbDataVencimento.Name = "lbDataVencimento";
			this.lbDataVencimento.Size = new System.Drawing.Size(110, 23);
			this.lbDataVencimento.TabIndex = 3;
			this.lbDataVencimento.Text = "Data Vencimento";
			this.lbDataVencimento.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// mtbDataVencimento
			// 
			this.mtbDataVencimento.Location = new System.Drawing.Point(122, 76);
			this.mtbDataVencimento.Mask = "00/00/0000";
			this.mtbDataVencimento.Name = "mtbDataVencimento";
			this.mtbDataVencimento.Size = new System.Drawing.Size(80, 20);
			this.mtbDataVencimento.TabIndex = 4;
			// 
			// lbSaldo
			// 
			this.lbSaldo.Location = new System.Drawing.Point(9, 114);
			this.lbSaldo.Name = "lbSaldo";
			this.lbSaldo.Size = new System.Drawing.Size(110, 23);
			this.lbSaldo.TabIndex = 5;
			this.lbSaldo.Text = "Saldo a Parcelar";
			this.lbSaldo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtSaldo
			// 
			this.txtSaldo.Location = new System.Drawing.Point(122, 112);
			this.txtSaldo.Name = "txtSaldo";
			this.txtSaldo.ReadOnly = true;
			this.txtSaldo.Size = new System.Drawing.Size(170, 20);
			this.txtSaldo.TabIndex = 6;
			this.txtSaldo.TabStop = false;
			this.txtSaldo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lbValorParcela
			// 
			this.lbValorParcela.Location = new System.Drawing.Point(9, 150);
			this.lbValorParcela.Name = "lbValorParcela";
			this.lbValorParcela.Size = new System.Drawing.Size(110, 23);
			this.lbValorParcela.TabIndex = 7;
			this.lbValorParcela.Text = "Valor Parcela";
			this.lbValorParcela.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtValorParcela
			// 
			this.txtValorParcela.Location = new System.Drawing.Point(122, 148);
			this.txtValorParcela.MaxLength = 16;
			this.txtValorParcela.Name = "txtValorParcela";
			this.txtValorParcela.Size = new System.Drawing.Size(170, 20);
			this.txtValorParcela.TabIndex = 8;
			this.txtValorParcela.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtValorParcela.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
			// 
			// btConfirma
			// 
			this.btConfirma.BackColor = System.Drawing.Color.Orange;
			this.btConfirma.FlatAppearance.BorderSize = 0;
			this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
			this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
			this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btConfirma.Location = new System.Drawing.Point(12, 186);
			this.btConfirma.Name = "btConfirma";
			this.btConfirma.Size = new System.Drawing.Size(91, 28);
			this.btConfirma.TabIndex = 9;
			this.btConfirma.Text = "CONFIRMA";
			this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btConfirma.UseVisualStyleBackColor = false;
			this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
			// 
			// btSair
			// 
			this.btSair.BackColor = System.Drawing.Color.Orange;
			this.btSair.FlatAppearance.BorderSize = 0;
			this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSair.ForeColor = System.Drawing.Color.Indigo;
			this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
			this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSair.Location = new System.Drawing.Point(109, 186);
			this.btSair.Name = "btSair";
			this.btSair.Size = new System.Drawing.Size(75, 28);
			this.btSair.TabIndex = 10;
			this.btSair.Text = "FECHAR";
			this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSair.UseVisualStyleBackColor = false;
			this.btSair.Click += new System.EventHandler(this.BtSairClick);
			// 
			// FrmPagamentoPrazoFrete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(304, 226);
			this.ControlBox = false;
			this.Controls.Add(this.btSair);
			this.Controls.Add(this.btConfirma);
			this.Controls.Add(this.txtValorParcela);
			this.Controls.Add(this.lbValorParcela);
			this.Controls.Add(this.txtSaldo);
			this.Controls.Add(this.lbSaldo);
			this.Controls.Add(this.mtbDataVencimento);
			this.Controls.Add(this.lbDataVencimento);
			this.Controls.Add(this.txtNumeroParcela);
			this.Controls.Add(this.lbNumeroParcela);
			this.Controls.Add(this.lbPagamentoPrazo);
			this.Name = "FrmPagamentoPrazoFrete";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pagamento a Prazo";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.Label lbPagamentoPrazo;
		private System.Windows.Forms.Label lbNumeroParcela;
		private System.Windows.Forms.TextBox txtNumeroParcela;
		private System.Windows.Forms.Label lbDataVencimento;
		private System.Windows.Forms.MaskedTextBox mtbDataVencimento;
		private System.Windows.Forms.Label lbSaldo;
		private System.Windows.Forms.TextBox txtSaldo;
		private System.Windows.Forms.Label lbValorParcela;
		private System.Windows.Forms.TextBox txtValorParcela;
		private System.Windows.Forms.Button btConfirma;
		private System.Windows.Forms.Button btSair;
	}
}
