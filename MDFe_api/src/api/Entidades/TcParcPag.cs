/*
 * Property bag with int fields idMDFe, seq_parcelafrete, seq_pagamentofrete and idevento.
 * numero_parcela, data_vencimento and valor_parcela stay strings, so no date or number parsing
 * happens here.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace api.Entidades
{
    public class TcParcPag
    {
        public int idMDFe { get; set; }
        public int seq_parcelafrete { get; set; }
        public int seq_pagamentofrete { get; set; }
        public string numero_parcela { get; set; }
        public string data_vencimento { get; set; }
        public string valor_parcela { get; set; }
        public int idevento { get; set; }
    }
}
