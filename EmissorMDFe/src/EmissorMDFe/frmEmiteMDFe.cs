/*
 * Builds the MDF-e form's layout: it creates the controls, suspends layout, configures the Dados
 * tab and wires handlers, then continues in InitializeComponentPart2 through Part6.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EmissorMDFe
{
    public partial class frmEmiteMDFe : Form
    {
        /// <summary>
        /// Every field is created before any property set or Controls.Add call references it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEmiteMDFe));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.gbManifesto = new GroupBox();
            this.label2 = new Label();
            this.tbcPrincipal = new TabControl();
            this.tbpDados = new TabPage();
            this.gbx = new GroupBox();
            this.gbDescarregamento = new GroupBox();
            this.cbUfDescarregamento = new ComboBox();
            this.lbUfDescarregamento = new Label();
            this.gbPercurso = new GroupBox();
            this.gbUf = new GroupBox();
            this.btExcluirUf = new Button();
            this.btIncluirUf = new Button();
            this.dgvUfs = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.Id = new DataGridViewTextBoxColumn();
            this.cbUfPercurso = new ComboBox();
            this.lbPercurso = new Label();
            this.gbLocalCarregamento = new GroupBox();
            this.gbMunicipio = new GroupBox();
            this.BtExcluirMunicipio = new Button();
            this.BtIncluirMunicipio = new Button();
            this.dgvMunicipio = new DataGridView();
            this.MunicipioDes = new DataGridViewTextBoxColumn();
            this.UF = new DataGridViewTextBoxColumn();
            this.MunicipioCod = new DataGridViewTextBoxColumn();
            this.lbMunicipio = new Label();
            this.cbMunicipio = new ComboBox();
            this.cbUfCarregamento = new ComboBox();
            this.lbUfCarregamento = new Label();
            this.groupBox2 = new GroupBox();
            this.ckbIndCanalVerde = new CheckBox();
            this.cbTipoTransportador = new ComboBox();
            this.label4 = new Label();
            this.lbHoraInicioViagem = new Label();
            this.mkbHoraViagem = new MaskedTextBox();
            this.dtViagem = new MaskedTextBox();
            this.mkbHoraMDFe = new MaskedTextBox();
            this.lbHoraEmissaoMDFe = new Label();
            this.dtEmissaoMDFe = new MaskedTextBox();
            this.cbSerieMDFe = new ComboBox();
            this.txtDV = new TextBox();
            this.lbDV = new Label();
            this.txtCodNumerico = new TextBox();
            this.lbCodigoNumerico = new Label();
            this.cbTipoEmitente = new ComboBox();
            this.cbFormaEmissao = new ComboBox();
            this.lbFormaEmissao = new Label();
            this.lbTipoEmitente = new Label();
            this.cbUF = new ComboBox();
            this.lbUf = new Label();
            this.txtNumero = new TextBox();
            this.lbDataViagem = new Label();
            this.lbDataEmissao = new Label();
            this.blNumero = new Label();
            this.lbSerie = new Label();
            this.tbModelo = new TextBox();
            this.lbModelo = new Label();
            this.tpbEmitente = new TabPage();
            this.gbEnderecoEmitente = new GroupBox();
            this.tbEmail = new TextBox();
            this.lbEmail = new Label();
            this.tbTelefone = new TextBox();
            this.lbTelefone = new Label();
            this.lblMunicipioEmitente = new Label();
            this.cbMunEndEmitente = new ComboBox();
            this.cbPais = new ComboBox();
            this.lbPais = new Label();
            this.cbUfEmitente = new ComboBox();
            this.lbUfEndEmitente = new Label();
            this.tbCep = new TextBox();
            this.lbCep = new Label();
            this.tbBairro = new TextBox();
            this.lbBairro = new Label();
            this.tbComplemento = new TextBox();
            this.lbComplemento = new Label();
            this.tbNumeroLogradouro = new TextBox();
            this.tbLogradouro = new TextBox();
            this.lblNumero = new Label();
            this.label5 = new Label();
            this.gbIdentEmitente = new GroupBox();
            this.tbNomeFantasia = new TextBox();
            this.lbFantasia = new Label();
            this.tbRazaoSocial = new TextBox();
            this.lbRazao = new Label();
            this.tbInscEstadual = new TextBox();
            this.tbCnpj = new TextBox();
            this.lbInscEstadual = new Label();
            this.lbCnpj = new Label();
            this.tbpRodoviario = new TabPage();
            this.tbcRodoviario = new TabControl();
            this.tbpVeiculoTracao = new TabPage();
            this.gbProprietario = new GroupBox();
            this.txtIEProprietario = new TextBox();
            this.lbIEProprietario = new Label();
            this.txtNomeProprietario = new TextBox();
            this.lbNomeProprietario = new Label();
            this.cbUfProprietario = new ComboBox();
            this.lbUfProprietario = new Label();
            this.cbTipoProprietario = new ComboBox();
            this.ckbProprietario = new CheckBox();
            this.gbDocumento = new GroupBox();
            this.rbCnpjProprietario = new RadioButton();
            this.rbCpfProprietario = new RadioButton();
            this.txtCnpjCpfProprietario = new TextBox();
            this.txtRntrcProprietario = new TextBox();
            this.blRntrcProprietario = new Label();
            this.label3 = new Label();
            this.txtModal = new TextBox();
            this.lbModal = new Label();
            this.txtCodAgPorto = new TextBox();
            this.label1 = new Label();
            this.gbCondutores = new GroupBox();
            this.btExcluirCondutor = new Button();
            this.btIncluirCondutor = new Button();
            this.groupBox3 = new GroupBox();
            this.dgvCondutores = new DataGridView();
            this.Cpf = new DataGridViewTextBoxColumn();
            this.Nome = new DataGridViewTextBoxColumn();
            this.txtCpfCondutor = new TextBox();
            this.lbCpfCondutor = new Label();
            this.txtNomeCondutor = new TextBox();
            this.lbNomeCondutor = new Label();
            this.gbVeiculoTracao = new GroupBox();
            this.txtCapacidadeM3 = new TextBox();
            this.lbCapacidadeM3 = new Label();
            this.txtRenavam = new TextBox();
            this.lbRenavam = new Label();
            this.txtCapacidade = new TextBox();
            this.lbCapacidade = new Label();
            this.txtTara = new TextBox();
            this.lbTara = new Label();
            this.cbTipoRodado = new ComboBox();
            this.lblTipoRodado = new Label();
            this.cbTipoCarreceria = new ComboBox();
            this.lbTipoCarroceria = new Label();
            this.cbUfVeiculoTracao = new ComboBox();
            this.lbUfVeicTraca = new Label();
            this.txtPlaca = new TextBox();
            this.lbPlaca = new Label();
            this.txtCodigoInternoVeiculo = new TextBox();
            this.lbCodigoInternoVeiculo = new Label();
            this.txtRntrc = new TextBox();
            this.lbRntrc = new Label();
            this.tbpReboque = new TabPage();
            this.groupBox9 = new GroupBox();
            this.btEditarReboque = new Button();
            this.btExcluirReboque = new Button();
            this.btIncluirReboque = new Button();
            this.dgvReboque = new DataGridView();
            this.CodInterno = new DataGridViewTextBoxColumn();
            this.Placa = new DataGridViewTextBoxColumn();
            this.Renavam = new DataGridViewTextBoxColumn();
            this.TipCar = new DataGridViewTextBoxColumn();
            this.UFLicenc = new DataGridViewTextBoxColumn();
            this.Tara = new DataGridViewTextBoxColumn();
            this.CapKg = new DataGridViewTextBoxColumn();
            this.Capm3 = new DataGridViewTextBoxColumn();
            this.Propriedade = new DataGridViewTextBoxColumn();
            this.RNTRC = new DataGridViewTextBoxColumn();
            this.NomeProp = new DataGridViewTextBoxColumn();
            this.CPF_CNPJ_Prop = new DataGridViewTextBoxColumn();
            this.InscEstadual = new DataGridViewTextBoxColumn();
            this.UF_Prop = new DataGridViewTextBoxColumn();
            this.TipProp = new DataGridViewTextBoxColumn();
            this.Seq = new DataGridViewTextBoxColumn();
            this.tbpCIOT = new TabPage();
            this.groupBox5 = new GroupBox();
            this.dgvCIOT = new DataGridView();
            this.CIOT = new DataGridViewTextBoxColumn();
            this.CPF_CNPJ_CIOT = new DataGridViewTextBoxColumn();
            this.Seq_CIOT = new DataGridViewTextBoxColumn();
            this.btExcluirCIOT = new Button();
            this.btIncluirCIOT = new Button();
            this.groupBox6 = new GroupBox();
            this.groupBox8 = new GroupBox();
            this.mktCNPJ_CIOT = new MaskedTextBox();
            this.mktCPF_CIOT = new MaskedTextBox();
            this.rbCPFCIOT = new RadioButton();
            this.rbCNPJCIOT = new RadioButton();
            this.txtCIOT2 = new TextBox();
            this.lbCIOT = new Label();
            this.tbpContratante = new TabPage();
            this.groupBox12 = new GroupBox();
            this.txtIdEstrangeiro = new TextBox();
            this.lbIdEstrangeiro = new Label();
            this.txtNomeContratante = new TextBox();
            this.lbNomeContratante = new Label();
            this.mktCNPJ_Contr = new MaskedTextBox();
            this.mktCPF_Contr = new MaskedTextBox();
            this.rbCPFContr = new RadioButton();
            this.rbCNPJContr = new RadioButton();
            this.groupBox10 = new GroupBox();
            this.dgvContratante = new DataGridView();
            this.CPF_CNPJ_Contratante = new DataGridViewTextBoxColumn();
            this.Seq_Contratante = new DataGridViewTextBoxColumn();
            this.Nome_Con = new DataGridViewTextBoxColumn();
            this.ID_Estrang = new DataGridViewTextBoxColumn();
            this.btExcluirContr = new Button();
            this.btIncluirContr = new Button();
            this.tbpValePedagio = new TabPage();
            this.groupBox11 = new GroupBox();
            this.btEditarVale = new Button();
            this.dgvValePedagio = new DataGridView();
            this.CNPJFornec = new DataGridViewTextBoxColumn();
            this.CPF_CNPJ_Pag = new DataGridViewTextBoxColumn();
            this.NumComprov = new DataGridViewTextBoxColumn();
            this.ValorVale = new DataGridViewTextBoxColumn();
            this.Seq_Vale = new DataGridViewTextBoxColumn();
            this.btExcluirVale = new Button();
            this.btIncluirVale = new Button();
            this.tbpPagamentosdoFrete = new TabPage();
            this.groupBox18 = new GroupBox();
            this.dgvPagamentosFrete = new DataGridView();
            this.CPF_CNPJ_Resp = new DataGridViewTextBoxColumn();
            this.Nome_Resp = new DataGridViewTextBoxColumn();
            this.Id_Estran = new DataGridViewTextBoxColumn();
            this.Valor_Contrato = new DataGridViewTextBoxColumn();
            this.Inf_Form = new DataGridViewTextBoxColumn();
            this.Num_Banco = new DataGridViewTextBoxColumn();
            this.Ag_Banco = new DataGridViewTextBoxColumn();
            this.CNPJ_Inst = new DataGridViewTextBoxColumn();
            this.Seq_Pag = new DataGridViewTextBoxColumn();
            this.Vadiant = new DataGridViewTextBoxColumn();
            this.BtExcluirInfPag = new Button();
            this.btEditarInfPag = new Button();
            this.btIncluirInfPag = new Button();
            this.tbpInfDocumentos = new TabPage();
            this.lbAviso = new Label();
            this.tbcInfDocto = new TabControl();
            this.tbpMunDescarregados = new TabPage();
            this.gbMunDeDescarregamento = new GroupBox();
            this.btExcluirMunDeDescarregamento = new Button();
            this.btIncluirMunDeDescarregamento = new Button();
            this.lbMunDescarregamento = new Label();
            this.cbMunDeDescarregamento = new ComboBox();
            this.cbUfMunDescarregamento = new ComboBox();
            this.lbUfMunDeDescarregamento = new Label();
            this.btExcluirDescarregamento = new Button();
            this.dgvMunDeDescarregamento = new DataGridView();
            this.UFDes = new DataGridViewTextBoxColumn();
            this.MunicipioDesc = new DataGridViewTextBoxColumn();
            this.MunicipioCodi = new DataGridViewTextBoxColumn();
            this.tbpNfe = new TabPage();
            this.gbNFe = new GroupBox();
            this.lbMunNFe = new Label();
            this.cbMunNFe = new ComboBox();
            this.cbUfNFe = new ComboBox();
            this.lbUfNfe = new Label();
            this.btSelNFeDMS = new Button();
            this.btEditarNFe = new Button();
            this.btExcluirNFe = new Button();
            this.btIncluirNFe = new Button();
            this.groupBox7 = new GroupBox();
            this.dgvNFes = new DataGridView();
            this.ChaveAcesso = new DataGridViewTextBoxColumn();
            this.Emissao = new DataGridViewTextBoxColumn();
            this.CPFCNPJDestinatario = new DataGridViewTextBoxColumn();
            this.Valor = new DataGridViewTextBoxColumn();
            this.IndReentrega = new DataGridViewTextBoxColumn();
            this.qtdUnidTransp = new DataGridViewTextBoxColumn();
            this.seqnfe = new DataGridViewTextBoxColumn();
            this.tbpCTe = new TabPage();
            this.groupBox16 = new GroupBox();
            this.label6 = new Label();
            this.cbMunCTe = new ComboBox();
            this.cbUFCTe = new ComboBox();
            this.label7 = new Label();
            this.BtEditarCTe = new Button();
            this.BtExcluirCTe = new Button();
            this.btIncluirCTe = new Button();
            this.groupBox17 = new GroupBox();
            this.dgvCTes = new DataGridView();
            this.ChaveAcessoCte = new DataGridViewTextBoxColumn();
            this.ValorCTe = new DataGridViewTextBoxColumn();
            this.indReentregaCTe = new DataGridViewTextBoxColumn();
            this.qtdUnidTranspCTe = new DataGridViewTextBoxColumn();
            this.seqnfeCTe = new DataGridViewTextBoxColumn();
            this.tbpSeguroCarga = new TabPage();
            this.groupBox15 = new GroupBox();
            this.btEditarSeguro = new Button();
            this.dgvSeguroCarga = new DataGridView();
            this.Responsavel = new DataGridViewTextBoxColumn();
            this.CPF_CNPJ_RespSeguro = new DataGridViewTextBoxColumn();
            this.NomeSeguradora = new DataGridViewTextBoxColumn();
            this.CNPJ_Seguradora = new DataGridViewTextBoxColumn();
            this.NroApolice = new DataGridViewTextBoxColumn();
            this.seq_seguro = new DataGridViewTextBoxColumn();
            this.btExcluirSeguro = new Button();
            this.btIncluirSeguro = new Button();
            this.tbProdPredominante = new TabPage();
            this.gbProdutoPredominante = new GroupBox();
            this.BtLimpaCamposProdPre = new Button();
            this.gbInfLotacao = new GroupBox();
            this.gbInfDescarrega = new GroupBox();
            this.groupBox20 = new GroupBox();
            this.txtLongitudeDes = new TextBox();
            this.lbLatitudeDes = new Label();
            this.lbLongetudeDes = new Label();
            this.txtLatitudeDes = new TextBox();
            this.lbCEPDescarrega = new Label();
            this.txtCEPDescarrega = new TextBox();
            this.gbInfCarrega = new GroupBox();
            this.groupBox19 = new GroupBox();
            this.txtLongitude = new TextBox();
            this.lbLatitude = new Label();
            this.txtLatitude = new TextBox();
            this.lbLongetude = new Label();
            this.txtCEPCarrega = new TextBox();
            this.lbCEPCarrega = new Label();
            this.txtNCM = new TextBox();
            this.lbNCM = new Label();
            this.txtGtin = new TextBox();
            this.lbGtin = new Label();
            this.txtDescricaoProd = new TextBox();
            this.lbDescProduto = new Label();
            this.cbTipoCarga = new ComboBox();
            this.lbtipocarga = new Label();
            this.tbpTotalizadores = new TabPage();
            this.gbAutParaDownloadXML = new GroupBox();
            this.mktCNPJAutorizXML = new MaskedTextBox();
            this.mktCPFAutorizXML = new MaskedTextBox();
            this.rbCpf = new RadioButton();
            this.rbCNPJ = new RadioButton();
            this.btExcluirAutDownXML = new Button();
            this.btIncluirAutDownXML = new Button();
            this.dgvNroDocumento = new DataGridView();
            this.cpf_cnpj = new DataGridViewTextBoxColumn();
            this.groupBox4 = new GroupBox();
            this.btExcluirLacre = new Button();
            this.btIncluirLacre = new Button();
            this.dgvLacre = new DataGridView();
            this.nLacre = new DataGridViewTextBoxColumn();
            this.txtNroLacre = new TextBox();
            this.lbLacres = new Label();
            this.gbTotais = new GroupBox();
            this.txtVlrTotalMercdTransp = new MaskedTextBox();
            this.cbCodMedida = new ComboBox();
            this.txtPBTMercTrans = new TextBox();
            this.txtTotalNFe = new TextBox();
            this.lbPesoBrutoTotCarga = new Label();
            this.lbCodMedida = new Label();
            this.lbValorTotal = new Label();
            this.lbTotalNFe = new Label();
            this.tbpInformacoesAdicionais = new TabPage();
            this.gbInfCpl = new GroupBox();
            this.txtInfoCPL = new TextBox();
            this.gbInfAdFisco = new GroupBox();
            this.txtInfoAdicionais = new TextBox();
            this.tbHistorico = new TabPage();
            this.groupBox13 = new GroupBox();
            this.dgvRetornoSefaz = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.dgvHistorico = new DataGridView();
            this.dHistorico = new DataGridViewTextBoxColumn();
            this.hHistorico = new DataGridViewTextBoxColumn();
            this.descricao = new DataGridViewTextBoxColumn();
            this.idmdfe = new DataGridViewTextBoxColumn();
            this.idHistorico = new DataGridViewTextBoxColumn();
            this.tbEventos = new TabPage();
            this.groupBox14 = new GroupBox();
            this.dgvRetornoEvento = new DataGridView();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.dgvEvento = new DataGridView();
            this.devento = new DataGridViewTextBoxColumn();
            this.hevento = new DataGridViewTextBoxColumn();
            this.tpevento = new DataGridViewTextBoxColumn();
            this.descricao_ev = new DataGridViewTextBoxColumn();
            this.nseqevento = new DataGridViewTextBoxColumn();
            this.idevento = new DataGridViewTextBoxColumn();
            this.idmdfe_ev = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            this.cbStatus = new ComboBox();
            this.tbVersaoXML = new TextBox();
            this.lbVersaoXML = new Label();
            this.txtNumeroMDFe = new TextBox();
            this.lbNumero = new Label();
            this.txtChaveAcesso = new TextBox();
            this.lbChaveAcesso = new Label();
            this.lbStatus = new Label();
            this.btExportar = new Button();
            this.btSalvar = new Button();
            this.btTransmitir = new Button();
            this.btConsultaProtocolo = new Button();
            this.btImprimeMdfe = new Button();
            this.btSair = new Button();
            this.gbManifesto.SuspendLayout();
            this.tbcPrincipal.SuspendLayout();
            this.tbpDados.SuspendLayout();
            this.gbx.SuspendLayout();
            this.gbDescarregamento.SuspendLayout();
            this.gbPercurso.SuspendLayout();
            this.gbUf.SuspendLayout();
            ((ISupportInitialize)(this.dgvUfs)).BeginInit();
            this.gbLocalCarregamento.SuspendLayout();
            this.gbMunicipio.SuspendLayout();
            ((ISupportInitialize)(this.dgvMunicipio)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tpbEmitente.SuspendLayout();
            this.gbEnderecoEmitente.SuspendLayout();
            this.gbIdentEmitente.SuspendLayout();
            this.tbpRodoviario.SuspendLayout();
            this.tbcRodoviario.SuspendLayout();
            this.tbpVeiculoTracao.SuspendLayout();
            this.gbProprietario.SuspendLayout();
            this.gbDocumento.SuspendLayout();
            this.gbCondutores.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.dgvCondutores)).BeginInit();
            this.gbVeiculoTracao.SuspendLayout();
            this.tbpReboque.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((ISupportInitialize)(this.dgvReboque)).BeginInit();
            this.tbpCIOT.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)(this.dgvCIOT)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tbpContratante.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((ISupportInitialize)(this.dgvContratante)).BeginInit();
            this.tbpValePedagio.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((ISupportInitialize)(this.dgvValePedagio)).BeginInit();
            this.tbpPagamentosdoFrete.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((ISupportInitialize)(this.dgvPagamentosFrete)).BeginInit();
            this.tbpInfDocumentos.SuspendLayout();
            this.tbcInfDocto.SuspendLayout();
            this.tbpMunDescarregados.SuspendLayout();
            this.gbMunDeDescarregamento.SuspendLayout();
            ((ISupportInitialize)(this.dgvMunDeDescarregamento)).BeginInit();
            this.tbpNfe.SuspendLayout();
            this.gbNFe.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((ISupportInitialize)(this.dgvNFes)).BeginInit();
            this.tbpCTe.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((ISupportInitialize)(this.dgvCTes)).BeginInit();
            this.tbpSeguroCarga.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((ISupportInitialize)(this.dgvSeguroCarga)).BeginInit();
            this.tbProdPredominante.SuspendLayout();
            this.gbProdutoPredominante.SuspendLayout();
            this.gbInfLotacao.SuspendLayout();
            this.gbInfDescarrega.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.gbInfCarrega.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tbpTotalizadores.SuspendLayout();
            this.gbAutParaDownloadXML.SuspendLayout();
            ((ISupportInitialize)(this.dgvNroDocumento)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.dgvLacre)).BeginInit();
            this.gbTotais.SuspendLayout();
            this.tbpInformacoesAdicionais.SuspendLayout();
            this.gbInfCpl.SuspendLayout();
            this.gbInfAdFisco.SuspendLayout();
            this.tbHistorico.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((ISupportInitialize)(this.dgvRetornoSefaz)).BeginInit();
            ((ISupportInitialize)(this.dgvHistorico)).BeginInit();
            this.tbEventos.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((ISupportInitialize)(this.dgvRetornoEvento)).BeginInit();
            ((ISupportInitialize)(this.dgvEvento)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbManifesto
            // 
            this.gbManifesto.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbManifesto.Controls.Add(this.label2);
            this.gbManifesto.Controls.Add(this.tbcPrincipal);
            this.gbManifesto.Controls.Add(this.groupBox1);
            this.gbManifesto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbManifesto.ForeColor = Color.Black;
            this.gbManifesto.Location = new Point(12, 8);
            this.gbManifesto.Name = "gbManifesto";
            this.gbManifesto.Size = new Size(1428, 650);
            this.gbManifesto.TabIndex = 0;
            this.gbManifesto.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.FromArgb(90, 45, 145);
            this.label2.Location = new Point(12, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(491, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "MANIFESTO ELETRÔNICO DE DOCUMENTOS FISCAIS";
            // 
            // tbcPrincipal
            // 
            this.tbcPrincipal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbcPrincipal.Controls.Add(this.tbpDados);
            this.tbcPrincipal.Controls.Add(this.tpbEmitente);
            this.tbcPrincipal.Controls.Add(this.tbpRodoviario);
            this.tbcPrincipal.Controls.Add(this.tbpInfDocumentos);
            this.tbcPrincipal.Controls.Add(this.tbpSeguroCarga);
            this.tbcPrincipal.Controls.Add(this.tbProdPredominante);
            this.tbcPrincipal.Controls.Add(this.tbpTotalizadores);
            this.tbcPrincipal.Controls.Add(this.tbpInformacoesAdicionais);
            this.tbcPrincipal.Controls.Add(this.tbHistorico);
            this.tbcPrincipal.Controls.Add(this.tbEventos);
            this.tbcPrincipal.Location = new Point(6, 61);
            this.tbcPrincipal.Name = "tbcPrincipal";
            this.tbcPrincipal.SelectedIndex = 0;
            this.tbcPrincipal.Size = new Size(998, 575);
            this.tbcPrincipal.TabIndex = 1;
            this.tbcPrincipal.Selected += new TabControlEventHandler(this.TbcPrincipalSelected);
            // 
            // tbpDados
            // 
            this.tbpDados.AutoScroll = true;
            this.tbpDados.BackColor = Color.White;
            this.tbpDados.Controls.Add(this.gbx);
            this.tbpDados.Controls.Add(this.groupBox2);
            this.tbpDados.Location = new Point(4, 22);
            this.tbpDados.Name = "tbpDados";
            this.tbpDados.Padding = new Padding(3, 3, 3, 3);
            this.tbpDados.Size = new Size(990, 549);
            this.tbpDados.TabIndex = 0;
            this.tbpDados.Text = "Dados";
            // 
            // gbx
            // 
            this.gbx.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbx.Controls.Add(this.gbDescarregamento);
            this.gbx.Controls.Add(this.gbPercurso);
            this.gbx.Controls.Add(this.gbLocalCarregamento);
            this.gbx.Location = new Point(6, 98);
            this.gbx.Name = "gbx";
            this.gbx.Size = new Size(976, 440);
            this.gbx.TabIndex = 1;
            this.gbx.TabStop = false;
            this.gbx.Text = "UF's de Origem e Destino  ";
            // 
            // gbDescarregamento
            // 
            this.gbDescarregamento.BackColor = Color.White;
            this.gbDescarregamento.Controls.Add(this.cbUfDescarregamento);
            this.gbDescarregamento.Controls.Add(this.lbUfDescarregamento);
            this.gbDescarregamento.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.gbDescarregamento.Location = new Point(733, 19);
            this.gbDescarregamento.Name = "gbDescarregamento";
            this.gbDescarregamento.Size = new Size(190, 76);
            this.gbDescarregamento.TabIndex = 2;
            this.gbDescarregamento.TabStop = false;
            this.gbDescarregamento.Text = "Local de Descarregamento";
            // 
            // cbUfDescarregamento
            // 
            this.cbUfDescarregamento.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbUfDescarregamento.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbUfDescarregamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUfDescarregamento.Font = new Font("Microsoft Sans Serif", 8F);
            this.cbUfDescarregamento.FormattingEnabled = true;
            this.cbUfDescarregamento.Location = new Point(72, 33);
            this.cbUfDescarregamento.Name = "cbUfDescarregamento";
            this.cbUfDescarregamento.Size = new Size(73, 21);
            this.cbUfDescarregamento.TabIndex = 0;
            // 
            // lbUfDescarregamento
            // 
            this.lbUfDescarregamento.Font = new Font("Microsoft Sans Serif", 8F);
            this.lbUfDescarregamento.ForeColor = SystemColors.ControlText;
            this.lbUfDescarregamento.Location = new Point(44, 36);
            this.lbUfDescarregamento.Name = "lbUfDescarregamento";
            this.lbUfDescarregamento.Size = new Size(22, 24);
            this.lbUfDescarregamento.TabIndex = 14;
            this.lbUfDescarregamento.Text = "UF";
            this.lbUfDescarregamento.TextAlign = ContentAlignment.TopRight;
            // 
            // gbPercurso
            // 
            this.gbPercurso.Controls.Add(this.gbUf);
            this.gbPercurso.Controls.Add(this.cbUfPercurso);
            this.gbPercurso.Controls.Add(this.lbPercurso);
            this.gbPercurso.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbPercurso.Location = new Point(491, 18);
            this.gbPercurso.Name = "gbPercurso";
            this.gbPercurso.Size = new Size(234, 275);
            this.gbPercurso.TabIndex = 1;
            this.gbPercurso.TabStop = false;
            this.gbPercurso.Text = "UF do Percurso";
            // 
            // gbUf
            // 
            this.gbUf.Controls.Add(this.btExcluirUf);
            this.gbUf.Controls.Add(this.btIncluirUf);
            this.gbUf.Controls.Add(this.dgvUfs);
            this.gbUf.Location = new Point(9, 46);
            this.gbUf.Name = "gbUf";
            this.gbUf.Size = new Size(210, 218);
            this.gbUf.TabIndex = 16;
            this.gbUf.TabStop = false;
            this.gbUf.Text = "UF's (25) no Máximo";
            // 
            // btExcluirUf
            // 
            this.btExcluirUf.BackColor = Color.FromArgb(255, 185, 0);
            this.btExcluirUf.Cursor = Cursors.Hand;
            this.btExcluirUf.FlatAppearance.BorderSize = 0;
            this.btExcluirUf.FlatStyle = FlatStyle.Flat;
            this.btExcluirUf.Font = new Font("Microsoft Sans Serif", 8F);
            this.btExcluirUf.ForeColor = Color.FromArgb(90, 45, 145);
            this.btExcluirUf.Image = ((Image)(resources.GetObject("btExcluirUf.Image")));
            this.btExcluirUf.ImageAlign = ContentAlignment.MiddleLeft;
            this.btExcluirUf.Location = new Point(87, 179);
            this.btExcluirUf.Name = "btExcluirUf";
            this.btExcluirUf.Size = new Size(75, 28);
            this.btExcluirUf.TabIndex = 2;
            this.btExcluirUf.Text = "EXCLUIR";
            this.btExcluirUf.TextAlign = ContentAlignment.MiddleRight;
            this.btExcluirUf.UseVisualStyleBackColor = false;
            this.btExcluirUf.Click += new EventHandler(this.BtExcluirUfClick);
            // 
            // btIncluirUf
            // 
            this.btIncluirUf.BackColor = Color.FromArgb(255, 185, 0);
            this.btIncluirUf.Cursor = Cursors.Hand;
            this.btIncluirUf.FlatAppearance.BorderSize = 0;
            this.btIncluirUf.FlatStyle = FlatStyle.Flat;
            this.btIncluirUf.Font = new Font("Microsoft Sans Serif", 8F);
            this.btIncluirUf.ForeColor = Color.FromArgb(90, 45, 145);
            this.btIncluirUf.Image = ((Image)(resources.GetObject("btIncluirUf.Image")));
            this.btIncluirUf.ImageAlign = ContentAlignment.MiddleLeft;
            this.btIncluirUf.Location = new Point(6, 179);
            this.btIncluirUf.Name = "btIncluirUf";
            this.btIncluirUf.Size = new Size(75, 28);
            this.btIncluirUf.TabIndex = 1;
            this.btIncluirUf.Text = "INCLUIR";
            this.btIncluirUf.TextAlign = ContentAlignment.MiddleRight;
            this.btIncluirUf.UseVisualStyleBackColor = false;
            this.btIncluirUf.Click += new EventHandler(this.BtIncluirUfClick);
            // 
            // dgvUfs
            // 
            this.dgvUfs.AllowUserToAddRows = false;
            this.dgvUfs.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.Black;
            this.dgvUfs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUfs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvUfs.BackgroundColor = Color.White;
            this.dgvUfs.BorderStyle = BorderStyle.None;
            this.dgvUfs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUfs.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.Id});
            this.dgvUfs.Location = new Point(6, 19);
            this.dgvUfs.MultiSelect = false;
            this.dgvUfs.Name = "dgvUfs";
            this.dgvUfs.ReadOnly = true;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            this.dgvUfs.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUfs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUfs.Size = new Size(193, 154);
            this.dgvUfs.TabIndex = 0;
            this.dgvUfs.TabStop = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "UF";
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "UF";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 150;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // Id
            // 
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Id.DefaultCellStyle = dataGridViewCellStyle4;
            this.Id.HeaderText = "ID";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.Visible = false;
            // 
            // cbUfPercurso
            // 
            this.cbUfPercurso.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbUfPercurso.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbUfPercurso.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUfPercurso.Font = new Font("Microsoft Sans Serif", 8F);
            this.cbUfPercurso.FormattingEnabled = true;
            this.cbUfPercurso.Location = new Point(82, 17);
            this.cbUfPercurso.Name = "cbUfPercurso";
            this.cbUfPercurso.Size = new Size(73, 21);
            this.cbUfPercurso.TabIndex = 0;
            // 
            // lbPercurso
            // 
            this.lbPercurso.Font = new Font("Microsoft Sans Serif", 8F);
            this.lbPercurso.ForeColor = SystemColors.ControlText;
            this.lbPercurso.Location = new Point(54, 20);
            this.lbPercurso.Name = "lbPercurso";
            this.lbPercurso.Size = new Size(22, 17);
            this.lbPercurso.TabIndex = 12;
            this.lbPercurso.Text = "UF";
            this.lbPercurso.TextAlign = ContentAlignment.TopRight;
            // 
            // gbLocalCarregamento
            // 
            this.gbLocalCarregamento.Controls.Add(this.gbMunicipio);
            this.gbLocalCarregamento.Controls.Add(this.lbMunicipio);
            this.gbLocalCarregamento.Controls.Add(this.cbMunicipio);
            this.gbLocalCarregamento.Controls.Add(this.cbUfCarregamento);
            this.gbLocalCarregamento.Controls.Add(this.lbUfCarregamento);
            this.gbLocalCarregamento.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbLocalCarregamento.Location = new Point(12, 16);
            this.gbLocalCarregamento.Name = "gbLocalCarregamento";
            this.gbLocalCarregamento.Size = new Size(472, 277);
            this.gbLocalCarregamento.TabIndex = 0;
            this.gbLocalCarregamento.TabStop = false;
            this.gbLocalCarregamento.Text = "Local de Carregamento";
            // 
            // gbMunicipio
            // 
            this.gbMunicipio.Controls.Add(this.BtExcluirMunicipio);
            this.gbMunicipio.Controls.Add(this.BtIncluirMunicipio);
            this.gbMunicipio.Controls.Add(this.dgvMunicipio);
            this.gbMunicipio.Location = new Point(9, 44);
            this.gbMunicipio.Name = "gbMunicipio";
            this.gbMunicipio.Size = new Size(457, 225);
            this.gbMunicipio.TabIndex = 16;
            this.gbMunicipio.TabStop = false;
            this.gbMunicipio.Text = "Município (50) no Máximo";
            // 
            // BtExcluirMunicipio
            // 
            this.BtExcluirMunicipio.Anchor = AnchorStyles.Top;
            this.BtExcluirMunicipio.BackColor = Color.FromArgb(255, 185, 0);
            this.BtExcluirMunicipio.Cursor = Cursors.Hand;
            this.BtExcluirMunicipio.FlatAppearance.BorderSize = 0;
            this.BtExcluirMunicipio.FlatStyle = FlatStyle.Flat;
            this.BtExcluirMunicipio.Font = new Font("Microsoft Sans Serif", 8F);
            this.BtExcluirMunicipio.ForeColor = Color.FromArgb(90, 45, 145);
            this.BtExcluirMunicipio.Image = ((Image)(resources.GetObject("BtExcluirMunicipio.Image")));
            this.BtExcluirMunicipio.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtExcluirMunicipio.Location = new Point(95, 188);
            this.BtExcluirMunicipio.Name = "BtExcluirMunicipio";
            this.BtExcluirMunicipio.Size = new Size(74, 28);
            this.BtExcluirMunicipio.TabIndex = 3;
            this.BtExcluirMunicipio.Text = "EXCLUIR";
            this.BtExcluirMunicipio.TextAlign = ContentAlignment.MiddleRight;
            this.BtExcluirMunicipio.UseVisualStyleBackColor = false;
            this.BtExcluirMunicipio.Click += new EventHandler(this.BtExcluirMunicipioClick);
            // 
            // BtIncluirMunicipio
            // 
            this.BtIncluirMunicipio.Anchor = AnchorStyles.Top;
            this.BtIncluirMunicipio.BackColor = Color.FromArgb(255, 185, 0);
            this.BtIncluirMunicipio.Cursor = Cursors.Hand;
            this.BtIncluirMunicipio.FlatAppearance.BorderSize = 0;
            this.BtIncluirMunicipio.FlatStyle = FlatStyle.Flat;
            this.BtIncluirMunicipio.Font = new Font("Microsoft Sans Serif", 8F);
            this.BtIncluirMunicipio.ForeColor = Color.FromArgb(90, 45, 145);
            this.BtIncluirMunicipio.Image = ((Image)(resources.GetObject("BtIncluirMunicipio.Image")));
            this.BtIncluirMunicipio.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtIncluirMunicipio.Location = new Point(11, 188);
            this.BtIncluirMunicipio.Name = "BtIncluirMunicipio";
            this.BtIncluirMunicipio.Size = new Size(74, 28);
            this.BtIncluirMunicipio.TabIndex = 2;
            this.BtIncluirMunicipio.Text = "INCLUIR";
            this.BtIncluirMunicipio.TextAlign = ContentAlignment.MiddleRight;
            this.BtIncluirMunicipio.UseVisualStyleBackColor = false;
            this.BtIncluirMunicipio.Click += new EventHandler(this.BtIncluirMunicipioClick);
            // 
            // dgvMunicipio
            // 
            this.dgvMunicipio.AllowUserToAddRows = false;
            this.dgvMunicipio.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            this.dgvMunicipio.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvMunicipio.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMunicipio.BackgroundColor = Color.White;
            this.dgvMunicipio.BorderStyle = BorderStyle.None;
            this.dgvMunicipio.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMunicipio.Columns.AddRange(new DataGridViewColumn[] {
            this.MunicipioDes,
            this.UF,
            this.MunicipioCod});
            this.dgvMunicipio.Location = new Point(6, 19);
            this.dgvMunicipio.MultiSelect = false;
            this.dgvMunicipio.Name = "dgvMunicipio";
            this.dgvMunicipio.ReadOnly = true;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            this.dgvMunicipio.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvMunicipio.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMunicipio.Size = new Size(442, 161);
            this.dgvMunicipio.TabIndex = 0;
            this.dgvMunicipio.TabStop = false;
            // 
            // MunicipioDes
            // 
            this.MunicipioDes.DataPropertyName = "MunicipioDes";
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MunicipioDes.DefaultCellStyle = dataGridViewCellStyle7;
            this.MunicipioDes.HeaderText = "Município";
            this.MunicipioDes.MinimumWidth = 350;
            this.MunicipioDes.Name = "MunicipioDes";
            this.MunicipioDes.ReadOnly = true;
            this.MunicipioDes.Width = 350;
            // 
            // UF
            // 
            this.UF.DataPropertyName = "Uf";
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.UF.DefaultCellStyle = dataGridViewCellStyle8;
            this.UF.HeaderText = "UF";
            this.UF.MinimumWidth = 50;
            this.UF.Name = "UF";
            this.UF.ReadOnly = true;
            this.UF.Width = 50;
            // 
            // MunicipioCod
            // 
            this.MunicipioCod.DataPropertyName = "MunicipioCod";
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.MunicipioCod.DefaultCellStyle = dataGridViewCellStyle9;
            this.MunicipioCod.HeaderText = "IBGE";
            this.MunicipioCod.Name = "MunicipioCod";
            this.MunicipioCod.ReadOnly = true;
            this.MunicipioCod.Visible = false;
            // 
            // lbMunicipio
            // 
            this.lbMunicipio.Font = new Font("Microsoft Sans Serif", 8F);
            this.lbMunicipio.ForeColor = SystemColors.ControlText;
            this.lbMunicipio.Location = new Point(158, 19);
            this.lbMunicipio.Name = "lbMunicipio";
            this.lbMunicipio.Size = new Size(55, 14);
            this.lbMunicipio.TabIndex = 15;
            this.lbMunicipio.Text = "Município";
            this.lbMunicipio.TextAlign = ContentAlignment.TopRight;
            // 
            // cbMunicipio
            // 
            this.cbMunicipio.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbMunicipio.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbMunicipio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMunicipio.Font = new Font("Microsoft Sans Serif", 8F);
            this.cbMunicipio.FormattingEnabled = true;
            this.cbMunicipio.Location = new Point(216, 16);
            this.cbMunicipio.Name = "cbMunicipio";
            this.cbMunicipio.Size = new Size(229, 21);
            this.cbMunicipio.TabIndex = 1;
            // 
            // cbUfCarregamento
            // 
            this.cbUfCarregamento.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbUfCarregamento.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbUfCarregamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUfCarregamento.Font = new Font("Microsoft Sans Serif", 8F);
            this.cbUfCarregamento.FormattingEnabled = true;
            this.cbUfCarregamento.Location = new Point(79, 16);
            this.cbUfCarregamento.Name = "cbUfCarregamento";
            this.cbUfCarregamento.Size = new Size(73, 21);
            this.cbUfCarregamento.TabIndex = 0;
            // 
            // lbUfCarregamento
            // 
            this.lbUfCarregamento.Font = new Font("Microsoft Sans Serif", 8F);
            this.lbUfCarregamento.ForeColor = SystemColors.ControlText;
            this.lbUfCarregamento.Location = new Point(52, 21);
            this.lbUfCarregamento.Name = "lbUfCarregamento";
            this.lbUfCarregamento.Size = new Size(22, 16);
            this.lbUfCarregamento.TabIndex = 12;
            this.lbUfCarregamento.Text = "UF";
            this.lbUfCarregamento.TextAlign = ContentAlignment.TopRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.ckbIndCanalVerde);
            this.groupBox2.Controls.Add(this.cbTipoTransportador);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.lbHoraInicioViagem);
            this.groupBox2.Controls.Add(this.mkbHoraViagem);
            this.groupBox2.Controls.Add(this.dtViagem);
            this.groupBox2.Controls.Add(this.mkbHoraMDFe);
            this.groupBox2.Controls.Add(this.lbHoraEmissaoMDFe);
            this.groupBox2.Controls.Add(this.dtEmissaoMDFe);
            this.groupBox2.Controls.Add(this.cbSerieMDFe);
            this.groupBox2.Controls.Add(this.txtDV);
            this.groupBox2.Controls.Add(this.lbDV);
            this.groupBox2.Controls.Add(this.txtCodNumerico);
            this.groupBox2.Controls.Add(this.lbCodigoNumerico);
            this.groupBox2.Controls.Add(this.cbTipoEmitente);
            this.groupBox2.Controls.Add(this.cbFormaEmissao);
            this.groupBox2.Controls.Add(this.lbFormaEmissao);
            this.groupBox2.Controls.Add(this.lbTipoEmitente);
            this.groupBox2.Controls.Add(this.cbUF);
            this.groupBox2.Controls.Add(this.lbUf);
            this.groupBox2.Controls.Add(this.txtNumero);
            this.groupBox2.Controls.Add(this.lbDataViagem);
            this.groupBox2.Controls.Add(this.lbDataEmissao);
            this.groupBox2.Controls.Add(this.blNumero);
            this.groupBox2.Controls.Add(this.lbSerie);
            this.groupBox2.Controls.Add(this.tbModelo);
            this.groupBox2.Controls.Add(this.lbModelo);
            this.groupBox2.Location = new Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(977, 86);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "MDF-e";
            // 
            // ckbIndCanalVerde
            // 
            this.ckbIndCanalVerde.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ckbIndCanalVerde.Location = new Point(828, 34);
            this.ckbIndCanalVerde.Name = "ckbIndCanalVerde";
            this.ckbIndCanalVerde.Size = new Size(143, 18);
            this.ckbIndCanalVerde.TabIndex = 45;
            this.ckbIndCanalVerde.Text = "Participante Canal Verde";
            this.ckbIndCanalVerde.UseVisualStyleBackColor = true;
            // 
            // cbTipoTransportador
            // 
            this.cbTipoTransportador.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbTipoTransportador.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTipoTransportador.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoTransportador.Font = new Font("Microsoft Sans Serif", 8F);
            this.cbTipoTransportador.FormattingEnabled = true;
            this.cbTipoTransportador.Items.AddRange(new object[] {
            "TAC - Transportador Autônomo de Cargas",
            "ETC - Empresa de Transporte Rodoviário de Cargas",
            "CTC - Cooperativa de Transporte Rodoviário de Cargas"});
            this.cbTipoTransportador.Location = new Point(453, 59);
            this.cbTipoTransportador.Name = "cbTipoTransportador";
            this.cbTipoTransportador.Size = new Size(289, 21);
            this.cbTipoTransportador.TabIndex = 8;
            this.cbTipoTransportador.SelectedIndexChanged += new EventHandler(this.CbTipoTransportadorSelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Font = new Font("Microsoft Sans Serif", 8F);
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(334, 64);
            this.label4.Name = "label4";
            this.label4.Size = new Size(115, 14);
            this.label4.TabIndex = 44;
            this.label4.Text = "Tipo do Transportador";
            this.label4.TextAlign = ContentAlignment.TopRight;
            // 
            // lbHoraInicioViagem
            // 
            this.lbHoraInicioViagem.Font = new Font("Microsoft Sans Serif", 8F);
            this.lbHoraInicioViagem.ForeColor = SystemColors.ControlText;
            this.lbHoraInicioViagem.Location = new Point(530, 36);
            this.lbHoraInicioViagem.Name = "lbHoraInicioViagem";
            this.lbHoraInicioViagem.Size = new Size(102, 14);
            this.lbHoraInicioViagem.TabIndex = 42;
            this.lbHoraInicioViagem.Text = "Hora Início Viagem";
            this.lbHoraInicioViagem.TextAlign = ContentAlignment.TopRight;
            // 
            // mkbHoraViagem
            // 
            this.mkbHoraViagem.Font = new Font("Microsoft Sans Serif", 8F);
            this.mkbHoraViagem.Location = new Point(634, 34);
            this.mkbHoraViagem.Mask = "90:00:00";
            this.mkbHoraViagem.Name = "mkbHoraViagem";
            this.mkbHoraViagem.Size = new Size(52, 20);
            this.mkbHoraViagem.TabIndex = 5;
            this.mkbHoraViagem.TextAlign = HorizontalAlignment.Right;
            this.mkbHoraViagem.TextChanged += new EventHandler(this.DesabilitarTransmitir);
            // 
            // dtViagem
            // 
            this.dtViagem.Font = new Font("Microsoft Sans Serif", 8F);
            this.dtViagem.Location = new Point(453, 34);
            this.dtViagem.Mask = "00/00/0000";
            this.dtViagem.Name = "dtViagem";
            this.dtViagem.Size = new Size(73, 20);
            this.dtViagem.TabIndex = 4;
            this.dtViagem.TextAlign = HorizontalAlignment.Right;
            this.dtViagem.TextChanged += new EventHandler(this.DesabilitarTransmitir);
            // 
            // mkbHoraMDFe
            // 
            this.mkbHoraMDFe.Font = new Font("Microsoft Sans Serif", 8F);
            this.mkbHoraMDFe.Location = new Point(245, 34);
            this.mkbHoraMDFe.Mask = "90:00:00";
            this.mkbHoraMDFe.Name = "mkbHoraMDFe";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
