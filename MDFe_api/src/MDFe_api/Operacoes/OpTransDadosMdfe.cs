/*
 * Collects every part of one manifest's transport data into a TcDadosTrans by calling the
 * OpSelecionaMdfe readers with the same id. Each reader gets the one msgErro by ref, and that
 * value is checked only once all readers have run. The object is then serialized, logged and
 * returned as text.
 */
using System;
using System.Collections.Generic;
using api.Entidades;
using MDFe_api;
using bancodados;

namespace MDFe_api.Operacoes
{
    /// <summary>
    /// Builds and serializes the transport data of a manifest from the readers of OpSelecionaMdfe.
    /// </summary>
    public class OpTransDadosMdfe
    {
        public static string DadosTransMDFe(int pidMDFe)
        {
            TcDadosTrans trans = new TcDadosTrans();
            string msgErro = "";
            string id = pidMDFe.ToString();

            trans.mdfe = OpSelecionaMdfe.selecionaMDFe(id, ref msgErro);
            trans.nfe = OpSelecionaMdfe.selecionaNFe(id, ref msgErro);
            trans.unidtransp = OpSelecionaMdfe.BuscaUnidTransp(id, "", ref msgErro);
            trans.lacrestransp = OpSelecionaMdfe.BuscaLacresUnidTransp(id, "", ref msgErro);
            trans.unidcarga = OpSelecionaMdfe.BuscaUnidCargaTransp(id, "", ref msgErro);
            // A reader that returns a single object is wrapped in a one-element list. If the
            // reader returns null, the list still holds that one null entry.
            trans.tracao = new List<TcTracao> { OpSelecionaMdfe.selecionaTracao(id, ref msgErro) };
            trans.condutor = OpSelecionaMdfe.selecionaCondutores(id, ref msgErro);
            trans.prop = new List<TcProp> { OpSelecionaMdfe.selecionaProp(id, ref msgErro) };
            trans.rodo = new List<TcRodo> { OpSelecionaMdfe.selecionaRodo(id, ref msgErro) };
            trans.ciots = OpSelecionaMdfe.selecionaCIOTS(id, ref msgErro);
            trans.reboque = OpSelecionaMdfe.retornaReboque(id, 0, ref msgErro);
            trans.contratantes = OpSelecionaMdfe.selecionaContratantes(id, ref msgErro);
            trans.valepedagio = OpSelecionaMdfe.selecionaValePedagio(id, ref msgErro);
            trans.mdfemuncarrega = OpSelecionaMdfe.selecionaMunicipiosCarregamento(id, ref msgErro);
            // Only UF is copied into each new TcMunicipio. When the reader returns null, the ?.
            // leaves this field null rather than an empty list.
            trans.mdfemunperc = OpSelecionaMdfe.selecionaUFPercuso(id, ref msgErro)?.ConvertAll(u => new TcMunicipio { UF = u.UF });
            trans.mdfemundesc = OpSelecionaMdfe.selecionaMunDeDescarregamento(id, ref msgErro);
            trans.autxlm = OpSelecionaMdfe.selecionaAutXML(id, ref msgErro);
            trans.gravainfcpl = OpSelecionaMdfe.selecionaInfCPL(id, ref msgErro);
            trans.infadfisco = OpSelecionaMdfe.selecionaInfAdFisco(id, ref msgErro);
            trans.lacre = OpSelecionaMdfe.selecionaLacres(id, ref msgErro);
            trans.segurocarga = OpSelecionaMdfe.selecionaSeguroCarga(id, ref msgErro);
            // idMDFe comes from the parameter, not from the row. A sequence value that
            // Convert.ToInt32 cannot parse throws out of this method, since nothing here catches
            // it.
            trans.averbseguro = OpSelecionaMdfe.selecionaAverbSeguro(id, ref msgErro)?.ConvertAll(a => new TcSeguroCarga.AverbacaoSeguro
            {
                idMDFe = pidMDFe, seq_seguro = Convert.ToInt32(a.seq_seguro), seq_averb = Convert.ToInt32(a.seq_averb), nAverb = a.nAverb
            });

            // A non-empty msgErro after all readers have run puts it into a new msgretorno. The
            // object is still serialized and returned with whatever parts were filled.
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
