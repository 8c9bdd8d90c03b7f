namespace MDFeApollo_api.Entidades
{
    /// <summary>
    /// Município de uma UF (tabela FAT_COD_MUNICIPIO do ERP), item de ListaMunicipios.
    /// </summary>
    public class DadosMunicipio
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
