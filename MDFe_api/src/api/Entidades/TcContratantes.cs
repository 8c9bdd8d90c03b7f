/*
 * Stores three string values, idMDFe, CPF_CNPJ and Seq, in get/set properties over private fields;
 * with no constructor declared, the compiler supplies a parameterless one and all three start
 * null.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace api.Entidades
{
    /// <summary>
    /// Descrição resumida de TcContratantes
    /// </summary>
    public class TcContratantes
    {
        private string _idMDFe, _CPF_CNPJ,  _Seq;

        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        public string CPF_CNPJ { get { return _CPF_CNPJ; } set { _CPF_CNPJ = value; } }
        public string Seq { get { return _Seq; } set { _Seq = value; } }
    }
}
