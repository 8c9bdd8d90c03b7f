/*
 * Shared static helpers for the MDF-e issuing program. The file keeps process-wide state: the open
 * log writer, the issuer record, the database settings and the web-service client. AtualizaDadosBD
 * fills the settings and sets the client URL, and retornaValidadeCertificado later uses that
 * client. AbreLog must run before GravaLog writes anything, and before ValidaCNPJ, which writes to
 * the log directly. Other helpers convert dates, times, decimals and SQL literals between display,
 * storage and XML formats. They also validate and mask tax IDs, build fixed code/description
 * lists, post SOAP envelopes, load the signing certificate and build the QR-code link.
 */
using System;
using System.Collections;
using System.IO;
using System.Media;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;

using AssinaXML;
using api.Entidades;

namespace EmissorMDFe

{
    /// <summary>
    /// Holds no instance state that any method uses. Every member is static, so all callers share
    /// the fields below.
    /// </summary>
    public class Genericos
    {
        /// <summary>
        /// The version text is read in three places. versaoMDFe reads its second character,
        /// versaoMDFeTela reads the text before the first "-", and AbreLog writes it whole as the
        /// log header. Changing its shape affects all three.
        /// </summary>
        private static String versao = "w5.14 - 15/03/2024";


        /// <summary>
        /// Stays null until AbreLog opens it. GravaLog does nothing while it is null, but
        /// ValidaCNPJ writes to it directly.
        /// </summary>
        public static StreamWriter log = null;

        /// <summary>
        /// retornaValidadeCertificado reads Cnpj from this shared record to query parameters, so it
        /// must be filled first.
        /// </summary>
        public static TcEmitentes dadosEmitente = new TcEmitentes();

        // evento
        public static int CANCELAMENTO = 110111;
        /// <summary>
        /// Event type codes. DescricaoEvento turns the cancel, close and driver-inclusion values
        /// back into text.
        /// </summary>
        public static int ENCERRAMENTO = 110112;
        public static int INCLUSAO_CONDUTOR = 110114;
        public static int INCLUSAO_PAGAMENTO = 110116;


        // tipo banco de dados
        public static int FIREBIRD = 1;
        /// <summary>
        /// Database type codes 1 to 4. They match the ids in TipoBDLista.
        /// </summary>
        public static int INFORMIX = 2;
        public static int ORACLE = 3;
        public static int SQL_SERVER = 4;
        private static int dx = 0;

        /// <summary>
        /// Filled by AtualizaDadosBD. Its TipoBD is separate from the TipoBD property below, which
        /// uses dx.
        /// </summary>
        public static api.Entidades.DadosConexao.DadosBD dadosBD = new api.Entidades.DadosConexao.DadosBD();

        /// <summary>
        /// AtualizaDadosBD sets the service URL, so calls made before it go to whatever default the
        /// client has.
        /// </summary>
        public static mdfe_api.MDFe_api apiMDFe = new mdfe_api.MDFe_api();

        /// <summary>
        /// Reads and writes dx only. It does not touch dadosBD.TipoBD.
        /// </summary>
        public static int TipoBD
        {
            get { return dx; }
            set { Genericos.dx = value; }
        }


        /// <summary>
        /// Set once when the class is first used. Later Directory.SetCurrentDirectory calls
        /// (AbreLog makes one) do not change it. Static initializers run in text order, so this
        /// line must stay above the folder paths built from it.
        /// </summary>
        public static String DIR_LOCAL = Environment.CurrentDirectory;
        public static String PASTA_LOG = DIR_LOCAL + "\\log\\";
        public static String PASTA_CER = DIR_LOCAL + "\\certificados\\";

        // Logomarca
        public static String PASTA_LOGO = DIR_LOCAL + "\\logomarca\\";

        // Relatórios

        public static String RELATORIO = DIR_LOCAL + "\\Relatorio_v300a.srd";
        /// <summary>
        /// Report layout paths, used for normal issue and for contingency issue.
        /// </summary>
        public static String RELATORIO_CONT = DIR_LOCAL + "\\Relatorio_v300a_contingencia.srd";
        String teste = DIR_LOCAL;


        // Lista dos estados.

        public static ArrayList arEstados = null;

        /// <summary>
        /// Takes the single character at index 1 as the major version. For a value starting "w5.14"
        /// it returns 5. A two-digit major would be cut to its first digit.
        /// </summary>
        public static Int32 versaoMDFe()
        {
            Int32 nVersao = Convert.ToInt32(versao.Substring(1, 1));
            return nVersao;
        }

        /// <summary>
        /// Returns everything before the first "-", trailing space included. For "w5.14 - ..." it
        /// returns "w5.14 ". The version must contain "-", or Substring throws.
        /// </summary>
        public static String versaoMDFeTela()
        {

            // IndexOf returns -1 when there is no "-", and Substring(0, -1) then throws
            // ArgumentOutOfRangeException.
            int posicao = versao.IndexOf("-");
            string novaVersao = versao.Substring(0, posicao);

            return novaVersao;
        }

        /// <summary>
        /// Creates the log, certificate and logo folders if they are missing. CreateDirectory also
        /// builds any missing parent folders.
        /// </summary>
        public static void VerificaDireotorios()
        {
            if (!Directory.Exists(PASTA_LOG))
            {
                Directory.CreateDirectory(PASTA_LOG);
            }
            if (!Directory.Exists(PASTA_CER))
            {
                Directory.CreateDirectory(PASTA_CER);
            }
            if (!Directory.Exists(PASTA_LOGO))
            {
                Directory.CreateDirectory(PASTA_LOGO);
            }
        }

