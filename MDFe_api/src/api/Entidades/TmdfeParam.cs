/*
 * Converts between XML and ParamGerais, a settings record with twelve properties, and publishes
 * the result into the static ParamGer. Deserializa parses the text with XmlDocument, re-encodes it
 * as UTF-8 in a memory stream and deserializes a ParamGerais. It then calls preencheParamGer, so
 * every successful read also overwrites the process-wide values in ParamGer. Serializa writes a
 * ParamGerais to a memory stream and decodes it back into a string; it neither reads nor changes
 * ParamGer.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TmdfeParam
    {
        /// <summary>
        /// LoadXml or Deserialize can throw before preencheParamGer runs, so bad input leaves
        /// ParamGer with its previous values.
        /// </summary>
        public static ParamGerais Deserializa(String xml)
        {
            XmlDocument _xmldoc = new XmlDocument();
            _xmldoc.XmlResolver = null;
            _xmldoc.LoadXml(xml);

            Stream _strXMl = new System.IO.MemoryStream(512000);

            byte[] _byteXML = System.Text.Encoding.UTF8.GetBytes(_xmldoc.InnerXml);

            _strXMl.Write(_byteXML, 0, _byteXML.Length);

            _strXMl.Seek(0, SeekOrigin.Begin);

            // A serializer built from the type alone is cached by the framework, so constructing
            // one per call does not generate a new assembly each time.
            XmlSerializer _xmlSerial = new XmlSerializer(typeof(ParamGerais));

            ParamGerais par = (ParamGerais)_xmlSerial.Deserialize(_strXMl);

            // Runs before the return, so a caller that reads ParamGer right after this method
            // already sees the new values.
            preencheParamGer(par);

            return par;
        }

        /// <summary>
        /// Null string properties are left out of the output, while int properties are always
        /// written, for example porta as 0 when unset.
        /// </summary>
        public static String Serializa(ParamGerais par)
        {
            Stream _strXMl = new System.IO.MemoryStream(512000);

            XmlSerializer _xmlSerial = new XmlSerializer(typeof(ParamGerais));

            _xmlSerial.Serialize(_strXMl, par);

            _strXMl.Seek(0, SeekOrigin.Begin);
            // Serialize leaves the position at the end, so the stream is rewound and its full
            // length is copied and decoded as UTF-8.
            byte[] byteTemp = new byte[_strXMl.Length];

            _strXMl.Read(byteTemp, 0, (int)_strXMl.Length);
            String xml = System.Text.Encoding.UTF8.GetString(byteTemp);
            return xml;
        }

        /// <summary>
        /// A null argument leaves ParamGer unchanged; otherwise all twelve values are replaced,
        /// even by null or 0. For example, XML without a porta element gives par.porta 0, so
        /// ParamGer.porta becomes 0 instead of keeping its old value.
        /// </summary>
        public static void preencheParamGer(ParamGerais par)
        {
            if (par != null)
            {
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
        /// Instance form used for XML transfer; each property maps to a child element of the same
        /// name, and a missing element leaves a string null and an int 0.
        /// </summary>
        public class ParamGerais
        {

            private String _cnpj;
            /// <summary>
            /// tpAmb, porta and arquiterura are ints, so non-numeric text in their elements makes
            /// Deserialize throw.
            /// </summary>
            private int _tpAmb;
            private String _proxy;
            private int _porta;
            private String _usuarioproxy;
            private String _senhaproxy;
            private String _webservice;
            private String _seriecertificado;
            private String _senhacert;
            private String _urlWebApi;
            private String _urlApiErp;
            private int _arquiterura;

            public String cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            public int tpAmb
            {
                get { return _tpAmb; }
                set { _tpAmb = value; }
            }
            public String proxy
            {
                get { return _proxy; }
                set { _proxy = value; }
            }
            public int porta
            {
                get { return _porta; }
                set { _porta = value; }
            }
            public String usuarioproxy
            {
                get { return _usuarioproxy; }
                set { _usuarioproxy = value; }
            }
            public String senhaproxy
            {
                get { return _senhaproxy; }
                set { _senhaproxy = value; }
            }
            public String webservice
            {
                get { return _webservice; }
                set { _webservice = value; }
            }
            public String seriecertificado
            {
                get { return _seriecertificado; }
                set { _seriecertificado = value; }
            }
            public String senhacert
            {
                get { return _senhacert; }
                set { _senhacert = value; }
            }
            public String urlWebApi
            {
                get { return _urlWebApi; }
                set { _urlWebApi = value; }
            }
            public String urlApiErp
            {
                get { return _urlApiErp; }
                set { _urlApiErp = value; }
            }
            public int arquiterura
            {
                get { return _arquiterura; }
                set { _arquiterura = value; }
            }
        }

        /// <summary>
        /// Process-wide holder of the settings last applied, written by preencheParamGer; until
        /// something sets them, the strings are null and the ints are 0.
        /// </summary>
        public static class ParamGer
        {

            private static String _cnpj;
            private static int _tpAmb;
            private static String _proxy;
            private static int _porta;
            private static String _usuarioproxy;
            private static String _senhaproxy;
            private static String _webservice;
            private static String _seriecertificado;
            private static String _senhacert;
            private static String _urlWebApi;
            private static String _urlApiErp;
            private static int _arquiterura;

            public static String cnpj
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }
            public static int tpAmb
            {
                get { return _tpAmb; }
                set { _tpAmb = value; }
            }
            public static String proxy
            {
                get { return _proxy; }
                set { _proxy = value; }
            }
            public static int porta
            {
                get { return _porta; }
                set { _porta = value; }
            }
            public static String usuarioproxy
            {
                get { return _usuarioproxy; }
                set { _usuarioproxy = value; }
            }
            public static String senhaproxy
            {
                get { return _senhaproxy; }
                set { _senhaproxy = value; }
            }
            public static String webservice
            {
                get { return _webservice; }
                set { _webservice = value; }
            }
            public static String seriecertificado
            {
                get { return _seriecertificado; }
                set { _seriecertificado = value; }
            }
            public static String senhacert
            {
                get { return _senhacert; }
                set { _senhacert = value; }
            }
            public static String urlWebApi
            {
                get { return _urlWebApi; }
                set { _urlWebApi = value; }
            }
            public static String urlApiErp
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
