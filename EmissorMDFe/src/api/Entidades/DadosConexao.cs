/*
 * Holds database and API connection settings and converts them to and from XML with XmlSerializer.
 * The nested DadosBD has the same nine settings as the outer class, except that Arquitetura is an
 * int there and a string outside. Serializa and Deserializa handle only DadosBD, so they never
 * fill the outer class's fields. Deserializa parses the text, re-encodes the document's InnerXml
 * as UTF-8 and lets XmlSerializer rebuild a DadosBD. Serializa writes a DadosBD to a memory stream
 * and decodes the bytes as UTF-8.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    #region DadosConexao

    public class DadosConexao
    {
        /// <summary>
        /// The form that actually gets serialized. XmlSerializer maps each public read-write
        /// property to a child element with the same name under a DadosBD root.
        /// </summary>
        public class DadosBD
        {
            #region Campos Classe Dados Conexao

            private int _tipobd;
            private string _dll;
            private string _host;
            private string _database;
            private string _usuario;
            private string _senha;
            private string _urlapi;
            /// <summary>
            /// An int here, so any XML read into DadosBD must hold a whole number in Arquitetura or
            /// deserialization fails.
            /// </summary>
            private int _arquitetura;
            private string _urlerp;
            #endregion

            #region Propriedades Classe Dados Conexao
            public int TipoBD
            {
                get { return _tipobd; }
                set { _tipobd = value; }
            }

            public string DLL
            {
                get { return _dll; }
                set { _dll = value; }
            }

            public string Host
            {
                get { return _host; }
                set { _host = value; }
            }

            public string Database
            {
                get { return _database; }
                set { _database = value; }
            }

            public string Usuario
            {
                get { return _usuario; }
                set { _usuario = value; }
            }

            public string Senha
            {
                get { return _senha; }
                set { _senha = value; }
            }

            public string UrlApi
            {
                get { return _urlapi; }
                set { _urlapi = value; }
            }

            public int Arquitetura
            {
                get { return _arquitetura; }
                set { _arquitetura = value; }
            }

            public string UrlErp
            {
                get { return _urlerp; }
                set { _urlerp = value; }
            }
            #endregion
        }

        #region Campos Classe Dados Conexao
        private int _tipobd;

        private string _dll;

        private string _host;

        private string _database;

        private string _usuario;

        private string _senha;

        private string _urlapi;

        /// <summary>
        /// A string in the outer class, unlike the int in DadosBD, so values do not move between
        /// the two without conversion.
        /// </summary>
        private string _arquitetura;

        private string _urlerp;
        #endregion

        #region Propriedades Classe Dados Conexao
        public int TipoBD
        {
            get { return _tipobd; }
            set { _tipobd = value; }
        }

        public string DLL
        {
            get { return _dll; }
            set { _dll = value; }
        }

        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public string Senha
        {
            get { return _senha; }
            set { _senha = value; }
        }

        public string UrlApi
        {
            get { return _urlapi; }
            set { _urlapi = value; }
        }

        public string Arquitetura
        {
            get { return _arquitetura; }
            set { _arquitetura = value; }
        }

        public string UrlErp
        {
            get { return _urlerp; }
            set { _urlerp = value; }
        }
        #endregion

        #region Deserializa Xml em DadosBD
        /// <summary>
        /// Needs well-formed XML whose root element is DadosBD. LoadXml throws on malformed text,
        /// and Deserialize throws InvalidOperationException when the root does not match.
        /// </summary>
        public static DadosBD Deserializa(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch any external resource.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml);

            Stream xmlStreaming = new MemoryStream(500 * 1024);
            // The parsed document is turned back into text and then into UTF-8 bytes so
            // XmlSerializer can read it from a stream.
            Byte[] xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlDoc.InnerXml);

            xmlStreaming.Write(xmlBytes, 0, xmlBytes.Length);
            // Rewinds so the serializer reads from the first byte rather than from the end of what
            // was just written.
            xmlStreaming.Seek(0, SeekOrigin.Begin);

            XmlSerializer serializer = new XmlSerializer(typeof(DadosBD));

            DadosBD DadosBD = new DadosBD();
            DadosBD = (DadosBD)serializer.Deserialize(xmlStreaming);

            return DadosBD;
        }

        #endregion

        #region Serializa
        /// <summary>
        /// Returns the XML text that XmlSerializer produces for dadosBD. Serialize throws if
        /// dadosBD cannot be serialized.
        /// </summary>
        public static string Serializa(DadosBD dadosBD)
        {
            Stream serStream = new MemoryStream(500 * 1024);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DadosBD));
            xmlSerializer.Serialize(serStream, dadosBD);
            serStream.Seek(0, SeekOrigin.Begin);
            // Length counts the bytes actually written, not the 500 KB initial capacity, so the
            // array holds exactly the serialized output.
            Byte[] xmlBytes = new Byte[serStream.Length];
            serStream.Read(xmlBytes, 0, (int)serStream.Length);

            string LsResult = System.Text.Encoding.UTF8.GetString(xmlBytes);

            return LsResult;
        }
        #endregion

    }
    #endregion
}
