/*
 * Drives the MDF-e dialogs end to end. Each test saves a manifest with Manifesto.Grava and, where
 * the dialog needs one, authorizes it through enviaMDFe. It then opens the dialog through Tela
 * with the arguments its caller passes, types and clicks, and checks the messages Cliente
 * collected and the rows read back with Cliente.Linhas. Event rows are found by tpEvento: 110111
 * for cancelling, 110112 for closing and 110114 for adding a driver. ClicaDialogo serves the
 * dialogs the manage screen opens modally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The dialogs the manage screen and the main window open, each opened with the arguments its
    /// caller passes and driven as a user drives it, against the hosted MDFe_api, the ERP and the
    /// SEFAZ stand-in.
    /// </summary>
    public class DialogosTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so this runs before every test; whatever
        /// Cliente.Mensagens returns here is dropped, so each test's assertions start from its own
        /// messages.
        /// </summary>
        public DialogosTests()
        {
            Cliente.Inicia();
            Cliente.Mensagens();
        }

        #region Auxiliares

        /// <summary>A new manifest sent as the manage screen's TRANSMITIR sends it, and authorized.</summary>
        static int Autorizado()
        {
            int id = Manifesto.Grava(), status = 0;
            // On failure the assertion text carries the collected messages; status 4 is the value
            // these tests treat as authorized, and the next Mensagens call drops the send's own
            // messages.
            Assert.True(new enviaMDFe(id).enviaSefaz(ref status), string.Join("\n", Cliente.Mensagens()));
            Assert.Equal(4, status);
            Cliente.Mensagens();
            return id;
        }

        static string Protocolo(int pid)
        {
            // Indexing [0][0] throws when the manifest has no nProt row yet, so call it only after
            // Autorizado.
            return Cliente.Linhas("select paravalor from mdfehistretorno where idmdfe = @p0 and paramcod = 'nProt'", pid)[0][0];
        }

        /// <summary>idevento, idstatus and the signed XML of the manifest's events of that type.</summary>
        static List<string[]> Eventos(int pid, int ptpEvento)
        {
            // The left join keeps an event even when it has no XML row, and the idevento order
            // puts the oldest event of the type first.
            return Cliente.Linhas("select e.idevento, e.idstatus, x.xmlmdfe from mdfeevento e left join mdfexmlevento x on x.idevento = e.idevento " +
                "where e.idmdfe = @p0 and e.tpevento = @p1 order by e.idevento", pid, ptpEvento);
        }

        static string[] Grade(DataGridView pgrade, int plinha)
        {
            // Convert.ToString gives an empty string for a null cell, so every row compares as a
            // plain string array of all its cells.
            return pgrade.Rows[plinha].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        /// <summary>The manage screen with the manifest found by its key and selected, as the user leaves it before pressing a button.</summary>
        static frmGerenciaMDFe Gerencia(int pid)
        {
            frmGerenciaMDFe tela = Tela.Abre(new frmGerenciaMDFe());
            Tela.Digita(tela, "txtChaveAcessoMDFe", Manifesto.Chave(pid));
            Tela.Clica(tela, "btPesquisaMDF");
            // Fails early if the search did not leave this manifest as the grid's current row.
            Assert.Equal(pid.ToString(), Convert.ToString(Tela.Campo<DataGridView>(tela, "dgvMDFe").CurrentRow.Cells["idMDFe"].Value));
            return tela;
        }

        /// <summary>
        /// Clicks pbotao of pform, which opens the dialog T modally, and runs pacoes on the dialog
        /// once it is shown; the dialog is closed if pacoes leaves it open, and must be disposed by
        /// its opener (see Principal.Dialogo).
        /// </summary>
        static void ClicaDialogo<T>(Form pform, string pbotao, Action<T> pacoes) where T : Form
        {
            Exception falha = null;
            T aberto = null;
            // A WinForms Timer, so its Tick runs on this thread inside the message loop that the
            // modal dialog pumps while Tela.Clica is blocked.
            Timer relogio = new Timer { Interval = 200 };
            relogio.Tick += delegate
            {
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialogo == null)
                    return;
                // Stopped before pacoes runs, so a later tick cannot find the same dialog again
                // while pacoes is still working on it.
                relogio.Stop();
                aberto = dialogo;
                try { pacoes(dialogo); }
                catch (Exception e) { falha = e; }
                if (!dialogo.IsDisposed) dialogo.Close();
            };
            relogio.Start();
            // Returns only once the modal dialog has been closed, by pacoes or by the Close in the
            // tick.
            Tela.Clica(pform, pbotao);
            relogio.Dispose();
            Assert.True(aberto != null, typeof(T).Name + " não abriu");
            // Close does not dispose a form shown with ShowDialog, so this checks that the opener
            // disposes it.
            Assert.True(aberto.IsDisposed, typeof(T).Name + " fechado sem Dispose");
            if (falha != null)
                throw new Exception(falha.Message, falha);
        }

        #endregion

        [Fact]
        public void Condutor_incluido_por_evento_e_gravado_no_MDFe()
        {
            int id = Autorizado();
            FrmIncluiCondutor tela = Tela.Abre(new FrmIncluiCondutor(id, Manifesto.Chave(id), id.ToString(), "3"));
            // A fresh dialog shows the stored authorization protocol and event sequence 1.
            Assert.Equal(new[] { Protocolo(id), "1" }, new[] { "txtProtocolo", "txtNumSequencia" }.Select(c => Tela.Campo<Control>(tela, c).Text));
            // An empty form, then a name with a wrong CPF, must each give one message and send no
            // event.
            Tela.Clica(tela, "btEnviar");
            Tela.Digita(tela, "txtNome", "Maria Condutora");
            Tela.Digita(tela, "txtCPF", "11144477700");
            Tela.Clica(tela, "btEnviar");
            Assert.Equal(new[] { "Alerta: Obrigatório o preenchimento do Campo Nome do Condutor!",
                "Erro no Preenchimento do CPF: CPF '11144477700', inválido!" }, Cliente.Mensagens());
            Assert.Empty(Eventos(id, 110114));

            // 11144477735 has valid check digits: 111444777 weighted 10 down to 2 sums to 162, 162
            // mod 11 = 8, 11 - 8 = 3; with that 3 and weights 11 down to 2 the sum is 204, mod 11
            // = 6, 11 - 6 = 5. The earlier 00 ending fails.
            Tela.Digita(tela, "txtCPF", "11144477735");
            Tela.Clica(tela, "btEnviar");
            Assert.Equal(new[] { "Inclusão de Condutor: Condutor incluído com Sucesso!" }, Cliente.Mensagens());
            // On success the dialog disposes itself, the event is stored with idstatus 4, and the
            // driver appears both in the event's table and in the manifest's driver list.
            Assert.True(tela.IsDisposed);
            string[] ev = Eventos(id, 110114).Single();
            Assert.Equal("4", ev[1]);
            Assert.Contains("<condutor><xNome>Maria Condutora</xNome><CPF>11144477735</CPF></condutor>", ev[2]);
            Assert.Equal(new[] { "Maria Condutora", "11144477735" }, Cliente.Linhas("select xnome, cpf from mdfeevinccondutor where idevento = @p0", ev[0]).Single());
            Assert.Contains("11144477735", Cliente.Linhas("select cpf from mdfecondutor where idmdfe = @p0", id).Select(l => l[0]));
        }

        [Fact]
        public void MDFe_duplicado_na_serie_UF_e_forma_escolhidas()
        {
            int id = Manifesto.Grava();
            FrmDuplica tela = Tela.Abre(new FrmDuplica(id));
            ComboBox uf = Tela.Campo<ComboBox>(tela, "cbUf");
            // The dialog starts on the source manifest's UF MG and series 3; the copy is asked for
            // SP and emission form 2.
            Assert.Equal("MG", uf.Text);
            Assert.Equal(3, Tela.Campo<ComboBox>(tela, "cbSerieMDFe").SelectedValue);
            uf.SelectedItem = "SP";
            Tela.Campo<ComboBox>(tela, "cbFormaEmissao").SelectedValue = 2;
            Tela.Clica(tela, "btDuplicar");
            string msg = Cliente.Mensagens().Single();
            Assert.StartsWith("Duplicação de MDF-e: MDF-e duplicado com Sucesso!", msg);
            Assert.True(tela.IsDisposed);

            string[] copia = Cliente.Linhas("select idmdfe, chaveacesso, idstatus, serie from mdfe where cnpj = @p0 and serie = 3 and numero = @p1 order by idmdfe desc",
                Cliente.Cnpj, msg.Substring(msg.LastIndexOf(' ') + 1))[0];
            Assert.NotEqual(id.ToString(), copia[0]);
            // In the key, cUF takes the first two digits (35 for SP) and index 34 holds tpEmis,
            // after year-month 4, CNPJ 14, mod 2, serie 3 and nMDF 9 digits, the same order
            // ConfereChave composes.
            Assert.Equal(new[] { "35", "2", "1", "3" }, new[] { copia[1].Substring(0, 2), copia[1].Substring(34, 1), copia[2], copia[3] });
            // The copy must carry the same driver CPFs as the source.
            Assert.Equal(Cliente.Linhas("select cpf from mdfecondutor where idmdfe = @p0", id), Cliente.Linhas("select cpf from mdfecondutor where idmdfe = @p0", copia[0]));
        }

        [Fact]
        public void XML_exportado_com_protocolo_e_evento()
        {
            int id = Autorizado();
            string chave = Manifesto.Chave(id);
            FrmIncluiCondutor condutor = Tela.Abre(new FrmIncluiCondutor(id, chave, id.ToString(), "3"));
            Tela.Digita(condutor, "txtNome", "Maria Condutora");
            Tela.Digita(condutor, "txtCPF", "11144477735");
            Tela.Clica(condutor, "btEnviar");
            Cliente.Mensagens();

            string pasta = Path.Combine(Path.GetTempPath(), "exporta" + id);
            FrmExportaXml tela = Tela.Abre(new FrmExportaXml(id, chave, id.ToString(), "3"));
            // The first click has no folder and the second names one that does not exist yet, so
            // each gives its own message and nothing is written.
            Tela.Clica(tela, "btExportar");
            Tela.Digita(tela, "txtPasta", pasta);
            Tela.Clica(tela, "btExportar");
            Assert.Equal(new[] { "Exportação de XML: Informe a pasta de destino do XML!", "Exportação de XML: Pasta de destino não encontrada!\n\n" + pasta },
                Cliente.Mensagens());
            Directory.CreateDirectory(pasta);
            Tela.Clica(tela, "btExportar");
            Assert.StartsWith("Exportação de XML: XML exportado com sucesso!", Cliente.Mensagens().Single());

            // Keeping whitespace stops the load from altering the signed content, which would make
            // the digest check fail.
            XmlDocument proc = new XmlDocument { PreserveWhitespace = true };
            proc.Load(Path.Combine(pasta, chave + "-mdfe.xml"));
            Assert.Equal(new[] { "MDFe", "protMDFe" }, proc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));
            Assert.Equal("mdfeProc", proc.DocumentElement.LocalName);
            Assert.Equal(Protocolo(id), proc.GetElementsByTagName("nProt", "*")[0].InnerText);
            SignedXml assinatura = new SignedXml(proc);
            assinatura.LoadXml((XmlElement)proc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
            // With no argument, CheckSignature verifies with the key found in the signature's
            // KeyInfo.
            Assert.True(assinatura.CheckSignature());

            XmlDocument evento = new XmlDocument();
            // Event files are named by key and tpEvento, and must hold the sent event followed by
            // the SEFAZ answer with 135.
            evento.Load(Path.Combine(pasta, chave + "-110114-procEventoMDFe.xml"));
            Assert.Equal(new[] { "eventoMDFe", "retEventoMDFe" }, evento.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.LocalName));
            Assert.Equal("135", evento.GetElementsByTagName("cStat", "*")[0].InnerText);
            Directory.Delete(pasta, true);
        }

        [Fact]
        public void Nao_encerrados_listados_com_protocolo()
        {
            int id = Autorizado();
            FrmConMDFeNaoEncerradas tela = Tela.Abre(new FrmConMDFeNaoEncerradas());
            DataGridView grade = Tela.Campo<DataGridView>(tela, "dgvMDFe");
            // Grade returns every cell, so a row matches only when the grid shows exactly the key
            // and the protocol in this order.
            Assert.Contains(new[] { Manifesto.Chave(id), Protocolo(id) }, Enumerable.Range(0, grade.RowCount).Select(i => Grade(grade, i)));
        }

        [Fact]
        public void Status_do_servico_e_NFes_mostrados()
        {
            // CONSULTAR STATUS SERVIÇO hands the answer over as frmGerenciaMDFe does
            int cStat = 0;
            string xMotivo = "", cUF = "", tMed = "";
            // On failure tMed is shown as the assertion message.
            Assert.True(new ConsultarSatus().ConsultarStatus(ref cStat, ref xMotivo, ref cUF, ref tMed), tMed);
            FrmConStatusResp status = Tela.Abre(new FrmConStatusResp(cStat, xMotivo, cUF));
            Assert.Equal("107", Tela.Campo<TextBox>(status, "txtStatus").Text);
            Assert.Equal(xMotivo, Tela.Campo<TextBox>(status, "txtMotivo").Text);
            Assert.Matches("^[0-9]{4}-[0-9]{2}-[0-9]{2}T", Tela.Campo<TextBox>(status, "txtDataHora").Text);

            // NF-E: the NF-es MDFe_api keeps for the manifest
            int id = Manifesto.Grava();
            List<TcNfe> nfes = TcNfe.Deserializa(Genericos.apiMDFe.OpRetornaNFes(Cliente.Cnpj, id));
            FrmNFeMDFe tela = Tela.Abre(new FrmNFeMDFe(nfes, Manifesto.Chave(id), "3", id.ToString()));
            DataGridView grade = Tela.Campo<DataGridView>(tela, "dgvNFe");
            Assert.Equal(1, grade.RowCount);
            // The row must have exactly these five cells in this order; the date is today's, as
            // the NF-e was saved by Manifesto.Grava in this test.
            Assert.Equal(new[] { nfes[0].ChaveAcesso, DateTime.Now.ToString("dd/MM/yyyy"), "11222333000181", "1500,5", "Não" }, Grade(grade, 0));
            Assert.Equal(Manifesto.Chave(id), Tela.Campo<TextBox>(tela, "txtChaveAcesso").Text);
        }

        [Fact]
        public void MDFe_cancelado_com_justificativa()
        {
            int id = Autorizado();
            frmGerenciaMDFe gerencia = Gerencia(id);
            ClicaDialogo<FrmCancela>(gerencia, "btCancelarMDFe", d =>
            {
                // "Erro de MDF-e" has 13 characters, below the minimum of 15, so only the second,
                // 24-character justification is sent.
                Assert.Equal(new[] { Protocolo(id), "1" }, new[] { "txtProtocolo", "txtNumSequencia" }.Select(c => Tela.Campo<Control>(d, c).Text));
                Tela.Digita(d, "txtJustificativa", "Erro de MDF-e");
                Tela.Clica(d, "btCancelar");
                Tela.Digita(d, "txtJustificativa", "Erro na placa do veiculo");
                Tela.Clica(d, "btCancelar");
            });
            Assert.Equal(new[] { "Alerta: Obrigatório o preenchimento do Campo Justificativa com no mínimo 15 caracteres!",
                "Cancelamento de MDF-e: MDF-e cancelado com Sucesso!" }, Cliente.Mensagens());
            Assert.Equal(5, Manifesto.Status(id));
            // The manage screen's current row shows the new status without a new search.
            Assert.Equal("5", Tela.Campo<DataGridView>(gerencia, "dgvMDFe").CurrentRow.Cells["idstatus"].Value);
            string[] ev = Eventos(id, 110111).Single();
            Assert.Equal("4", ev[1]);
            // The signed event carries the authorization protocol followed by the justification.
            Assert.Contains("<nProt>" + Protocolo(id) + "</nProt><xJust>Erro na placa do veiculo</xJust>", ev[2]);
            Assert.Equal("Erro na placa do veiculo", Cliente.Linhas("select xjust from mdfeevcancelamento where idevento = @p0", ev[0])[0][0]);

            // a second cancel: the SEFAZ refuses it and the dialog says why
            FrmCancela outra = Tela.Abre(new FrmCancela(id, Manifesto.Chave(id), id.ToString(), "3"));
            Tela.Digita(outra, "txtJustificativa", "Erro na placa do veiculo");
            Tela.Clica(outra, "btCancelar");
            Assert.Equal(new[] { "Cancelamento de MDF-e: Erro no Cancelamento do MDF-e!\n\n218 - Rejeição: MDF-e já está cancelado na base de dados da SEFAZ" }, Cliente.Mensagens());
            Assert.False(frmGerenciaMDFe.cancelouMDFe);
        }

        [Fact]
        public void MDFe_encerrado_no_municipio_e_data_escolhidos()
        {
            int id = Autorizado();
            frmGerenciaMDFe gerencia = Gerencia(id);
            ClicaDialogo<FrmEncerramento>(gerencia, "btEncerrarMDe", d =>
            {
                // Defaults: stored protocol, sequence 1, UF SP and today's date.
                Assert.Equal(new[] { Protocolo(id), "1", "SP", DateTime.Now.ToString("dd/MM/yyyy") },
                    new[] { "txtProtocolo", "txtNumSequencia", "cbUfEncerramento", "mkbDataEncerramento" }.Select(c => Tela.Campo<Control>(d, c).Text));
                ComboBox municipio = Tela.Campo<ComboBox>(d, "cbMunicipio");
                Assert.Contains("SAO PAULO", municipio.Items.Cast<MunicipioIBGE>().Select(m => m.MunicipioDes));
                municipio.SelectedValue = 3550308;
                // February has no 31st day, so the date is rejected before anything is sent.
                Tela.Digita(d, "mkbDataEncerramento", "31/02/2026");
                Tela.Clica(d, "btEncerrar");
                Tela.Digita(d, "mkbDataEncerramento", DateTime.Now.ToString("dd/MM/yyyy"));
                Tela.Clica(d, "btEncerrar");
            });
            Assert.Equal(new[] { "Erro no Preenchimento da Data: Data de Encerramento '31/02/2026', inválida!",
                "Encerramento de MDF-e: MDF-e encerrado com Sucesso!" }, Cliente.Mensagens());
            // Status 3 marks the closed manifest, both in the database and in the grid's current
            // row.
            Assert.Equal(3, Manifesto.Status(id));
            Assert.Equal("3", Tela.Campo<DataGridView>(gerencia, "dgvMDFe").CurrentRow.Cells["idstatus"].Value);
            string[] ev = Eventos(id, 110112).Single();
            Assert.Equal("4", ev[1]);
            // The event stores the date as yyyy-MM-dd, while the dialog shows it as dd/MM/yyyy.
            Assert.Contains("<dtEnc>" + DateTime.Now.ToString("yyyy-MM-dd") + "</dtEnc><cUF>35</cUF><cMun>3550308</cMun>", ev[2]);
            Assert.Equal(new[] { "35", "3550308" }, Cliente.Linhas("select cuf, cmun from mdfeevencerramento where idevento = @p0", ev[0]).Single());
        }
    }
}
