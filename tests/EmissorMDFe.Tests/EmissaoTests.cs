/*
 * Drives the emit screen frmEmiteMDFe through its own controls, as its user would, then checks
 * three things: what the screen shows, the message boxes the client raised (read through
 * Cliente.Mensagens) and the rows the hosted MDFe_api stored (read through Cliente.Linhas). Every
 * screen opens as an MDI child of one shared container form, and the static helpers type into
 * boxes and grid cells, select tabs, raise key presses and handle modal dialogs from a timer. The
 * tests run one after another because parallel runs are turned off for the assembly, which the
 * static fields below depend on. Autorizado saves and transmits one MDF-e the first time it is
 * asked and caches its id for the tests that need an authorized one. Before each checked action
 * the pending messages are drained, so each assertion sees only the boxes that action raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The emit screen frmEmiteMDFe, opened as frmPrincipal opens it (an MDI child, "" for a new
    /// MDF-e or the idMDFe to edit) and driven as its user drives it, against the hosted services
    /// and the SEFAZ stand-in.
    /// </summary>
    public class EmissaoTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// Cliente.Inicia returns at once after its first call, so the setup of the ini file,
        /// certificate, connection and parameters happens once per process.
        /// </summary>
        public EmissaoTests()
        {
            Cliente.Inicia();
        }

        #region Auxiliares

        /// <summary>
        /// The MDI container shared by every screen opened in the run. Abre creates it on its first
        /// call, and it is never closed here, so later tests reuse it.
        /// </summary>
        static Form principal;

        /// <summary>
        /// pid is "" for a new MDF-e or the idMDFe as text to reopen one. MdiParent is set before
        /// Show so the screen opens inside the container. The final DoEvents lets the screen's load
        /// work and pending window messages run before the caller reads any field.
        /// </summary>
        static frmEmiteMDFe Abre(string pid)
        {
            if (principal == null)
            {
                principal = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1280, 1000) };
                principal.Show();
            }
            frmEmiteMDFe tela = new frmEmiteMDFe(pid);
            tela.MdiParent = principal;
            tela.Show();
            tela.WindowState = FormWindowState.Maximized;
            Application.DoEvents();
            return tela;
        }

        /// <summary>
        /// Shorthand for Tela.Campo&lt;T&gt; with the same screen and control name. Every lookup
        /// below goes through it, so a wrong name or type fails there.
        /// </summary>
        static T C<T>(Form ptela, string pnome) { return Tela.Campo<T>(ptela, pnome); }

        static DataGridView Grade(Form ptela, string pnome) { return C<DataGridView>(ptela, pnome); }

        /// <summary>Shows a tab (and the tab that holds it), as the user clicks it.</summary>
        static void Aba(Form ptela, string paba)
        {
            // The loop climbs from the named page through its parents, and each TabPage it meets
            // is made the selected page of the TabControl above it. A page nested inside another
            // page therefore becomes visible together with every page that holds it. The cast
            // assumes that a TabPage's parent is a TabControl.
            for (Control aba = C<TabPage>(ptela, paba); aba != null; aba = aba.Parent)
                if (aba is TabPage)
                    ((TabControl)aba.Parent).SelectedTab = (TabPage)aba;
            Application.DoEvents();
        }

        /// <summary>Types into a cell of a grid the screen opened for typing, as the user does.</summary>
        static void DigitaNaGrade(DataGridView pgrade, int plinha, string pcoluna, string ptexto)
        {
            // CurrentCell is set first so that BeginEdit acts on that cell. BeginEdit(true)
            // returns false when the cell refuses editing (for example a read-only column), and
            // then the assertion fails naming the column. EndEdit commits the typed text through
            // the grid's normal end-of-edit path, so whatever the screen does when an edit ends
            // runs as it would for a user.
            pgrade.CurrentCell = pgrade.Rows[plinha].Cells[pcoluna];
            Assert.True(pgrade.IsCurrentCellInEditMode || pgrade.BeginEdit(true), pcoluna + " não se abre para digitação");
            pgrade.EditingControl.Text = ptexto;
            pgrade.EndEdit();
        }

        /// <summary>A key typed in the box: false when the box's key filter drops it.</summary>
        static bool Aceita(Form ptela, string pcampo, char ptecla)
        {
            // Control.OnKeyPress is protected, so it is called by reflection on the named control.
            // This raises KeyPress to the screen's handlers exactly as a typed key would. A
            // handler that sets Handled has dropped the key, which is why the result is the
            // negation: Aceita(tela, "txtNumero", 'a') is expected to give false.
            KeyPressEventArgs e = new KeyPressEventArgs(ptecla);
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(C<Control>(ptela, pcampo), new object[] { e });
            return !e.Handled;
        }

        static string[] Linha(DataGridView pgrade, int plinha, params string[] pcolunas)
        {
            // Values of the named columns in one row. Convert.ToString turns a null cell into "",
            // and Trim removes padding, so padded or empty cells compare as plain text.
            return pcolunas.Select(c => Convert.ToString(pgrade.Rows[plinha].Cells[c].Value).Trim()).ToArray();
        }

        /// <summary>
        /// A whole MDF-e typed in: header, route, two NF-es of São Paulo chosen from the ERP
        /// (SELECIONAR NF-E), vehicle, driver, trailer, contracting party, toll voucher,
        /// insurance, product, totals.
        /// </summary>
        static void Preenche(frmEmiteMDFe ptela, bool pdocumentos = true)
        {
            // A SelectedValue of 2 is the emitter type that comes back as "<tpEmit>2</tpEmit>" in
            // the transmitted XML and as "Transportador de Carga Própria" on reopening.
            C<ComboBox>(ptela, "cbTipoEmitente").SelectedValue = 2;
            C<ComboBox>(ptela, "cbTipoTransportador").SelectedIndex = 1;
            // Today's date is typed as dd/MM/yyyy, matching the pt-BR culture that Cliente.Inicia
            // sets for the whole run.
            Tela.Digita(ptela, "dtViagem", DateTime.Now.ToString("dd/MM/yyyy"));
            Tela.Digita(ptela, "mkbHoraViagem", "08:00:00");
            Tela.Digita(ptela, "cbUfCarregamento", "MG");
            Tela.Digita(ptela, "cbMunicipio", "BELO HORIZONTE");
            // Adds the loading municipality to its grid. Reopened, that row reads BELO HORIZONTE,
            // MG, 3106200, and the XML carries cMunCarrega 3106200.
            Tela.Clica(ptela, "BtIncluirMunicipio");
            Tela.Digita(ptela, "cbUfPercurso", "RJ");
            Tela.Clica(ptela, "btIncluirUf");
            Tela.Digita(ptela, "cbUfDescarregamento", "SP");

            // With pdocumentos false, the caller supplies its own documents or none: the documents
            // test types its NF-es before this call, and the insurance test saves without any.
            if (pdocumentos)
            {
                Aba(ptela, "tbpInfDocumentos");
                Tela.Digita(ptela, "cbMunDeDescarregamento", "SAO PAULO");
                Tela.Clica(ptela, "btIncluirMunDeDescarregamento");
                Aba(ptela, "tbpNfe");
                // SELECIONAR NF-E opens the screen held in frm_FrmNFeDms. Filtering on series 3
                // and selecting every row it lists is expected to bring two NF-es, which is what
                // the later txtTotalNFe "2" and qnfe 2 check.
                Tela.Clica(ptela, "btSelNFeDMS");
                FrmNFeDms nfes = ptela.frm_FrmNFeDms;
                Tela.Digita(nfes, "txtSerieNFe", "3");
                Tela.Clica(nfes, "btnAplica");
                foreach (DataGridViewRow r in Grade(nfes, "dgvNFe").Rows)
                    r.Selected = true;
                Tela.Clica(nfes, "btSeleciona");
            }

            Aba(ptela, "tbpRodoviario");
            Tela.Digita(ptela, "txtRntrc", "12345678");
            Tela.Digita(ptela, "txtPlaca", "ABC1234");
            Tela.Digita(ptela, "txtRenavam", "123456789");
            Tela.Digita(ptela, "txtTara", "5000");
            Tela.Digita(ptela, "txtCapacidade", "20000");
            C<ComboBox>(ptela, "cbTipoRodado").SelectedValue = 3;
            C<ComboBox>(ptela, "cbTipoCarreceria").SelectedValue = 2;
            Tela.Digita(ptela, "cbUfVeiculoTracao", "MG");
            Tela.Digita(ptela, "txtCpfCondutor", "52998224725");
            Tela.Digita(ptela, "txtNomeCondutor", "Joao Motorista");
            Tela.Clica(ptela, "btIncluirCondutor");

            Aba(ptela, "tbpReboque");
            Tela.Clica(ptela, "btIncluirReboque");
            DataGridView reboque = Grade(ptela, "dgvReboque");
            // Row 0 was created just above by btIncluirReboque. TipCar "Aberta" later serializes
            // as tpCar 01 and reads back as "Aberta".
            DigitaNaGrade(reboque, 0, "Placa", "REB1234");
            DigitaNaGrade(reboque, 0, "TipCar", "Aberta");
            DigitaNaGrade(reboque, 0, "UFLicenc", "MG");
            DigitaNaGrade(reboque, 0, "Tara", "3000");
            DigitaNaGrade(reboque, 0, "CapKg", "25000");
            Aba(ptela, "tbpContratante");
            Tela.Digita(ptela, "mktCNPJ_Contr", "11222333000181");
            Tela.Clica(ptela, "btIncluirContr");
            Aba(ptela, "tbpValePedagio");
            Tela.Clica(ptela, "btIncluirVale");
            DataGridView vale = Grade(ptela, "dgvValePedagio");
            DigitaNaGrade(vale, 0, "CNPJFornec", "11222333000181");
            DigitaNaGrade(vale, 0, "CPF_CNPJ_Pag", Cliente.Cnpj);
            DigitaNaGrade(vale, 0, "NumComprov", "777");
            // "50,00" uses the decimal comma of pt-BR. The XML then carries it as vValePed 50.00
            // with a dot.
            DigitaNaGrade(vale, 0, "ValorVale", "50,00");

            Aba(ptela, "tbpSeguroCarga");
            Tela.Clica(ptela, "btIncluirSeguro");
            DataGridView seguro = Grade(ptela, "dgvSeguroCarga");
            // Responsavel "1" reads back as "Emitente do MDF-e" and serializes as respSeg 1.
            DigitaNaGrade(seguro, 0, "Responsavel", "1");
            DigitaNaGrade(seguro, 0, "CPF_CNPJ_RespSeguro", Cliente.Cnpj);
            DigitaNaGrade(seguro, 0, "NomeSeguradora", "Seguradora X");
            DigitaNaGrade(seguro, 0, "CNPJ_Seguradora", "11222333000181");
            DigitaNaGrade(seguro, 0, "NroApolice", "AP123");

            Aba(ptela, "tbProdPredominante");
            // A SelectedValue of 5 reads back as "Carga Geral".
            C<ComboBox>(ptela, "cbTipoCarga").SelectedValue = 5;
            Tela.Digita(ptela, "txtDescricaoProd", "Pecas automotivas");
            Tela.Digita(ptela, "txtNCM", "87089990");
            // "1105,00" is shown as "1.105,00" and stored as vcarga "1105.00", which shows the
            // pt-BR display format and the stored decimal side by side.
            Tela.Digita(ptela, "txtVlrTotalMercdTransp", "1105,00");
            // Index 0 is the unit shown as "KG". Leaving it unset makes saving fail with the
            // unit-of-measure error, as the required-field test shows.
            C<ComboBox>(ptela, "cbCodMedida").SelectedIndex = 0;
            // "1200,5" comes back as "1.200,5000" on screen and "1200.5000" in the qcarga column,
            // so four decimal places are kept.
            Tela.Digita(ptela, "txtPBTMercTrans", "1200,5");
            Aba(ptela, "tbpTotalizadores");
            Tela.Digita(ptela, "txtNroLacre", "4321");
            Tela.Clica(ptela, "btIncluirLacre");
            Tela.Digita(ptela, "mktCNPJAutorizXML", "11222333000181");
            Tela.Clica(ptela, "btIncluirAutDownXML");
            Tela.Digita(ptela, "txtInfoCPL", "Entrega agendada");
        }

        /// <summary>SALVAR, expecting the success message.</summary>
        static void Salva(frmEmiteMDFe ptela)
        {
            // Mensagens is drained first, so that exactly one box, captioned "MDF-e" and naming
            // the screen's number, must follow the click.
            Cliente.Mensagens();
            Tela.Clica(ptela, "btSalvar");
            Assert.Equal(new[] { "MDF-e: MDF-e " + C<TextBox>(ptela, "txtNumero").Text + " gravado com sucesso!" }, Cliente.Mensagens());
        }

        /// <summary>Runs pacoes on the dialog of type T the next click opens modally, then closes it.</summary>
        static Func<Exception> NoDialogo<T>(Action<T> pacoes) where T : Form
        {
            // A modal dialog blocks the click until it closes, so the actions cannot run after the
            // click returns. A System.Windows.Forms timer ticks on the UI thread inside the
            // dialog's message loop and runs them there instead. Each 100 ms tick looks for a
            // visible form of type T. The first hit stops the timer, runs pacoes, keeps any
            // exception (a failed assertion included) in falha instead of throwing it into the
            // dialog's loop, then closes the dialog if pacoes has not. The caller checks the
            // returned function after the click. If no dialog ever opens, the timer keeps ticking
            // and the function returns null.
            Exception falha = null;
            Timer relogio = new Timer { Interval = 100 };
            relogio.Tick += delegate
            {
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialogo == null)
                    return;
                relogio.Stop();
                try { pacoes(dialogo); }
                catch (Exception e) { falha = e; }
                if (!dialogo.IsDisposed)
                    dialogo.Close();
            };
            relogio.Start();
            return () => falha;
        }

        /// <summary>An MDF-e typed in, saved and transmitted from the screen (TRANSMITIR), once for the tests that need it authorized.</summary>
        static int autorizado;

        /// <summary>
        /// 0 means no authorized MDF-e exists yet. The first caller types, saves and transmits one,
        /// and later callers get the cached id. If an assertion inside fails, the field stays 0 and
        /// the next test that needs it tries again.
        /// </summary>
        static int Autorizado()
        {
            if (autorizado != 0)
                return autorizado;
            frmEmiteMDFe tela = Abre("");
            Preenche(tela);
            Salva(tela);
            Tela.Clica(tela, "btTransmitir");
            List<string> mensagens = Cliente.Mensagens();
            // The status number 4 in the SEFAZ message is the same value Manifesto.Status returns
            // for the authorized MDF-e, while a saved but untransmitted one stays at 1.
            Assert.Contains(mensagens, m => m.StartsWith("Consulta SEFAZ: Status MDF-e: 4 - "));
            Assert.Equal("Autorizado", C<ComboBox>(tela, "cbStatus").Text);
            Assert.False(C<Button>(tela, "btSalvar").Enabled);
            Assert.False(C<Button>(tela, "btTransmitir").Enabled);
            Assert.True(C<Button>(tela, "btImprimeMdfe").Enabled);
            autorizado = Id(tela);
            tela.Close();
            return autorizado;
        }

        /// <summary>
        /// txtCodNumerico holds the idMDFe. The same id is the numeric code placed inside the
        /// access key, as the key rebuilt in the first test shows.
        /// </summary>
        static int Id(frmEmiteMDFe ptela) { return Convert.ToInt32(C<TextBox>(ptela, "txtCodNumerico").Text); }

        #endregion

        [Fact]
        public void Novo_MDFe_com_proximo_numero_da_serie_e_o_emitente()
        {
            // The next number of series 3 is read before the screen opens, so it must match the
            // screen's number. Just after opening, TmdfeProxId returns id + 1, which shows that
            // opening the screen takes up the id.
            string numero = TcRetorno.Deserializa(Manifesto.Chama("TmdfeProxNumeroMDFe", "cnpj", Cliente.Cnpj, "serie", "3")).Codigo;
            frmEmiteMDFe tela = Abre("");
            int id = Id(tela);
            Assert.Equal(id + 1, int.Parse(TcRetorno.Deserializa(Manifesto.Chama("TmdfeProxId", "cnpj", Cliente.Cnpj)).Codigo));
            Assert.Equal("3", C<ComboBox>(tela, "cbSerieMDFe").Text);
            Assert.Equal(numero, C<TextBox>(tela, "txtNumero").Text);
            Assert.Equal(numero, C<TextBox>(tela, "txtNumeroMDFe").Text);
            Assert.Equal("Pendente", C<ComboBox>(tela, "cbStatus").Text);
            string chave = C<TextBox>(tela, "txtChaveAcesso").Text;
            // The key is rebuilt from cUF "31", today's yyMM, the CNPJ, model "58", series "3",
            // the number, "1" and the id. Its check digit is the last of the 44 characters,
            // Substring(43).
            Assert.Equal(TcChaveAcesso.GerachaveAcesso("31", DateTime.Now.ToString("yyMM"), Cliente.Cnpj, "58", "3", numero, "1", id.ToString()), chave);
            Assert.Equal(chave.Substring(43), C<TextBox>(tela, "txtDV").Text);
            Assert.Equal(Genericos.dadosEmitente.RazaoSocial, C<TextBox>(tela, "tbRazaoSocial").Text);
            Assert.Equal("MG", C<ComboBox>(tela, "cbUfEmitente").Text);
            Assert.False(C<Button>(tela, "btTransmitir").Enabled);
            Assert.True(C<Button>(tela, "btSalvar").Enabled);

            // the key filters: digits, digits and a comma, no tab or line break in the additional information
            Assert.Equal(new[] { true, false, false, true, false, true, false, true },
                new[] { Aceita(tela, "txtNumero", '7'), Aceita(tela, "txtNumero", 'a'), Aceita(tela, "txtChaveAcesso", 'x'), Aceita(tela, "txtPBTMercTrans", ','),
                    Aceita(tela, "txtPBTMercTrans", '.'), Aceita(tela, "txtInfoCPL", 'a'), Aceita(tela, "txtInfoCPL", '\r'), Aceita(tela, "txtNroLacre", '9') });
            // SAIR must close the screen and dispose it, not just hide it.
            Tela.Clica(tela, "btSair");
            Assert.True(tela.IsDisposed);
        }

        [Fact]
        public void MDFe_digitado_gravado_e_reaberto()
        {
            frmEmiteMDFe tela = Abre("");
            Preenche(tela);
            // Both NF-es chosen in Preenche are counted before saving.
            Assert.Equal("2", C<TextBox>(tela, "txtTotalNFe").Text);
            Salva(tela);
            int id = Id(tela);
            Assert.True(C<Button>(tela, "btTransmitir").Enabled);
            string chave = C<TextBox>(tela, "txtChaveAcesso").Text;
            tela.Close();

            // The header row as stored: the key, idstatus 1 (pending), tpemit 2, qnfe 2, and the
            // two decimals cast to text with a dot.
            Assert.Equal(new[] { chave, "1", "2", "2", "1105.00", "1200.5000" }, Cliente.Linhas("select chaveacesso, idstatus, tpemit, qnfe, cast(vcarga as varchar(20)), "
                + "cast(qcarga as varchar(20)) from mdfe where idmdfe = @p0", id).Single());
            // Both NF-es hang from the one unloading municipality, São Paulo, code 3550308.
            Assert.Equal(new[] { "3550308", "3550308" }, Cliente.Linhas("select cmundescarga from mdfenfe where idmdfe = @p0 order by seq_nfe", id).Select(l => l[0]));

            tela = Abre(id.ToString());
            Assert.True(C<Button>(tela, "btTransmitir").Enabled);
            Assert.Equal(chave, C<TextBox>(tela, "txtChaveAcesso").Text);
            Assert.Equal("Transportador de Carga Própria", C<ComboBox>(tela, "cbTipoEmitente").Text);
            Assert.Equal(DateTime.Now.ToString("dd/MM/yyyy"), C<MaskedTextBox>(tela, "dtViagem").Text);
            Assert.Equal("08:00:00", C<MaskedTextBox>(tela, "mkbHoraViagem").Text);
            Assert.Equal(new[] { "BELO HORIZONTE", "MG", "3106200" }, Linha(Grade(tela, "dgvMunicipio"), 0, "MunicipioDes", "UF", "MunicipioCod"));
            Assert.Equal("RJ", Linha(Grade(tela, "dgvUfs"), 0, "dataGridViewTextBoxColumn2")[0]);
            Assert.Equal("SP", C<ComboBox>(tela, "cbUfDescarregamento").Text);
            Assert.Equal(new[] { "SP", "SAO PAULO", "3550308" }, Linha(Grade(tela, "dgvMunDeDescarregamento"), 0, "UFDes", "MunicipioDesc", "MunicipioCodi"));
            Aba(tela, "tbpInfDocumentos");
            // The keys are sorted before comparing because the grid's row order is not fixed by
            // the test.
            Assert.Equal(new[] { "31240312345678000276550030000002011000002016", "31240312345678000276550030000002021000002021" },
                Grade(tela, "dgvNFes").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ChaveAcesso"].Value)).OrderBy(c => c));
            Assert.Equal(new[] { "ABC1234", "5000", "Cavalo Mecânico", "Fechada / Baú", "MG", "12345678" }, new[] { C<TextBox>(tela, "txtPlaca").Text, C<TextBox>(tela, "txtTara").Text,
                C<ComboBox>(tela, "cbTipoRodado").Text, C<ComboBox>(tela, "cbTipoCarreceria").Text, C<ComboBox>(tela, "cbUfVeiculoTracao").Text, C<TextBox>(tela, "txtRntrc").Text });
            Assert.Equal(new[] { "52998224725", "Joao Motorista" }, Linha(Grade(tela, "dgvCondutores"), 0, "Cpf", "Nome"));
            Assert.Equal(new[] { "REB1234", "Aberta", "MG", "3000", "25000", "Próprio" }, Linha(Grade(tela, "dgvReboque"), 0, "Placa", "TipCar", "UFLicenc", "Tara", "CapKg", "Propriedade"));
            Assert.Equal("11222333000181", Linha(Grade(tela, "dgvContratante"), 0, "CPF_CNPJ_Contratante")[0]);
            Assert.Equal(new[] { "11222333000181", Cliente.Cnpj, "777", "50,00" }, Linha(Grade(tela, "dgvValePedagio"), 0, "CNPJFornec", "CPF_CNPJ_Pag", "NumComprov", "ValorVale"));
            Assert.Equal(new[] { "Emitente do MDF-e", "Seguradora X", "AP123" }, Linha(Grade(tela, "dgvSeguroCarga"), 0, "Responsavel", "NomeSeguradora", "NroApolice"));
            Assert.Equal(new[] { "Carga Geral", "Pecas automotivas", "87089990" }, new[] { C<ComboBox>(tela, "cbTipoCarga").Text, C<TextBox>(tela, "txtDescricaoProd").Text, C<TextBox>(tela, "txtNCM").Text });
            // The masked box shows thousands and decimal separators in pt-BR form, while the combo
            // shows the unit text for index 0.
            Assert.Equal(new[] { "1.105,00", "KG", "1.200,5000", "2" }, new[] { C<MaskedTextBox>(tela, "txtVlrTotalMercdTransp").Text, C<ComboBox>(tela, "cbCodMedida").Text,
                C<TextBox>(tela, "txtPBTMercTrans").Text, C<TextBox>(tela, "txtTotalNFe").Text });
            Assert.Equal("4321", Linha(Grade(tela, "dgvLacre"), 0, "nLacre")[0]);
            Assert.Equal("11222333000181", Linha(Grade(tela, "dgvNroDocumento"), 0, "cpf_cnpj")[0]);
            Assert.Equal("Entrega agendada", C<TextBox>(tela, "txtInfoCPL").Text);
            // a change must be saved before transmitting
            Tela.Digita(tela, "txtTara", "5100");
            // Any change after saving turns TRANSMITIR off until the MDF-e is saved again.
            Assert.False(C<Button>(tela, "btTransmitir").Enabled);
            tela.Close();
        }
    

        [Fact]
        public void MDFe_transmitido_e_autorizado()
        {
            // Autorizado may have run already in another test, so this only checks the stored
            // result and the reopened screen.
            int id = Autorizado();
            Assert.Equal(4, Manifesto.Status(id));
            string xml = Cliente.Linhas("select xmlmdfe from mdfexml where idmdfe = @p0", id).Single()[0];
            Assert.Contains("<infMDFe Id=\"MDFe" + Manifesto.Chave(id) + "\"", xml);
            Assert.Contains("<tpEmit>2</tpEmit>", xml);
            // The XML fragments are checked as exact strings, so element order and the absence of
            // whitespace between elements are part of what is asserted.
            Assert.Contains("<infMunCarrega><cMunCarrega>3106200</cMunCarrega><xMunCarrega>BELO HORIZONTE</xMunCarrega></infMunCarrega><infPercurso><UFPer>RJ</UFPer></infPercurso>", xml);
            Assert.Contains("<condutor><xNome>Joao Motorista</xNome><CPF>52998224725</CPF></condutor>", xml);
            Assert.Contains("<veicReboque><placa>REB1234</placa><tara>3000</tara><capKG>25000</capKG><tpCar>01</tpCar><UF>MG</UF></veicReboque>", xml);
            Assert.Contains("<valePed><disp><CNPJForn>11222333000181</CNPJForn><CNPJPg>" + Cliente.Cnpj + "</CNPJPg><nCompra>777</nCompra><vValePed>50.00</vValePed></disp></valePed>", xml);
            // The pattern fits only the two series-3 NF-es numbered 201 and 202, so exactly two
            // infNFe elements are expected.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(xml, "<infNFe><chNFe>312403123456780002765500300000020[12]1000002[0-9]{3}</chNFe></infNFe>").Count);
            Assert.Contains("<autXML><CNPJ>11222333000181</CNPJ></autXML>", xml);
            Assert.Contains("<seg><infResp><respSeg>1</respSeg><CNPJ>" + Cliente.Cnpj + "</CNPJ></infResp><infSeg><xSeg>Seguradora X</xSeg>", xml);

            // reopened: authorized, its history and the SEFAZ answers of each step
            frmEmiteMDFe tela = Abre(id.ToString());
            Assert.Equal("Autorizado", C<ComboBox>(tela, "cbStatus").Text);
            Assert.Equal("REB1234", Linha(Grade(tela, "dgvReboque"), 0, "Placa")[0]);
            Aba(tela, "tbHistorico");
            DataGridView historico = Grade(tela, "dgvHistorico");
            Assert.True(historico.Rows.Count >= 2);
            // Selecting the first history row fills dgvRetornoSefaz with tag and value pairs from
            // that step's answer. The authorization step must contain cStat 100.
            historico.CurrentCell = historico.Rows[0].Cells["dHistorico"];
            Assert.Contains(Grade(tela, "dgvRetornoSefaz").Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value.Equals("cStat") && r.Cells[1].Value.Equals("100"));
            tela.Close();
        }
    

        [Fact]
        public void Protocolo_consultado_exportacao_aberta_e_DAMDFE_impresso()
        {
            int id = Autorizado();
            frmEmiteMDFe tela = Abre(id.ToString());
            // The row count is taken before the consultation, because each consultation adds one
            // history row and the status must still be 4 afterwards.
            int historico = Grade(tela, "dgvHistorico").Rows.Count;
            Cliente.Mensagens();
            Tela.Clica(tela, "btConsultaProtocolo");
            Assert.Contains(Cliente.Mensagens(), m => m.StartsWith("Consulta SEFAZ: Status MDF-e: 4 - "));
            Assert.Equal(historico + 1, Grade(tela, "dgvHistorico").Rows.Count);
            Assert.Equal(4, Manifesto.Status(id));

            // EXPORTAR opens FrmExportaXml on this MDF-e (its job is FrmExportaXml's own test)
            Func<Exception> falha = NoDialogo<FrmExportaXml>(dialogo => Assert.Equal(new[] { Manifesto.Chave(id), C<TextBox>(tela, "txtNumero").Text, "3" },
                new[] { "txtChave", "txtNumero", "txtSerie" }.Select(c => C<TextBox>(dialogo, c).Text)));
            // The timer must be armed before this click, which blocks while FrmExportaXml is open.
            Tela.Clica(tela, "btExportar");
            // A non-null result is the exception the dialog's check threw, whether the number,
            // series or key differed.
            Assert.Null(falha());

            // The PDF file is deleted first, so that an old file cannot pass the check.
            // File.Delete does nothing when the file is missing.
            string pdf = AppDomain.CurrentDomain.BaseDirectory + @"\pdfRelatorio.pdf";
            File.Delete(pdf);
            Tela.Clica(tela, "btImprimeMdfe");
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            tela.Close();
        }

        [Fact]
        public void Documentos_NFe_e_CTe_incluidos_editados_e_excluidos()
        {
            frmEmiteMDFe tela = Abre("");
            int id = Id(tela);
            C<ComboBox>(tela, "cbTipoEmitente").SelectedValue = 2;
            Aba(tela, "tbpInfDocumentos");
            // The warning label shows while no unloading UF is set. Clicking include then reports
            // the label's own text as the error.
            Assert.True(C<Label>(tela, "lbAviso").Visible);
            Cliente.Mensagens();
            Tela.Clica(tela, "btIncluirMunDeDescarregamento");
            Assert.Equal(new[] { "Erro: " + C<Label>(tela, "lbAviso").Text }, Cliente.Mensagens());
            Aba(tela, "tbpDados");
            Tela.Digita(tela, "cbUfDescarregamento", "SP");
            Aba(tela, "tbpInfDocumentos");
            Assert.False(C<Label>(tela, "lbAviso").Visible);
            // Two unloading municipalities, so the test can check that NF-es are listed per
            // municipality.
            foreach (string mun in new[] { "SAO PAULO", "CAMPINAS" })
            {
                Tela.Digita(tela, "cbMunDeDescarregamento", mun);
                Tela.Clica(tela, "btIncluirMunDeDescarregamento");
            }

            // São Paulo: NF-e 201 from the ERP, then NF-e 202 typed with a transport unit
            Aba(tela, "tbpNfe");
            // cbMunNFe chooses the municipality whose documents the NF-e grid lists. Switching to
            // CAMPINAS later empties the grid.
            Tela.Digita(tela, "cbMunNFe", "SAO PAULO");
            Tela.Clica(tela, "btSelNFeDMS");
            Tela.Digita(tela.frm_FrmNFeDms, "txtNumeroIni", "201");
            Tela.Digita(tela.frm_FrmNFeDms, "txtNumeroFinal", "201");
            Tela.Clica(tela.frm_FrmNFeDms, "btnAplica");
            // The number filter 201 to 201 should leave a single row, and that row is taken.
            Grade(tela.frm_FrmNFeDms, "dgvNFe").Rows[0].Selected = true;
            Tela.Clica(tela.frm_FrmNFeDms, "btSeleciona");
            Tela.Clica(tela, "btIncluirNFe");
            FrmNFeManutencao nfe = tela.frm_FrmNFeManutencao;
            Tela.Digita(nfe, "txtChaveAcesso", "31240312345678000276550030000002021000002021");
            Tela.Digita(nfe, "txtValor", "405,00");
            Tela.Clica(nfe, "btIncluirUnidTransp");
            FrmUnidTransporte unidade = nfe.frm_FrmUnidTransporte;
            // Unit type 1 is stored as tpunidtransp 1 for the NF-e that ends up as document 1.
            C<ComboBox>(unidade, "cbTipoUnidTransp").SelectedValue = 1;
            Tela.Digita(unidade, "txtIdUnidTransp", "ABC1234");
            Tela.Digita(unidade, "txtQtdRat", "10,5");
            Tela.Clica(unidade, "btConfirma");
            Tela.Clica(nfe, "btConfirma");
            DataGridView nfes = Grade(tela, "dgvNFes");
            // The NF-e from the ERP has no transport unit (0), and the typed NF-e 202 has one (1).
            Assert.Equal(new[] { "31240312345678000276550030000002011000002016 0", "31240312345678000276550030000002021000002021 1" },
                nfes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChaveAcesso"].Value + " " + r.Cells["qtdUnidTransp"].Value));

            // Campinas: the same NF-e again is refused; EDITAR changes the value of its own NF-e
            Tela.Digita(tela, "cbMunNFe", "CAMPINAS");
            Assert.Equal(0, nfes.Rows.Count);
            Tela.Clica(tela, "btIncluirNFe");
            // This key was already taken for São Paulo, so adding it under Campinas is refused and
            // nothing is added.
            Tela.Digita(tela.frm_FrmNFeManutencao, "txtChaveAcesso", "31240312345678000276550030000002011000002016");
            Tela.Digita(tela.frm_FrmNFeManutencao, "txtValor", "1,00");
            Tela.Clica(tela.frm_FrmNFeManutencao, "btConfirma");
            Assert.Equal(new[] { "Erro: Chave de Acesso '31240312345678000276550030000002011000002016' já relacionada ao MDF-e!" }, Cliente.Mensagens());
            Assert.Equal(0, nfes.Rows.Count);

            Tela.Digita(tela, "cbMunNFe", "SAO PAULO");
            // Row 1 is NF-e 202, and EDITAR must reopen it with its own value, 405,00.
            nfes.CurrentCell = nfes.Rows[1].Cells["ChaveAcesso"];
            Tela.Clica(tela, "btEditarNFe");
            Assert.Equal("405,00", C<TextBox>(tela.frm_FrmNFeManutencao, "txtValor").Text);
            Tela.Digita(tela.frm_FrmNFeManutencao, "txtValor", "410,00");
            Tela.Clica(tela.frm_FrmNFeManutencao, "btConfirma");
            Assert.Equal("410,00", Linha(nfes, 1, "Valor")[0]);

            // EXCLUIR the first: the second is stored as document 1 with its unit; a municipality with documents stays
            nfes.CurrentCell = nfes.Rows[0].Cells["ChaveAcesso"];
            // After NF-e 201 is removed, the remaining one is renumbered seq_nfe 1 when saved,
            // with its unit moving with it.
            Tela.Clica(tela, "btExcluirNFe");
            Assert.Equal("1", C<TextBox>(tela, "txtTotalNFe").Text);
            Aba(tela, "tbpMunDescarregados");
            DataGridView muns = Grade(tela, "dgvMunDeDescarregamento");
            muns.CurrentCell = muns.Rows[0].Cells["UFDes"];
            // São Paulo still has NF-e 202, so deleting the municipality is refused and both grid
            // rows stay.
            Tela.Clica(tela, "btExcluirMunDeDescarregamento");
            Assert.Equal(new[] { "Erro: Município 'SAO PAULO' possui documentos relacionados! Exclua os documentos antes do município." }, Cliente.Mensagens());
            Assert.Equal(2, muns.Rows.Count);

            // Fills every other section without adding documents, since this test added its own.
            Preenche(tela, false);
            Salva(tela);
            Assert.Equal(new[] { "1", "31240312345678000276550030000002021000002021", "410.00" },
                Cliente.Linhas("select seq_nfe, chnfe, cast(valor as varchar(20)) from mdfenfe where idmdfe = @p0", id).Single());
            Assert.Equal(new[] { "1", "1", "ABC1234" }, Cliente.Linhas("select seq_nfe, tpunidtransp, idunidtransp from mdfeunidtranspnfe where idmdfe = @p0", id).Single());

            // a transport provider (tpEmit 1) lists CT-es: the CT-e tab opens, the NF-e tab closes
            Aba(tela, "tbpDados");
            // A value of 1 switches to a transport provider, which closes the NF-e group and lets
            // CT-es be typed.
            C<ComboBox>(tela, "cbTipoEmitente").SelectedValue = 1;
            Assert.False(C<GroupBox>(tela, "gbNFe").Enabled);
            Aba(tela, "tbpInfDocumentos");
            Aba(tela, "tbpCTe");
            Tela.Digita(tela, "cbMunCTe", "CAMPINAS");
            Tela.Clica(tela, "btIncluirCTe");
            Assert.False(C<MaskedTextBox>(tela.frm_FrmNFeManutencao, "dtDataEmissao").Enabled);
            // A CT-e key, model 57, built with the same helper as the NF-e keys. It is stored in
            // the same mdfenfe table as sequence 2, under Campinas, code 3509502.
            string cte = TcChaveAcesso.GerachaveAcesso("31", "2403", Cliente.Cnpj, "57", "1", "55", "1", "55");
            Tela.Digita(tela.frm_FrmNFeManutencao, "txtChaveAcesso", cte);
            Tela.Digita(tela.frm_FrmNFeManutencao, "txtValor", "300,00");
            Tela.Clica(tela.frm_FrmNFeManutencao, "btConfirma");
            Assert.Equal(new[] { cte, "300,00" }, Linha(Grade(tela, "dgvCTes"), 0, "ChaveAcessoCte", "ValorCTe"));
            Salva(tela);
            Assert.Equal(new[] { "3509502", cte }, Cliente.Linhas("select cmundescarga, chnfe from mdfenfe where idmdfe = @p0 and seq_nfe = 2", id).Single());
            tela.Close();
        }
    

        [Fact]
        public void Modal_rodoviario_proprietario_condutores_reboques_CIOT_contratante_vale_e_pagamento()
        {
            // Preenche left one driver, 52998224725. The invalid CPF is refused, 11144477735 is
            // added with the name already in the box, and deleting row 0 leaves only the new
            // driver.
            frmEmiteMDFe tela = Abre("");
            int id = Id(tela);
            Preenche(tela);
            Aba(tela, "tbpVeiculoTracao");
            Cliente.Mensagens();
            Tela.Digita(tela, "txtCpfCondutor", "12345678900");
            Tela.Digita(tela, "txtNomeCondutor", "Fulano");
            Tela.Clica(tela, "btIncluirCondutor");
            Tela.Digita(tela, "txtCpfCondutor", "11144477735");
            Tela.Clica(tela, "btIncluirCondutor");
            DataGridView condutores = Grade(tela, "dgvCondutores");
            condutores.CurrentCell = condutores.Rows[0].Cells["Cpf"];
            Tela.Clica(tela, "btExcluirCondutor");
            Assert.Equal(new[] { "11144477735 Fulano" }, condutores.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cpf"].Value + " " + r.Cells["Nome"].Value));

            // the owner is not the issuer: its fields open
            Assert.False(C<TextBox>(tela, "txtNomeProprietario").Enabled);
            // Checking the box means the owner is not the issuer, and its fields open. The owner
            // type with value 2 is stored as tpprop 2.
            C<CheckBox>(tela, "ckbProprietario").Checked = true;
            Assert.True(C<TextBox>(tela, "txtNomeProprietario").Enabled);
            Tela.Digita(tela, "txtCnpjCpfProprietario", "11222333000181");
            Tela.Digita(tela, "txtRntrcProprietario", "87654321");
            Tela.Digita(tela, "txtNomeProprietario", "Dono Ltda");
            Tela.Digita(tela, "cbUfProprietario", "SP");
            C<ComboBox>(tela, "cbTipoProprietario").SelectedValue = 2;

            // a second trailer, then the first edited and the second deleted
            Aba(tela, "tbpReboque");
            DataGridView reboques = Grade(tela, "dgvReboque");
            Tela.Clica(tela, "btIncluirReboque");
            // Row 1 comes from the include just above. Editing row 0 changes its plate and its
            // body type to "5", and the second trailer is then deleted, leaving one.
            DigitaNaGrade(reboques, 1, "Placa", "XYZ9876");
            reboques.CurrentCell = reboques.Rows[0].Cells["Placa"];
            Tela.Clica(tela, "btEditarReboque");
            DigitaNaGrade(reboques, 0, "Placa", "REB4321");
            DigitaNaGrade(reboques, 0, "TipCar", "5");
            reboques.CurrentCell = reboques.Rows[1].Cells["Placa"];
            Tela.Clica(tela, "btExcluirReboque");
            Assert.Equal(1, reboques.Rows.Count);

            Aba(tela, "tbpCIOT");
            // The CPF choice shows the CPF mask and hides the CNPJ mask.
            Tela.Campo<RadioButton>(tela, "rbCPFCIOT").PerformClick();
            Assert.True(C<MaskedTextBox>(tela, "mktCPF_CIOT").Visible);
            Assert.False(C<MaskedTextBox>(tela, "mktCNPJ_CIOT").Visible);
            // Including with an empty CIOT raises the required-field error. The second include,
            // with the CIOT and CPF filled, succeeds.
            Tela.Clica(tela, "btIncluirCIOT");
            Tela.Digita(tela, "txtCIOT2", "123456789012");
            Tela.Digita(tela, "mktCPF_CIOT", "52998224725");
            Tela.Clica(tela, "btIncluirCIOT");
            Aba(tela, "tbpContratante");
            // The last check digit is 80 where 81 is valid (the CNPJ used elsewhere), so the
            // contracting party is refused.
            Tela.Digita(tela, "mktCNPJ_Contr", "11222333000180");
            Tela.Clica(tela, "btIncluirContr");
            Aba(tela, "tbpValePedagio");
            Grade(tela, "dgvValePedagio").CurrentCell = Grade(tela, "dgvValePedagio").Rows[0].Cells["ValorVale"];
            Tela.Clica(tela, "btEditarVale");
            DigitaNaGrade(Grade(tela, "dgvValePedagio"), 0, "ValorVale", "60,00");
            // The three errors arrive in the order the actions above raised them. The voucher edit
            // to 60,00 raises none and is stored as 60.00.
            Assert.Equal(new[] { "Erro no Preenchimento do CPF: CPF '12345678900', inválido!", "Erro: Obrigatório o preenchimento do Campo 'CIOT'!",
                "Erro no Preenchimento do CNPJ: CNPJ '11222333000180', inválido!" }, Cliente.Mensagens());

            // a cash payment of the freight through FrmPagamentosFrete
            Aba(tela, "tbpPagamentosdoFrete");
            Tela.Clica(tela, "btIncluirInfPag");
            FrmPagamentosFrete pag = tela.frm_FrmPagamentosFrete;
            C<RadioButton>(pag, "rbCNPJ").PerformClick();
            Tela.Digita(pag, "mktCNPJPagamentosFrete", "11222333000181");
            Tela.Digita(pag, "txtNomeResp", "Contratante SA");
            Tela.Digita(pag, "txtValorContrato", "1000,00");
            // Payment form 0 reads back as "Pagamento à Vista" and is stored as tpforpag 0. The
            // component of type 1 is stored as tpcomp 1 under payment sequence 1.
            C<ComboBox>(pag, "cbFormaPagamento").SelectedValue = 0;
            Tela.Digita(pag, "txtNumeroBanco", "001");
            Tela.Digita(pag, "txtNumeroAgencia", "1234");
            Tela.Clica(pag, "btIncluirComp");
            C<ComboBox>(pag.frm_FrmComponentesPagamento, "cbTipoComponente").SelectedValue = 1;
            Tela.Digita(pag.frm_FrmComponentesPagamento, "txtValorComponente", "1000,00");
            Tela.Clica(pag.frm_FrmComponentesPagamento, "btConfirma");
            Tela.Clica(pag, "btConfirma");
            // Confirming must close and dispose the payment dialog once the payment row is in the
            // screen's grid.
            Assert.True(pag.IsDisposed);
            Assert.Equal(new[] { "11222333000181", "Pagamento à Vista", "1" }, Linha(Grade(tela, "dgvPagamentosFrete"), 0, "CPF_CNPJ_Resp", "Inf_Form", "Seq_Pag"));

            Salva(tela);
            Assert.Equal(new[] { "11144477735" }, Cliente.Linhas("select cpf from mdfecondutor where idmdfe = @p0", id).Select(l => l[0]));
            Assert.Equal(new[] { "2", "11222333000181", "87654321", "Dono Ltda", "SP" }, Cliente.Linhas("select tpprop, cnpj_cpf, rntrc, xnome, uf from mdfeprop where idmdfe = @p0", id).Single());
            Assert.Equal(new[] { "REB4321", "5", "MG" }, Cliente.Linhas("select placa, tpcar, ufveic from mdfeveicreboque where idmdfe = @p0", id).Single());
            Assert.Equal(new[] { "123456789012", "52998224725" }, Cliente.Linhas("select ciot, cpf_cnpj from mdfeciot where idmdfe = @p0", id).Single());
            Assert.Equal("60.00", Cliente.Linhas("select cast(vvaleped as varchar(20)) from mdfevaleped where idmdfe = @p0", id).Single()[0]);
            Assert.Equal(new[] { "1", "Contratante SA", "0" }, Cliente.Linhas("select seq_pagfrete, xnome, tpforpag from mdfepagfrete where idmdfe = @p0", id).Single());
            Assert.Equal(new[] { "1", "1" }, Cliente.Linhas("select seq_pagfrete, tpcomp from mdfecomppag where idmdfe = @p0", id).Single());
            tela.Close();
        }

        [Fact]
        public void Seguros_da_carga_incluidos_editados_e_excluidos()
        {
            frmEmiteMDFe tela = Abre("");
            int id = Id(tela);
            Preenche(tela, false);
            Aba(tela, "tbpSeguroCarga");
            DataGridView seguros = Grade(tela, "dgvSeguroCarga");
            Tela.Clica(tela, "btIncluirSeguro");
            // Row 1 is the second insurance, with responsible party 2. The include at 1011 adds a
            // blank third row, which is deleted unsaved.
            DigitaNaGrade(seguros, 1, "Responsavel", "2");
            DigitaNaGrade(seguros, 1, "CPF_CNPJ_RespSeguro", "11222333000181");
            DigitaNaGrade(seguros, 1, "NroApolice", "AP999");
            Tela.Clica(tela, "btIncluirSeguro");
            seguros.CurrentCell = seguros.Rows[0].Cells["NroApolice"];
            Tela.Clica(tela, "btEditarSeguro");
            DigitaNaGrade(seguros, 0, "NroApolice", "AP124");
            seguros.CurrentCell = seguros.Rows[2].Cells["NroApolice"];
            Tela.Clica(tela, "btExcluirSeguro");
            Salva(tela);
            // Sequence numbers follow the remaining rows in order: the edited policy AP124 is 1
            // and AP999 is 2.
            Assert.Equal(new[] { "1 1 AP124", "2 2 AP999" }, Cliente.Linhas("select seq_segurocarga, respseg, napol from mdfesegurocarga where idmdfe = @p0 order by 1", id)
                .Select(l => string.Join(" ", l)));
            tela.Close();
        }

        [Fact]
        public void Campo_obrigatorio_vazio_na_gravacao_e_na_transmissao()
        {
            frmEmiteMDFe tela = Abre("");
            int id = Id(tela);
            Aba(tela, "tbpTotalizadores");
            Cliente.Mensagens();
            // With nothing filled in, SALVAR moves to the data tab and reports the first missing
            // field.
            Tela.Clica(tela, "btSalvar");
            Assert.Equal(C<TabPage>(tela, "tbpDados"), C<TabControl>(tela, "tbcPrincipal").SelectedTab);
            C<ComboBox>(tela, "cbTipoEmitente").SelectedValue = 2;
            Tela.Clica(tela, "btSalvar");
            // 31/02/2024 is not a real date, so it fails the date check, which differs from the
            // empty-date error of the previous click.
            Tela.Digita(tela, "dtViagem", "31/02/2024");
            Tela.Clica(tela, "btSalvar");
            Tela.Digita(tela, "dtViagem", DateTime.Now.ToString("dd/MM/yyyy"));
            Tela.Clica(tela, "btSalvar");
            Tela.Digita(tela, "cbUfDescarregamento", "SP");
            Tela.Clica(tela, "btSalvar");
            // Each of the five clicks raised one error, in the order the fields are checked:
            // emitter type, empty date, invalid date, unloading UF, then the unit of measure.
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento do Campo 'Tipo Emitente'!", "Erro: Obrigatório o preenchimento do Campo 'Data Início Viagem'!",
                "Erro no campo Data: Data Início Viagem inválida!\n", "Erro: Obrigatório o preenchimento do Campo 'Local de Descarregamento - UF'!",
                "Erro: Obrigatório o preenchimento do Campo 'Código da unidade de medida do Peso Bruto da Carga / Mercadoria Transportada'!" }, Cliente.Mensagens());
            // None of the refused saves stored the MDF-e.
            Assert.Empty(Cliente.Linhas("select idmdfe from mdfe where idmdfe = @p0", id));

            // stored incomplete, the MDF-e is refused by the checks the sending makes
            C<ComboBox>(tela, "cbCodMedida").SelectedIndex = 0;
            Salva(tela);
            Tela.Clica(tela, "btTransmitir");
            Assert.Contains("Placa do Veículo de Tração (Rodoviário) não informada.", Cliente.Mensagens().Single());
            Assert.Equal(1, Manifesto.Status(id));
            tela.Close();
        }
    }
}
