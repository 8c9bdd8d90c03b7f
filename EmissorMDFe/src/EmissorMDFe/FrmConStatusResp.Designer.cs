namespace EmissorMDFe
{
	partial class FrmConStatusResp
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
			this.gbStatus = new System.Windows.Forms.GroupBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.lbMotivo = new System.Windows.Forms.Label();
			this.txtMotivo = new System.Windows.Forms.TextBox();
			this.lbDataHora = new System.Windows.Forms.Label();
			this.txtDataHora = new System.Windows.Forms.TextBox();
			this.btFechar = new System.Windows.Forms.Button();
			this.gbStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbTitulo
			// 
			this.lbTitulo.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbTitulo.Location = new System.Drawing.Point(12, 9);
			this.lbTitulo.Name = "lbTitulo";
			this.lbTitulo.Size = new System.Drawing.Size(420, 23);
			this.lbTitulo.Text = "STATUS DO SERVIÇO MDF-E";
			// 
			// gbStatus
			// 
			this.gbStatus.Controls.Add(this.lbStatus);
			this.gbStatus.Controls.Add(this.txtStatus);
			this.gbStatus.Controls.Add(this.lbMotivo);
			this.gbStatus.Controls.Add(this.txtMotivo);
			this.gbStatus.Controls.Add(this.lbDataHora);
			this.gbStatus.Controls.Add(this.txtDataHora);
			this.gbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbStatus.Location = new System.Drawing.Point(12, 40);
			this.gbStatus.Name = "gbStatus";
			this.gbStatus.Size = new System.Drawing.Size(420, 110);
			this.gbStatus.TabStop = false;
			this.gbStatus.Text = "Retorno da SEFAZ";
			// 
			// lbStatus
			// 
			this.lbStatus.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbStatus.Location = new System.Drawing.Point(8, 24);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(130, 15);
			this.lbStatus.Text = "Status";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtStatus
			// 
			this.txtStatus.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtStatus.Location = new System.Drawing.Point(142, 21);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Size = new System.Drawing.Size(60, 20);
			this.txtStatus.ReadOnly = true;
			this.txtStatus.TabStop = false;
			// 
			// lbMotivo
			// 
			this.lbMotivo.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbMotivo.Location = new System.Drawing.Point(8, 52);
			this.lbMotivo.Name = "lbMotivo";
			this.lbMotivo.Size = new System.Drawing.Size(130, 15);
			this.lbMotivo.Text = "Motivo";
			this.lbMotivo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtMotivo
			// 
			this.txtMotivo.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtMotivo.Location = new System.Drawing.Point(142, 49);
			this.txtMotivo.Name = "txtMotivo";
			this.txtMotivo.Size = new System.Drawing.Size(266, 20);
			this.txtMotivo.ReadOnly = true;
			this.txtMotivo.TabStop = false;
			// 
			// lbDataHora
			// 
			this.lbDataHora.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.lbDataHora.Location = new System.Drawing.Point(8, 80);
			this.lbDataHora.Name = "lbDataHora";
			this.lbDataHora.Size = new System.Drawing.Size(130, 15);
			this.lbDataHora.Text = "Data/Hora Recebimento";
			this.lbDataHora.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDataHora
			// 
			this.txtDataHora.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.txtDataHora.Location = new System.Drawing.Point(142, 77);
			this.txtDataHora.Name = "txtDataHora";
			this.txtDataHora.Size = new System.Drawing.Size(180, 20);
			this.txtDataHora.ReadOnly = true;
			this.txtDataHora.TabStop = false;
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(12, 160);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 0;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmConStatusResp
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(444, 200);
			this.Controls.Add(this.lbTitulo);
			this.Controls.Add(this.gbStatus);
			this.Controls.Add(this.btFechar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmConStatusResp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta Status Serviço MDF-e";
			this.gbStatus.ResumeLayout(false);
			this.gbStatus.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbTitulo;
		private System.Windows.Forms.GroupBox gbStatus;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.Label lbMotivo;
		private System.Windows.Forms.TextBox txtMotivo;
		private System.Windows.Forms.Label lbDataHora;
		private System.Windows.Forms.TextBox txtDataHora;
		private System.Windows.Forms.Button btFechar;
	}
}
