/*
 * Persists the number sequence and the lists of authorized MDF-es and registered events as one XML
 * file. Serializa writes to a .tmp file beside the target, deletes any existing target and then
 * moves the .tmp file into place; Deserializa reads that file back, or returns an empty state when
 * the file does not exist.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Sefaz
{
    /// <summary>
    /// What the SEFAZ stand-in keeps between requests and restarts: the number sequence, the
    /// MDF-es it authorized and the events it registered. Saved as estado.xml in the state folder.
    /// </summary>
    public class TcEstadoSefaz
    {
        #region Campos
        private long _sequencia;
        private List<TcMDFeAutorizado> _mdfes = new List<TcMDFeAutorizado>();
        private List<TcEventoRegistrado> _eventos = new List<TcEventoRegistrado>();
        #endregion

        #region Propriedades
        public long sequencia
        {
            get { return _sequencia; }
            set { _sequencia = value; }
        }

        public List<TcMDFeAutorizado> mdfes
        {
            get { return _mdfes; }
            set { _mdfes = value; }
        }

        public List<TcEventoRegistrado> eventos
        {
            get { return _eventos; }
            set { _eventos = value; }
        }
        #endregion

        #region Serialização
        public static void Serializa(TcEstadoSefaz pestado, string parquivo)
        {
            XmlSerializer xs = new XmlSerializer(typeof(TcEstadoSefaz));
            using (FileStream stream = new FileStream(parquivo + ".tmp", FileMode.Create))
            {
                xs.Serialize(stream, pestado);
            }
            if (File.Exists(parquivo))
                File.Delete(parquivo);
            File.Move(parquivo + ".tmp", parquivo);
        }

        /// <summary>
        /// Reads the state file; a folder without one starts empty.
        /// </summary>
        public static TcEstadoSefaz Deserializa(string parquivo)
        {
            if (!File.Exists(parquivo))
                return new TcEstadoSefaz();
            XmlSerializer xs = new XmlSerializer(typeof(TcEstadoSefaz));
            using (FileStream stream = new FileStream(parquivo, FileMode.Open))
            {
                return (TcEstadoSefaz)xs.Deserialize(stream);
            }
        }
        #endregion
    }

    /// <summary>
    /// An MDF-e received in a batch and authorized: its key, emitter, receipt, protocol and situation.
    /// </summary>
    public class TcMDFeAutorizado
    {
        public const string AUTORIZADO = "autorizado";
        public const string CANCELADO = "cancelado";
        public const string ENCERRADO = "encerrado";

        #region Campos
        private string _chMDFe;
        private string _CNPJ;
        private string _tpAmb;
        private string _nRec;
        private string _dhRecbto;
        private string _nProt;
        private string _digVal;
        private string _situacao;
        #endregion

        #region Propriedades
        public string chMDFe { get { return _chMDFe; } set { _chMDFe = value; } }
        public string CNPJ { get { return _CNPJ; } set { _CNPJ = value; } }
        public string tpAmb { get { return _tpAmb; } set { _tpAmb = value; } }
        public string nRec { get { return _nRec; } set { _nRec = value; } }
        public string dhRecbto { get { return _dhRecbto; } set { _dhRecbto = value; } }
        public string nProt { get { return _nProt; } set { _nProt = value; } }
        public string digVal { get { return _digVal; } set { _digVal = value; } }
        public string situacao { get { return _situacao; } set { _situacao = value; } }
        #endregion
    }

    /// <summary>
    /// An event registered on an authorized MDF-e.
    /// </summary>
    public class TcEventoRegistrado
    {
        #region Campos
        private string _chMDFe;
        private string _tpEvento;
        private string _nSeqEvento;
        private string _dhRegEvento;
        private string _nProt;
        #endregion

        #region Propriedades
        public string chMDFe { get { return _chMDFe; } set { _chMDFe = value; } }
        public string tpEvento { get { return _tpEvento; } set { _tpEvento = value; } }
        public string nSeqEvento { get { return _nSeqEvento; } set { _nSeqEvento = value; } }
        public string dhRegEvento { get { return _dhRegEvento; } set { _dhRegEvento = value; } }
        public string nProt { get { return _nProt; } set { _nProt = value; } }
        #endregion
    }
}
