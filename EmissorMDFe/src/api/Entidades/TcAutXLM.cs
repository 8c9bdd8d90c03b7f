/*
 * Plain data holder that pairs an MDF-e id with a CPF or CNPJ, both kept as strings with no
 * checks.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcAutXLM
    {

        #region Campos TcAutXLM
        private string _idmdfe;
        private string _cpf_cnpj;
        #endregion


        #region Propriedades TcAutXLM
        /// <summary>
        /// Kept as text here, while TcCompPag stores its idMDFe as an int.
        /// </summary>
        public string idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        public string Cpf_Cnpj
        {
            get { return _cpf_cnpj; }
            set { _cpf_cnpj = value; }
        }
        #endregion

    }
}
