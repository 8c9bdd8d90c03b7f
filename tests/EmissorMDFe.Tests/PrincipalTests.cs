/*
 * Opens frmPrincipal through Principal, either as a fresh window or the shared Principal.Janela,
 * and works its menus and MDI children with Tela, checking labels, menu state, message texts and
 * the emitter kept in Genericos.dadosEmitente. The first test starts with an empty emitter to
 * force the emitter search, then compares what the ERP returned with what the main window shows.
 * Tests that change global state (dadosEmitente, dadosBD.UrlErp) restore it in finally. Messages
 * shown along the way are drained at construction and compared afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// frmPrincipal as Program.Main opens it: its load (log, connection check, emitter,
    /// certificate expiry), the emitter chosen from the ERP on frmEmitentes with the notice
    /// FrmMensagemHint, and the items of its menus.
    /// </summary>
    public class PrincipalTests
    {
        /// <summary>
        /// Draining messages here means each test compares only the messages its own actions
        /// produced.
        /// </summary>
        public PrincipalTests()
        {
            Cliente.Inicia();
            Cliente.Mensagens();
        }

        /// <summary>
        /// CNPJ column of every grid row, in grid order. Convert.ToString turns a null cell into an
        /// empty string.
        /// </summary>
        static string[] Emitentes(frmEmitentes ptela)
        {
            return Tela.Campo<DataGridView>(ptela, "dgvEmitentes").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Cnpj"].Value)).ToArray();
        }

        [Fact]
        public void Inicio_sem_emitente_escolhe_o_do_ERP_e_mostra_o_certificado()
        {
            // An empty emitter makes the new window open frmEmitentes as an MDI child and keep the
            // MDF-e management menu disabled.
            Genericos.dadosEmitente = new TcEmitentes();
            frmPrincipal janela = Principal.Nova();
            try
            {
                Assert.Equal(Genericos.versaoMDFeTela(), Tela.Campo<Label>(janela, "lblVersao").Text);
                Assert.False(Tela.Campo<ToolStripMenuItem>(janela, "gerenciarMDFeToolStripMenuItem").Enabled);
                frmEmitentes emitentes = janela.frm_emitentes;
                Assert.True(emitentes.IsMdiChild && emitentes.Visible);
                // Sorted because only the set of CNPJs is checked, not the grid's order.
                Assert.Equal(new[] { "12345678000195", Cliente.Cnpj }, Emitentes(emitentes).OrderBy(c => c));

                // by part of the name, by CNPJ, nothing found
                Tela.Digita(emitentes, "txtRazaoSocial", "filial");
                Tela.Clica(emitentes, "btPesquisar");
                Assert.Equal(new[] { Cliente.Cnpj }, Emitentes(emitentes));
                // The name field is cleared so the CNPJ search is not narrowed by it too.
                Tela.Digita(emitentes, "txtRazaoSocial", "");
                Tela.Digita(emitentes, "txtCNPJ", "12345678000195");
                Tela.Clica(emitentes, "btPesquisar");
                Assert.Equal(new[] { "12345678000195" }, Emitentes(emitentes));
                // An unknown CNPJ gives the not-found message and an empty grid. Selecting from
                // that grid then gives the "Selecione" message.
                Tela.Digita(emitentes, "txtCNPJ", "99999999000199");
                Tela.Clica(emitentes, "btPesquisar");
                Tela.Clica(emitentes, "btSelecionar");
                Assert.Equal(new[] { "Emitentes: Não foi encontrado nenhum Emitente para o filtro informado!", "Emitentes: Selecione um Emitente!" }, Cliente.Mensagens());

                Tela.Digita(emitentes, "txtCNPJ", Cliente.Cnpj);
                Tela.Clica(emitentes, "btPesquisar");
                Tela.Clica(emitentes, "btSelecionar");
                // DoEvents lets the closing form and the main window's update run before the
                // checks.
                Application.DoEvents();
                Assert.True(emitentes.IsDisposed);
                Assert.Equal(new[] { Cliente.Cnpj, "0623079040081", "MG" }, new[] { Genericos.dadosEmitente.Cnpj, Genericos.dadosEmitente.InscricaoEstadual, Genericos.dadosEmitente.Uf });
                // The expiry is read straight from the pfx to compare it with
                // lbCertificadoVencimento.
                string validade = new X509Certificate2(Path.Combine(Cliente.Pasta, "certificados", Cliente.Cnpj + ".pfx"), Cliente.SenhaCertificado).GetExpirationDateString();
                Assert.Equal(new[] { "TRANSPORTES PAULISTA LTDA - FILIAL MINEIRA", Cliente.Cnpj, "0623079040081", validade },
                    new[] { "lbRazaoSocial", "lbNroCNPJ", "lbNroIE", "lbCertificadoVencimento" }.Select(c => Tela.Campo<Label>(janela, c).Text));
                Assert.True(Tela.Campo<ToolStripMenuItem>(janela, "gerenciarMDFeToolStripMenuItem").Enabled);
                Assert.Contains("Emitente CNPJ " + Cliente.Cnpj + " selecionado.", Tela.Campo<Label>(janela.frm_mensagemhint, "lbMensagem").Text);
                // Exactly one notice form exists among the MDI children after the selection.
                Assert.Single(janela.MdiChildren.OfType<FrmMensagemHint>());

                // Emitente > Dados Emitente, closed without a choice: the emitter stays
                Principal.Menu(janela, "dadosEmitenteToolStripMenuItem");
                Assert.True(janela.frm_mensagemhint.IsDisposed);
                Tela.Clica(janela.frm_emitentes, "btFechar");
                Application.DoEvents();
                Assert.Equal(Cliente.Cnpj, Genericos.dadosEmitente.Cnpj);
                Assert.True(janela.frm_mensagemhint.Visible);
                Assert.Empty(Cliente.Mensagens());
            }
            finally
            {
                janela.Close();
                // Reloads the emitter from the ERP so tests using the shared window still have
                // one.
                Genericos.dadosEmitente = new ControleDLL().ObtemDadosEmitente(Cliente.Cnpj);
            }
        }

        [Fact]
        public void Testa_conexao_com_a_API_e_o_ERP_fora()
        {
            frmPrincipal janela = Principal.Janela;
            // The first test, with the real URLs, gives "Conexão OK!". The second, with UrlErp
            // pointing at a site that does not exist, gives the failure message. Messages are
            // checked in that order.
            Principal.Menu(janela, "testaConexaoToolStripMenuItem");
            string url = Genericos.dadosBD.UrlErp;
            Genericos.dadosBD.UrlErp = url.Replace("/MDFeApollo_api/", "/Nenhum_api/");
            try
            {
                Principal.Menu(janela, "testaConexaoToolStripMenuItem");
            }
            finally
            {
                Genericos.dadosBD.UrlErp = url;
            }
            Assert.Equal(new[] { "Teste de Conexão: Conexão OK!", "Teste de Conexão: Verifique os parâmetros de comunicação/BD!" }, Cliente.Mensagens());
        }

        [Fact]
        public void Parametros_abertos_pelo_menu()
        {
            frmPrincipal janela = Principal.Janela;
            // Principal.Dialogo runs the menu action that opens the modal form, then the checks on
            // it. Cancel closes it.
            Principal.Dialogo<FrmParametrosGerais>(() => Principal.Menu(janela, "parâmetrosToolStripMenuItem"), d =>
            {
                Assert.Equal(new[] { Cliente.Cnpj, Cliente.WebService, Cliente.Cnpj + ".pfx" },
                    new[] { "txtCNPJ", "txtWebService", "txtCertificado" }.Select(c => Tela.Campo<Control>(d, c).Text));
                Tela.Clica(d, "btCancela");
            });
        }

        [Fact]
        public void Emitir_abre_um_MDFe_novo()
        {
            frmPrincipal janela = Principal.Janela;
            Principal.Menu(janela, "emitirMDFeToolStripMenuItem");
            frmEmiteMDFe tela = janela.frm_emiteMDFe;
            Assert.True(tela.IsMdiChild && tela.Visible);
            // TmdfeProxId hands out a new id on each call
            int id = int.Parse(TcRetorno.Deserializa(Manifesto.Chama("TmdfeProxId", "cnpj", Cliente.Cnpj)).Codigo) - 1;
            Assert.Equal(id, Tela.Campo<int>(tela, "idMDFe"));
            Assert.Equal(id.ToString("00000000"), Tela.Campo<TextBox>(tela, "txtCodNumerico").Text);
            tela.Close();
            // Closing the form clears the main window's reference to it.
            Assert.Null(janela.frm_emiteMDFe);
        }

        [Fact]
        public void Consultar_lista_os_nao_encerrados()
        {
            // A manifest is saved and authorized first, so the list of manifests not yet closed
            // must include its key.
            int id = Manifesto.Grava(), status = 0;
            Assert.True(new enviaMDFe(id).enviaSefaz(ref status));
            Principal.Dialogo<FrmConMDFeNaoEncerradas>(() => Principal.Menu(Principal.Janela, "consultarMDFeToolStripMenuItem"), d =>
                Assert.Contains(Manifesto.Chave(id), Tela.Campo<DataGridView>(d, "dgvMDFe").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["chMDFe"].Value))));
        }
    }
}
