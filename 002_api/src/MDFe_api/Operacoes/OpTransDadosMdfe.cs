using System;
using api.Entidades;
using MDFe_api;
using bancodados;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Builds and serializes an empty transport-data object for a manifest. The id is not used.
    /// </summary>
    public class OpTransDadosMdfe
    {
        public static string DadosTransMDFe(int pidMDFe)
        {
            TcDadosTrans trans = new TcDadosTrans();
            string msgErro = "";

            // msgErro is always "" here, so msgretorno is never filled.
            if (!msgErro.Equals(""))
            {
                trans.msgretorno = new TcRetorno.Retorno();
                trans.msgretorno.MgsErro = msgErro;
            }
            string ret = TcDadosTrans.Serializa(trans);

            Log.GravaLog("RetDadosTransMDFe Serializa: " + ret);
            return ret;
        }
    }
}
