/*
 * Plain data holder for one component of a freight payment entry. The ids, sequences and idevento
 * are ints, while tpcomp, its description, desc_outros and the value are strings.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace api.Entidades
{
    public class TcCompPag
    {

        #region Campos TcCompPag
        private int _idmdfe;
        private int _seq_pagfrete;
        private int _seq_comppag;
        private string _tpcomp;
        private string _tpcomp_desc;
        private string _desc_outros;
        private string _valor_comp;
        private int _idevento;
        #endregion


        #region Propriedades TcCompPag
        /// <summary>
        /// An int here, while the other entity classes keep idMDFe as a string.
        /// </summary>
        public int idMDFe
        {
            get { return _idmdfe; }
            set { _idmdfe = value; }
        }

        public int seq_pagfrete
        {
            get { return _seq_pagfrete; }
            set { _seq_pagfrete = value; }
        }

        public int seq_comppag
        {
            get { return _seq_comppag; }
            set { _seq_comppag = value; }
        }

        public string tpcomp
        {
            get { return _tpcomp; }
            set { _tpcomp = value; }
        }

        public string tpcomp_desc
        {
            get { return _tpcomp_desc; }
            set { _tpcomp_desc = value; }
        }

        public string desc_outros
        {
            get { return _desc_outros; }
            set { _desc_outros = value; }
        }

        /// <summary>
        /// The value is text, so its decimal format is whatever the producer wrote. Nothing in this
        /// class parses or checks it.
        /// </summary>
        public string valor_comp
        {
            get { return _valor_comp; }
            set { _valor_comp = value; }
        }

        /// <summary>
        /// Like the other int fields, this is 0 until it is set.
        /// </summary>
        public int idevento
        {
            get { return _idevento; }
            set { _idevento = value; }
        }
        #endregion

    }
}
