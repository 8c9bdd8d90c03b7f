/*
 * Holds one row tied to a record by idMDFe, with all values, including quantity and sequence
 * numbers, kept as strings.
 */
namespace api.Entidades
{
    public class TcUnidTransp
    {
        public string idMDFe { get; set; }
        public string sTipoUnid { get; set; }
        public string tpunidtransp { get; set; }
        public string idunidtransp { get; set; }
        public string qtdrat { get; set; }
        public string seq_nfe { get; set; }
        public string seq_unidtranspnfe { get; set; }
        public string tpUnidTransp_des { get; set; }

    }
}
