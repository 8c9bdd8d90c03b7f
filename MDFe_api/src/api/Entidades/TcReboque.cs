/*
 * Property bag with string keys idMDFe and seq_veicreboque and three nullable int fields; all
 * other members are strings.
 */
using System.Web;

namespace api.Entidades
{
    public class TcReboque
    {
        public string idMDFe { get; set; }
        public string seq_veicreboque { get; set; }
        public string codintveic { get; set; }
        public string placa { get; set; }
        public string renavam { get; set; }
        /// <summary>
        /// tara, capkg and capm3 are nullable, so null means no value is set, which is distinct
        /// from 0.
        /// </summary>
        public int? tara { get; set; }
        public int? capkg { get; set; }
        public int? capm3 { get; set; }
        public string propriedade { get; set; }
        public string cpf_cnpj { get; set; }
        public string nomeProp { get; set; }
        public string inscEst { get; set; }
        public string rntrc { get; set; }
        public string uf { get; set; }
        public string tpprop { get; set; }
        public string tpcar { get; set; }
        public string ufveic { get; set; }
        /// <summary>
        /// The _des strings sit beside tpprop and tpcar, and nothing here derives one from the
        /// other.
        /// </summary>
        public string tpprop_des { get; set; }
        public string tpcar_des { get; set; }
    }
}
