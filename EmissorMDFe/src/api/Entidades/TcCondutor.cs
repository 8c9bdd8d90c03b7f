/*
 * Plain data holder that links an MDF-e id to a Cpf and a Nome, all kept as strings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcCondutor
    {

        #region Campos TcCondutor
        private string _idmdfe;
        private string _cpf;
        private string _nome;
        #endregion


        #region Propriedades TcCondutor
        public string idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        /// <summary>
        /// Not validated or reformatted, so punctuation and leading zeros stay exactly as given.
        /// </summary>
        public string Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        #endregion

    }
}
