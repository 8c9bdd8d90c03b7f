/*
 * Plain data holder for one nAverb value of an MDF-e, identified by idMDFe, seq_seguro and
 * seq_averb, with all four kept as strings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcAverbSeguro
    {

        #region Campos TcAverbSeguro
        private string _idmdfe;
        private string _seq_seguro;
        private string _seq_averb;
        private string _naverb;
        #endregion


        #region Propriedades TcAverbSeguro
        public string idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        public string seq_seguro
        {
            get { return _seq_seguro; }
            set { _seq_seguro = value; }
        }

        /// <summary>
        /// Nothing here ties seq_averb to an existing seq_seguro. The values are stored exactly as
        /// given.
        /// </summary>
        public string seq_averb
        {
            get { return _seq_averb; }
            set { _seq_averb = value; }
        }

        public string nAverb
        {
            get { return _naverb; }
            set { _naverb = value; }
        }
        #endregion

    }
}
