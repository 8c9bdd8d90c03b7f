/*
 * Converts the emission parameters between XML text and an object, and publishes them to the whole
 * process. Deserializa parses the text into an XmlDocument, re-encodes it as UTF-8 bytes and lets
 * XmlSerializer build a ParamGerais. It then copies every property into the static ParamGer
 * through preencheParamGer. Serializa turns a ParamGerais back into XML text. ParamGerais is the
 * per-call copy, while ParamGer is shared state whose values are whatever the last Deserializa or
 * preencheParamGer call stored.
 */
namespace api.Entidades
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Classe que deserializa/serializa os parametros do mdfe
    /// </summary>
    public class TmdfeParam
    {
        /// <summary>
        /// Classe q possui os parametros gerais de emissão.
        /// </summary>
        public class ParamGerais
        {
            /// <summary>
            /// XmlSerializer maps the public read/write properties below, not these private fields,
            /// so the XML element names are the property names, such as cnpj, tpAmb and
            /// seriecertificado.
            /// </summary>
            private string _cnpjEmpresa;
            /// <summary>
            /// An int left at 0 when its element is absent from the XML, which for tpAmb is neither
            /// of the documented values.
            /// </summary>
            private int _tipoAmbiente;
            private string _proxy;
            private int _portaProxy;
            private string _proxyUser;
            private string _proxyPass;
            private string _WebServer;
            private string _caminhoCert;
            private string _senhaCert;
            private string _urlWebApi;
            private string _urlApiErp;
            private int _arquiterura;

            /// <summary>
            /// CNPJ da empresa
            /// </summary>
            public string cnpj
            {
                get { return this._cnpjEmpresa; }
                set { this._cnpjEmpresa = value; }
            }

            /// <summary>
            /// Tipo de Ambiente - 2 - Homologação - 1 - Produção
            /// </summary>
            public int tpAmb
            {
                get { return this._tipoAmbiente; }
                set { this._tipoAmbiente = value; }
            }

            /// <summary>
            /// Endereço de Proxy
            /// </summary>
            public string proxy
            {
                get { return this._proxy; }
                set { this._proxy = value; }
            }

            /// <summary>
            ///  Porta Do Proxy
            /// </summary>
            public int porta
            {
                get { return this._portaProxy; }
                set { this._portaProxy = value; }
            }
            
            /// <summary>
            /// Usario Do Proxy
            /// </summary>
            public string usuarioproxy
            {
                get { return this._proxyUser; }
                set { this._proxyUser = value; }
            }

            /// <summary>
            /// Senha Do Proxy
            /// </summary>
            public string senhaproxy
            {
                get { return this._proxyPass; }
                set { this._proxyPass = value; }
            }           

            /// <summary>
            /// Define o Web Server a ser Utilizado
            /// </summary>
            public string webservice
            {
                get { return this._WebServer; }
                set { this._WebServer = value; }
            }

            /// <summary>
            /// Serie Do Certificado
            /// </summary>
            public string seriecertificado
            {
                // Stored in _caminhoCert; the XML and every caller use only the name
                // seriecertificado.
                get { return this._caminhoCert; }
                set { this._caminhoCert = value; }
            }

            /// <summary>
            /// Senha do Certificado
            /// </summary>
            public string senhacert
            {
                get { return this._senhaCert; }
                set { this._senhaCert = value; }
            }

            /// <summary>
            /// Url do WebApi Para Impressão do Danfe
            /// </summary>
            public string urlWebApi
            {
                get { return this._urlWebApi; }
                set { this._urlWebApi = value; }
            }

            /// <summary>
            /// Url Da Api do ERP
            /// </summary>
            public string urlApiErp
            {
                get { return this._urlApiErp; }
                set { this._urlApiErp = value; }
            }

            /// <summary>
            /// Identifica Se Windows é 32 ou 64 Bits.
            /// </summary>
            public int arquiterura
            {
                get { return this._arquiterura; }
                set { this._arquiterura = value; }
            }
        }

        /// <summary>
        /// Faz a deserialização do xml com f parámetros para a Classe
        /// </summary>
        /// <param name="xml">Xml que vai ser deserializado</param>
        public static ParamGerais Deserializa(String xml)
        {
            // With XmlResolver set to null, LoadXml does not fetch external DTDs or entities that
            // the text refers to; malformed XML throws to the caller.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // 512000 is only the initial capacity; the MemoryStream grows if the XML is larger.
            Stream xmlStream = new System.IO.MemoryStream(512000);
            Byte[] bytesXMLParam = System.Text.Encoding.UTF8.GetBytes(doc.InnerXml);
            xmlStream.Write(bytesXMLParam, 0, bytesXMLParam.Length);
            // The stream must be rewound after writing, or Deserialize would start at the end,
            // find no root element and throw.
            xmlStream.Seek(0, SeekOrigin.Begin);
            // Without extra configuration the serializer expects the root element to be named
            // ParamGerais, after the type.
            XmlSerializer serializer = new XmlSerializer(typeof(ParamGerais));
            ParamGerais par = (ParamGerais)serializer.Deserialize(xmlStream);
            // Copies the result into the static ParamGer as a side effect, so deserializing
            // another parameter set replaces the values shared by the process.
            preencheParamGer(par);
            return par;
        }

        /// <summary>
        /// Faz A Serialização da Classe de Parametros Gerais em uma String
        /// </summary>
        /// <param name="par">Parametos que serão serializados</param>
        public static String Serializa(ParamGerais par) 
        {
            Stream xmlStream = new System.IO.MemoryStream(512000);
            XmlSerializer serializer = new XmlSerializer(typeof(ParamGerais));
            // Serialize leaves the stream position at the end of what it wrote.
            serializer.Serialize(xmlStream, par);
            // Rewinding first lets the following Read copy the whole serialized text from the
            // start into a buffer sized to the stream length.
            xmlStream.Seek(0, SeekOrigin.Begin);
            Byte[] XMLPcker = new byte[xmlStream.Length];
            xmlStream.Read(XMLPcker, 0, (int)xmlStream.Length);
            // Decoded as UTF-8, the encoding XmlSerializer writes when given a Stream without
            // settings.
            String xmlParam = Encoding.UTF8.GetString(XMLPcker);
            return xmlParam;
        }

        /// <summary>
        /// Preenche A Classe Estatica Com os parametros Gerais
        /// </summary>
        /// <param name="par">Parametros serializados</param>
        public static void preencheParamGer(ParamGerais par)
        {
            // A null argument does nothing, so ParamGer keeps the values from the previous call.
            if (par != null)
            {
                // Every property is copied, nulls and zeros included, so an element absent from
                // the XML clears the matching static value instead of keeping the old one.
                ParamGer.arquiterura = par.arquiterura;
                ParamGer.cnpj = par.cnpj;
                ParamGer.porta = par.porta;
                ParamGer.proxy = par.proxy;
                ParamGer.senhacert = par.senhacert;
                ParamGer.senhaproxy = par.senhaproxy;
                ParamGer.seriecertificado = par.seriecertificado;
                ParamGer.tpAmb = par.tpAmb;
                ParamGer.urlApiErp = par.urlApiErp;
                ParamGer.urlWebApi = par.urlWebApi;
                ParamGer.usuarioproxy = par.usuarioproxy;
                ParamGer.webservice = par.webservice;
            }
        }

        /// <summary>
        /// Classe que atribui os parametros para parametros estaticos.
        /// </summary>
        public static class ParamGer
        {
            /// <summary>
            /// Shared storage for the process; these values stay until the next preencheParamGer
            /// call or a direct set, and before the first one the strings are null and the ints 0.
            /// </summary>
            private static String _cnpjEmpresa ;
            private static int _tipoAmbiente;
            private static String _proxy;
            private static int _portaProxy;
            private static String _proxyUser;
            private static String _proxyPass;
            private static String _WebServer;
            private static String _caminhoCert;
            private static String _senhaCert;
            /// <summary>
            /// Backs the urlWebApi property below.
            /// </summary>
            private static String _urlApi;
            private static String _urlApiErp;
            private static int _arquiterura;

            /// <summary>
            /// The properties mirror ParamGerais one for one, so code elsewhere can read the
            /// parameters without holding a ParamGerais instance.
            /// </summary>
            public static string cnpj
            {
                get { return _cnpjEmpresa; }
                set { _cnpjEmpresa = value; }
            }

            public static int tpAmb
            {
                get { return _tipoAmbiente; }
                set { _tipoAmbiente = value; }
            }

            public static string proxy
            {
                get { return _proxy; }
                set { _proxy = value; }
            }

            public static int porta
            {
                get { return _portaProxy; }
                set { _portaProxy = value; }
            }

            public static string usuarioproxy
            {
                get { return _proxyUser; }
                set { _proxyUser = value; }
            }

            public static string senhaproxy
            {
                get { return _proxyPass; }
                set { _proxyPass = value; }
            }

            public static string webservice
            {
                get { return _WebServer; }
                set { _WebServer = value; }
            }

            public static string seriecertificado
            {
                get { return _caminhoCert; }
                set { _caminhoCert = value; }
            }

            public static string senhacert
            {
                get { return _senhaCert; }
                set { _senhaCert = value; }
            }

            public static string urlWebApi
            {
                get { return _urlApi; }
                set { _urlApi = value; }
            }

            public static string urlApiErp
            {
                get { return _urlApiErp; }
                set { _urlApiErp = value; }
            }

            public static int arquiterura
            {
                get { return _arquiterura; }
                set { _arquiterura = value; }
            }
        }
    }
}
