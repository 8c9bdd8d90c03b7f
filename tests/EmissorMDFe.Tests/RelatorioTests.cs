/*
 * Checks two report outputs for a manifest stored and sent: the DAMDFE PDF written by
 * FrmRelatorioMDFePDF, read back as the text of its pages, and the one-row DataTable from
 * RelatorioMDFe.montaDadosRelatorio. The constructor runs before each test but sends a manifest
 * only the first time, keeping its id in a static field the tests share. The contingency test
 * stores and sends its own manifest.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using api.Entidades;
using iTextSharp.text.pdf;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The two report paths over apiMDFe.RelatorioMDFe, for a manifest stored and authorized
    /// through the hosted services and the SEFAZ stand-in: the DAMDFE PDF (EmissorMDFePDF, the
    /// print buttons) and RelatorioMDFe's one-row table.
    /// </summary>
    public class RelatorioTests
    {
        /// <summary>
        /// Static, so it survives xUnit's per-test instances; 0 means no manifest has been sent
        /// yet.
        /// </summary>
        static int idAutorizado;

        public RelatorioTests()
        {
            Cliente.Inicia();
            if (idAutorizado == 0)
            {
                int id = Manifesto.Grava(), status = 0;
                Assert.True(new enviaMDFe(id).enviaSefaz(ref status), string.Join("\n", Cliente.Mensagens()));
                idAutorizado = id;
            }
        }

        /// <summary>
        /// The protocol is the last nProt parameter the API returns for the manifest.
        /// </summary>
        static string Protocolo(int pid) { return TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Cliente.Cnpj, pid, "nProt")).pParam; }

        /// <summary>The strings the PDF's pages show, one after another, as iTextSharp's reader finds them in the content streams.</summary>
        static string TextoPdf(string parquivo)
        {
            PdfReader leitor = new PdfReader(parquivo);
            StringBuilder texto = new StringBuilder();
            // Each page's content stream is decoded as Windows-1252. The regex collects the
            // operand of every Tj show-text operator, escapes included, so only strings drawn by
            // single Tj operators are found.
            for (int pagina = 1; pagina <= leitor.NumberOfPages; pagina++)
                foreach (Match m in Regex.Matches(Encoding.GetEncoding(1252).GetString(leitor.GetPageContent(pagina)), @"\(((?:\\.|[^\\)])*)\)\s*Tj"))
                    texto.Append(m.Groups[1].Value).Append('\n');
            leitor.Close();
            return texto.ToString();
        }

        [Fact]
        public void PDF_do_MDFe_autorizado_com_chave_protocolo_e_placa()
        {
            string arquivo = AppDomain.CurrentDomain.BaseDirectory + @"\pdfRelatorio.pdf";
            // Deleting the file first keeps a PDF from an earlier run from passing the checks.
            File.Delete(arquivo);
            new EmissorMDFePDF.FrmRelatorioMDFePDF().GeraRelatorioPDF(idAutorizado);   // no PDF viewer here: the file is the result

            // Only the digits are kept, so the key matches however it is split or spaced on the
            // page.
            string texto = TextoPdf(arquivo), digitos = Regex.Replace(texto, "[^0-9]", "");
            Assert.Contains(Manifesto.Chave(idAutorizado), digitos);
            Assert.Matches("^[0-9]{15}$", Protocolo(idAutorizado));
            Assert.Contains(Protocolo(idAutorizado), texto);
            Assert.Contains("ABC1234", texto);
            Assert.Contains("529.982.247-25", texto);
            Assert.Contains("Joao Motorista", texto);
            Assert.Contains(Genericos.dadosEmitente.RazaoSocial, texto);
        }

        [Fact]
        public void PDF_em_contingencia_com_o_aviso_no_lugar_do_protocolo()
        {
            int id = Manifesto.Grava(m =>
            {
                m.gravadadosmdfe.FormaEmissao = "2";
                // The key is rebuilt with the same emission form, so the key and FormaEmissao
                // agree.
                m.gravadadosmdfe.ChaveAcesso = TcChaveAcesso.GerachaveAcesso("31", m.gravadadosmdfe.ChaveAcesso.Substring(2, 4), Cliente.Cnpj, "58", "3",
                    m.gravadadosmdfe.idMDFe, "2", m.gravadadosmdfe.idMDFe);
            }), status = 0;
            Assert.True(new enviaMDFe(id).enviaSefaz(ref status), string.Join("\n", Cliente.Mensagens()));
            new EmissorMDFePDF.FrmRelatorioMDFePDF().GeraRelatorioPDF(id);

            string texto = TextoPdf(AppDomain.CurrentDomain.BaseDirectory + @"\pdfRelatorio.pdf");
            Assert.Contains("EMISSÃO EM CONTINGÊNCIA.", texto);
            Assert.DoesNotContain(Protocolo(id), texto);
            Assert.Contains(Manifesto.Chave(id), Regex.Replace(texto, "[^0-9]", ""));   // drawn under "Chave de Acesso"
            // the QR code's sign is the key signed with the issuer's certificate (RSA-SHA1)
            string sign = Regex.Match(Cliente.Linhas("select xmlmdfe from mdfexml where idmdfe = @p0", id).Single()[0], "sign=([A-Za-z0-9+/=]+)").Groups[1].Value;
            // The sign is verified over the ASCII bytes of the key with the certificate's public
            // key, using SHA-1 and PKCS#1 padding.
            Assert.True(Genericos.carregaCertificado().GetRSAPublicKey().VerifyData(Encoding.ASCII.GetBytes(Manifesto.Chave(id)), Convert.FromBase64String(sign),
                HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
        }

        [Fact]
        public void Tabela_do_relatorio_com_chave_protocolo_placa_e_imagens()
        {
            string relatorio = "";
            // The report name comes back through relatorio, which must equal Genericos.RELATORIO.
            DataTable dt = RelatorioMDFe.montaDadosRelatorio(idAutorizado, ref relatorio);

            Assert.Equal(Genericos.RELATORIO, relatorio);
            DataRow linha = dt.Rows[0];
            Assert.Equal(Manifesto.Chave(idAutorizado), Regex.Replace((string)linha["ChaveAcesso"], "[^0-9]", ""));
            Assert.StartsWith(Protocolo(idAutorizado) + " - ", (string)linha["Protocolo"]);
            Assert.Equal("ABC1234", linha["Placa"]);
            Assert.Equal("12345678", linha["RNTRCVeiculo"]);
            Assert.Equal("529.982.247-25", linha["CpfCondutor"]);
            // the access key's Code 128 and the QR code, as images
            foreach (string coluna in new[] { "codbarra", "qrCodeMDFe" })
                using (System.Drawing.Image imagem = System.Drawing.Image.FromStream(new MemoryStream((byte[])linha[coluna])))
                    Assert.True(imagem.Width > 100, coluna);
        }
    }
}
