/*
 * Holds database and API connection settings and converts the nested DadosBD record to and from
 * XML text. ControleBanco fills its static DadosBD from MDF-e.ini and writes one back to that
 * file. Serializa and Deserializa run XmlSerializer over an in-memory stream, so a string made by
 * one can be read back by the other.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace api.Entidades
{
    /// <summary>
    /// The outer class carries the same settings as DadosBD, but only DadosBD is used by the
    /// serialization methods below.
    /// </summary>
    public class DadosConexao
    {
        private int _TipoBD;
        private string _DLL;
        private string _Host;
        private string _Database;
        private string _Usuario;
        private string _Senha;
        private string _UrlApi;
        /// <summary>
        /// Unlike in DadosBD, where Arquitetura is an int, here it is a string.
        /// </summary>
        private string _Arquitetura;
        private string _UrlErp;

        public int TipoBD
        {
            get { return _TipoBD; }
            set { _TipoBD = value; }
        }
        public string DLL
        {
            get { return _DLL; }
            set { _DLL = value; }
        }
        public string Host
        {
            get { return _Host; }
            set { _Host = value; }
        }
        public string Database
        {
            get { return _Database; }
            set { _Database = value; }
        }
        public string Usuario
        {
            get { return _Usuario; }
            set { _Usuario = value; }
        }
        public string Senha
        {
            get { return _Senha; }
            set { _Senha = value; }
        }
        public string UrlApi
        {
            get { return _UrlApi; }
            set { _UrlApi = value; }
        }
        public string Arquitetura
        {
            get { return _Arquitetura; }
            set { _Arquitetura = value; }
        }
        public string UrlErp
        {
            get { return _UrlErp; }
            set { _UrlErp = value; }
        }

        /// <summary>
        /// XmlSerializer maps each public read-write property to an element of the same name.
        /// TipoBD picks the database kind in ControleBanco.AbreConexao (1, 2, 3 or 4); any other
        /// value opens no new connection.
        /// </summary>
        public class DadosBD
        {
            private int _TipoBD;
            private string _DLL;
            private string _Host;
            private string _Database;
            private string _Usuario;
            private string _Senha;
            private string _UrlApi; //Url da Api do MDFe
            private int _Arquitetura;//Arquitetura(32 ou 64 bits) da dll nfe_interface.dll
            private string _UrlErp; //Url da Api do Sistema ERP que chama o Nfe

            public int TipoBD
            {
                get { return _TipoBD; }
                set { _TipoBD = value; }
            }
            public string DLL
            {
                get { return _DLL; }
                set { _DLL = value; }
            }
            public string Host
            {
                get { return _Host; }
                set { _Host = value; }
            }
            public string Database
            {
                get { return _Database; }
                set { _Database = value; }
            }
            public string Usuario
            {
                get { return _Usuario; }
                set { _Usuario = value; }
            }
            public string Senha
            {
                get { return _Senha; }
                set { _Senha = value; }
            }
            public string UrlApi
            {
                get { return _UrlApi; }
                set { _UrlApi = value; }
            }
            /// <summary>
            /// Arquitetura(32 ou 64 bits) da dll nfe_interface.dll
            /// </summary>
            public int Arquitetura
            {
                get { return _Arquitetura; }
                set { _Arquitetura = value; }
            }
            /// <summary>
            /// Url da Api do Sistema ERP que chama o Nfe
            /// </summary>
            public string UrlErp
            {
                get { return _UrlErp; }
                set { _UrlErp = value; }
            }
        }

        public static DadosBD Deserializa(string xml)
        {
            XmlDocument document = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external DTDs or entities referenced by
            // the input.
            document.XmlResolver = null;
            // Malformed XML throws here, before the serializer runs, and nothing in this method
            // catches it.
            document.LoadXml(xml);
            // 512000 is only the starting capacity; the MemoryStream grows if the text is longer.
            Stream stream = new MemoryStream(512000);
            byte[] bytes = Encoding.UTF8.GetBytes(document.InnerXml);
            stream.Write(bytes, 0, bytes.Length);
            // Rewinds to the start so the serializer reads the bytes just written.
            stream.Seek(0, SeekOrigin.Begin);
            XmlSerializer serializer = new XmlSerializer(typeof(DadosBD));

            // Throws InvalidOperationException if the root element does not match DadosBD.
            DadosBD dadosBD = (DadosBD)serializer.Deserialize(stream);
            return dadosBD;
        }

        public static String Serializa(DadosBD dadosBD)
        {
            Stream stream = new MemoryStream(512000);//https://docs.microsoft.com/pt-br/dotnet/api/system.io.memorystream.-ctor

            XmlSerializer serializer = new XmlSerializer(typeof(DadosBD));
            // Writes the XML as UTF-8 bytes at the stream's current position.
            serializer.Serialize(stream, dadosBD);

            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, Convert.ToInt32(stream.Length));
            // GetString keeps a leading byte-order mark as the character U+FEFF, so it is trimmed
            // and the result starts with the XML text.
            string xmlRetorno = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');

            return xmlRetorno;
        }
    }

}
