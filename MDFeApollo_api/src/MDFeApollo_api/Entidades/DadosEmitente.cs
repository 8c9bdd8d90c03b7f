/*
 * Carries one emitting branch's tax IDs, address and phone as plain properties over backing
 * fields; no setter checks, trims or converts anything, so each value reads back exactly as it was
 * stored.
 */
namespace MDFeApollo_api.Entidades
{
    /// <summary>
    /// Dados da filial emitente (tabela GER_REVENDA do ERP), item de Lista.
    /// </summary>
    public class DadosEmitente
    {
        /// <summary>
        /// Every string field starts as null, not as an empty string, until something sets it; only
        /// _MunicipioCod, an int, starts at 0.
        /// </summary>
        private string _CNPJ;
        private string _IE;
        private string _Nome;
        private string _Logradouro;
        private string _Numero;
        private string _Complemento;
        private string _Bairro;
        /// <summary>
        /// The municipality is kept as a numeric code and a separate description, set
        /// independently, and nothing here keeps the two in agreement.
        /// </summary>
        private int _MunicipioCod;
        private string _MunicipioDes;
        /// <summary>
        /// Like CNPJ and IE, CEP is text, so leading zeros and any punctuation survive as given and
        /// no digit-only format is enforced.
        /// </summary>
        private string _CEP;
        private string _UF;
        private string _Fone;

        public string CNPJ
        {
            get { return _CNPJ; }
            set { _CNPJ = value; }
        }

        public string IE
        {
            get { return _IE; }
            set { _IE = value; }
        }

        public string Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        public string Logradouro
        {
            get { return _Logradouro; }
            set { _Logradouro = value; }
        }

        /// <summary>
        /// Numero is text here, so address numbers containing letters fit, unlike the int Numero of
        /// the invoice class.
        /// </summary>
        public string Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        public string Complemento
        {
            get { return _Complemento; }
            set { _Complemento = value; }
        }

        public string Bairro
        {
            get { return _Bairro; }
            set { _Bairro = value; }
        }

        public int MunicipioCod
        {
            get { return _MunicipioCod; }
            set { _MunicipioCod = value; }
        }

        public string MunicipioDes
        {
            get { return _MunicipioDes; }
            set { _MunicipioDes = value; }
        }

        public string CEP
        {
            get { return _CEP; }
            set { _CEP = value; }
        }

        public string UF
        {
            get { return _UF; }
            set { _UF = value; }
        }

        public string Fone
        {
            get { return _Fone; }
            set { _Fone = value; }
        }
    }
}
