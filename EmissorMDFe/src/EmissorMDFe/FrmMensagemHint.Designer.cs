namespace EmissorMDFe
{
	partial class FrmMensagemHint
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
			this.lbMensagem = new System.Windows.Forms.Label();
			this.btFechar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbMensagem
			// 
			this.lbMensagem.Font = new System.Drawing.Font("Dosis", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbMensagem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.lbMensagem.Location = new System.Drawing.Point(12, 12);
			this.lbMensagem.Name = "lbMensagem";
			this.lbMensagem.Size = new System.Drawing.Size(600, 90);
			// 
			// btFechar
			// 
			this.btFechar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
			this.btFechar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btFechar.FlatAppearance.BorderSize = 0;
			this.btFechar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btFechar.Font = new System.Drawing.Font("Neo Sans Pro", 8F);
			this.btFechar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
			this.btFechar.Location = new System.Drawing.Point(12, 110);
			this.btFechar.Name = "btFechar";
			this.btFechar.Size = new System.Drawing.Size(90, 28);
			this.btFechar.TabIndex = 0;
			this.btFechar.Text = "FECHAR";
			this.btFechar.UseVisualStyleBackColor = false;
			this.btFechar.Click += new System.EventHandler(this.BtFecharClick);
			// 
			// FrmMensagemHint
			// 
			this.AcceptButton = this.btFechar;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(624, 150);
			this.ControlBox = false;
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Controls.Add(this.lbMensagem);
			this.Controls.Add(this.btFechar);
			this.Name = "FrmMensagemHint";
			this.Text = "Emitente";
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Label lbMensagem;
		private System.Windows.Forms.Button btFechar;
	}
}
