/*
 * Flat property bag with public getters and setters and no logic. idMDFe, seq_pagamentos,
 * ind_forma_pag and idevento are int, while valor_contrato and vadiant are strings, so no number
 * parsing happens here.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace api.Entidades
{
    public class TcPagFrete
    {
        public int idMDFe { get; set; }
        public int seq_pagamentos { get; set; }
        public string cpf_cnpj { get; set; }
        public string nome_resp { get; set; }
        public string id_estran { get; set; }
        public string valor_contrato { get; set; }
        public int ind_forma_pag { get; set; }
        /// <summary>
        /// Stored separately from ind_forma_pag; nothing in this class keeps the two in step.
        /// </summary>
        public string ind_forma_pag_desc { get; set; }
        public string numero_banco { get; set; }
        public string ag_banco { get; set; }
        public string cnpj_inst { get; set; }
        public int idevento { get; set; }
        public string vadiant { get; set; }
    }
}
