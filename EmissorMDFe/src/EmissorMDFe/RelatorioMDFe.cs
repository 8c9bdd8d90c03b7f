/*
 * Builds the single-row DataTable used to print an MDF-e. It fetches the record for an id through
 * Genericos.apiMDFe, deserializes it into TcMdfe, and combines it with the issuer data kept in
 * Genericos.dadosEmitente. Text values pass through acertaParam before going into the row. The
 * logo, barcode and QR code are rendered into byte-array columns, each in its own try/catch, so a
 * failed image is logged and its column left empty. The ref parameter hands back which report
 * layout to use, chosen from the emission type.
 */
namespace EmissorMDFe
{
    using BarcodeLib;
    using MessagingToolkit.QRCode.Codec;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// Used only through static members, with montaDadosRelatorio as the entry point and
    /// acertaParam as its private string helper.
    /// </summary>
    public class RelatorioMDFe
    {
        public static DbDataReader reMdfe;
        public static DbDataReader reMdfeCondutor;

        /// <summary>
        /// Cria a tabela com as informaces necessárias para montar o relatório do MDF-e
        /// </summary>
        /// <param name="idmdfe">Código do MDFe (retorno do idmdfe em ramdimMDFe)</param>        
        public static DataTable montaDadosRelatorio(int idmdfe, ref string pathRelatorio)
        {
            DataTable dt = new DataTable("MDFe");
            // Protocol number and receipt date-time from the API response; they stay empty strings
            // when the response carries no values.
            String TAGnProt = "";
            String TAGdhRecbto = "";

            api.Entidades.TcMdfe TMDFe = new api.Entidades.TcMdfe();
            Genericos.GravaLog("api.RelatorioMDFe()");
            // Asks for the record of this issuer and id, naming the nProt and dhRecbto tags; the
            // code below reads their values back from dadoshistret.pParam and pParamDh.
            String rsBanco = Genericos.apiMDFe.RelatorioMDFe(Genericos.dadosEmitente.Cnpj, idmdfe, "nProt", "dhRecbto");
            // This call and the reads that follow sit outside the try block, so a failure here
            // reaches the caller as an exception rather than as a null return.
            TMDFe = api.Entidades.TcMdfe.Deserializa(rsBanco);

            if (TMDFe.dadoshistret.pParam != null)
                TAGnProt = TMDFe.dadoshistret.pParam.ToString();
            if (TMDFe.dadoshistret.pParamDh != null)
                TAGdhRecbto = TMDFe.dadoshistret.pParamDh.ToString();

            // chAcesso keeps the unmasked key for the barcode and the QR code, while the
            // ChaveAcesso column gets the masked form.
            string chAcesso = "";
            string infadFisco = "";
            string infCPL = "";

            // Any exception while building the table is logged and turns the result into null, so
            // callers must check for null before using the table.
            try
            {
                //Cria colunas da tabela
                dt.Columns.Add("razaoSocial", System.Type.GetType("System.String"));
                dt.Columns.Add("Empresa", System.Type.GetType("System.String"));
                dt.Columns.Add("CNPJ", System.Type.GetType("System.String"));
                dt.Columns.Add("IE", System.Type.GetType("System.String"));
                dt.Columns.Add("RNTRC", System.Type.GetType("System.String"));
                dt.Columns.Add("Endereco", System.Type.GetType("System.String"));
                dt.Columns.Add("Numero", System.Type.GetType("System.String"));
                dt.Columns.Add("Complemento", System.Type.GetType("System.String"));
                dt.Columns.Add("Bairro", System.Type.GetType("System.String"));
                dt.Columns.Add("Uf", System.Type.GetType("System.String"));
                dt.Columns.Add("Municipio", System.Type.GetType("System.String"));
                dt.Columns.Add("MunicipioCep", System.Type.GetType("System.String"));
                dt.Columns.Add("Cep", System.Type.GetType("System.String"));
                dt.Columns.Add("ChaveAcesso", System.Type.GetType("System.String"));
                dt.Columns.Add("Protocolo", System.Type.GetType("System.String"));
                dt.Columns.Add("SerieMdfe", System.Type.GetType("System.String"));
                dt.Columns.Add("NumeroMdfe", System.Type.GetType("System.String"));
                dt.Columns.Add("DataHora", System.Type.GetType("System.String"));
                dt.Columns.Add("UfCarregamento", System.Type.GetType("System.String"));
                dt.Columns.Add("UfDescarregamento", System.Type.GetType("System.String"));
                dt.Columns.Add("QtdCTe", System.Type.GetType("System.String"));
                dt.Columns.Add("QtdNFe", System.Type.GetType("System.String"));
                dt.Columns.Add("PesoTotal", System.Type.GetType("System.String"));
                dt.Columns.Add("Placa", System.Type.GetType("System.String"));
                dt.Columns.Add("RNTRCVeiculo", System.Type.GetType("System.String"));
                dt.Columns.Add("CpfCondutor", System.Type.GetType("System.String"));
                dt.Columns.Add("NomeCondutor", System.Type.GetType("System.String"));
                dt.Columns.Add("ObsFisco", System.Type.GetType("System.String"));
                dt.Columns.Add("ObsCPL", System.Type.GetType("System.String"));
                // The three image columns hold bytes produced by ImageConverter; when an image
                // step fails, its column is never assigned and keeps DBNull.
                dt.Columns.Add("logo", typeof(byte[]));
                dt.Columns.Add("codbarra", typeof(byte[]));
                dt.Columns.Add("qrCodeMDFe", typeof(byte[]));

                //Cria a Nova Linha
                DataRow linha = dt.NewRow();
                linha["razaoSocial"] = acertaParam(Genericos.dadosEmitente.RazaoSocial);
                linha["Empresa"] = acertaParam(Genericos.dadosEmitente.Fantasia);
                linha["CNPJ"] = Genericos.mascaraCNPJ(acertaParam(Genericos.dadosEmitente.Cnpj));
                linha["IE"] = acertaParam(Genericos.dadosEmitente.InscricaoEstadual);

                // The complement is added, with a leading comma, only when it is not blank, so an
                // empty one puts the number directly before the " - " and the district.
                String complemento = "";
                if (Genericos.dadosEmitente.Complemento.Trim() != "")
                {
                    complemento = ", " + acertaParam(Genericos.dadosEmitente.Complemento);
                }
                String endereco = acertaParam(Genericos.dadosEmitente.Endereco) + "nº " + acertaParam(Genericos.dadosEmitente.Numero) + complemento + " - " + acertaParam(Genericos.dadosEmitente.Bairro);
                linha["Endereco"] = endereco;
                linha["Numero"] = acertaParam(Genericos.dadosEmitente.Numero);
                linha["Complemento"] = acertaParam(Genericos.dadosEmitente.Complemento);
                linha["Bairro"] = acertaParam(Genericos.dadosEmitente.Bairro);
                linha["Uf"] = acertaParam(Genericos.dadosEmitente.Uf);
                // Municipio joins city, UF and CEP into one line, for example Campinas, SP and
                // 13000000 give "Campinas - SP   CEP 13000000".
                String muniTmp = acertaParam(Genericos.dadosEmitente.MunicipioDes) + " - " + acertaParam(Genericos.dadosEmitente.Uf) + "   CEP " + acertaParam(Genericos.dadosEmitente.Cep);
                linha["Municipio"] = muniTmp;
                linha["Cep"] = acertaParam(Genericos.dadosEmitente.Cep);

                // Without an mdfe section only the issuer and driver columns get values, and
                // pathRelatorio keeps whatever the caller passed in.
                if (TMDFe.mdfe != null)
                {

                    chAcesso = TMDFe.mdfe.ChaveAcesso.ToString().Trim();
                    // Padding runs after acertaParam, so "12345" becomes "00012345", but a blank
                    // value first becomes " " and then "0000000 "; RNTRCVeiculo pads before
                    // acertaParam and so gets "00000000".
                    linha["RNTRC"] = acertaParam(TMDFe.rodo.Rntrc.ToString().Trim()).PadLeft(8, '0');
                    linha["ChaveAcesso"] = acertaParam(Genericos.mascaraChaveAcesso(TMDFe.mdfe.ChaveAcesso));

                    // Emission type "2" selects the contingency layout and prints a notice with
                    // the emission date and time in place of a protocol; any other value uses the
                    // normal layout with the protocol number and the receipt date-time.
                    if (TMDFe.mdfe.tpEmis.ToString().Trim() == "2")
                    {
                        pathRelatorio = Genericos.RELATORIO_CONT;
                        linha["Protocolo"] = "EMISSÃO EM CONTINGÊNCIA. Obrigatória a autorização em 168 horas após esta emissão(" + acertaParam(Genericos.ConvertData(TMDFe.mdfe.dEmi.ToString()) + " " + acertaParam(Genericos.ConverteHora(TMDFe.mdfe.hEmi.ToString()))) + ")";
                    }
                    else {
                        pathRelatorio = Genericos.RELATORIO;
                        linha["Protocolo"] = acertaParam(TAGnProt) + " - " + Genericos.ConverteDataHoraAs(acertaParam(TAGdhRecbto));
                    }
                    

                    linha["SerieMdfe"] = acertaParam(TMDFe.mdfe.Serie.ToString());
                    linha["NumeroMdfe"] = acertaParam(TMDFe.mdfe.Numero.ToString());
                    linha["DataHora"] = acertaParam(Genericos.ConvertData(TMDFe.mdfe.dEmi.ToString()) + " " + acertaParam(Genericos.ConverteHora(TMDFe.mdfe.hEmi.ToString())));
                    linha["UfCarregamento"] = acertaParam(TMDFe.mdfe.UFIni.ToString());
                    linha["UfDescarregamento"] = acertaParam(TMDFe.mdfe.UFFim.ToString());

                    // A null count and, through the check below, a blank one both end as "0":
                    // acertaParam turns blank text into " ", which trims back to empty.
                    if (TMDFe.mdfe.qCTe != null)
                    {
                        linha["QtdCTe"] = acertaParam(TMDFe.mdfe.qCTe.ToString());
                    }
                    else
                    {
                        linha["QtdCTe"] = "0";
                    }

                    if (linha["QtdCTe"].ToString().Trim().Equals(""))
                    {
                        linha["QtdCTe"] = "0";
                    }
                    
                    linha["QtdNFe"] = acertaParam(TMDFe.mdfe.qNFe.ToString());
                    linha["PesoTotal"] = acertaParam(TMDFe.mdfe.qCarga.ToString());
                    linha["Placa"] = acertaParam(TMDFe.tracao.Placa.ToString());
                    linha["RNTRCVeiculo"] = acertaParam(TMDFe.rodo.Rntrc.ToString().Trim().PadLeft(8, '0'));

                    // Both branches copy only non-null values, so a missing field leaves its text
                    // as the empty string set earlier.
                    if (Genericos.dadosBD.TipoBD == 3)
                    {
                        if (TMDFe.infadfisco.InfoAdicionais != null)
                            infadFisco = TMDFe.infadfisco.InfoAdicionais;
                        if (TMDFe.infcpl.InfoCPL != null)
                            infCPL = TMDFe.infcpl.InfoCPL;
                    }
                    else
                    {
                        if (TMDFe.infadfisco.InfoAdicionais != null)
                            infadFisco = TMDFe.infadfisco.InfoAdicionais.ToString();
                        if (TMDFe.infcpl.InfoCPL != null)
                            infCPL = TMDFe.infcpl.InfoCPL.ToString();
                    }
                    // Single quotes are stripped from both texts, which are then joined with a
                    // space into the one ObsFisco column.
                    linha["ObsFisco"] = acertaParam(infadFisco.Replace("'", "")) + " " + acertaParam(infCPL.Replace("'", ""));

                    // Logomarca da Transportadora
                    try
                    {
                        // Looks in PASTA_LOGO for a logo named after the issuer CNPJ and falls
                        // back to logo.bmp; if that file is missing too, FromFile throws and the
                        // catch logs it, leaving the logo column empty.
                        Image img = null;
                        if(File.Exists(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp"))  {
                            img = Image.FromFile(Genericos.PASTA_LOGO + Genericos.dadosEmitente.Cnpj + ".bmp");
                        } else {
                            img = Image.FromFile(Genericos.PASTA_LOGO + "logo.bmp");
                        }                        
                        ImageConverter converter = new ImageConverter();
                        byte[] imMarca = null;
                        imMarca = (byte[])converter.ConvertTo(img, Type.GetType("System.Byte[]"));
                        linha["logo"] = imMarca;
                    }
                    catch (Exception e)
                    {
                        Genericos.GravaLog("Erro ao Gerar Imagem da Logo: " + e.ToString());
                    }

                    // Codigo de Barras do MDFe
                    try
                    {
                        // Code 128 subset C encodes digits in pairs; the unmasked key is drawn as
                        // a 300 by 150 pixel image.
                        BarcodeLib.Barcode barcode = new BarcodeLib.Barcode(chAcesso, BarcodeLib.TYPE.CODE128C);
                        Image imCodBarras = barcode.Encode(BarcodeLib.TYPE.CODE128C, chAcesso, 300, 150);
                        ImageConverter converter = new ImageConverter();
                        byte[] imCodBar = null;
                        imCodBar = (byte[])converter.ConvertTo(imCodBarras, Type.GetType("System.Byte[]"));
                        linha["codbarra"] = imCodBar;
                    }
                    catch (Exception e)
                    {
                        Genericos.GravaLog("Erro ao Gerar Imagem do Código de Barras: " + e.ToString());
                    }

                    // qrCode do MDFe
                    try
                    {
                        // Black on white, UTF-8 byte mode, 6 pixels per module and error
                        // correction level M, which lets about 15 percent of the symbol be
                        // restored.
                        QRCodeEncoder qrCodeEncoder = new MessagingToolkit.QRCode.Codec.QRCodeEncoder();
                        qrCodeEncoder.QRCodeBackgroundColor = System.Drawing.Color.White;
                        qrCodeEncoder.QRCodeForegroundColor = System.Drawing.Color.Black;
                        qrCodeEncoder.CharacterSet = "UTF-8";
                        qrCodeEncoder.QRCodeEncodeMode = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;
                        qrCodeEncoder.QRCodeScale = 6;
                        qrCodeEncoder.QRCodeVersion = 0;
                        qrCodeEncoder.QRCodeErrorCorrect = MessagingToolkit.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
                        // The encoded text comes from Genericos.QrCodMDFe, built from the unmasked
                        // key, the environment and the emission type.
                        System.Drawing.Image imQr = qrCodeEncoder.Encode(Genericos.QrCodMDFe(chAcesso, TMDFe.paramgerais.tpAmb.ToString().Trim(), TMDFe.mdfe.tpEmis.ToString().Trim()));
                        ImageConverter converter1 = new ImageConverter();
                        byte[] imQrCode = null;
                        imQrCode = (byte[])converter1.ConvertTo(imQr, Type.GetType("System.Byte[]"));
                        linha["qrCodeMDFe"] = imQrCode;
                    }
                    catch (Exception e)
                    {
                        Genericos.GravaLog("Erro ao Gerar Imagem do qrCodeMDFe: " + e.ToString());
                    }
                }

                // Drivers are joined one per line in list order: before each entry a newline is
                // added once the text so far has more than one character, so two drivers give two
                // lines with the first driver on top.
                String cpfCondutor = "";
                String nomeCondutor = "";
                for (int k = 0; k < TMDFe.condutor.Count; k++)
                {
                    if (cpfCondutor.Length > 1) cpfCondutor += "\n";
                    if (nomeCondutor.Length > 1) nomeCondutor += "\n";
                    cpfCondutor += Genericos.mascaraCPF(TMDFe.condutor[k].Cpf.ToString().Trim());
                    nomeCondutor += TMDFe.condutor[k].Nome.ToString().Trim();
                }

                // An empty driver list becomes a single space, the same blank marker acertaParam
                // produces.
                if (cpfCondutor.Equals("")) cpfCondutor = " ";
                if (nomeCondutor.Equals("")) nomeCondutor = " ";

                linha["CpfCondutor"] = cpfCondutor;
                linha["NomeCondutor"] = nomeCondutor;

                //Adiciona a Linha a Tabela
                dt.Rows.Add(linha);
                return dt;
            }
            catch (Exception e)
            {
                Genericos.GravaLog("montaDadosRelatorio(): " + e.ToString());
                return null;
            }
        }

        /// <summary>
        /// Trims the value and maps blank text to a single space, so "  ABC " gives "ABC", "   "
        /// gives " ", and null is returned unchanged.
        /// </summary>
        private static String acertaParam(String param) {
            if (param == null)
                return null;
            else if (param.Trim().Equals(""))
                return " ";
            else return param.Trim();
        }
    }
}
