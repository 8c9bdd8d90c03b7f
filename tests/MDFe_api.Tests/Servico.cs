using System;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MDFe_api.Tests
{
    /// <summary>
    /// Calls the hosted MDFe_api over SOAP 1.1, as a client does, and reads the database it uses.
    /// </summary>
    static class Servico
    {
        public static readonly string Url = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("MDFE_PORT") ?? "8088") + "/MDFe_api/MDFe_api.asmx";
        public const string Cnpj = "12345678000195";

        /// <summary>The services' run folder: $MDFE_RUN, else .run at the checkout's top.</summary>
        public static string Run
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, ".run")) && Path.GetDirectoryName(dir) != null)
                    dir = Path.GetDirectoryName(dir);
                return Environment.GetEnvironmentVariable("MDFE_RUN") ?? Path.Combine(dir, ".run");
            }
        }

        /// <summary>The thread's last answer, for the ref parameters a method hands back beside its Result.</summary>
        [ThreadStatic] static XmlDocument resposta;

        /// <summary>Calls metodo with the (name, value) pairs; returns its Result text, null when absent.</summary>
        public static string Chama(string metodo, params object[] nomesValores)
        {
            StringBuilder corpo = new StringBuilder();
            for (int i = 0; i < nomesValores.Length; i += 2)
                corpo.Append("<" + nomesValores[i] + ">" + System.Security.SecurityElement.Escape(Convert.ToString(nomesValores[i + 1])) + "</" + nomesValores[i] + ">");
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + metodo + " xmlns=\"http://tempuri.org/\">" + corpo + "</" + metodo + "></soap:Body></soap:Envelope>";
            WebClient web = new WebClient();
            web.Encoding = Encoding.UTF8;
            web.Headers["Content-Type"] = "text/xml; charset=utf-8";
            web.Headers["SOAPAction"] = "\"http://tempuri.org/" + metodo + "\"";
            resposta = new XmlDocument();
            resposta.LoadXml(web.UploadString(Url, envelope));
            return Campo(metodo + "Result");
        }

        /// <summary>Calls a method that answers with a serialized Retorno.</summary>
        public static api.Entidades.TcRetorno.Retorno Retorno(string metodo, params object[] nomesValores)
        {
            return api.Entidades.TcRetorno.Deserializa(Chama(metodo, nomesValores));
        }

        /// <summary>Text of element nome in the last answer (a ref parameter), null when absent.</summary>
        public static string Campo(string nome)
        {
            XmlNodeList campo = resposta.GetElementsByTagName(nome, "http://tempuri.org/");
            return campo.Count == 0 ? null : campo[0].InnerText;
        }

        /// <summary>Connection to the database named in the site's MDF-e.ini.</summary>
        public static DbConnection Banco()
        {
            IniFileApi ini = new IniFileApi(Path.Combine(Run, "sites", "MDFe_api", "bin"), "MDF-e.ini");
            return bancodados.BancoDados.Conecta("F", ini.IniReadString("CONFIGURACAO", "Host", ""), ini.IniReadString("CONFIGURACAO", "Database", ""),
                ini.IniReadString("CONFIGURACAO", "Usuario", ""), ini.IniReadString("CONFIGURACAO", "Senha", ""));
        }

        /// <summary>First column of the first row of sql, or null.</summary>
        public static object Valor(string sql)
        {
            using (DbConnection con = Banco())
            {
                DbCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                object valor = cmd.ExecuteScalar();
                return valor is DBNull ? null : valor;
            }
        }

        /// <summary>Seeds the status tables through VersaoBD when they are empty.</summary>
        public static void GaranteStatus()
        {
            if (Convert.ToInt32(Valor("select count(*) from mdfestatus")) > 0)
                return;
            Executa("delete from mdfebd");
            Chama("VersaoBD", "cnpj", Cnpj, "versao", 5);
        }

        public static void Executa(string sql)
        {
            using (DbConnection con = Banco())
            {
                DbCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
