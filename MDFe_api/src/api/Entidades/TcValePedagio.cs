/*
 * Holds one payment row tied to a record by idMDFe; the amount vvaleped stays a string.
 */
namespace api.Entidades
{
    public class TcValePedagio
    {
        public string idMDFe { get; set; }
        public string cnpjforn { get; set; }
        public string cpf_cnpjpg { get; set; }
        public string ncompra { get; set; }
        public string vvaleped { get; set; }
        public string seq_nfe { get; set; }
    }
}
