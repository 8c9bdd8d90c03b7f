using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace api.Entidades
{
    /// <summary>
    /// XML of a manifest (or of an event, with its id in pidMDFe) and the answer to it.
    /// </summary>
    public class TcGravaXML
    {
        public int pidMDFe { get; set; }
        public string pxmlMdfe { get; set; }
        public string pxmlProt { get; set; }

        public static TcGravaXML Deserializa(string xml)
        {
            return (TcGravaXML)new XmlSerializer(typeof(TcGravaXML)).Deserialize(new StringReader(xml));
        }

        public static string Serializa(TcGravaXML grava)
        {
            return Serializacao.Serializa(typeof(TcGravaXML), grava);
        }
    }

    /// <summary>
    /// A new line of a manifest's history.
    /// </summary>
    public class TcGravaHistorico
    {
        public int pidMDFe { get; set; }
        public int pidstatus { get; set; }
        public int pidhistorico { get; set; }

        public static TcGravaHistorico Deserializa(string xml)
        {
            return (TcGravaHistorico)new XmlSerializer(typeof(TcGravaHistorico)).Deserialize(new StringReader(xml));
        }

        public static string Serializa(TcGravaHistorico grava)
        {
            return Serializacao.Serializa(typeof(TcGravaHistorico), grava);
        }
    }

    /// <summary>
    /// Freight payments, their components and instalments sent with the payment event.
    /// </summary>
    public class TcGravaEvInfPag
    {
        private List<TcPagFrete> _gravapagfrete = new List<TcPagFrete>();
        private List<TcCompPag> _gravacomppag = new List<TcCompPag>();
        private List<TcParcPag> _gravaparcpag = new List<TcParcPag>();

        public List<TcPagFrete> gravapagfrete { get { return _gravapagfrete; } set { _gravapagfrete = value; } }
        public List<TcCompPag> gravacomppag { get { return _gravacomppag; } set { _gravacomppag = value; } }
        public List<TcParcPag> gravaparcpag { get { return _gravaparcpag; } set { _gravaparcpag = value; } }

        public static TcGravaEvInfPag Deserializa(string xml)
        {
            return (TcGravaEvInfPag)new XmlSerializer(typeof(TcGravaEvInfPag)).Deserialize(new StringReader(xml));
        }

        public static string Serializa(TcGravaEvInfPag grava)
        {
            return Serializacao.Serializa(typeof(TcGravaEvInfPag), grava);
        }
    }

    static class Serializacao
    {
        /// <summary>
        /// XML text of obj as XmlSerializer writes it in UTF-8.
        /// </summary>
        public static string Serializa(System.Type tipo, object obj)
        {
            MemoryStream stream = new MemoryStream();
            new XmlSerializer(tipo).Serialize(stream, obj);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
