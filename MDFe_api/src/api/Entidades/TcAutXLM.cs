/*
 * Pairs an idMDFe value with a Cpf_Cnpj value, both kept as strings with no validation.
 */
namespace api.Entidades
{
    public class TcAutXLM
    {
        private string _id;
        private string _Cpf_Cnpj;
        public string idMDFe { get => _id; set => _id = value; }
        public string Cpf_Cnpj { get => _Cpf_Cnpj; set => _Cpf_Cnpj = value; }
    }
}
