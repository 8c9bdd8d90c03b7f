/*
 * Pairs an int Id with a FormaEmissao string, both set through the two-argument constructor; it
 * declares no parameterless constructor, so XmlSerializer cannot create or serialize it.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Descrição resumida de TcFormaEmissao
/// </summary>
namespace api.Entidades
{
    public class TcFormaEmissao
    {
        int _Id;
        string _FormaEmissao;

        public int Id { get { return _Id; } set { _Id = value; } }
        public string FormaEmissao { get { return _FormaEmissao; } set { _FormaEmissao = value; } }
        public TcFormaEmissao (int Id, string FormaEmissao)
        {
            this.Id = Id;
            this.FormaEmissao = FormaEmissao;
        }
    }
}
