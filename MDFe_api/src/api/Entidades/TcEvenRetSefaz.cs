/*
 * Holds three string values, idevento, paramcod and paravalor, each in its own field and null
 * until set; idevento is a string here, while TcCompPag keeps an idevento of type int.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Descrição resumida de TcEvenRetSefaz
/// </summary>
namespace api.Entidades
{
    public class TcEvenRetSefaz
    {
        string _idevento, _paramcod, _paravalor;

        public string idevento { get { return _idevento; } set { _idevento = value; } }
        public string paramcod { get { return _paramcod; } set { _paramcod = value; } }
        public string paravalor { get { return _paravalor; } set { _paravalor = value; } }

        public TcEvenRetSefaz()
        { }
    }
}
