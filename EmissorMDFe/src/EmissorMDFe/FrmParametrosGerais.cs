/*
 * Edits the issuer's settings: the database connection, the API and ERP web addresses, and the
 * per-CNPJ communication parameters (environment, port, web service, proxy, certificate). The
 * constructor fills the controls from Genericos.dadosBD, which ControleBanco.LeDadosConexao loads,
 * and from the ParamGerais record that Genericos.apiMDFe.MdfeParamSeleciona returns for the
 * current CNPJ. BtConfirmaClick first validates and writes the connection data through
 * Genericos.AtualizaDadosBD and ControleBanco.GravaDadosConexao. It then validates the parameters,
 * serialises them and sends them with MdfeParamGrava. The certificate and logo buttons copy the
 * chosen file under the CNPJ's name into PASTA_CER or PASTA_LOGO. Passwords are decrypted for
 * display and encrypted again before sending.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using api.Entidades;
using EmissorMDFe.Entidades;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace EmissorMDFe
{
    /// <summary>
    /// Settings dialog for the issuer. It edits the database connection, the web service addresses
    /// and the tax authority parameters. The connection is kept through ControleBanco and
    /// Genericos.dadosBD. The issuer's parameters are read, saved and deleted through
    /// Genericos.apiMDFe, keyed by the CNPJ.
    /// </summary>
    public class FrmParametrosGerais : Form
    {
        private GroupBox groupBox2;
        /// <summary>
        /// Read-only and limited to 14 characters. The constructor fills it from
        /// Genericos.dadosEmitente, and its trimmed text is the key for the select, save and delete
        /// calls and for the "&lt;CNPJ&gt;.pfx" and "&lt;CNPJ&gt;.bmp" file names.
        /// </summary>
        private System.Windows.Forms.TextBox txtCNPJ;
        private Button btCancela;
        private Button btConfirma;
        /// <summary>
        /// Bound in the constructor to Genericos.AmbienteLista with "tpAmb" as the value.
        /// BtConfirmaClick converts SelectedValue to the integer it saves as tpAmb.
        /// </summary>
        private ComboBox cbAmbiente;
        private ComboBox cbArquitetura;
        private Label lbAmbiente;
        private Label lbProxy;
        private TextBox txtProxy;
        private Label lbUsuarioProxy;
        private TextBox txtUsuarioProxy;
        private Label lbSenhaProxy;
        private TextBox txtSenhaProxy;
        private Label lbWebService;
        /// <summary>
        /// Free multiline text, saved trimmed as the webservice field of the parameters.
        /// </summary>
        private TextBox txtWebService;
        private GroupBox gbxCertificado;
        private Label lbSerieCertificado;
        /// <summary>
        /// Holds either a certificate serial or a file name relative to Genericos.PASTA_CER,
        /// depending on rbSerie or rbArquivo. The constructor picks the mode from whether this text
        /// contains ".pfx".
        /// </summary>
        private TextBox txtCertificado;
        private TextBox txtPorta;
        private Label lbPorta;
        private Label lbConfirmaSenha;
        private TextBox txtConfirmaSenhaCertificado;
        private Label lbSenha;
        private TextBox txtSenhaCertificado;
        private GroupBox gbxProxy;
        private Label label1;
        private TextBox txtConfirmaSenhaProxy;
        /// <summary>
        /// The architecture combo that BtConfirmaClick reads. The same integer goes both to
        /// Genericos.AtualizaDadosBD and to the arquiterura field of the saved parameters.
        /// </summary>
        private ComboBox comboTipoArq;
        private GroupBox groupBox3;
        private TextBox textUrlErp;
        private Label label11;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TextBox textUrlApi;
        private Label label10;
        private Label label9;
        private ComboBox comboTipoBD;
        private Label label8;
        private TextBox textSenha;
        private TextBox textDLL;
        private Label label7;
        private TextBox textHost;
        private Label label6;
        private TextBox textDatabase;
        private Label label5;
        private TextBox textUsuario;
        private Label label3;
        private GroupBox groupBox5;
        /// <summary>
        /// The Criptografia instance used to decrypt the stored proxy and certificate passwords in
        /// the constructor and to encrypt them again in BtConfirmaClick.
        /// </summary>
        private Criptografia c = new Criptografia();
        /// <summary>
        /// The three pages are, in order, tabPage4 (database), tabPage5 (communication) and
        /// tabPage6 (web). The validation in BtConfirmaClick switches to the page that holds the
        /// failing field.
        /// </summary>
        private TabControl tabControll1;
        private Button btDuplicaParametros;
        private TextBox txtLogoMarca;
        private Label label4;
        private Button button1;
        /// <summary>
        /// Starts as an empty ParamGerais, so its cnpj is null until the constructor replaces it
        /// with the deserialised service response. Only the constructor reads it; saving builds a
        /// new object instead.
        /// </summary>
        private TmdfeParam.ParamGerais parGer = new TmdfeParam.ParamGerais();
        private GroupBox groupBox1;
        private Label label2;
        private GroupBox groupBox4;
        /// <summary>
        /// Hidden by default. MostraValidadeCertificado shows it only in file mode and colours it
        /// by the days left.
        /// </summary>
        private Label lbValidade;
        /// <summary>
        /// Serial mode. The certificate text is then saved as typed and no expiry is read.
        /// </summary>
        private RadioButton rbSerie;
        private RadioButton rbArquivo;
        /// <summary>
        /// Shared by the certificate and logo buttons. No filter is set on it, so each handler
        /// checks the extension of FileName itself.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog fbdAbrir;
        private SaveFileDialog sfd;
        private Button btCertificado;
        private Button btExclui;
        /// <summary>
        /// The designer container that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

     
        /// <summary>
        /// InitializeComponent must run before the combos are bound. LeDadosConexao must load
        /// dadosBD before the fields below read it.
        /// </summary>
        public FrmParametrosGerais()
        {
            // Logged before InitializeComponent, so a failure while building the controls still
            // leaves the CNPJ in the log.
            Genericos.GravaLog("[FrmParametrosGerais] cnpj: "+Genericos.dadosEmitente.Cnpj);
            InitializeComponent();
            // Attached only to the duplicate button, as a balloon that shows even when the form is
            // not active.
            ToolTip dicas = new ToolTip();
            ControleBanco.LeDadosConexao();
            dicas.ToolTipIcon = ToolTipIcon.Info;
            dicas.IsBalloon = true;
            dicas.ShowAlways = true;
            dicas.SetToolTip(this.btDuplicaParametros, "Duplica todos os parâmetros da empresa, exceto o item Logo Marca.");

            // DataSource is assigned before DisplayMember and ValueMember. The SelectedValue
            // assignment below then matches on the "Id" member.
            comboTipoBD.DataSource = Genericos.TipoBDLista();
            comboTipoBD.DisplayMember = "TipoBD";
            comboTipoBD.ValueMember = "Id";
            // SelectedValue is set after DataSource and ValueMember, so the value matches on the
            // "Id" member.
            comboTipoBD.SelectedValue = Genericos.dadosBD.TipoBD;

            // No initial value is chosen here. The selection comes later from parGer.tpAmb, and
            // only when the parameters loaded.
            cbAmbiente.DataSource = Genericos.AmbienteLista();
            cbAmbiente.DisplayMember = "descricao";
            cbAmbiente.ValueMember = "tpAmb";

            // Bound like the other two combos. Its SelectedValue is set further down from
            // dadosBD.Arquitetura.
            comboTipoArq.DataSource = Genericos.ArquiteruraLista();
            comboTipoArq.DisplayMember = "descricao";
            comboTipoArq.ValueMember = "tpArq";

            // Duplication stays disabled until parameters are loaded or saved for this issuer.
            btDuplicaParametros.Enabled = false;
            btDuplicaParametros.BackColor = cor(this.btDuplicaParametros.Enabled);
            //Dados do Emitente
            if (Genericos.dadosEmitente.Cnpj != null)
            {
                // A null CNPJ leaves the box blank. Saving then stops after the connection data,
                // and deleting is refused.
                txtCNPJ.Text = Genericos.dadosEmitente.Cnpj;
            }
            //Dados BD
            if (Genericos.dadosBD.UrlErp != null)
            {
                // The designer puts a default localhost address in both URL boxes. A null stored
                // value keeps that default, and a non-null one replaces it.
                textUrlErp.Text = Genericos.dadosBD.UrlErp;
            }
            if (Genericos.dadosBD.UrlApi != null)
            {
                textUrlApi.Text = Genericos.dadosBD.UrlApi;
            }
            // Set even when the stored value matches no "tpArq" item. In that case the combo can
            // end up with no selection, and BtConfirmaClick then refuses to save.
            comboTipoArq.SelectedValue = Genericos.dadosBD.Arquitetura;

            if (Genericos.dadosBD.DLL != null)
            {
                textDLL.Text = Genericos.dadosBD.DLL;
            }
            if (Genericos.dadosBD.Host != null)
            {
                textHost.Text = Genericos.dadosBD.Host;
            }
            if (Genericos.dadosBD.Database != null)
            {
                textDatabase.Text = Genericos.dadosBD.Database;
            }
            if (Genericos.dadosBD.Usuario != null)
            {
                textUsuario.Text = Genericos.dadosBD.Usuario;
            }
            if (Genericos.dadosBD.Senha != null)
            {
                textSenha.Text = Genericos.dadosBD.Senha;
            }
            //GET
            if (Genericos.dadosEmitente != null && Genericos.dadosEmitente.Cnpj != null && Genericos.dadosEmitente.Cnpj.Trim() != "")
            {
                // Errors from the URL assignment, the service call and deserialisation are all
                // caught here and only logged. The form still opens, with the service fields
                // blank.
                try
                {
                    // The service URL comes from the stored connection data, not from the text
                    // box, because the form has not been edited yet.
                    Genericos.apiMDFe.Url = Genericos.dadosBD.UrlApi;
                    Genericos.GravaLog("[FrmParametrosGerais] url: " +Genericos.apiMDFe.Url);
                    string xml = Genericos.apiMDFe.MdfeParamSeleciona(Genericos.dadosEmitente.Cnpj);
                    // Logs only the length of the response, with 0 for null, and never its
                    // content.
                    Genericos.GravaLog("[FrmParametrosGerais] api.MdfeParamSeleciona() xml recebido, tamanho: " + (xml == null ? 0 : xml.Length));
                    // If the call or deserialization throws, parGer keeps the empty instance
                    // created with the field, never null.
                    parGer = TmdfeParam.Deserializa(xml); 
                }
                catch(Exception ex)
                {
                    Genericos.GravaLog("[FrmParametrosGeraisc] ERRO MdfeParamSeleciona(): "+ex.Message);
                }
            }


            // parGer starts as an empty instance, so a null cnpj means nothing was loaded. That
            // happens when the CNPJ was blank or the service call failed. The service fields then
            // stay blank and the duplicate button stays disabled.
            if (parGer.cnpj != null)
            {
                try
                {
                    // The two passwords are decrypted in this same try. A decryption error skips
                    // the rest of the block, and the duplicate button stays disabled.
                    cbAmbiente.SelectedValue = parGer.tpAmb;
                    // porta is shown through ToString, so the stored number appears as digits;
                    // BtConfirmaClick parses it back.
                    txtPorta.Text = parGer.porta.ToString();
                    txtWebService.Text = parGer.webservice;
                    txtProxy.Text = parGer.proxy;

                    txtUsuarioProxy.Text = parGer.usuarioproxy;
                    // Stored passwords are encrypted with Criptografia and decrypted here for the
                    // text boxes. BtConfirmaClick encrypts them again before saving.
                    txtSenhaProxy.Text = c.Desencripta(parGer.senhaproxy);
                    // The serial or file name is stored in plain text. Only the two passwords go
                    // through Criptografia.
                    txtCertificado.Text = parGer.seriecertificado;
                    txtSenhaCertificado.Text = c.Desencripta(parGer.senhacert);

                    // The confirmation boxes are prefilled so that saving without retyping the
                    // passwords passes the match checks in BtConfirmaClick.
                    txtConfirmaSenhaProxy.Text = txtSenhaProxy.Text;
                    txtConfirmaSenhaCertificado.Text = txtSenhaCertificado.Text;
                    // The logo is looked up as "<CNPJ>.bmp" inside PASTA_LOGO, the same name
                    // Button1Click copies to.
                    if (System.IO.File.Exists(Genericos.PASTA_LOGO + (Genericos.dadosEmitente.Cnpj) + ".bmp"))
                    {
                        txtLogoMarca.Text = Genericos.dadosEmitente.Cnpj + ".bmp";
                    }
                    // Enabled only after every field above was filled without error.
                    btDuplicaParametros.Enabled = true;
                }
                catch(Exception ex)
                {
                    Genericos.GravaLog("[FrmParametrosGerais] ERRO: " + ex.Message);
                }
            }
            // A value containing ".pfx" in any letter case selects file mode and shows the expiry.
            // Any other value is treated as a certificate serial number.
            if (txtCertificado.Text.ToLower().Contains(".pfx"))
            {
                // Setting Checked raises RbClick, which already sets the label. The explicit
                // assignment below gives the same text.
                rbArquivo.Checked = true;
                lbSerieCertificado.Text = "Arquivo";
                // The certificate password box was filled above, which this call needs: with a
                // blank password MostraValidadeCertificado returns with the label hidden.
                MostraValidadeCertificado();
            }
            else
            {
                rbSerie.Checked = true;
                lbSerieCertificado.Text = "Série";
            }
            // Logs the CNPJ as it ended up in the box, which stays blank when dadosEmitente had
            // none.
            Genericos.GravaLog("[FrmParametrosGeraisc] cnpj: " + txtCNPJ.Text);
        }

        /**
         * Botão para gravar os dados de conexão e os Parâmetros Gerais
         */
        private void BtConfirmaClick(object sender, EventArgs e)
        {
            // Becomes true only when the connection file was written and
            // ControleBanco.ValidaConexao accepted it.
            Boolean conectado = false;

            // The checks run in a fixed order and stop at the first failure. Only one message is
            // shown per click, and nothing is written until every connection field passes.
            if (comboTipoArq.SelectedValue == null)
            {
                MessageBox.Show("Arquitetura não preenchida!", "Erro no Preenchimento da Arquitetura", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                // The tab is selected first to make the field visible. Focus has no effect on a
                // control that sits on an unselected page.
                SelectTabFocus(tabPage4);
                comboTipoArq.Focus();

            }
            else if (comboTipoBD.SelectedValue == null)
            {
                MessageBox.Show("TipoBD não preenchido!", "Erro no Preenchimento do TipoBD", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage4);
                comboTipoBD.Focus();

            }
            else if (textHost.Text.Trim().Equals(""))
            {
                MessageBox.Show("Host / Instância não preenchido!", "Erro no Preenchimento do Host / Instância", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage4);
                textHost.Focus();
            }
            else if (textDatabase.Text.Trim().Equals(""))
            {
                MessageBox.Show("Database não preenchido!", "Erro no Preenchimento do Database", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage4);
                textDatabase.Focus();
            }
            else if (textUsuario.Text.Trim().Equals(""))
            {
                MessageBox.Show("Usuário não preenchido!", "Erro no Preenchimento do Usuário", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage4);
                textUsuario.Focus();

            }
            else if (textSenha.Text.Trim().Equals(""))
            {
                MessageBox.Show("Senha não preenchida!", "Erro no Preenchimento da Senha", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage4);
                textSenha.Focus();

            }
            else if (textUrlApi.Text.Trim().Equals(""))
            {
                // The two URL fields live on the WEB tab, so the focus moves there instead of the
                // database tab.
                MessageBox.Show("URL API não preenchida!", "Erro no Preenchimento da URL API", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage6);
                textUrlApi.Focus();

            }
            else if (textUrlErp.Text.Trim().Equals(""))
            {
                MessageBox.Show("URL API ERP não preenchida!", "Erro no Preenchimento da URL API ERP", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                SelectTabFocus(tabPage6);
                textUrlErp.Focus();
            }
            else
            {
                try
                {
                    // SelectedValue holds the "Id" member of the bound list, so ToString followed
                    // by int.Parse turns it back into the stored database type number.
                    int tipoBD = int.Parse(comboTipoBD.SelectedValue.ToString());
                    string dll = textDLL.Text;
                    string host = textHost.Text;
                    string database = textDatabase.Text;
                    string usuario = textUsuario.Text;
                    string senha = textSenha.Text;
                    string urlApi = textUrlApi.Text;
                    string urlERP = textUrlErp.Text;
                    int arquitetura = int.Parse(comboTipoArq.SelectedValue.ToString());

                    // Writes the typed values into Genericos.dadosBD. The DLL check that follows
                    // reads Genericos.dadosBD, so this call has to come first.
                    Genericos.AtualizaDadosBD(tipoBD, dll, host, database, usuario, senha, urlApi, arquitetura, urlERP);

                    // The check ignores letter case and adds the extension only when it is absent.
                    // For example "driver" becomes "driver.dll", while "driver.DLL" is left
                    // unchanged.
                    if (!Genericos.dadosBD.DLL.ToUpper().Contains(".DLL"))
                    {
                        // The text box is updated as well, so the form shows the name that was
                        // actually saved.
                        Genericos.dadosBD.DLL += ".dll";
                        textDLL.Text = Genericos.dadosBD.DLL;
                    }

                    // If the connection file cannot be written, the handler stops here and sends
                    // nothing to the parameter service.
                    if (ControleBanco.GravaDadosConexao())
                    {
                        string strErro = "";
                        // The error text is not shown or logged here; only the boolean result is
                        // used.
                        conectado = ControleBanco.ValidaConexao(ref strErro);
                    }
                    else
                    {
                        // The finally block below still runs on this return and restores the
                        // cursor.
                        return;
                    }

                }
                finally
                {
                    // Reached on every path out of the try: normal completion, the return above,
                    // or an exception from int.Parse.
                    this.Cursor = Cursors.Default;
                }

                if (conectado)
                {
                    // Close does not end the method. Validation and saving of the parameters below
                    // still run, and their message boxes appear while the form is closing.
                    this.Close();
                }

               // Restores the wait cursor right after the finally above reset it. The last finally
               // of the method puts it back to default.
               this.Cursor = Cursors.WaitCursor;

                try
                {

                    //Se CNPJ não estiver preenchido sai da rotina (Gravação dos dados de acesso ao Banco de Dados)
                    if (txtCNPJ.Text.Trim().Equals(""))
                    {
                        // With no issuer the connection data is already saved, so the form closes
                        // with a success message and no parameters are sent.
                        MessageBox.Show("Dados gravados com sucesso! \r\rFavor realizar a Seleção de Emitente!", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        this.Close();
                        return;
                    }

                    //Confirma Dados Obrigatórios
                    if (cbAmbiente.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("É obrigatório o preenchimento do campo " + lbAmbiente.Text + "!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        cbAmbiente.Focus();
                        return;
                    }
                    // The constructor always checks one of the two buttons, so this fails only if
                    // both were cleared some other way.
                    if (!rbSerie.Checked && !rbArquivo.Checked)
                    {
                        MessageBox.Show("É obrigatório selecionar tipo de certificado!", "Erro Arquivo Certificado Digital", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        rbSerie.Focus();
                        return;
                    }
                    // The message quotes the label, which reads "Arquivo" or "Série" to match the
                    // selected mode.
                    if (txtCertificado.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("É obrigatório o preenchimento do campo '" + lbSerieCertificado.Text + "'!", "Erro Arquivo Certificado Digital", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        txtCertificado.Focus();
                        return;
                    }

                    // Confirmation is compared only when a password was typed. A blank password is
                    // saved without checking the confirmation box.
                    if (!txtSenhaProxy.Text.Trim().Equals(""))
                    {
                        // An ordinal comparison. It is case-sensitive, and spaces count, although
                        // the value saved later is trimmed.
                        if (txtSenhaProxy.Text != txtConfirmaSenhaProxy.Text)
                        {
                            MessageBox.Show("Confirmação da Senha do Proxy diferente da senha digitada!", "Erro Senha Proxy", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            txtSenhaProxy.Focus();
                            return;
                        }
                    }
                    if (!txtSenhaCertificado.Text.Trim().Equals(""))
                    {
                        if (txtSenhaCertificado.Text != txtConfirmaSenhaCertificado.Text)
                        {
                            MessageBox.Show("Confirmação da Senha do Certificado diferente da senha digitada!", "Erro Senha Certificado", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            txtSenhaCertificado.Focus();
                            return;
                        }
                    }

                    this.Cursor = Cursors.WaitCursor;

                    this.Cursor = Cursors.WaitCursor;

                    // Refreshes the expiry label from the current fields before the parameters are
                    // sent.
                    MostraValidadeCertificado();

                    // A new ParamGerais is used, not parGer. Any field of the loaded record that
                    // is not set below goes out with its default value.
                    api.Entidades.TmdfeParam.ParamGerais parTemp = new TmdfeParam.ParamGerais();
                    parTemp.cnpj = txtCNPJ.Text.Trim();
                    // Convert.ToInt32 of a null SelectedValue gives 0. A blank ambiente was
                    // already rejected above.
                    parTemp.tpAmb = System.Convert.ToInt32(cbAmbiente.SelectedValue);
                    parTemp.arquiterura = System.Convert.ToInt32(comboTipoArq.SelectedValue);
                    // A blank port leaves porta at the default of the new ParamGerais. A
                    // non-numeric port is reported and nothing is saved.
                    if (!txtPorta.Text.Trim().Equals(""))
                    {
                        int porta;
                        // No KeyPress filter is attached to txtPorta, so letters can be typed.
                        // TryParse rejects "80a" and anything beyond the int range, while "8080"
                        // becomes 8080.
                        if (!int.TryParse(txtPorta.Text.Trim(), out porta))
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Campo " + lbPorta.Text + " inválido!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            SelectTabFocus(tabPage5);
                            txtPorta.Focus();
                            return;
                        }
                        parTemp.porta = porta;
                    }
                    // Trimming also removes surrounding line breaks from this multiline box and
                    // from the proxy box.
                    parTemp.webservice = txtWebService.Text.Trim();
                    parTemp.proxy = txtProxy.Text.Trim();
                    parTemp.usuarioproxy = txtUsuarioProxy.Text.Trim();
                    // Passwords are trimmed before encryption, so leading or trailing spaces are
                    // never stored.
                    parTemp.senhaproxy = c.Encripta(txtSenhaProxy.Text.Trim());
                    parTemp.seriecertificado = txtCertificado.Text.Trim();
                    parTemp.senhacert = c.Encripta(txtSenhaCertificado.Text.Trim());

                    try
                    {
                    // Serialisation happens inside the inner try, so a serialisation error is
                    // reported with the same message as a service failure.
                    var xml = TmdfeParam.Serializa(parTemp);
                    Genericos.GravaLog("api.MdfeParamGrava()");
                    // The service is keyed by the CNPJ text as typed, while the body carries
                    // parTemp with the trimmed CNPJ.
                    string res = Genericos.apiMDFe.MdfeParamGrava(txtCNPJ.Text, xml);

                            // The service returns an empty string on success. Any other text is
                            // its error message and is shown to the user.
                            if (res == "")
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Parâmetros gravados com sucesso!", "Gravação dos Parâmetros Gerais", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                // The button is enabled and repainted just before the form closes,
                                // so the change is only visible while the success message is open.
                                btDuplicaParametros.Enabled = true;
                                btDuplicaParametros.BackColor = cor(this.btDuplicaParametros.Enabled);
                                this.Close();
                            }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            // The returned error text is appended to a fixed prefix and the form
                            // stays open for another attempt.
                            MessageBox.Show("Erro ao gravar os Parâmetros Gerais! "+res, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

                        }
                    }
                    catch(Exception ex)
                    {
                        // Only the exception message is logged, without its stack trace.
                        Genericos.GravaLog(ex.Message);
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Erro ao gravar os Parâmetros Gerais! " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    }

                    
                }
                finally
                {
                    // Resets the cursor on every return inside the block, including the validation
                    // exits that do not reset it themselves.
                    this.Cursor = Cursors.Default;
                }

            }
        }
        /**
         * Selecter Tabs
         */
        private void SelectTabFocus(TabPage tabPage)
        {
            // The focus is moved only when the tab control exists.
            TabControl tabControl1 = this.tabControll1;

            if (tabControll1 != null)
            {
                tabControll1.SelectedTab = tabPage;
                // The local variable and the field refer to the same control. The tab control
                // takes focus here, and callers then move it to the field they want.
                tabControl1.Focus();
            }
        }
        /***
         * Monta o nome da instância a partir do nome do arquivo DLL
         */
        private string MontaInstanciaDll()
        {
            // ARQ_DLL must contain at least two dot-separated parts, or indexing throws. For
            // example "a.b.dll" gives "a.b.b".
            string[] dll = ARQ_DLL.Split(new Char[] { '.' });
            return dll[0] + "." + dll[1] + "." + dll[1];

        }

        /**
         *  Evento OnClick do botão cancela fecha a tela sem gravar os dados
         */
        private void BtCancelaClick(object sender, EventArgs e)
        {
             // Close, not Dispose, here and after saving: frmPrincipal and ControleBanco show this
             // form modally, and under Mono a modal form that disposes itself leaves its owner disabled.
             this.Close();
        }


        /**
         * Evento de tecla pressionada obriga o preenchimento somente com números 
         */
        private void SoNumeroKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character code 8) are accepted. Other keys are marked
            // handled and dropped.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                // Setting Handled stops the box from inserting the character. In the designer this
                // handler is attached only to txtCNPJ.
                e.Handled = true;
            }
        }

        /**
         *  Evento OnClick do botão exclui os Parâmetros Gerais do emitente
         */
        private void BtExcluiClick(object sender, EventArgs e)
        {
            // Each branch below sets the cursor back to default before showing its message.
            this.Cursor = Cursors.WaitCursor;
            if (txtCNPJ.Text.Trim().Equals(""))
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Campo CNPJ é obrigatório para exclusão de registro!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            }

            else
            {
                // Deletion uses the URL currently typed in the text box, which may not have been
                // saved yet.
                Genericos.apiMDFe.Url = textUrlApi.Text;
                // The CNPJ is trimmed here. The form fields, parGer and the duplicate button stay
                // as they are after the call.
                string res = Genericos.apiMDFe.MdfeParamExclui(txtCNPJ.Text.Trim());
                // As with saving, an empty string means success, and any other text is the
                // service's error message.
                if (res=="")
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Parâmetros excluídos com sucesso!", "Exclusão dos Parâmetros Gerais", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Não foi realizada a exclusão do registro! "+res, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /**
         * Mostra a Validade do certificado Digital.
         */ 
        private void MostraValidadeCertificado()
        {

            // The label is cleared first so that a stale expiry never stays visible after an early
            // return.
            lbValidade.Visible = false;
            lbValidade.Text = "";

            // Both the certificate name and its password are needed to open the file. Without them
            // no expiry is shown.
            if (txtCertificado.Text.Trim() == "" || txtSenhaCertificado.Text.Trim() == "")
            {
                return;
            }

            

            // Only file mode opens the certificate. In serial mode the label stays hidden and
            // empty.
            if (rbArquivo.Checked)
            {
                lbValidade.Visible = true;

                try
                {
                    // The certificate named in the form, with the password typed there. Any failure
                    // to load or read it falls into the catch below, which shows a red "not found
                    // or invalid password" message.
                    X509Certificate2 rs = AssinaXML.AssinadorXml.CarregaCertificado(Genericos.PASTA_CER + txtCertificado.Text.Trim(), txtSenhaCertificado.Text.Trim());
                  

                    // Read from the loaded certificate. Its format follows the current culture,
                    // which the TryParse below relies on.
                    String data = rs.GetExpirationDateString();

                    lbValidade.Text = "Validade: " + data;
                    DateTime dat;

                    // GetExpirationDateString gives a local-format date, parsed back here with the
                    // current culture. If parsing fails, the text is shown but the colour is left
                    // as it was.
                    if (DateTime.TryParse(data, out dat))
                    {
                        // Days counts whole days from today to the expiry. For example, 25 days is
                        // green, 10 days is orange (under 20), and 0 or negative is red.
                        int validade = dat.Subtract(DateTime.Today).Days;
                        // Green is the starting colour. Only 1 to 19 days left switches it to
                        // orange, and 0 or fewer to red.
                        lbValidade.ForeColor = Color.Green;

                        if (validade > 0)
                        {
                            if (validade < 20)
                            {
                                lbValidade.ForeColor = Color.Orange;
                            }
                        }
                        else
                        {
                            lbValidade.ForeColor = Color.Red;
                        }

                    }
                }
                catch
                {
                    // Shown for any exception from loading or reading, so a missing file and a
                    // wrong password look the same.
                    lbValidade.Text = "< certificado não encontrado ou senha inválida >";
                    lbValidade.ForeColor = Color.Red;
                }
            }

        }
        /**
         * Botão para enviar a busca pelo arquivo do certificado e enviar o caminho
         */ 
        private void BtAbrirClick(object sender, EventArgs e)
        {
           
            // The dialog result is ignored. The filename check below decides whether to go on, and
            // the designer's initial FileName "openFileDialog1" fails that check.
            openFileDialog1.ShowDialog();
            // This changes the process working directory so that the relative File.Copy target
            // lands in PASTA_CER. It runs even when the dialog was cancelled.
            Directory.SetCurrentDirectory(Genericos.PASTA_CER);

            // The check is case-sensitive, so a name ending in ".PFX" is ignored.
            if (!openFileDialog1.FileName.Contains(".pfx"))
            {
                return;
            }

            try
            {

               // Splits the chosen path on backslashes to take the last segment. These pieces are
               // not used by the copy below, which takes the full FileName.
               string[] buscadw = openFileDialog1.FileName.Split(Convert.ToChar(@"\"));
                string nomearquivo = buscadw[buscadw.Length - 1];

                string ncert = nomearquivo;
                string[] bscdw = ncert.Split(Convert.ToChar(@"."));

                // The chosen file is copied as "<CNPJ>.pfx", overwriting any previous copy. The
                // field then stores that name rather than the original path.
                File.Copy(openFileDialog1.FileName, txtCNPJ.Text.Trim() + ".pfx", true);

                // The field now holds the relative name, which MostraValidadeCertificado joins to
                // PASTA_CER.
                txtCertificado.Text = txtCNPJ.Text.Trim() + ".pfx";

                // Shows the expiry only if a certificate password is already typed and file mode
                // is selected. Otherwise the label stays hidden.
                MostraValidadeCertificado();


            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type and stack trace, which go to both the
                // log and the message box.
                String msg = "Não foi possível atualizar o certificado digital!\n\n" + ex.ToString();
                Genericos.GravaLog("ERRO: " + msg);
                MessageBox.Show(msg, "Erro ao salvar certificado digital", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }

        }
        /**
         * Evento para mudar o label do campo certifica se é Arquivo ou Série
         */ 
        private void RbClick(object sender, EventArgs e)
        {
            // Attached to CheckedChanged of both radio buttons, so one switch runs it twice, once
            // for the button being cleared and once for the one being checked. Both runs read
            // rbArquivo and set the same text.
            if (rbArquivo.Checked)
            {
                lbSerieCertificado.Text = "Arquivo";
            }
            else
            {
                lbSerieCertificado.Text = "Série";
            }
        }

        private void FrmParametrosGeraisLoad(object sender, EventArgs e)
        {

        }
        /**
         * Botão para buscar o arquivo da Logo Marca e copiá-lo com o nome do CNPJ
         */
        private void Button1Click(object sender, EventArgs e)
        {
            // As in BtAbrirClick, the result is ignored, and a FileName without ".bmp"
            // (case-sensitive) ends the handler.
            openFileDialog1.ShowDialog();
            // Sets the working directory so that the relative copy below writes into PASTA_LOGO.
            Directory.SetCurrentDirectory(Genericos.PASTA_LOGO);

            if (!openFileDialog1.FileName.Contains(".bmp"))
            {
                return;
            }

            try
            {

                string[] vet = openFileDialog1.FileName.Split(Convert.ToChar(@"\"));
                string teste = vet[vet.Length - 1];

                // Element 0 is the file name before its first dot. For example
                // "C:\img\logo.v2.bmp" gives "logo", which is compared with the CNPJ.
                string[] dadw = teste.Split(Convert.ToChar(@"."));

                // The copy is skipped when the chosen file is already named after the CNPJ. In
                // that case the source and target would be the same file.
                if (!dadw[0].Trim().Equals(txtCNPJ.Text.Trim()))
                File.Copy(openFileDialog1.FileName, txtCNPJ.Text.Trim() +".bmp", true);

                // Set even when the copy was skipped, since the file already has the CNPJ name.
                // This text is not sent with the parameters; the constructor finds the logo by
                // file existence.
                txtLogoMarca.Text = txtCNPJ.Text.Trim() +".bmp";


            }
            catch
            {

            }
        }

        private void Label2Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the Click handler of the DUPLICA button.
        /// </summary>
        private void Button2Click(object sender, EventArgs e)
        {
            var frm = new FrmDuplicaCertificados();
            // Show opens the window without blocking, so this form stays usable while it is open.
            frm.Show();
        }

        /// <summary>
        /// Returns the back colour for the duplicate button. Enabled parses "255; 185; 0", the same
        /// colour the designer gives the other buttons. Disabled returns NavajoWhite.
        /// </summary>
        public Color cor(Boolean habilitado)
        {
            ColorConverter converter = new System.Drawing.ColorConverter();

            if (habilitado)
            {
               return (Color)converter.ConvertFromString("255; 185; 0");

            }
            else
            {
                return Color.NavajoWhite;
            }
            
            
        }

        /// <summary>
        /// The designer wires the form's Load event to this handler, which is empty; all loading
        /// happens in the constructor.
        /// </summary>
        private void FrmParametrosLoad(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// Shown fires after the form is first displayed, when controls can take focus. comboTipoBD
        /// is on the first tab, which the designer selects.
        /// </summary>
        private void FrmParametrosShown(object sender, EventArgs e)
        {
            comboTipoBD.Focus();
        }
        private void TextBox1TextChanged(object sender, EventArgs e)
        {

        }

        private void GroupBox3Enter(object sender, EventArgs e)
        {

        }

        private void CbAmbienteSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TxtPortaTextChanged(object sender, EventArgs e)
        {

        }

        private void TxtCNPJTextChanged(object sender, EventArgs e)
        {

        }

        private void RbArquivoCheckedChanged(object sender, EventArgs e)
        {

        }

        private void TextUrlErpTextChanged(object sender, EventArgs e)
        {

        }

        private void TxtCertificadoTextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared Enter handler for the certificate fields. It only warns when no issuer is
        /// selected and does not move the focus away.
        /// </summary>
        private void TxtCertificadoEnter(object sender, EventArgs e)
        {
            // txtCNPJ is read-only, so a blank value here means that no issuer CNPJ was loaded
            // when the form was built.
            if (txtCNPJ.Text.Trim().Equals(""))
            {
                MessageBox.Show("Favor realizar a Seleção de Emitente!", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// Only the designer container is disposed explicitly. The base call disposes the child
        /// controls.
        /// </summary>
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


        #region Métodos Windows Form

        /// <summary>
        /// Besides layout, this wires the handlers: btDuplicaParametros to Button2Click, button1
        /// (logo) to Button1Click, btCertificado to BtAbrirClick, both radio buttons to RbClick and
        /// textUrlApi's TextChanged to TextBox7TextChanged. It also gives the URL boxes default
        /// addresses that the constructor replaces only when dadosBD has values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmParametrosGerais));
            this.btCancela = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.btExclui = new System.Windows.Forms.Button();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.fbdAbrir = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCNPJ = new System.Windows.Forms.TextBox();
            this.btDuplicaParametros = new System.Windows.Forms.Button();
            this.cbArquitetura = new System.Windows.Forms.ComboBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.textUrlErp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textUrlApi = new System.Windows.Forms.TextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLogoMarca = new System.Windows.Forms.TextBox();
            this.gbxCertificado = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbValidade = new System.Windows.Forms.Label();
            this.rbArquivo = new System.Windows.Forms.RadioButton();
            this.rbSerie = new System.Windows.Forms.RadioButton();
            this.btCertificado = new System.Windows.Forms.Button();
            this.lbSerieCertificado = new System.Windows.Forms.Label();
            this.txtCertificado = new System.Windows.Forms.TextBox();
            this.lbConfirmaSenha = new System.Windows.Forms.Label();
            this.txtConfirmaSenhaCertificado = new System.Windows.Forms.TextBox();
            this.lbSenha = new System.Windows.Forms.Label();
            this.txtSenhaCertificado = new System.Windows.Forms.TextBox();
            this.gbxProxy = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConfirmaSenhaProxy = new System.Windows.Forms.TextBox();
            this.lbSenhaProxy = new System.Windows.Forms.Label();
            this.txtSenhaProxy = new System.Windows.Forms.TextBox();
            this.lbUsuarioProxy = new System.Windows.Forms.Label();
            this.txtUsuarioProxy = new System.Windows.Forms.TextBox();
            this.lbProxy = new System.Windows.Forms.Label();
            this.txtProxy = new System.Windows.Forms.TextBox();
            this.lbWebService = new System.Windows.Forms.Label();
            this.txtWebService = new System.Windows.Forms.TextBox();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.lbPorta = new System.Windows.Forms.Label();
            this.cbAmbiente = new System.Windows.Forms.ComboBox();
            this.lbAmbiente = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboTipoBD = new System.Windows.Forms.ComboBox();
            this.textDLL = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textSenha = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textUsuario = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textDatabase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textHost = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControll1 = new System.Windows.Forms.TabControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboTipoArq = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxCertificado.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbxProxy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabControll1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancela
            // 
            this.btCancela.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btCancela.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancela.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btCancela.FlatAppearance.BorderSize = 0;
            this.btCancela.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btCancela.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btCancela.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btCancela.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancela.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btCancela.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btCancela.Image = ((System.Drawing.Image)(resources.GetObject("btCancela.Image")));
            this.btCancela.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancela.Location = new System.Drawing.Point(388, 593);
            this.btCancela.Name = "btCancela";
            this.btCancela.Size = new System.Drawing.Size(78, 27);
            this.btCancela.TabIndex = 5;
            this.btCancela.Text = "CANCELA";
            this.btCancela.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancela.UseVisualStyleBackColor = false;
            this.btCancela.Click += new System.EventHandler(this.BtCancelaClick);
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btConfirma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConfirma.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btConfirma.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btConfirma.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btConfirma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(213, 593);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(90, 27);
            this.btConfirma.TabIndex = 3;
            this.btConfirma.Text = "CONFIRMA";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // btExclui
            // 
            this.btExclui.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btExclui.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExclui.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btExclui.FlatAppearance.BorderSize = 0;
            this.btExclui.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btExclui.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btExclui.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btExclui.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExclui.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btExclui.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btExclui.Image = ((System.Drawing.Image)(resources.GetObject("btExclui.Image")));
            this.btExclui.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btExclui.Location = new System.Drawing.Point(308, 593);
            this.btExclui.Name = "btExclui";
            this.btExclui.Size = new System.Drawing.Size(73, 27);
            this.btExclui.TabIndex = 4;
            this.btExclui.Text = "EXCLUI";
            this.btExclui.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btExclui.UseVisualStyleBackColor = false;
            this.btExclui.Click += new System.EventHandler(this.BtExcluiClick);
            // 
            // sfd
            // 
            this.sfd.AddExtension = false;
            this.sfd.Filter = "Seleciona diretório|*.xml";
            this.sfd.FilterIndex = 0;
            this.sfd.Title = "Seleciona Diretório";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.label2.Location = new System.Drawing.Point(17, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 23);
            this.label2.TabIndex = 5;
            this.label2.Text = "PARÂMETROS GERAIS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.Label2Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCNPJ);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(18, 41);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(165, 42);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CNPJ Emitente";
            // 
            // txtCNPJ
            // 
            this.txtCNPJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCNPJ.Location = new System.Drawing.Point(4, 16);
            this.txtCNPJ.MaxLength = 14;
            this.txtCNPJ.Name = "txtCNPJ";
            this.txtCNPJ.ReadOnly = true;
            this.txtCNPJ.Size = new System.Drawing.Size(151, 20);
            this.txtCNPJ.TabIndex = 0;
            this.txtCNPJ.TabStop = false;
            this.txtCNPJ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCNPJ.TextChanged += new System.EventHandler(this.TxtCNPJTextChanged);
            this.txtCNPJ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SoNumeroKeyPress);
            // 
            // btDuplicaParametros
            // 
            this.btDuplicaParametros.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btDuplicaParametros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDuplicaParametros.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btDuplicaParametros.FlatAppearance.BorderSize = 0;
            this.btDuplicaParametros.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btDuplicaParametros.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btDuplicaParametros.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.btDuplicaParametros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDuplicaParametros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btDuplicaParametros.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btDuplicaParametros.Image = ((System.Drawing.Image)(resources.GetObject("btDuplicaParametros.Image")));
            this.btDuplicaParametros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDuplicaParametros.Location = new System.Drawing.Point(472, 593);
            this.btDuplicaParametros.Name = "btDuplicaParametros";
            this.btDuplicaParametros.Size = new System.Drawing.Size(80, 27);
            this.btDuplicaParametros.TabIndex = 39;
            this.btDuplicaParametros.Text = "DUPLICA";
            this.btDuplicaParametros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDuplicaParametros.UseVisualStyleBackColor = false;
            this.btDuplicaParametros.Click += new System.EventHandler(this.Button2Click);
            // 
            // cbArquitetura
            // 
            this.cbArquitetura.BackColor = System.Drawing.SystemColors.Window;
            this.cbArquitetura.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArquitetura.DropDownWidth = 114;
            this.cbArquitetura.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbArquitetura.FormattingEnabled = true;
            this.cbArquitetura.Location = new System.Drawing.Point(6, 15);
            this.cbArquitetura.Name = "cbArquitetura";
            this.cbArquitetura.Size = new System.Drawing.Size(114, 21);
            this.cbArquitetura.TabIndex = 53;
            this.cbArquitetura.SelectedIndexChanged += new System.EventHandler(this.ComboTipoArqSelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.textUrlErp);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.textUrlApi);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(735, 475);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "WEB";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // textUrlErp
            // 
            this.textUrlErp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textUrlErp.Location = new System.Drawing.Point(90, 39);
            this.textUrlErp.MaxLength = 100;
            this.textUrlErp.Name = "textUrlErp";
            this.textUrlErp.Size = new System.Drawing.Size(585, 20);
            this.textUrlErp.TabIndex = 41;
            this.textUrlErp.Text = "http://localhost/MDFeERP_api/Default.asmx";
            this.textUrlErp.TextChanged += new System.EventHandler(this.TextUrlErpTextChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(5, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 16);
            this.label11.TabIndex = 40;
            this.label11.Text = "URL API ERP";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label11.Click += new System.EventHandler(this.Label11Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(5, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 16);
            this.label10.TabIndex = 39;
            this.label10.Text = "URL API";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textUrlApi
            // 
            this.textUrlApi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textUrlApi.Location = new System.Drawing.Point(90, 9);
            this.textUrlApi.MaxLength = 100;
            this.textUrlApi.Name = "textUrlApi";
            this.textUrlApi.Size = new System.Drawing.Size(585, 20);
            this.textUrlApi.TabIndex = 38;
            this.textUrlApi.Text = "http://localhost/MDFe_api/Default.asmx";
            this.textUrlApi.TextChanged += new System.EventHandler(this.TextBox7TextChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Controls.Add(this.gbxCertificado);
            this.tabPage5.Controls.Add(this.gbxProxy);
            this.tabPage5.Controls.Add(this.lbWebService);
            this.tabPage5.Controls.Add(this.txtWebService);
            this.tabPage5.Controls.Add(this.txtPorta);
            this.tabPage5.Controls.Add(this.lbPorta);
            this.tabPage5.Controls.Add(this.cbAmbiente);
            this.tabPage5.Controls.Add(this.lbAmbiente);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(735, 475);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Comunicação Sefaz";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtLogoMarca);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 395);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(723, 53);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Seleciona Logo Marca";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.button1.Location = new System.Drawing.Point(687, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(42, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 16);
            this.label4.TabIndex = 37;
            this.label4.Text = "Arquivo";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLogoMarca
            // 
            this.txtLogoMarca.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtLogoMarca.Location = new System.Drawing.Point(98, 21);
            this.txtLogoMarca.MaxLength = 100;
            this.txtLogoMarca.Name = "txtLogoMarca";
            this.txtLogoMarca.Size = new System.Drawing.Size(585, 20);
            this.txtLogoMarca.TabIndex = 2;
            // 
            // gbxCertificado
            // 
            this.gbxCertificado.Controls.Add(this.groupBox4);
            this.gbxCertificado.Controls.Add(this.lbConfirmaSenha);
            this.gbxCertificado.Controls.Add(this.txtConfirmaSenhaCertificado);
            this.gbxCertificado.Controls.Add(this.lbSenha);
            this.gbxCertificado.Controls.Add(this.txtSenhaCertificado);
            this.gbxCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxCertificado.Location = new System.Drawing.Point(6, 241);
            this.gbxCertificado.Name = "gbxCertificado";
            this.gbxCertificado.Size = new System.Drawing.Size(723, 145);
            this.gbxCertificado.TabIndex = 51;
            this.gbxCertificado.TabStop = false;
            this.gbxCertificado.Text = "Certificado Digital";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbValidade);
            this.groupBox4.Controls.Add(this.rbArquivo);
            this.groupBox4.Controls.Add(this.rbSerie);
            this.groupBox4.Controls.Add(this.btCertificado);
            this.groupBox4.Controls.Add(this.lbSerieCertificado);
            this.groupBox4.Controls.Add(this.txtCertificado);
            this.groupBox4.Location = new System.Drawing.Point(12, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(704, 68);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Seleciona tipo de Certificado";
            // 
            // lbValidade
            // 
            this.lbValidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbValidade.Location = new System.Drawing.Point(225, 19);
            this.lbValidade.Name = "lbValidade";
            this.lbValidade.Size = new System.Drawing.Size(222, 17);
            this.lbValidade.TabIndex = 0;
            this.lbValidade.Click += new System.EventHandler(this.LbValidadeClick);
            // 
            // rbArquivo
            // 
            this.rbArquivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbArquivo.ForeColor = System.Drawing.Color.Black;
            this.rbArquivo.Location = new System.Drawing.Point(135, 14);
            this.rbArquivo.Name = "rbArquivo";
            this.rbArquivo.Size = new System.Drawing.Size(64, 23);
            this.rbArquivo.TabIndex = 1;
            this.rbArquivo.TabStop = true;
            this.rbArquivo.Text = "Arquivo";
            this.rbArquivo.UseVisualStyleBackColor = true;
            this.rbArquivo.CheckedChanged += new System.EventHandler(this.RbClick);
            // 
            // rbSerie
            // 
            this.rbSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.rbSerie.ForeColor = System.Drawing.Color.Black;
            this.rbSerie.Location = new System.Drawing.Point(81, 14);
            this.rbSerie.Name = "rbSerie";
            this.rbSerie.Size = new System.Drawing.Size(51, 23);
            this.rbSerie.TabIndex = 0;
            this.rbSerie.TabStop = true;
            this.rbSerie.Text = "Série";
            this.rbSerie.UseVisualStyleBackColor = true;
            this.rbSerie.CheckedChanged += new System.EventHandler(this.RbClick);
            // 
            // btCertificado
            // 
            this.btCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btCertificado.Location = new System.Drawing.Point(673, 40);
            this.btCertificado.Name = "btCertificado";
            this.btCertificado.Size = new System.Drawing.Size(25, 23);
            this.btCertificado.TabIndex = 3;
            this.btCertificado.Text = "...";
            this.btCertificado.UseVisualStyleBackColor = true;
            this.btCertificado.Click += new System.EventHandler(this.BtAbrirClick);
            this.btCertificado.Enter += new System.EventHandler(this.TxtCertificadoEnter);
            // 
            // lbSerieCertificado
            // 
            this.lbSerieCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbSerieCertificado.ForeColor = System.Drawing.Color.Black;
            this.lbSerieCertificado.Location = new System.Drawing.Point(32, 44);
            this.lbSerieCertificado.Name = "lbSerieCertificado";
            this.lbSerieCertificado.Size = new System.Drawing.Size(45, 16);
            this.lbSerieCertificado.TabIndex = 37;
            this.lbSerieCertificado.Text = "Arquivo";
            this.lbSerieCertificado.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtCertificado
            // 
            this.txtCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtCertificado.Location = new System.Drawing.Point(84, 42);
            this.txtCertificado.MaxLength = 100;
            this.txtCertificado.Name = "txtCertificado";
            this.txtCertificado.Size = new System.Drawing.Size(585, 20);
            this.txtCertificado.TabIndex = 1;
            this.txtCertificado.TextChanged += new System.EventHandler(this.TxtCertificadoTextChanged);
            this.txtCertificado.Enter += new System.EventHandler(this.TxtCertificadoEnter);
            // 
            // lbConfirmaSenha
            // 
            this.lbConfirmaSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbConfirmaSenha.ForeColor = System.Drawing.Color.Black;
            this.lbConfirmaSenha.Location = new System.Drawing.Point(10, 117);
            this.lbConfirmaSenha.Name = "lbConfirmaSenha";
            this.lbConfirmaSenha.Size = new System.Drawing.Size(82, 17);
            this.lbConfirmaSenha.TabIndex = 34;
            this.lbConfirmaSenha.Text = "Confirma Senha";
            this.lbConfirmaSenha.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtConfirmaSenhaCertificado
            // 
            this.txtConfirmaSenhaCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtConfirmaSenhaCertificado.Location = new System.Drawing.Point(96, 117);
            this.txtConfirmaSenhaCertificado.MaxLength = 100;
            this.txtConfirmaSenhaCertificado.Name = "txtConfirmaSenhaCertificado";
            this.txtConfirmaSenhaCertificado.PasswordChar = '*';
            this.txtConfirmaSenhaCertificado.Size = new System.Drawing.Size(610, 20);
            this.txtConfirmaSenhaCertificado.TabIndex = 3;
            this.txtConfirmaSenhaCertificado.Enter += new System.EventHandler(this.TxtCertificadoEnter);
            // 
            // lbSenha
            // 
            this.lbSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbSenha.ForeColor = System.Drawing.Color.Black;
            this.lbSenha.Location = new System.Drawing.Point(53, 93);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(39, 17);
            this.lbSenha.TabIndex = 32;
            this.lbSenha.Text = "Senha";
            this.lbSenha.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSenhaCertificado
            // 
            this.txtSenhaCertificado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtSenhaCertificado.Location = new System.Drawing.Point(96, 90);
            this.txtSenhaCertificado.MaxLength = 100;
            this.txtSenhaCertificado.Name = "txtSenhaCertificado";
            this.txtSenhaCertificado.PasswordChar = '*';
            this.txtSenhaCertificado.Size = new System.Drawing.Size(610, 20);
            this.txtSenhaCertificado.TabIndex = 2;
            this.txtSenhaCertificado.Enter += new System.EventHandler(this.TxtCertificadoEnter);
            // 
            // gbxProxy
            // 
            this.gbxProxy.Controls.Add(this.label1);
            this.gbxProxy.Controls.Add(this.txtConfirmaSenhaProxy);
            this.gbxProxy.Controls.Add(this.lbSenhaProxy);
            this.gbxProxy.Controls.Add(this.txtSenhaProxy);
            this.gbxProxy.Controls.Add(this.lbUsuarioProxy);
            this.gbxProxy.Controls.Add(this.txtUsuarioProxy);
            this.gbxProxy.Controls.Add(this.lbProxy);
            this.gbxProxy.Controls.Add(this.txtProxy);
            this.gbxProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxProxy.Location = new System.Drawing.Point(5, 89);
            this.gbxProxy.Name = "gbxProxy";
            this.gbxProxy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbxProxy.Size = new System.Drawing.Size(723, 143);
            this.gbxProxy.TabIndex = 50;
            this.gbxProxy.TabStop = false;
            this.gbxProxy.Text = "Proxy";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 17);
            this.label1.TabIndex = 36;
            this.label1.Text = "Confirma Senha";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtConfirmaSenhaProxy
            // 
            this.txtConfirmaSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtConfirmaSenhaProxy.Location = new System.Drawing.Point(96, 112);
            this.txtConfirmaSenhaProxy.MaxLength = 100;
            this.txtConfirmaSenhaProxy.Name = "txtConfirmaSenhaProxy";
            this.txtConfirmaSenhaProxy.PasswordChar = '*';
            this.txtConfirmaSenhaProxy.Size = new System.Drawing.Size(610, 20);
            this.txtConfirmaSenhaProxy.TabIndex = 3;
            // 
            // lbSenhaProxy
            // 
            this.lbSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbSenhaProxy.ForeColor = System.Drawing.Color.Black;
            this.lbSenhaProxy.Location = new System.Drawing.Point(29, 84);
            this.lbSenhaProxy.Name = "lbSenhaProxy";
            this.lbSenhaProxy.Size = new System.Drawing.Size(67, 17);
            this.lbSenhaProxy.TabIndex = 34;
            this.lbSenhaProxy.Text = "SenhaProxy";
            this.lbSenhaProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSenhaProxy
            // 
            this.txtSenhaProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtSenhaProxy.Location = new System.Drawing.Point(96, 84);
            this.txtSenhaProxy.MaxLength = 100;
            this.txtSenhaProxy.Name = "txtSenhaProxy";
            this.txtSenhaProxy.PasswordChar = '*';
            this.txtSenhaProxy.Size = new System.Drawing.Size(610, 20);
            this.txtSenhaProxy.TabIndex = 2;
            // 
            // lbUsuarioProxy
            // 
            this.lbUsuarioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbUsuarioProxy.ForeColor = System.Drawing.Color.Black;
            this.lbUsuarioProxy.Location = new System.Drawing.Point(22, 57);
            this.lbUsuarioProxy.Name = "lbUsuarioProxy";
            this.lbUsuarioProxy.Size = new System.Drawing.Size(72, 17);
            this.lbUsuarioProxy.TabIndex = 32;
            this.lbUsuarioProxy.Text = "Usuário Proxy";
            this.lbUsuarioProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtUsuarioProxy
            // 
            this.txtUsuarioProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtUsuarioProxy.Location = new System.Drawing.Point(96, 57);
            this.txtUsuarioProxy.MaxLength = 100;
            this.txtUsuarioProxy.Name = "txtUsuarioProxy";
            this.txtUsuarioProxy.Size = new System.Drawing.Size(610, 20);
            this.txtUsuarioProxy.TabIndex = 1;
            // 
            // lbProxy
            // 
            this.lbProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbProxy.ForeColor = System.Drawing.Color.Black;
            this.lbProxy.Location = new System.Drawing.Point(36, 18);
            this.lbProxy.Name = "lbProxy";
            this.lbProxy.Size = new System.Drawing.Size(58, 17);
            this.lbProxy.TabIndex = 30;
            this.lbProxy.Text = "Proxy";
            this.lbProxy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtProxy
            // 
            this.txtProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtProxy.Location = new System.Drawing.Point(96, 18);
            this.txtProxy.MaxLength = 200;
            this.txtProxy.Multiline = true;
            this.txtProxy.Name = "txtProxy";
            this.txtProxy.Size = new System.Drawing.Size(610, 33);
            this.txtProxy.TabIndex = 0;
            // 
            // lbWebService
            // 
            this.lbWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbWebService.ForeColor = System.Drawing.Color.Black;
            this.lbWebService.Location = new System.Drawing.Point(5, 52);
            this.lbWebService.Name = "lbWebService";
            this.lbWebService.Size = new System.Drawing.Size(67, 19);
            this.lbWebService.TabIndex = 48;
            this.lbWebService.Text = "WebService";
            this.lbWebService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtWebService
            // 
            this.txtWebService.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtWebService.Location = new System.Drawing.Point(73, 49);
            this.txtWebService.MaxLength = 255;
            this.txtWebService.Multiline = true;
            this.txtWebService.Name = "txtWebService";
            this.txtWebService.Size = new System.Drawing.Size(655, 34);
            this.txtWebService.TabIndex = 47;
            // 
            // txtPorta
            // 
            this.txtPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.txtPorta.Location = new System.Drawing.Point(336, 12);
            this.txtPorta.MaxLength = 20;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(136, 20);
            this.txtPorta.TabIndex = 44;
            // 
            // lbPorta
            // 
            this.lbPorta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbPorta.ForeColor = System.Drawing.Color.Black;
            this.lbPorta.Location = new System.Drawing.Point(272, 15);
            this.lbPorta.Name = "lbPorta";
            this.lbPorta.Size = new System.Drawing.Size(58, 17);
            this.lbPorta.TabIndex = 46;
            this.lbPorta.Text = "Porta";
            this.lbPorta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbAmbiente
            // 
            this.cbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.cbAmbiente.FormattingEnabled = true;
            this.cbAmbiente.Location = new System.Drawing.Point(73, 12);
            this.cbAmbiente.Name = "cbAmbiente";
            this.cbAmbiente.Size = new System.Drawing.Size(167, 21);
            this.cbAmbiente.TabIndex = 43;
            this.cbAmbiente.SelectedIndexChanged += new System.EventHandler(this.CbAmbienteSelectedIndexChanged);
            // 
            // lbAmbiente
            // 
            this.lbAmbiente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.lbAmbiente.ForeColor = System.Drawing.Color.Black;
            this.lbAmbiente.Location = new System.Drawing.Point(12, 15);
            this.lbAmbiente.Name = "lbAmbiente";
            this.lbAmbiente.Size = new System.Drawing.Size(55, 17);
            this.lbAmbiente.TabIndex = 45;
            this.lbAmbiente.Text = "Ambiente";
            this.lbAmbiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(735, 475);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Banco de Dados";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Click += new System.EventHandler(this.TabPage4Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboTipoBD);
            this.groupBox5.Controls.Add(this.textDLL);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.textSenha);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.textUsuario);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.textDatabase);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.textHost);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Location = new System.Drawing.Point(6, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBox5.Size = new System.Drawing.Size(343, 188);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            // 
            // comboTipoBD
            // 
            this.comboTipoBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipoBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.comboTipoBD.FormattingEnabled = true;
            this.comboTipoBD.Location = new System.Drawing.Point(96, 16);
            this.comboTipoBD.Name = "comboTipoBD";
            this.comboTipoBD.Size = new System.Drawing.Size(239, 21);
            this.comboTipoBD.TabIndex = 20;
            // 
            // textDLL
            // 
            this.textDLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textDLL.Location = new System.Drawing.Point(96, 43);
            this.textDLL.MaxLength = 100;
            this.textDLL.Name = "textDLL";
            this.textDLL.Size = new System.Drawing.Size(239, 20);
            this.textDLL.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(36, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 17);
            this.label9.TabIndex = 39;
            this.label9.Text = "Tipo BD";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label9.Click += new System.EventHandler(this.Label9Click);
            // 
            // textSenha
            // 
            this.textSenha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textSenha.Location = new System.Drawing.Point(96, 145);
            this.textSenha.MaxLength = 100;
            this.textSenha.Name = "textSenha";
            this.textSenha.PasswordChar = '*';
            this.textSenha.Size = new System.Drawing.Size(239, 20);
            this.textSenha.TabIndex = 37;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(8, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(82, 17);
            this.label8.TabIndex = 37;
            this.label8.Text = "Senha";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(8, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 17);
            this.label3.TabIndex = 36;
            this.label3.Text = "Usuário";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textUsuario
            // 
            this.textUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textUsuario.Location = new System.Drawing.Point(96, 120);
            this.textUsuario.MaxLength = 100;
            this.textUsuario.Name = "textUsuario";
            this.textUsuario.Size = new System.Drawing.Size(239, 20);
            this.textUsuario.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(23, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 17);
            this.label5.TabIndex = 34;
            this.label5.Text = "Database";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textDatabase
            // 
            this.textDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textDatabase.Location = new System.Drawing.Point(96, 95);
            this.textDatabase.Name = "textDatabase";
            this.textDatabase.Size = new System.Drawing.Size(239, 20);
            this.textDatabase.TabIndex = 34;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(0, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(93, 21);
            this.label6.TabIndex = 32;
            this.label6.Text = "Host / Instância";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHost
            // 
            this.textHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.textHost.Location = new System.Drawing.Point(96, 69);
            this.textHost.MaxLength = 100;
            this.textHost.Name = "textHost";
            this.textHost.Size = new System.Drawing.Size(239, 20);
            this.textHost.TabIndex = 32;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(36, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 17);
            this.label7.TabIndex = 30;
            this.label7.Text = "DLL";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label7.Click += new System.EventHandler(this.Label7Click);
            // 
            // tabControll1
            // 
            this.tabControll1.Controls.Add(this.tabPage4);
            this.tabControll1.Controls.Add(this.tabPage5);
            this.tabControll1.Controls.Add(this.tabPage6);
            this.tabControll1.Location = new System.Drawing.Point(18, 86);
            this.tabControll1.Name = "tabControll1";
            this.tabControll1.SelectedIndex = 0;
            this.tabControll1.Size = new System.Drawing.Size(743, 501);
            this.tabControll1.TabIndex = 40;
            this.tabControll1.Tag = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboTipoArq);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(189, 41);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(130, 42);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Arquitetura";
            // 
            // comboTipoArq
            // 
            this.comboTipoArq.BackColor = System.Drawing.SystemColors.Window;
            this.comboTipoArq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipoArq.DropDownWidth = 114;
            this.comboTipoArq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.comboTipoArq.FormattingEnabled = true;
            this.comboTipoArq.Location = new System.Drawing.Point(6, 15);
            this.comboTipoArq.Name = "comboTipoArq";
            this.comboTipoArq.Size = new System.Drawing.Size(108, 21);
            this.comboTipoArq.TabIndex = 53;
            this.comboTipoArq.SelectedIndexChanged += new System.EventHandler(this.ComboTipoArqSelectedIndexChanged);
            // 
            // FrmParametrosGerais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(787, 630);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tabControll1);
            this.Controls.Add(this.btDuplicaParametros);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btExclui);
            this.Controls.Add(this.btCancela);
            this.Controls.Add(this.btConfirma);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmParametrosGerais";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parâmetros de Banco de Dados";
            this.Load += new System.EventHandler(this.FrmParametrosLoad);
            this.Shown += new System.EventHandler(this.FrmParametrosShown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxCertificado.ResumeLayout(false);
            this.gbxCertificado.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbxProxy.ResumeLayout(false);
            this.gbxProxy.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabControll1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void TabPage2Click(object sender, EventArgs e)
        {

        }

        private void Label7Click(object sender, EventArgs e)
        {

        }

        private void Label8Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to both comboTipoArq and cbArquitetura. It does nothing, so the architecture is
        /// read only when BtConfirmaClick saves.
        /// </summary>
        private void ComboTipoArqSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TxtProxyTextChanged(object sender, EventArgs e)
        {

        }

        private void ComboTipoBDSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TabPage4Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles textUrlApi's TextChanged. Edits take effect only when BtConfirmaClick or
        /// BtExcluiClick read the box.
        /// </summary>
        private void TextBox7TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Attached to lbValidade's Click, so clicking the expiry label does nothing.
        /// </summary>
        private void LbValidadeClick(object sender, EventArgs e)
        {

        }

        private void RbSerieCheckedChanged(object sender, EventArgs e)
        {

        }

        private void Label11Click(object sender, EventArgs e)
        {

        }

        private void Label9Click(object sender, EventArgs e)
        {

        }


        #endregion

        #region Variaveis Globais
        /// <summary>
        /// Shared by every instance of the form. ARQ_DLL is read by MontaInstanciaDll.
        /// </summary>
        public static StreamWriter log = null;
        /// <summary>
        /// Static and initially empty. It must hold a name with at least two dot-separated parts
        /// before MontaInstanciaDll runs.
        /// </summary>
        public static String ARQ_DLL = "";
        #endregion

    }
}
