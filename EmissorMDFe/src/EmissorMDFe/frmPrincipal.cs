/*
 * Main MDI window of the MDF-e issuer: on load it opens and checks the database connection, points
 * the API client at the configured URL, then fills the header labels and turns the MDF-e menu
 * items on or off depending on whether an issuer CNPJ is loaded. Each child screen (emission,
 * issuer, management) is opened one at a time: the menu click closes every MDI child first,
 * creates the form, keeps it in a field, and that form's Disposed handler sets the field back to
 * null. The management screen can hand off to the emission screen through the static flag and
 * number set by FecharFormulariosFilhos, which frm_gerenciaMDFe_Disposed reads and then clears.
 * The database connection is closed on both FormClosed and Disposed.
 */
using System; using System.Data; using System.Windows.Forms; using System.Xml; using System.Web;
using System.IO; using System.Configuration; using System.Text; using System.Diagnostics; using System.Drawing; using System.Runtime.InteropServices;
using System.Drawing.Imaging; using System.Net; using System.Security.Cryptography.X509Certificates; using System.Net.Security;

using MessagingToolkit.QRCode;
using MessagingToolkit.QRCode.Codec;

namespace EmissorMDFe
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Used only by chamaTelaEmitetes, which must get a successful setaDLL before the issuer
        /// screen is opened; on failure the error text is shown and nothing is opened.
        /// </summary>
        ControleDLL controledll = new ControleDLL();

        /// <summary>
        /// Set true in FrmPrincipalLoad and cleared when the connection fails; DefineEmitente opens
        /// the issuer screen only while it is true and no CNPJ is loaded, then clears it, so that
        /// automatic opening happens at most once after load.
        /// </summary>
        bool chamaFrmEmitentes =  false;
        /// <summary>
        /// Each child-form field is non-null only while that form is alive; the click handlers test
        /// it for null so a second click does not create a second copy.
        /// </summary>
        public frmEmiteMDFe frm_emiteMDFe = null;
        public frmEmitentes frm_emitentes = null;
        public FrmParametrosGerais frm_parametros = null;
        public frmGerenciaMDFe frm_gerenciaMDFe = null;
        public FrmMensagemHint frm_mensagemhint = null;

        /// <summary>
        /// Static so the static FecharFormulariosFilhos can set them; the pair carries the MDF-e
        /// number from the management screen to the emission screen opened after it closes.
        /// </summary>
        static private bool abreEmiteMDFeValor;
        static private string numeroMDFeParmValor;

        static public bool abreEmiteMDFe
        {
            get { return abreEmiteMDFeValor; }
            set { abreEmiteMDFeValor = value; }
        }
        static public string numeroMDFeParm
        {
            get { return numeroMDFeParmValor; }
            set { numeroMDFeParmValor = value; }
        }

        /// <summary>
        /// The Disposed handler closes the database connection; FrmPrincipalFormClosed closes it as
        /// well, so both paths out of the window release it.
        /// </summary>
        public frmPrincipal()
        {
            InitializeComponent();

            //Carregado o Evento de FORM disposed para finalizar o que precisar ao sair do sistema
            this.Disposed += new System.EventHandler(FrmPrincipal_Disposed);
        }

        /// <summary>
        /// Either shows the loaded issuer in the header and enables the three MDF-e menu items, or
        /// disables them and, on the first call after load, opens the issuer screen so an issuer
        /// can be chosen.
        /// </summary>
        public void DefineEmitente(string CNPJ)
        {
            Genericos.GravaLog("[DefineEmitente] ini");

            try
            {
                // A null, empty or whitespace-only CNPJ counts as no issuer; for example "   "
                // trims to "" and takes the else branch.
                if (Genericos.dadosEmitente.Cnpj != null && !Genericos.dadosEmitente.Cnpj.Trim().Equals(""))
                {
                    lbNroCNPJ.Text = Genericos.dadosEmitente.Cnpj;

                    //verificando o nome da empresa emitente
                    lbRazaoSocial.Text = Genericos.dadosEmitente.RazaoSocial;
                    lbNroIE.Text = Genericos.dadosEmitente.InscricaoEstadual;
                    // The certificate expiry text comes from Genericos.retornaValidadeCertificado
                    // for this CNPJ, so it changes whenever the issuer changes.
                    lbCertificadoVencimento.Text = Genericos.retornaValidadeCertificado(Genericos.dadosEmitente.Cnpj);
                    emitirMDFeToolStripMenuItem.Enabled = true;
                    gerenciarMDFeToolStripMenuItem.Enabled = true;
                    consultarMDFeToolStripMenuItem.Enabled = true;
                }
                else
                {
                    emitirMDFeToolStripMenuItem.Enabled = false;
                    gerenciarMDFeToolStripMenuItem.Enabled = false;
                    consultarMDFeToolStripMenuItem.Enabled = false;
                    if (chamaFrmEmitentes)
                    {
                       Genericos.GravaLog("[DefineEmitente] chamaTelaEmitetes");
                       chamaTelaEmitetes();
                    }

                    // Cleared even when it was already false, so later calls with no issuer only
                    // disable the menus.
                    chamaFrmEmitentes = false;
                    
                }
                Genericos.GravaLog("[DefineEmitente] fim");
            }
            catch (Exception e)
            {
                // Errors are only logged; labels and menu items may be left partly updated.
                Genericos.GravaLog("[DefineEmitente] ERRO: " + e.ToString());
            }
        }

        //Nova MDFe
        void EmitirMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Calls FecharFormulariosFilhos with an empty number, which closes every MDI child
            // without setting up a handoff, then opens a blank emission screen.
            if (frm_emiteMDFe == null)
            {
                //Fechando outros forms abertos
                FecharFormulariosFilhos("");
                //Abrindo o FRM
                frm_emiteMDFe = new frmEmiteMDFe("");
                frm_emiteMDFe.StartPosition = FormStartPosition.CenterParent;
                frm_emiteMDFe.MdiParent = this;
                //CArga de eventos Disposed
                frm_emiteMDFe.Disposed += new System.EventHandler(frm_emiteMDFe_Disposed);
                //Exibindo o FRM
                frm_emiteMDFe.Show();
                //Refresh no form
                frm_emiteMDFe.WindowState = FormWindowState.Minimized;
                // Setting Minimized and then Maximized after Show makes the child redraw filling
                // the MDI client area.
                frm_emiteMDFe.WindowState = FormWindowState.Maximized;
            }
        }

        //TELA DE EMITENTES
        private void chamaTelaEmitetes()
        {
            Genericos.GravaLog("[chamaTelaEmitetes] ini");
            try
            {
                if (frm_emitentes == null)
                {
                    string erro = "";

                    // The DLL check runs before other children are closed, so on failure whatever
                    // screen was open stays open.
                    if (!controledll.setaDLL(ref erro))
                    {
                        MessageBox.Show(erro, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //Fechando outros forms abertos
                    FecharFormulariosFilhos("");
                    //Abrindo o FRM
                    frm_emitentes = new frmEmitentes(this);
                    frm_emitentes.StartPosition = FormStartPosition.CenterParent;
                    frm_emitentes.MdiParent = this;
                    //Carga de eventos Disposed
                    frm_emitentes.Disposed += new System.EventHandler(frm_emitentes_Disposed);
                    //Exibindo o FRM
                    frm_emitentes.Show();
                    //Refresh no form
                    frm_emitentes.WindowState = FormWindowState.Minimized;
                    frm_emitentes.WindowState = FormWindowState.Maximized;
                }
                Genericos.GravaLog("[chamaTelaEmitetes] fim");
            }
            catch (Exception e)
            {
                // Exceptions are logged only; frm_emitentes may already hold a form that was
                // created but not shown.
                Genericos.GravaLog("[chamaTelaEmitetes] ERRO: " + e.ToString());
            }
        }
        //DADOS DO EMITENTE
        private void DadosEmitenteToolStripMenuItemClick(object sender, EventArgs e)
        {
            this.chamaTelaEmitetes();
        }

        //Gerenciar MDFe
        void GerenciarMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (frm_gerenciaMDFe == null)
            {
                //Fechando outros forms abertos
                FecharFormulariosFilhos("");
                //Abrindo o FRM
                frm_gerenciaMDFe = new frmGerenciaMDFe();
                frm_gerenciaMDFe.StartPosition = FormStartPosition.CenterParent;
                frm_gerenciaMDFe.MdiParent = this;
                frm_gerenciaMDFe.Disposed += new System.EventHandler(frm_gerenciaMDFe_Disposed);
                frm_gerenciaMDFe.Show();
                //Refresh no form
                frm_gerenciaMDFe.WindowState = FormWindowState.Minimized;
                frm_gerenciaMDFe.WindowState = FormWindowState.Maximized;
            }
        }

        //Fechando Formulários Filhos
        public static void FecharFormulariosFilhos(string numeroMDFe)
        {
            // A non-empty number arms the handoff read by frm_gerenciaMDFe_Disposed; an empty one
            // just closes children. The loop below runs from the last index down because each
            // Close removes a form from Application.OpenForms.
            if(!numeroMDFe.Equals(""))
            {
                //Informações para abrir o FRM
                abreEmiteMDFe = true;
                numeroMDFeParm = numeroMDFe;
            }
            
            //Fechando a tela do form
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].IsMdiChild == true)
                    Application.OpenForms[i].Close();
        }
        //REGRAS DISPOSED
        public void frm_emiteMDFe_Disposed(object sender, EventArgs e)
        {
            // Reset so the next menu click can open a new emission screen.
            frm_emiteMDFe = null;
        }
        //Tratamento no retorno do Form de emitentes

        public void frm_emitentes_Disposed(object sender, EventArgs e)
        {
            // Runs after the issuer screen closes, so the labels and menu enablement reflect
            // whatever issuer that screen saved. The issuer data is read from
            // Genericos.dadosEmitente, not from the CNPJ argument.
            // Mono raises Disposed twice for a closed MDI child; one choice is handled once.
            ((Form)sender).Disposed -= frm_emitentes_Disposed;
            // Refreshes the header and menu state with the issuer the closed screen left in
            // Genericos.dadosEmitente before the field is cleared.
            this.DefineEmitente(Genericos.dadosEmitente.Cnpj);
            frm_emitentes = null;
            // A hint screen is opened as an MDI child each time the issuer screen closes, built
            // from the current CNPJ, which may be null if none was chosen.
            frm_mensagemhint = new FrmMensagemHint(Genericos.dadosEmitente.Cnpj);
            frm_mensagemhint.StartPosition = FormStartPosition.CenterParent;
            frm_mensagemhint.MdiParent = this;
            frm_mensagemhint.Show();
            //Refresh no form
            frm_mensagemhint.WindowState = FormWindowState.Minimized;
            frm_mensagemhint.WindowState = FormWindowState.Maximized;
        }

        public void frm_parametros_Disposed(object sender, EventArgs e)
        {
            frm_parametros = null;
        }

        public void FrmPrincipal_Disposed(object sender, EventArgs e)
        {
            // Runs when this window is disposed, including the Dispose call in FrmPrincipalLoad
            // after a version mismatch.
            ControleBanco.fechaConexao();
        }

        //FRM MDFe
        public void frm_gerenciaMDFe_Disposed(object sender, EventArgs e)
        {
            // Cleared before the handoff check, so the management screen can be reopened even if
            // opening the emission screen below fails.
            frm_gerenciaMDFe = null;
            //Redirecionado para tela da MDFe
            if (abreEmiteMDFe)
            {
                //Abrindo o FRM
                frm_emiteMDFe = new frmEmiteMDFe(numeroMDFeParm);
                frm_emiteMDFe.StartPosition = FormStartPosition.CenterParent;
                frm_emiteMDFe.MdiParent = this;
                //CArga de eventos Disposed
                frm_emiteMDFe.Disposed += new System.EventHandler(frm_emiteMDFe_Disposed);
                //Exibindo o FRM
                frm_emiteMDFe.Show();
                //Refresh no form
                frm_emiteMDFe.WindowState = FormWindowState.Minimized;
                frm_emiteMDFe.WindowState = FormWindowState.Maximized;
            }
            // Both values are reset whether or not a handoff happened, so a later plain close of
            // the management screen does not reopen the emission screen.
            numeroMDFeParm = "";
            abreEmiteMDFe = false;
        }

        //Sair do sistema
        void SairToolStripMenuItemClick(object sender, EventArgs e)
        {
            Application.Exit();
        }
        //Teste de conexão
        void TestaConexaoToolStripMenuItemClick(object sender, EventArgs e)
        {
            string erro = "";
            // Only the boolean result is used; any text ValidaConexao writes to erro is not shown
            // here.
            if (ControleBanco.ValidaConexao(ref erro))
                MessageBox.Show("Conexão OK!", "Teste de Conexão", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Verifique os parâmetros de comunicação/BD!", "Teste de Conexão", MessageBoxButtons.OK,  MessageBoxIcon.Warning);
        }

        void FrmPrincipalFormClosed(object sender, FormClosedEventArgs e)
        {
            ControleBanco.fechaConexao();
        }

        void GeraisToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Shown modally and disposed right after, because a form shown with ShowDialog is
            // hidden rather than disposed when it closes.
            FrmParametrosGerais frmParametros = new FrmParametrosGerais();
            frmParametros.ShowDialog();
            frmParametros.Dispose();
        }

        //Consulta MDFe
        void ConsultarMDFeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Modal like the parameters screen, and disposed explicitly for the same reason.
            FrmConMDFeNaoEncerradas FrmConMDFeNaoEncerradas = new FrmConMDFeNaoEncerradas();
            FrmConMDFeNaoEncerradas.ShowDialog();
            FrmConMDFeNaoEncerradas.Dispose();
        }

        /// <summary>
        /// Startup order matters: the connection must be opened before the API URL is read from
        /// Genericos.dadosBD, and validated before DefineEmitente queries issuer data.
        /// </summary>
        void FrmPrincipalLoad(object sender, EventArgs e)
        {
            Genericos.GravaLog("[FrmPrincipalLoad] ini");
            string erro = "";

            //Verificando versão do sistema
            lblVersao.Text = Genericos.versaoMDFeTela();
            Genericos.AbreLog();
            //Habilitando chama de tela inicial
            chamaFrmEmitentes = true;

            //Carregando conexão com os dados do Arquivo de configuração
            ControleBanco.abreConexao(ref erro);
            // A non-empty erro means the connection did not open; DefineEmitente is then never
            // called, so the header keeps its resource text and the closing log line is skipped.
            if (erro != "")
            {
                MessageBox.Show(erro, "Conexão BD", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //aqui esta carregando a url do portal
                Genericos.apiMDFe.Url = Genericos.dadosBD.UrlApi;

                //Valida se esta tudo ok com conexão com o banco de dados
                if (!ControleBanco.ValidaConexao(ref erro))
                {
                    chamaFrmEmitentes = false;
                    MessageBox.Show(erro, "Conexão com o banco de dados", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // ValidaConexao can return true and still put text in erro; that case is
                    // treated as a system and database version mismatch, and the window disposes
                    // itself, which also closes the connection.
                    if (erro != "")
                    {
                        chamaFrmEmitentes = false;
                        MessageBox.Show(erro, "Relação de Versão do sistema com o Banco de Dados!", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        this.Dispose();
                        return;
                    }

                    // With chamaFrmEmitentes still true, this opens the issuer screen when no
                    // issuer is loaded.
                    DefineEmitente("");
                }
                Genericos.GravaLog("[FrmPrincipalLoad] fim");
            }
        }

        void EmitirMDFeToolStripMenuItemMouseMove(object sender, MouseEventArgs e)
        {
            // Paints the item orange while the mouse moves over it.
            emitirMDFeToolStripMenuItem.ForeColor = Color.Orange;
        }

        private void ManifestoEltetrônicoToolStripMenuItemClick(object sender, EventArgs e)
        {
            manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.Orange;
        }

        /// <summary>
        /// Each top-level menu turns orange while its drop-down is open and back to black when it
        /// closes; tsmAjuda uses NoneDropDownClosed and TsmAjudaDropDownOpened.
        /// </summary>
        void ManifestoEltetrônicoToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.Black;
        }

        void ManifestoEltetrônicoToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            manifestoEltetrônicoToolStripMenuItem.ForeColor = Color.Orange;
        }

        void EmitenteToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            emitenteToolStripMenuItem.ForeColor = Color.Black;
        }

        void EmitenteToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            emitenteToolStripMenuItem.ForeColor = Color.Orange;
        }

        void SistemaToolStripMenuItemDropDownClosed(object sender, EventArgs e)
        {
            sistemaToolStripMenuItem.ForeColor = Color.Black;
        }

        void SistemaToolStripMenuItemDropDownOpened(object sender, EventArgs e)
        {
            sistemaToolStripMenuItem.ForeColor = Color.Orange;
        }

        void NoneDropDownClosed(object sender, EventArgs e)
        {
            tsmAjuda.ForeColor = Color.Black;
        }

        void TsmAjudaDropDownOpened(object sender, EventArgs e)
        {
            tsmAjuda.ForeColor = Color.Orange;
        }

        void PictureBox1Click(object sender, EventArgs e)
        {
            // Opens the address with the shell's default handler; an exception from Process.Start
            // is not caught here.
            Process.Start("http://www.fornecedor.example");
        }

        void MenuStrip1ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            
        }

        void PictureBox2Click(object sender, EventArgs e)
        {
            
        }

        void ParâmetrosToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Opens the same parameters screen as GeraisToolStripMenuItemClick, modally and
            // disposed afterwards.
            FrmParametrosGerais frmParametros = new FrmParametrosGerais();
            frmParametros.ShowDialog();
            frmParametros.Dispose();
        }

        private void EmitenteToolStripMenuItemClick(object sender, EventArgs e)
        {
            
        }

        void LblVersaoClick(object sender, EventArgs e)
        {
            
        }
    }
}
