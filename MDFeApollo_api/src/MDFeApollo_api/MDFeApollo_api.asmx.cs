/*
 * Exposes the ApolloWeb operations as SOAP web methods, and each method wraps one call in a log
 * session. It opens the log for the given CNPJ with an INI entry, passes its parameters on
 * unchanged, then writes a FIM entry and closes the log before returning the string result.
 * Because the writer is per thread, each request writes through its own writer even when requests
 * run in parallel.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;

namespace MDFeApollo_api
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class MDFeApollo_api : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public string ConexaoValida(string cnpj)
        {
            // An invalid CNPJ makes AbreLog throw before ApolloWeb is called.
            Log.AbreLog(cnpj, "INI: Conexaovalida");
            string result = Apollo_api.ApolloWeb.ValidaConexao(cnpj);
            // Closing happens only if the call returns normally; an exception leaves the writer
            // open until the next AbreLog on the same thread replaces it.
            Log.GravaFecha("FIM: Conexaovalida");
            return result;
        }

        [WebMethod(EnableSession = true)]
        public string GravaDadosConexao(string cnpj, string xml)
        {            
            Log.AbreLog(cnpj, "INI: GravaDadosConexao");
            string result = Apollo_api.ApolloWeb.ConexaoGravaDadosBD(cnpj, xml);            
            Log.GravaFecha("FIM: GravaDadosConexao");
            return result;
        }

        [WebMethod(EnableSession = true)]
        public string SelecionaDadosEmitente(string cnpj, string razaoSocial)
        {
            Log.AbreLog(cnpj, "INI: SelecionaDadosEmitente");
            string result = Apollo_api.ApolloWeb.SelecionaDadosEmitente(cnpj, razaoSocial);
            Log.GravaFecha("FIM: SelecionaDadosEmitente");
            return result;
        }

        [WebMethod(EnableSession = true)]
        public string SelecionaSeries(string cnpj)
        {
            Log.AbreLog(cnpj, "INI: SelecionaSeries");
            string result = Apollo_api.ApolloWeb.SelecionaSeries(cnpj);
            Log.GravaFecha("FIM: SelecionaSeries");
            return result;
        }

        [WebMethod(EnableSession = true)]
        public string SelecionaNFe(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFin)
        {
            Log.AbreLog(CNPJ, "INI: SelecionaNFe");
            // Only CNPJ picks the log folder; the series, number range and date strings are not
            // checked here.
            string result = Apollo_api.ApolloWeb.SelecionaNFe(CNPJ, Serie, NroIni, NroFin, DataEmisIni, DataEmisFin);
            Log.GravaFecha("FIM: SelecionaNFe");
            return result;
        }

        [WebMethod(EnableSession = true)]
        public string SelecionaMunicipiosUF(string UF)
        {
            // With no CNPJ to go on, entries go to the shared "log" folder, in a file whose CNPJ
            // part is empty.
            Log.AbreLog("", "INI: SelecionaMunicipiosUF");
            string result = Apollo_api.ApolloWeb.SelecionaMunicipiosUF(UF);
            Log.GravaFecha("FIM: SelecionaMunicipiosUF");
            return result;
        }
    }
}
