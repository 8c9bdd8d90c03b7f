/*
 * Builds the DAMFE PDF for one stored manifest. GeraRelatorioPDF asks Genericos.apiMDFe for the
 * manifest by id, deserializes the reply into a TcMdfe and writes an A4 file in the program's base
 * directory. Most text flows top to bottom as Courier paragraphs whose columns are lined up with
 * tab runs, and ParagrafoTexto.Add turns each tab into one space. The contingency access key, the
 * drivers, the QR code, the Code 128 barcode and the logo are placed at fixed page coordinates
 * instead. Failures building the QR code, barcode or logo are logged, and the rest of the report
 * is still written.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EmissorMDFe;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BarcodeLib;

namespace EmissorMDFePDF
{
    /// <summary>
    /// Each GeraRelatorioPDF call builds one report. The private string fields are instance state,
    /// so a value set in one call stays in place for the next call on the same object unless that
    /// call overwrites it.
    /// </summary>
    public class FrmRelatorioMDFePDF
    {

        public api.Entidades.TcMdfe listadados;
        /// <summary>
        /// Starts as an empty string. acertaParam turns an empty or blank value into a single
        /// space, so an unset protocol prints as " " rather than failing.
        /// </summary>
        private string protocolo = "";
        private string chaveAcesso = "";
        string sInfAdFisco = "";
        string sInfcpl = "";
        string obs = "";
        /// <summary>
        /// Filled only when the service reply carries a date-time. Otherwise it stays empty and
        /// goes through acertaParam as a single space before Genericos.ConverteDataHoraAs sees it.
        /// </summary>
        string dhProtocolo = "";

        /// <summary>
        /// Fetches, lays out, saves and opens the report for the manifest with id idMDFe. The order
        /// is fixed: writer bound to the document, document opened, flowed paragraphs and
        /// direct-content text added, images placed, document closed, then the file launched.
        /// Content added after Close would not reach the file.
        /// </summary>
        public void GeraRelatorioPDF(int idMDFe)
        {
            api.Entidades.TcMdfe tcMdfe = new api.Entidades.TcMdfe();

            Genericos.GravaLog("api.RelatorioMDFe()");
            // The emitter's CNPJ and the manifest id select the record. The call returns a
            // serialized string that the next line turns back into a TcMdfe.
            string resultado = Genericos.apiMDFe.RelatorioMDFe(Genericos.dadosEmitente.Cnpj, idMDFe, "nProt", "dhRecbto");
            // Every later section reads this object. Its mdfe, rodo, reboque, condutor, infcpl,
            // infadfisco and paramgerais members are dereferenced without null checks.
            tcMdfe = (api.Entidades.TcMdfe)api.Entidades.TcMdfe.Deserializa(resultado);


            #region Protocolo, Data e Hora
            // Each value is copied only when it is non-null. A null pParam leaves protocolo at ""
            // on a fresh instance, or at the previous call's value on a reused one.
            if (tcMdfe.dadoshistret.pParam != null) protocolo = tcMdfe.dadoshistret.pParam;
            if (tcMdfe.dadoshistret.pParamDh != null) dhProtocolo = tcMdfe.dadoshistret.pParamDh;
            #endregion

            // Abrindo PDF
            Document hDocument = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4); //CALL THE CONSTRUCTOR IN THE ITEXTSHARP.TEXT.DOCUMENT CLASS

            // The margins are left, right, top and bottom, in points. The 80-point bottom margin
            // leaves more room at the foot of the page than at the top.
            hDocument.SetMargins(40f, 40f, 40f, 80f);
            hDocument.AddCreationDate();


            // FileMode.Create in the next line overwrites this fixed name on every run, so only
            // the latest report is kept on disk.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"\pdfRelatorio.pdf";

            // The writer must be bound before Open, so that it receives everything added to
            // hDocument. Its DirectContent is also used later for absolute text and the barcode.
            PdfWriter writer = PdfWriter.GetInstance(hDocument, new FileStream(path, FileMode.Create));
            // The key is trimmed once here. The same trimmed value then feeds the printed masked
            // key, the barcode and the QR code content.
            chaveAcesso = tcMdfe.mdfe.ChaveAcesso.Trim();

       
            // Paragraphs can be added only after Open. From here on, each hDocument.Add flows
            // below the previous one, starting under the 40-point top margin.
            hDocument.Open();
         
           
            #region DADOS EMI
            Paragraph paragraphD = new Paragraph();
            // The font is set before Add on purpose. ParagrafoTexto.Add builds the Chunk with the
            // paragraph's font at that moment, so text added before a later Font change would keep
            // the old font.
            paragraphD.Font = new iTextSharp.text.Font(Font.COURIER, 12, iTextSharp.text.Font.BOLD);
            paragraphD.Alignment = Element.ALIGN_JUSTIFIED;
            // Tabs become spaces, and a Courier character is 0.6 of the font size wide. At 12
            // points each leading tab therefore pushes the name 7.2 points right, which moves it
            // clear of the logo drawn from x=30 to x=120.
            paragraphD.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.RazaoSocial);
            hDocument.Add(paragraphD);

            Paragraph paragraphD1 = new Paragraph();
            // At 9 points each tab-turned-space is 5.4 points wide, so the address lines use a
            // longer tab run than the 12-point name to start near the same column.
            paragraphD1.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraphD1.Alignment = Element.ALIGN_JUSTIFIED;
            paragraphD1.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.Endereco + " nº " + Genericos.dadosEmitente.Numero + " - " + Genericos.dadosEmitente.Bairro);
            hDocument.Add(paragraphD1);

            Paragraph paragraphD2 = new Paragraph();
            paragraphD2.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraphD2.Alignment = Element.ALIGN_JUSTIFIED;
            paragraphD2.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + Genericos.dadosEmitente.MunicipioDes + " - " + Genericos.dadosEmitente.Uf + " CEP " + Genericos.dadosEmitente.Cep);
            hDocument.Add(paragraphD2);

            Paragraph paragraphD3 = new Paragraph();
            paragraphD3.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraphD3.Alignment = Element.ALIGN_JUSTIFIED;
            // The RNTRC printed here comes from the road section (rodo). The vehicle row further
            // down prints mdfe.RNTRC instead.
            paragraphD3.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCNPJ: " + Genericos.dadosEmitente.Cnpj + " IE: " + Genericos.dadosEmitente.InscricaoEstadual
                                                                                                                 + " RNTRC: " + tcMdfe.rodo.Rntrc);

            hDocument.Add(paragraphD3);

            Paragraph paragraphD4 = new Paragraph();
            paragraphD4.Alignment = Element.ALIGN_LEFT;
            // A paragraph holding only a line break serves as a blank line between blocks. The
            // same pattern recurs below as vertical spacing.
            paragraphD4.Add("\r\n");
            hDocument.Add(paragraphD4);
            #endregion

            #region FIXOS TÍTULO
            Paragraph paragraph = new Paragraph();
            paragraph.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph.Alignment = Element.ALIGN_LEFT;
            paragraph.Add("DAMFE - Documento Auxiliar de Manifesto Eletrônico de Documentos");
            hDocument.Add(paragraph);

            Paragraph paragraph6 = new Paragraph();
            paragraph6.Alignment = Element.ALIGN_LEFT;
            paragraph6.Add("");
            hDocument.Add(paragraph6);

            Paragraph paragraph1 = new Paragraph();
            paragraph1.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph1.Alignment = Element.ALIGN_LEFT;
            paragraph1.Add("Modelo\t\t\tSérie\t\t\tNúmero\t\t\tFL\t\t\tData e Hora de Emissão\t\t\tUF Carreg.\t\t\tUF Descarreg.");
            hDocument.Add(paragraph1);

            Paragraph paragraph2 = new Paragraph();
            paragraph2.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph2.Alignment = Element.ALIGN_LEFT;
            // The model "58" and the sheet count "1/1" are fixed text. Date and time are formatted
            // by Genericos helpers from dEmi and hEmi. The tab runs push each value under its
            // heading in paragraph1.
            paragraph2.Add("58       \t" + tcMdfe.mdfe.Serie + "\t\t\t     " + tcMdfe.mdfe.Numero + "\t\t\t\t\t1/1\t \t" + Genericos.ConvertData(tcMdfe.mdfe.dEmi.ToString()) + " " + Genericos.ConverteHora(tcMdfe.mdfe.hEmi.ToString()) + "\t\t\t\t\t\t\t\t\t" + tcMdfe.mdfe.UFIni + "\t\t\t\t\t\t\t\t\t\t\t\t" + tcMdfe.mdfe.UFFim);
            hDocument.Add(paragraph2);

            Paragraph paragraph3 = new Paragraph();
            paragraph3.Alignment = Element.ALIGN_LEFT;
            paragraph3.Add("\r\n");
            hDocument.Add(paragraph3);

            Paragraph paragraph4 = new Paragraph();
            paragraph4.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph4.Alignment = Element.ALIGN_LEFT;
            paragraph4.Add("Modelo Rodoviário de Carga\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCONTROLE DO FISCO");
            hDocument.Add(paragraph4);

            Paragraph paragraph5 = new Paragraph();
            paragraph5.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph5.Alignment = Element.ALIGN_LEFT;
            paragraph5.Add("Qtd CTe\t\t\tQtd NFe\t\t\tPeso Total kg");
            hDocument.Add(paragraph5);

            Paragraph paragraph7 = new Paragraph();
            paragraph7.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph7.Alignment = Element.ALIGN_LEFT;
            // The CTe count, NFe count and cargo weight go under the "Qtd CTe", "Qtd NFe" and
            // "Peso Total kg" headings of paragraph5. They are printed as their default string
            // form.
            paragraph7.Add(tcMdfe.mdfe.qCTe + "\t\t\t\t\t\t\t\t\t\t\t\t\t" + tcMdfe.mdfe.qNFe + "\t\t\t\t\t\t\t\t\t" + tcMdfe.mdfe.qCarga);
            hDocument.Add(paragraph7);

            Paragraph paragraph8 = new Paragraph();
            paragraph8.Alignment = Element.ALIGN_LEFT;
            paragraph8.Add("\r\n");
            hDocument.Add(paragraph8);

            Paragraph paragraph9 = new Paragraph();
            paragraph9.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph9.Alignment = Element.ALIGN_LEFT;
            paragraph9.Add("Protocolo de Autorização\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tChave de Acesso");
            hDocument.Add(paragraph9);

            // For emission type "2" the server protocol is replaced by a contingency notice. Its
            // embedded "\n" breaks survive ParagrafoTexto.Add, which replaces only tabs, so the
            // paragraph spans several lines.
            if (tcMdfe.mdfe.tpEmis.Trim() == "2")
            {
                protocolo = "EMISSÃO EM CONTINGÊNCIA.\n Obrigatória a autorização\n em 168 horas após esta emissão\n";
            }

            if (tcMdfe.mdfe.tpEmis.Trim() == "2")
            {
                Paragraph paragraph10 = new Paragraph();
                paragraph10.Font = new iTextSharp.text.Font(Font.COURIER, 8, iTextSharp.text.Font.BOLD);
                paragraph10.Alignment = Element.ALIGN_LEFT;
                // The notice is followed by a line break, " - " and the converted protocol
                // date-time. The key does not fit on this multi-line paragraph, so it is drawn
                // separately below.
                paragraph10.Add(acertaParam(protocolo) + "\n - " + Genericos.ConverteDataHoraAs(acertaParam(dhProtocolo)));

                hDocument.Add(paragraph10);

                PdfContentByte cb1 = writer.DirectContent;
                cb1.BeginText();
                // A non-embedded Courier base font in CP1252 keeps the direct text in the same
                // face as the Courier paragraphs.
                cb1.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 8);
                // Text-matrix coordinates are points from the page's bottom-left corner. A4 is
                // about 595 by 842 points, so x=305 is just right of centre, and y=567 is an
                // absolute height that does not move with the flowed text.
                cb1.SetTextMatrix(305, 567);
                cb1.ShowText(acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                cb1.EndText();
            }
            else
            {
                #region PROTOCOLO

                Paragraph paragraph10 = new Paragraph();
                paragraph10.Font = new iTextSharp.text.Font(Font.COURIER, 8, iTextSharp.text.Font.BOLD);
                paragraph10.Alignment = Element.ALIGN_LEFT;
                // In normal emission, protocol, date-time and masked key share one line. After tab
                // replacement the key starts after a run of spaces, which places it in the
                // right-hand column of the heading above.
                paragraph10.Add(acertaParam(protocolo) + " - " + Genericos.ConverteDataHoraAs(acertaParam(dhProtocolo)) + "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t" + acertaParam(Genericos.mascaraChaveAcesso(chaveAcesso)));
                hDocument.Add(paragraph10);



                #endregion
            }
            #endregion

            #region FIXOS RODAPE
            Paragraph paragraph11 = new Paragraph();
            paragraph11.Font = new iTextSharp.text.Font(Font.COURIER, 8, iTextSharp.text.Font.BOLD);
            paragraph11.Alignment = Element.ALIGN_LEFT;
            paragraph11.Add("\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tConsulte em: https/dfe-portal.svrs.rs.gov.br/MDFE/Consulta");
            hDocument.Add(paragraph11);

            Paragraph paragraph12 = new Paragraph();
            paragraph12.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph12.Alignment = Element.ALIGN_LEFT;
            paragraph12.Add("Veículo\t\t\t\t\t\t\t\t\t\t\t\t\tReboque\t\t\t\t\t\t\t \t\t\t\t\t\t\t\t\t\t\t\t\t\tCondutor");
            hDocument.Add(paragraph12);

            Paragraph paragraph13 = new Paragraph();
            paragraph13.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph13.Alignment = Element.ALIGN_LEFT;
            paragraph13.Add("Placa\t\t\t\t\t\tRNTC\t\t\t\t\tPlaca\t\t\t \t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tCPF\t\t\t\t\t\t\t\t\t\t\t\t\t\t\tNome");
            hDocument.Add(paragraph13);

            Paragraph paragraph14 = new Paragraph();
            paragraph14.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph14.Alignment = Element.ALIGN_LEFT;
            paragraph14.Add("____________________________________\t\t\t\t\t\t\t\t\t\t\t\t\t___________________________________");
            hDocument.Add(paragraph14);

            string placaReboque = " ";
            // Only the first trailer's plate is printed. When there is no trailer or its plate is
            // empty, a single space keeps the row's spacing.
            if (tcMdfe.reboque.Count > 0 && !string.IsNullOrEmpty(tcMdfe.reboque[0].placa))
                placaReboque = tcMdfe.reboque[0].placa;

            Paragraph paragraph15 = new Paragraph();
            paragraph15.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph15.Alignment = Element.ALIGN_LEFT;
            paragraph15.Add(tcMdfe.mdfe.Placa + "\t\t\t\t" + tcMdfe.mdfe.RNTRC + "\t\t\t\t     " + placaReboque);
            hDocument.Add(paragraph15);

            // Drivers are drawn as absolute text on the right half (x=305), one per 10-point step
            // down, for list indexes 0 through 5. In normal emission the rows run from y=483 to
            // 433, for example the third driver at 463. In contingency they start at 435, 48
            // points lower, because the contingency notice above takes more lines.
            if (tcMdfe.mdfe.tpEmis.Trim() != "2")
            {
                if (tcMdfe.condutor.Count > 0)
                {
                    PdfContentByte cb = writer.DirectContent;

                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 483);
                    // The CPF is converted to text and trimmed before Genericos.mascaraCPF formats
                    // it. The name follows after four tab characters, which here are passed
                    // straight to ShowText rather than through ParagrafoTexto.Add.
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[0].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[0].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 1)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 473);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[1].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[1].Nome + "\r\n");
                    cb.EndText();
                }


                if (tcMdfe.condutor.Count > 2)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 463);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[2].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[2].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 3)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 453);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[3].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[3].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 4)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 443);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[4].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[4].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 5)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 433);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[5].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[5].Nome + "\r\n");
                    cb.EndText();
                }

            }
            else
            {

                // This is the same six-row driver layout as above, shifted down to start at y=435.
                // Driver n is drawn at 435 minus 10×n, for example index 5 at 385.
                if (tcMdfe.condutor.Count > 0)
                {
                    PdfContentByte cb = writer.DirectContent;

                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 435);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[0].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[0].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 1)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 425);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[1].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[1].Nome + "\r\n");
                    cb.EndText();
                }


                if (tcMdfe.condutor.Count > 2)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 415);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[2].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[2].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 3)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 405);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[3].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[3].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 4)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 395);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[4].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[4].Nome + "\r\n");
                    cb.EndText();
                }

                if (tcMdfe.condutor.Count > 5)
                {
                    PdfContentByte cb = writer.DirectContent;
                    cb.BeginText();
                    cb.SetFontAndSize(BaseFont.CreateFont("Courier", BaseFont.CP1252, BaseFont.NOT_EMBEDDED), 9);
                    cb.SetTextMatrix(305, 385);
                    cb.ShowText(Genericos.mascaraCPF(tcMdfe.condutor[5].Cpf.ToString().Trim()) + "\t\t\t\t" + tcMdfe.condutor[5].Nome + "\r\n");
                    cb.EndText();
                }
            }

            Paragraph paragraph15A = new Paragraph();
            paragraph15A.Alignment = Element.ALIGN_LEFT;
            paragraph15A.Add("\r\n");
            hDocument.Add(paragraph15A);

            Paragraph paragraph16 = new Paragraph();
            paragraph16.Alignment = Element.ALIGN_LEFT;
            paragraph16.Add("\r\n");
            hDocument.Add(paragraph16);
            

            Paragraph paragraph24 = new Paragraph();
            paragraph24.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph24.Alignment = Element.ALIGN_LEFT;
            paragraph24.Add("Vale Pedágio");
            hDocument.Add(paragraph24);

            Paragraph paragraph25 = new Paragraph();
            paragraph25.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph25.Alignment = Element.ALIGN_LEFT;
            paragraph25.Add("Responsável CNPJ\t\t\t\tFornecedor CNPJ\t\t\t\tNº Comprovante");
            hDocument.Add(paragraph25);

            Paragraph paragraph28 = new Paragraph();
            paragraph28.Alignment = Element.ALIGN_LEFT;
            paragraph28.Add("\r\n");
            hDocument.Add(paragraph28);

            Paragraph paragraph29 = new Paragraph();
            paragraph29.Alignment = Element.ALIGN_LEFT;
            paragraph29.Add("\r\n");
            hDocument.Add(paragraph29);

            Paragraph paragraph30 = new Paragraph();
            paragraph30.Alignment = Element.ALIGN_LEFT;
            paragraph30.Add("\r\n");
            hDocument.Add(paragraph30);

            Paragraph paragraph31 = new Paragraph();
            paragraph31.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph31.Alignment = Element.ALIGN_LEFT;
            paragraph31.Add("Observação");
            hDocument.Add(paragraph31);

            Paragraph paragraph32 = new Paragraph();
            paragraph32.Font = new iTextSharp.text.Font(Font.COURIER, 9, iTextSharp.text.Font.BOLD);
            paragraph32.Alignment = Element.ALIGN_LEFT;
            paragraph32.Add("___________________________________________________________________________");
            hDocument.Add(paragraph32);

            // The notes text is taken only when TipoBD is 3 or 4, and then only from non-null
            // members. For any other TipoBD, sInfcpl and sInfAdFisco keep their earlier values,
            // which is "" on a fresh instance.
            if (Genericos.dadosBD.TipoBD == 3)
            {
                if ((tcMdfe.infcpl.InfoCPL != null))
                    sInfcpl = tcMdfe.infcpl.InfoCPL;

                if ((tcMdfe.infadfisco.InfoAdicionais != null))
                    sInfAdFisco = tcMdfe.infadfisco.InfoAdicionais;
            }
            else
            {

                if (Genericos.dadosBD.TipoBD == 4)
                {
                    if ((tcMdfe.infcpl.InfoCPL != null))
                    {
                        sInfcpl = tcMdfe.infcpl.InfoCPL;
                    }

                    if ((tcMdfe.infadfisco.InfoAdicionais != null))
                        sInfAdFisco = tcMdfe.infadfisco.InfoAdicionais;
                    else
                    {
                        if ((tcMdfe.infcpl.InfoCPL != null))
                            sInfcpl = tcMdfe.infcpl.InfoCPL.ToString();

                        if ((tcMdfe.infadfisco.InfoAdicionais != null))
                            sInfAdFisco = tcMdfe.infadfisco.InfoAdicionais.ToString();
                    }
                }
            }

            // Single quotes are removed, each part is trimmed, and an empty part becomes one
            // space. For example, InfoAdicionais null and InfoCPL " d'x " give " " + " " + "dx",
            // which is "  dx".
            obs = acertaParam(sInfAdFisco.Replace("'", "")) + " " + acertaParam(sInfcpl.Replace("'", ""));

            Paragraph paragraph33 = new Paragraph();
            paragraph33.Font = new iTextSharp.text.Font(Font.COURIER, 9);
            paragraph33.Alignment = Element.ALIGN_LEFT;
            paragraph33.Add(obs);
            hDocument.Add(paragraph33);
            #endregion

            #region #QRCOD
            try
            {
                // Genericos.QrCodMDFe builds the QR content from the access key, the environment
                // type and the emission type. ECC level L is the lowest error-correction level, so
                // it needs the fewest modules for the same content.
                QRCoder.QRCodeData qrcodeNfe = new QRCoder.QRCodeGenerator().CreateQrCode(Genericos.QrCodMDFe(chaveAcesso, tcMdfe.paramgerais.tpAmb.ToString().Trim(), tcMdfe.mdfe.tpEmis.Trim()), QRCoder.QRCodeGenerator.ECCLevel.L);
                // GetGraphic(2) renders 2 pixels per module as PNG bytes. The size on the page is
                // then fixed by the scaling on the next line, not by the pixel count.
                iTextSharp.text.Image imgQrcode = iTextSharp.text.Image.GetInstance(new QRCoder.PngByteQRCode(qrcodeNfe).GetGraphic(2));
                imgQrcode.ScaleAbsolute(100, 100);
                // The position is the image's lower-left corner. Scaled to 100 points, the QR code
                // occupies x 450 to 550 and y 715 to 815, the top-right area of the page.
                imgQrcode.SetAbsolutePosition(450f, 715f);
                hDocument.Add(imgQrcode);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("Erro ao Gerar Imagem do qrCodeMDFe: " + ex.ToString());
            }
            #endregion

            #region CODBAR
            try
            {
                // The barcode is built against the writer's DirectContent, so it is rendered with
                // the same writer's resources before being placed as an image.
                PdfContentByte pdfContentByte = writer.DirectContent;
                iTextSharp.text.Image image = GetBarcode128(pdfContentByte, chaveAcesso, false, 9);
                // x=305 puts the barcode in the same right-hand column as the access key. At y=605
                // it sits above the contingency key text at y=567.
                image.SetAbsolutePosition(305f, 605f);
                hDocument.Add(image);

            }
            catch (Exception ex)
            {
                Genericos.GravaLog("Erro ao Gerar Imagem do Código de Barras: " + ex.ToString());
            }
            #endregion

            #region PINTA LOGO
            try
            {
                iTextSharp.text.Image imgLogo = null;
                // A bitmap named after the emitter's CNPJ in Genericos.PASTA_LOGO takes priority.
                // Otherwise logo.bmp from the same folder is used. If that file is also absent,
                // the catch below logs the error and the report is kept without a logo.
                if (File.Exists(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp"))
                {
                    imgLogo = iTextSharp.text.Image.GetInstance(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp");
                }
                else
                {
                    imgLogo = iTextSharp.text.Image.GetInstance(Genericos.PASTA_LOGO + "logo.bmp");
                }

                imgLogo.ScaleAbsolute(90, 90);
                // Scaled to 90 points, the logo spans x 30 to 120 and y 725 to 815, level with the
                // QR code on the opposite side.
                imgLogo.SetAbsolutePosition(30f, 725f);
                hDocument.Add(imgLogo);

            }
            catch (Exception ex)
            {
                Genericos.GravaLog("Erro ao Gerar Imagem da Logo: " + ex.ToString());
            }
            #endregion

            PdfPTable table = new PdfPTable(3);

            table.AddCell("Linha");

            // Close writes the rest of the PDF to the file. It must run before the file is
            // launched, or the viewer would open an incomplete document.
            hDocument.Close();
            // This opens the file with whatever program the system associates with .pdf. Where
            // there is none (Mono with no viewer) that failure is logged and the file is the result.
            try
            {
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("Erro ao abrir o PDF: " + ex.ToString());
            }
            
        }

        /// <summary>
        /// Wraps iTextSharp's Barcode128 with the given text, extended flag and code type. It
        /// returns an image built against the given content byte. Default null bar and text colours
        /// are passed, and any exception propagates to the caller's catch.
        /// </summary>
        public static iTextSharp.text.Image GetBarcode128(PdfContentByte pdfContentByte, string code, bool extended, int codeType)
        {
            Barcode128 barcode = new Barcode128
            {
                Code = code,
                Extended = extended,
                CodeType = codeType
            };
            return barcode.CreateImageWithBarcode(pdfContentByte, null, null);
        }

        /// <summary>
        /// Null stays null. A value that is empty or only whitespace becomes one space. Anything
        /// else is returned trimmed, so "  123 " becomes "123". The single space keeps
        /// concatenations and helpers from receiving an empty string.
        /// </summary>
        private static String acertaParam(string param)
        {
            if (param == null)
                return null;

            if (param.Trim().Equals(""))
                return " ";

            return param.Trim();
        }


    }

    /// <summary>
    /// Paragraph.Add(text) as iTextSharp has it: a Chunk in the paragraph's font, each tab one
    /// Courier character wide, the width the report's rows are spaced for (the served port,
    /// iTextSharp.LGPLv2.Core, adds elements only and gives a tab no width).
    /// </summary>
    static class ParagrafoTexto
    {
        /// <summary>
        /// Each tab becomes exactly one space before the Chunk is built, so "A\t\tB" is added as "A
        /// B". The Chunk takes pfrase.Font as it is at call time. The bool returned is whatever the
        /// library's element Add reports.
        /// </summary>
        public static bool Add(this Phrase pfrase, string ptexto) { return pfrase.Add(new Chunk(ptexto.Replace('\t', ' '), pfrase.Font)); }
    }
}
