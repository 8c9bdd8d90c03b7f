/*
 * Lays out the emitter, MDF-e identification and road-transport tabs, hooking many edits to
 * DesabilitarTransmitir.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
    public partial class frmEmiteMDFe
    {
        /// <summary>
        /// Only configures controls; every field used here must already be instantiated.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEmiteMDFe));
            DataGridViewCellStyle estiloAlternadoCondutores = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloPadraoCondutores = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloLinhasCondutores = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloColunaCpf = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloColunaNome = new DataGridViewCellStyle();

            #region Identificação do MDFe
            mkbHoraMDFe.Size = new Size(54, 20);
            mkbHoraMDFe.TabIndex = 3;
            mkbHoraMDFe.TextAlign = HorizontalAlignment.Right;
            mkbHoraMDFe.TextChanged += new EventHandler(DesabilitarTransmitir);

            lbHoraEmissaoMDFe.Font = new Font("Microsoft Sans Serif", 8F);
            lbHoraEmissaoMDFe.ForeColor = SystemColors.ControlText;
            lbHoraEmissaoMDFe.Location = new Point(169, 36);
            lbHoraEmissaoMDFe.Name = "lbHoraEmissaoMDFe";
            lbHoraEmissaoMDFe.Size = new Size(76, 14);
            lbHoraEmissaoMDFe.TabIndex = 38;
            lbHoraEmissaoMDFe.Text = "Hora Emissão";
            lbHoraEmissaoMDFe.TextAlign = ContentAlignment.TopRight;

            dtEmissaoMDFe.Font = new Font("Microsoft Sans Serif", 8F);
            dtEmissaoMDFe.Location = new Point(98, 34);
            dtEmissaoMDFe.Mask = "00/00/0000";
            dtEmissaoMDFe.Name = "dtEmissaoMDFe";
            dtEmissaoMDFe.Size = new Size(71, 20);
            dtEmissaoMDFe.TabIndex = 2;
            dtEmissaoMDFe.TextAlign = HorizontalAlignment.Right;
            dtEmissaoMDFe.TextChanged += new EventHandler(DesabilitarTransmitir);

            cbSerieMDFe.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbSerieMDFe.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSerieMDFe.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSerieMDFe.Font = new Font("Microsoft Sans Serif", 8F);
            cbSerieMDFe.FormattingEnabled = true;
            cbSerieMDFe.Location = new Point(190, 8);
            cbSerieMDFe.Name = "cbSerieMDFe";
            cbSerieMDFe.Size = new Size(77, 21);
            cbSerieMDFe.TabIndex = 0;
            cbSerieMDFe.SelectedIndexChanged += new EventHandler(DesabilitarTransmitir);

            txtDV.Font = new Font("Microsoft Sans Serif", 8F);
            txtDV.Location = new Point(777, 9);
            txtDV.MaxLength = 1;
            txtDV.Name = "txtDV";
            txtDV.ReadOnly = true;
            txtDV.Size = new Size(27, 20);
            txtDV.TabIndex = 7;
            txtDV.TabStop = false;
            txtDV.TextAlign = HorizontalAlignment.Right;

            lbDV.Font = new Font("Microsoft Sans Serif", 8F);
            lbDV.ForeColor = SystemColors.ControlText;
            lbDV.Location = new Point(751, 11);
            lbDV.Name = "lbDV";
            lbDV.Size = new Size(23, 14);
            lbDV.TabIndex = 21;
            lbDV.Text = "DV";
            lbDV.TextAlign = ContentAlignment.TopRight;

            txtCodNumerico.Font = new Font("Microsoft Sans Serif", 8F);
            txtCodNumerico.Location = new Point(634, 9);
            txtCodNumerico.MaxLength = 8;
            txtCodNumerico.Name = "txtCodNumerico";
            txtCodNumerico.ReadOnly = true;
            txtCodNumerico.Size = new Size(108, 20);
            txtCodNumerico.TabIndex = 6;
            txtCodNumerico.TabStop = false;
            txtCodNumerico.TextAlign = HorizontalAlignment.Right;
            txtCodNumerico.TextChanged += new EventHandler(TxtCodNumericoTextChanged);

            lbCodigoNumerico.Font = new Font("Microsoft Sans Serif", 8F);
            lbCodigoNumerico.ForeColor = SystemColors.ControlText;
            lbCodigoNumerico.Location = new Point(541, 11);
            lbCodigoNumerico.Name = "lbCodigoNumerico";
            lbCodigoNumerico.Size = new Size(92, 17);
            lbCodigoNumerico.TabIndex = 19;
            lbCodigoNumerico.Text = "Código Númerico";
            lbCodigoNumerico.TextAlign = ContentAlignment.TopRight;

            cbTipoEmitente.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbTipoEmitente.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbTipoEmitente.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            cbTipoEmitente.FormattingEnabled = true;
            cbTipoEmitente.Location = new Point(98, 60);
            cbTipoEmitente.Name = "cbTipoEmitente";
            cbTipoEmitente.Size = new Size(204, 21);
            cbTipoEmitente.TabIndex = 7;
            cbTipoEmitente.SelectedIndexChanged += new EventHandler(CbTipoEmitenteSelectedIndexChanged);

            cbFormaEmissao.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbFormaEmissao.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbFormaEmissao.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFormaEmissao.Font = new Font("Microsoft Sans Serif", 8F);
            cbFormaEmissao.FormattingEnabled = true;
            cbFormaEmissao.Location = new Point(861, 59);
            cbFormaEmissao.Name = "cbFormaEmissao";
            cbFormaEmissao.Size = new Size(104, 21);
            cbFormaEmissao.TabIndex = 9;
            cbFormaEmissao.SelectedIndexChanged += new EventHandler(DesabilitarTransmitir);

            lbFormaEmissao.Font = new Font("Microsoft Sans Serif", 8F);
            lbFormaEmissao.ForeColor = SystemColors.ControlText;
            lbFormaEmissao.Location = new Point(777, 62);
            lbFormaEmissao.Name = "lbFormaEmissao";
            lbFormaEmissao.Size = new Size(84, 16);
            lbFormaEmissao.TabIndex = 14;
            lbFormaEmissao.Text = "Forma Emissão";
            lbFormaEmissao.TextAlign = ContentAlignment.TopRight;

            lbTipoEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            lbTipoEmitente.ForeColor = SystemColors.ControlText;
            lbTipoEmitente.Location = new Point(20, 63);
            lbTipoEmitente.Name = "lbTipoEmitente";
            lbTipoEmitente.Size = new Size(76, 14);
            lbTipoEmitente.TabIndex = 12;
            lbTipoEmitente.Text = "Tipo Emitente";
            lbTipoEmitente.TextAlign = ContentAlignment.TopRight;

            cbUF.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbUF.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbUF.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUF.Font = new Font("Microsoft Sans Serif", 8F);
            cbUF.FormattingEnabled = true;
            cbUF.Location = new Point(740, 34);
            cbUF.Name = "cbUF";
            cbUF.Size = new Size(64, 21);
            cbUF.TabIndex = 6;

            lbUf.Font = new Font("Microsoft Sans Serif", 8F);
            lbUf.ForeColor = SystemColors.ControlText;
            lbUf.Location = new Point(715, 36);
            lbUf.Name = "lbUf";
            lbUf.Size = new Size(22, 17);
            lbUf.TabIndex = 10;
            lbUf.Text = "UF";

            txtNumero.Font = new Font("Microsoft Sans Serif", 8F);
            txtNumero.Location = new Point(325, 9);
            txtNumero.MaxLength = 9;
            txtNumero.Name = "txtNumero";
            txtNumero.Size = new Size(73, 20);
            txtNumero.TabIndex = 1;
            txtNumero.TextAlign = HorizontalAlignment.Right;
            txtNumero.TextChanged += new EventHandler(TxtNumeroTextChanged);
            txtNumero.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbDataViagem.Font = new Font("Microsoft Sans Serif", 8F);
            lbDataViagem.ForeColor = SystemColors.ControlText;
            lbDataViagem.Location = new Point(334, 36);
            lbDataViagem.Name = "lbDataViagem";
            lbDataViagem.Size = new Size(115, 13);
            lbDataViagem.TabIndex = 5;
            lbDataViagem.Text = "Data Início Viagem";
            lbDataViagem.TextAlign = ContentAlignment.TopRight;

            lbDataEmissao.Font = new Font("Microsoft Sans Serif", 8F);
            lbDataEmissao.ForeColor = SystemColors.ControlText;
            lbDataEmissao.Location = new Point(20, 36);
            lbDataEmissao.Name = "lbDataEmissao";
            lbDataEmissao.Size = new Size(76, 16);
            lbDataEmissao.TabIndex = 4;
            lbDataEmissao.Text = "Data Emissão";
            lbDataEmissao.TextAlign = ContentAlignment.TopRight;

            blNumero.Font = new Font("Microsoft Sans Serif", 8F);
            blNumero.ForeColor = SystemColors.ControlText;
            blNumero.Location = new Point(273, 10);
            blNumero.Name = "blNumero";
            blNumero.Size = new Size(47, 17);
            blNumero.TabIndex = 3;
            blNumero.Text = "Número";
            blNumero.TextAlign = ContentAlignment.TopRight;

            lbSerie.Font = new Font("Microsoft Sans Serif", 8F);
            lbSerie.ForeColor = SystemColors.ControlText;
            lbSerie.Location = new Point(156, 11);
            lbSerie.Name = "lbSerie";
            lbSerie.Size = new Size(32, 15);
            lbSerie.TabIndex = 2;
            lbSerie.Text = "Série";
            lbSerie.TextAlign = ContentAlignment.TopRight;

            tbModelo.Font = new Font("Microsoft Sans Serif", 8F);
            tbModelo.Location = new Point(98, 9);
            tbModelo.MaxLength = 2;
            tbModelo.Name = "tbModelo";
            tbModelo.ReadOnly = true;
            tbModelo.Size = new Size(20, 20);
            tbModelo.TabIndex = 1;
            tbModelo.TabStop = false;
            tbModelo.Text = "58";
            tbModelo.TextAlign = HorizontalAlignment.Right;

            lbModelo.Font = new Font("Microsoft Sans Serif", 8F);
            lbModelo.ForeColor = SystemColors.ControlText;
            lbModelo.Location = new Point(20, 11);
            lbModelo.Name = "lbModelo";
            lbModelo.Size = new Size(76, 13);
            lbModelo.TabIndex = 0;
            lbModelo.Text = "Modelo";
            lbModelo.TextAlign = ContentAlignment.TopRight;
            #endregion

            #region EMITENTE
            tpbEmitente.AutoScroll = true;
            tpbEmitente.BackColor = Color.White;
            tpbEmitente.Controls.Add(gbEnderecoEmitente);
            tpbEmitente.Controls.Add(gbIdentEmitente);
            tpbEmitente.Location = new Point(4, 22);
            tpbEmitente.Name = "tpbEmitente";
            tpbEmitente.Padding = new Padding(3);
            tpbEmitente.Size = new Size(990, 549);
            tpbEmitente.TabIndex = 1;
            tpbEmitente.Text = "Emitente";

            #region Endereco
            gbEnderecoEmitente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbEnderecoEmitente.BackColor = Color.White;
            gbEnderecoEmitente.Controls.Add(tbEmail);
            gbEnderecoEmitente.Controls.Add(lbEmail);
            gbEnderecoEmitente.Controls.Add(tbTelefone);
            gbEnderecoEmitente.Controls.Add(lbTelefone);
            gbEnderecoEmitente.Controls.Add(lblMunicipioEmitente);
            gbEnderecoEmitente.Controls.Add(cbMunEndEmitente);
            gbEnderecoEmitente.Controls.Add(cbPais);
            gbEnderecoEmitente.Controls.Add(lbPais);
            gbEnderecoEmitente.Controls.Add(cbUfEmitente);
            gbEnderecoEmitente.Controls.Add(lbUfEndEmitente);
            gbEnderecoEmitente.Controls.Add(tbCep);
            gbEnderecoEmitente.Controls.Add(lbCep);
            gbEnderecoEmitente.Controls.Add(tbBairro);
            gbEnderecoEmitente.Controls.Add(lbBairro);
            gbEnderecoEmitente.Controls.Add(tbComplemento);
            gbEnderecoEmitente.Controls.Add(lbComplemento);
            gbEnderecoEmitente.Controls.Add(tbNumeroLogradouro);
            gbEnderecoEmitente.Controls.Add(tbLogradouro);
            gbEnderecoEmitente.Controls.Add(lblNumero);
            gbEnderecoEmitente.Controls.Add(label5);
            gbEnderecoEmitente.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            gbEnderecoEmitente.ForeColor = SystemColors.ControlText;
            gbEnderecoEmitente.Location = new Point(6, 116);
            gbEnderecoEmitente.Name = "gbEnderecoEmitente";
            gbEnderecoEmitente.Size = new Size(979, 227);
            gbEnderecoEmitente.TabIndex = 1;
            gbEnderecoEmitente.TabStop = false;
            gbEnderecoEmitente.Text = "Endereço do Emitente";

            tbEmail.Font = new Font("Microsoft Sans Serif", 8F);
            tbEmail.Location = new Point(121, 191);
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new Size(843, 20);
            tbEmail.TabIndex = 9;

            lbEmail.Font = new Font("Microsoft Sans Serif", 8F);
            lbEmail.Location = new Point(82, 194);
            lbEmail.Name = "lbEmail";
            lbEmail.Size = new Size(34, 17);
            lbEmail.TabIndex = 20;
            lbEmail.Text = "Email";
            lbEmail.TextAlign = ContentAlignment.TopRight;

            tbTelefone.Font = new Font("Microsoft Sans Serif", 8F);
            tbTelefone.Location = new Point(121, 163);
            tbTelefone.Name = "tbTelefone";
            tbTelefone.Size = new Size(186, 20);
            tbTelefone.TabIndex = 8;
            tbTelefone.TextAlign = HorizontalAlignment.Right;

            lbTelefone.Font = new Font("Microsoft Sans Serif", 8F);
            lbTelefone.Location = new Point(69, 165);
            lbTelefone.Name = "lbTelefone";
            lbTelefone.Size = new Size(49, 15);
            lbTelefone.TabIndex = 18;
            lbTelefone.Text = "Telefone";
            lbTelefone.TextAlign = ContentAlignment.TopRight;

            lblMunicipioEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            lblMunicipioEmitente.ForeColor = SystemColors.ControlText;
            lblMunicipioEmitente.Location = new Point(229, 137);
            lblMunicipioEmitente.Name = "lblMunicipioEmitente";
            lblMunicipioEmitente.Size = new Size(55, 16);
            lblMunicipioEmitente.TabIndex = 17;
            lblMunicipioEmitente.Text = "Município";
            lblMunicipioEmitente.TextAlign = ContentAlignment.TopRight;

            cbMunEndEmitente.DisplayMember = "MunicipioDes";
            cbMunEndEmitente.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMunEndEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            cbMunEndEmitente.FormattingEnabled = true;
            cbMunEndEmitente.Location = new Point(290, 134);
            cbMunEndEmitente.Name = "cbMunEndEmitente";
            cbMunEndEmitente.Size = new Size(326, 21);
            cbMunEndEmitente.TabIndex = 7;
            cbMunEndEmitente.ValueMember = "MunicipioCod";

            cbPais.Font = new Font("Microsoft Sans Serif", 8F);
            cbPais.FormattingEnabled = true;
            cbPais.Location = new Point(290, 104);
            cbPais.Name = "cbPais";
            cbPais.Size = new Size(229, 21);
            cbPais.TabIndex = 5;

            lbPais.Font = new Font("Microsoft Sans Serif", 8F);
            lbPais.ForeColor = SystemColors.ControlText;
            lbPais.Location = new Point(255, 107);
            lbPais.Name = "lbPais";
            lbPais.Size = new Size(29, 14);
            lbPais.TabIndex = 14;
            lbPais.Text = "País";
            lbPais.TextAlign = ContentAlignment.TopRight;

            cbUfEmitente.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUfEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            cbUfEmitente.FormattingEnabled = true;
            cbUfEmitente.Location = new Point(121, 134);
            cbUfEmitente.Name = "cbUfEmitente";
            cbUfEmitente.Size = new Size(87, 21);
            cbUfEmitente.TabIndex = 6;

            lbUfEndEmitente.Font = new Font("Microsoft Sans Serif", 8F);
            lbUfEndEmitente.ForeColor = SystemColors.ControlText;
            lbUfEndEmitente.Location = new Point(96, 137);
            lbUfEndEmitente.Name = "lbUfEndEmitente";
            lbUfEndEmitente.Size = new Size(22, 17);
            lbUfEndEmitente.TabIndex = 12;
            lbUfEndEmitente.Text = "UF";
            lbUfEndEmitente.TextAlign = ContentAlignment.TopRight;

            tbCep.Font = new Font("Microsoft Sans Serif", 8F);
            tbCep.Location = new Point(121, 105);
            tbCep.Name = "tbCep";
            tbCep.Size = new Size(88, 20);
            tbCep.TabIndex = 4;
            tbCep.TextAlign = HorizontalAlignment.Right;

            lbCep.Font = new Font("Microsoft Sans Serif", 8F);
            lbCep.Location = new Point(89, 105);
            lbCep.Name = "lbCep";
            lbCep.Size = new Size(29, 13);
            lbCep.TabIndex = 10;
            lbCep.Text = "CEP";
            lbCep.TextAlign = ContentAlignment.TopRight;

            tbBairro.Font = new Font("Microsoft Sans Serif", 8F);
            tbBairro.Location = new Point(121, 77);
            tbBairro.Name = "tbBairro";
            tbBairro.Size = new Size(323, 20);
            tbBairro.TabIndex = 3;

            lbBairro.Font = new Font("Microsoft Sans Serif", 8F);
            lbBairro.Location = new Point(84, 80);
            lbBairro.Name = "lbBairro";
            lbBairro.Size = new Size(37, 23);
            lbBairro.TabIndex = 8;
            lbBairro.Text = "Bairro";
            lbBairro.TextAlign = ContentAlignment.TopRight;

            tbComplemento.Font = new Font("Microsoft Sans Serif", 8F);
            tbComplemento.Location = new Point(121, 48);
            tbComplemento.Name = "tbComplemento";
            tbComplemento.Size = new Size(323, 20);
            tbComplemento.TabIndex = 2;

            lbComplemento.Font = new Font("Microsoft Sans Serif", 8F);
            lbComplemento.Location = new Point(47, 51);
            lbComplemento.Name = "lbComplemento";
            lbComplemento.Size = new Size(74, 23);
            lbComplemento.TabIndex = 4;
            lbComplemento.Text = "Complemento";
            lbComplemento.TextAlign = ContentAlignment.TopRight;

            tbNumeroLogradouro.Font = new Font("Microsoft Sans Serif", 8F);
            tbNumeroLogradouro.Location = new Point(888, 21);
            tbNumeroLogradouro.Name = "tbNumeroLogradouro";
            tbNumeroLogradouro.Size = new Size(81, 20);
            tbNumeroLogradouro.TabIndex = 1;
            tbNumeroLogradouro.TextAlign = HorizontalAlignment.Right;
            tbNumeroLogradouro.KeyPress += new KeyPressEventHandler(TbKeyPress);

            tbLogradouro.Font = new Font("Microsoft Sans Serif", 8F);
            tbLogradouro.Location = new Point(121, 21);
            tbLogradouro.Name = "tbLogradouro";
            tbLogradouro.Size = new Size(709, 20);
            tbLogradouro.TabIndex = 0;

            lblNumero.Font = new Font("Microsoft Sans Serif", 8F);
            lblNumero.Location = new Point(840, 24);
            lblNumero.Name = "lblNumero";
            lblNumero.Size = new Size(46, 15);
            lblNumero.TabIndex = 1;
            lblNumero.Text = "Número";
            lblNumero.TextAlign = ContentAlignment.TopRight;

            label5.Font = new Font("Microsoft Sans Serif", 8F);
            label5.Location = new Point(56, 24);
            label5.Name = "label5";
            label5.Size = new Size(65, 23);
            label5.TabIndex = 0;
            label5.Text = "Logradouro";
            label5.TextAlign = ContentAlignment.TopRight;
            #endregion

            #region Identificação
            gbIdentEmitente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbIdentEmitente.BackColor = Color.White;
            gbIdentEmitente.Controls.Add(tbNomeFantasia);
            gbIdentEmitente.Controls.Add(lbFantasia);
            gbIdentEmitente.Controls.Add(tbRazaoSocial);
            gbIdentEmitente.Controls.Add(lbRazao);
            gbIdentEmitente.Controls.Add(tbInscEstadual);
            gbIdentEmitente.Controls.Add(tbCnpj);
            gbIdentEmitente.Controls.Add(lbInscEstadual);
            gbIdentEmitente.Controls.Add(lbCnpj);
            gbIdentEmitente.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            gbIdentEmitente.ForeColor = SystemColors.ControlText;
            gbIdentEmitente.Location = new Point(6, 6);
            gbIdentEmitente.Name = "gbIdentEmitente";
            gbIdentEmitente.Size = new Size(979, 104);
            gbIdentEmitente.TabIndex = 0;
            gbIdentEmitente.TabStop = false;
            gbIdentEmitente.Text = "Identificação do Emitente";

            tbNomeFantasia.Font = new Font("Microsoft Sans Serif", 8F);
            tbNomeFantasia.Location = new Point(121, 75);
            tbNomeFantasia.Name = "tbNomeFantasia";
            tbNomeFantasia.Size = new Size(854, 20);
            tbNomeFantasia.TabIndex = 3;

            lbFantasia.Font = new Font("Microsoft Sans Serif", 8F);
            lbFantasia.Location = new Point(34, 78);
            lbFantasia.Name = "lbFantasia";
            lbFantasia.Size = new Size(84, 23);
            lbFantasia.TabIndex = 6;
            lbFantasia.Text = "Nome Fantasia";
            lbFantasia.TextAlign = ContentAlignment.TopRight;

            tbRazaoSocial.Font = new Font("Microsoft Sans Serif", 8F);
            tbRazaoSocial.Location = new Point(121, 49);
            tbRazaoSocial.Name = "tbRazaoSocial";
            tbRazaoSocial.Size = new Size(854, 20);
            tbRazaoSocial.TabIndex = 2;
            tbRazaoSocial.TextChanged += new EventHandler(TbRazaoSocialTextChanged);

            lbRazao.Font = new Font("Microsoft Sans Serif", 8F);
            lbRazao.Location = new Point(8, 52);
            lbRazao.Name = "lbRazao";
            lbRazao.Size = new Size(110, 23);
            lbRazao.TabIndex = 4;
            lbRazao.Text = "Razão Social / Nome ";
            lbRazao.TextAlign = ContentAlignment.TopRight;

            tbInscEstadual.Font = new Font("Microsoft Sans Serif", 8F);
            tbInscEstadual.Location = new Point(449, 23);
            tbInscEstadual.Name = "tbInscEstadual";
            tbInscEstadual.Size = new Size(204, 20);
            tbInscEstadual.TabIndex = 1;
            tbInscEstadual.TextAlign = HorizontalAlignment.Right;

            tbCnpj.Font = new Font("Microsoft Sans Serif", 8F);
            tbCnpj.Location = new Point(121, 23);
            tbCnpj.Name = "tbCnpj";
            tbCnpj.Size = new Size(204, 20);
            tbCnpj.TabIndex = 0;
            tbCnpj.TextAlign = HorizontalAlignment.Right;

            lbInscEstadual.Font = new Font("Microsoft Sans Serif", 8F);
            lbInscEstadual.Location = new Point(348, 26);
            lbInscEstadual.Name = "lbInscEstadual";
            lbInscEstadual.Size = new Size(97, 23);
            lbInscEstadual.TabIndex = 1;
            lbInscEstadual.Text = "Inscrição Estadual";
            lbInscEstadual.TextAlign = ContentAlignment.TopRight;

            lbCnpj.Font = new Font("Microsoft Sans Serif", 8F);
            lbCnpj.Location = new Point(84, 26);
            lbCnpj.Name = "lbCnpj";
            lbCnpj.Size = new Size(34, 16);
            lbCnpj.TabIndex = 0;
            lbCnpj.Text = "CNPJ";
            lbCnpj.TextAlign = ContentAlignment.TopRight;
            #endregion

            #endregion

            #region RODOVIARIO
            tbpRodoviario.AutoScroll = true;
            tbpRodoviario.BackColor = Color.White;
            tbpRodoviario.Controls.Add(tbcRodoviario);
            tbpRodoviario.Location = new Point(4, 22);
            tbpRodoviario.Name = "tbpRodoviario";
            tbpRodoviario.Padding = new Padding(3);
            tbpRodoviario.Size = new Size(990, 549);
            tbpRodoviario.TabIndex = 2;
            tbpRodoviario.Text = "Rodoviário";

            tbcRodoviario.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbcRodoviario.Controls.Add(tbpVeiculoTracao);
            tbcRodoviario.Controls.Add(tbpReboque);
            tbcRodoviario.Controls.Add(tbpCIOT);
            tbcRodoviario.Controls.Add(tbpContratante);
            tbcRodoviario.Controls.Add(tbpValePedagio);
            tbcRodoviario.Controls.Add(tbpPagamentosdoFrete);
            tbcRodoviario.Font = new Font("Microsoft Sans Serif", 8F);
            tbcRodoviario.Location = new Point(6, 6);
            tbcRodoviario.Name = "tbcRodoviario";
            tbcRodoviario.SelectedIndex = 0;
            tbcRodoviario.Size = new Size(984, 533);
            tbcRodoviario.TabIndex = 0;

            tbpVeiculoTracao.AutoScroll = true;
            tbpVeiculoTracao.BackColor = Color.White;
            tbpVeiculoTracao.Controls.Add(gbProprietario);
            tbpVeiculoTracao.Controls.Add(txtModal);
            tbpVeiculoTracao.Controls.Add(lbModal);
            tbpVeiculoTracao.Controls.Add(txtCodAgPorto);
            tbpVeiculoTracao.Controls.Add(label1);
            tbpVeiculoTracao.Controls.Add(gbCondutores);
            tbpVeiculoTracao.Controls.Add(gbVeiculoTracao);
            tbpVeiculoTracao.Controls.Add(txtRntrc);
            tbpVeiculoTracao.Controls.Add(lbRntrc);
            tbpVeiculoTracao.Location = new Point(4, 22);
            tbpVeiculoTracao.Name = "tbpVeiculoTracao";
            tbpVeiculoTracao.Padding = new Padding(3);
            tbpVeiculoTracao.Size = new Size(976, 507);
            tbpVeiculoTracao.TabIndex = 0;
            tbpVeiculoTracao.Text = "Veículo de Tração";

            #region Proprietario
            gbProprietario.Controls.Add(txtIEProprietario);
            gbProprietario.Controls.Add(lbIEProprietario);
            gbProprietario.Controls.Add(txtNomeProprietario);
            gbProprietario.Controls.Add(lbNomeProprietario);
            gbProprietario.Controls.Add(cbUfProprietario);
            gbProprietario.Controls.Add(lbUfProprietario);
            gbProprietario.Controls.Add(cbTipoProprietario);
            gbProprietario.Controls.Add(ckbProprietario);
            gbProprietario.Controls.Add(gbDocumento);
            gbProprietario.Controls.Add(txtRntrcProprietario);
            gbProprietario.Controls.Add(blRntrcProprietario);
            gbProprietario.Controls.Add(label3);
            gbProprietario.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            gbProprietario.Location = new Point(10, 106);
            gbProprietario.Name = "gbProprietario";
            gbProprietario.Size = new Size(447, 265);
            gbProprietario.TabIndex = 3;
            gbProprietario.TabStop = false;
            gbProprietario.Text = "Proprietário";

            txtIEProprietario.Enabled = false;
            txtIEProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            txtIEProprietario.Location = new Point(41, 167);
            txtIEProprietario.Name = "txtIEProprietario";
            txtIEProprietario.Size = new Size(204, 20);
            txtIEProprietario.TabIndex = 6;
            txtIEProprietario.TextAlign = HorizontalAlignment.Right;
            txtIEProprietario.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtIEProprietario.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbIEProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            lbIEProprietario.ForeColor = SystemColors.ControlText;
            lbIEProprietario.Location = new Point(17, 170);
            lbIEProprietario.Name = "lbIEProprietario";
            lbIEProprietario.Size = new Size(18, 18);
            lbIEProprietario.TabIndex = 19;
            lbIEProprietario.Text = "IE";
            lbIEProprietario.TextAlign = ContentAlignment.TopRight;

            txtNomeProprietario.Enabled = false;
            txtNomeProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            txtNomeProprietario.Location = new Point(42, 140);
            txtNomeProprietario.Name = "txtNomeProprietario";
            txtNomeProprietario.Size = new Size(402, 20);
            txtNomeProprietario.TabIndex = 5;
            txtNomeProprietario.TextChanged += new EventHandler(DesabilitarTransmitir);

            lbNomeProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            lbNomeProprietario.ForeColor = SystemColors.ControlText;
            lbNomeProprietario.Location = new Point(1, 143);
            lbNomeProprietario.Name = "lbNomeProprietario";
            lbNomeProprietario.Size = new Size(37, 18);
            lbNomeProprietario.TabIndex = 17;
            lbNomeProprietario.Text = "Nome";
            lbNomeProprietario.TextAlign = ContentAlignment.TopRight;

            cbUfProprietario.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbUfProprietario.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbUfProprietario.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUfProprietario.Enabled = false;
            cbUfProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            cbUfProprietario.FormattingEnabled = true;
            cbUfProprietario.Location = new Point(383, 49);
            cbUfProprietario.Name = "cbUfProprietario";
            cbUfProprietario.Size = new Size(54, 21);
            cbUfProprietario.TabIndex = 3;
            cbUfProprietario.SelectedIndexChanged += new EventHandler(DesabilitarTransmitir);

            lbUfProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            lbUfProprietario.ForeColor = SystemColors.ControlText;
            lbUfProprietario.Location = new Point(356, 52);
            lbUfProprietario.Name = "lbUfProprietario";
            lbUfProprietario.Size = new Size(21, 17);
            lbUfProprietario.TabIndex = 15;
            lbUfProprietario.Text = "UF";
            lbUfProprietario.TextAlign = ContentAlignment.TopRight;

            cbTipoProprietario.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbTipoProprietario.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbTipoProprietario.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoProprietario.Enabled = false;
            cbTipoProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            cbTipoProprietario.FormattingEnabled = true;
            cbTipoProprietario.Location = new Point(224, 49);
            cbTipoProprietario.Name = "cbTipoProprietario";
            cbTipoProprietario.Size = new Size(121, 21);
            cbTipoProprietario.TabIndex = 2;
            cbTipoProprietario.SelectedIndexChanged += new EventHandler(DesabilitarTransmitir);

            ckbProprietario.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ckbProprietario.ForeColor = SystemColors.ControlText;
            ckbProprietario.Location = new Point(11, 18);
            ckbProprietario.Name = "ckbProprietario";
            ckbProprietario.Size = new Size(269, 24);
            ckbProprietario.TabIndex = 0;
            ckbProprietario.Text = "O proprietário NÃO é emitente iniciado no aplicativo";
            ckbProprietario.UseVisualStyleBackColor = true;
            ckbProprietario.CheckedChanged += new EventHandler(CkbProprietarioCheckedChanged);
            ckbProprietario.Click += new EventHandler(CkbProprietarioClick);

            gbDocumento.Controls.Add(rbCnpjProprietario);
            gbDocumento.Controls.Add(rbCpfProprietario);
            gbDocumento.Controls.Add(txtCnpjCpfProprietario);
            gbDocumento.Location = new Point(9, 82);
            gbDocumento.Name = "gbDocumento";
            gbDocumento.Size = new Size(434, 53);
            gbDocumento.TabIndex = 4;
            gbDocumento.TabStop = false;
            gbDocumento.Text = "Documento";

            rbCnpjProprietario.Enabled = false;
            rbCnpjProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            rbCnpjProprietario.ForeColor = SystemColors.ControlText;
            rbCnpjProprietario.Location = new Point(73, 24);
            rbCnpjProprietario.Name = "rbCnpjProprietario";
            rbCnpjProprietario.Size = new Size(56, 20);
            rbCnpjProprietario.TabIndex = 1;
            rbCnpjProprietario.TabStop = true;
            rbCnpjProprietario.Text = "CNPJ";
            rbCnpjProprietario.UseVisualStyleBackColor = true;

            rbCpfProprietario.Enabled = false;
            rbCpfProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            rbCpfProprietario.ForeColor = SystemColors.ControlText;
            rbCpfProprietario.Location = new Point(15, 24);
            rbCpfProprietario.Name = "rbCpfProprietario";
            rbCpfProprietario.Size = new Size(52, 19);
            rbCpfProprietario.TabIndex = 0;
            rbCpfProprietario.TabStop = true;
            rbCpfProprietario.Text = "CPF";
            rbCpfProprietario.UseVisualStyleBackColor = true;

            txtCnpjCpfProprietario.Enabled = false;
            txtCnpjCpfProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            txtCnpjCpfProprietario.Location = new Point(129, 24);
            txtCnpjCpfProprietario.Name = "txtCnpjCpfProprietario";
            txtCnpjCpfProprietario.Size = new Size(225, 20);
            txtCnpjCpfProprietario.TabIndex = 2;
            txtCnpjCpfProprietario.TextAlign = HorizontalAlignment.Right;
            txtCnpjCpfProprietario.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtCnpjCpfProprietario.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            txtRntrcProprietario.Enabled = false;
            txtRntrcProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            txtRntrcProprietario.Location = new Point(61, 49);
            txtRntrcProprietario.MaxLength = 8;
            txtRntrcProprietario.Name = "txtRntrcProprietario";
            txtRntrcProprietario.Size = new Size(65, 20);
            txtRntrcProprietario.TabIndex = 1;
            txtRntrcProprietario.TextAlign = HorizontalAlignment.Right;
            txtRntrcProprietario.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtRntrcProprietario.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            blRntrcProprietario.Font = new Font("Microsoft Sans Serif", 8F);
            blRntrcProprietario.ForeColor = SystemColors.ControlText;
            blRntrcProprietario.Location = new Point(10, 52);
            blRntrcProprietario.Name = "blRntrcProprietario";
            blRntrcProprietario.Size = new Size(45, 15);
            blRntrcProprietario.TabIndex = 5;
            blRntrcProprietario.Text = "RNTRC";
            blRntrcProprietario.TextAlign = ContentAlignment.TopRight;

            label3.Font = new Font("Microsoft Sans Serif", 8F);
            label3.ForeColor = SystemColors.ControlText;
            label3.Location = new Point(127, 52);
            label3.Name = "label3";
            label3.Size = new Size(91, 23);
            label3.TabIndex = 3;
            label3.Text = "Tipo Proprietário";
            label3.TextAlign = ContentAlignment.TopRight;
            #endregion

            txtModal.Font = new Font("Microsoft Sans Serif", 8F);
            txtModal.Location = new Point(937, 7);
            txtModal.Name = "txtModal";
            txtModal.ReadOnly = true;
            txtModal.Size = new Size(28, 20);
            txtModal.TabIndex = 9;
            txtModal.TabStop = false;
            txtModal.Text = "3.00";
            txtModal.TextAlign = HorizontalAlignment.Right;

            lbModal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lbModal.ForeColor = SystemColors.ControlText;
            lbModal.Location = new Point(839, 10);
            lbModal.Name = "lbModal";
            lbModal.Size = new Size(94, 15);
            lbModal.TabIndex = 3;
            lbModal.Text = "Versão do Modal";
            lbModal.TextAlign = ContentAlignment.TopRight;

            txtCodAgPorto.Font = new Font("Microsoft Sans Serif", 8F);
            txtCodAgPorto.Location = new Point(325, 8);
            txtCodAgPorto.MaxLength = 16;
            txtCodAgPorto.Name = "txtCodAgPorto";
            txtCodAgPorto.Size = new Size(121, 20);
            txtCodAgPorto.TabIndex = 1;
            txtCodAgPorto.TextAlign = HorizontalAlignment.Right;
            txtCodAgPorto.TextChanged += new EventHandler(DesabilitarTransmitir);

            label1.Font = new Font("Microsoft Sans Serif", 8F);
            label1.ForeColor = SystemColors.ControlText;
            label1.Location = new Point(166, 10);
            label1.Name = "label1";
            label1.Size = new Size(159, 16);
            label1.TabIndex = 9;
            label1.Text = "Código de Agendamento Porto";
            label1.TextAlign = ContentAlignment.TopRight;

            #region Condutores
            gbCondutores.Controls.Add(btExcluirCondutor);
            gbCondutores.Controls.Add(btIncluirCondutor);
            gbCondutores.Controls.Add(groupBox3);
            gbCondutores.Controls.Add(txtCpfCondutor);
            gbCondutores.Controls.Add(lbCpfCondutor);
            gbCondutores.Controls.Add(txtNomeCondutor);
            gbCondutores.Controls.Add(lbNomeCondutor);
            gbCondutores.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            gbCondutores.Location = new Point(463, 105);
            gbCondutores.Name = "gbCondutores";
            gbCondutores.Size = new Size(507, 266);
            gbCondutores.TabIndex = 4;
            gbCondutores.TabStop = false;
            gbCondutores.Text = "Condutores";

            btExcluirCondutor.BackColor = Color.FromArgb(255, 185, 0);
            btExcluirCondutor.Cursor = Cursors.Hand;
            btExcluirCondutor.FlatAppearance.BorderSize = 0;
            btExcluirCondutor.FlatStyle = FlatStyle.Flat;
            btExcluirCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            btExcluirCondutor.ForeColor = Color.FromArgb(90, 45, 145);
            btExcluirCondutor.Image = ((Image)(resources.GetObject("btExcluirCondutor.Image")));
            btExcluirCondutor.ImageAlign = ContentAlignment.MiddleLeft;
            btExcluirCondutor.Location = new Point(90, 232);
            btExcluirCondutor.Name = "btExcluirCondutor";
            btExcluirCondutor.Size = new Size(75, 28);
            btExcluirCondutor.TabIndex = 3;
            btExcluirCondutor.Text = "EXCLUIR";
            btExcluirCondutor.TextAlign = ContentAlignment.MiddleRight;
            btExcluirCondutor.UseVisualStyleBackColor = false;
            btExcluirCondutor.Click += new EventHandler(BtExcluirCondutorClick);

            btIncluirCondutor.BackColor = Color.FromArgb(255, 185, 0);
            btIncluirCondutor.Cursor = Cursors.Hand;
            btIncluirCondutor.FlatAppearance.BorderSize = 0;
            btIncluirCondutor.FlatStyle = FlatStyle.Flat;
            btIncluirCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            btIncluirCondutor.ForeColor = Color.FromArgb(90, 45, 145);
            btIncluirCondutor.Image = ((Image)(resources.GetObject("btIncluirCondutor.Image")));
            btIncluirCondutor.ImageAlign = ContentAlignment.MiddleLeft;
            btIncluirCondutor.Location = new Point(9, 232);
            btIncluirCondutor.Name = "btIncluirCondutor";
            btIncluirCondutor.Size = new Size(75, 28);
            btIncluirCondutor.TabIndex = 2;
            btIncluirCondutor.Text = "INCLUIR";
            btIncluirCondutor.TextAlign = ContentAlignment.MiddleRight;
            btIncluirCondutor.UseVisualStyleBackColor = false;
            btIncluirCondutor.Click += new EventHandler(BtIncluirCondutorClick);

            groupBox3.Controls.Add(dgvCondutores);
            groupBox3.Location = new Point(8, 66);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(498, 160);
            groupBox3.TabIndex = 4;
            groupBox3.TabStop = false;
            groupBox3.Text = "(10 no Máximo)";

            dgvCondutores.AllowUserToAddRows = false;
            dgvCondutores.AllowUserToDeleteRows = false;
            estiloAlternadoCondutores.Font = new Font("Microsoft Sans Serif", 8F);
            dgvCondutores.AlternatingRowsDefaultCellStyle = estiloAlternadoCondutores;
            dgvCondutores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvCondutores.BackgroundColor = Color.White;
            dgvCondutores.BorderStyle = BorderStyle.None;
            dgvCondutores.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCondutores.Columns.AddRange(new DataGridViewColumn[] { Cpf, Nome });
            estiloPadraoCondutores.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloPadraoCondutores.BackColor = SystemColors.Window;
            estiloPadraoCondutores.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            estiloPadraoCondutores.ForeColor = Color.Black;
            estiloPadraoCondutores.SelectionBackColor = SystemColors.HotTrack;
            estiloPadraoCondutores.SelectionForeColor = SystemColors.HighlightText;
            estiloPadraoCondutores.WrapMode = DataGridViewTriState.False;
            dgvCondutores.DefaultCellStyle = estiloPadraoCondutores;
            dgvCondutores.Location = new Point(6, 19);
            dgvCondutores.MultiSelect = false;
            dgvCondutores.Name = "dgvCondutores";
            dgvCondutores.ReadOnly = true;
            estiloLinhasCondutores.SelectionBackColor = Color.FromArgb(235, 235, 235);
            estiloLinhasCondutores.SelectionForeColor = Color.Black;
            dgvCondutores.RowsDefaultCellStyle = estiloLinhasCondutores;
            dgvCondutores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCondutores.Size = new Size(484, 135);
            dgvCondutores.TabIndex = 0;
            dgvCondutores.TabStop = false;

            Cpf.DataPropertyName = "Cpf";
            estiloColunaCpf.Font = new Font("Microsoft Sans Serif", 8F);
            Cpf.DefaultCellStyle = estiloColunaCpf;
            Cpf.HeaderText = "CPF";
            Cpf.MinimumWidth = 150;
            Cpf.Name = "Cpf";
            Cpf.ReadOnly = true;
            Cpf.Width = 150;

            Nome.DataPropertyName = "Nome";
            estiloColunaNome.Font = new Font("Microsoft Sans Serif", 8F);
            Nome.DefaultCellStyle = estiloColunaNome;
            Nome.HeaderText = "Nome";
            Nome.MinimumWidth = 430;
            Nome.Name = "Nome";
            Nome.ReadOnly = true;
            Nome.Width = 430;

            txtCpfCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            txtCpfCondutor.Location = new Point(49, 16);
            txtCpfCondutor.MaxLength = 11;
            txtCpfCondutor.Name = "txtCpfCondutor";
            txtCpfCondutor.Size = new Size(86, 20);
            txtCpfCondutor.TabIndex = 0;
            txtCpfCondutor.TextAlign = HorizontalAlignment.Right;

            lbCpfCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            lbCpfCondutor.ForeColor = SystemColors.ControlText;
            lbCpfCondutor.Location = new Point(15, 19);
            lbCpfCondutor.Name = "lbCpfCondutor";
            lbCpfCondutor.Size = new Size(27, 16);
            lbCpfCondutor.TabIndex = 5;
            lbCpfCondutor.Text = "CPF";
            lbCpfCondutor.TextAlign = ContentAlignment.TopRight;

            txtNomeCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            txtNomeCondutor.Location = new Point(48, 40);
            txtNomeCondutor.Name = "txtNomeCondutor";
            txtNomeCondutor.Size = new Size(453, 20);
            txtNomeCondutor.TabIndex = 1;

            lbNomeCondutor.Font = new Font("Microsoft Sans Serif", 8F);
            lbNomeCondutor.ForeColor = SystemColors.ControlText;
            lbNomeCondutor.Location = new Point(7, 43);
            lbNomeCondutor.Name = "lbNomeCondutor";
            lbNomeCondutor.Size = new Size(37, 15);
            lbNomeCondutor.TabIndex = 3;
            lbNomeCondutor.Text = "Nome";
            lbNomeCondutor.TextAlign = ContentAlignment.TopRight;
            #endregion

            #region Veículo de Tração
            gbVeiculoTracao.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gbVeiculoTracao.Controls.Add(txtCapacidadeM3);
            gbVeiculoTracao.Controls.Add(lbCapacidadeM3);
            gbVeiculoTracao.Controls.Add(txtRenavam);
            gbVeiculoTracao.Controls.Add(lbRenavam);
            gbVeiculoTracao.Controls.Add(txtCapacidade);
            gbVeiculoTracao.Controls.Add(lbCapacidade);
            gbVeiculoTracao.Controls.Add(txtTara);
            gbVeiculoTracao.Controls.Add(lbTara);
            gbVeiculoTracao.Controls.Add(cbTipoRodado);
            gbVeiculoTracao.Controls.Add(lblTipoRodado);
            gbVeiculoTracao.Controls.Add(cbTipoCarreceria);
            gbVeiculoTracao.Controls.Add(lbTipoCarroceria);
            gbVeiculoTracao.Controls.Add(cbUfVeiculoTracao);
            gbVeiculoTracao.Controls.Add(lbUfVeicTraca);
            gbVeiculoTracao.Controls.Add(txtPlaca);
            gbVeiculoTracao.Controls.Add(lbPlaca);
            gbVeiculoTracao.Controls.Add(txtCodigoInternoVeiculo);
            gbVeiculoTracao.Controls.Add(lbCodigoInternoVeiculo);
            gbVeiculoTracao.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            gbVeiculoTracao.Location = new Point(10, 33);
            gbVeiculoTracao.Margin = new Padding(6);
            gbVeiculoTracao.Name = "gbVeiculoTracao";
            gbVeiculoTracao.Size = new Size(960, 66);
            gbVeiculoTracao.TabIndex = 2;
            gbVeiculoTracao.TabStop = false;
            gbVeiculoTracao.Text = "Veículo de Tração";

            txtCapacidadeM3.Font = new Font("Microsoft Sans Serif", 8F);
            txtCapacidadeM3.Location = new Point(678, 40);
            txtCapacidadeM3.MaxLength = 3;
            txtCapacidadeM3.Name = "txtCapacidadeM3";
            txtCapacidadeM3.Size = new Size(27, 20);
            txtCapacidadeM3.TabIndex = 8;
            txtCapacidadeM3.TextAlign = HorizontalAlignment.Right;
            txtCapacidadeM3.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtCapacidadeM3.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbCapacidadeM3.Font = new Font("Microsoft Sans Serif", 8F);
            lbCapacidadeM3.ForeColor = SystemColors.ControlText;
            lbCapacidadeM3.Location = new Point(592, 42);
            lbCapacidadeM3.Name = "lbCapacidadeM3";
            lbCapacidadeM3.Size = new Size(85, 16);
            lbCapacidadeM3.TabIndex = 26;
            lbCapacidadeM3.Text = "Capacidade(M3)";
            lbCapacidadeM3.TextAlign = ContentAlignment.TopRight;

            txtRenavam.Font = new Font("Microsoft Sans Serif", 8F);
            txtRenavam.Location = new Point(867, 14);
            txtRenavam.MaxLength = 11;
            txtRenavam.Name = "txtRenavam";
            txtRenavam.Size = new Size(88, 20);
            txtRenavam.TabIndex = 4;
            txtRenavam.TextAlign = HorizontalAlignment.Right;
            txtRenavam.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtRenavam.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbRenavam.Font = new Font("Microsoft Sans Serif", 8F);
            lbRenavam.ForeColor = SystemColors.ControlText;
            lbRenavam.Location = new Point(803, 16);
            lbRenavam.Name = "lbRenavam";
            lbRenavam.Size = new Size(63, 16);
            lbRenavam.TabIndex = 24;
            lbRenavam.Text = "RENAVAM";
            lbRenavam.TextAlign = ContentAlignment.TopCenter;

            txtCapacidade.Font = new Font("Microsoft Sans Serif", 8F);
            txtCapacidade.Location = new Point(469, 39);
            txtCapacidade.MaxLength = 6;
            txtCapacidade.Name = "txtCapacidade";
            txtCapacidade.Size = new Size(46, 20);
            txtCapacidade.TabIndex = 7;
            txtCapacidade.TextAlign = HorizontalAlignment.Right;
            txtCapacidade.TextChanged += new EventHandler(DesabilitarTransmitir);
            txtCapacidade.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbCapacidade.Font = new Font("Microsoft Sans Serif", 8F);
            lbCapacidade.ForeColor = SystemColors.ControlText;
            lbCapacidade.Location = new Point(418, 42);
            lbCapacidade.Name = "lbCapacidade";
            lbCapacidade.Size = new Size(49, 17);
            lbCapacidade.TabIndex = 22;
            lbCapacidade.Text = "Cap(KG)";
            lbCapacidade.TextAlign = ContentAlignment.TopCenter;

            txtTara.Font = new Font("Microsoft Sans Serif", 8F);
            txtTara.Location = new Point(678, 14);
            txtTara.MaxLength = 6;
            txtTara.Name = "txtTara";
            txtTara.Size = new Size(43, 20);
            txtTara.TabIndex = 3;
            txtTara.TextAlign = HorizontalAlignment.Right;
            txtTara.TextChanged += new EventHandler(TxtTaraTextChanged);
            txtTara.KeyPress += new KeyPressEventHandler(SoNumeroKeyPress);

            lbTara.Font = new Font("Microsoft Sans Serif", 8F);
            lbTara.ForeColor = SystemColors.ControlText;
            lbTara.Location = new Point(626, 16);
            lbTara.Name = "lbTara";
            lbTara.Size = new Size(50, 23);
            lbTara.TabIndex = 20;
            lbTara.Text = "Tara(KG)";
            lbTara.TextAlign = ContentAlignment.TopRight;

            cbTipoRodado.AutoCompleteMode = AutoCompleteMode.Suggest;
            cbTipoRodado.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbTipoRodado.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTipoRodado.Font = new Font("Microsoft Sans Serif", 8F);
            cbTipoRodado.FormattingEnabled = true;
            cbTipoRodado.Location = new Point(299, 39);
            cbTipoRodado.Name = "cbTipoRodado";
            cbTipoRodado.Size = new Size(119, 21);
            cbTipoRodado.TabIndex = 6;
            cbTipoRodado.SelectedIndexChanged += new EventHandler(DesabilitarTransmitir);

            lblTipoRodado.Font = new Font("Microsoft Sans Serif", 8F);
            lblTipoRodado.ForeColor = SystemColors.ControlText;
            lblTipoRodado.Location = new Point(212, 42);
            lblTipoRodado.Name = "lblTipoRodado";
            lblTipoRodado.Size = new Size(84, 17);
            lblTipoRodado.TabIndex = 18;
            lblTipoRodado.Text = "Tipo de Rodado";
            lblTipoRodado.TextAlign = ContentAlignment.TopRight;

            cbTipoCarreceria.AutoCompleteMode = AutoCompleteMode.Suggest;
            #endregion

            #endregion
        }
    }
}
