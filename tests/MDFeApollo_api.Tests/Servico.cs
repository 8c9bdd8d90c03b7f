using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MDFeApollo_api.Tests
{
    /// <summary>
    /// Calls the hosted MDFeApollo_api over SOAP 1.1, and the MDFe.Apollo plug-in as ControleDLL does.
    /// </summary>
    static class Servico
    {
        public static readonly string Url = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("MDFE_PORT") ?? "8088") + "/MDFeApollo_api/MDFeApollo_api.asmx";

        /// <summary>The site's MDF-e.ini, under $MDFE_RUN, else .run at the checkout's top.</summary>
        public static string IniSite
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, ".run")) && Path.GetDirectoryName(dir) != null)
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(Environment.GetEnvironmentVariable("MDFE_RUN") ?? Path.Combine(dir, ".run"), "sites", "MDFeApollo_api", "bin", "MDF-e.ini");
            }
        }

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
            XmlDocument resposta = new XmlDocument();
            resposta.LoadXml(web.UploadString(Url, envelope));
            XmlNodeList resultado = resposta.GetElementsByTagName(metodo + "Result", "http://tempuri.org/");
            return resultado.Count == 0 ? null : resultado[0].InnerText;
        }

        /// <summary>Texts of the nodes at caminho in the answer xml, joined by ",".</summary>
        public static string Valores(string xml, string caminho)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            StringBuilder valores = new StringBuilder();
            foreach (XmlNode no in doc.SelectNodes(caminho))
                valores.Append((valores.Length > 0 ? "," : "") + no.InnerText);
            return valores.ToString();
        }

        /// <summary>
        /// The plug-in as the client holds it: MDF-e.ini (a copy of the site's) beside MDFe_api.dll,
        /// then Assembly.LoadFrom of MDFe.Apollo.dll in that folder and CreateInstance("MDFe.Apollo.Apollo").
        /// </summary>
        public static object Plugin()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(IniSite, Path.Combine(pasta, "MDF-e.ini"), true);
            return Assembly.LoadFrom(Path.Combine(pasta, "MDFe.Apollo.dll")).CreateInstance("MDFe.Apollo.Apollo");
        }

        /// <summary>Calls the plug-in's public instance method by reflection, as ControleDLL does.</summary>
        public static object ChamaPlugin(object plugin, string metodo, params object[] parametros)
        {
            return plugin.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.Instance).Invoke(plugin, parametros);
        }

        /// <summary>Runs acao with the site's MDF-e.ini changed by troca, then puts the file back.</summary>
        public static void ComIni(Func<string, string> troca, Action acao)
        {
            string original = File.ReadAllText(IniSite);
            try
            {
                File.WriteAllText(IniSite, troca(original));
                acao();
            }
            finally
            {
                File.WriteAllText(IniSite, original);
            }
        }
    }
}
