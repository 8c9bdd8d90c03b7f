using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace ValidaXml
{
    /// <summary>
    /// Validates an XML document against one of the MDF-e schemas shipped in the program's
    /// Schemas folder (enviMDFe_v3.00.xsd, mdfeModalRodoviario_v3.00.xsd). The folder is taken
    /// from the program's own directory, because Genericos.AbreLog moves the current directory
    /// into log\.
    /// </summary>
    public class ValidadorXml
    {
        #region Validação

        /// <summary>
        /// Throws an XmlSchemaValidationException whose Message lists every error found; returns
        /// when the document is valid.
        /// </summary>
        public static void ValidaXML(string pNamespace, string pArquivoXsd, XmlDocument pDocumento)
        {
            XmlReaderSettings config = new XmlReaderSettings();
            config.ValidationType = ValidationType.Schema;
            config.Schemas.Add(pNamespace, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schemas", pArquivoXsd));

            string erros = "";
            config.ValidationEventHandler += delegate (object sender, ValidationEventArgs e)
            {
                erros += "\n" + e.Message;
            };

            using (XmlReader leitor = XmlReader.Create(new StringReader(pDocumento.OuterXml), config))
            {
                while (leitor.Read())
                {
                }
            }

            if (erros != "")
                throw new XmlSchemaValidationException("XML inválido conforme o schema " + pArquivoXsd + ":" + erros);
        }

        #endregion
    }
}