        /// <summary>
        /// Opens today's log for appending and writes the header. It then tries to point the
        /// network trace listener in the program's config file at a dated file in the log folder.
        /// </summary>
        public static void AbreLog()
        {

            VerificaDireotorios();
            // Changes the process working directory. The relative log name below, and any relative
            // path used later in the program, resolve inside the log folder.
            Directory.SetCurrentDirectory(PASTA_LOG);
            // One file per day, for example MDFe_yyyyMMdd.log. The true argument appends, so
            // reopening on the same day keeps earlier entries.
            log = new StreamWriter("MDFe_" + DateTime.Now.ToString("yyyyMMdd") + ".log", true, Encoding.Default);
            log.AutoFlush = true;
            log.WriteLine("MDFe - " + versao);
            log.WriteLine(DateTime.Now);
            log.Flush();

            // vamos ver se o arquivo System.Net.trace_MDFe possui a data de hoje
            String arquivo = "System.Net.trace_MDFe_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            // The config is checked only when today's trace file does not exist yet, so the
            // rewrite below runs at most until that file appears.
            String caminhoTrace = PASTA_LOG + arquivo;
            if (!File.Exists(caminhoTrace))
            {
                try
                {
                    // vamos verificar se o arquivo MDFe.exe.config existe
                    String ax = Application.StartupPath + @"\MDFe.exe.config";
                    // Without the config file, only the delete of the startup-folder trace log
                    // below runs.
                    if (File.Exists(ax))
                    {
                        StreamReader sr = new StreamReader(ax);
                        String fileAx = sr.ReadToEnd();

                        // A config that already names today's file is left as it is.
                        if (!fileAx.Contains(arquivo))
                        {
                            // substituir o arquivo para o caminho correto
                            if (fileAx.Contains(@"System.Net.trace.log"))
                            {
                                // First rewrite: the default trace name is replaced by the full
                                // path in the log folder. In the pattern the dots are regex
                                // wildcards, so they also match a literal dot.
                                fileAx = Regex.Replace(fileAx, @"System.Net.trace.log", caminhoTrace);
                            }
                            else
                            {
                                // Later days: the 15 wildcards match "_MDFe_yyyyMMdd.", which is
                                // 1+4+1+8+1 = 15 characters of an earlier dated name. That name is
                                // replaced by today's bare file name, not the full path.
                                fileAx = Regex.Replace(fileAx, @"System.Net.trace...............log", arquivo);
                            }
                            sr.Close();

                            // vamos gravar as alterações
                            StreamWriter sw = new StreamWriter(ax);
                            // The reader was closed just above, so the config file can be reopened
                            // here for overwrite.
                            sw.Write(fileAx);
                            sw.Close();
                        }

                    }
                    // File.Delete does not throw when the file is missing. It throws if the file
                    // is locked, and that error is logged below.
                    File.Delete(Application.StartupPath + @"\System.Net.trace.log");
                }
                catch (Exception ex)
                {
                    // The log is already open here, so the failure reaches the file.
                    GravaLog(ex.Message);
                }
            }
        }

        /// <summary>
        /// Each entry is "===dd/MM/yyyy HH:mm:ss message". An empty message first writes a blank
        /// separator line.
        /// </summary>
        public static void GravaLog(String msg)
        {
            if (log != null)
            {
                if (msg == "")
                {
                    log.WriteLine();
                }
                // The flush runs before the write, but AutoFlush set in AbreLog already pushes
                // each WriteLine out.
                log.Flush();
                log.WriteLine("===" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + msg);
            }
        }

