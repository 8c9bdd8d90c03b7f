/*
 * Holds one invoice row's access key, series, number, issue text, recipient document and total as
 * plain properties with no validation.
 */
namespace MDFeApollo_api.Entidades
{
    /// <summary>
    /// NF-e autorizada da filial (tabela FAT_MOVIMENTO_CAPA do ERP), item de ListaNotas.
    /// </summary>
    public class DadosNotasFiscais
    {
        private string _chNFe;
        private string _Serie;
        /// <summary>
        /// Numero is an int while Serie is text; a number that was never set reads 0.
        /// </summary>
        private int _Numero;
        /// <summary>
        /// The issue date is stored as a string, so no date parsing or format check happens in this
        /// class.
        /// </summary>
        private string _emissao;
        private string _cpf_cnpj_dest;
        /// <summary>
        /// decimal keeps the amount exact, with no binary floating-point rounding.
        /// </summary>
        private decimal _valor;

        public string chNFe
        {
            get { return _chNFe; }
            set { _chNFe = value; }
        }

        public string Serie
        {
            get { return _Serie; }
            set { _Serie = value; }
        }

        public int Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        public string emissao
        {
            get { return _emissao; }
            set { _emissao = value; }
        }

        public string cpf_cnpj_dest
        {
            get { return _cpf_cnpj_dest; }
            set { _cpf_cnpj_dest = value; }
        }

        public decimal valor
        {
            get { return _valor; }
            set { _valor = value; }
        }
    }
}
