/*
 * Describes load-unit types as a code and a text for pick lists, and nests the per-manifest
 * load-unit and seal records, which reach their parents only through numbered seq fields.
 */
namespace api.Entidades
{
    /// <summary>
    /// Load unit type (code and description, for the lists) and, nested, the load units of a
    /// transport unit and their seals.
    /// </summary>
    public class TcUnidadeCarga
    {
        public int tpUnidCarga { get; set; }
        public string tpUnidCarga_des { get; set; }

        /// <summary>
        /// This is the only constructor and it takes both values, so TcUnidadeCarga itself has no
        /// parameterless constructor, which XmlSerializer needs in order to deserialize a type.
        /// </summary>
        public TcUnidadeCarga(int tpUnidCarga, string tpUnidCarga_des)
        {
            this.tpUnidCarga = tpUnidCarga;
            this.tpUnidCarga_des = tpUnidCarga_des;
        }

        public class UnidCarga
        {
            public int idMDFe { get; set; }
            public int seq_nfe { get; set; }
            /// <summary>
            /// A load unit is identified by idMDFe, seq_nfe, seq_unidtransp and seq_unidcarga
            /// together; its seals repeat those four values and add seq_LacUnidCarga to number each
            /// seal.
            /// </summary>
            public int seq_unidtransp { get; set; }
            public int seq_unidcarga { get; set; }
            public int tpUnidCarga { get; set; }
            public string tpUnidCarga_des { get; set; }
            public string idUnidCarga { get; set; }
            public decimal qtdRat { get; set; }
        }

        public class LacresCarga
        {
            public int idMDFe { get; set; }
            public int seq_nfe { get; set; }
            public int seq_unidtransp { get; set; }
            public int seq_UnidCarga { get; set; }
            public int seq_LacUnidCarga { get; set; }
            public string nlacre { get; set; }
        }
    }
}
