/*
 * Keeps one log writer per thread. AbreLog opens a dated file in a folder named after the CNPJ and
 * writes a version header, GravaLog appends timestamped lines, and Fecha or GravaFecha close the
 * file. GravaLog does nothing on a thread that has not called AbreLog or has already closed its
 * writer. AbreLog also sets the process's current directory to the assembly folder and may rewrite
 * the trace file name in ..\Web.config. The other static helpers mask and check CPF and CNPJ
 * numbers, convert between slash dates, yyyyMMdd and ISO date-time text, build SQL literals,
 * describe event codes and look up UFs from code prefixes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using api.Entidades;

namespace MDFe_api
{
    /// <summary>
    /// Holds a log writer for each request thread, the manifest event codes, folder settings and
    /// duplicate conversion and validation helpers.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// ThreadStatic gives each thread its own writer, so each thread writes to whichever file
        /// it opened itself; a thread starts with null.
        /// </summary>
        [ThreadStatic] static StreamWriter log = null;
        /// <summary>
        /// Event codes; DescricaoEvento maps these same three values to their names.
        /// </summary>
        public static int CANCELAMENTO = 110111;
        public static int ENCERRAMENTO = 110112;
        public static int INCLUSAO_CONDUTOR = 110114;
        /// <summary>
        /// Read by versaoMDFe and versaoMDFeTela: the character at index 1 must be a digit, and the
        /// text must contain a hyphen.
        /// </summary>
        private static string versao = "v1.7 - 08/01/2024"; 

        public static string PASTA_LOG = "";
        public static string PASTA_CER = "";
        public static string PASTA_LOGO = "";
        public static string PASTA_PROJETO = "";
        public static ArrayList arEstados;

        // retorna a versão inteira maior que 1 e menor que 9
        public static int versaoMDFe()
        {
            return Convert.ToInt32(versao.Substring(1, 1));
        }
        /// <summary>
        /// Returns everything before the first hyphen, including the space before it, so the label
        /// gives "v1.7 ". Without a hyphen, IndexOf returns -1 and Substring throws.
        /// </summary>
        public static string versaoMDFeTela()
        {
            int pos = versao.IndexOf("-");
            return versao.Substring(0, pos);
        }

        /// <summary>
        /// The application folder comes from the executing assembly's CodeBase and becomes the
        /// current directory for the whole process, so the relative log folder and the
        /// ..\Web.config path below resolve from it on every thread. A null or empty cnpj writes to
        /// log\mdfe_api_yyyyMMdd.log, otherwise to
        /// log_&lt;cnpj&gt;\mdfe_api_&lt;cnpj&gt;_yyyyMMdd.log, one file per day.
        /// </summary>
        public static void AbreLog(String cnpj)
        {
            String diretorioApp = new Uri(System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath)).LocalPath;
            Directory.SetCurrentDirectory(diretorioApp);
            String nomeDiretorio = "";
            String nomeArquivo = "";

            if (cnpj == null || cnpj == "")
            {
                nomeDiretorio = "log";
                nomeArquivo = "\\mdfe_api_";
            }
            else
            {
                nomeDiretorio = "log_" + cnpj;
                nomeArquivo = "\\mdfe_api_" + cnpj + "_";
            }

            nomeArquivo = nomeArquivo + DateTime.Now.ToString("yyyyMMdd") + ".log";

            if (!Directory.Exists(nomeDiretorio))
            {
                Directory.CreateDirectory(nomeDiretorio);
            }
            // The file is opened in append mode with shared write access, so several openings on
            // the same day add to one file. A writer this thread opened earlier is replaced without
            // being closed.
            log = new System.IO.StreamWriter(new FileStream(nomeDiretorio + nomeArquivo, FileMode.Append, FileAccess.Write, FileShare.Write));

            if (log != null)
            {
                // AutoFlush pushes every line to the file at once, without waiting for Fecha.
                log.AutoFlush = true;
            }

            // acrescenta no log a versão
            GravaLog("");
            // Together with the empty call before it, each opening is marked in the file by a
            // blank line, a stamped empty line and a stamped version line.
            GravaLog("MDFe_api " + versao);

            // conta modifica Web.config log de trace *****************
            String nomeArquivoTrace = "System.Net.trace." + DateTime.Now.ToString("yyyyMMdd") + ".log";
            // The trace file is looked for in the same log folder; Web.config is rewritten only
            // while today's file is absent.
            String pathArquivoTrace = nomeDiretorio + "\\" + nomeArquivoTrace;
            if (!File.Exists(pathArquivoTrace))
            {
                try
                {
                    StreamReader VA_Arquivo;
                    string VA_Texto;
                    VA_Arquivo = new StreamReader(@"..\Web.config");
                    VA_Texto = VA_Arquivo.ReadToEnd();
                    // After the escaped dot come eight wildcard characters, so any eight-character
                    // date between "trace." and ".log" is replaced and the configured name points
                    // at today's yyyyMMdd.
                    VA_Texto = Regex.Replace(VA_Texto, @"System.Net.trace\.........\.log", nomeArquivoTrace);
                    VA_Arquivo.Close();
                    StreamWriter VA_escreverArquivo = new StreamWriter(@"..\Web.config");
                    VA_escreverArquivo.Write(VA_Texto);
                    VA_escreverArquivo.Close();
                }
                catch (Exception ex)
                {
                    // Errors while reading or writing Web.config are logged and swallowed, so
                    // AbreLog still returns with the writer open.
                    GravaLog("AbreLog(log trace):" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Each line is "==========" followed by dd/MM/yyyy HH:mm:ss, a space and the message; an
        /// empty message first writes a bare blank line. When this thread has no open writer, the
        /// call does nothing.
        /// </summary>
        public static void GravaLog(String msg)
        {
            if (log == null)
                return;

            if (msg == "")
            {
                log.WriteLine();
            }
            log.WriteLine("==========" + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + msg);
        }

        public static void Fecha()
        {
            if (log != null)
                log.Close();
            // Setting the field to null makes later GravaLog calls return at once and lets AbreLog
            // open a new writer.
            log = null;
        }

        /// <summary>
        /// Logs a final message and then closes the writer; when no writer is open, nothing is
        /// written or closed.
        /// </summary>
        public static void GravaFecha(String msg)
        {
            if (log == null)
                return;

            GravaLog(msg);
            Fecha();
        }

        /// <summary>
        /// Parses the digits as an unsigned number and reprints them in the mask, which restores
        /// leading zeros: "01234567890" gives "012.345.678-90". Empty or non-digit text throws
        /// FormatException.
        /// </summary>
        public static String mascaraCPF(String cpf)
        {
            return Convert.ToUInt64(cpf).ToString(@"000\.000\.000\-00");
        }

        /// <summary>
        /// Works the same way with the CNPJ mask, so "11222333000181" gives "11.222.333/0001-81".
        /// </summary>
        public static String mascaraCNPJ(String cnpj)
        {
            return Convert.ToUInt64(cnpj).ToString(@"00\.000\.000\/0000\-00");
        }

        /// <summary>
        /// Splits a 44-character key into fixed groups, 2.4.CNPJ-2-3-3.3.3-3.3.3-1, with positions
        /// 6 to 19 formatted by mascaraCNPJ. Null gives empty text, and fewer than 43 characters
        /// are returned as they are. A key of exactly 43 characters fails on the last Substring and
        /// non-digits in positions 6 to 19 fail in mascaraCNPJ; the catch below returns the key
        /// unchanged in both cases. Characters after the 44th are ignored.
        /// </summary>
        public static String mascaraChaveAcesso(String chave)
        {
            if (chave == null)
                return "";

            if (chave.Length < 43)
                return chave;

            try
            {
                String retorno;
                retorno = chave.Substring(0, 2) + "."
                                + chave.Substring(2, 4) + "."
                                + mascaraCNPJ(chave.Substring(6, 14)) + "-"
                                + chave.Substring(20, 2) + "-"
                                + chave.Substring(22, 3) + "-"
                                + chave.Substring(25, 3) + "."
                                + chave.Substring(28, 3) + "."
                                + chave.Substring(31, 3) + "-"
                                + chave.Substring(34, 3) + "."
                                + chave.Substring(37, 3) + "."
                                + chave.Substring(40, 3) + "-"
                                + chave.Substring(43, 1);
                return retorno;
            }
            catch
            {
                return chave;
            }
        }

        public static ArrayList PaisesLista()
        {
            ArrayList arLista = new ArrayList();
            arLista.Add("BRASIL");
            return arLista;
        }

        /// <summary>
        /// Calls the overload with false, so the list has no "TODAS" entry.
        /// </summary>
        public static ArrayList MesesLista()
        {
            return MesesLista(false);
        }

        public static ArrayList MesesCodLista(bool incluirTodas)
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static int CodigoIbgeUF(string uf)
        {
            if (arEstados == null)
            {
                arEstados = new ArrayList();
                arEstados = MesesCodLista(false);
            }

            return 0;
        }

        /// <summary>
        /// Builds a new list on each call: 28 UF abbreviations ending with EX, preceded by "TODAS"
        /// when incluirTodas is true.
        /// </summary>
        public static ArrayList MesesLista(bool incluirTodas)
        {
            ArrayList arLista = new ArrayList();
            if (incluirTodas)
                arLista.Add("TODAS");
            arLista.Add("AC");
            arLista.Add("AL");
            arLista.Add("AM");
            arLista.Add("AP");
            arLista.Add("BA");
            arLista.Add("CE");
            arLista.Add("DF");
            arLista.Add("ES");
            arLista.Add("GO");
            arLista.Add("MA");
            arLista.Add("MG");
            arLista.Add("MS");
            arLista.Add("MT");
            arLista.Add("PA");
            arLista.Add("PB");
            arLista.Add("PE");
            arLista.Add("PI");
            arLista.Add("PR");
            arLista.Add("RJ");
            arLista.Add("RN");
            arLista.Add("RO");
            arLista.Add("RR");
            arLista.Add("RS");
            arLista.Add("SC");
            arLista.Add("SE");
            arLista.Add("SP");
            arLista.Add("TO");
            arLista.Add("EX");
            return arLista;
        }

        public static ArrayList TipoEmitenteLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList TipoTransportadorLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList TipoProprietarioLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList TipoRodadoLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList TipoCarroceriaLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList UnidadeMedidaLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList AmbienteLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList ArquiteruraLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList UnidadeTransporteLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList UnidadeCargaLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList RespSeguroLista()
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        /// <summary>
        /// Unlike Funcoes.retSQLNumero, this does not check that the text is a number: trimmed text
        /// goes into the SQL as it is, and empty text becomes null.
        /// </summary>
        public static String retSQLNumero(String dado)
        {
            if (!dado.Equals(""))
                return dado.Trim();
            else return "null";
        }

        /* Se preenchida,retorna entre aspas conforme padrão SQL */
        public static String retSQLString(String dado)
        {
            if (!dado.Equals(""))
                return "'" + dado.Trim().Replace("'", "''") + "'";
            else return "''";
        }

        /// <summary>
        /// Starts from a zero with scale 2, so empty input prints "0.00". Other text is read with
        /// the current culture and printed with N2, then the dots are removed and the comma becomes
        /// the decimal point, so with a pt-BR culture "1.234,5" gives "1234.50". Text that is not a
        /// number throws FormatException.
        /// </summary>
        public static String retSQLDecimal(String dado)
        {
            decimal valor = new decimal(0, 0, 0, false, 2);
            if (!dado.Equals(""))
            {
                valor = System.Convert.ToDecimal(dado.Trim());
            }
            return valor.ToString("N2").Replace(".", "").Replace(",", ".");
        }

        /// <summary>
        /// Follows the same steps with four places: with a pt-BR culture "2,5" gives "2.5000", and
        /// empty input gives "0.0000".
        /// </summary>
        public static String retSQLDecimal4(String dado)
        {
            decimal valor = new decimal(0, 0, 0, false, 4);
            if (!dado.Equals(""))
            {
                valor = System.Convert.ToDecimal(dado.Trim());
            }
            return valor.ToString("N4").Replace(".", "").Replace(",", ".");

        }

        public static ArrayList StatusLista(bool incluirTodas)
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        public static ArrayList FormaEmissaoLista(bool incluirTodas)
        {
            ArrayList arLista = new ArrayList();
            return arLista;
        }

        /// <summary>
        /// Reads the first ten characters with the current culture's date rules, unlike
        /// Funcoes.retSQLData, which requires dd/MM/yyyy. The result is yyyyMMdd, and empty input
        /// gives empty text.
        /// </summary>
        public static String retSQLData(String dado)
        {
            if (!dado.Equals(""))
            {
                if (dado.Length > 10)
                    dado = dado.Substring(0, 10);
                return Convert.ToDateTime(dado).ToString("yyyyMMdd");
            }
            else
                return "";
        }

        public static String retSQLData(System.DateTime dado)
        {
            return dado.ToString("yyyyMMdd");
        }

        public static string CoverteDataAAMM(string data)
        {
            // ConvertData turns a slash date into yyyyMMdd; characters 2 to 5 are the two-digit
            // year and the month, so "05/01/2024" gives "2401".
            String retorno = ConvertData(data);
            retorno = retorno.Substring(2, 4);
            return retorno;
        }

        // converte para o formato yyyyMMdd
        public static String ConvertData(String dado)
        {
            // A slash date becomes yyyyMMdd by position, so "05/01/2024" gives "20240105"; other
            // text is read as yyyyMMdd and comes back as dd/MM/yyyy.
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2);
                }
                else
                {
                    return dado.Substring(6, 2) + "/" + dado.Substring(4, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else
                return dado;
        }

        // converte para o formato yyyy-MM-dd
        public static String ConverteData(String dado)
        {
            if (!dado.Equals(""))
            {
                // Slash input "05/01/2024" gives "2024-01-05".
                if (dado.Contains("/")) // formato dd/MM/yyyy VA_pDataIni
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
        /// Uses the same rules as Funcoes.ConverteHora: colons are stripped, or a time without
        /// colons is zero-padded to six digits and split, so "930" gives "00:09:30".
        /// </summary>
        public static String ConverteHora(String hora)
        {
            String horaConvertida = "";
            if (!hora.Equals(""))
            {
                if (hora.Contains(":"))
                {
                    horaConvertida = hora.Replace(":", "");
                }
                else
                {
                    horaConvertida = hora.PadLeft(6, '0');
                    horaConvertida = horaConvertida.Substring(0, 2) + ":" + horaConvertida.Substring(2, 2) + ":" + horaConvertida.Substring(4, 2);
                }
            }

            return horaConvertida;
        }

        /// <summary>
        /// The "zzz" format gives the offset of the machine's time zone from UTC at the current
        /// moment, with sign, hours and minutes, such as "-03:00".
        /// </summary>
        public static String CalculaUTC()
        {
            System.DateTime VA_Data = System.DateTime.Now;
            String VA_Formatado = "zzz";
            return VA_Data.ToString(VA_Formatado);
        }

        /// <summary>
        /// Builds yyyy-MM-ddTHH:mm:ss text. A slash date is first turned into yyyyMMdd, and any
        /// other date must already be yyyyMMdd. An empty hora gives midnight, a hora with colons is
        /// appended as given, and one without colons is padded by ConverteHora, so "05/01/2024"
        /// with "81500" gives "2024-01-05T08:15:00". An empty date gives empty text whatever the
        /// time.
        /// </summary>
        public static String ConverteDataHoradh(String data, String hora)
        {
            String VA_DataHoraConvertida = "";

            if (data.Equals(""))
            {
                return "";
            }
            else
            {
                if (data.Contains("/"))
                {
                    data = ConvertData(data);
                }
                VA_DataHoraConvertida = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
                VA_DataHoraConvertida += "T";
                if (hora.Equals(""))
                {
                    return VA_DataHoraConvertida + ConverteHora("0");
                }
                else if (hora.Contains(":"))
                {
                    return VA_DataHoraConvertida + hora;
                }
                else
                {
                    return VA_DataHoraConvertida + ConverteHora(hora);
                }
            }
        }

        /// <summary>
        /// Slash input "dd/MM/yyyy HH:mm:ss" gives "yyyyMMddHHmmss". The ISO branch expects
        /// "yyyy-MM-ddTHH:mm:ss", and the time indexes are taken after the colons are stripped.
        /// </summary>
        public static String ConvertDataHora(String dado)
        {
            if (!dado.Equals(""))
            {
                if (dado.Contains("/"))
                {
                    // For "05/01/2024 08:15:00" the date part gives "20240105" and the rest, "
                    // 08:15:00", loses its colons and space, which gives "20240105081500".
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2) + dado.Substring(10).Replace(":", "").Trim();
                }
                else
                {
                    // Traced: "2024-01-05T08:15:00" becomes "2024-01-05T081500" and then
                    // "05/01/2024 08:15:00".
                    dado = dado.Replace(":", "");
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4) + " " +
                        dado.Substring(11, 2) + ":" + dado.Substring(13, 2) + ":" + dado.Substring(15, 2);
                }
            }
            else
                return dado;
        }

        /// <summary>
        /// Characters from index 11 on are taken as the time, so "05/01/2024 08:15:00" gives the
        /// time "08:15:00". ConvertData reads only the fixed date positions from the whole string,
        /// and the result is "2024-01-05T08:15:00". Text of length 10 or exactly 11 has no time
        /// part and gets midnight.
        /// </summary>
        public static String ConverteDataHoradh(String data)
        {
            String VA_DataHoraConvertida = "";
            String hora = ""; ;
            if (data.Equals(""))
            {
                return "";
            }
            else
            {

                if (data.Length > 10)
                {
                    hora = data.Substring(11, data.Length - 11);
                }
                if (data.Contains("/"))
                {
                    data = ConvertData(data);
                }
                VA_DataHoraConvertida = data.Substring(0, 4) + "-" + data.Substring(4, 2) + "-" + data.Substring(6, 2);
                VA_DataHoraConvertida += "T";
                if (hora.Equals(""))
                {
                    return VA_DataHoraConvertida + ConverteHora("0");
                }
                else if (hora.Contains(":"))
                {
                    return VA_DataHoraConvertida + hora;
                }
                else
                {
                    return VA_DataHoraConvertida + ConverteHora(hora);
                }
            }
        }

        /// <summary>
        /// Each entry pairs a numeric id from 1 to 4 with a database name.
        /// </summary>
        public static ArrayList TipoBDLista()
        {
            ArrayList arLista = new ArrayList();
            arLista.Add(new TcTipoBD(1, "Firebird"));
            arLista.Add(new TcTipoBD(2, "Informix"));
            arLista.Add(new TcTipoBD(3, "Oracle"));
            arLista.Add(new TcTipoBD(4, "SQL Server"));
            return arLista;
        }

        /// <summary>
        /// Checks both CNPJ check digits after removing dots, slashes and hyphens. Read from index
        /// 1, the weight string gives 5,4,3,2,9,8,7,6,5,4,3,2 for the first twelve digits; read
        /// from index 0, it gives 6,5,4,3,2,9,8,7,6,5,4,3,2 for the first thirteen. A remainder of
        /// 0 or 1 requires the digit 0; any other remainder requires 11 minus the remainder.
        /// </summary>
        public static bool ValidaCNPJ(string vrCNPJ)
        {
            string CNPJ = vrCNPJ.Replace(".", "");
            CNPJ = CNPJ.Replace("/", "");
            CNPJ = CNPJ.Replace("-", "");

            int[] digitos, soma, resultado;
            int nrDig;
            string ftmt = "6543298765432";
            digitos = new int[14];
            soma = new int[2];
            soma[0] = 0;
            soma[1] = 0;
            resultado = new int[2];
            resultado[0] = 0;
            resultado[1] = 0;
            bool[] CNPJOk = new bool[2];
            CNPJOk[0] = false;
            CNPJOk[1] = false;

            try
            {
                for (nrDig = 0; nrDig < 14; nrDig++)
                {
                    digitos[nrDig] = int.Parse(
                    CNPJ.Substring(nrDig, 1));
                    if (nrDig <= 11)
                        soma[0] += (digitos[nrDig] *
                        int.Parse(ftmt.Substring(nrDig + 1, 1)));
                    if (nrDig <= 12)
                        soma[1] += (digitos[nrDig] *
                        int.Parse(ftmt.Substring(nrDig, 1)));
                }
                // For 11222333000181 the first sum is 102 and the remainder 3, so digit 12 must be
                // 8. The second sum is 120 and the remainder 10, so digit 13 must be 1.
                for (nrDig = 0; nrDig < 2; nrDig++)
                {
                    resultado[nrDig] = (soma[nrDig] % 11);
                    if ((resultado[nrDig] == 0) || (resultado[nrDig] == 1))
                        CNPJOk[nrDig] = (digitos[12 + nrDig] == 0);
                    else
                        CNPJOk[nrDig] = (digitos[12 + nrDig] == (11 - resultado[nrDig]));
                }
                return (CNPJOk[0] && CNPJOk[1]);
            }
            catch
            {
                // Fewer than 14 characters or a non-digit makes Substring or int.Parse throw,
                // which ends up here as false; characters after the fourteenth are never read.
                return false;
            }
        }

        /// <summary>
        /// Removes dots and hyphens and requires exactly eleven characters. Numbers made of one
        /// repeated digit, and 12345678909, are refused before any arithmetic. The first check
        /// digit uses weights 10 down to 2 over the first nine digits, and the second uses weights
        /// 11 down to 2 over the first ten. A remainder of 0 or 1 requires 0; any other remainder
        /// requires 11 minus the remainder, so a remainder of 9 demands 2. A non-digit character
        /// throws FormatException, because no catch surrounds the parse.
        /// </summary>
        public static bool ValidaCPF(string vrCPF)
        {
            string CPF = vrCPF.Replace(".", "");
            CPF = CPF.Replace("-", "");

            if (CPF.Length != 11)
                return false;

            bool igual = true;

            for (int i = 1; i < 11 && igual; i++)
                if (CPF[i] != CPF[0])
                    igual = false;

            if (igual || CPF == "12345678909")
                return false;

            int[] numeros = new int[11];
            for (int i = 0; i < 11; i++)
                numeros[i] = int.Parse(CPF[i].ToString());

            int soma = 0;
            for (int i = 0; i < 9; i++)
                soma += (10 - i) * numeros[i];

            int resultado = soma % 11;

            if (resultado == 1 || resultado == 0)
            {
                if (numeros[9] != 0)
                    return false;
            }
            else if (numeros[9] != 11 - resultado)
                return false;


            soma = 0;
            for (int i = 0; i < 10; i++)
                soma += (11 - i) * numeros[i];

            resultado = soma % 11;

            if (resultado == 1 || resultado == 0)
            {
                if (numeros[10] != 0)
                    return false;
            }
            else if (numeros[10] != 11 - resultado)
                return false;

            return true;
        }

        /// <summary>
        /// Accepts any text that DateTime.TryParse understands under the current culture, including
        /// text with times and other layouts, not only dd/MM/yyyy.
        /// </summary>
        public static bool DataValida(String data)
        {
            DateTime VA_DataConvertida = DateTime.MinValue;
            if (DateTime.TryParse(data, out VA_DataConvertida))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Needs at least three integer parts separated by colons. Fewer parts or a non-numeric
        /// part end up in the catch as false, and parts after the third are ignored. Only upper
        /// limits are tested, so "24:60:60" passes.
        /// </summary>
        public static bool HoraValida(string hora)
        {
            try
            {
                string[] lp;
                int hr, mn, ss;

                lp = hora.Split(':');
                hr = int.Parse(lp[0]);
                mn = int.Parse(lp[1]);
                ss = int.Parse(lp[2]);

                if (hr > 24 || ss > 60 || mn > 60)
                {
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The first three cases are the values of CANCELAMENTO, ENCERRAMENTO and
        /// INCLUSAO_CONDUTOR; any other code gives empty text.
        /// </summary>
        public static string DescricaoEvento(int ptpEvento)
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
                default:
                    return "";
            }
        }

        public static string RetiraMascaraCPF_CNPJ_IE(String pCPF_CNPJ_IE)
        {
            String VA_Doc = pCPF_CNPJ_IE.Replace(".", "");
            VA_Doc = VA_Doc.Replace("/", "");
            VA_Doc = VA_Doc.Replace("-", "");
            return VA_Doc;
        }

        /// <summary>
        /// ASCII encoding replaces characters above 127 with '?', so accented text does not survive
        /// a round trip through this pair.
        /// </summary>
        public static byte[] ToByteArray(String str)
        {
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        public static String GetString(byte[] bytes)
        {
            String retorno;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            retorno = encoding.GetString(bytes);
            return retorno;
        }

        /// <summary>
        /// Matches only the first two characters, so any code starting with "35" gives "SP". An
        /// unknown prefix gives empty text, and input shorter than two characters throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static String retornaUF(string IBGE)
        {
            String retorno = "";
            switch (IBGE.Substring(0, 2))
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
    }
}
