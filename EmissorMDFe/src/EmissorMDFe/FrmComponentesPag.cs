/*
 * Dialog that collects one freight-payment component (type from a list, optional "other"
 * description and a value) and hands it back through listaCompPag. The constructor binds the type
 * list and keeps the payment and component sequence numbers and the event id that confirming
 * copies into the new item. Confirming checks that type and value are filled, replaces
 * listaCompPag with a new one-item list and disposes the form; closing disposes without touching
 * it. A caller therefore reads listaCompPag after the dialog ends, getting either the new item or
 * the list it passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
	/// <summary>
	/// Tela de Informações de Componetes de Pagamento Frete.
	/// </summary>
	public class FrmComponentesPag : Form
	{
		private Button btSair;
		private Button btConfirma;
		private TextBox txtValorComponente;
		private TextBox txtDescOutros;
		private Label label1;
		private Label lbValorComponente;
		private ComboBox cbTipoComponente;
		private Label lbTipoComponente;
		private Label lbComponentePag;

		private TcCompPag dadosComponente = new TcCompPag();

        /// <summary>
        /// Copied unchanged into the item built on confirm.
        /// </summary>
        private int giseq_comppag = 0;
        private int giseq_pagamentofrete = 0;


        /// <summary>
        /// Zero means no event; only a nonzero id is copied into the item.
        /// </summary>
        private int id_Evento = 0;
        /// <summary>
        /// Lista com os Dados do Item
        /// </summary>
        public List<TcCompPag> listaCompPag = new List<TcCompPag>();

		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the combo box bound below.
        /// </summary>
        public FrmComponentesPag(int piSeq_pagamentoFrete, int piSeq_CompPag, List<TcCompPag> listaComponentes, int id_evento)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// Because ValueMember is "tpCom", SelectedValue later yields the component code while
			// Text shows the description.
			cbTipoComponente.DataSource = Genericos.TcTipoComponenteLista();
			cbTipoComponente.DisplayMember = "descricao";
			cbTipoComponente.ValueMember = "tpCom";
			cbTipoComponente.SelectedValue = "";

            // The designer creates the combo disabled; it is enabled here.
            HabilitaCamposPag();

            // Holds the caller's list reference, which stays in place if the user closes without
            // confirming.
            listaCompPag = listaComponentes;
            this.giseq_comppag = piSeq_CompPag;
            this.giseq_pagamentofrete = piSeq_pagamentoFrete;
			this.id_Evento = id_evento;


		}

		private void HabilitaCamposPag()
		{
			cbTipoComponente.Enabled = true;

		}


		private void txtValorComponenteValidated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Setting Handled drops the character. Codes 3 and 22 return early and pass through;
		/// otherwise only digits, code 8 and ',' are kept, so "12,50" can be typed but "12.50"
		/// loses the '.'.
		/// </summary>
		private void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 3)
				return;

			if (e.KeyChar == 22)
				return;

			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',')
			{
				e.Handled = true;
			}
		}

		private void BtConfirmaClick(object sender, System.EventArgs e)
		{
			
			// With the DropDownList style, Text is empty until an item is selected.
			if (cbTipoComponente.Text.Trim().Equals(""))
			{
				MessageBox.Show("Obrigatório o preenchimento do Campo Tipo Componente " + cbTipoComponente.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				cbTipoComponente.Focus();
            }
			else if (txtValorComponente.Text.Trim().Equals(""))
			{
				MessageBox.Show("Obrigatório o preenchimento do Campo Valor Componente " + txtValorComponente.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				txtValorComponente.Focus();
			}
			else
			{
				// Mandar dados dos Cooponentes de Pagamentos
				List<TcCompPag> wListaCompPag = new List<TcCompPag>();
				TcCompPag itemCompPag = new TcCompPag();

				itemCompPag.seq_pagfrete = this.giseq_pagamentofrete;
				itemCompPag.seq_comppag = this.giseq_comppag;

				if (cbTipoComponente.Text.Trim() != "")
				{
					itemCompPag.tpcomp = cbTipoComponente.SelectedValue.ToString();
					itemCompPag.tpcomp_desc = cbTipoComponente.Text.Trim();
				}
				else
				{
					itemCompPag.tpcomp = "01";
					itemCompPag.tpcomp_desc = "";
				}
	

				if (txtDescOutros.Text.ToString().Trim() != "")
				{
					itemCompPag.desc_outros = txtDescOutros.Text.Trim();
				}
				else
				{
					itemCompPag.desc_outros = "";
				}
			
				// The value is kept as typed text, with ',' as decimal separator.
				itemCompPag.valor_comp = txtValorComponente.Text.Trim();

				// When the form was opened with event id 0, idevento keeps TcCompPag's default.
				if (this.id_Evento != 0)
				{
					itemCompPag.idevento = this.id_Evento;
				}

				wListaCompPag.Add(itemCompPag);
				// The list passed in is not modified; the field now points to a new list holding
				// only this item.
				this.listaCompPag = wListaCompPag;

				// Disposing closes the form; listaCompPag stays readable afterwards as a plain
				// field.
				Dispose();
			}
		}

		private void BtSairClick(object sender, System.EventArgs e)
		{
			// Closing without confirming leaves listaCompPag as the list passed to the
			// constructor.
			Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmComponentesPag));
            this.lbComponentePag = new System.Windows.Forms.Label();
            this.lbTipoComponente = new System.Windows.Forms.Label();
            this.cbTipoComponente = new System.Windows.Forms.ComboBox();
            this.lbValorComponente = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescOutros = new System.Windows.Forms.TextBox();
            this.txtValorComponente = new System.Windows.Forms.TextBox();
            this.btConfirma = new System.Windows.Forms.Button();
            this.btSair = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbComponentePag
            // 
            this.lbComponentePag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbComponentePag.ForeColor = System.Drawing.Color.Indigo;
            this.lbComponentePag.Location = new System.Drawing.Point(80, 9);
            this.lbComponentePag.Name = "lbComponentePag";
            this.lbComponentePag.Size = new System.Drawing.Size(183, 23);
            this.lbComponentePag.TabIndex = 0;
            this.lbComponentePag.Text = "Componente Pagamento";
            // 
            // lbTipoComponente
            // 
            this.lbTipoComponente.Location = new System.Drawing.Point(9, 42);
            this.lbTipoComponente.Name = "lbTipoComponente";
            this.lbTipoComponente.Size = new System.Drawing.Size(110, 23);
            this.lbTipoComponente.TabIndex = 1;
            this.lbTipoComponente.Text = "Tipo Componente";
            this.lbTipoComponente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbTipoComponente
            // 
            this.cbTipoComponente.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoComponente.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoComponente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoComponente.Enabled = false;
            this.cbTipoComponente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoComponente.FormattingEnabled = true;
            this.cbTipoComponente.Location = new System.Drawing.Point(122, 42);
            this.cbTipoComponente.Name = "cbTipoComponente";
            this.cbTipoComponente.Size = new System.Drawing.Size(170, 21);
            this.cbTipoComponente.TabIndex = 2;
            // 
            // lbValorComponente
            // 
            this.lbValorComponente.Location = new System.Drawing.Point(9, 118);
            this.lbValorComponente.Name = "lbValorComponente";
            this.lbValorComponente.Size = new System.Drawing.Size(110, 18);
            this.lbValorComponente.TabIndex = 5;
            this.lbValorComponente.Text = "Valor do Componente";
            this.lbValorComponente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Desc. Outros";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDescOutros
            // 
            this.txtDescOutros.Location = new System.Drawing.Point(122, 80);
            this.txtDescOutros.Name = "txtDescOutros";
            this.txtDescOutros.Size = new System.Drawing.Size(170, 20);
            this.txtDescOutros.TabIndex = 4;
            // 
            // txtValorComponente
            // 
            this.txtValorComponente.Location = new System.Drawing.Point(122, 116);
            this.txtValorComponente.Name = "txtValorComponente";
            this.txtValorComponente.Size = new System.Drawing.Size(170, 20);
            this.txtValorComponente.TabIndex = 6;
            this.txtValorComponente.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            this.txtValorComponente.Validated += new System.EventHandler(this.txtValorComponenteValidated);
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.Orange;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.Indigo;
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(12, 153);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(91, 28);
            this.btConfirma.TabIndex = 7;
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
            this.btSair.Location = new System.Drawing.Point(109, 153);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 8;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
            // 
            // FrmComponentesPag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(304, 193);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.txtValorComponente);
            this.Controls.Add(this.txtDescOutros);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbValorComponente);
            this.Controls.Add(this.cbTipoComponente);
            this.Controls.Add(this.lbTipoComponente);
            this.Controls.Add(this.lbComponentePag);
            this.Name = "FrmComponentesPag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmComponentesPag";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
