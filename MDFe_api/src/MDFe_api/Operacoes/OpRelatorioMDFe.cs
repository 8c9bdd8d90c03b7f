/*
 * Gathers what is needed to print one MDFe into a TcMdfe and returns it serialized and logged. The
 * document, drivers, tractor, road data, complementary and fiscal information, issuer parameters
 * and trailers come from OpSelecionaMdfe. The protocol value and its date come from the last
 * stored history return rows. Every selection receives the same ref message dadosmsg, and whatever
 * it holds at the end is attached as retornomsgerro only when non-empty.
 */
using System;
using System.Data.Common;
using api.Entidades;

namespace MDFe_api.Operacoes
{
    public class OpRelatorioMDFe
    {
        public static string RelatorioMdfe(string cnpj, int idmdfe, string ParamCodProt, string ParamCodDhProt)
        {
            // monta o Serializa ************************
            TcMdfe dadosMdfe = new TcMdfe();
            TcHistEvenRetorno dadosHistRetorn = new TcHistEvenRetorno();
            TcHistEvenRetorno dadosHistEvenRet = new TcHistEvenRetorno();
            string dadosmsg = "";

            dadosMdfe.mdfe = OpSelecionaMdfe.selecionaMDFe(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.condutor = OpSelecionaMdfe.selecionaCondutores(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.tracao = OpSelecionaMdfe.selecionaTracao(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.rodo = OpSelecionaMdfe.selecionaRodo(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.infcpl = OpSelecionaMdfe.selecionaInfCPL(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.infadfisco = OpSelecionaMdfe.selecionaInfAdFisco(idmdfe.ToString(), ref dadosmsg);

            dadosMdfe.paramgerais = OpSelecionaMdfe.selecionaParam(cnpj, ref dadosmsg);

            dadosMdfe.reboque = OpSelecionaMdfe.selecionaReboque(idmdfe.ToString(), ref dadosmsg);

            // ParamCodProt and ParamCodDhProt are parameter codes looked up with UltParam. The
            // second lookup only sets pParamDh on the object created here, so the first lookup
            // must run before it. When no row matches, pParam keeps its default.
            string sRetornoHist = OpHistRetorno.UltParam(idmdfe, ParamCodProt);
            dadosHistRetorn = TcHistEvenRetorno.Deserializa(sRetornoHist);
            dadosMdfe.dadoshistret = new TcHistEvenRetorno();
            dadosMdfe.dadoshistret.pParam = dadosHistRetorn.pParam;

            string sRetornoHist1 = OpHistRetorno.UltParam(idmdfe, ParamCodDhProt);
            dadosHistEvenRet = TcHistEvenRetorno.Deserializa(sRetornoHist1);
            dadosMdfe.dadoshistret.pParamDh = dadosHistEvenRet.pParam;

            if (!dadosmsg.Equals(""))
            {
                dadosMdfe.retornomsgerro = new TcRetorno.Retorno();
                dadosMdfe.retornomsgerro.MgsErro = dadosmsg;
            }

            string retorno = TcMdfe.Serializa(dadosMdfe);
            Log.GravaLog("RetRelatorioMfde Serializa: " + retorno);
            return retorno;
        }
    }
}
