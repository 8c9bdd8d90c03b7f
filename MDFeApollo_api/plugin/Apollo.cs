namespace MDFe.Apollo
{
    /// <summary>
    /// Plug-in do ERP Apollo para Arquitetura=1 (Local): o EmissorMDFe carrega MDFe.Apollo.dll da
    /// sua pasta e chama estes métodos por reflexão (ControleDLL). Cada um responde como o método
    /// web de mesmo nome do MDFeApollo_api, por ApolloWeb; a conexão vem do MDF-e.ini ao lado do
    /// MDFe_api.dll, isto é, o do cliente.
    /// </summary>
    public class Apollo
    {
        #region Serviços

        private MDFeApollo_api.MDFeApollo_api servico = new MDFeApollo_api.MDFeApollo_api();

        /// <summary>Verdadeiro quando a verificação da conexão com o BD do ERP dá "".</summary>
        public bool ConexaoValida()
        {
            return servico.ConexaoValida("") == "";
        }

        public string SelecionaSeries(string pCnpj)
        {
            return servico.SelecionaSeries(pCnpj);
        }

        public string SelecionaNFe(string pCNPJ, string pSerie, int pNroIni, int pNroFin, string pDataEmisIni, string pDataEmisFin)
        {
            return servico.SelecionaNFe(pCNPJ, pSerie, pNroIni, pNroFin, pDataEmisIni, pDataEmisFin);
        }

        public string SelecionaDadosEmitente(string pCnpj, string pRazaoSocial)
        {
            return servico.SelecionaDadosEmitente(pCnpj, pRazaoSocial);
        }

        public string SelecionaMunicipiosUF(string pUF)
        {
            return servico.SelecionaMunicipiosUF(pUF);
        }

        #endregion
    }
}
