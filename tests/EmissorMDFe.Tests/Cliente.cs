using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using api.Entidades;
using EmissorMDFe;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The client started as frmPrincipal starts it, in its own folder (the test's output folder,
    /// where MDFe_api.dll and the MDFe.Apollo plug-in lie beside it): MDF-e.ini pointed at the
    /// hosted services of $MDFE_PORT and the SEFAZ stand-in of $MDFE_SEFAZ_PORT, the test
    /// certificate in certificados\, the log opened, the connection checked, the emitter taken from
    /// the ERP and its parameters stored through MDFe_api as FrmParametrosGerais stores them.
    /// </summary>
    static class Cliente
    {
        public const string Cnpj = "12345678000276";   // the ERP stand-in's branch in MG
        public const string SenhaCertificado = "senha123";
        public static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        static readonly string porta = Environment.GetEnvironmentVariable("MDFE_PORT") ?? "8088";
        public static readonly string UrlApi = "http://127.0.0.1:" + porta + "/MDFe_api/MDFe_api.asmx";
        public static readonly string UrlErp = "http://127.0.0.1:" + porta + "/MDFeApollo_api/MDFeApollo_api.asmx";
        public static readonly string WebService = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("MDFE_SEFAZ_PORT") ?? "8090") + "/";
        static bool iniciado;

        /// <summary>The checkout's top folder.</summary>
        public static string Raiz
        {
            get
            {
                string dir = Pasta;
                while (!File.Exists(Path.Combine(dir, "MDFe.sln")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>The services' run folder: $MDFE_RUN, else .run at the checkout's top.</summary>
        public static string Run { get { return Environment.GetEnvironmentVariable("MDFE_RUN") ?? Path.Combine(Raiz, ".run"); } }

        public static string IniSite(string psite) { return Path.Combine(Run, "sites", psite, "bin", "MDF-e.ini"); }

        static string LeIni(string parquivo, string pchave)
        {
            return new MDFe_api.IniFileApi(Path.GetDirectoryName(parquivo), Path.GetFileName(parquivo)).IniReadString("CONFIGURACAO", pchave, "");
        }

        /// <summary>MDF-e.ini of the client: the ERP database (for the plug-in and the local connection) and the hosted services.</summary>
        public static void GravaIni(int parquitetura)
        {
            File.WriteAllLines(Path.Combine(Pasta, "MDF-e.ini"), new[] { "[CONFIGURACAO]", "TipoBD=1", "DLL=MDFe.Apollo.dll", "Host=127.0.0.1",
                "Database=" + LeIni(IniSite("MDFeApollo_api"), "Database"), "Usuario=MDFE", "Senha=mdfe", "UrlApi=" + UrlApi, "UrlErp=" + UrlErp,
                "Arquitetura=" + parquitetura });
        }

        public static void Inicia()
        {
            if (iniciado)
                return;
            iniciado = true;
            // the program runs on Brazilian Windows: values are typed and formatted with a decimal comma
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Environment.CurrentDirectory = Pasta;   // Genericos.DIR_LOCAL is taken from it at class load
            GravaIni(2);
            new Thread(FechaMensagens) { IsBackground = true }.Start();
            if (!File.Exists(Path.Combine(Pasta, "certificados", Cnpj + ".pfx")))
                Processo("bash", Path.Combine(Raiz, "stubs", "sefaz", "certificado.sh") + " " + Path.Combine(Pasta, "certificados") + " " + Cnpj + " " + SenhaCertificado);

            // frmPrincipal's load: log, connection, check
            Genericos.AbreLog();
            string erro = "";
            ControleBanco.abreConexao(ref erro);
            Genericos.apiMDFe.Url = Genericos.dadosBD.UrlApi;
            if (!ControleBanco.ValidaConexao(ref erro))
                throw new Exception("ValidaConexao: " + erro);

            // frmEmitentes: the emitter from the ERP
            Genericos.dadosEmitente = new ControleDLL().ObtemDadosEmitente(Cnpj);

            // FrmParametrosGerais: the parameters, then DefineEmitente reads them back
            TmdfeParam.ParamGerais par = new TmdfeParam.ParamGerais();
            par.cnpj = Cnpj;
            par.tpAmb = 2;
            par.arquiterura = 2;
            par.webservice = WebService;
            par.proxy = "";
            par.usuarioproxy = "";
            par.senhaproxy = new EmissorMDFe.Entidades.Criptografia().Encripta("");
            par.seriecertificado = Cnpj + ".pfx";
            par.senhacert = new EmissorMDFe.Entidades.Criptografia().Encripta(SenhaCertificado);
            string res = Genericos.apiMDFe.MdfeParamGrava(Cnpj, TmdfeParam.Serializa(par));
            if (res != "")
                throw new Exception("MdfeParamGrava: " + res);
            Genericos.retornaValidadeCertificado(Cnpj);
        }

        public static string Processo(string pprograma, string pargumentos)
        {
            ProcessStartInfo info = new ProcessStartInfo(pprograma, pargumentos) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string saida = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return saida;
            }
        }

        /// <summary>Rows of sql (parameters @p0, @p1..., values as text) in the MDF-e database the hosted MDFe_api uses.</summary>
        public static List<string[]> Linhas(string psql, params object[] pvalores)
        {
            string ini = IniSite("MDFe_api");
            List<string[]> linhas = new List<string[]>();
            using (DbConnection con = bancodados.BancoDados.Conecta("F", LeIni(ini, "Host"), LeIni(ini, "Database"), LeIni(ini, "Usuario"), LeIni(ini, "Senha")))
            {
                DbCommand cmd = con.CreateCommand();
                cmd.CommandText = psql;
                for (int i = 0; i < pvalores.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = pvalores[i];
                    cmd.Parameters.Add(p);
                }
                using (DbDataReader rd = cmd.ExecuteReader())
                    while (rd.Read())
                        linhas.Add(Enumerable.Range(0, rd.FieldCount).Select(i => Convert.ToString(rd[i]).Trim()).ToArray());
            }
            return linhas;
        }

        /// <summary>
        /// Message boxes the client showed since the last call (caption: text). A thread closes
        /// each one as it opens, as a user clicking OK would.
        /// </summary>
        public static List<string> Mensagens()
        {
            lock (mensagens)
            {
                List<string> vistas = new List<string>(mensagens);
                mensagens.Clear();
                return vistas;
            }
        }

        static readonly List<string> mensagens = new List<string>();

        static void FechaMensagens()
        {
            while (true)
            {
                Thread.Sleep(100);
                try
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        FieldInfo texto = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lock (mensagens)
                            mensagens.Add(f.Text + ": " + (texto == null ? "" : texto.GetValue(f)));
                        f.BeginInvoke(new MethodInvoker(f.Close));
                        Thread.Sleep(200);
                    }
                }
                catch (InvalidOperationException)
                {
                    // the form list changed while it was read: look again
                }
            }
        }
    }
}
