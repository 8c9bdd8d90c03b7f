/*
 * Carries three string values, idMDFe, Cpf and Nome, as plain get/set properties over their own
 * fields; each stays null until assigned, and the empty constructor sets nothing.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace api.Entidades
{
    /// <summary>
    /// Descrição resumida de TcCondutor
    /// </summary>
    public class TcCondutor
    {
        string _idMDFe,  _Cpf,  _Nome;

        public string idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        public string Cpf { get { return _Cpf; } set { _Cpf = value; } }
        public string Nome { get { return _Nome; } set { _Nome = value; } }

        public TcCondutor() { }
    }
}