        /// <summary>
        /// Wraps the XML fragment in a SOAP 1.1 envelope and posts it to url. It returns the raw
        /// response text. On any failure it logs the url, the request XML and the exception, and
        /// returns "".
        /// </summary>
        public static String Transmite(String url, String operacao, String xml)
        {
            GravaLog("[Transmite] ini - operacao: " + operacao);
            
            String retorno = "";

            // The current cursor is saved so the finally block can restore it whether the call
            // succeeds or fails.
            Cursor cr = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // The fragment goes into the Body as it is. It must already be well-formed and
                    // use the tem prefix declared here for the service namespace.
                    String str = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:tem=\"http://tempuri.org/\">";
                    str += "<soapenv:Header/><soapenv:Body>";
                    str += xml + "</soapenv:Body></soapenv:Envelope>";

                    // envia
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.Method = "POST";
                    webRequest.ContentType = "text/xml; charset=utf-8";
                    // The SOAPAction header is the service namespace plus the operation name, and
                    // it must match the operation in the body.
                    String acao = "http://tempuri.org/" + operacao;
                    webRequest.Headers.Add("SOAPAction", acao);

                    UTF8Encoding encoding = new UTF8Encoding();
                    // The length comes from the UTF-8 bytes, not the string length, because
                    // accented characters take two bytes. Using str.Length would cut off the end
                    // of the body.
                    Byte[] bytes = encoding.GetBytes(str);
                    webRequest.ContentLength = bytes.Length;

                    Stream stream = webRequest.GetRequestStream();
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();

                    // A non-success HTTP status throws WebException here, which goes to the catch
                    // block.
                    WebResponse webResponse = webRequest.GetResponse();
                    StreamReader sr = new StreamReader(webResponse.GetResponseStream());

                    retorno = sr.ReadToEnd();

                    GravaLog("[Transmite] resposta: " + retorno);

                    sr.Close();

                    return retorno;
                }
                catch (Exception ex)
                {
                    // retorno is still "" here, so callers cannot tell a failed call from an empty
                    // reply except through the log.
                    GravaLog("[Transmite] url ERP:  " + url);
                    GravaLog("[Transmite] xml:  " + xml);
                    GravaLog("[Transmite] ERRO ERP:  " + ex.ToString());
                    return retorno;
                }
            }
            finally
            {
                // Runs after either return above.
                Cursor.Current = cr;
            }
        }

        /// <summary>
        /// Digits only. ToUInt64 drops leading zeros and the zero-padded format puts them back:
        /// "01234567890" becomes "012.345.678-90". Any mask character or letter makes ToUInt64
        /// throw FormatException.
        /// </summary>
        public static String mascaraCPF(String cpf)
        {
            return Convert.ToUInt64(cpf).ToString(@"000\.000\.000\-00");
        }

        /// <summary>
        /// Same idea for 14 digits: "01234567000189" becomes "01.234.567/0001-89".
        /// </summary>
        public static String mascaraCNPJ(String cnpj)
        {
            return Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00");
        }

        /// <summary>
        /// Groups a digit key for display: 2 digits, 4 digits, 14 digits in CNPJ mask, 2, 3, 3.3.3,
        /// 3.3.3, then 1.
        /// </summary>
        public static String mascaraChaveAcesso(String chave)
        {
            if (chave == null) return "";
            // Shorter strings are returned unmasked.
            if (chave.Length < 43) return chave;
            try
            {
                // Needs at least 44 characters. A 43-character key makes Substring(43, 1) throw.
                // The empty catch then returns the key unchanged, because the assignment never
                // completes.
                chave = chave.Substring(0, 2) + "." + chave.Substring(2, 4) + "." +
                        mascaraCNPJ(chave.Substring(6, 14)) + "-" +
                        chave.Substring(20, 2) + "-" + chave.Substring(22, 3) + "-" +
                        chave.Substring(25, 3) + "." + chave.Substring(28, 3) + "." +
                        chave.Substring(31, 3) + "-" + chave.Substring(34, 3) + "." +
                        chave.Substring(37, 3) + "." + chave.Substring(40, 3) + "-" +
                        chave.Substring(43, 1);
            }
            catch
            {
            }

            return chave;
        }

        /// <summary>
        /// Every list builder below creates a new ArrayList on each call, so callers can change the
        /// result freely.
        /// </summary>
        public static ArrayList PaisesLista()
        {

            ArrayList mList = new ArrayList();
            mList.Add("BRASIL");
            return mList;
        }

        /// <summary>
        /// Same as MesesLista(false): the state abbreviations with no "TODAS" entry.
        /// </summary>
        public static ArrayList MesesLista()
        {
            return MesesLista(false);
        }

        /// <summary>
        /// Pairs each state abbreviation with its numeric code as TcEstados objects, with "EX" as
        /// 99.
        /// </summary>
        public static ArrayList MesesCodLista(bool incluirTodas)
        {
            ArrayList mList = new ArrayList();

            // With true, the first element is a string, not a TcEstados. Code that casts every
            // element, like the loop in CodigoIbgeUF, must pass false.
            if (incluirTodas) mList.Add("TODAS");
            mList.Add(new TcEstados(12, "AC"));
            mList.Add(new TcEstados(27, "AL"));
            mList.Add(new TcEstados(13, "AM"));
            mList.Add(new TcEstados(16, "AP"));
            mList.Add(new TcEstados(29, "BA"));
            mList.Add(new TcEstados(23, "CE"));
            mList.Add(new TcEstados(53, "DF"));
            mList.Add(new TcEstados(32, "ES"));
            mList.Add(new TcEstados(52, "GO"));
            mList.Add(new TcEstados(21, "MA"));
            mList.Add(new TcEstados(31, "MG"));
            mList.Add(new TcEstados(50, "MS"));
            mList.Add(new TcEstados(51, "MT"));
            mList.Add(new TcEstados(15, "PA"));
            mList.Add(new TcEstados(25, "PB"));
            mList.Add(new TcEstados(26, "PE"));
            mList.Add(new TcEstados(22, "PI"));
            mList.Add(new TcEstados(41, "PR"));
            mList.Add(new TcEstados(33, "RJ"));
            mList.Add(new TcEstados(24, "RN"));
            mList.Add(new TcEstados(11, "RO"));
            mList.Add(new TcEstados(14, "RR"));
            mList.Add(new TcEstados(43, "RS"));
            mList.Add(new TcEstados(42, "SC"));
            mList.Add(new TcEstados(28, "SE"));
            mList.Add(new TcEstados(35, "SP"));
            mList.Add(new TcEstados(17, "TO"));
            mList.Add(new TcEstados(99, "EX"));

            return mList;
        }

        /// <summary>
        /// Looks up the numeric code for an abbreviation, matched by exact, case-sensitive
        /// comparison. "sp" or " SP" return 0, the same as an unknown state.
        /// </summary>
        public static Int32 CodigoIbgeUF(String uf)
        {
            // se a arEstados estiver null vamos listar
            if (arEstados == null)
            {
                // Filled on first use and then reused as a shared cache for every later lookup.
                arEstados = new ArrayList();
                arEstados = MesesCodLista(false);
            }

            // agora percorre a lsita para encontrar o estado correto
            foreach (TcEstados tipo in arEstados)
            {
                // The foreach casts each element to TcEstados, which works only because the cache
                // was built with incluirTodas false.
                if (tipo.UF == uf)
                {
                    return tipo.Id;
                }
            }

            return 0;
        }

        /// <summary>
        /// Plain abbreviation strings in the same order as MesesCodLista, optionally headed by
        /// "TODAS".
        /// </summary>
        public static ArrayList MesesLista(bool incluirTodas)
        {
            ArrayList mList = new ArrayList();

            if (incluirTodas) mList.Add("TODAS");
            mList.Add("AC");
            mList.Add("AL");
            mList.Add("AM");
            mList.Add("AP");
            mList.Add("BA");
            mList.Add("CE");
            mList.Add("DF");
            mList.Add("ES");
            mList.Add("GO");
            mList.Add("MA");
            mList.Add("MG");
            mList.Add("MS");
            mList.Add("MT");
            mList.Add("PA");
            mList.Add("PB");
            mList.Add("PE");
            mList.Add("PI");
            mList.Add("PR");
            mList.Add("RJ");
            mList.Add("RN");
            mList.Add("RO");
            mList.Add("RR");
            mList.Add("RS");
            mList.Add("SC");
            mList.Add("SE");
            mList.Add("SP");
            mList.Add("TO");
            mList.Add("EX");

            return mList;
        }

        /// <summary>
        /// Code/description pairs. Callers use the integer id as the stored value.
        /// </summary>
        public static ArrayList TipoEmitenteLista()
        {
            ArrayList mList = new ArrayList();
            mList.Add(new TcTipoEmitentes(1, "Prestador de Serviço de Transporte"));
            mList.Add(new TcTipoEmitentes(2, "Transportador de Carga Própria"));
            mList.Add(new TcTipoEmitentes(3, "Prestador de serviço de transporte que emitirá CT-e Globalizado"));

            return mList;
        }

        public static ArrayList TipoTransportadorLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcTipoTransportador(1, "TAC - Transportador Autônomo de Cargas"));
            mList.Add(new TcTipoTransportador(2, "ETC - Empresa de Transporte Rodoviário de Cargas"));
            mList.Add(new TcTipoTransportador(3, "CTC - Cooperativa de Transporte Rodoviário de Cargas"));

            return mList;
        }

        public static ArrayList TipoProprietarioLista()
        {
            ArrayList mList = new ArrayList();

            // This list starts at 0, unlike most others here.
            mList.Add(new TcTipoProprietario(0, "TAC Agregado"));
            mList.Add(new TcTipoProprietario(1, "TAC Independente"));
            mList.Add(new TcTipoProprietario(2, "Outros"));

            return mList;
        }

        public static ArrayList TipoCargaLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcTipoCarga(1, "Granel sólido"));
            mList.Add(new TcTipoCarga(2, "Granel líquido"));
            mList.Add(new TcTipoCarga(3, "Frigorificada"));
            mList.Add(new TcTipoCarga(4, "Conteinerizada"));
            mList.Add(new TcTipoCarga(5, "Carga Geral"));
            mList.Add(new TcTipoCarga(6, "Neogranel"));
            mList.Add(new TcTipoCarga(7, "Perigosa (granel sólido)"));
            mList.Add(new TcTipoCarga(8, "Perigosa (granel líquido)"));
            mList.Add(new TcTipoCarga(9, "Perigosa (carga frigorificada)"));
            mList.Add(new TcTipoCarga(10, "Perigosa (conteinerizada)"));
            mList.Add(new TcTipoCarga(11, "Perigosa (carga geral)"));

            return mList;
        }

        public static ArrayList TipoRodadoLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcTipoRodado(1, "Truck"));
            mList.Add(new TcTipoRodado(2, "Toco"));
            mList.Add(new TcTipoRodado(3, "Cavalo Mecânico"));
            mList.Add(new TcTipoRodado(4, "VAN"));
            mList.Add(new TcTipoRodado(5, "Utilitário"));
            mList.Add(new TcTipoRodado(6, "Outros"));

            return mList;
        }

        public static ArrayList TipoCarroceriaLista()
        {
            ArrayList mList = new ArrayList();

            // Code 0 is the "not applicable" choice.
            mList.Add(new TcTipoCarroceria(0, "Não Aplicável"));
            mList.Add(new TcTipoCarroceria(1, "Aberta"));
            mList.Add(new TcTipoCarroceria(2, "Fechada / Baú"));
            mList.Add(new TcTipoCarroceria(3, "Granelera"));
            mList.Add(new TcTipoCarroceria(4, "Porta Container"));
            mList.Add(new TcTipoCarroceria(5, "Sider"));

            return mList;
        }

        public static ArrayList UnidadeMedidaLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcUnidadeMedida(1, "KG"));
            mList.Add(new TcUnidadeMedida(2, "TON"));

            return mList;
        }

        public static ArrayList AmbienteLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcAmbiente(1, "Produção"));
            mList.Add(new TcAmbiente(2, "Homologação"));

            return mList;
        }

        public static ArrayList ArquiteruraLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcArquitetura(1, "1 - Local"));
            mList.Add(new TcArquitetura(2, "2 - WEB"));

            return mList;
        }

        public static ArrayList UnidadeTransporteLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcUnidadeTransporte(1, "Rodoviário Tração"));
            mList.Add(new TcUnidadeTransporte(2, "Rodoviário Reboque"));
            mList.Add(new TcUnidadeTransporte(3, "Navio"));
            mList.Add(new TcUnidadeTransporte(4, "Balsa"));
            mList.Add(new TcUnidadeTransporte(5, "Aeronave"));
            mList.Add(new TcUnidadeTransporte(6, "Vagão"));
            mList.Add(new TcUnidadeTransporte(7, "Outros"));

            return mList;
        }

        public static ArrayList UnidadeCargaLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcUnidadeCarga(1, "Container"));
            mList.Add(new TcUnidadeCarga(2, "ULD"));
            mList.Add(new TcUnidadeCarga(3, "Pallet"));
            mList.Add(new TcUnidadeCarga(4, "Outros"));

            return mList;
        }

        public static ArrayList RespSeguroLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcSeguroCarga(1, "Emitente do MDF-e"));
            mList.Add(new TcSeguroCarga(2, "Responsável pela contratação do serviço de transporte (contratante)"));

            return mList;
        }

        /// <summary>
        /// Builds a numeric SQL literal: trimmed text, or the word null for an empty string.
        /// Whitespace-only input is not "", so it becomes an empty literal after Trim. A null
        /// argument throws.
        /// </summary>
        public static String retSQLNumero(String dado)
        {
            if (!dado.Equals(""))
                return dado.Trim();
            else
                return "null";
        }

        /// <summary>
        /// Quoted SQL string with single quotes doubled, so "d'água" becomes 'd''água'. Empty input
        /// gives ''.
        /// </summary>
        public static String retSQLString(String dado)
        {
            if (!dado.Equals(""))
                return "'" + dado.Trim().Replace("'", "''") + "'";
            else
                return "''";
        }

        /// <summary>
        /// Parses with the current culture, then rewrites as a dot-decimal literal with no
        /// grouping. This relies on "." for grouping and "," for decimals, as in pt-BR: "1234,5"
        /// becomes "1.234,50" after N2 and then "1234.50".
        /// </summary>
        public static String retSQLDecimal(String dado)
        {
            decimal valor = 0.00m;

            if (!dado.Equals(""))
            {
                // vamos converter
                valor = Convert.ToDecimal(dado.Trim());
            }

            // Grouping dots are removed before the comma becomes the decimal point. Reversing the
            // two Replace calls would strip the decimal point.
            return valor.ToString("N2").Replace(".", "").Replace(",", ".");
        }
        
        /// <summary>
        /// Dot to comma after trimming: "12.5" becomes "12,5". Blank input becomes "0,00". Digits
        /// are not padded.
        /// </summary>
        public static String ConverteDecimal2(String dado)
        {
            dado = dado.Trim();
            if (dado.Trim() == "")
            {
                dado = "0,00";
            }

            return dado.Replace(".", ",");
        }
        
        /// <summary>
        /// Null or blank becomes "0,0000". Unlike ConverteDecimal2, other input is not trimmed.
        /// </summary>
        public static String ConverteDecimal4(String dado)
        {
            if (dado == null || dado.Trim() == "")
            {
                return "0,0000";
            }

            return dado.Replace(".", ",");
        }

        /// <summary>
        /// With incluirTodas, id 0 "Todas" comes first as a real TcStatus, unlike the "TODAS"
        /// string in the state lists.
        /// </summary>
        public static ArrayList StatusLista(bool incluirTodas)
        {
            ArrayList mList = new ArrayList();

            if (incluirTodas) mList.Add(new TcStatus(0, "Todas"));
            mList.Add(new TcStatus(1, "Pendente"));
            mList.Add(new TcStatus(2, "Enviado"));
            mList.Add(new TcStatus(3, "Encerrado"));
            mList.Add(new TcStatus(4, "Autorizado"));
            mList.Add(new TcStatus(5, "Cancelado"));
            mList.Add(new TcStatus(7, "Rejeitado"));

            return mList;
        }

        /// <summary>
        /// Id 0 "Todas" is added only when requested.
        /// </summary>
        public static ArrayList FormaEmissaoLista(bool incluirTodas)
        {
            ArrayList mList = new ArrayList();

            if (incluirTodas) mList.Add(new TcFormaEmissao(0, "Todas"));
            mList.Add(new TcFormaEmissao(1, "Normal"));
            mList.Add(new TcFormaEmissao(2, "Contigência"));

            return mList;
        }

        /// <summary>
        /// Parses the first 10 characters with the current culture and returns yyyyMMdd, so any
        /// time part is dropped. Empty input returns "", not a SQL null.
        /// </summary>
        public static String retSQLData(String dado)
        {
            if (!dado.Equals(""))
            {
                // Dropping the time part keeps a string like "dd/MM/yyyy HH:mm:ss" from depending
                // on how the culture parses time.
                if (dado.Length > 10)
                    dado = dado.Substring(0, 10);
                return Convert.ToDateTime(dado).ToString("yyyyMMdd");
            }
            else
                return "";
        }

        /// <summary>
        /// Same output as the string overload, with no parsing.
        /// </summary>
        public static String retSQLData(DateTime dado)
        {
            return dado.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Needs dd/MM/yyyy. ConvertData turns it into yyyyMMdd, and characters 2 to 5 are yyMM.
        /// </summary>
        public static String CoverteDataAAMM(String data)
        {
            String txt = ConvertData(data);
            txt = txt.Substring(2, 4);

            return txt;
        }

        /// <summary>
        /// Swaps between dd/MM/yyyy and yyyyMMdd, choosing the direction by whether "/" is present.
        /// "0" and "" are returned unchanged.
        /// </summary>
        public static String ConvertData(String dado)
        {
            // "0" is passed through, so a zero date stored as 0 is not taken apart below.
            if (dado.Equals("0"))
            {
                return dado;
            }
            else if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    // Slash form to compact form by fixed positions, for example "dd/MM/yyyy" to
                    // "yyyyMMdd". Only the first 10 characters are read.
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2);
                }
                else
                {
                    // Compact form to slash form. Input shorter than 8 characters throws.
                    return dado.Substring(6, 2) + "/" + dado.Substring(4, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else
                return dado;
        }

        /// <summary>
        /// Converts both ways. "dd/MM/yyyy" becomes "yyyy-MM-dd", and "yyyy-MM-dd" becomes
        /// "dd/MM/yyyy".
        /// </summary>
        public static String ConverteData(String dado)
        {
            // The hyphen branch takes day, month and year from fixed positions 8, 5 and 0. Input
            // must be at least 10 characters or Substring throws.
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    return dado.Substring(6, 4) + "-" + dado.Substring(3, 2) + "-" + dado.Substring(0, 2);
                }
                else
                {
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else
                return dado;
        }

        /// <summary>
        /// With colons, "HH:mm:ss" becomes "HHmmss". Without colons the digits are left-padded to
        /// six and read as HHmmss, so "930" becomes "00:09:30" and "0" becomes "00:00:00". Empty
        /// input returns "".
        /// </summary>
        public static String ConverteHora(String hora)
        {
            String retorno = "";

            if (!hora.Equals(""))
            {
                if (hora.Contains(":"))
                {
                    retorno = hora.Replace(":", "");
                }
                else
                {
                    // More than six digits are not cut, and only the first six are used.
                    retorno = hora.PadLeft(6, '0');
                    retorno = retorno.Substring(0, 2) + ":" + retorno.Substring(2, 2) + ":" + retorno.Substring(4, 2);
                }
            }

            return retorno;
        }
        
        /// <summary>
        /// Returns the local UTC offset as text, for example "-03:00".
        /// </summary>
        public static String CalculaUTC()
        {
            DateTime localTime = DateTime.Now;

            String cidadeUTC = "zzz";
            // The "zzz" custom format gives sign, hours and minutes with a colon.
            return localTime.ToString(cidadeUTC);
        }

        /// <summary>
        /// Joins a date and a time into "yyyy-MM-ddTHH:mm:ss". The date may be dd/MM/yyyy or
        /// yyyyMMdd. An empty date returns "".
        /// </summary>
        public static String ConverteDataHoradh(String data, String hora)
        {
            String retorno = "";

            if (data.Equals(""))
            {
                return "";
            }
            else
            {

                // agora converte a data
                if (data.Contains("/"))
                {
                    // After this call the date is yyyyMMdd, which the slicing below needs. Any
                    // other shape gives a wrong or failing result.
                    data = Genericos.ConvertData(data);                    
                }

                // data convertida
                retorno = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
                // An empty time becomes midnight, a time with colons is appended as given, and a
                // digits-only time goes through ConverteHora.
                retorno += "T";

                // tem que converter a hora
                if (hora.Equals(""))
                {
                    // ConverteHora("0") gives "00:00:00".
                    return retorno + Genericos.ConverteHora("0");
                }
                else if (hora.Contains(":"))
                {
                    return retorno + hora;
                }
                else
                {
                    return retorno + Genericos.ConverteHora(hora);
                }
            }
        }
        /// <summary>
        /// "dd/MM/yyyy HH:mm:ss" gives "yyyyMMddHHmmss". The other branch expects
        /// "yyyy-MM-ddTHHmmss" after the colons are removed.
        /// </summary>
        public static String ConvertDataHora(String dado)
        {
            // The slash branch turns "dd/MM/yyyy HH:mm:ss" into "yyyyMMddHHmmss". Everything from
            // index 10 on, after colons are removed and spaces trimmed, is appended as the time.
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    // A date with no time gives only yyyyMMdd, because Substring(10) is then
                    // empty.
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2) + dado.Substring(10).Replace(":", "").Trim();
                }
                else
                {
                    // Once the colons are gone, the hour is at index 11, minutes at 13 and seconds
                    // at 15. Any offset after them is ignored.
                    dado = dado.Replace(":", "");
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4) + " " + dado.Substring(11, 2) + ":" + dado.Substring(13, 2) + ":" + dado.Substring(15, 2);
                }
            }
            else
                return dado;
        }

        /// <summary>
        /// One-argument form. The time is whatever follows index 10, so "dd/MM/yyyy HH:mm:ss"
        /// becomes "yyyy-MM-ddTHH:mm:ss". The date part must be dd/MM/yyyy or yyyyMMdd.
        /// </summary>
        public static String ConverteDataHoradh(String data)
        {
            String retorno = "";
            String hora = "";

            if (data.Equals(""))
            {
                return "";
            }
            else
            {

                // primeiro vamos ver se tem a parte de data com "T"
                if (data.Length > 10)
                {
                    // Skips the separator at index 10, a space or "T", and keeps the rest, offset
                    // included.
                    hora = data.Substring(11, data.Length - 11);
                }

                // agora converte a data
                if (data.Contains("/"))
                {
                    // ConvertData reads only the first 10 characters, so the time part still
                    // attached here does no harm.
                    data = Genericos.ConvertData(data);
                }

                // data convertida
                retorno = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
                // The time follows the same three cases as the two-argument overload.
                retorno += "T";

                // tem que converter a hora
                if (hora.Equals(""))
                {
                    return retorno + Genericos.ConverteHora("0");
                }
                else if (hora.Contains(":"))
                {
                    return retorno + hora;
                }
                else
                {
                    return retorno + Genericos.ConverteHora(hora);
                }
            }
        }


        /// <summary>
        /// Turns "yyyy-MM-ddTHH:mm:ss..." into "dd/MM/yyyy às HH:mm:ss". Input must be at least 19
        /// characters, and any offset after the seconds is dropped.
        /// </summary>
        public static String ConverteDataHoraAs(String dataThora)
        {
            if (dataThora.Equals(""))
            {
                return "";
            }
            else
            {
                // Day, month and year come from fixed positions 8, 5 and 0.
                String retorno = dataThora.Substring(8, 2) + "/";
                retorno = retorno + dataThora.Substring(5, 2) + "/";
                retorno = retorno + dataThora.Substring(0, 4) + " às ";
                retorno += dataThora.Substring(11, 8);
                return retorno;
            }

        }


        /// <summary>
        /// Ids match the database type constants at the top of the class.
        /// </summary>
        public static ArrayList TipoBDLista()
        {
            ArrayList mList = new ArrayList();

            mList.Add(new TcTipoBD(1, "Firebird"));
            mList.Add(new TcTipoBD(2, "Informix"));
            mList.Add(new TcTipoBD(3, "Oracle"));
            mList.Add(new TcTipoBD(4, "SQL Server"));

            return mList;
        }

        /// <summary>
        /// The "Outros" entry uses 99, not the next number in sequence.
        /// </summary>
        public static ArrayList TcTipoComponenteLista() {

            ArrayList mList = new ArrayList();

            mList.Add(new TcTipoComponente(1, "Vale Pedágio"));
            mList.Add(new TcTipoComponente(2, "Impostos, taxas e contribuições"));
            mList.Add(new TcTipoComponente(3, "Despesas (bancárias, meios de pagamento, outras)"));
            mList.Add(new TcTipoComponente(99, "Outros"));

            return mList;
        }

        /// <summary>
        /// Code/description pairs for the payment terms.
        /// </summary>
        public static ArrayList TcTipoPagamentoLista()
        {

            ArrayList mList = new ArrayList();
            mList.Add(new TcTipoPagamento(0, "Pagamento à Vista"));
            mList.Add(new TcTipoPagamento(1, "Pagamento à Prazo"));

            return mList;
        }

        /// <summary>
        /// Check-digit test for a 14-digit CNPJ. Dots, "/" and "-" are removed first. A non-digit
        /// or a string shorter than 14 throws inside the try and gives false. Characters after the
        /// first 14 are not checked.
        /// </summary>
        public static Boolean ValidaCNPJ(String vrCNPJ)
        {
            // This write is outside the try, so AbreLog must have opened the log first.
            log.WriteLine("vrCNPJ: " + vrCNPJ);
            String CNPJ = vrCNPJ.Replace(".", "");
            CNPJ = CNPJ.Replace("/", "");
            CNPJ = CNPJ.Replace("-", "");
            int[] digitos, soma, resultado;
            int nrDig;
            // Weight string. The first check digit (index 12) uses characters 1 to 12, that is
            // 5,4,3,2,9,8,7,6,5,4,3,2, against digits 0 to 11. The second check digit (index 13)
            // uses characters 0 to 12, that is 6,5,4,3,2,9,8,7,6,5,4,3,2, against digits 0 to 12.
            String ftmt = "6543298765432";
            digitos = new int[14];
            soma = new int[2];
            soma[0] = 0;
            soma[1] = 0;
            resultado = new int[2];
            resultado[0] = 0;
            resultado[1] = 0;
            bool[] CNPJOk = new bool[] { false, false };

            try
            {
                for (nrDig = 0; nrDig < 14; nrDig++)
                {
                    digitos[nrDig] = int.Parse(CNPJ.Substring(nrDig, 1));
                    // Both sums build up in one pass, since the second covers one more digit than
                    // the first.
                    if (nrDig <= 11)
                    {
                        soma[0] += (digitos[nrDig] *
                        int.Parse(ftmt.Substring(nrDig + 1, 1)));
                    }
                    if (nrDig <= 12)
                        soma[1] += (digitos[nrDig] *
                        int.Parse(ftmt.Substring(nrDig, 1)));
                }
                for (nrDig = 0; nrDig < 2; nrDig++)
                {
                    // A remainder of 0 or 1 requires a check digit of 0. Any other remainder r
                    // requires 11 - r: a sum of 100 gives r = 1, so the digit must be 0, and a sum
                    // of 101 gives r = 2, so the digit must be 9.
                    resultado[nrDig] = (soma[nrDig] % 11);
                    if ((resultado[nrDig] == 0) || (resultado[nrDig] == 1))
                        CNPJOk[nrDig] =
                        (digitos[12 + nrDig] == 0);
                    else
                        CNPJOk[nrDig] = (
                        digitos[12 + nrDig] == (11 - resultado[nrDig]));
                }
                return (CNPJOk[0] && CNPJOk[1]);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Check-digit test for an 11-digit CPF after removing "." and "-". Unlike ValidaCNPJ, this
        /// has no try, so a non-digit character makes int.Parse throw to the caller.
        /// </summary>
        public static bool ValidaCPF(string vrCPF)
        {
            string valor = vrCPF.Replace(".", "");
            valor = valor.Replace("-", "");
            // The length is checked before indexing, so shorter or longer input returns false
            // without throwing.
            if (valor.Length != 11)
            {
                return false;
            }
            // Sequences of one repeated digit and the listed sequence are rejected even though
            // their check digits add up.
            bool igual = true;
            for (int i = 1; i < 11 && igual; i++)
                if (valor[i] != valor[0])
                    igual = false;
            if (igual || valor == "12345678909")
            {
                return false;
            }
            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
                numeros[i] = int.Parse(valor[i].ToString());
            // First check digit: weights 10 down to 2 on digits 0 to 8. A remainder of 0 or 1
            // requires 0, otherwise 11 - remainder.
            int soma = 0;
            for (int i = 0; i < 9; i++)
                soma += (10 - i) * numeros[i];
            int resultado = soma % 11;
            if (resultado == 1 || resultado == 0)
            {
                if (numeros[9] != 0)
                {
                    return false;
                }
            }
            else if (numeros[9] != 11 - resultado)
            {
                return false;
            }
            // Second check digit: weights 11 down to 2 on digits 0 to 9, which include the first
            // check digit.
            soma = 0;
            for (int i = 0; i < 10; i++)
                soma += (11 - i) * numeros[i];
            resultado = soma % 11;
            if (resultado == 1 || resultado == 0)
            {
                if (numeros[10] != 0)
                {
                    return false;
                }
            }
            else if (numeros[10] != 11 - resultado)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the signing certificate from the shared general parameters, not from any argument.
        /// </summary>
        public static X509Certificate2 carregaCertificado()
        {

            AssinadorXml Assinador = new AssinadorXml();
            X509Certificate2 Certificado = null;

            Entidades.Criptografia mCriptografia = new Entidades.Criptografia();
            // The stored password is encrypted and is decrypted on every call.
            String senha = mCriptografia.Desencripta(api.Entidades.TmdfeParam.ParamGer.senhacert.Trim());

            // A value containing ".pfx" in any letter case is taken as a file name inside the
            // certificate folder and opened with the password. Any other value is passed alone to
            // the one-argument overload.
            if (api.Entidades.TmdfeParam.ParamGer.seriecertificado.Trim().ToLower().Contains(".pfx"))
            {
                return Certificado = AssinadorXml.CarregaCertificado(PASTA_CER + api.Entidades.TmdfeParam.ParamGer.seriecertificado.Trim(), senha);
            }
            else
            {
                return Certificado = AssinadorXml.CarregaCertificado(api.Entidades.TmdfeParam.ParamGer.seriecertificado.Trim());
            }

        }

        /// <summary>
        /// Copies the connection settings into the shared dadosBD and points the shared API client
        /// at the chosen service. Every later apiMDFe call depends on this having run.
        /// </summary>
        public static void AtualizaDadosBD(int tipoBD, String dll, String host, String database,
            String usuario, String senha, String urlApi, int arquitetura, String urlErp)
        {
            dadosBD.TipoBD = tipoBD;
            dadosBD.DLL = dll;
            dadosBD.Host = host;
            dadosBD.Database = database;
            dadosBD.Usuario = usuario;
            dadosBD.Senha = senha;
            dadosBD.UrlApi = urlApi;
            dadosBD.Arquitetura = arquitetura;
            dadosBD.UrlErp = urlErp;

            // Null URL and host become "" so the comparisons below and later callers need not
            // check for null.
            if (dadosBD.UrlApi == null || dadosBD.UrlApi.Equals(""))
            {
                dadosBD.UrlApi = "";
            }
            if (dadosBD.Host == null || dadosBD.Host.Equals(""))
            {
                dadosBD.Host = "";
            }

            // agora vamos atualizar a apiMDFe
            if (dadosBD != null && dadosBD.UrlApi != "")
            {
                // A configured URL wins. An empty one falls back to the fixed local service
                // address below.
                apiMDFe.Url = dadosBD.UrlApi;
            }
            else
            {
                apiMDFe.Url = "http://localhost/MDFe_api/Default.asmx";
            }
        }

        /// <summary>
        /// Returns the certificate expiry as text, or "" when no parameters or no certificate
        /// setting are found.
        /// </summary>
        public static String retornaValidadeCertificado(String cnpj)
        {
            api.Entidades.TmdfeParam.ParamGerais pParam = new api.Entidades.TmdfeParam.ParamGerais();
            
            try
            {
                // The cnpj argument only appears in this log line. The query below uses the shared
                // issuer CNPJ.
                GravaLog("[retornaValidadeCertificado] api.MdfeParamSeleciona(cnpj): " + cnpj);   
                String xml = apiMDFe.MdfeParamSeleciona(Genericos.dadosEmitente.Cnpj);
                GravaLog("[retornaValidadeCertificado] MdfeParamSeleciona Valida Certificado : " + (xml == null ? 0 : xml.Length) + " caracteres");
                // Errors in the query or in deserializing are logged and swallowed, so execution
                // continues with pParam as it was last set.
                pParam = api.Entidades.TmdfeParam.Deserializa(xml);
            }
            catch (Exception ex)
            {
                Genericos.GravaLog("[retornaValidadeCertificado] ERRO: " + ex.ToString());
            }

            // A null result from Deserializa ends here with "".
            if (pParam == null) {
                Genericos.GravaLog("[retornaValidadeCertificado] certificado vazio ");
                return "";
            }
            else if (pParam.seriecertificado != null)
            {
                // agora vamos retornar a data do vencimento do certificado
                AssinadorXml assina = new AssinadorXml();
                Entidades.Criptografia mCriptografia = new Entidades.Criptografia();

                String sencert = "";
                if (pParam.senhacert != null)
                {
                    sencert = mCriptografia.Desencripta(pParam.senhacert.Trim());
                }

                String retorno = "";
                // The certificate is loaded from the shared general parameters through
                // carregaCertificado, not from pParam.
                X509Certificate2 oCert = Genericos.carregaCertificado();
                if (oCert != null)
                    retorno = oCert.GetExpirationDateString();

                Genericos.GravaLog("[retornaValidadeCertificado] Vencimento Certificado: " + retorno);

                return retorno;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// Parses with the current culture and accepts any text DateTime.TryParse does, including
        /// date-time strings.
        /// </summary>
        public static bool DataValida(String data)
        {
            DateTime mData = DateTime.MinValue;

            if (DateTime.TryParse(data, out mData))
                return true;

            return false;
        }

        /// <summary>
        /// Needs at least three colon-separated integer parts, and extra parts are ignored. Parse
        /// failures and missing parts give false through the catch.
        /// </summary>
        public static bool HoraValida(String hora)
        {
            try
            {
                // Split on ":" gives ["08", "30", "15"] for "08:30:15", and indexes 0 to 2 are
                // read.
                String[] valor = hora.Split(':');
                int horas, minutos, segundos;

                horas = Int32.Parse(valor[0]);
                minutos = Int32.Parse(valor[1]);
                segundos = Int32.Parse(valor[2]);

                // Only upper bounds are checked: 24 hours and 60 minutes or seconds still pass.
                if (horas > 24 || segundos > 60 || minutos > 60)
                {
                    return false;
                }

                return true;

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Maps an event type code to its label. Codes not listed in the switch return "".
        /// </summary>
        public static String DescricaoEvento(int ptpEvento)
        {
            switch (ptpEvento)
            {
                case 110111:
                    return "Cancelamento";
                case 110112:
                    return "Encerramento";
                case 110114:
                    return "Inclusão de Condutor";
                case 310620:
                    return "Registro de Passagem";
                case 510620:
                    return "Registro de Passagem Automático";
                case 240170:
                    return "Liberação Prazo Cancelamento";

            }
            return "";
        }
        
        /// <summary>
        /// Removes ".", "/" and "-" and nothing else, so spaces or letters stay. A null argument
        /// throws.
        /// </summary>
        public static String RetiraMascaraCPF_CNPJ_IE(String pCPF_CNPJ_IE)
        {
            String CPF_CNPJ_IE = pCPF_CNPJ_IE.Replace(".", "");
            CPF_CNPJ_IE = CPF_CNPJ_IE.Replace("/", "");
            CPF_CNPJ_IE = CPF_CNPJ_IE.Replace("-", "");

            return CPF_CNPJ_IE;
        }

        /// <summary>
        /// ASCII encoding turns each non-ASCII character, such as an accented letter, into "?", so
        /// a round trip through GetString loses it.
        /// </summary>
        public static Byte[] ToByteArray(String str)
        {
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        /// <summary>
        /// Reverse of ToByteArray. Bytes above 127 come back as "?".
        /// </summary>
        public static String GetString(byte[] bytes)
        {
            String str;
            ASCIIEncoding enc = new ASCIIEncoding();
            str = enc.GetString(bytes);
            return str;
        }

        //Função criada para converter byte[] para varbinary no firebird
        public static string GetVarBinary(byte[] bytes)
        {
            //Conversão sem o BOM
            string convertido;
            // Decodes UTF-8. This pairs with ToByteVarBinary, so text stored as its UTF-8 bytes
            // comes back unchanged.
            UTF8Encoding enc = new UTF8Encoding();
            convertido = enc.GetString(bytes);
            return convertido;
        }
        //Função criada para converter byte[] para varbinary no firebird
        public static Byte[] ToByteVarBinary(String str)
        {
            // Encoding.UTF8.GetBytes returns only the encoded characters, without a preamble.
            return System.Text.Encoding.UTF8.GetBytes(str);
        }

        //Função criada para retornar a uf de acordo com o IBGE
        public static string retornaUF(string IBGE)
        {
            // Only the first two characters of the code are read. Unknown prefixes give "", and
            // input shorter than two characters throws.
            string retorno = "";
            // A 7-digit municipality code works too, since its first two digits are the state
            // code.
            switch (IBGE.Substring(0,2))
            {
                case "12": retorno = "AC"; break;
                case "27": retorno = "AL"; break;
                case "13": retorno = "AM"; break;
                case "16": retorno = "AP"; break;
                case "29": retorno = "BA"; break;
                case "23": retorno = "CE"; break;
                case "53": retorno = "DF"; break;
                case "32": retorno = "ES"; break;
                case "99": retorno = "EX"; break;
                case "52": retorno = "GO"; break;
                case "21": retorno = "MA"; break;
                case "31": retorno = "MG"; break;
                case "50": retorno = "MS"; break;
                case "51": retorno = "MT"; break;
                case "15": retorno = "PA"; break;
                case "25": retorno = "PB"; break;
                case "26": retorno = "PE"; break;
                case "22": retorno = "PI"; break;
                case "41": retorno = "PR"; break;
                case "33": retorno = "RJ"; break;
                case "24": retorno = "RN"; break;
                case "11": retorno = "RO"; break;
                case "14": retorno = "RR"; break;
                case "43": retorno = "RS"; break;
                case "42": retorno = "SC"; break;
                case "28": retorno = "SE"; break;
                case "35": retorno = "SP"; break;
                case "17": retorno = "TO"; break;
            }
            return retorno;
        }

        /// <summary>
        /// Builds the QR-code inspection link. Issue type "2" adds sign, the Base64 of the key's
        /// RSA-SHA1 signature made with the issuer's certificate. The key and environment are
        /// inserted without URL encoding.
        /// </summary>
        public static string QrCodMDFe(string ChaveAcesso, string Ambiente, string TipoEmissao)
        {
            
                // The key is signed exactly as passed, so it must be the unmasked key and not the
                // output of mascaraChaveAcesso. Each call loads the certificate again.
                if (TipoEmissao == "2")
                {

                    //Converte a chave em bytes para assinar
                    Byte[] bytesEncoded = System.Text.Encoding.ASCII.GetBytes(ChaveAcesso);

                    //assina os bytes com o certificado do emitente (RSA-SHA1) e converte para base 64
                    string sign = System.Convert.ToBase64String(carregaCertificado().GetRSAPrivateKey().SignData(bytesEncoded, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));

                    //Gera o link para contigência
                    string QrCode = "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" + ChaveAcesso + "&tpAmb=" + Ambiente + "&sign=" + sign;

                    // The full link, signature included, goes into the log.
                    Genericos.GravaLog("Gerando QRCODE ambiente Contingencia " + QrCode);
                    
                    return QrCode;
                }
                else
                {
                    // Normal issue needs only the key and the environment in the link.
                    string QrCode = "https://dfe-portal.svrs.rs.gov.br/mdfe/qrCode?chMDFe=" + ChaveAcesso + "&tpAmb=" + Ambiente; 
                    
                    Genericos.GravaLog("Gerando QRCODE ambiente Normal " + QrCode); 
                    
                    return QrCode;
                }
        }
    }
}
