/*
 * Defines two small get/set classes: TcEstados pairs a numeric Id with a UF string, and Estados
 * carries UF alone; both keep a parameterless constructor, which XmlSerializer needs to create
 * them.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Descrição resumida de TcEstados
/// </summary>
namespace api.Entidades
{
    public class TcEstados
    {
        int _Id;
        string _UF;

        public int Id { get { return _Id; } set { _Id = value; } }
        public string UF { get { return _UF; } set { _UF = value; } }
        public TcEstados()
        {
        }
        public TcEstados(int Id, string UF)
        {
            this.Id = Id;
            this.UF = UF;
        }
    }
    public class Estados
    {
        string _UF;
        public string UF { get { return _UF; } set { _UF = value; } }
        public Estados()
        {
        }
    }
}
