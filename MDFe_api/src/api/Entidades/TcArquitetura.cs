/*
 * Stores an int tpArq and a string descricao behind public properties with private backing fields.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace api.Entidades{
	public class TcArquitetura
	{
		private int _tpArq;

		public int tpArq
		{
			get{ return _tpArq;}
			set{ _tpArq = value;}
		}

		private string _descricao;

		public string descricao
		{
			get{ return _descricao;}
			set{ _descricao = value;}
		}
		
		/// <summary>
		/// The sole constructor requires both values and assigns them through the setters.
		/// </summary>
		public TcArquitetura(int TpArq,string Descricao)
		{
			this.tpArq = TpArq;
			this.descricao = Descricao;
		}
	}
}
