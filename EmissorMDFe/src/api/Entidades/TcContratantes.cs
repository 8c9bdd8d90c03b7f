/*
 * Plain data holder for one CPF_CNPJ entry with a sequence number under an MDF-e id, all kept as
 * strings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcContratantes
    {

        #region Campos TcContratantes
        private string _idmdfe;
        private string _cpf_cnpj;
        private string _seq;
        #endregion


        #region Propriedades TcContratantes
        public string idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        public string CPF_CNPJ
        {
            get { return _cpf_cnpj; }
            set { _cpf_cnpj = value; }
        }

        /// <summary>
        /// Null until it is set. The class does not number entries itself.
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set { _seq = value; }
        }
        #endregion

    }
}
