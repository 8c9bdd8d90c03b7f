namespace MDFeApollo_api.Entidades
{
    /// <summary>
    /// Série de MDF-e da filial (tabela GER_FORMULARIO_CAPA do ERP), item de ListaSeries.
    /// </summary>
    public class DadosSerie
    {
        private string _SerieCod;
        private string _SerieDes;

        public string SerieCod
        {
            get { return _SerieCod; }
            set { _SerieCod = value; }
        }

        public string SerieDes
        {
            get { return _SerieDes; }
            set { _SerieDes = value; }
        }
    }
}
