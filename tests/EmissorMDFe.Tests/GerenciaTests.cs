/*
 * Works the manage screen frmGerenciaMDFe through its controls and checks each result in the grid,
 * the message boxes and the database. Abre reaches the screen from the main window's menu and
 * clears its filter. Gerencia then searches by access key and requires exactly that one manifest,
 * so each button acts on a known selection. Autorizado prepares an authorized manifest without the
 * screen. Dialogs opened by a button are answered inside Principal.Dialogo, and yes/no boxes
 * through Principal.Responde.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The manage screen frmGerenciaMDFe as the user reaches it (Manifesto > Gerenciar MDF-e in
    /// the main window): the search with each filter and each button, checked in what reached
    /// MDFe_api and the SEFAZ stand-in. Cancel and closing from its buttons are in DialogosTests.
    /// </summary>
    public class GerenciaTests
    {
        public GerenciaTests()
        {
            Cliente.Inicia();
            // Reading the messages empties them, so each test starts with no boxes left from
            // set-up or from an earlier test.
            Cliente.Mensagens();
        }

        #region Auxiliares

        /// <summary>The manage screen opened from the menu, its filter cleared.</summary>
        static frmGerenciaMDFe Abre()
        {
            Principal.Menu(Principal.Janela, "gerenciarMDFeToolStripMenuItem");
            frmGerenciaMDFe tela = Principal.Janela.frm_gerenciaMDFe;
            Assert.True(tela.IsMdiChild && tela.Visible);
            // The filter is cleared so that values left in the form from an earlier test do not
            // narrow the search.
            Tela.Clica(tela, "btLimpaMDFe");
            return tela;
        }

        /// <summary>The manage screen with the manifest found by its key and selected.</summary>
        static frmGerenciaMDFe Gerencia(int pid)
        {
            frmGerenciaMDFe tela = Abre();
            Tela.Digita(tela, "txtChaveAcessoMDFe", Manifesto.Chave(pid));
            Tela.Clica(tela, "btPesquisaMDF");
            // Asserting a single row makes sure the buttons clicked next act on this manifest and
            // no other.
            Assert.Equal(new[] { pid }, Ids(tela));
            return tela;
        }

        static int[] Ids(frmGerenciaMDFe ptela)
        {
            // Reads the idMDFe cell of every grid row, in grid order.
            return Tela.Campo<DataGridView>(ptela, "dgvMDFe").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["idMDFe"].Value)).ToArray();
        }

        /// <summary>
        /// Reads the Enabled state that the screen gives a button for the selected manifest.
        /// </summary>
        static bool Habilitado(frmGerenciaMDFe ptela, string pbotao) { return Tela.Campo<Button>(ptela, pbotao).Enabled; }

        static int Autorizado()
        {
            int id = Manifesto.Grava(), status = 0;
            Assert.True(new enviaMDFe(id).enviaSefaz(ref status), string.Join("\n", Cliente.Mensagens()));
            // The authorization's message box is thrown away so tests see only their own screen's
            // messages.
            Cliente.Mensagens();
            return id;
        }

        #endregion

        [Fact]
        public void Pesquisa_por_cada_filtro()
        {
            string chaveNFe = null;
            int a = Manifesto.Grava();
            int b = Manifesto.Grava(m =>
            {
                TcGravaDadosMdfe d = m.gravadadosmdfe;
                d.dataEmissao = "15/01/2020";
                d.Status = "7";
                d.FormaEmissao = "2";
                d.Ufini = "SP";
                d.UfDescarregamento = "RJ";
                // The route UF goes in quoted; the grid shows it unquoted, as checked after the
                // route search.
                m.gravaufperc[0].UF = "'PR'";
                // The generated key is kept in chaveNFe for the NF-e key search further down.
                m.gravanfe[0].ChaveAcesso = chaveNFe = TcChaveAcesso.GerachaveAcesso("31", "2001", "11222333000181", "55", "1", d.idMDFe, "1", d.idMDFe);
            });
            frmGerenciaMDFe tela = Abre();
            // each filter with the number range of the two manifests; only those two are looked at
            Func<Action, int[]> pesquisa = filtro =>
            {
                Tela.Clica(tela, "btLimpaMDFe");
                Tela.Digita(tela, "txtNumeroInicio", a.ToString());
                Tela.Digita(tela, "txtNumeroFim", b.ToString());
                filtro();
                Tela.Clica(tela, "btPesquisaMDF");
                return Ids(tela).Where(i => i == a || i == b).ToArray();
            };
            Assert.Equal(new[] { a, b }, pesquisa(() => Tela.Digita(tela, "txtSerie", "3")));
            // Searching from today keeps a and leaves b, whose issue date is in 2020; the end-date
            // search below does the opposite.
            Assert.Equal(new[] { a }, pesquisa(() => Tela.Digita(tela, "dtPeriodoInicio", DateTime.Now.ToString("dd/MM/yyyy"))));
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Digita(tela, "dtPeriodoFim", "31/12/2020")));
            // The combos are set by SelectedValue, so status 7 and form 2 are the values the
            // combos bind, not item positions.
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Campo<ComboBox>(tela, "cbSituacaoMDFe").SelectedValue = 7));
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Campo<ComboBox>(tela, "cbTipoEmissao").SelectedValue = 2));
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Campo<ComboBox>(tela, "cbUFCarregamento").SelectedItem = "SP"));
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Campo<ComboBox>(tela, "cbUFDescarregamento").SelectedItem = "RJ"));
            Assert.Equal(new[] { b }, pesquisa(() => Tela.Campo<ComboBox>(tela, "cbUFPercurso").SelectedItem = "PR"));
            Assert.Equal("PR", Tela.Campo<DataGridView>(tela, "dgvMDFe").CurrentRow.Cells["UFPercurso"].Value);
            // None of the searches above may raise a message box.
            Assert.Empty(Cliente.Mensagens());
            // Series 9 matches neither manifest; the result is not used, but the "not found" box
            // it shows is the first of the three messages checked below.
            pesquisa(() => Tela.Digita(tela, "txtSerie", "9"));

            Tela.Clica(tela, "btLimpaMDFe");
            Tela.Digita(tela, "txtChaveAcessoMDFe", Manifesto.Chave(a));
            Tela.Clica(tela, "btPesquisaMDF");
            Assert.Equal(new[] { a }, Ids(tela));
            Tela.Clica(tela, "btLimpaMDFe");
            Tela.Digita(tela, "txtChaveAcessoNFe", chaveNFe);
            Tela.Clica(tela, "btPesquisaMDF");
            Assert.Equal(new[] { b }, Ids(tela));
            // A key that is not a valid access key is refused with an error box naming the key,
            // for NF-e and MDF-e alike.
            Tela.Digita(tela, "txtChaveAcessoNFe", "123");
            Tela.Clica(tela, "btPesquisaMDF");
            Tela.Digita(tela, "txtChaveAcessoMDFe", "456");
            Tela.Clica(tela, "btPesquisaMDF");
            // The "not found" box has an empty title, so it is read as ": " followed by the text.
            Assert.Equal(new[] { ": Não foi encontrado nenhum MDF-e para o filtro informado!", "Erro: Chave de Acesso '123' da NF-e inválida!",
                "Erro: Chave de Acesso '456' do MDF-e inválida!" }, Cliente.Mensagens());
        }

        [Fact]
        public void Editar_reabre_o_MDFe_na_tela_de_emissao()
        {
            int id = Manifesto.Grava();
            frmGerenciaMDFe tela = Gerencia(id);
            Tela.Clica(tela, "btEditar");
            // The edit button closes the screen through the message loop, so events are pumped
            // before IsDisposed is checked.
            Application.DoEvents();
            Assert.True(tela.IsDisposed);
            frmEmiteMDFe emissao = Principal.Janela.frm_emiteMDFe;
            Assert.True(emissao.IsMdiChild && emissao.Visible);
            // The emission screen is loaded with the same manifest, seen in its private idMDFe
            // field and the key box.
            Assert.Equal(id, Tela.Campo<int>(emissao, "idMDFe"));
            Assert.Equal(Manifesto.Chave(id), Tela.Campo<TextBox>(emissao, "txtChaveAcesso").Text);
            emissao.Close();
        }

        [Fact]
        public void Transmitido_autorizado_e_consultado()
        {
            int id = Manifesto.Grava();
            frmGerenciaMDFe tela = Gerencia(id);
            // An unsent manifest can be transmitted but not queried.
            Assert.Equal(new[] { true, false }, new[] { Habilitado(tela, "btTransmitir"), Habilitado(tela, "btConsultar") });
            Tela.Clica(tela, "btTransmitir");
            Assert.Equal(4, Manifesto.Status(id));
            // After authorization, transmit is disabled and query and cancel are enabled.
            Assert.Equal(new[] { false, true, true }, new[] { Habilitado(tela, "btTransmitir"), Habilitado(tela, "btConsultar"), Habilitado(tela, "btCancelarMDFe") });
            Assert.StartsWith("Consulta SEFAZ: Status MDF-e: 4 - Autorizado", Cliente.Mensagens().Single());

            // The history rows are counted first, so the query can be shown to add exactly one.
            int consultas = Cliente.Linhas("select idhistorico from mdfehistorico where idmdfe = @p0", id).Count;
            Tela.Clica(tela, "btConsultar");
            Assert.StartsWith("Consulta SEFAZ: Status MDF-e: 4 - Autorizado", Cliente.Mensagens().Single());
            Assert.Equal(consultas + 1, Cliente.Linhas("select idhistorico from mdfehistorico where idmdfe = @p0", id).Count);
            Assert.Equal(4, Manifesto.Status(id));
        }

        [Fact]
        public void Condutor_incluido_pelo_botao()
        {
            int id = Autorizado();
            frmGerenciaMDFe tela = Gerencia(id);
            Principal.Dialogo<FrmIncluiCondutor>(() => Tela.Clica(tela, "btIncluiCondutor"), d =>
            {
                Tela.Digita(d, "txtNome", "Ana Condutora");
                Tela.Digita(d, "txtCPF", "11144477735");
                // Sending the dialog posts the driver-inclusion event, and its box is the only
                // message.
                Tela.Clica(d, "btEnviar");
            });
            Assert.Equal(new[] { "Inclusão de Condutor: Condutor incluído com Sucesso!" }, Cliente.Mensagens());
            // The accepted driver is also added to the manifest's own driver table.
            Assert.Contains("11144477735", Cliente.Linhas("select cpf from mdfecondutor where idmdfe = @p0", id).Select(l => l[0]));
        }

        [Fact]
        public void Status_do_servico_mostrado()
        {
            frmGerenciaMDFe tela = Abre();
            Principal.Dialogo<FrmConStatusResp>(() => Tela.Clica(tela, "btStatusServico"), d =>
            {
                Assert.Equal("107", Tela.Campo<TextBox>(d, "txtStatus").Text);
                Assert.Matches("^[0-9]{4}-[0-9]{2}-[0-9]{2}T", Tela.Campo<TextBox>(d, "txtDataHora").Text);
            });
        }

        [Fact]
        public void Excluido_depois_de_confirmado()
        {
            int id = Manifesto.Grava();
            frmGerenciaMDFe tela = Gerencia(id);
            // Answering No must leave the row; only Yes deletes it and empties the grid.
            Principal.Responde(() => Tela.Clica(tela, "btExcluir"), DialogResult.No);
            Assert.Single(Cliente.Linhas("select idmdfe from mdfe where idmdfe = @p0", id));
            Principal.Responde(() => Tela.Clica(tela, "btExcluir"), DialogResult.Yes);
            Assert.Empty(Cliente.Linhas("select idmdfe from mdfe where idmdfe = @p0", id));
            Assert.Contains("Exclusão de MDF-e: MDF-e excluído com Sucesso!", Cliente.Mensagens());
            Assert.Empty(Ids(tela));
        }

        [Fact]
        public void NFes_do_MDFe_mostradas()
        {
            int id = Manifesto.Grava();
            frmGerenciaMDFe tela = Gerencia(id);
            // The dialog's grid must list the stored NF-e keys in the same order as the table
            // query returns them.
            Principal.Dialogo<FrmNFeMDFe>(() => Tela.Clica(tela, "btNFe"), d =>
                Assert.Equal(Cliente.Linhas("select chnfe from mdfenfe where idmdfe = @p0", id).Select(l => l[0]),
                    Tela.Campo<DataGridView>(d, "dgvNFe").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["ChaveAcessoNFe"].Value))));
        }

        [Fact]
        public void XML_exportado_pelo_botao()
        {
            int id = Autorizado();
            frmGerenciaMDFe tela = Gerencia(id);
            // A folder per manifest id under the temp path, deleted at the end.
            string pasta = Path.Combine(Path.GetTempPath(), "gerencia" + id);
            Directory.CreateDirectory(pasta);
            Principal.Dialogo<FrmExportaXml>(() => Tela.Clica(tela, "btExportar"), d =>
            {
                Tela.Digita(d, "txtPasta", pasta);
                Tela.Clica(d, "btExportar");
            });
            Assert.StartsWith("Exportação de XML: XML exportado com sucesso!", Cliente.Mensagens().Single());
            // The exported file is named after the key with "-mdfe.xml" and holds the protocol, so
            // it is the authorized XML.
            Assert.Contains("<nProt>", File.ReadAllText(Path.Combine(pasta, Manifesto.Chave(id) + "-mdfe.xml")));
            Directory.Delete(pasta, true);
        }

        [Fact]
        public void Duplicado_pelo_botao()
        {
            int id = Manifesto.Grava();
            frmGerenciaMDFe tela = Gerencia(id);
            Principal.Dialogo<FrmDuplica>(() => Tela.Clica(tela, "btDuplicar"), d => Tela.Clica(d, "btDuplicar"));
            // The new number is the last word of the success message.
            string msg = Cliente.Mensagens().Single();
            Assert.StartsWith("Duplicação de MDF-e: MDF-e duplicado com Sucesso!", msg);
            // The newest row with that number is taken, to find the copy; its id must differ from
            // the original's while its load UF "MG" is copied.
            string[] copia = Cliente.Linhas("select idmdfe, ufini from mdfe where cnpj = @p0 and serie = 3 and numero = @p1 order by idmdfe desc",
                Cliente.Cnpj, msg.Substring(msg.LastIndexOf(' ') + 1))[0];
            Assert.NotEqual(id.ToString(), copia[0]);
            Assert.Equal("MG", copia[1]);
            // The grid is not refreshed to the copy: it still shows only the original.
            Assert.Equal(new[] { id }, Ids(tela));
        }

        [Fact]
        public void DAMDFE_impresso()
        {
            int id = Autorizado();
            frmGerenciaMDFe tela = Gerencia(id);
            string pdf = Path.Combine(Cliente.Pasta, "pdfRelatorio.pdf");
            // The old PDF is deleted first, so the check reads the file this print wrote.
            File.Delete(pdf);
            Tela.Clica(tela, "btImprimeMdfe");
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        [Fact]
        public void Evento_de_pagamento_enviado()
        {
            int id = Autorizado();
            frmGerenciaMDFe tela = Gerencia(id);
            Principal.Dialogo<FrmEventoPag>(() => Tela.Clica(tela, "btEventoInfPag"), d =>
            {
                // The dialog opens with the protocol from the manifest's history.
                Assert.Equal(Cliente.Linhas("select paravalor from mdfehistretorno where idmdfe = @p0 and paramcod = 'nProt'", id)[0][0], Tela.Campo<TextBox>(d, "txtProtocolo").Text);
                Tela.Digita(d, "txtqdtviagens", "1");
                Tela.Digita(d, "txtnroViagem", "1");
                // Each include button opens a child form reached through a field of its parent;
                // each is confirmed innermost first (component, payment, event) before the dialog
                // is left.
                Tela.Clica(d, "btIncluirInfPag");
                FrmPagamentosFrete pag = d.frm_FrmPagamentosFrete;
                Tela.Campo<RadioButton>(pag, "rbCNPJ").PerformClick();
                Tela.Digita(pag, "mktCNPJPagamentosFrete", "11222333000181");
                Tela.Digita(pag, "txtNomeResp", "Contratante SA");
                Tela.Digita(pag, "txtValorContrato", "1000,00");
                Tela.Campo<ComboBox>(pag, "cbFormaPagamento").SelectedValue = 0;
                Tela.Digita(pag, "txtNumeroBanco", "001");
                Tela.Digita(pag, "txtNumeroAgencia", "1234");
                Tela.Clica(pag, "btIncluirComp");
                FrmComponentesPag comp = pag.frm_FrmComponentesPagamento;
                Tela.Campo<ComboBox>(comp, "cbTipoComponente").SelectedValue = 1;
                Tela.Digita(comp, "txtValorComponente", "1000,00");
                Tela.Clica(comp, "btConfirma");
                Tela.Clica(pag, "btConfirma");
                Tela.Clica(d, "btConfirma");
                Tela.Clica(d, "btSair");
            });
            Assert.Equal(new[] { "Inclusão de Operação Pagamento: Operação Pagamento incluída com Sucesso!" }, Cliente.Mensagens());
            // Exactly one event of type 110116 exists for the manifest, stored with status 4.
            Assert.Equal("4", Cliente.Linhas("select idstatus from mdfeevento where idmdfe = @p0 and tpevento = 110116", id).Single()[0]);
        }
    }
}
