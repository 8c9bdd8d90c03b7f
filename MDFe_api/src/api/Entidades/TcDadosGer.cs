/*
 * Converts between an XML string and a list of DadosGerencia records whose root element is
 * ListaDadosGerencia; each record carries ten string properties. Deserializa parses the text with
 * XmlDocument and re-encodes its markup as UTF-8 in a memory stream. It then hands the stream to
 * one serializer that both directions share. Serializa writes the list to a memory stream and
 * decodes the bytes back into a string. DadosGer mirrors the same ten properties as static members
 * shared by the whole process, and nothing here copies values between it and the list.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;


namespace api.Entidades
{
    public class TcDadosGer
    {
        /// <summary>
        /// Created once and reused by both methods; an XmlSerializer built with a custom root
        /// attribute is not cached by the framework, so building it on every call would generate a
        /// new serializer assembly each time.
        /// </summary>
        private static readonly XmlSerializer _xmlSerialLista = new XmlSerializer(typeof(List<DadosGerencia>), new XmlRootAttribute("ListaDadosGerencia"));
        /// <summary>
        /// LoadXml throws XmlException on malformed text, and Deserialize throws
        /// InvalidOperationException when the root is not ListaDadosGerencia; an empty root element
        /// yields an empty list.
        /// </summary>
        public static List<DadosGerencia> Deserializa(String xml)
        {
            XmlDocument _xmldoc = new XmlDocument();
            _xmldoc.XmlResolver = null;
            _xmldoc.LoadXml(xml);

            // The number is only the starting capacity; the stream grows if the markup is larger.
            Stream _strXMl = new System.IO.MemoryStream(512000);

            byte[] _byteXML = System.Text.Encoding.UTF8.GetBytes(_xmldoc.InnerXml);

            _strXMl.Write(_byteXML, 0, _byteXML.Length);

            // Rewinds so that Deserialize reads from the first byte; after Write, the position
            // sits at the end and nothing would be read.
            _strXMl.Seek(0, SeekOrigin.Begin);

            List<DadosGerencia> lista = (List<DadosGerencia>)_xmlSerialLista.Deserialize(_strXMl);
            return lista;
        }

        public static String Serializa(List<DadosGerencia> lista)
        {
            Stream _strXMl = new System.IO.MemoryStream(512000);

            _xmlSerialLista.Serialize(_strXMl, lista);

            // Serialize leaves the position at the end, so the stream is rewound before its bytes
            // are copied out.
            _strXMl.Seek(0, SeekOrigin.Begin);
            byte[] byteTemp = new byte[_strXMl.Length];

            // Length counts every byte written, so the array receives the whole document, which is
            // then decoded as UTF-8.
            _strXMl.Read(byteTemp, 0, (int)_strXMl.Length);
            String xml = System.Text.Encoding.UTF8.GetString(byteTemp);
            return xml;
        }

        /// <summary>
        /// One list entry; each public get/set property maps to a child element of the same name,
        /// and a missing element leaves that property null.
        /// </summary>
        public class DadosGerencia
        {
            private String _idMdfe;
            private String _Serie;
            private String _Numero;
            private String _DtaEmi;
            private String _UFCarrega;
            private String _UFDescarre;
            private String _UFPerc;
            private String _TpEmissao;
            private String _Situacao;
            private String _ChaveAcesso;

            public String idMdfe
            {
                get { return _idMdfe; }
                set { _idMdfe = value; }
            }

            public String Serie
            {
                get { return _Serie; }
                set { _Serie = value; }
            }

            public String Numero
            {
                get { return _Numero; }
                set { _Numero = value; }
            }

            public String DtaEmi
            {
                get { return _DtaEmi; }
                set { _DtaEmi = value; }
            }

            public String UFCarrega
            {
                get { return _UFCarrega; }
                set { _UFCarrega = value; }
            }

            public String UFDescarre
            {
                get { return _UFDescarre; }
                set { _UFDescarre = value; }
            }

            public String UFPerc
            {
                get { return _UFPerc; }
                set { _UFPerc = value; }
            }

            public String TpEmissao
            {
                get { return _TpEmissao; }
                set { _TpEmissao = value; }
            }

            public String Situacao
            {
                get { return _Situacao; }
                set { _Situacao = value; }
            }

            public String ChaveAcesso
            {
                get { return _ChaveAcesso; }
                set { _ChaveAcesso = value; }
            }
        }

        /// <summary>
        /// Holds a single set of the same ten values for the whole process, so a value set by one
        /// caller is seen by every other caller.
        /// </summary>
        public static class DadosGer
        {
            private static String _idMdfe;
            private static String _Serie;
            private static String _Numero;
            private static String _DtaEmi;
            private static String _UFCarrega;
            private static String _UFDescarre;
            private static String _UFPerc;
            private static String _TpEmissao;
            private static String _Situacao;
            private static String _ChaveAcesso;

            public static String idMdfe
            {
                get { return _idMdfe; }
                set { _idMdfe = value; }
            }

            public static String Serie
            {
                get { return _Serie; }
                set { _Serie = value; }
            }

            public static String Numero
            {
                get { return _Numero; }
                set { _Numero = value; }
            }

            public static String DtaEmi
            {
                get { return _DtaEmi; }
                set { _DtaEmi = value; }
            }

            public static String UFCarrega
            {
                get { return _UFCarrega; }
                set { _UFCarrega = value; }
            }

            public static String UFDescarre
            {
                get { return _UFDescarre; }
                set { _UFDescarre = value; }
            }

            public static String UFPerc
            {
                get { return _UFPerc; }
                set { _UFPerc = value; }
            }

            public static String TpEmissao
            {
                get { return _TpEmissao; }
                set { _TpEmissao = value; }
            }

            public static String Situacao
            {
                get { return _Situacao; }
                set { _Situacao = value; }
            }

            public static String ChaveAcesso
            {
                get { return _ChaveAcesso; }
                set { _ChaveAcesso = value; }
            }
        }
    }
}
