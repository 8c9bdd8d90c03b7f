/*
 * Lays out the totals, seals, download-authorization, additional-info, history and events tab
 * controls and wires their event handlers.
 */
#region

using System.Windows.Forms;

#endregion

namespace EmissorMDFe
{
    public partial class frmEmiteMDFe
    {
        /// <summary>
        /// Needs every referenced control already constructed, or the property assignments throw.
        /// </summary>
        void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmiteMDFe));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle115 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle116 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle117 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle118 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle119 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle120 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle121 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle122 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle123 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle124 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle125 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle126 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle127 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle128 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle129 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle130 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle131 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle132 = new System.Windows.Forms.DataGridViewCellStyle();

            this.txtDescricaoProd.Size = new System.Drawing.Size(790, 20);
            this.txtDescricaoProd.TabIndex = 10;

            // lbDescProduto
            this.lbDescProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbDescProduto.Location = new System.Drawing.Point(6, 66);
            this.lbDescProduto.Name = "lbDescProduto";
            this.lbDescProduto.Size = new System.Drawing.Size(100, 23);
            this.lbDescProduto.TabIndex = 9;
            this.lbDescProduto.Text = "Descrição Produto";
            this.lbDescProduto.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // cbTipoCarga
            this.cbTipoCarga.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbTipoCarga.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoCarga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbTipoCarga.FormattingEnabled = true;
            this.cbTipoCarga.Location = new System.Drawing.Point(112, 30);
            this.cbTipoCarga.Name = "cbTipoCarga";
            this.cbTipoCarga.Size = new System.Drawing.Size(204, 21);
            this.cbTipoCarga.TabIndex = 8;
            this.cbTipoCarga.SelectedIndexChanged += new System.EventHandler(this.CbTipoCargaSelectedIndexChanged);

            // lbtipocarga
            this.lbtipocarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbtipocarga.ForeColor = System.Drawing.Color.Black;
            this.lbtipocarga.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbtipocarga.Location = new System.Drawing.Point(6, 33);
            this.lbtipocarga.Name = "lbtipocarga";
            this.lbtipocarga.Size = new System.Drawing.Size(100, 23);
            this.lbtipocarga.TabIndex = 0;
            this.lbtipocarga.Text = "Tipo Carga";
            this.lbtipocarga.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // tbpTotalizadores
            this.tbpTotalizadores.AutoScroll = true;
            this.tbpTotalizadores.BackColor = System.Drawing.Color.White;
            this.tbpTotalizadores.Controls.Add(this.gbAutParaDownloadXML);
            this.tbpTotalizadores.Controls.Add(this.groupBox4);
            this.tbpTotalizadores.Controls.Add(this.gbTotais);
            this.tbpTotalizadores.Location = new System.Drawing.Point(4, 22);
            this.tbpTotalizadores.Name = "tbpTotalizadores";
            this.tbpTotalizadores.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTotalizadores.Size = new System.Drawing.Size(990, 549);
            this.tbpTotalizadores.TabIndex = 3;
            this.tbpTotalizadores.Text = "Totalizadores";

            // gbAutParaDownloadXML
            this.gbAutParaDownloadXML.BackColor = System.Drawing.Color.White;
            this.gbAutParaDownloadXML.Controls.Add(this.mktCNPJAutorizXML);
            this.gbAutParaDownloadXML.Controls.Add(this.mktCPFAutorizXML);
            this.gbAutParaDownloadXML.Controls.Add(this.rbCpf);
            this.gbAutParaDownloadXML.Controls.Add(this.rbCNPJ);
            this.gbAutParaDownloadXML.Controls.Add(this.btExcluirAutDownXML);
            this.gbAutParaDownloadXML.Controls.Add(this.btIncluirAutDownXML);
            this.gbAutParaDownloadXML.Controls.Add(this.dgvNroDocumento);
            this.gbAutParaDownloadXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAutParaDownloadXML.Location = new System.Drawing.Point(474, 129);
            this.gbAutParaDownloadXML.Name = "gbAutParaDownloadXML";
            this.gbAutParaDownloadXML.Size = new System.Drawing.Size(509, 268);
            this.gbAutParaDownloadXML.TabIndex = 2;
            this.gbAutParaDownloadXML.TabStop = false;
            this.gbAutParaDownloadXML.Text = "Autorizadores para Download do XML do MDF-e";

            // mktCNPJAutorizXML
            this.mktCNPJAutorizXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCNPJAutorizXML.Location = new System.Drawing.Point(274, 17);
            this.mktCNPJAutorizXML.Mask = "00\\.000\\.000/0000-00";
            this.mktCNPJAutorizXML.Name = "mktCNPJAutorizXML";
            this.mktCNPJAutorizXML.Size = new System.Drawing.Size(107, 20);
            this.mktCNPJAutorizXML.TabIndex = 2;

            // mktCPFAutorizXML
            this.mktCPFAutorizXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mktCPFAutorizXML.Location = new System.Drawing.Point(274, 18);
            this.mktCPFAutorizXML.Mask = "000\\.000\\.000-00";
            this.mktCPFAutorizXML.Name = "mktCPFAutorizXML";
            this.mktCPFAutorizXML.Size = new System.Drawing.Size(86, 20);
            this.mktCPFAutorizXML.TabIndex = 2;

            // rbCpf
            this.rbCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCpf.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCpf.Location = new System.Drawing.Point(157, 16);
            this.rbCpf.Name = "rbCpf";
            this.rbCpf.Size = new System.Drawing.Size(116, 24);
            this.rbCpf.TabIndex = 1;
            this.rbCpf.TabStop = true;
            this.rbCpf.Text = "CPF do Autorizado";
            this.rbCpf.UseVisualStyleBackColor = true;
            this.rbCpf.Click += new System.EventHandler(this.RbCpfClick);

            // rbCNPJ
            this.rbCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbCNPJ.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbCNPJ.Location = new System.Drawing.Point(19, 16);
            this.rbCNPJ.Name = "rbCNPJ";
            this.rbCNPJ.Size = new System.Drawing.Size(132, 24);
            this.rbCNPJ.TabIndex = 0;
            this.rbCNPJ.TabStop = true;
            this.rbCNPJ.Text = "CNPJ do Autorizado";
            this.rbCNPJ.UseVisualStyleBackColor = true;
            this.rbCNPJ.Click += new System.EventHandler(this.RbCNPJClick);

            // btExcluirAutDownXML
            this.btExcluirAutDownXML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirAutDownXML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirAutDownXML.FlatAppearance.BorderSize = 0;
            this.btExcluirAutDownXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirAutDownXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirAutDownXML.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirAutDownXML.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirAutDownXML.Image")));
            this.btExcluirAutDownXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirAutDownXML.Location = new System.Drawing.Point(89, 231);
            this.btExcluirAutDownXML.Name = "btExcluirAutDownXML";
            this.btExcluirAutDownXML.Size = new System.Drawing.Size(75, 28);
            this.btExcluirAutDownXML.TabIndex = 4;
            this.btExcluirAutDownXML.Text = "EXCLUIR";
            this.btExcluirAutDownXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirAutDownXML.UseVisualStyleBackColor = false;
            this.btExcluirAutDownXML.Click += new System.EventHandler(this.BtExcluirAutDownXMLClick);

            // btIncluirAutDownXML
            this.btIncluirAutDownXML.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirAutDownXML.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirAutDownXML.FlatAppearance.BorderSize = 0;
            this.btIncluirAutDownXML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirAutDownXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirAutDownXML.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirAutDownXML.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirAutDownXML.Image")));
            this.btIncluirAutDownXML.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirAutDownXML.Location = new System.Drawing.Point(8, 231);
            this.btIncluirAutDownXML.Name = "btIncluirAutDownXML";
            this.btIncluirAutDownXML.Size = new System.Drawing.Size(75, 28);
            this.btIncluirAutDownXML.TabIndex = 3;
            this.btIncluirAutDownXML.Text = "INCLUIR";
            this.btIncluirAutDownXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirAutDownXML.UseVisualStyleBackColor = false;
            this.btIncluirAutDownXML.Click += new System.EventHandler(this.BtIncluirAutDownXMLClick);

            // dgvNroDocumento
            this.dgvNroDocumento.AllowUserToAddRows = false;
            this.dgvNroDocumento.AllowUserToDeleteRows = false;
            dataGridViewCellStyle115.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvNroDocumento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle115;
            this.dgvNroDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvNroDocumento.BackgroundColor = System.Drawing.Color.White;
            this.dgvNroDocumento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNroDocumento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNroDocumento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpf_cnpj});
            this.dgvNroDocumento.Location = new System.Drawing.Point(7, 43);
            this.dgvNroDocumento.MultiSelect = false;
            this.dgvNroDocumento.Name = "dgvNroDocumento";
            this.dgvNroDocumento.ReadOnly = true;
            dataGridViewCellStyle116.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle116.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvNroDocumento.RowsDefaultCellStyle = dataGridViewCellStyle116;
            this.dgvNroDocumento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNroDocumento.Size = new System.Drawing.Size(488, 182);
            this.dgvNroDocumento.TabIndex = 5;
            this.dgvNroDocumento.TabStop = false;

            // cpf_cnpj
            this.cpf_cnpj.DataPropertyName = "cpf_cnpj";
            dataGridViewCellStyle117.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cpf_cnpj.DefaultCellStyle = dataGridViewCellStyle117;
            this.cpf_cnpj.HeaderText = "Número do Documento";
            this.cpf_cnpj.MinimumWidth = 420;
            this.cpf_cnpj.Name = "cpf_cnpj";
            this.cpf_cnpj.ReadOnly = true;
            this.cpf_cnpj.Width = 420;

            // groupBox4
            this.groupBox4.BackColor = System.Drawing.Color.White;
            this.groupBox4.Controls.Add(this.btExcluirLacre);
            this.groupBox4.Controls.Add(this.btIncluirLacre);
            this.groupBox4.Controls.Add(this.dgvLacre);
            this.groupBox4.Controls.Add(this.txtNroLacre);
            this.groupBox4.Controls.Add(this.lbLacres);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(2, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(466, 269);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lacres";

            // btExcluirLacre
            this.btExcluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExcluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcluirLacre.FlatAppearance.BorderSize = 0;
            this.btExcluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExcluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExcluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExcluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btExcluirLacre.Image")));
            this.btExcluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExcluirLacre.Location = new System.Drawing.Point(96, 235);
            this.btExcluirLacre.Name = "btExcluirLacre";
            this.btExcluirLacre.Size = new System.Drawing.Size(75, 28);
            this.btExcluirLacre.TabIndex = 2;
            this.btExcluirLacre.Text = "EXCLUIR";
            this.btExcluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExcluirLacre.UseVisualStyleBackColor = false;
            this.btExcluirLacre.Click += new System.EventHandler(this.BtExcluirLacreClick);

            // btIncluirLacre
            this.btIncluirLacre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirLacre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirLacre.FlatAppearance.BorderSize = 0;
            this.btIncluirLacre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirLacre.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirLacre.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirLacre.Image")));
            this.btIncluirLacre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirLacre.Location = new System.Drawing.Point(15, 235);
            this.btIncluirLacre.Name = "btIncluirLacre";
            this.btIncluirLacre.Size = new System.Drawing.Size(75, 28);
            this.btIncluirLacre.TabIndex = 1;
            this.btIncluirLacre.Text = "INCLUIR";
            this.btIncluirLacre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirLacre.UseVisualStyleBackColor = false;
            this.btIncluirLacre.Click += new System.EventHandler(this.BtIncluirLacreClick);

            // dgvLacre
            this.dgvLacre.AllowUserToAddRows = false;
            this.dgvLacre.AllowUserToDeleteRows = false;
            dataGridViewCellStyle118.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvLacre.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle118;
            this.dgvLacre.BackgroundColor = System.Drawing.Color.White;
            this.dgvLacre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvLacre.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLacre.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nLacre});
            this.dgvLacre.Location = new System.Drawing.Point(14, 37);
            this.dgvLacre.MultiSelect = false;
            this.dgvLacre.Name = "dgvLacre";
            this.dgvLacre.ReadOnly = true;
            dataGridViewCellStyle119.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle119.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvLacre.RowsDefaultCellStyle = dataGridViewCellStyle119;
            this.dgvLacre.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLacre.Size = new System.Drawing.Size(394, 192);
            this.dgvLacre.TabIndex = 3;
            this.dgvLacre.TabStop = false;

            // nLacre
            this.nLacre.DataPropertyName = "nLacre";
            dataGridViewCellStyle120.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nLacre.DefaultCellStyle = dataGridViewCellStyle120;
            this.nLacre.HeaderText = "Lacre";
            this.nLacre.MinimumWidth = 330;
            this.nLacre.Name = "nLacre";
            this.nLacre.ReadOnly = true;
            this.nLacre.Width = 330;

            // txtNroLacre
            this.txtNroLacre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNroLacre.Location = new System.Drawing.Point(65, 12);
            this.txtNroLacre.MaxLength = 60;
            this.txtNroLacre.Name = "txtNroLacre";
            this.txtNroLacre.Size = new System.Drawing.Size(367, 20);
            this.txtNroLacre.TabIndex = 0;
            this.txtNroLacre.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNroLacre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);

            // lbLacres
            this.lbLacres.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbLacres.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLacres.Location = new System.Drawing.Point(6, 15);
            this.lbLacres.Name = "lbLacres";
            this.lbLacres.Size = new System.Drawing.Size(73, 24);
            this.lbLacres.TabIndex = 12;
            this.lbLacres.Text = "Nº Lacres";

            // gbTotais
            this.gbTotais.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTotais.BackColor = System.Drawing.Color.White;
            this.gbTotais.Controls.Add(this.txtVlrTotalMercdTransp);
            this.gbTotais.Controls.Add(this.cbCodMedida);
            this.gbTotais.Controls.Add(this.txtPBTMercTrans);
            this.gbTotais.Controls.Add(this.txtTotalNFe);
            this.gbTotais.Controls.Add(this.lbPesoBrutoTotCarga);
            this.gbTotais.Controls.Add(this.lbCodMedida);
            this.gbTotais.Controls.Add(this.lbValorTotal);
            this.gbTotais.Controls.Add(this.lbTotalNFe);
            this.gbTotais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbTotais.Location = new System.Drawing.Point(6, 6);
            this.gbTotais.Name = "gbTotais";
            this.gbTotais.Size = new System.Drawing.Size(978, 117);
            this.gbTotais.TabIndex = 0;
            this.gbTotais.TabStop = false;
            this.gbTotais.Text = "Totais de Fornecimentos";

            // txtVlrTotalMercdTransp
            this.txtVlrTotalMercdTransp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtVlrTotalMercdTransp.Location = new System.Drawing.Point(349, 40);
            this.txtVlrTotalMercdTransp.Name = "txtVlrTotalMercdTransp";
            this.txtVlrTotalMercdTransp.PromptChar = ' ';
            this.txtVlrTotalMercdTransp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtVlrTotalMercdTransp.Size = new System.Drawing.Size(166, 20);
            this.txtVlrTotalMercdTransp.TabIndex = 1;
            this.txtVlrTotalMercdTransp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVlrTotalMercdTransp.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.TxtVlrTotalMercdTranspMaskInputRejected);
            this.txtVlrTotalMercdTransp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            this.txtVlrTotalMercdTransp.Validated += new System.EventHandler(this.TxtVlrTotalMercdTranspValidated);

            // cbCodMedida
            this.cbCodMedida.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbCodMedida.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCodMedida.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodMedida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbCodMedida.FormattingEnabled = true;
            this.cbCodMedida.Items.AddRange(new object[] {"KG", "TON"});
            this.cbCodMedida.Location = new System.Drawing.Point(349, 65);
            this.cbCodMedida.Name = "cbCodMedida";
            this.cbCodMedida.Size = new System.Drawing.Size(78, 21);
            this.cbCodMedida.TabIndex = 2;
            this.cbCodMedida.SelectedIndexChanged += new System.EventHandler(this.DesabilitarTransmitir);

            // txtPBTMercTrans
            this.txtPBTMercTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtPBTMercTrans.Location = new System.Drawing.Point(349, 92);
            this.txtPBTMercTrans.MaxLength = 16;
            this.txtPBTMercTrans.Name = "txtPBTMercTrans";
            this.txtPBTMercTrans.Size = new System.Drawing.Size(170, 20);
            this.txtPBTMercTrans.TabIndex = 3;
            this.txtPBTMercTrans.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPBTMercTrans.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtPBTMercTrans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroVirgulaKeyPress);
            this.txtPBTMercTrans.Validating += new System.ComponentModel.CancelEventHandler(this.TxtPBTMercTransValidating);

            // txtTotalNFe
            this.txtTotalNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtTotalNFe.Location = new System.Drawing.Point(349, 15);
            this.txtTotalNFe.Name = "txtTotalNFe";
            this.txtTotalNFe.ReadOnly = true;
            this.txtTotalNFe.Size = new System.Drawing.Size(170, 20);
            this.txtTotalNFe.TabIndex = 0;
            this.txtTotalNFe.TabStop = false;
            this.txtTotalNFe.Text = "0";
            this.txtTotalNFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // lbPesoBrutoTotCarga
            this.lbPesoBrutoTotCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbPesoBrutoTotCarga.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPesoBrutoTotCarga.Location = new System.Drawing.Point(84, 95);
            this.lbPesoBrutoTotCarga.Name = "lbPesoBrutoTotCarga";
            this.lbPesoBrutoTotCarga.Size = new System.Drawing.Size(262, 14);
            this.lbPesoBrutoTotCarga.TabIndex = 7;
            this.lbPesoBrutoTotCarga.Text = "Peso Bruto Total da Carga / Mercadoria Transportada";
            this.lbPesoBrutoTotCarga.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lbCodMedida
            this.lbCodMedida.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbCodMedida.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCodMedida.Location = new System.Drawing.Point(6, 69);
            this.lbCodMedida.Name = "lbCodMedida";
            this.lbCodMedida.Size = new System.Drawing.Size(339, 17);
            this.lbCodMedida.TabIndex = 6;
            this.lbCodMedida.Text = "Código da unidade de medida do Peso Bruto da Carga / Mercadoria Transportada";
            this.lbCodMedida.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lbValorTotal
            this.lbValorTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbValorTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbValorTotal.Location = new System.Drawing.Point(148, 43);
            this.lbValorTotal.Name = "lbValorTotal";
            this.lbValorTotal.Size = new System.Drawing.Size(200, 15);
            this.lbValorTotal.TabIndex = 5;
            this.lbValorTotal.Text = "Valor Total da Mercadoria Transportada";
            this.lbValorTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // lbTotalNFe
            this.lbTotalNFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbTotalNFe.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTotalNFe.Location = new System.Drawing.Point(77, 18);
            this.lbTotalNFe.Name = "lbTotalNFe";
            this.lbTotalNFe.Size = new System.Drawing.Size(271, 18);
            this.lbTotalNFe.TabIndex = 4;
            this.lbTotalNFe.Text = "Quantidade Total de NF-e Relacionadas ao Manifesto";
            this.lbTotalNFe.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // tbpInformacoesAdicionais
            this.tbpInformacoesAdicionais.AutoScroll = true;
            this.tbpInformacoesAdicionais.BackColor = System.Drawing.Color.White;
            this.tbpInformacoesAdicionais.Controls.Add(this.gbInfCpl);
            this.tbpInformacoesAdicionais.Controls.Add(this.gbInfAdFisco);
            this.tbpInformacoesAdicionais.Location = new System.Drawing.Point(4, 22);
            this.tbpInformacoesAdicionais.Name = "tbpInformacoesAdicionais";
            this.tbpInformacoesAdicionais.Padding = new System.Windows.Forms.Padding(3);
            this.tbpInformacoesAdicionais.Size = new System.Drawing.Size(990, 549);
            this.tbpInformacoesAdicionais.TabIndex = 4;
            this.tbpInformacoesAdicionais.Text = "Informações Adicionais";

            // gbInfCpl
            this.gbInfCpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInfCpl.Controls.Add(this.txtInfoCPL);
            this.gbInfCpl.Location = new System.Drawing.Point(6, 168);
            this.gbInfCpl.Name = "gbInfCpl";
            this.gbInfCpl.Size = new System.Drawing.Size(978, 157);
            this.gbInfCpl.TabIndex = 1;
            this.gbInfCpl.TabStop = false;
            this.gbInfCpl.Text = "Informações Complementares de Interesse do Contribuinte";

            // txtInfoCPL
            this.txtInfoCPL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfoCPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtInfoCPL.Location = new System.Drawing.Point(16, 24);
            this.txtInfoCPL.MaxLength = 2000;
            this.txtInfoCPL.Multiline = true;
            this.txtInfoCPL.Name = "txtInfoCPL";
            this.txtInfoCPL.Size = new System.Drawing.Size(952, 110);
            this.txtInfoCPL.TabIndex = 1;
            this.txtInfoCPL.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtInfoCPL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SemTabSemEnter);

            // gbInfAdFisco
            this.gbInfAdFisco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInfAdFisco.BackColor = System.Drawing.Color.White;
            this.gbInfAdFisco.Controls.Add(this.txtInfoAdicionais);
            this.gbInfAdFisco.Location = new System.Drawing.Point(6, 7);
            this.gbInfAdFisco.Name = "gbInfAdFisco";
            this.gbInfAdFisco.Size = new System.Drawing.Size(977, 151);
            this.gbInfAdFisco.TabIndex = 0;
            this.gbInfAdFisco.TabStop = false;
            this.gbInfAdFisco.Text = "Informações Adicionais de Interesse do Fisco";

            // txtInfoAdicionais
            this.txtInfoAdicionais.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfoAdicionais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtInfoAdicionais.Location = new System.Drawing.Point(16, 19);
            this.txtInfoAdicionais.MaxLength = 2000;
            this.txtInfoAdicionais.Multiline = true;
            this.txtInfoAdicionais.Name = "txtInfoAdicionais";
            this.txtInfoAdicionais.Size = new System.Drawing.Size(949, 104);
            this.txtInfoAdicionais.TabIndex = 0;
            this.txtInfoAdicionais.TextChanged += new System.EventHandler(this.DesabilitarTransmitir);
            this.txtInfoAdicionais.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SemTabSemEnter);

            // tbHistorico
            this.tbHistorico.AutoScroll = true;
            this.tbHistorico.Controls.Add(this.groupBox13);
            this.tbHistorico.Controls.Add(this.dgvHistorico);
            this.tbHistorico.Location = new System.Drawing.Point(4, 22);
            this.tbHistorico.Name = "tbHistorico";
            this.tbHistorico.Padding = new System.Windows.Forms.Padding(3);
            this.tbHistorico.Size = new System.Drawing.Size(990, 549);
            this.tbHistorico.TabIndex = 6;
            this.tbHistorico.Text = "Histórico";
            this.tbHistorico.UseVisualStyleBackColor = true;

            // groupBox13
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.BackColor = System.Drawing.Color.White;
            this.groupBox13.Controls.Add(this.dgvRetornoSefaz);
            this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox13.Location = new System.Drawing.Point(6, 342);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(969, 189);
            this.groupBox13.TabIndex = 5;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Retorno SEFAZ";

            // dgvRetornoSefaz
            this.dgvRetornoSefaz.AllowUserToAddRows = false;
            this.dgvRetornoSefaz.AllowUserToDeleteRows = false;
            this.dgvRetornoSefaz.AllowUserToOrderColumns = true;
            dataGridViewCellStyle121.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvRetornoSefaz.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle121;
            this.dgvRetornoSefaz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRetornoSefaz.BackgroundColor = System.Drawing.Color.White;
            this.dgvRetornoSefaz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRetornoSefaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetornoSefaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn3});
            this.dgvRetornoSefaz.GridColor = System.Drawing.SystemColors.GrayText;
            this.dgvRetornoSefaz.Location = new System.Drawing.Point(6, 19);
            this.dgvRetornoSefaz.MultiSelect = false;
            this.dgvRetornoSefaz.Name = "dgvRetornoSefaz";
            this.dgvRetornoSefaz.ReadOnly = true;
            dataGridViewCellStyle122.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle122.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle122.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRetornoSefaz.RowsDefaultCellStyle = dataGridViewCellStyle122;
            this.dgvRetornoSefaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRetornoSefaz.Size = new System.Drawing.Size(951, 165);
            this.dgvRetornoSefaz.StandardTab = true;
            this.dgvRetornoSefaz.TabIndex = 5;
            this.dgvRetornoSefaz.TabStop = false;

            // dataGridViewTextBoxColumn1
            dataGridViewCellStyle123.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle123;
            this.dataGridViewTextBoxColumn1.HeaderText = "Campo";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;

            // dataGridViewTextBoxColumn3
            dataGridViewCellStyle124.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle124;
            this.dataGridViewTextBoxColumn3.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 720;

            // dgvHistorico
            this.dgvHistorico.AllowUserToAddRows = false;
            this.dgvHistorico.AllowUserToDeleteRows = false;
            this.dgvHistorico.AllowUserToOrderColumns = true;
            dataGridViewCellStyle125.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvHistorico.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle125;
            this.dgvHistorico.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistorico.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dHistorico,
            this.hHistorico,
            this.descricao,
            this.idmdfe,
            this.idHistorico});
            this.dgvHistorico.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvHistorico.GridColor = System.Drawing.SystemColors.GrayText;
            this.dgvHistorico.Location = new System.Drawing.Point(3, 3);
            this.dgvHistorico.MultiSelect = false;
            this.dgvHistorico.Name = "dgvHistorico";
            this.dgvHistorico.ReadOnly = true;
            dataGridViewCellStyle126.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle126.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle126.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvHistorico.RowsDefaultCellStyle = dataGridViewCellStyle126;
            this.dgvHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistorico.Size = new System.Drawing.Size(984, 330);
            this.dgvHistorico.StandardTab = true;
            this.dgvHistorico.TabIndex = 4;
            this.dgvHistorico.TabStop = false;
            this.dgvHistorico.SelectionChanged += new System.EventHandler(this.DgvHistoricoSelectionChanged);

            // dHistorico
            this.dHistorico.HeaderText = "Data";
            this.dHistorico.Name = "dHistorico";
            this.dHistorico.ReadOnly = true;

            // hHistorico
            this.hHistorico.HeaderText = "Hora";
            this.hHistorico.Name = "hHistorico";
            this.hHistorico.ReadOnly = true;

            // descricao
            this.descricao.HeaderText = "Situação";
            this.descricao.Name = "descricao";
            this.descricao.ReadOnly = true;
            this.descricao.Width = 700;

            // idmdfe
            this.idmdfe.HeaderText = "idmdfe";
            this.idmdfe.Name = "idmdfe";
            this.idmdfe.ReadOnly = true;
            this.idmdfe.Visible = false;

            // idHistorico
            this.idHistorico.HeaderText = "idHistorico";
            this.idHistorico.Name = "idHistorico";
            this.idHistorico.ReadOnly = true;
            this.idHistorico.Visible = false;

            // tbEventos
            this.tbEventos.AutoScroll = true;
            this.tbEventos.Controls.Add(this.groupBox14);
            this.tbEventos.Controls.Add(this.dgvEvento);
            this.tbEventos.Location = new System.Drawing.Point(4, 22);
            this.tbEventos.Name = "tbEventos";
            this.tbEventos.Padding = new System.Windows.Forms.Padding(3);
            this.tbEventos.Size = new System.Drawing.Size(990, 549);
            this.tbEventos.TabIndex = 7;
            this.tbEventos.Text = "Eventos";
            this.tbEventos.UseVisualStyleBackColor = true;

            // groupBox14
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.BackColor = System.Drawing.Color.White;
            this.groupBox14.Controls.Add(this.dgvRetornoEvento);
            this.groupBox14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox14.Location = new System.Drawing.Point(6, 348);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(969, 189);
            this.groupBox14.TabIndex = 6;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Retorno SEFAZ";

            // dgvRetornoEvento
            this.dgvRetornoEvento.AllowUserToAddRows = false;
            this.dgvRetornoEvento.AllowUserToDeleteRows = false;
            this.dgvRetornoEvento.AllowUserToOrderColumns = true;
            dataGridViewCellStyle127.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvRetornoEvento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle127;
            this.dgvRetornoEvento.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRetornoEvento.BackgroundColor = System.Drawing.Color.White;
            this.dgvRetornoEvento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRetornoEvento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetornoEvento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dgvRetornoEvento.GridColor = System.Drawing.SystemColors.GrayText;
            this.dgvRetornoEvento.Location = new System.Drawing.Point(6, 19);
            this.dgvRetornoEvento.MultiSelect = false;
            this.dgvRetornoEvento.Name = "dgvRetornoEvento";
            this.dgvRetornoEvento.ReadOnly = true;
            dataGridViewCellStyle128.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle128.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle128.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvRetornoEvento.RowsDefaultCellStyle = dataGridViewCellStyle128;
            this.dgvRetornoEvento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRetornoEvento.Size = new System.Drawing.Size(951, 165);
            this.dgvRetornoEvento.StandardTab = true;
            this.dgvRetornoEvento.TabIndex = 5;
            this.dgvRetornoEvento.TabStop = false;

            // dataGridViewTextBoxColumn4
            dataGridViewCellStyle129.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle129;
            this.dataGridViewTextBoxColumn4.HeaderText = "Campo";
            this.dataGridViewTextBoxColumn4.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 150;

            // dataGridViewTextBoxColumn5
            dataGridViewCellStyle130.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle130;
            this.dataGridViewTextBoxColumn5.HeaderText = "Valor";
            this.dataGridViewTextBoxColumn5.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 720;

            // dgvEvento
            this.dgvEvento.AllowUserToAddRows = false;
            this.dgvEvento.AllowUserToDeleteRows = false;
            this.dgvEvento.AllowUserToOrderColumns = true;
            dataGridViewCellStyle131.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvEvento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle131;
            this.dgvEvento.BackgroundColor = System.Drawing.Color.White;
            this.dgvEvento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEvento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEvento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.devento,
            this.hevento,
            this.tpevento,
            this.descricao_ev,
            this.nseqevento,
            this.idevento,
            this.idmdfe_ev});
            this.dgvEvento.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvEvento.GridColor = System.Drawing.SystemColors.GrayText;
            this.dgvEvento.Location = new System.Drawing.Point(3, 3);
            this.dgvEvento.MultiSelect = false;
            this.dgvEvento.Name = "dgvEvento";
            this.dgvEvento.ReadOnly = true;
            dataGridViewCellStyle132.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle132.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle132.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvEvento.RowsDefaultCellStyle = dataGridViewCellStyle132;
            this.dgvEvento.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEvento.Size = new System.Drawing.Size(984, 330);
            this.dgvEvento.StandardTab = true;
            this.dgvEvento.TabIndex = 5;
            this.dgvEvento.TabStop = false;
            this.dgvEvento.SelectionChanged += new System.EventHandler(this.DgvEventoSelectionChanged);

            // devento
            this.devento.HeaderText = "Data";
            this.devento.Name = "devento";
            this.devento.ReadOnly = true;

            // hevento
            this.hevento.HeaderText = "Hora";
            this.hevento.Name = "hevento";
            this.hevento.ReadOnly = true;

            // tpevento
            this.tpevento.HeaderText = "Evento";
            this.tpevento.Name = "tpevento";
            this.tpevento.ReadOnly = true;
            this.tpevento.Width = 400;

            // descricao_ev
            this.descricao_ev.HeaderText = "Situação";
            this.descricao_ev.Name = "descricao_ev";
            this.descricao_ev.ReadOnly = true;
            this.descricao_ev.Width = 200;

            // nseqevento
            this.nseqevento.HeaderText = "Seq. Evento";
            this.nseqevento.Name = "nseqevento";
            this.nseqevento.ReadOnly = true;

            // idevento
            this.idevento.HeaderText = "idevento";
            this.idevento.Name = "idevento";
            this.idevento.ReadOnly = true;
            this.idevento.Visible = false;

            // idmdfe_ev
            this.idmdfe_ev.HeaderText = "idmdfe_ev";
            this.idmdfe_ev.Name = "idmdfe_ev";
            this.idmdfe_ev.ReadOnly = true;
            this.idmdfe_ev.Visible = false;

            // groupBox1
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbStatus);
            this.groupBox1.Controls.Add(this.tbVersaoXML);
            this.groupBox1.Controls.Add(this.lbVersaoXML);
            this.groupBox1.Controls.Add(this.txtNumeroMDFe);
            this.groupBox1.Controls.Add(this.lbNumero);
            this.groupBox1.Controls.Add(this.txtChaveAcesso);
            this.groupBox1.Controls.Add(this.lbChaveAcesso);
            this.groupBox1.Controls.Add(this.lbStatus);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(997, 43);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;

            // cbStatus
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Enabled = false;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbStatus.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(50, 14);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(154, 21);
            this.cbStatus.TabIndex = 0;

            // tbVersaoXML
            this.tbVersaoXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbVersaoXML.Location = new System.Drawing.Point(930, 14);
            this.tbVersaoXML.Name = "tbVersaoXML";
            this.tbVersaoXML.ReadOnly = true;
            this.tbVersaoXML.Size = new System.Drawing.Size(31, 20);
            this.tbVersaoXML.TabIndex = 7;
            this.tbVersaoXML.TabStop = false;
            this.tbVersaoXML.Text = "3,00";
            this.tbVersaoXML.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            // lbVersaoXML
            this.lbVersaoXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbVersaoXML.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbVersaoXML.Location = new System.Drawing.Point(860, 17);
            this.lbVersaoXML.Name = "lbVersaoXML";
            this.lbVersaoXML.Size = new System.Drawing.Size(68, 19);
            this.lbVersaoXML.TabIndex = 6;
            this.lbVersaoXML.Text = "Versão XML";
            this.lbVersaoXML.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // txtNumeroMDFe
            this.txtNumeroMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtNumeroMDFe.Location = new System.Drawing.Point(781, 16);
            this.txtNumeroMDFe.MaxLength = 9;
            this.txtNumeroMDFe.Name = "txtNumeroMDFe";
            this.txtNumeroMDFe.ReadOnly = true;
            this.txtNumeroMDFe.Size = new System.Drawing.Size(73, 20);
            this.txtNumeroMDFe.TabIndex = 5;
            this.txtNumeroMDFe.TabStop = false;
            this.txtNumeroMDFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumeroMDFe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbKeyPress);

            // lbNumero
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbNumero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumero.Location = new System.Drawing.Point(729, 18);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(46, 18);
            this.lbNumero.TabIndex = 4;
            this.lbNumero.Text = "Número";
            this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;

            // txtChaveAcesso
            this.txtChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtChaveAcesso.Location = new System.Drawing.Point(365, 15);
            this.txtChaveAcesso.MaxLength = 44;
            this.txtChaveAcesso.Name = "txtChaveAcesso";
            this.txtChaveAcesso.ReadOnly = true;
            this.txtChaveAcesso.Size = new System.Drawing.Size(318, 20);
            this.txtChaveAcesso.TabIndex = 3;
            this.txtChaveAcesso.TabStop = false;
            this.txtChaveAcesso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }
    }
}
