/*
 * Keeps per-request log files plus a few process-wide settings. AbreLog makes the assembly's
 * folder the working directory, opens an appending writer on the day's file in a per-CNPJ folder
 * and writes a version header. GravaLog adds timestamped entries through that writer, and Fecha or
 * GravaFecha closes it. GravaLog and GravaFecha do nothing while no writer is open, so calls must
 * follow AbreLog on the same thread to be recorded. AbreLog also rewrites the trace file name in
 * the parent folder's Web.config when that day's trace file is not yet in the log folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Collections;

namespace MDFeApollo_api
{
    /// <summary>
    /// Static logging and configuration state shared by every request in the process; the open
    /// writer, held in log, is one per thread, so each request writes to and closes its own.
    /// </summary>
    public class Log
    {
        public static ArrayList arEstados;
        [ThreadStatic]
        public static StreamWriter log = null;
        public static int CANCELAMENTO = 110111;
        public static int ENCERRAMENTO = 110112;
        public static int INCLUSAO_CONDUTOR = 110114;
        public static int FIREBIRD = 1;
        public static int INFORMIX = 2;
        public static int ORACLE = 3;
        public static int SQL_SERVER = 4;
        private static int au;
        private static string versao = "v1.1 - 19/11/2019";
        public static string PASTA_LOG = "";
        public static string PASTA_CER = "";
        public static string PASTA_LOGO = "";
        public static string PASTA_PROJETO = "";

        public static int TipoBD
        {
            get { return au; }
            set { au = value; }
        }

        public static int versaoMDFe()
        {
            // Takes the one character after the leading "v", so "v1.1 ..." gives 1.
            return Convert.ToInt32(versao.Substring(1, 1));
        }

        public static string versaoMDFeTela()
        {
            int indexOf = versao.IndexOf("-");
            // Returns everything before the first hyphen, trailing space included, so "v1.1 - ..."
            // gives "v1.1 ".
            return versao.Substring(0, indexOf);
        }

        public static void AbreLog(string cnpj, string msg)
        {
            // CodeBase is a file URI. Turning it into a local path yields the assembly's
            // directory, and the relative folder and Web.config paths below resolve against it.
            string localPath = new Uri(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath)).LocalPath;
            Directory.SetCurrentDirectory(localPath);
            string folder = "log";
            // A null cnpj passes this check and then counts as non-empty below, giving folder
            // "log_".
            if (cnpj != null && cnpj.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("CNPJ inválido: " + cnpj, "cnpj");
            }
            // An empty CNPJ uses the shared "log" folder; CNPJ "123" gives "log_123".
            if (cnpj != "")
            {
                folder = "log_" + cnpj;
            }


            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // Append mode keeps earlier requests' entries in the day's file, and FileShare.Write
            // lets other threads' writers open the same file at once.
            log = new StreamWriter(new FileStream((folder + "\\mdfe_Apollo_api_" + cnpj + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), FileMode.Append, FileAccess.Write, FileShare.Write));

            if (log != null)
            {
                // Each entry reaches the file without waiting for Close, so entries written before
                // an exception are kept.
                log.AutoFlush = true;
            }

            GravaLog("MDFe_Apollo_api " + versao);

            if (msg != "")
            {
                GravaLog(msg);
            }
            string arq = "System.Net.trace." + DateTime.Now.ToString("yyyyMMdd") + ".log";
            string caminhoCompletoArq = folder + "\\" + arq;

            if (!File.Exists(caminhoCompletoArq))
            {
                try
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader("..\\Web.config");
                    string conteudoArq = sr.ReadToEnd();

                    // Swaps whatever eight characters sit between "trace." and ".log" for today's
                    // yyyyMMdd name.
                    conteudoArq = Regex.Replace(conteudoArq, @"System.Net.trace\.........\.log", arq);

                    sr.Close();

                    System.IO.StreamWriter sw = new System.IO.StreamWriter("..\\Web.config");                
                    sw.Write(conteudoArq);                
                    sw.Close();
                }
                catch (Exception ex)
                {
                    // A failure reading or writing Web.config is only logged, and the request goes
                    // on.
                    GravaLog(ex.Message);
                }
            }
        }

        public static void GravaLog(string msg)
        {
            // With no open writer, the message is dropped without error.
            if (log != null)
            {
                log.WriteLine();
                log.WriteLine("==========" + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + msg);
            }
        }

        public static void Fecha()
        {
            // The null check makes a second close, or a close without AbreLog, a no-op.
            if (log == null) return;
            log.Close();
            log = null;
        }

        public static void GravaFecha(string msg)
        {
            if (log == null) return;
            GravaLog(msg);
            Fecha();
        }
    }
}
