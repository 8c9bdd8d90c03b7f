using System.Collections.Generic;
using BarcodeLib;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;
   

namespace EmissorMDFe
{
    public partial class frmEmiteMDFe
    {
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
        
            this.cbTipoCarreceria.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoCarreceria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCarreceria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTipoCarreceria.FormattingEnabled = true;
            this.cbTipoCarreceria.Location = new System.Drawing.Point(299, 14);
            this.cbTipoCarreceria.Name = "cbTipoCarreceria";
            this.cbTipoCarreceria.Size = new System.Drawing.Size(119, 21);
            this.cbTipoCarreceria.TabIndex = 1;
            this.cbTipoCarreceria.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
            // 
            // lbTipoCarroceria
            // 
            this.lbTipoCarroceria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbTipoCarroceria.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTipoCarroceria.Location = new System.Drawing.Point(202, 16);
            this.lbTipoCarroceria.Name = "lbTipoCarroceria";
            this.lbTipoCarroceria.Size = new System.Drawing.Size(96, 24);
            this.lbTipoCarroceria.TabIndex = 16;
            this.lbTipoCarroceria.Text = "Tipo de Carroceria";
            this.lbTipoCarroceria.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbUfVeiculoTracao
            // 
            this.cbUfVeiculoTracao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbUfVeiculoTracao.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUfVeiculoTracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUfVeiculoTracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbUfVeiculoTracao.FormattingEnabled = true;
            this.cbUfVeiculoTracao.Location = new System.Drawing.Point(121, 39);
            this.cbUfVeiculoTracao.Name = "cbUfVeiculoTracao";
            this.cbUfVeiculoTracao.Size = new System.Drawing.Size(60, 21);
            this.cbUfVeiculoTracao.TabIndex = 5;
            this.cbUfVeiculoTracao.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);
            // 
            // lbUfVeicTraca
            // 
            this.lbUfVeicTraca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbUfVeicTraca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUfVeicTraca.Location = new System.Drawing.Point(95, 42);
            this.lbUfVeicTraca.Name = "lbUfVeicTraca";
            this.lbUfVeicTraca.Size = new System.Drawing.Size(23, 15);
            this.lbUfVeicTraca.TabIndex = 14;
            this.lbUfVeicTraca.Text = "UF";
            this.lbUfVeicTraca.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPlaca
            // 
            this.txtPlaca.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtPlaca.Location = new System.Drawing.Point(469, 16);
            this.txtPlaca.MaxLength = 7;
            this.txtPlaca.Name = "txtPlaca";
            this.txtPlaca.Size = new System.Drawing.Size(62, 20);
            this.txtPlaca.TabIndex = 2;
            this.txtPlaca.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlaca.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            // 
            // lbPlaca
            // 
            this.lbPlaca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbPlaca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPlaca.Location = new System.Drawing.Point(429, 16);
            this.lbPlaca.Name = "lbPlaca";
            this.lbPlaca.Size = new System.Drawing.Size(34, 23);
            this.lbPlaca.TabIndex = 7;
            this.lbPlaca.Text = "Placa";
            this.lbPlaca.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCodigoInternoVeiculo
            // 
            this.txtCodigoInternoVeiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCodigoInternoVeiculo.Location = new System.Drawing.Point(120, 14);
            this.txtCodigoInternoVeiculo.MaxLength = 10;
            this.txtCodigoInternoVeiculo.Name = "txtCodigoInternoVeiculo";
            this.txtCodigoInternoVeiculo.Size = new System.Drawing.Size(69, 20);
            this.txtCodigoInternoVeiculo.TabIndex = 0;
            this.txtCodigoInternoVeiculo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCodigoInternoVeiculo.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            // 
            // lbCodigoInternoVeiculo
            // 
            this.lbCodigoInternoVeiculo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCodigoInternoVeiculo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCodigoInternoVeiculo.Location = new System.Drawing.Point(1, 16);
            this.lbCodigoInternoVeiculo.Name = "lbCodigoInternoVeiculo";
            this.lbCodigoInternoVeiculo.Size = new System.Drawing.Size(117, 17);
            this.lbCodigoInternoVeiculo.TabIndex = 5;
            this.lbCodigoInternoVeiculo.Text = "Código Interno Veículo";
            this.lbCodigoInternoVeiculo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRntrc
            // 
            this.txtRntrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtRntrc.Location = new System.Drawing.Point(65, 8);
            this.txtRntrc.MaxLength = 8;
            this.txtRntrc.Name = "txtRntrc";
            this.txtRntrc.Size = new System.Drawing.Size(65, 20);
            this.txtRntrc.TabIndex = 0;
            this.txtRntrc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRntrc.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtRntrc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
            // 
            // lbRntrc
            // 
            this.lbRntrc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbRntrc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbRntrc.Location = new System.Drawing.Point(16, 11);
            this.lbRntrc.Name = "lbRntrc";
            this.lbRntrc.Size = new System.Drawing.Size(46, 14);
            this.lbRntrc.TabIndex = 3;
            this.lbRntrc.Text = "RNTRC";
            this.lbRntrc.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbpReboque
            // 
            this.tbpReboque.AutoScroll = true;
            this.tbpReboque.BackColor = System.Drawing.Color.White;
            this.tbpReboque.Controls.Add(this.groupBox9);
            this.tbpReboque.Location = new System.Drawing.Point(4, 22);
            this.tbpReboque.Name = "tbpReboque";
            this.tbpReboque.Padding = new System.Windows.Forms.Padding(3);
            this.tbpReboque.Size = new System.Drawing.Size(976, 507);
            this.tbpReboque.TabIndex = 2;
            this.tbpReboque.Text = "Reboque";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btEditarReboque);
            this.groupBox9.Controls.Add(this.btExcluirReboque);
            this.groupBox9.Controls.Add(this.btIncluirReboque);
            this.groupBox9.Controls.Add(this.dgvReboque);
            this.groupBox9.Location = new System.Drawing.Point(6, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(964, 499);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Informações dos Veículos (3 no máximo)";
            // 
            // btEditarReboque
            // 
            this.btEditarReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarReboque.FlatAppearance.BorderSize = 0;
            this.btEditarReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarReboque.Image = ((System.Drawing.Image)(resources.GetObject("btEditarReboque.Image")));
            this.btEditarReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarReboque.Location = new System.Drawing.Point(86, 465);
            this.btEditarReboque.Name = "btEditarReboque";
            this.btEditarReboque.Size = new System.Drawing.Size(77, 28);
            this.btEditarReboque.TabIndex = 1;
            this.btEditarReboque.Text = "EDITAR";
            this.btEditarReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarReboque.UseVisualStyleBackColor = false;
            this.btEditarReboque.Click += new System.EventHandler(this.BtEditarReboqueClick);
            // 
            // btExcluirReboque
            // 
            this.btExcluirReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirReboque.FlatAppearance.BorderSize = 0;
            this.btExcluirReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirReboque.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirReboque.Image")));
            this.btExcluirReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirReboque.Location = new System.Drawing.Point(167, 465);
            this.btExcluirReboque.Name = "btExcluirReboque";
            this.btExcluirReboque.Size = new System.Drawing.Size(77, 28);
            this.btExcluirReboque.TabIndex = 2;
            this.btExcluirReboque.Text = "EXCLUIR";
            this.btExcluirReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirReboque.UseVisualStyleBackColor = false;
            this.btExcluirReboque.Click += new System.EventHandler(this.BtExcluirReboqueClick);
            // 
            // btIncluirReboque
            // 
            this.btIncluirReboque.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirReboque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirReboque.FlatAppearance.BorderSize = 0;
            this.btIncluirReboque.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirReboque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirReboque.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirReboque.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirReboque.Image")));
            this.btIncluirReboque.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirReboque.Location = new System.Drawing.Point(7, 465);
            this.btIncluirReboque.Name = "btIncluirReboque";
            this.btIncluirReboque.Size = new System.Drawing.Size(77, 28);
            this.btIncluirReboque.TabIndex = 0;
            this.btIncluirReboque.Text = "INCLUIR";
            this.btIncluirReboque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirReboque.UseVisualStyleBackColor = false;
            this.btIncluirReboque.Click += new System.EventHandler(this.BtIncluirReboqueClick);
            // 
            // dgvReboque
            // 
            this.dgvReboque.AllowUserToAddRows = false;
            this.dgvReboque.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvReboque.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvReboque.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvReboque.BackgroundColor = System.Drawing.Color.White;
            this.dgvReboque.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvReboque.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReboque.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CodInterno,
            this.Placa,
            this.Renavam,
            this.TipCar,
            this.UFLicenc,
            this.Tara,
            this.CapKg,
            this.Capm3,
            this.Propriedade,
            this.RNTRC,
            this.NomeProp,
            this.CPF_CNPJ_Prop,
            this.InscEstadual,
            this.UF_Prop,
            this.TipProp,
            this.Seq});
            this.dgvReboque.Location = new System.Drawing.Point(6, 19);
            this.dgvReboque.MultiSelect = false;
            this.dgvReboque.Name = "dgvReboque";
            this.dgvReboque.ReadOnly = true;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvReboque.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvReboque.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReboque.Size = new System.Drawing.Size(951, 378);
            this.dgvReboque.TabIndex = 3;
            this.dgvReboque.TabStop = false;
            this.dgvReboque.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReboqueCellDoubleClick);
            // 
            // CodInterno
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CodInterno.DefaultCellStyle = dataGridViewCellStyle5;
            this.CodInterno.HeaderText = "Cód. Interno";
            this.CodInterno.Name = "CodInterno";
            this.CodInterno.ReadOnly = true;
            this.CodInterno.Width = 80;
            // 
            // Placa
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Placa.DefaultCellStyle = dataGridViewCellStyle6;
            this.Placa.HeaderText = "Placa";
            this.Placa.Name = "Placa";
            this.Placa.ReadOnly = true;
            // 
            // Renavam
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Renavam.DefaultCellStyle = dataGridViewCellStyle7;
            this.Renavam.HeaderText = "Renavam";
            this.Renavam.Name = "Renavam";
            this.Renavam.ReadOnly = true;
            // 
            // TipCar
            // 
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipCar.DefaultCellStyle = dataGridViewCellStyle8;
            this.TipCar.HeaderText = "Tipo de Carroceria";
            this.TipCar.Name = "TipCar";
            this.TipCar.ReadOnly = true;
            // 
            // UFLicenc
            // 
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UFLicenc.DefaultCellStyle = dataGridViewCellStyle9;
            this.UFLicenc.HeaderText = "UF Licenc. Veíc.";
            this.UFLicenc.Name = "UFLicenc";
            this.UFLicenc.ReadOnly = true;
            // 
            // Tara
            // 
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tara.DefaultCellStyle = dataGridViewCellStyle10;
            this.Tara.HeaderText = "Tara (Kg)";
            this.Tara.Name = "Tara";
            this.Tara.ReadOnly = true;
            this.Tara.Width = 80;
            // 
            // CapKg
            // 
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CapKg.DefaultCellStyle = dataGridViewCellStyle11;
            this.CapKg.HeaderText = "Capacidade (Kg)";
            this.CapKg.Name = "CapKg";
            this.CapKg.ReadOnly = true;
            this.CapKg.Width = 80;
            // 
            // Capm3
            // 
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Capm3.DefaultCellStyle = dataGridViewCellStyle12;
            this.Capm3.HeaderText = "Capacidade (M3)";
            this.Capm3.Name = "Capm3";
            this.Capm3.ReadOnly = true;
            this.Capm3.Width = 80;
            // 
            // Propriedade
            // 
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Propriedade.DefaultCellStyle = dataGridViewCellStyle13;
            this.Propriedade.HeaderText = "Propriedade";
            this.Propriedade.Name = "Propriedade";
            this.Propriedade.ReadOnly = true;
            // 
            // RNTRC
            // 
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RNTRC.DefaultCellStyle = dataGridViewCellStyle14;
            this.RNTRC.HeaderText = "RNTRC";
            this.RNTRC.Name = "RNTRC";
            this.RNTRC.ReadOnly = true;
            this.RNTRC.Width = 80;
            // 
            // NomeProp
            // 
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NomeProp.DefaultCellStyle = dataGridViewCellStyle15;
            this.NomeProp.HeaderText = "Nome";
            this.NomeProp.Name = "NomeProp";
            this.NomeProp.ReadOnly = true;
            this.NomeProp.Width = 150;
            // 
            // CPF_CNPJ_Prop
            // 
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_Prop.DefaultCellStyle = dataGridViewCellStyle16;
            this.CPF_CNPJ_Prop.HeaderText = "CPF/CNPJ";
            this.CPF_CNPJ_Prop.Name = "CPF_CNPJ_Prop";
            this.CPF_CNPJ_Prop.ReadOnly = true;
            // 
            // InscEstadual
            // 
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InscEstadual.DefaultCellStyle = dataGridViewCellStyle17;
            this.InscEstadual.HeaderText = "Inscr.Estadual";
            this.InscEstadual.Name = "InscEstadual";
            this.InscEstadual.ReadOnly = true;
            // 
            // UF_Prop
            // 
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UF_Prop.DefaultCellStyle = dataGridViewCellStyle18;
            this.UF_Prop.HeaderText = "UF";
            this.UF_Prop.Name = "UF_Prop";
            this.UF_Prop.ReadOnly = true;
            this.UF_Prop.Width = 80;
            // 
            // TipProp
            // 
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TipProp.DefaultCellStyle = dataGridViewCellStyle19;
            this.TipProp.HeaderText = "Tipo de Proprietário";
            this.TipProp.Name = "TipProp";
            this.TipProp.ReadOnly = true;
            // 
            // Seq
            // 
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq.DefaultCellStyle = dataGridViewCellStyle20;
            this.Seq.HeaderText = "Seq";
            this.Seq.Name = "Seq";
            this.Seq.ReadOnly = true;
            this.Seq.Visible = false;
            // 
            // tbpCIOT
            // 
            this.tbpCIOT.AutoScroll = true;
            this.tbpCIOT.BackColor = System.Drawing.Color.White;
            this.tbpCIOT.Controls.Add(this.groupBox5);
            this.tbpCIOT.Controls.Add(this.groupBox6);
            this.tbpCIOT.Location = new System.Drawing.Point(4, 22);
            this.tbpCIOT.Name = "tbpCIOT";
            this.tbpCIOT.Padding = new System.Windows.Forms.Padding(3);
            this.tbpCIOT.Size = new System.Drawing.Size(976, 507);
            this.tbpCIOT.TabIndex = 1;
            this.tbpCIOT.Text = "CIOT";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dgvCIOT);
            this.groupBox5.Controls.Add(this.btExcluirCIOT);
            this.groupBox5.Controls.Add(this.btIncluirCIOT);
            this.groupBox5.Location = new System.Drawing.Point(8, 110);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(960, 342);
            this.groupBox5.TabIndex = 37;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Lista de CIOTs";
            // 
            // dgvCIOT
            // 
            this.dgvCIOT.AllowUserToAddRows = false;
            this.dgvCIOT.AllowUserToDeleteRows = false;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvCIOT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle21;
            this.dgvCIOT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCIOT.BackgroundColor = System.Drawing.Color.White;
            this.dgvCIOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCIOT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCIOT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CIOT,
            this.CPF_CNPJ_CIOT,
            this.Seq_CIOT});
            this.dgvCIOT.Location = new System.Drawing.Point(6, 19);
            this.dgvCIOT.MultiSelect = false;
            this.dgvCIOT.Name = "dgvCIOT";
            this.dgvCIOT.ReadOnly = true;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCIOT.RowsDefaultCellStyle = dataGridViewCellStyle22;
            this.dgvCIOT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCIOT.Size = new System.Drawing.Size(709, 253);
            this.dgvCIOT.TabIndex = 6;
            this.dgvCIOT.TabStop = false;
            this.dgvCIOT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCIOTCellContentClick);
            // 
            // CIOT
            // 
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.CIOT.DefaultCellStyle = dataGridViewCellStyle23;
            this.CIOT.HeaderText = "CIOT";
            this.CIOT.Name = "CIOT";
            this.CIOT.ReadOnly = true;
            this.CIOT.Width = 150;
            // 
            // CPF_CNPJ_CIOT
            // 
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.CPF_CNPJ_CIOT.DefaultCellStyle = dataGridViewCellStyle24;
            this.CPF_CNPJ_CIOT.HeaderText = "CPF/CNPJ Responsável geração CIOT";
            this.CPF_CNPJ_CIOT.Name = "CPF_CNPJ_CIOT";
            this.CPF_CNPJ_CIOT.ReadOnly = true;
            this.CPF_CNPJ_CIOT.Width = 300;
            // 
            // Seq_CIOT
            // 
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.Seq_CIOT.DefaultCellStyle = dataGridViewCellStyle25;
            this.Seq_CIOT.HeaderText = "Sequencia";
            this.Seq_CIOT.Name = "Seq_CIOT";
            this.Seq_CIOT.ReadOnly = true;
            this.Seq_CIOT.Visible = false;
            // 
            // btExcluirCIOT
            // 
            this.btExcluirCIOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirCIOT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirCIOT.FlatAppearance.BorderSize = 0;
            this.btExcluirCIOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirCIOT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirCIOT.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirCIOT.Image")));
            this.btExcluirCIOT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirCIOT.Location = new System.Drawing.Point(90, 308);
            this.btExcluirCIOT.Name = "btExcluirCIOT";
            this.btExcluirCIOT.Size = new System.Drawing.Size(73, 28);
            this.btExcluirCIOT.TabIndex = 5;
            this.btExcluirCIOT.Text = "EXCLUIR";
            this.btExcluirCIOT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirCIOT.UseVisualStyleBackColor = false;
            this.btExcluirCIOT.Click += new System.EventHandler(this.BtExcluirCIOTClick);
            // 
            // btIncluirCIOT
            // 
            this.btIncluirCIOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirCIOT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirCIOT.FlatAppearance.BorderSize = 0;
            this.btIncluirCIOT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirCIOT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirCIOT.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirCIOT.Image")));
            this.btIncluirCIOT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirCIOT.Location = new System.Drawing.Point(9, 308);
            this.btIncluirCIOT.Name = "btIncluirCIOT";
            this.btIncluirCIOT.Size = new System.Drawing.Size(75, 28);
            this.btIncluirCIOT.TabIndex = 4;
            this.btIncluirCIOT.Text = "INCLUIR";
            this.btIncluirCIOT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirCIOT.UseVisualStyleBackColor = false;
            this.btIncluirCIOT.Click += new System.EventHandler(this.BtIncluirCIOTClick);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.txtCIOT2);
            this.groupBox6.Controls.Add(this.lbCIOT);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(8, 9);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(960, 92);
            this.groupBox6.TabIndex = 36;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Código Identificador da Operação de Transporte";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.mktCNPJ_CIOT);
            this.groupBox8.Controls.Add(this.mktCPF_CIOT);
            this.groupBox8.Controls.Add(this.rbCPFCIOT);
            this.groupBox8.Controls.Add(this.rbCNPJCIOT);
            this.groupBox8.Location = new System.Drawing.Point(180, 25);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(316, 51);
            this.groupBox8.TabIndex = 28;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Documento do Responsável pela Geração do CIOT";
            // 
            // mktCNPJ_CIOT
            // 
            this.mktCNPJ_CIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJ_CIOT.Location = new System.Drawing.Point(137, 19);
            this.mktCNPJ_CIOT.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJ_CIOT.Name = "mktCNPJ_CIOT";
            this.mktCNPJ_CIOT.Size = new System.Drawing.Size(109, 20);
            this.mktCNPJ_CIOT.TabIndex = 3;
            // 
            // mktCPF_CIOT
            // 
            this.mktCPF_CIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCPF_CIOT.Location = new System.Drawing.Point(137, 19);
            this.mktCPF_CIOT.Mask = "000\\.000\\.000-00";
            this.mktCPF_CIOT.Name = "mktCPF_CIOT";
            this.mktCPF_CIOT.Size = new System.Drawing.Size(86, 20);
            this.mktCPF_CIOT.TabIndex = 3;
            // 
            // rbCPFCIOT
            // 
            this.rbCPFCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCPFCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCPFCIOT.Location = new System.Drawing.Point(27, 17);
            this.rbCPFCIOT.Name = "rbCPFCIOT";
            this.rbCPFCIOT.Size = new System.Drawing.Size(45, 24);
            this.rbCPFCIOT.TabIndex = 1;
            this.rbCPFCIOT.TabStop = true;
            this.rbCPFCIOT.Text = "CPF";
            this.rbCPFCIOT.UseVisualStyleBackColor = true;
            this.rbCPFCIOT.Click += new System.EventHandler(this.RbCPFCIOTClick);
            // 
            // rbCNPJCIOT
            // 
            this.rbCNPJCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJCIOT.Location = new System.Drawing.Point(77, 17);
            this.rbCNPJCIOT.Name = "rbCNPJCIOT";
            this.rbCNPJCIOT.Size = new System.Drawing.Size(52, 24);
            this.rbCNPJCIOT.TabIndex = 2;
            this.rbCNPJCIOT.TabStop = true;
            this.rbCNPJCIOT.Text = "CNPJ";
            this.rbCNPJCIOT.UseVisualStyleBackColor = true;
            this.rbCNPJCIOT.Click += new System.EventHandler(this.RbCNPJCIOTClick);
            // 
            // txtCIOT2
            // 
            this.txtCIOT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCIOT2.Location = new System.Drawing.Point(65, 44);
            this.txtCIOT2.MaxLength = 12;
            this.txtCIOT2.Name = "txtCIOT2";
            this.txtCIOT2.Size = new System.Drawing.Size(92, 20);
            this.txtCIOT2.TabIndex = 0;
            this.txtCIOT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCIOT2.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtCIOT2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
            // 
            // lbCIOT
            // 
            this.lbCIOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCIOT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCIOT.Location = new System.Drawing.Point(28, 46);
            this.lbCIOT.Name = "lbCIOT";
            this.lbCIOT.Size = new System.Drawing.Size(32, 17);
            this.lbCIOT.TabIndex = 5;
            this.lbCIOT.Text = "CIOT";
            this.lbCIOT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbpContratante
            // 
            this.tbpContratante.AutoScroll = true;
            this.tbpContratante.BackColor = System.Drawing.Color.White;
            this.tbpContratante.Controls.Add(this.groupBox12);
            this.tbpContratante.Controls.Add(this.groupBox10);
            this.tbpContratante.Location = new System.Drawing.Point(4, 22);
            this.tbpContratante.Name = "tbpContratante";
            this.tbpContratante.Padding = new System.Windows.Forms.Padding(3);
            this.tbpContratante.Size = new System.Drawing.Size(976, 507);
            this.tbpContratante.TabIndex = 3;
            this.tbpContratante.Text = "Contratantes";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.txtIdEstrangeiro);
            this.groupBox12.Controls.Add(this.lbIdEstrangeiro);
            this.groupBox12.Controls.Add(this.txtNomeContratante);
            this.groupBox12.Controls.Add(this.lbNomeContratante);
            this.groupBox12.Controls.Add(this.mktCNPJ_Contr);
            this.groupBox12.Controls.Add(this.mktCPF_Contr);
            this.groupBox12.Controls.Add(this.rbCPFContr);
            this.groupBox12.Controls.Add(this.rbCNPJContr);
            this.groupBox12.Location = new System.Drawing.Point(8, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(960, 112);
            this.groupBox12.TabIndex = 40;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Documento do Contratante";
            this.groupBox12.Enter += new System.EventHandler(this.GroupBox12Enter);
            // 
            // txtIdEstrangeiro
            // 
            this.txtIdEstrangeiro.Location = new System.Drawing.Point(134, 70);
            this.txtIdEstrangeiro.Name = "txtIdEstrangeiro";
            this.txtIdEstrangeiro.Size = new System.Drawing.Size(453, 20);
            this.txtIdEstrangeiro.TabIndex = 8;
            // 
            // lbIdEstrangeiro
            // 
            this.lbIdEstrangeiro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbIdEstrangeiro.Location = new System.Drawing.Point(28, 73);
            this.lbIdEstrangeiro.Name = "lbIdEstrangeiro";
            this.lbIdEstrangeiro.Size = new System.Drawing.Size(100, 23);
            this.lbIdEstrangeiro.TabIndex = 7;
            this.lbIdEstrangeiro.Text = "ID Estrangeiro";
            // 
            // txtNomeContratante
            // 
            this.txtNomeContratante.Location = new System.Drawing.Point(134, 44);
            this.txtNomeContratante.Name = "txtNomeContratante";
            this.txtNomeContratante.Size = new System.Drawing.Size(453, 20);
            this.txtNomeContratante.TabIndex = 6;
            // 
            // lbNomeContratante
            // 
            this.lbNomeContratante.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNomeContratante.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNomeContratante.Location = new System.Drawing.Point(27, 47);
            this.lbNomeContratante.Name = "lbNomeContratante";
            this.lbNomeContratante.Size = new System.Drawing.Size(57, 21);
            this.lbNomeContratante.TabIndex = 5;
            this.lbNomeContratante.Text = "Nome";
            // 
            // mktCNPJ_Contr
            // 
            this.mktCNPJ_Contr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJ_Contr.Location = new System.Drawing.Point(134, 19);
            this.mktCNPJ_Contr.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJ_Contr.Name = "mktCNPJ_Contr";
            this.mktCNPJ_Contr.Size = new System.Drawing.Size(109, 20);
            this.mktCNPJ_Contr.TabIndex = 3;
            // 
            // mktCPF_Contr
            // 
            this.mktCPF_Contr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCPF_Contr.Location = new System.Drawing.Point(134, 19);
            this.mktCPF_Contr.Mask = "000\\.000\\.000-00";
            this.mktCPF_Contr.Name = "mktCPF_Contr";
            this.mktCPF_Contr.Size = new System.Drawing.Size(86, 20);
            this.mktCPF_Contr.TabIndex = 3;
            // 
            // rbCPFContr
            // 
            this.rbCPFContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCPFContr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCPFContr.Location = new System.Drawing.Point(27, 17);
            this.rbCPFContr.Name = "rbCPFContr";
            this.rbCPFContr.Size = new System.Drawing.Size(45, 24);
            this.rbCPFContr.TabIndex = 1;
            this.rbCPFContr.TabStop = true;
            this.rbCPFContr.Text = "CPF";
            this.rbCPFContr.UseVisualStyleBackColor = true;
            this.rbCPFContr.Click += new System.EventHandler(this.RbCPFContrClick);
            // 
            // rbCNPJContr
            // 
            this.rbCNPJContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJContr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJContr.Location = new System.Drawing.Point(77, 17);
            this.rbCNPJContr.Name = "rbCNPJContr";
            this.rbCNPJContr.Size = new System.Drawing.Size(52, 24);
            this.rbCNPJContr.TabIndex = 2;
            this.rbCNPJContr.TabStop = true;
            this.rbCNPJContr.Text = "CNPJ";
            this.rbCNPJContr.UseVisualStyleBackColor = true;
            this.rbCNPJContr.Click += new System.EventHandler(this.RbCNPJContrClick);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dgvContratante);
            this.groupBox10.Controls.Add(this.btExcluirContr);
            this.groupBox10.Controls.Add(this.btIncluirContr);
            this.groupBox10.Location = new System.Drawing.Point(8, 124);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(960, 355);
            this.groupBox10.TabIndex = 39;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Lista de Contratantes";
            // 
            // dgvContratante
            // 
            this.dgvContratante.AllowUserToAddRows = false;
            this.dgvContratante.AllowUserToDeleteRows = false;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvContratante.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle26;
            this.dgvContratante.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContratante.BackgroundColor = System.Drawing.Color.White;
            this.dgvContratante.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvContratante.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContratante.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CPF_CNPJ_Contratante,
            this.Seq_Contratante,
            this.Nome_Con,
            this.ID_Estrang});
            this.dgvContratante.Location = new System.Drawing.Point(6, 19);
            this.dgvContratante.MultiSelect = false;
            this.dgvContratante.Name = "dgvContratante";
            this.dgvContratante.ReadOnly = true;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvContratante.RowsDefaultCellStyle = dataGridViewCellStyle27;
            this.dgvContratante.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContratante.Size = new System.Drawing.Size(948, 189);
            this.dgvContratante.TabIndex = 6;
            this.dgvContratante.TabStop = false;
            this.dgvContratante.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvContratanteCellContentClick);
            // 
            // CPF_CNPJ_Contratante
            // 
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_Contratante.DefaultCellStyle = dataGridViewCellStyle28;
            this.CPF_CNPJ_Contratante.HeaderText = "CPF_CNPJ Contratante";
            this.CPF_CNPJ_Contratante.Name = "CPF_CNPJ_Contratante";
            this.CPF_CNPJ_Contratante.ReadOnly = true;
            this.CPF_CNPJ_Contratante.Width = 200;
            // 
            // Seq_Contratante
            // 
            this.Seq_Contratante.HeaderText = "Sequencia";
            this.Seq_Contratante.Name = "Seq_Contratante";
            this.Seq_Contratante.ReadOnly = true;
            this.Seq_Contratante.Visible = false;
            // 
            // Nome_Con
            // 
            this.Nome_Con.HeaderText = "Nome Contratante";
            this.Nome_Con.Name = "Nome_Con";
            this.Nome_Con.ReadOnly = true;
            this.Nome_Con.Width = 350;
            // 
            // ID_Estrang
            // 
            this.ID_Estrang.HeaderText = "ID Estrangeiro";
            this.ID_Estrang.Name = "ID_Estrang";
            this.ID_Estrang.ReadOnly = true;
            this.ID_Estrang.Width = 150;
            // 
            // btExcluirContr
            // 
            this.btExcluirContr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirContr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirContr.FlatAppearance.BorderSize = 0;
            this.btExcluirContr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirContr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirContr.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirContr.Image")));
            this.btExcluirContr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirContr.Location = new System.Drawing.Point(90, 214);
            this.btExcluirContr.Name = "btExcluirContr";
            this.btExcluirContr.Size = new System.Drawing.Size(73, 28);
            this.btExcluirContr.TabIndex = 5;
            this.btExcluirContr.Text = "EXCLUIR";
            this.btExcluirContr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirContr.UseVisualStyleBackColor = false;
            this.btExcluirContr.Click += new System.EventHandler(this.BtExcluirContrClick);
            // 
            // btIncluirContr
            // 
            this.btIncluirContr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirContr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirContr.FlatAppearance.BorderSize = 0;
            this.btIncluirContr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirContr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirContr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirContr.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirContr.Image")));
            this.btIncluirContr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirContr.Location = new System.Drawing.Point(9, 214);
            this.btIncluirContr.Name = "btIncluirContr";
            this.btIncluirContr.Size = new System.Drawing.Size(75, 28);
            this.btIncluirContr.TabIndex = 4;
            this.btIncluirContr.Text = "INCLUIR";
            this.btIncluirContr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirContr.UseVisualStyleBackColor = false;
            this.btIncluirContr.Click += new System.EventHandler(this.BtIncluirContrClick);
            // 
            // tbpValePedagio
            // 
            this.tbpValePedagio.AutoScroll = true;
            this.tbpValePedagio.BackColor = System.Drawing.Color.White;
            this.tbpValePedagio.Controls.Add(this.groupBox11);
            this.tbpValePedagio.Location = new System.Drawing.Point(4, 22);
            this.tbpValePedagio.Name = "tbpValePedagio";
            this.tbpValePedagio.Padding = new System.Windows.Forms.Padding(3);
            this.tbpValePedagio.Size = new System.Drawing.Size(976, 507);
            this.tbpValePedagio.TabIndex = 4;
            this.tbpValePedagio.Text = "Vale Pedágio";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.btEditarVale);
            this.groupBox11.Controls.Add(this.dgvValePedagio);
            this.groupBox11.Controls.Add(this.btExcluirVale);
            this.groupBox11.Controls.Add(this.btIncluirVale);
            this.groupBox11.Location = new System.Drawing.Point(8, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(960, 420);
            this.groupBox11.TabIndex = 40;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Informações de Vale Pedágio";
            // 
            // btEditarVale
            // 
            this.btEditarVale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarVale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarVale.FlatAppearance.BorderSize = 0;
            this.btEditarVale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarVale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarVale.Image = ((System.Drawing.Image)(resources.GetObject("btEditarVale.Image")));
            this.btEditarVale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarVale.Location = new System.Drawing.Point(87, 386);
            this.btEditarVale.Name = "btEditarVale";
            this.btEditarVale.Size = new System.Drawing.Size(77, 28);
            this.btEditarVale.TabIndex = 10;
            this.btEditarVale.Text = "EDITAR";
            this.btEditarVale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarVale.UseVisualStyleBackColor = false;
            this.btEditarVale.Click += new System.EventHandler(this.BtEditarValeClick);
            // 
            // dgvValePedagio
            // 
            this.dgvValePedagio.AllowUserToAddRows = false;
            this.dgvValePedagio.AllowUserToDeleteRows = false;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvValePedagio.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
            this.dgvValePedagio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvValePedagio.BackgroundColor = System.Drawing.Color.White;
            this.dgvValePedagio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvValePedagio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvValePedagio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CNPJFornec,
            this.CPF_CNPJ_Pag,
            this.NumComprov,
            this.ValorVale,
            this.Seq_Vale});
            this.dgvValePedagio.Location = new System.Drawing.Point(6, 19);
            this.dgvValePedagio.MultiSelect = false;
            this.dgvValePedagio.Name = "dgvValePedagio";
            this.dgvValePedagio.ReadOnly = true;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvValePedagio.RowsDefaultCellStyle = dataGridViewCellStyle30;
            this.dgvValePedagio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvValePedagio.Size = new System.Drawing.Size(930, 335);
            this.dgvValePedagio.TabIndex = 9;
            this.dgvValePedagio.TabStop = false;
            this.dgvValePedagio.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvValePedagioCellDoubleClick);
            // 
            // CNPJFornec
            // 
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CNPJFornec.DefaultCellStyle = dataGridViewCellStyle31;
            this.CNPJFornec.HeaderText = "CNPJ Fornecedor";
            this.CNPJFornec.Name = "CNPJFornec";
            this.CNPJFornec.ReadOnly = true;
            this.CNPJFornec.Width = 200;
            // 
            // CPF_CNPJ_Pag
            // 
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CPF_CNPJ_Pag.DefaultCellStyle = dataGridViewCellStyle32;
            this.CPF_CNPJ_Pag.HeaderText = "CPF/CNPJ responsável Pagamento";
            this.CPF_CNPJ_Pag.Name = "CPF_CNPJ_Pag";
            this.CPF_CNPJ_Pag.ReadOnly = true;
            this.CPF_CNPJ_Pag.Width = 200;
            // 
            // NumComprov
            // 
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumComprov.DefaultCellStyle = dataGridViewCellStyle33;
            this.NumComprov.HeaderText = "Número Comprovante";
            this.NumComprov.Name = "NumComprov";
            this.NumComprov.ReadOnly = true;
            this.NumComprov.Width = 200;
            // 
            // ValorVale
            // 
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValorVale.DefaultCellStyle = dataGridViewCellStyle34;
            this.ValorVale.HeaderText = "Valor Vale Pedágio";
            this.ValorVale.Name = "ValorVale";
            this.ValorVale.ReadOnly = true;
            this.ValorVale.Width = 200;
            // 
            // Seq_Vale
            // 
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Seq_Vale.DefaultCellStyle = dataGridViewCellStyle35;
            this.Seq_Vale.HeaderText = "Sequencia";
            this.Seq_Vale.Name = "Seq_Vale";
            this.Seq_Vale.ReadOnly = true;
            this.Seq_Vale.Visible = false;
            // 
            // btExcluirVale
            // 
            this.btExcluirVale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirVale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirVale.FlatAppearance.BorderSize = 0;
            this.btExcluirVale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirVale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirVale.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirVale.Image")));
            this.btExcluirVale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirVale.Location = new System.Drawing.Point(170, 386);
            this.btExcluirVale.Name = "btExcluirVale";
            this.btExcluirVale.Size = new System.Drawing.Size(73, 28);
            this.btExcluirVale.TabIndex = 8;
            this.btExcluirVale.Text = "EXCLUIR";
            this.btExcluirVale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirVale.UseVisualStyleBackColor = false;
            this.btExcluirVale.Click += new System.EventHandler(this.BtExcluirValeClick);
            // 
            // btIncluirVale
            // 
            this.btIncluirVale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirVale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirVale.FlatAppearance.BorderSize = 0;
            this.btIncluirVale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirVale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirVale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirVale.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirVale.Image")));
            this.btIncluirVale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirVale.Location = new System.Drawing.Point(6, 386);
            this.btIncluirVale.Name = "btIncluirVale";
            this.btIncluirVale.Size = new System.Drawing.Size(75, 28);
            this.btIncluirVale.TabIndex = 7;
            this.btIncluirVale.Text = "INCLUIR";
            this.btIncluirVale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirVale.UseVisualStyleBackColor = false;
            this.btIncluirVale.Click += new System.EventHandler(this.BtIncluirValeClick);
            // 
            // tbpPagamentosdoFrete
            // 
            this.tbpPagamentosdoFrete.AutoScroll = true;
            this.tbpPagamentosdoFrete.BackColor = System.Drawing.Color.White;
            this.tbpPagamentosdoFrete.Controls.Add(this.groupBox18);
            this.tbpPagamentosdoFrete.Location = new System.Drawing.Point(4, 22);
            this.tbpPagamentosdoFrete.Name = "tbpPagamentosdoFrete";
            this.tbpPagamentosdoFrete.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPagamentosdoFrete.Size = new System.Drawing.Size(976, 507);
            this.tbpPagamentosdoFrete.TabIndex = 5;
            this.tbpPagamentosdoFrete.Text = "Pagamentos do Frete";
            // 
            // groupBox18
            // 
            this.groupBox18.AutoSize = true;
            this.groupBox18.Controls.Add(this.dgvPagamentosFrete);
            this.groupBox18.Controls.Add(this.BtExcluirInfPag);
            this.groupBox18.Controls.Add(this.btEditarInfPag);
            this.groupBox18.Controls.Add(this.btIncluirInfPag);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(951, 486);
            this.groupBox18.TabIndex = 0;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Informações do Pagamento do Frete";
            this.groupBox18.Enter += new System.EventHandler(this.GroupBox18Enter);
            // 
            // dgvPagamentosFrete
            // 
            this.dgvPagamentosFrete.AllowUserToAddRows = false;
            this.dgvPagamentosFrete.AllowUserToDeleteRows = false;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvPagamentosFrete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle36;
            this.dgvPagamentosFrete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPagamentosFrete.BackgroundColor = System.Drawing.Color.White;
            this.dgvPagamentosFrete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPagamentosFrete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPagamentosFrete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CPF_CNPJ_Resp,
            this.Nome_Resp,
            this.Id_Estran,
            this.Valor_Contrato,
            this.Inf_Form,
            this.Num_Banco,
            this.Ag_Banco,
            this.CNPJ_Inst,
            this.Seq_Pag,
            this.Vadiant});
            this.dgvPagamentosFrete.Location = new System.Drawing.Point(6, 19);
            this.dgvPagamentosFrete.MultiSelect = false;
            this.dgvPagamentosFrete.Name = "dgvPagamentosFrete";
            this.dgvPagamentosFrete.ReadOnly = true;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPagamentosFrete.RowsDefaultCellStyle = dataGridViewCellStyle37;
            this.dgvPagamentosFrete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPagamentosFrete.Size = new System.Drawing.Size(935, 277);
            this.dgvPagamentosFrete.TabIndex = 13;
            this.dgvPagamentosFrete.TabStop = false;
            this.dgvPagamentosFrete.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvPagamentosFreteCellContentClick);
            // 
            // CPF_CNPJ_Resp
            // 
            this.CPF_CNPJ_Resp.HeaderText = "CPF_CNPJ";
            this.CPF_CNPJ_Resp.Name = "CPF_CNPJ_Resp";
            this.CPF_CNPJ_Resp.ReadOnly = true;
            this.CPF_CNPJ_Resp.Width = 130;
            // 
            // Nome_Resp
            // 
            this.Nome_Resp.HeaderText = "Nome";
            this.Nome_Resp.Name = "Nome_Resp";
            this.Nome_Resp.ReadOnly = true;
            // 
            // Id_Estran
            // 
            this.Id_Estran.HeaderText = "ID Estrangeiro";
            this.Id_Estran.Name = "Id_Estran";
            this.Id_Estran.ReadOnly = true;
            // 
            // Valor_Contrato
            // 
            this.Valor_Contrato.HeaderText = "Valor Contrato";
            this.Valor_Contrato.Name = "Valor_Contrato";
            this.Valor_Contrato.ReadOnly = true;
            // 
            // Inf_Form
            // 
            this.Inf_Form.HeaderText = "Inf. Forma Pagamento";
            this.Inf_Form.Name = "Inf_Form";
            this.Inf_Form.ReadOnly = true;
            // 
            // Num_Banco
            // 
            this.Num_Banco.HeaderText = "Número Banco";
            this.Num_Banco.Name = "Num_Banco";
            this.Num_Banco.ReadOnly = true;
            // 
            // Ag_Banco
            // 
            this.Ag_Banco.HeaderText = "Agência Banco";
            this.Ag_Banco.Name = "Ag_Banco";
            this.Ag_Banco.ReadOnly = true;
            // 
            // CNPJ_Inst
            // 
            this.CNPJ_Inst.HeaderText = "CNPJ Instituição ";
            this.CNPJ_Inst.Name = "CNPJ_Inst";
            this.CNPJ_Inst.ReadOnly = true;
            // 
            // Seq_Pag
            // 
            this.Seq_Pag.HeaderText = "Seq";
            this.Seq_Pag.Name = "Seq_Pag";
            this.Seq_Pag.ReadOnly = true;
            this.Seq_Pag.Width = 40;
            // 
            // Vadiant
            // 
            this.Vadiant.HeaderText = "Valor Adiantamento";
            this.Vadiant.Name = "Vadiant";
            this.Vadiant.ReadOnly = true;
            // 
            // BtExcluirInfPag
            // 
            this.BtExcluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtExcluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExcluirInfPag.FlatAppearance.BorderSize = 0;
            this.BtExcluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExcluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtExcluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtExcluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtExcluirInfPag.Location = new System.Drawing.Point(170, 302);
            this.BtExcluirInfPag.Name = "BtExcluirInfPag";
            this.BtExcluirInfPag.Size = new System.Drawing.Size(73, 28);
            this.BtExcluirInfPag.TabIndex = 12;
            this.BtExcluirInfPag.Text = "EXCLUIR";
            this.BtExcluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtExcluirInfPag.UseVisualStyleBackColor = false;
            this.BtExcluirInfPag.Click += new System.EventHandler(this.BtExcluirInfPagClick);
            // 
            // btEditarInfPag
            // 
            this.btEditarInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarInfPag.FlatAppearance.BorderSize = 0;
            this.btEditarInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarInfPag.Location = new System.Drawing.Point(87, 302);
            this.btEditarInfPag.Name = "btEditarInfPag";
            this.btEditarInfPag.Size = new System.Drawing.Size(77, 28);
            this.btEditarInfPag.TabIndex = 11;
            this.btEditarInfPag.Text = "EDITAR";
            this.btEditarInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarInfPag.UseVisualStyleBackColor = false;
            this.btEditarInfPag.Click += new System.EventHandler(this.BtEditarInfPagClick);
            // 
            // btIncluirInfPag
            // 
            this.btIncluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirInfPag.FlatAppearance.BorderSize = 0;
            this.btIncluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirInfPag.Location = new System.Drawing.Point(6, 302);
            this.btIncluirInfPag.Name = "btIncluirInfPag";
            this.btIncluirInfPag.Size = new System.Drawing.Size(75, 28);
            this.btIncluirInfPag.TabIndex = 10;
            this.btIncluirInfPag.Text = "INCLUIR";
            this.btIncluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirInfPag.UseVisualStyleBackColor = false;
            this.btIncluirInfPag.Click += new System.EventHandler(this.BtIncluirInfPagClick);
            // 
            // tbpInfDocumentos
            // 
            this.tbpInfDocumentos.AutoScroll = true;
            this.tbpInfDocumentos.BackColor = System.Drawing.Color.White;
            this.tbpInfDocumentos.Controls.Add(this.lbAviso);
            this.tbpInfDocumentos.Controls.Add(this.tbcInfDocto);
            this.tbpInfDocumentos.Location = new System.Drawing.Point(4, 22);
            this.tbpInfDocumentos.Name = "tbpInfDocumentos";
            this.tbpInfDocumentos.Padding = new System.Windows.Forms.Padding(3);
            this.tbpInfDocumentos.Size = new System.Drawing.Size(990, 549);
            this.tbpInfDocumentos.TabIndex = 5;
            this.tbpInfDocumentos.Text = "Informações dos Documentos";
        }
    }
}
