/*
 * Property bag in which every member, including idMDFe and seq, is a string.
 */
using System.Web;

namespace api.Entidades
{
    public class TcProp
    {
        public string idMDFe { get; set; }
        public string seq { get; set; }
        public string Proprietario { get; set; }
        /// <summary>
        /// This identifier contains a non-ASCII letter, and reflection and serializers see that
        /// exact name.
        /// </summary>
        public string TipoProprietário { get; set; }
        public string CnpjCpfProprietario { get; set; }
        public string RntrcProprietario { get; set; }
        public string NomeProprietario { get; set; }
        public string IEProprietario { get; set; }
        public string UfProprietario { get; set; }
    }
}
