/*
 * Handles the events of the MDF-e emit screen. Loading fills the pick lists, the issuer and either
 * a new or a stored MDF-e with bCarregando set, so the change handlers stay quiet; it then reruns
 * the handlers that depend on loaded values and sets the buttons. Almost every edit calls
 * DesabilitarTransmitir, so a fresh save, which sets bGravado, is needed before transmitting, and
 * HabilitaBotoes ties each button to the status text of idStatus. Child windows are opened one at
 * a time through public fields, and their Disposed handlers pull results back into the screen's
 * lists, which are keyed by sequence numbers. Sending and querying go to enviaMDFe and
 * mdfeRetRecepcao, after which AtualizaSituacao rereads status and history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using api.Entidades;

namespace EmissorMDFe
{
    /// <summary>
    /// The emit screen: a new MDF-e (empty id) or the one whose idMDFe frmPrincipal passes. The
    /// screen is loaded from SelecionaMdfes/SelecionaDadosMdfes and stored with GravaDadosMdfes
    /// (frmEmiteMDFe.Dados.cs); sending, consulting, exporting and printing go through the classes
    /// the manage screen uses.
    /// </summary>
    public partial class frmEmiteMDFe : Form
    {
        #region Campos
        /// <summary>The idMDFe frmPrincipal passes ("" for a new MDF-e).</summary>
        private string numeroMDFeParmetro;
        /// <summary>
        /// Key of the MDF-e in MDFe_api, passed to every send, query, export, print and child-form
        /// call; after a successful save its text becomes numeroMDFeParmetro.
        /// </summary>
        private int idMDFe = 0;
        /// <summary>
        /// Status id of the MDF-e: HabilitaBotoes looks its description up in
        /// Genericos.StatusLista, and AtualizaSituacao replaces it with the code MDFe_api returns
        /// after a transmission or query.
        /// </summary>
        private int idStatus = 1;
        /// <summary>True once the MDF-e is stored in MDFe_api; only then may it be transmitted.</summary>
        private bool bGravado = false;
        /// <summary>True while the screen is being filled, so the change handlers do not react.</summary>
        private bool bCarregando = false;
        /// <summary>
        /// Supplies the issuer's series for cbSerieMDFe in CarregaListas.
        /// </summary>
        private ControleDLL controledll = new ControleDLL();

        // documents (NF-e or CT-e) of every unloading municipality, with their transport units
        private List<TcNfe> listaDocumentos = new List<TcNfe>();
        /// <summary>
        /// Transport units, load units and their seals belong to a document through seq_nfe:
        /// BtExcluirNFeClick removes all four by that number, and a new document from
        /// FrmNFeManutencao appends its own.
        /// </summary>
        private List<TcUnidTransp> listaUnidTransp = new List<TcUnidTransp>();
        private List<TcLacresTransp> listaLacreUnidTransp = new List<TcLacresTransp>();
        private List<TcUnidadeCarga.UnidCarga> listaUnidCarga = new List<TcUnidadeCarga.UnidCarga>();
        private List<TcUnidadeCarga.LacresCarga> listaLacreUnidCarga = new List<TcUnidadeCarga.LacresCarga>();

        // freight payments with their instalments and components, as FrmPagamentosFrete keeps them
        private List<TcPagFrete> listaPagFrete = new List<TcPagFrete>();
        /// <summary>
        /// Instalments and components belong to a payment through its sequence number; when
        /// FrmPagamentosFrete closes, its static lists replace these.
        /// </summary>
        private List<TcParcPag> listaParcelaPag = new List<TcParcPag>();
        private List<TcCompPag> listaCompPag = new List<TcCompPag>();

        // endorsements of the cargo insurances (no field on the screen: kept as loaded)
        private List<TcAverbSeguro> listaAverbSeguro = new List<TcAverbSeguro>();

        // SEFAZ answers of the history and of the events, shown for the selected row
        private List<TcHistRetSefaz> listaHistRetSefaz = new List<TcHistRetSefaz>();
        /// <summary>
        /// Filtered by idevento for the selected row of dgvEvento, as the history answers are
        /// filtered by idHistorico.
        /// </summary>
        private List<TcEvenRetSefaz> listaEvenRetSefaz = new List<TcEvenRetSefaz>();

        /// <summary>
        /// Each child window field is non-null only while that window is open; the open buttons
        /// test it so only one of each kind exists, and the window's Disposed handler sets it back
        /// to null.
        /// </summary>
        public FrmNFeDms frm_FrmNFeDms = null;
        public FrmNFeManutencao frm_FrmNFeManutencao = null;
        public FrmPagamentosFrete frm_FrmPagamentosFrete = null;
        /// <summary>Which tab (NF-e or CT-e) opened FrmNFeManutencao, and whether to edit.</summary>
        private bool bDocNFe = true;
        /// <summary>
        /// Read by frm_FrmNFeManutencao_Disposed: when editing, the load-unit lists the child
        /// returns replace this screen's own.
        /// </summary>
        private bool bEditandoDoc = false;
        #endregion

        #region Construtor e carga
        public frmEmiteMDFe(string numeroMDFe)
        {
            InitializeComponent();

            // A null id becomes an empty string and any other is trimmed, so FrmEmiteMDFe_Load can
            // choose between NovoMDFe and PreencheMDFe with one test.
            numeroMDFeParmetro = numeroMDFe == null ? "" : numeroMDFe.Trim();

            // The designer wires no handler to the loading UF, whose municipalities fill cbMunicipio.
            cbUfCarregamento.SelectedIndexChanged += new EventHandler(CbUfCarregamentoSelectedIndexChanged);
        }

        /// <summary>
        /// Everything that fills the screen sits in the try, so a failure is logged and shown
        /// instead of ending the load, and the finally clears bCarregando whatever happens.
        /// </summary>
        private void FrmEmiteMDFe_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // While this is set, the change handlers return early or skip
                // DesabilitarTransmitir, so filling the controls neither reloads municipality
                // lists nor marks the MDF-e as edited.
                bCarregando = true;
                CarregaListas();
                PreencheEmitente();

                if (numeroMDFeParmetro.Equals(""))
                    NovoMDFe();
                else
                    PreencheMDFe();
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log; the user sees only its message.
                Genericos.GravaLog("[frmEmiteMDFe] ERRO na carga: " + ex.ToString());
                MessageBox.Show("Erro ao carregar o MDF-e!\n\n" + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                bCarregando = false;
                this.Cursor = Cursors.Default;
            }

            // These run after bCarregando is cleared because they were suppressed during the fill:
            // the first fills cbMunicipio for the loaded loading UF, the second enables the NF-e
            // or CT-e group for the loaded issuer type and, through DesabilitarTransmitir, turns
            // transmit off. HabilitaBotoes must stay last so the buttons end up set from idStatus
            // and bGravado.
            CbUfCarregamentoSelectedIndexChanged(cbUfCarregamento, EventArgs.Empty);
            CbTipoEmitenteSelectedIndexChanged(cbTipoEmitente, EventArgs.Empty);
            PreencheUfDocumentos();
            HabilitaBotoes();
        }

        /// <summary>The pick lists of the screen, from Genericos and from the ERP (series).</summary>
        private void CarregaListas()
        {
            // Every UF box is bound by its own call to Genericos.MesesLista and left with no
            // selection until the MDF-e or the user picks one.
            ComboBox[] ufs = { cbUF, cbUfCarregamento, cbUfPercurso, cbUfDescarregamento, cbUfVeiculoTracao, cbUfProprietario, cbUfEmitente, cbUfMunDescarregamento };
            foreach (ComboBox cb in ufs)
            {
                cb.DataSource = Genericos.MesesLista(false);
                cb.SelectedIndex = -1;
            }

            // Series of the issuer's CNPJ; a null result binds an empty list, so the combo still
            // gets a DataSource.
            List<DadosSerie> series = controledll.SelecionaSerie(Genericos.dadosEmitente.Cnpj);
            cbSerieMDFe.DisplayMember = "Codigo";
            cbSerieMDFe.ValueMember = "Codigo";
            cbSerieMDFe.DataSource = series ?? new List<DadosSerie>();

            Vincula(cbTipoEmitente, Genericos.TipoEmitenteLista(), "descricao", "tpEmit");
            Vincula(cbFormaEmissao, Genericos.FormaEmissaoLista(false), "FormaEmissao", "Id");
            Vincula(cbTipoRodado, Genericos.TipoRodadoLista(), "descricao", "tpRod");
            Vincula(cbTipoCarreceria, Genericos.TipoCarroceriaLista(), "descricao", "tpCar");
            Vincula(cbTipoProprietario, Genericos.TipoProprietarioLista(), "descricao", "tpProp");
            Vincula(cbTipoCarga, Genericos.TipoCargaLista(), "descricao", "tpCarga");
            // cbStatus is bound to the same Genericos.StatusLista(false) that verSituacao
            // searches, with idStatus as value, so AtualizaSituacao can select by id.
            Vincula(cbStatus, Genericos.StatusLista(false), "Descricao", "idStatus");
            cbPais.DataSource = Genericos.PaisesLista();
            cbTipoTransportador.SelectedIndex = -1;
            cbCodMedida.SelectedIndex = -1;

            // the CPF and CNPJ boxes share one spot: CNPJ shows first
            rbCNPJCIOT.Checked = rbCNPJContr.Checked = rbCNPJ.Checked = rbCnpjProprietario.Checked = true;
            // Setting Checked raises CheckedChanged but not Click, so the Click handlers are
            // called here to show the CNPJ box and hide the CPF box of each pair.
            RbCNPJCIOTClick(rbCNPJCIOT, EventArgs.Empty);
            RbCNPJContrClick(rbCNPJContr, EventArgs.Empty);
            RbCNPJClick(rbCNPJ, EventArgs.Empty);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the binding uses them at
        /// once; SelectedIndex -1 comes last because binding a list selects its first item.
        /// </summary>
        private static void Vincula(ComboBox pcombo, System.Collections.IList plista, string pdescricao, string pcodigo)
        {
            pcombo.DisplayMember = pdescricao;
            pcombo.ValueMember = pcodigo;
            pcombo.DataSource = plista;
            pcombo.SelectedIndex = -1;
        }

        /// <summary>Emitente tab: the issuer chosen in frmPrincipal (Genericos.dadosEmitente).</summary>
        private void PreencheEmitente()
        {
            TcEmitentes emit = Genericos.dadosEmitente;
            tbCnpj.Text = emit.Cnpj;
            tbInscEstadual.Text = emit.InscricaoEstadual;
            tbRazaoSocial.Text = emit.RazaoSocial;
            tbNomeFantasia.Text = emit.Fantasia;
            tbLogradouro.Text = emit.Endereco;
            tbNumeroLogradouro.Text = emit.Numero;
            tbComplemento.Text = emit.Complemento;
            tbBairro.Text = emit.Bairro;
            tbCep.Text = emit.Cep;
            tbTelefone.Text = emit.Telefone;
            tbEmail.Text = emit.Email;
            SelecionaTexto(cbUfEmitente, emit.Uf);
            SelecionaTexto(cbUF, emit.Uf);
            // The issuer's municipality combo offers one item built from its code and name; a code
            // that does not parse as an integer becomes 0.
            int cod = 0;
            int.TryParse(emit.MunicipioCod, out cod);
            cbMunEndEmitente.DisplayMember = "MunicipioDes";
            cbMunEndEmitente.ValueMember = "MunicipioCod";
            cbMunEndEmitente.DataSource = new List<MunicipioIBGE> { new MunicipioIBGE { MunicipioCod = cod, MunicipioDes = emit.MunicipioDes } };
        }
        #endregion

        #region Botões
        /// <summary>
        /// Validation comes first; then the record is serialized by TcGravaMdfe and sent to
        /// GravaDadosMdfes under the issuer's CNPJ. There is no catch, so an exception leaves the
        /// method after the finally has reset the cursor and the buttons.
        /// </summary>
        private void BtSalvarClick(object sender, EventArgs e)
        {
            if (!ValidaCampos())
                return;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // MontaChave runs before MontaGravaMdfe assembles the record that gets serialized.
                MontaChave();
                string xml = TcGravaMdfe.Serializa(MontaGravaMdfe());
                Genericos.GravaLog("[frmEmiteMDFe] GravaDadosMdfes idMDFe " + idMDFe);
                TcRetorno.Retorno ret = TcRetorno.Deserializa(Genericos.apiMDFe.GravaDadosMdfes(Genericos.dadosEmitente.Cnpj, xml));
                // A non-empty MgsErro means MDFe_api refused the record: the message is shown and
                // bGravado is not set.
                if (ret.MgsErro != null && !ret.MgsErro.Equals(""))
                {
                    MessageBox.Show("Erro ao gravar o MDF-e!\n\n" + ret.MgsErro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
                // Only from here on may HabilitaBotoes enable transmit and consult;
                // numeroMDFeParmetro now holds the stored id instead of the empty one of a new
                // MDF-e.
                bGravado = true;
                numeroMDFeParmetro = idMDFe.ToString();
                MessageBox.Show("MDF-e " + txtNumero.Text.Trim() + " gravado com sucesso!", "MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Kept in the finally so the buttons follow bGravado after a refused save as well
                // as after a stored one.
                HabilitaBotoes();
            }
        }

        private void BtTransmitirClick(object sender, EventArgs e)
        {
            try
            {
                // Process-wide settings for later HTTP calls: TLS 1.2, and request bodies sent
                // without first waiting for a 100-Continue reply; they are set before enviaMDFe
                // connects.
                System.Net.ServicePointManager.Expect100Continue = false;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                this.Cursor = Cursors.WaitCursor;
                // Transmit stays off for the duration; HabilitaBotoes, called from
                // AtualizaSituacao, decides its state afterwards.
                btTransmitir.Enabled = false;

                // The status enviaSefaz writes back through ref stays in this local; the screen
                // takes its status from AtualizaSituacao in the finally, which rereads it from
                // MDFe_api even if the send threw.
                int status = idStatus;
                new enviaMDFe(idMDFe).enviaSefaz(ref status);
            }
            finally
            {
                AtualizaSituacao();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtConsultaProtocoloClick(object sender, EventArgs e)
        {
            try
            {
                System.Net.ServicePointManager.Expect100Continue = false;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                this.Cursor = Cursors.WaitCursor;
                // The button is turned off during the query and set again by AtualizaSituacao in
                // the finally.
                btConsultaProtocolo.Enabled = false;

                string nRec = "";
                string mensagem = "";
                int status = idStatus;
                // Envia fills the receipt number, status and message by ref; false shows the
                // message as an error, and true shows it as SEFAZ's answer only if it is not
                // empty.
                if (!new mdfeRetRecepcao(idMDFe).Envia(ref nRec, ref status, ref mensagem))
                    MessageBox.Show("Erro no envio de MDF-e '!\n\n" + mensagem, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (mensagem != "")
                    MessageBox.Show(mensagem, "Consulta SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                AtualizaSituacao();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtExportarClick(object sender, EventArgs e)
        {
            // ShowDialog blocks until the export window closes, and the window is disposed right
            // after.
            FrmExportaXml frmExportaXml = new FrmExportaXml(idMDFe, txtChaveAcesso.Text.Trim(), txtNumero.Text.Trim(), Convert.ToString(cbSerieMDFe.SelectedValue));
            frmExportaXml.ShowDialog(this);
            frmExportaXml.Dispose();
        }

        /// <summary>IMPRIME MDFE: the DAMDFE in PDF.</summary>
        private void Button1Click(object sender, EventArgs e)
        {
            EmissorMDFePDF.FrmRelatorioMDFePDF frm_Relatorios = new EmissorMDFePDF.FrmRelatorioMDFePDF();
            // The report form is not shown here; only GeraRelatorioPDF is called on it for idMDFe.
            frm_Relatorios.GeraRelatorioPDF(idMDFe);
        }

        private void BtSairClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Any change must be saved before the MDF-e can be transmitted.</summary>
        private void DesabilitarTransmitir(object sender, EventArgs e)
        {
            // Changes made while the screen is being filled are not user edits, so transmit keeps
            // its state.
            if (bCarregando)
                return;
            btTransmitir.Enabled = false;
            // The color follows the new state, the same way HabilitaBotoes colors every button.
            btTransmitir.BackColor = cor(false);
        }

        /// <summary>
        /// Buttons by status, as the manage screen enables them: save and transmit while pending or
        /// rejected (transmit only once stored), consult while sent or authorized, export and print
        /// once authorized or closed.
        /// </summary>
        private void HabilitaBotoes()
        {
            // PENDENTE or REJEITADO means the MDF-e can still be saved; transmit and consult also
            // need bGravado, which only a successful save on this screen sets.
            bool editavel = verSituacao("PENDENTE, REJEITADO");
            btSalvar.Enabled = editavel;
            btTransmitir.Enabled = editavel && bGravado;
            btConsultaProtocolo.Enabled = verSituacao("ENVIADO, AUTORIZADO") && bGravado;
            btExportar.Enabled = verSituacao("AUTORIZADO, ENCERRADO");
            btImprimeMdfe.Enabled = verSituacao("AUTORIZADO, ENCERRADO");
            // Every status button gets the amber or pale color matching its Enabled state.
            foreach (Button bt in new[] { btSalvar, btTransmitir, btConsultaProtocolo, btExportar, btImprimeMdfe })
                bt.BackColor = cor(bt.Enabled);
        }

        /// <summary>
        /// Looks up the description of idStatus in the status list, upper-cases it and tests
        /// whether it occurs in the comma-separated text; e.g. a description Rejeitado gives
        /// REJEITADO, which occurs in "PENDENTE, REJEITADO". This is a substring test, and an
        /// idStatus missing from the list gives false, which turns every status button off.
        /// </summary>
        private bool verSituacao(string pSituacao)
        {
            foreach (TcStatus st in Genericos.StatusLista(false))
                if (st.idStatus == idStatus)
                    return pSituacao.Contains(st.Descricao.ToUpper());
            return false;
        }

        public Color cor(bool habilitado)
        {
            // Enabled buttons are amber (255, 185, 0); disabled ones are NavajoWhite.
            if (habilitado)
                return Color.FromArgb(255, 185, 0);
            return Color.NavajoWhite;
        }

        /// <summary>Status, history and events after a transmission or a query.</summary>
        private void AtualizaSituacao()
        {
            // Codigo of the answer is the new status id: a null or empty code keeps the current
            // idStatus, and a non-numeric one makes Convert.ToInt32 throw.
            TcRetorno.Retorno ret = TcRetorno.Deserializa(Genericos.apiMDFe.TmdfeRetornaSituacao(Genericos.dadosEmitente.Cnpj, idMDFe));
            if (ret.Codigo != null && !ret.Codigo.Equals(""))
                idStatus = Convert.ToInt32(ret.Codigo);
            cbStatus.SelectedValue = idStatus;
            // History and events are reread so the tabs show the answers to the latest
            // transmission or query.
            PreencheHistorico();
            HabilitaBotoes();
        }
        #endregion

        #region Filtros de teclas
        void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            // 3 = CTRL + C, 22 = CTRL + V
            if (e.KeyChar == 3 || e.KeyChar == 22)
                return;
            // Besides those two keys, only digits and backspace (8) pass; any other key is marked
            // handled and never reaches the box.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                e.Handled = true;
        }

        void SoNumeroVirgulaKeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter with the comma allowed as decimal separator; the copy and paste keys are
            // not let through here.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != ',')
                e.Handled = true;
        }

        /// <summary>The number boxes of the header and of the issuer's address take digits only.</summary>
        void TbKeyPress(object sender, KeyPressEventArgs e)
        {
            SoNumeroKeyPress(sender, e);
        }

        /// <summary>The additional information goes in one XML element: no tab, no line break.</summary>
        void SemTabSemEnter(object sender, KeyPressEventArgs e)
        {
            // Keys 9, 10 and 13 are tab, line feed and carriage return.
            if (e.KeyChar == (char)9 || e.KeyChar == (char)10 || e.KeyChar == (char)13)
                e.Handled = true;
        }
        #endregion

        #region Aba Dados
        private void TxtNumeroTextChanged(object sender, EventArgs e)
        {
            // The number is mirrored into txtNumeroMDFe even during the load, so both boxes always
            // agree; only a user edit reruns MontaChave and turns transmit off.
            txtNumeroMDFe.Text = txtNumero.Text;
            if (bCarregando)
                return;
            MontaChave();
            DesabilitarTransmitir(sender, e);
        }

        private void TxtCodNumericoTextChanged(object sender, EventArgs e)
        {
            // A user edit of the numeric code reruns MontaChave as a number edit does, but
            // transmit keeps its state.
            if (!bCarregando)
                MontaChave();
        }

        private void CbTipoTransportadorSelectedIndexChanged(object sender, EventArgs e)
        {
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>
        /// A transport service provider (tpEmit 1) lists CT-es; any other issuer NF-es, as
        /// mdfeRecepcaoLote writes them.
        /// </summary>
        private void CbTipoEmitenteSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is tpEmit: "1" enables the CT-e group (groupBox16) and disables gbNFe.
            // With nothing selected, Convert.ToString does not give "1", so the NF-e group is the
            // one enabled.
            bool bNFe = !"1".Equals(Convert.ToString(cbTipoEmitente.SelectedValue));
            gbNFe.Enabled = bNFe;
            groupBox16.Enabled = !bNFe;
            DesabilitarTransmitir(sender, e);
        }

        private void CbUfCarregamentoSelectedIndexChanged(object sender, EventArgs e)
        {
            if (bCarregando)
                return;
            // The loading UF's municipalities replace cbMunicipio's list; during the load this
            // waits until FrmEmiteMDFe_Load calls the handler again.
            PreencheMunicipios(cbMunicipio, cbUfCarregamento.Text);
        }

        private void BtIncluirMunicipioClick(object sender, EventArgs e)
        {
            if (cbMunicipio.SelectedIndex < 0)
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbMunicipio.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // At most 50 loading municipalities; the group box caption is the message shown at the
            // limit.
            if (dgvMunicipio.Rows.Count >= 50)
            {
                MessageBox.Show(gbMunicipio.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // A municipality is keyed by its code: one already in the grid is not added twice, and
            // the row is filled by column order as name, UF, code.
            string cod = cbMunicipio.SelectedValue.ToString();
            if (!ExisteNaGrade(dgvMunicipio, "MunicipioCod", cod))
                dgvMunicipio.Rows.Add(cbMunicipio.Text, cbUfCarregamento.Text, cod);
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirMunicipioClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvMunicipio);
        }

        private void BtIncluirUfClick(object sender, EventArgs e)
        {
            if (cbUfPercurso.SelectedIndex < 0)
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbPercurso.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // At most 25 route UFs. The same UF may be added again, and each row is numbered by
            // ProximaSequencia over the Id column.
            if (dgvUfs.Rows.Count >= 25)
            {
                MessageBox.Show(gbUf.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            dgvUfs.Rows.Add(cbUfPercurso.Text, ProximaSequencia(dgvUfs, "Id"));
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirUfClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvUfs);
        }
        #endregion

        #region Aba Emitente
        private void TbRazaoSocialTextChanged(object sender, EventArgs e)
        {
            DesabilitarTransmitir(sender, e);
        }
        #endregion

        #region Rodoviário - veículo de tração, proprietário e condutores
        private void TxtTaraTextChanged(object sender, EventArgs e)
        {
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>The owner's fields are filled only when the owner is not the issuer.</summary>
        private void CkbProprietarioCheckedChanged(object sender, EventArgs e)
        {
            // Checked means the owner is not the issuer, and only then are the owner's fields
            // enabled; this runs for every change of Checked, including the load.
            Control[] campos = { rbCnpjProprietario, rbCpfProprietario, txtCnpjCpfProprietario, txtRntrcProprietario, txtNomeProprietario, txtIEProprietario, cbUfProprietario, cbTipoProprietario };
            foreach (Control c in campos)
                c.Enabled = ckbProprietario.Checked;
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>Unchecked by the user: the issuer owns the vehicle, so the owner's data goes.</summary>
        private void CkbProprietarioClick(object sender, EventArgs e)
        {
            // Click comes from the user after the box has toggled, so Checked already holds the
            // new value; a load that sets Checked from a stored owner never clears the owner's
            // data.
            if (ckbProprietario.Checked)
                return;
            txtCnpjCpfProprietario.Text = txtRntrcProprietario.Text = txtNomeProprietario.Text = txtIEProprietario.Text = "";
            cbUfProprietario.SelectedIndex = -1;
            cbTipoProprietario.SelectedIndex = -1;
        }

        private void BtIncluirCondutorClick(object sender, EventArgs e)
        {
            string cpf = txtCpfCondutor.Text.Trim();
            if (cpf.Equals("") || txtNomeCondutor.Text.Trim().Equals(""))
            {
                // The message names the CPF label when the CPF is empty, otherwise the name label.
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + (cpf.Equals("") ? lbCpfCondutor.Text : lbNomeCondutor.Text) + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            if (!Genericos.ValidaCPF(cpf))
            {
                MessageBox.Show("CPF '" + cpf + "', inválido!", "Erro no Preenchimento do CPF", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                txtCpfCondutor.Focus();
                return;
            }
            // At most 10 drivers; the captions of the two group boxes make the message.
            if (dgvCondutores.Rows.Count >= 10)
            {
                MessageBox.Show(gbCondutores.Text + " " + groupBox3.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // A CPF already in the grid is not added again, but both boxes are cleared either way.
            if (!ExisteNaGrade(dgvCondutores, "Cpf", cpf))
                dgvCondutores.Rows.Add(cpf, txtNomeCondutor.Text.Trim());
            txtCpfCondutor.Text = txtNomeCondutor.Text = "";
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirCondutorClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvCondutores);
        }
        #endregion

        #region Rodoviário - reboques, vale-pedágio (digitados na própria grade)
        // These tabs have no entry fields: INCLUIR adds a row and EDITAR opens the current one
        // for typing in the grid's own columns.
        private void BtIncluirReboqueClick(object sender, EventArgs e)
        {
            // At most 3 trailers. IncluiNaGrade returns the new row's index, and that row's
            // Propriedade cell starts with the text Próprio until it is edited in the grid.
            if (dgvReboque.Rows.Count >= 3)
            {
                MessageBox.Show(groupBox9.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            dgvReboque.Rows[IncluiNaGrade(dgvReboque, "Seq")].Cells["Propriedade"].Value = "Próprio";
        }

        private void BtEditarReboqueClick(object sender, EventArgs e)
        {
            EditaLinha(dgvReboque);
        }

        private void BtExcluirReboqueClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvReboque);
        }

        private void DgvReboqueCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarReboqueClick(sender, e);
        }

        private void BtIncluirValeClick(object sender, EventArgs e)
        {
            // The new voucher row is numbered over Seq_Vale and then filled by typing in the grid;
            // there is no row limit here.
            IncluiNaGrade(dgvValePedagio, "Seq_Vale");
        }

        private void BtEditarValeClick(object sender, EventArgs e)
        {
            EditaLinha(dgvValePedagio);
        }

        private void BtExcluirValeClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvValePedagio);
        }

        private void DgvValePedagioCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarValeClick(sender, e);
        }
        #endregion

        #region Rodoviário - CIOT e contratantes
        private void RbCPFCIOTClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCPF_CIOT, mktCNPJ_CIOT);
        }

        private void RbCNPJCIOTClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCNPJ_CIOT, mktCPF_CIOT);
        }

        private void BtIncluirCIOTClick(object sender, EventArgs e)
        {
            // The CIOT number is required; DocumentoValido then checks the CPF or CNPJ box of the
            // checked option and returns null when it refuses, in which case nothing is added.
            if (txtCIOT2.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbCIOT.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            string doc = DocumentoValido(rbCPFCIOT.Checked ? mktCPF_CIOT : mktCNPJ_CIOT, rbCPFCIOT.Checked, groupBox8.Text);
            if (doc == null)
                return;
            // Row columns in order: CIOT number, CPF or CNPJ, next Seq_CIOT number; then all three
            // boxes are cleared.
            dgvCIOT.Rows.Add(txtCIOT2.Text.Trim(), doc, ProximaSequencia(dgvCIOT, "Seq_CIOT"));
            txtCIOT2.Text = mktCPF_CIOT.Text = mktCNPJ_CIOT.Text = "";
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirCIOTClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvCIOT);
        }

        private void RbCPFContrClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCPF_Contr, mktCNPJ_Contr);
        }

        private void RbCNPJContrClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCNPJ_Contr, mktCPF_Contr);
        }

        private void BtIncluirContrClick(object sender, EventArgs e)
        {
            // Only the CPF or CNPJ is checked; name and foreign id may be empty.
            string doc = DocumentoValido(rbCPFContr.Checked ? mktCPF_Contr : mktCNPJ_Contr, rbCPFContr.Checked, groupBox12.Text);
            if (doc == null)
                return;
            // Row columns in order: document, next Seq_Contratante number, name, foreign id.
            dgvContratante.Rows.Add(doc, ProximaSequencia(dgvContratante, "Seq_Contratante"), txtNomeContratante.Text.Trim(), txtIdEstrangeiro.Text.Trim());
            mktCPF_Contr.Text = mktCNPJ_Contr.Text = txtNomeContratante.Text = txtIdEstrangeiro.Text = "";
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirContrClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvContratante);
        }

        // Handlers the designer generated on these controls' default events; nothing to do on them.
        private void DgvCIOTCellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void DgvContratanteCellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void DgvPagamentosFreteCellContentClick(object sender, DataGridViewCellEventArgs e) { }
        private void GroupBox12Enter(object sender, EventArgs e) { }
        private void GroupBox18Enter(object sender, EventArgs e) { }
        private void TextBox1TextChanged(object sender, EventArgs e) { }
        #endregion

        #region Rodoviário - pagamentos do frete (FrmPagamentosFrete)
        private void BtIncluirInfPagClick(object sender, EventArgs e)
        {
            // A new payment gets the next Seq_Pag number, the emission date text, no payment
            // object, no MDF-e id, and the screen's instalment and component lists.
            if (frm_FrmPagamentosFrete == null)
            {
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(ProximaSequencia(dgvPagamentosFrete, "Seq_Pag"), dtEmissaoMDFe.Text, null, null, listaParcelaPag, listaCompPag, 0);
                frm_FrmPagamentosFrete.Disposed += new EventHandler(frm_FrmPagamentosFrete_Disposed);
                frm_FrmPagamentosFrete.Show();
            }
        }

        private void BtEditarInfPagClick(object sender, EventArgs e)
        {
            // Editing needs a selected row. The payment is found by its Seq_Pag number, and if
            // listaPagFrete has none the window opens without a payment object.
            if (frm_FrmPagamentosFrete == null && dgvPagamentosFrete.CurrentRow != null)
            {
                int seq = Convert.ToInt32(dgvPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value);
                TcPagFrete pagfrete = listaPagFrete.Find(p => p.seq_pagamentos == seq);
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seq, dtEmissaoMDFe.Text, pagfrete, idMDFe.ToString(), listaParcelaPag, listaCompPag, 0);
                frm_FrmPagamentosFrete.Disposed += new EventHandler(frm_FrmPagamentosFrete_Disposed);
                frm_FrmPagamentosFrete.Show();
            }
        }

        private void BtExcluirInfPagClick(object sender, EventArgs e)
        {
            if (dgvPagamentosFrete.CurrentRow == null)
                return;
            int seq = Convert.ToInt32(dgvPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value);
            // the payment goes with its instalments and components
            listaPagFrete.RemoveAll(p => p.seq_pagamentos == seq);
            // The static helpers get the sequence number and the current lists, and what they
            // return replaces the screen's instalment and component lists before the row goes.
            listaParcelaPag = FrmPagamentosFrete.ExcluirParcelaPagamento(seq, listaParcelaPag);
            listaCompPag = FrmPagamentosFrete.ExcluirCompPagamento(seq, listaCompPag);
            ExcluiLinha(dgvPagamentosFrete);
        }

        public void frm_FrmPagamentosFrete_Disposed(object sender, EventArgs e)
        {
            // the instalments and components were kept in FrmPagamentosFrete's lists
            listaParcelaPag = FrmPagamentosFrete.listaParcelaPag ?? listaParcelaPag;
            listaCompPag = FrmPagamentosFrete.listaCompPag ?? listaCompPag;
            // Each payment of the closed window replaces any with the same seq_pagamentos, so an
            // edited payment is not listed twice; the grid is rebuilt and transmit turned off only
            // when the window returned payments.
            if (frm_FrmPagamentosFrete.listaPagamentosFrete != null)
            {
                foreach (TcPagFrete pag in frm_FrmPagamentosFrete.listaPagamentosFrete)
                {
                    listaPagFrete.RemoveAll(p => p.seq_pagamentos == pag.seq_pagamentos);
                    listaPagFrete.Add(pag);
                }
                if (frm_FrmPagamentosFrete.listaPagamentosFrete.Count > 0)
                {
                    PreenchePagamentos();
                    DesabilitarTransmitir(sender, e);
                }
            }
            // Cleared last, so INCLUIR and EDITAR can open a new window.
            frm_FrmPagamentosFrete = null;
        }
        #endregion

        #region Informações dos documentos - municípios de descarregamento
        private void CbUfMunDescarregamentoSelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside the load, the unloading UF fills cbMunDeDescarregamento with its
            // municipalities.
            if (bCarregando)
                return;
            PreencheMunicipios(cbMunDeDescarregamento, cbUfMunDescarregamento.Text);
        }

        private void BtIncluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
            // The unloading UF of the Dados tab must be chosen first; lbAviso holds the message.
            if (cbUfDescarregamento.SelectedIndex < 0)
            {
                MessageBox.Show(lbAviso.Text, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            if (cbMunDeDescarregamento.SelectedIndex < 0)
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbMunDescarregamento.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // At most 100 unloading municipalities; a code already in the grid is skipped, and
            // rows are filled as UF, name, code.
            if (dgvMunDeDescarregamento.Rows.Count >= 100)
            {
                MessageBox.Show(gbMunDeDescarregamento.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            string cod = cbMunDeDescarregamento.SelectedValue.ToString();
            if (!ExisteNaGrade(dgvMunDeDescarregamento, "MunicipioCodi", cod))
                dgvMunDeDescarregamento.Rows.Add(cbUfMunDescarregamento.Text, cbMunDeDescarregamento.Text, cod);
            // The NF-e and CT-e tabs offer only unloading municipalities, so their UF lists are
            // refreshed after each change.
            PreencheUfDocumentos();
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>A municipality whose documents are still listed is not removed.</summary>
        private void BtExcluirMunDeDescarregamentoClick(object sender, EventArgs e)
        {
            if (dgvMunDeDescarregamento.CurrentRow == null)
                return;
            string cod = Celula(dgvMunDeDescarregamento.CurrentRow, "MunicipioCodi");
            // Documents hold their unloading municipality's code in cMunDescarga; any match blocks
            // the removal, so no document is left without its municipality.
            if (listaDocumentos.Exists(d => d.cMunDescarga == cod))
            {
                MessageBox.Show("Município '" + Celula(dgvMunDeDescarregamento.CurrentRow, "MunicipioDesc") + "' possui documentos relacionados! Exclua os documentos antes do município.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            ExcluiLinha(dgvMunDeDescarregamento);
            PreencheUfDocumentos();
        }
        #endregion

        #region Informações dos documentos - NF-e e CT-e
        private void TbpNfeEnter(object sender, EventArgs e)
        {
            // Entering either document tab refreshes its UF list from the current unloading
            // municipalities.
            PreencheUfDocumentos();
        }

        private void TbpCTeEnter(object sender, EventArgs e)
        {
            PreencheUfDocumentos();
        }

        private void CbUfNFeSelectedIndexChanged(object sender, EventArgs e)
        {
            // A UF chosen on a document tab refills that tab's municipality box through
            // PreencheMunDocumentos; choosing a municipality then lists its documents.
            PreencheMunDocumentos(cbMunNFe, cbUfNFe.Text);
        }

        private void CbUFCTeSelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheMunDocumentos(cbMunCTe, cbUFCTe.Text);
        }

        private void CbMunNFeSelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheDocumentos();
        }

        private void CbMunCTeSelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheDocumentos();
        }

        /// <summary>SELECIONAR NF-E: the ERP's NF-es of the issuer, for the selected municipality.</summary>
        private void BtSelNFeDMSClick(object sender, EventArgs e)
        {
            // Opens only when no picker is open and MunicipioDocumentoSelecionado accepts the NF-e
            // tab's selection.
            if (frm_FrmNFeDms == null && MunicipioDocumentoSelecionado(true))
            {
                frm_FrmNFeDms = new FrmNFeDms();
                frm_FrmNFeDms.Disposed += new EventHandler(frm_FrmNFeDms_Disposed);
                frm_FrmNFeDms.Show();
            }
        }

        public void frm_FrmNFeDms_Disposed(object sender, EventArgs e)
        {
            // Every NF-e picked goes to the municipality selected in cbMunNFe when the picker
            // closes, which is the selection at that moment, not at opening.
            foreach (DadosNFe nfe in frm_FrmNFeDms.listaNFe)
                IncluiDocumento(nfe, Convert.ToString(cbMunNFe.SelectedValue));
            frm_FrmNFeDms = null;
            PreencheDocumentos();
        }

        /// <summary>INCLUIR of the NF-e and of the CT-e tab (the sender tells which).</summary>
        private void BtIncluirNFeClick(object sender, EventArgs e)
        {
            // Both INCLUIR buttons share this handler: any sender other than btIncluirCTe means
            // the NF-e tab.
            bool bNFe = sender != btIncluirCTe;
            if (frm_FrmNFeManutencao == null && MunicipioDocumentoSelecionado(bNFe))
            {
                // Kept for frm_FrmNFeManutencao_Disposed, which runs after this method has
                // returned and needs the tab and the mode.
                bDocNFe = bNFe;
                bEditandoDoc = false;
                // The new document gets ProximoSeqDocumento as its sequence number.
                frm_FrmNFeManutencao = new FrmNFeManutencao(idMDFe, ProximoSeqDocumento(), bNFe);
                frm_FrmNFeManutencao.Disposed += new EventHandler(frm_FrmNFeManutencao_Disposed);
                frm_FrmNFeManutencao.Show();
            }
        }

        private void BtEditarNFeClick(object sender, EventArgs e)
        {
            // The CT-e tab is chosen by its EDITAR button or by a double-click on dgvCTes, which
            // passes the grid as sender.
            bool bNFe = sender != BtEditarCTe && sender != dgvCTes;
            DataGridView grade = bNFe ? dgvNFes : dgvCTes;
            if (frm_FrmNFeManutencao != null || grade.CurrentRow == null)
                return;
            // The document is found by the text of the row's sequence column; a row with no
            // matching document opens nothing.
            TcNfe doc = listaDocumentos.Find(d => d.seq_nfe == Celula(grade.CurrentRow, bNFe ? "seqnfe" : "seqnfeCTe"));
            if (doc == null)
                return;
            bDocNFe = bNFe;
            bEditandoDoc = true;
            // The maintenance form gets the document's fields and this screen's own unit and seal
            // lists; Convert.ToInt32 throws if indreentrega or seq_nfe is not numeric.
            frm_FrmNFeManutencao = new FrmNFeManutencao(bNFe, doc.ChaveAcesso, doc.Emissao, doc.Destinatario, doc.valor, Convert.ToInt32(doc.indreentrega),
                idMDFe, Convert.ToInt32(doc.seq_nfe), true, listaUnidTransp, listaLacreUnidTransp, listaUnidCarga, listaLacreUnidCarga);
            frm_FrmNFeManutencao.Disposed += new EventHandler(frm_FrmNFeManutencao_Disposed);
            frm_FrmNFeManutencao.Show();
        }

        public void frm_FrmNFeManutencao_Disposed(object sender, EventArgs e)
        {
            // The field is cleared before anything else so another window can open even when this
            // handler returns early.
            FrmNFeManutencao frm = frm_FrmNFeManutencao;
            frm_FrmNFeManutencao = null;
            if (bEditandoDoc)
            {
                // edited on this screen's own lists; the load units may come back as new lists
                listaUnidCarga = frm.listaUnidCarga ?? listaUnidCarga;
                listaLacreUnidCarga = frm.listaLacreUnidCarga ?? listaLacreUnidCarga;
            }
            // With no document returned, nothing else changes.
            if (frm.listaNFe == null || frm.listaNFe.Count == 0)
                return;

            DadosNFe nfe = frm.listaNFe[0];
            // A document with the same sequence number is updated in place, copying only emission,
            // recipient, value and the reentrega indicator; otherwise it is added under the
            // municipality of the tab that opened the window.
            TcNfe doc = listaDocumentos.Find(d => d.seq_nfe == nfe.seqnfe.ToString());
            if (doc != null)
            {
                doc.Emissao = nfe.Emissao.Trim();
                doc.Destinatario = nfe.CPFCNPJDestinatario;
                doc.valor = nfe.Valor.ToString();
                doc.indreentrega = nfe.indReentrega.ToString();
            }
            else if (IncluiDocumento(nfe, Convert.ToString((bDocNFe ? cbMunNFe : cbMunCTe).SelectedValue)))
            {
                // a new document brings its own transport units
                listaUnidTransp.AddRange(frm.listaUnidTransp);
                listaLacreUnidTransp.AddRange(frm.listaLacreUnidTranspMan);
                listaUnidCarga.AddRange(frm.listaUnidCarga);
                listaLacreUnidCarga.AddRange(frm.listaLacreUnidCarga);
            }
            // The grid is rebuilt from listaDocumentos and transmit turned off, whether a document
            // was updated or added.
            PreencheDocumentos();
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirNFeClick(object sender, EventArgs e)
        {
            bool bNFe = sender != BtExcluirCTe;
            DataGridView grade = bNFe ? dgvNFes : dgvCTes;
            if (grade.CurrentRow == null)
                return;
            // Sequence numbers are compared as text on documents and transport units and as
            // integers on seals and load units, hence both forms; a non-numeric cell makes
            // Convert.ToInt32 throw before anything is removed.
            string seq = Celula(grade.CurrentRow, bNFe ? "seqnfe" : "seqnfeCTe");
            int iseq = Convert.ToInt32(seq);
            // The document is removed with its transport units, load units and their seals.
            listaDocumentos.RemoveAll(d => d.seq_nfe == seq);
            listaUnidTransp.RemoveAll(u => u.seq_nfe == seq);
            listaLacreUnidTransp.RemoveAll(l => l.seq_nfe == iseq);
            listaUnidCarga.RemoveAll(u => u.seq_nfe == iseq);
            listaLacreUnidCarga.RemoveAll(l => l.seq_nfe == iseq);
            PreencheDocumentos();
            DesabilitarTransmitir(sender, e);
        }

        private void DgvNFesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarNFeClick(sender, e);
        }

        private void DgvCTesCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarNFeClick(sender, e);
        }
        #endregion

        #region Seguro da carga (digitado na própria grade)
        private void BtIncluirSeguroClick(object sender, EventArgs e)
        {
            // The new insurance row is numbered over seq_seguro and filled by typing in the grid.
            IncluiNaGrade(dgvSeguroCarga, "seq_seguro");
        }

        private void BtEditarSeguroClick(object sender, EventArgs e)
        {
            EditaLinha(dgvSeguroCarga);
        }

        private void BtExcluirSeguroClick(object sender, EventArgs e)
        {
            if (dgvSeguroCarga.CurrentRow == null)
                return;
            // Endorsements carry the insurance row's seq_seguro text and are removed with it.
            string seq = Celula(dgvSeguroCarga.CurrentRow, "seq_seguro");
            listaAverbSeguro.RemoveAll(a => a.seq_seguro == seq);
            ExcluiLinha(dgvSeguroCarga);
        }

        private void DgvSeguroCargaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BtEditarSeguroClick(sender, e);
        }
        #endregion

        #region Produto predominante
        private void CbTipoCargaSelectedIndexChanged(object sender, EventArgs e)
        {
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>LIMPAR CAMPOS: no predominant product.</summary>
        private void BtExcluiProdPreClick(object sender, EventArgs e)
        {
            // Clears the cargo type and every product and location box.
            cbTipoCarga.SelectedIndex = -1;
            foreach (TextBox tb in new[] { txtDescricaoProd, txtGtin, txtNCM, txtCEPCarrega, txtLatitude, txtLongitude, txtCEPDescarrega, txtLatitudeDes, txtLongitudeDes })
                tb.Text = "";
            DesabilitarTransmitir(sender, e);
        }
        #endregion

        #region Totalizadores, autorizados e lacres
        private void RbCpfClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCPFAutorizXML, mktCNPJAutorizXML);
        }

        private void RbCNPJClick(object sender, EventArgs e)
        {
            AlternaDocumento(mktCNPJAutorizXML, mktCPFAutorizXML);
        }

        private void BtIncluirAutDownXMLClick(object sender, EventArgs e)
        {
            string doc = DocumentoValido(rbCpf.Checked ? mktCPFAutorizXML : mktCNPJAutorizXML, rbCpf.Checked, gbAutParaDownloadXML.Text);
            if (doc == null)
                return;
            // A CPF or CNPJ already listed is not added twice; the boxes are cleared either way.
            if (!ExisteNaGrade(dgvNroDocumento, "cpf_cnpj", doc))
                dgvNroDocumento.Rows.Add(doc);
            mktCPFAutorizXML.Text = mktCNPJAutorizXML.Text = "";
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirAutDownXMLClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvNroDocumento);
        }

        private void BtIncluirLacreClick(object sender, EventArgs e)
        {
            if (txtNroLacre.Text.Trim().Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo '" + lbLacres.Text + "'!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // Seals are added as typed, with no row limit or duplicate test.
            dgvLacre.Rows.Add(txtNroLacre.Text.Trim());
            txtNroLacre.Text = "";
            DesabilitarTransmitir(sender, e);
        }

        private void BtExcluirLacreClick(object sender, EventArgs e)
        {
            ExcluiLinha(dgvLacre);
        }

        /// <summary>The value box has no mask, so nothing is rejected.</summary>
        private void TxtVlrTotalMercdTranspMaskInputRejected(object sender, MaskInputRejectedEventArgs e) { }

        /// <summary>The value with two decimals, as the other value boxes show it.</summary>
        private void TxtVlrTotalMercdTranspValidated(object sender, EventArgs e)
        {
            decimal valor;
            // Parsing and formatting use the current culture; under a Brazilian culture, for
            // example, 1234,5 becomes 1.234,50, which parses back to the same value. Text that
            // does not parse is left as typed.
            if (decimal.TryParse(txtVlrTotalMercdTransp.Text.Trim(), out valor))
                txtVlrTotalMercdTransp.Text = valor.ToString("N2");
            DesabilitarTransmitir(sender, e);
        }

        /// <summary>The gross weight is a number with up to four decimals.</summary>
        private void TxtPBTMercTransValidating(object sender, CancelEventArgs e)
        {
            decimal peso;
            // An empty weight is accepted; a non-numeric one shows a message and cancels
            // validation, so the focus stays in the box.
            if (txtPBTMercTrans.Text.Trim().Equals(""))
                return;
            if (!decimal.TryParse(txtPBTMercTrans.Text.Trim(), out peso))
            {
                MessageBox.Show("'" + lbPesoBrutoTotCarga.Text + "' inválido!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
                return;
            }
            // Reformatted with four decimals in the current culture; under a Brazilian culture,
            // for example, 12,5 becomes 12,5000.
            txtPBTMercTrans.Text = peso.ToString("N4");
        }
        #endregion

        #region Abas, histórico e eventos
        private void TbcPrincipalSelected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tbpInfDocumentos)
            {
                // unloading municipalities belong to the unloading UF of the Dados tab
                lbAviso.Visible = cbUfDescarregamento.SelectedIndex < 0;
                // When the two differ, the documents tab's UF is aligned with the Dados tab before
                // the UF lists of the document tabs are refreshed.
                if (!lbAviso.Visible && cbUfMunDescarregamento.Text != cbUfDescarregamento.Text)
                    SelecionaTexto(cbUfMunDescarregamento, cbUfDescarregamento.Text);
                PreencheUfDocumentos();
            }
            else if ((e.TabPage == tbHistorico || e.TabPage == tbEventos) && bGravado)
            {
                // History and events exist only for a stored MDF-e, so they are read only once
                // bGravado is set.
                PreencheHistorico();
            }
        }

        private void DgvHistoricoSelectionChanged(object sender, EventArgs e)
        {
            // Selection events can arrive while the form is closing, and the detail grid is left
            // alone then.
            if (Disposing)
                return;
            // The detail grid is emptied first, so it stays empty when no row is selected.
            dgvRetornoSefaz.Rows.Clear();
            if (dgvHistorico.CurrentRow == null)
                return;
            string idHistorico = Celula(dgvHistorico.CurrentRow, "idHistorico");
            // Answers belong to a history row through the text of idHistorico; each answer adds
            // its parameter code and value.
            foreach (TcHistRetSefaz ret in listaHistRetSefaz.Where(r => r.idHistorico == idHistorico))
                dgvRetornoSefaz.Rows.Add(ret.paramcod, ret.paravalor);
        }

        private void DgvEventoSelectionChanged(object sender, EventArgs e)
        {
            if (Disposing)
                return;
            dgvRetornoEvento.Rows.Clear();
            if (dgvEvento.CurrentRow == null)
                return;
            string idEvento = Celula(dgvEvento.CurrentRow, "idevento");
            // Event answers are matched the same way, through the text of idevento.
            foreach (TcEvenRetSefaz ret in listaEvenRetSefaz.Where(r => r.idevento == idEvento))
                dgvRetornoEvento.Rows.Add(ret.paramcod, ret.paravalor);
        }
        #endregion
    }
}
