/*
 * Drives FrmParametrosGerais and FrmDuplicaCertificados as a user would, through Tela's field
 * lookups, typing and clicks inside Tela.Modal, and then checks what the forms leave behind:
 * mdfeparam rows, ini files, and the certificate and logo files. Each test snapshots what it
 * changes (ini texts, API parameters, certificate bytes, current directory) and puts it back in
 * finally, so the shared database and files are the same for the next test. Cliente collects the
 * messages the forms show and Cliente.Mensagens drains them. That is why a test calls it once
 * before the clicks whose messages it then compares, in order.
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
    /// FrmParametrosGerais as frmPrincipal opens it (modal): connection settings and the emitter's
    /// parameters read, saved and deleted through MDFe_api, the certificate file and its expiry,
    /// the logo, and FrmDuplicaCertificados copying the parameters to another emitter.
    /// </summary>
    public class ParametrosTelasTests
    {
        /// <summary>
        /// Second emitter that receives the duplicated parameters. It is also the only row the
        /// duplication grid is expected to list.
        /// </summary>
        const string OutraFilial = "12345678000195";
        /// <summary>
        /// The current emitter's certificate, named after its CNPJ. The form shows this file name
        /// in txtCertificado and this file's expiry in lbValidade.
        /// </summary>
        static readonly string Certificado = Path.Combine(Cliente.Pasta, "certificados", Cliente.Cnpj + ".pfx");

        /// <summary>
        /// xUnit builds a new instance for every test, so this setup runs before each one.
        /// </summary>
        public ParametrosTelasTests()
        {
            Cliente.Inicia();
            Tela.FechaDialogos();
        }

        /// <summary>
        /// Returns the stored row's five columns in this fixed order, so tests index them: [1] is
        /// porta and [4] is senhacert. SingleOrDefault gives null when the CNPJ has no row, which
        /// is what the exclusion check relies on.
        /// </summary>
        static string[] Parametros(string pcnpj)
        {
            return Cliente.Linhas("select tpamb, porta, webservice, seriecertificado, senhacert from mdfeparam where cnpj = @p0", pcnpj).SingleOrDefault();
        }

        /// <summary>
        /// Builds the label text the form is expected to show: the prefix plus X509Certificate2's
        /// expiration date string. The password must open the pfx, or the constructor throws.
        /// </summary>
        static string Validade(string parquivo, string psenha)
        {
            return "Validade: " + new X509Certificate2(parquivo, psenha).GetExpirationDateString();
        }

        [Fact]
        public void Parametros_e_conexao_lidos_gravados_e_excluidos()
        {
            // Saving the form writes Host into all three ini files, so their texts are kept here
            // and written back in finally.
            string[] inis = { Path.Combine(Cliente.Pasta, "MDF-e.ini"), Cliente.IniSite("MDFe_api"), Cliente.IniSite("MDFeApollo_api") };
            string[] copias = inis.Select(File.ReadAllText).ToArray();
            // The API's XML is used to restore the parameters afterwards. The raw row supplies the
            // password column, which the save must leave unchanged.
            string parametros = Genericos.apiMDFe.MdfeParamSeleciona(Cliente.Cnpj);
            string[] gravados = Parametros(Cliente.Cnpj);
            try
            {
                FrmParametrosGerais tela = new FrmParametrosGerais();
                Tela.Modal(tela, delegate
                {
                    // Expected texts are paired by position with the control names on the next
                    // line. The ambient "Homologação" corresponds to the tpamb value 2 checked
                    // after the save.
                    Assert.Equal(new[] { Cliente.Cnpj, Cliente.UrlApi, Cliente.UrlErp, "127.0.0.1", Cliente.WebService, Cliente.Cnpj + ".pfx", Cliente.SenhaCertificado, "Homologação", "2 - WEB" },
                        new[] { "txtCNPJ", "textUrlApi", "textUrlErp", "textHost", "txtWebService", "txtCertificado", "txtSenhaCertificado", "cbAmbiente", "comboTipoArq" }.Select(c => Tela.Campo<Control>(tela, c).Text));
                    Assert.Equal(Validade(Certificado, Cliente.SenhaCertificado), Tela.Campo<Label>(tela, "lbValidade").Text);
                    // Drains earlier messages so the check after the dialog sees only the two
                    // produced by the confirm clicks below.
                    Cliente.Mensagens();
                    // An empty host makes the first confirm fail with the host error while the
                    // form stays open. That lets the second confirm save.
                    Tela.Digita(tela, "textHost", "");
                    Tela.Clica(tela, "btConfirma");
                    Tela.Digita(tela, "textHost", "localhost");
                    Tela.Digita(tela, "txtPorta", "3128");
                    Tela.Clica(tela, "btConfirma");
                });
                Assert.Equal(new[] { "Erro no Preenchimento do Host / Instância: Host / Instância não preenchido!",
                    "Gravação dos Parâmetros Gerais: Parâmetros gravados com sucesso!" }, Cliente.Mensagens());
                // Port changes to 3128 and the other columns keep their values. The password
                // column equals the one read before the dialog.
                Assert.Equal(new[] { "2", "3128", Cliente.WebService, Cliente.Cnpj + ".pfx", gravados[4] }, Parametros(Cliente.Cnpj));
                Assert.All(inis, i => Assert.Contains("Host=localhost", File.ReadAllText(i)));

                // a password not confirmed: the parameters stay as they were
                tela = new FrmParametrosGerais();
                Tela.Modal(tela, delegate
                {
                    Tela.Digita(tela, "txtPorta", "8080");
                    Tela.Digita(tela, "txtConfirmaSenhaCertificado", "outra");
                    Tela.Clica(tela, "btConfirma");
                });
                // Mismatched confirmation stops the save, so the port typed here never reaches the
                // row.
                Assert.Equal(new[] { "Erro Senha Certificado: Confirmação da Senha do Certificado diferente da senha digitada!" }, Cliente.Mensagens());
                Assert.Equal("3128", Parametros(Cliente.Cnpj)[1]);

                tela = new FrmParametrosGerais();
                Tela.Modal(tela, delegate { Tela.Clica(tela, "btExclui"); });
                Assert.Equal(new[] { "Exclusão dos Parâmetros Gerais: Parâmetros excluídos com sucesso!" }, Cliente.Mensagens());
                // After exclusion there is no row, so Parametros returns null.
                Assert.Null(Parametros(Cliente.Cnpj));
            }
            finally
            {
                // Restore order matters: files first, then the connection data is reread from
                // them, and only then are the parameters saved again through the API.
                for (int i = 0; i < inis.Length; i++)
                    File.WriteAllText(inis[i], copias[i]);
                ControleBanco.LeDadosConexao();
                Genericos.apiMDFe.MdfeParamGrava(Cliente.Cnpj, parametros);
                TmdfeParam.Deserializa(parametros);
            }
        }

        [Fact]
        public void Certificado_e_logo_escolhidos_e_validade_do_novo_certificado()
        {
            // The new certificate, with password nova789, is generated by the shell script only
            // when it is missing, and reused on later runs.
            string novo = Path.Combine(Cliente.Pasta, "novo", Cliente.Cnpj + ".pfx");
            if (!File.Exists(novo))
                Cliente.Processo("bash", Path.Combine(Cliente.Raiz, "stubs", "sefaz", "certificado.sh") + " " + Path.GetDirectoryName(novo) + " " + Cliente.Cnpj + " nova789");
            // Expected destination of the chosen logo: renamed after the CNPJ, whatever the source
            // file is called.
            string logo = Path.Combine(Cliente.Pasta, "logomarca", Cliente.Cnpj + ".bmp");
            // The process's current directory is put back in finally, so whatever the file choices
            // do to it does not carry into later tests.
            string pasta = Environment.CurrentDirectory;
            // Choosing a certificate overwrites the emitter's file, so a copy is kept to restore
            // it.
            File.Copy(Certificado, Certificado + ".antes", true);
            try
            {
                FrmParametrosGerais tela = new FrmParametrosGerais();
                Tela.Modal(tela, delegate
                {
                    Tela.Campo<TabControl>(tela, "tabControll1").SelectedIndex = 1;
                    // Password and confirmation are typed before the file is chosen, because the
                    // expiry shown for the new file is the one read with nova789.
                    Tela.Digita(tela, "txtSenhaCertificado", "nova789");
                    Tela.Digita(tela, "txtConfirmaSenhaCertificado", "nova789");
                    // One dialog serves both buttons. Its FileName is set before each click so the
                    // form takes that path.
                    OpenFileDialog dialogo = Tela.Campo<OpenFileDialog>(tela, "openFileDialog1");
                    dialogo.FileName = novo;
                    Tela.Clica(tela, "btCertificado");
                    Assert.Equal(Validade(novo, "nova789"), Tela.Campo<Label>(tela, "lbValidade").Text);

                    using (System.Drawing.Bitmap imagem = new System.Drawing.Bitmap(8, 8))
                        imagem.Save(Path.Combine(Cliente.Pasta, "logo.bmp"), System.Drawing.Imaging.ImageFormat.Bmp);
                    dialogo.FileName = Path.Combine(Cliente.Pasta, "logo.bmp");
                    Tela.Clica(tela, "button1");
                    // The text box shows the renamed file, not logo.bmp.
                    Assert.Equal(Cliente.Cnpj + ".bmp", Tela.Campo<TextBox>(tela, "txtLogoMarca").Text);
                    // Cancel still leaves both files in place. The copies are made when each file
                    // is chosen, not on confirm.
                    Tela.Clica(tela, "btCancela");
                });
                Assert.Equal(File.ReadAllBytes(novo), File.ReadAllBytes(Certificado));
                Assert.True(File.Exists(logo));
            }
            finally
            {
                Environment.CurrentDirectory = pasta;
                File.Copy(Certificado + ".antes", Certificado, true);
                File.Delete(logo);
            }
        }

        [Fact]
        public void Parametros_e_certificado_duplicados_para_outra_filial()
        {
            string certificadoOutra = Path.Combine(Cliente.Pasta, "certificados", OutraFilial + ".pfx");
            try
            {
                FrmParametrosGerais tela = new FrmParametrosGerais();
                Tela.Modal(tela, delegate
                {
                    // The duplication form is found through Application.OpenForms. DoEvents lets
                    // its load fill the grid before it is read.
                    Tela.Clica(tela, "btDuplicaParametros");
                    FrmDuplicaCertificados duplica = Application.OpenForms.OfType<FrmDuplicaCertificados>().Single();
                    Application.DoEvents();
                    DataGridView emitentes = Tela.Campo<DataGridView>(duplica, "dgvEmitentes");
                    Assert.Equal(new[] { OutraFilial }, emitentes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CNPJ"].Value));
                    Cliente.Mensagens();
                    // The first click has no selected row and only shows the selection error.
                    // After a row is selected, the second click duplicates and closes the form.
                    Tela.Clica(duplica, "btDuplica");
                    emitentes.Rows[0].Selected = true;
                    Tela.Clica(duplica, "btDuplica");
                    Assert.True(duplica.IsDisposed);
                });
                Assert.Equal(new[] { "Erro: Selecione os emitentes que receberão os parâmetros!", "Duplicação dos Parâmetros Gerais: Parâmetros duplicados com sucesso!" }, Cliente.Mensagens());
                string[] origem = Parametros(Cliente.Cnpj);
                // The copy matches the origin row except for the certificate column, which takes
                // the target CNPJ's file name. The file itself is copied byte for byte.
                Assert.Equal(new[] { origem[0], origem[1], origem[2], OutraFilial + ".pfx", origem[4] }, Parametros(OutraFilial));
                Assert.Equal(File.ReadAllBytes(Certificado), File.ReadAllBytes(certificadoOutra));
            }
            finally
            {
                // Removes the target's row and certificate so the grid and the database look the
                // same to the next run.
                Genericos.apiMDFe.MdfeParamExclui(OutraFilial);
                File.Delete(certificadoOutra);
            }
        }
    }
}
