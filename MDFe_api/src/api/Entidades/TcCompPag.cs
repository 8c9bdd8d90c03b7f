/*
 * Holds one payment-component record as a plain property bag: each public property reads and
 * writes its own private field with no checks, so the int fields start at 0 and the string fields
 * at null until set.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Descrição resumida de TcCompPag
/// </summary>
namespace api.Entidades
{
    public class TcCompPag
    {
        int _idMDFe;
        int _seq_pagfrete, _seq_comppag;
        string  _tpcomp, _tpcomp_desc, _desc_outros, _valor_comp;
        int _idevento;
        public int idMDFe { get { return _idMDFe; } set { _idMDFe = value; } }
        public int seq_pagfrete { get { return _seq_pagfrete; } set { _seq_pagfrete = value; } }
        public int seq_comppag { get { return _seq_comppag; } set { _seq_comppag = value; } }
        public string tpcomp { get { return _tpcomp; } set { _tpcomp = value; } }
        public string tpcomp_desc { get { return _tpcomp_desc; } set { _tpcomp_desc = value; } }
        public string desc_outros { get { return _desc_outros; } set { _desc_outros = value; } }
        /// <summary>
        /// valor_comp is kept as a string, so any parsing or formatting of the amount happens in
        /// the caller.
        /// </summary>
        public string valor_comp { get { return _valor_comp; } set { _valor_comp = value; } }
        public int idevento { get { return _idevento; } set { _idevento = value; } }
        public TcCompPag() { }
    }
}
