namespace EmissorMDFe
{
    /// <summary>
    /// A municipality of the ERP's list (ControleDLL.SelecionaMunicipiosUF): IBGE code and name,
    /// the ValueMember and DisplayMember of the municipality combos.
    /// </summary>
    public class MunicipioIBGE
    {
        private int _MunicipioCod;
        private string _MunicipioDes;

        public int MunicipioCod
        {
            get { return _MunicipioCod; }
            set { _MunicipioCod = value; }
        }

        public string MunicipioDes
        {
            get { return _MunicipioDes; }
            set { _MunicipioDes = value; }
        }
    }
}
