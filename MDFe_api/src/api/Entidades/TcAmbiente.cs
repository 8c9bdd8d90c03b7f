/*
 * Holds an int tpAmb and a string descricao in private fields, and both can still be changed
 * through public properties after construction.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace api.Entidades
{
    public class TcAmbiente
    {
        private int _tpAmb;
        private string _descricao;

        public int tpAmb
        {
            get { return _tpAmb; }
            set { _tpAmb = value; }
        }

        public string descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// This is the only constructor, so both values must be given on creation; it assigns them
        /// through the property setters.
        /// </summary>
        public TcAmbiente(int TpAmb, string Descricao)
        {
            this.tpAmb = TpAmb;
            this.descricao = Descricao;
        }
    }
}
