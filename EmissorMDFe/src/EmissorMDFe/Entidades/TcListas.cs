/*
 * Eleven small mutable classes, each pairing an int code with a string description for one pick
 * list, and each with a constructor that fills both through the property setters. None of them
 * checks its input, so any integer code and a null or empty description are kept as given; which
 * codes appear is decided wherever the lists are built.
 */
namespace EmissorMDFe
{
    // Items of the pick lists Genericos builds (StatusLista, TipoEmitenteLista, ...): a code and
    // its description, bound to the combos by the property names (ValueMember = the code,
    // DisplayMember = the description); each code is named after the MDF-e element it fills.

    #region TcStatus

    /// <summary>
    /// Situação do MDF-e (Genericos.StatusLista): id gravado em mdfe.idstatus e descrição.
    /// </summary>
    public class TcStatus
    {
        private int _idStatus;
        private string _Descricao;

        public int idStatus
        {
            get { return _idStatus; }
            set { _idStatus = value; }
        }

        /// <summary>
        /// Spelled Descricao with a capital D, unlike the descricao of the other ten types, so the
        /// DisplayMember string used for this type differs from the one used for the rest.
        /// </summary>
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        /// <summary>
        /// This is the only constructor, so every item has to be created with both values; there is
        /// no parameterless form to create an empty item and fill it in later.
        /// </summary>
        public TcStatus(int pidStatus, string pDescricao)
        {
            idStatus = pidStatus;
            Descricao = pDescricao;
        }
    }

    #endregion

    #region TcTipoComponente

    /// <summary>
    /// Tipo de componente do pagamento do frete (tpComp).
    /// </summary>
    public class TcTipoComponente
    {
        private int _tpCom;
        private string _descricao;

        /// <summary>
        /// As an int the code keeps no leading zeros: a component code written with two digits in
        /// the XML, such as "01", is held here as 1 and has to be padded again wherever it is
        /// written out.
        /// </summary>
        public int tpCom
        {
            get { return _tpCom; }
            set { _tpCom = value; }
        }

        /// <summary>
        /// Combos bind this name as a string, which the compiler cannot check, so renaming the
        /// property would break those bindings without a build error.
        /// </summary>
        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// The arguments go through the properties rather than straight into the fields, so any
        /// logic later added to a setter also runs during construction.
        /// </summary>
        public TcTipoComponente(int ptpCom, string pdescricao)
        {
            tpCom = ptpCom;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoPagamento

    /// <summary>
    /// Forma de pagamento do frete (indPag).
    /// </summary>
    public class TcTipoPagamento
    {
        private int _tpPag;
        private string _descricao;

        /// <summary>
        /// Like every code here it is a plain settable int, so a combo can write any selected value
        /// back without a range check.
        /// </summary>
        public int tpPag
        {
            get { return _tpPag; }
            set { _tpPag = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoPagamento(int ptpPag, string pdescricao)
        {
            tpPag = ptpPag;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoEmitentes

    /// <summary>
    /// Tipo do emitente (tpEmit).
    /// </summary>
    public class TcTipoEmitentes
    {
        private int _tpEmit;
        private string _descricao;

        public int tpEmit
        {
            get { return _tpEmit; }
            set { _tpEmit = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoEmitentes(int ptpEmit, string pdescricao)
        {
            tpEmit = ptpEmit;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoTransportador

    /// <summary>
    /// Tipo do transportador (tpTransp).
    /// </summary>
    public class TcTipoTransportador
    {
        private int _tpTransp;
        private string _descricao;

        public int tpTransp
        {
            get { return _tpTransp; }
            set { _tpTransp = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoTransportador(int ptpTransp, string pdescricao)
        {
            tpTransp = ptpTransp;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoProprietario

    /// <summary>
    /// Tipo do proprietário do veículo (tpProp).
    /// </summary>
    public class TcTipoProprietario
    {
        private int _tpProp;
        private string _descricao;

        public int tpProp
        {
            get { return _tpProp; }
            set { _tpProp = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoProprietario(int ptpProp, string pdescricao)
        {
            tpProp = ptpProp;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoCarga

    /// <summary>
    /// Tipo de carga do produto predominante (tpCarga).
    /// </summary>
    public class TcTipoCarga
    {
        private int _tpCarga;
        private string _descricao;

        public int tpCarga
        {
            get { return _tpCarga; }
            set { _tpCarga = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoCarga(int ptpCarga, string pdescricao)
        {
            tpCarga = ptpCarga;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoRodado

    /// <summary>
    /// Tipo de rodado do veículo de tração (tpRod).
    /// </summary>
    public class TcTipoRodado
    {
        private int _tpRod;
        private string _descricao;

        public int tpRod
        {
            get { return _tpRod; }
            set { _tpRod = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoRodado(int ptpRod, string pdescricao)
        {
            tpRod = ptpRod;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcTipoCarroceria

    /// <summary>
    /// Tipo de carroceria (tpCar).
    /// </summary>
    public class TcTipoCarroceria
    {
        private int _tpCar;
        private string _descricao;

        public int tpCar
        {
            get { return _tpCar; }
            set { _tpCar = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcTipoCarroceria(int ptpCar, string pdescricao)
        {
            tpCar = ptpCar;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcUnidadeMedida

    /// <summary>
    /// Unidade de medida do peso da carga (cUnid).
    /// </summary>
    public class TcUnidadeMedida
    {
        private int _cUnid;
        private string _descricao;

        /// <summary>
        /// Nothing limits cUnid to the codes the list offers; it is compared and bound only as a
        /// number.
        /// </summary>
        public int cUnid
        {
            get { return _cUnid; }
            set { _cUnid = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        public TcUnidadeMedida(int pcUnid, string pdescricao)
        {
            cUnid = pcUnid;
            descricao = pdescricao;
        }
    }

    #endregion

    #region TcUnidadeTransporte

    /// <summary>
    /// Tipo da unidade de transporte (tpUnidTransp).
    /// </summary>
    public class TcUnidadeTransporte
    {
        private int _tpUnidTransp;
        private string _descricao;

        public int tpUnidTransp
        {
            get { return _tpUnidTransp; }
            set { _tpUnidTransp = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// None of the eleven types overrides ToString, so a combo given no DisplayMember would
        /// show the type name for every item instead of the description.
        /// </summary>
        public TcUnidadeTransporte(int ptpUnidTransp, string pdescricao)
        {
            tpUnidTransp = ptpUnidTransp;
            descricao = pdescricao;
        }
    }

    #endregion
}
