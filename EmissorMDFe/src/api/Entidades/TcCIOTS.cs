/*
 * Plain data holder for a CIOT value of an MDF-e together with a CPF_CNPJ and a sequence, all kept
 * as strings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcCIOTS
    {

        #region Campos TcCIOT
        private string _idmdfe;
        private string _ciot;
        private string _cpf_cnpj;
        private string _seq;
        #endregion


        #region Propriedades TcCIOT
        public string idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        public string CIOT
        {
            get { return _ciot; }
            set { _ciot = value; }
        }

        public string CPF_CNPJ
        {
            get { return _cpf_cnpj; }
            set { _cpf_cnpj = value; }
        }

        /// <summary>
        /// Seq is text, so any ordering by it compares characters: '10' sorts before '9'.
        /// </summary>
        public string Seq
        {
            get { return _seq; }
            set { _seq = value; }
        }
        #endregion

    }
}
