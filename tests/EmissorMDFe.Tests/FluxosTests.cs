/*
 * Runs the client's send, query and event classes the way its screens call them, then checks what
 * they leave in the database tables, the signed XML and the ini files. Each test builds its own
 * manifest through Manifesto.Grava, or through the helper Autorizado, which also sends it and
 * requires it authorized. Events are filled by Evento and checked by ConfereEvento. Tests that
 * change the ini files, the connection or the certificate file put them back in finally blocks, so
 * later tests see the same settings. The static mensagens field is shared state: it is valid only
 * right after an Autorizado call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The client's back-end jobs, run through its own classes as the screens call them, against
    /// the hosted MDFe_api and MDFeApollo_api, the SEFAZ stand-in and the test certificate.
    /// </summary>
    public class FluxosTests
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so Cliente.Inicia runs before each test, not
        /// once per class.
        /// </summary>
        public FluxosTests()
        {
            Cliente.Inicia();
        }

        #region Auxiliares

        /// <summary>The message boxes the last send showed.</summary>
        static List<string> mensagens;

        /// <summary>A new manifest sent by enviaMDFe (as the manage screen's TRANSMITIR) and authorized.</summary>
        static int Autorizado(Action<TcGravaMdfe> pajuste = null)
        {
            // The optional action edits the default manifest before it is saved, so a test changes
            // only what it needs; the saved id drives everything after.
            int id = Manifesto.Grava(pajuste);
            int status = 0;
            // The result is thrown away here, so the call after the send returns what this send
            // showed rather than earlier leftovers.
            Cliente.Mensagens();
            // enviaSefaz reports the manifest status through ref; these tests treat 4 as
            // authorized, 3 as closed, 5 as cancelled and 1 as saved but not sent.
            bool ok = new enviaMDFe(id).enviaSefaz(ref status);
            mensagens = Cliente.Mensagens();
            // The messages are joined into the failure text, so a refused send shows what the
            // client reported.
            Assert.True(ok, string.Join("\n", mensagens));
            Assert.Equal(4, status);
            return id;
        }

        /// <summary>An event of the manifest filled as FrmEventoPag fills it (next sequence, protocol from the history).</summary>
        static EnviaEvento.DadosEvento Evento(int pid, int ptpEvento)
        {
            EnviaEvento.DadosEvento ev = new EnviaEvento.DadosEvento();
            ev.tpEvento = ptpEvento;
            ev.idMDFe = pid;
            ev.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj;
            ev.chMDFe = Manifesto.Chave(pid);
            // The protocol is the last history parameter named nProt, which the authorization
            // stored; events sent before authorization would have none to read.
            ev.nProt = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Cliente.Cnpj, pid, "nProt")).pParam;
            // The date-time is given in the screen's dd/MM/yyyy format; ConfereEvento requires the
            // signed XML to carry it in ISO form with an offset, so the conversion happens inside
            // the send.
            ev.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            // The API returns the next sequence for this manifest and event type in Codigo, so
            // repeated events of one type get increasing EvenSeq values.
            ev.EvenSeq = Convert.ToInt32(TcRetorno.Deserializa(Genericos.apiMDFe.BuscaProxNseqEvento(Cliente.Cnpj, pid, ptpEvento)).Codigo);
            return ev;
        }

        /// <summary>idevento, idstatus of the manifest's events of that type, in order.</summary>
        static List<string[]> Eventos(int pid, int ptpEvento)
        {
            // Ordering by idevento makes Last() in ConfereEvento pick the event just sent when a
            // manifest has several of one type.
            return Cliente.Linhas("select idevento, idstatus from mdfeevento where idmdfe = @p0 and tpevento = @p1 order by idevento", pid, ptpEvento);
        }

        /// <summary>Checks what the event left in MDFe_api: its status, the signed XML, the answer and the return fields.</summary>
        static string ConfereEvento(int pid, int ptpEvento, int pstatus)
        {
            // Last throws if no event of that type was stored, which fails the test before the
            // field checks.
            string[] ev = Eventos(pid, ptpEvento).Last();
            Assert.Equal(pstatus.ToString(), ev[1]);
            // Single requires exactly one stored XML pair per event: index 0 is the signed
            // request, index 1 the answer.
            string[] xml = Cliente.Linhas("select xmlmdfe, xmlret from mdfexmlevento where idevento = @p0", ev[0]).Single();
            Assert.StartsWith("<eventoMDFe", xml[0]);
            Assert.Contains("<tpEvento>" + ptpEvento + "</tpEvento>", xml[0]);
            // A value such as 2027-01-15T08:30:00-03:00 passes; a value without an offset or in
            // dd/MM/yyyy fails.
            Assert.Matches("<dhEvento>[0-9]{4}-[0-9]{2}-[0-9]{2}T[0-9]{2}:[0-9]{2}:[0-9]{2}[-+][0-9]{2}:[0-9]{2}</dhEvento>", xml[0]);
            Assert.Contains("<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\">", xml[0]);
            Assert.Contains("<infEvento", xml[1]);
            // ToDictionary throws on a repeated paramcod, so each return field must be stored once
            // per event.
            Dictionary<string, string> retorno = Cliente.Linhas("select paramcod, paravalor from mdfeevretorno where idevento = @p0", ev[0]).ToDictionary(l => l[0], l => l[1]);
            Assert.Equal(Manifesto.Chave(pid), retorno["chMDFe"]);
            // 135 is required even when the stored event status is 1, as on the EvnCancelarMDFe
            // path.
            Assert.Equal("135", retorno["cStat"]);
            // The event id is returned as text so callers can query the event's own detail table.
            return ev[0];
        }

        #endregion

        /// <summary>
        /// Writing the connection settings must update both the client ini and the MDFeApollo_api
        /// ini, and reading them back must restore the globals.
        /// </summary>
        [Fact]
        public void Ini_gravado_pelo_cliente_e_repassado_ao_MDFe_api()
        {
            // Both site ini files are saved whole, so the finally block can put them back byte for
            // byte.
            string iniApi = File.ReadAllText(Cliente.IniSite("MDFe_api")), iniErp = File.ReadAllText(Cliente.IniSite("MDFeApollo_api"));
            // The database name comes from the MDFe_api ini, so the settings written below keep
            // pointing at the database the other tests use.
            string banco = new MDFe_api.IniFileApi(Path.GetDirectoryName(Cliente.IniSite("MDFe_api")), "MDF-e.ini").IniReadString("CONFIGURACAO", "Database", "");
            try
            {
                // as FrmParametrosGerais confirms the connection settings
                Genericos.AtualizaDadosBD(1, "MDFe.Apollo.dll", "localhost", banco, "MDFE", "mdfe", Cliente.UrlApi, 2, Cliente.UrlErp);
                // GravaDadosConexao returns false on failure; the drained messages become the
                // failure text.
                Assert.True(ControleBanco.GravaDadosConexao(), string.Join("\n", Cliente.Mensagens()));
                Assert.Contains("Host=localhost", File.ReadAllText(Path.Combine(Cliente.Pasta, "MDF-e.ini")));
                Assert.Contains("Host=localhost", File.ReadAllText(Cliente.IniSite("MDFeApollo_api")));

                // The host is blanked first, so the check below proves LeDadosConexao read the
                // file again instead of keeping the value in memory.
                Genericos.dadosBD.Host = "";
                ControleBanco.LeDadosConexao();
                Assert.Equal("localhost", Genericos.dadosBD.Host);
                Assert.Equal(banco, Genericos.dadosBD.Database);
                Assert.Equal(Cliente.UrlErp, Genericos.dadosBD.UrlErp);
                Assert.Equal(2, Genericos.dadosBD.Arquitetura);
                // The DLL name passed as the second argument of AtualizaDadosBD must end up in
                // ControleDLL.
                Assert.Equal("MDFe.Apollo.dll", ControleDLL.ARQ_DLL);
            }
            finally
            {
                // The ini files are restored before GravaIni(2) and LeDadosConexao, so the globals
                // are reloaded from the restored settings.
                File.WriteAllText(Cliente.IniSite("MDFe_api"), iniApi);
                File.WriteAllText(Cliente.IniSite("MDFeApollo_api"), iniErp);
                Cliente.GravaIni(2);
                ControleBanco.LeDadosConexao();
            }
        }

        /// <summary>
        /// Architecture 2 opens and validates the web connection; GravaIni(1) switches to the local
        /// one, which opens the ERP database directly.
        /// </summary>
        [Fact]
        public void Conexao_aberta_e_validada_na_web_e_no_local()
        {
            string erro = "";
            // Both calls report their problem through ref erro, which becomes the failure text.
            Assert.True(ControleBanco.abreConexao(ref erro), erro);
            Assert.True(ControleBanco.ValidaConexao(ref erro), erro);
            try
            {
                // Local: the client opens the ERP's database and asks the plug-in
                Cliente.GravaIni(1);
                Assert.True(ControleBanco.abreConexao(ref erro), erro);
                Assert.Equal(System.Data.ConnectionState.Open, ControleBanco.retornaConexao.State);
                Assert.True(ControleBanco.ValidaConexao(ref erro), erro);
            }
            finally
            {
                // The local connection is closed before switching back to 2, so later tests do not
                // inherit an open local connection.
                ControleBanco.fechaConexao();
                Cliente.GravaIni(2);
                ControleBanco.LeDadosConexao();
            }
        }

        /// <summary>
        /// The bodies of the two NF-es must each keep only their own units, seals and shares, and
        /// the values typed with decimal commas must come out with points.
        /// </summary>
        [Fact]
        public void MDFe_enviado_e_autorizado()
        {
            // two NF-es, each with a transport unit holding a seal and a sealed load unit; the first NF-e also with a
            // second load unit and a second transport unit, each with its own seal; decimal shares and toll value
            int id = Autorizado(m =>
            {
                // TotalNFe must match the two NF-es in gravanfe after the second one is added
                // below.
                m.gravadadosmdfe.TotalNFe = "2";
                // The comma-decimal toll value must leave as 150.75.
                m.gravavalepedagio[0].vvaleped = "150,75";
                m.gravauntrans.Add(new TcUnidTransp { seq_nfe = "1", seq_unidtranspnfe = "2", tpunidtransp = "1", idunidtransp = "UT3", qtdrat = "7,5" });
                // The seal is typed with apostrophes, which the expected XML below no longer
                // carries.
                m.gravalacrestrans.Add(new TcLacresTransp { seq_nfe = 1, seq_unidtransp = 2, nlacre = "'LT3'" });
                m.gravaunicarga.Add(new TcUnidadeCarga.UnidCarga { seq_nfe = 1, seq_unidtransp = 1, seq_unidcarga = 2, tpUnidCarga = 1, idUnidCarga = "UC3", qtdRat = 1 });
                m.gravaunilaccarga.Add(new TcUnidadeCarga.LacresCarga { seq_nfe = 1, seq_unidtransp = 1, seq_UnidCarga = 2, nlacre = "LC3" });
                // The second NF-e keeps the first 35 characters of the first key and changes the
                // rest, so the two keys differ but share their leading part.
                m.gravanfe.Add(new TcNfe { cMunDescarga = "3550308", ChaveAcesso = m.gravanfe[0].ChaveAcesso.Substring(0, 35) + "200000000",
                    Emissao = m.gravanfe[0].Emissao, Destinatario = "11222333000181", valor = "200,00", indreentrega = "0" });
                // For n = 1 and 2, each NF-e gets transport unit 1, carrying seal LT{n} and load
                // unit 1 with seal LC{n}.
                for (int n = 1; n <= 2; n++)
                {
                    m.gravauntrans.Add(new TcUnidTransp { seq_nfe = n.ToString(), seq_unidtranspnfe = "1", tpunidtransp = "1", idunidtransp = "UT" + n, qtdrat = "10,5" });
                    m.gravalacrestrans.Add(new TcLacresTransp { seq_nfe = n, seq_unidtransp = 1, nlacre = "'LT" + n + "'" });
                    m.gravaunicarga.Add(new TcUnidadeCarga.UnidCarga { seq_nfe = n, seq_unidtransp = 1, seq_unidcarga = 1, tpUnidCarga = 1, idUnidCarga = "UC" + n, qtdRat = 5.25m });
                    m.gravaunilaccarga.Add(new TcUnidadeCarga.LacresCarga { seq_nfe = n, seq_unidtransp = 1, seq_UnidCarga = 1, nlacre = "LC" + n });
                }
            });

            // A message starting with status 4 is required, since the send is followed by a
            // receipt query.
            Assert.Contains(mensagens, m => m.StartsWith("Consulta SEFAZ: Status MDF-e: 4 - "));
            Assert.Equal(4, Manifesto.Status(id));
            // The history row with the lowest id holds the answer to the lot itself.
            Dictionary<string, string> envio = Cliente.Linhas("select h.paramcod, h.paravalor from mdfehistretorno h where h.idmdfe = @p0 and h.idhistorico = "
                + "(select min(idhistorico) from mdfehistorico where idmdfe = @p0)", id).ToDictionary(l => l[0], l => l[1]);
            // The history row with status 4 holds the authorization answer.
            Dictionary<string, string> autorizacao = Cliente.Linhas("select h.paramcod, h.paravalor from mdfehistretorno h join mdfehistorico s on s.idmdfe = h.idmdfe "
                + "and s.idhistorico = h.idhistorico where h.idmdfe = @p0 and s.idstatus = 4", id).ToDictionary(l => l[0], l => l[1]);
            // 103 with a 15-digit nRec is what the lot answer must carry before the receipt is
            // queried.
            Assert.Equal("103", envio["cStat"]);
            Assert.Matches("^[0-9]{15}$", envio["nRec"]);
            Assert.Equal("100", autorizacao["cStat"]);
            Assert.Equal(Manifesto.Chave(id), autorizacao["chMDFe"]);
            Assert.Matches("^[0-9]{15}$", autorizacao["nProt"]);

            // Exactly one XML row per manifest: the signed request in xmlmdfe and the protocol in
            // xmlprot.
            string[] xml = Cliente.Linhas("select xmlmdfe, xmlprot from mdfexml where idmdfe = @p0", id).Single();
            Assert.StartsWith("<enviMDFe xmlns=\"http://www.portalfiscal.inf.br/mdfe\" versao=\"3.00\">", xml[0]);
            Assert.Contains("<infMDFe Id=\"MDFe" + Manifesto.Chave(id) + "\"", xml[0]);
            Assert.Contains("<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\">", xml[0]);
            Assert.Contains("<RNTRC>12345678</RNTRC>", xml[0]);
            // "." does not cross line breaks, so this needs each infNFe block written on one line.
            string[] documentos = System.Text.RegularExpressions.Regex.Matches(xml[0], "<infNFe>.*?</infNFe>").Cast<System.Text.RegularExpressions.Match>().Select(d => d.Value).ToArray();
            Assert.Equal(2, documentos.Length);
            // each transport unit with only its own seals, load units (with their own seals) and share; rows come in any order
            Func<string, string[]> unidades = d => System.Xml.Linq.XElement.Parse(d).Elements("infUnidTransp").Select(u => string.Join(" ",
                u.Element("idUnidTransp").Value, string.Join(",", u.Elements("lacUnidTransp").Select(l => l.Value)),
                string.Join(",", u.Elements("infUnidCarga").Select(c => string.Join(":", c.Element("idUnidCarga").Value,
                    string.Join("/", c.Elements("lacUnidCarga").Select(l => l.Value)), c.Element("qtdRat").Value)).OrderBy(c => c)),
                u.Element("qtdRat").Value)).OrderBy(u => u).ToArray();
            // UT1 has seal LT1, load units UC1 (LC1, 5,25 → 5.250) and UC3 (LC3, 1 → 1.000), and
            // share 10,5 → 10.500; UT3 has seal LT3 and no load unit, hence the double space, and
            // 7,5 → 7.500.
            Assert.Equal(new[] { "UT1 LT1 UC1:LC1:5.250,UC3:LC3:1.000 10.500", "UT3 LT3  7.500" }, unidades(documentos[0]));
            // The second NF-e must hold only UT2, with none of the first NF-e's extra units.
            Assert.Equal(new[] { "UT2 LT2 UC2:LC2:5.250 10.500" }, unidades(documentos[1]));
            Assert.Contains("<vValePed>150.75</vValePed>", xml[0]);
            // The stored protocol XML must carry the same nProt that the history recorded.
            Assert.Contains("<nProt>" + autorizacao["nProt"] + "</nProt>", xml[1]);
        }

        /// <summary>
        /// The lot is sent and the receipt is queried as separate steps; the query is given only
        /// the manifest id.
        /// </summary>
        [Fact]
        public void Recibo_consultado_pelo_ultimo_nRec_da_historia()
        {
            int id = Manifesto.Grava();
            string nRec = "", erro = "";
            // envia returns the receipt number through ref nRec and any failure through ref erro.
            Assert.True(new mdfeRecepcaoLote(id).envia(ref nRec, ref erro), erro);
            Assert.Matches("^[0-9]{15}$", nRec);

            string recibo = "", mensagem = "";
            int status = 0;
            // mdfeRetRecepcao finds the receipt itself and reports it back, which must equal the
            // one the send returned.
            Assert.True(new mdfeRetRecepcao(id).Envia(ref recibo, ref status, ref mensagem), mensagem);
            Assert.Equal(nRec, recibo);
            Assert.Equal(4, status);
            Assert.Equal(4, Manifesto.Status(id));
            Assert.Contains("Status SEFAZ: 100 - Autorizado o uso do MDF-e", mensagem);
        }

        /// <summary>
        /// Three events run in sequence on one authorized manifest; closing comes last because
        /// afterwards the manifest status changes to 3.
        /// </summary>
        [Fact]
        public void Eventos_inclusao_de_condutor_pagamento_e_encerramento()
        {
            int id = Autorizado();
            string erro = "";

            EnviaEvento.DadosEvento condutor = Evento(id, Genericos.INCLUSAO_CONDUTOR);
            condutor.xNome = "Maria Condutora";
            condutor.CPF = "11144477735";
            // The three lists are only used by the payment event, so the other events pass null.
            Assert.True(new EnviaEvento().enviaSefaz(condutor, ref erro, null, null, null), erro);
            string idEvento = ConfereEvento(id, Genericos.INCLUSAO_CONDUTOR, 4);
            // The driver's name and CPF must be stored in the event's own table, keyed by the
            // event id.
            Assert.Equal(new[] { "Maria Condutora", "11144477735" }, Cliente.Linhas("select xnome, cpf from mdfeevinccondutor where idevento = @p0", idEvento).Single());

            // the payment lists as FrmPagamentosFrete hands them on
            EnviaEvento.DadosEvento pagamento = Evento(id, Genericos.INCLUSAO_PAGAMENTO);
            pagamento.qdtViagens = "1";
            pagamento.nroViagem = "1";
            List<TcPagFrete> pagamentos = new List<TcPagFrete> { new TcPagFrete { seq_pagamentos = 1, cpf_cnpj = "11222333000181", nome_resp = "Contratante SA",
                id_estran = "", valor_contrato = "1000,00", ind_forma_pag = 1, numero_banco = "001", ag_banco = "1234", cnpj_inst = "", vadiant = "100,00" } };
            List<TcCompPag> componentes = new List<TcCompPag> { new TcCompPag { seq_pagfrete = 1, tpcomp = "1", valor_comp = "1000,00" } };
            // The due date is written as yyyyMMdd and the instalment as "1"; the XML must show
            // 2027-01-15 and 001.
            List<TcParcPag> parcelas = new List<TcParcPag> { new TcParcPag { seq_pagamentofrete = 1, numero_parcela = "1", data_vencimento = "20270115", valor_parcela = "900,00" } };
            Assert.True(new EnviaEvento().enviaSefaz(pagamento, ref erro, pagamentos, parcelas, componentes), erro);
            // [0][0] is the request XML of the single row for the event that ConfereEvento just
            // checked.
            string xmlPagamento = Cliente.Linhas("select xmlmdfe from mdfexmlevento where idevento = @p0", ConfereEvento(id, Genericos.INCLUSAO_PAGAMENTO, 4))[0][0];
            Assert.Contains("<infPrazo><nParcela>001</nParcela><dVenc>2027-01-15</dVenc><vParcela>900.00</vParcela></infPrazo>", xmlPagamento);

            EnviaEvento.DadosEvento encerramento = Evento(id, Genericos.ENCERRAMENTO);
            // The closing date has no time part, unlike dhEvento.
            encerramento.dtEnc = DateTime.Now.ToString("dd/MM/yyyy");
            encerramento.cUF = 35;
            encerramento.cMun = 3550308;
            Assert.True(new EnviaEvento().enviaSefaz(encerramento, ref erro, null, null, null), erro);
            idEvento = ConfereEvento(id, Genericos.ENCERRAMENTO, 4);
            Assert.Equal(new[] { "35", "3550308" }, Cliente.Linhas("select cuf, cmun from mdfeevencerramento where idevento = @p0", idEvento).Single());
            // After a closing with status 4, the manifest status must change to 3.
            Assert.Equal(3, Manifesto.Status(id));
        }

        [Fact]
        public void Cancelamento_por_EnviaEvento()
        {
            int id = Autorizado();
            string erro = "";
            EnviaEvento.DadosEvento cancelamento = Evento(id, Genericos.CANCELAMENTO);
            cancelamento.xJust = "Erro na digitacao do manifesto";
            Assert.True(new EnviaEvento().enviaSefaz(cancelamento, ref erro, null, null, null), erro);
            string idEvento = ConfereEvento(id, Genericos.CANCELAMENTO, 4);
            Assert.Equal("Erro na digitacao do manifesto", Cliente.Linhas("select xjust from mdfeevcancelamento where idevento = @p0", idEvento)[0][0]);
            // A cancelling with status 4 must set the manifest to 5.
            Assert.Equal(5, Manifesto.Status(id));

            // a justification with "&" goes out escaped and is stored as typed
            id = Autorizado();
            cancelamento = Evento(id, Genericos.CANCELAMENTO);
            cancelamento.xJust = "Carga & descarga canceladas";
            Assert.True(new EnviaEvento().enviaSefaz(cancelamento, ref erro, null, null, null), erro);
            // The stored justification must keep "&" as typed, while ConfereEvento checks that the
            // signed XML was built.
            Assert.Equal("Carga & descarga canceladas", Cliente.Linhas("select xjust from mdfeevcancelamento where idevento = @p0", ConfereEvento(id, Genericos.CANCELAMENTO, 4))[0][0]);
        }

        /// <summary>
        /// EvnCancelarMDFe is filled by hand, with tpAmb from the parameters and EvenSeq fixed at 1
        /// instead of asked from the API.
        /// </summary>
        [Fact]
        public void Cancelamento_por_EvnCancelarMDFe()
        {
            int id = Autorizado();
            EvnCancelarMDFe.DadosEvnCancelamento cancelamento = new EvnCancelarMDFe.DadosEvnCancelamento();
            cancelamento.idMDFe = id;
            cancelamento.chMDFe = Manifesto.Chave(id);
            cancelamento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj;
            cancelamento.tpAmb = TmdfeParam.ParamGer.tpAmb.ToString();
            cancelamento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            cancelamento.EvenSeq = 1;
            cancelamento.nProt = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Cliente.Cnpj, id, "nProt")).pParam;
            cancelamento.xJust = "Manifesto emitido em duplicidade";
            // This path returns only a bool, with no error text to show on failure.
            Assert.True(new EvnCancelarMDFe().enviaSefaz(cancelamento));

            // Events sent through this class are stored with status 1, not 4, but must still carry
            // cStat 135.
            string idEvento = ConfereEvento(id, Genericos.CANCELAMENTO, 1);
            Assert.Equal("Manifesto emitido em duplicidade", Cliente.Linhas("select xjust from mdfeevcancelamento where idevento = @p0", idEvento)[0][0]);
            // Exactly one dhRegEvento return row must exist for the event.
            Assert.Single(Cliente.Linhas("select paravalor from mdfeevretorno where idevento = @p0 and paramcod = 'dhRegEvento'", idEvento));

            // cancelling it again is rejected
            cancelamento.EvenSeq = 2;
            // A second cancelling of a cancelled manifest must return false.
            Assert.False(new EvnCancelarMDFe().enviaSefaz(cancelamento));
            // EvenSeq goes back to 1 because the object is reused for a new manifest, whose first
            // cancelling this is.
            cancelamento.EvenSeq = 1;

            // a justification with "&" goes out escaped
            cancelamento.idMDFe = Autorizado();
            // The key and the protocol must be refreshed for the new manifest; the old ones would
            // point to the cancelled one.
            cancelamento.chMDFe = Manifesto.Chave(cancelamento.idMDFe);
            cancelamento.nProt = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Cliente.Cnpj, cancelamento.idMDFe, "nProt")).pParam;
            cancelamento.xJust = "Carga & descarga canceladas";
            Assert.True(new EvnCancelarMDFe().enviaSefaz(cancelamento));
            // The check runs on the new manifest id, so it sees only that manifest's cancelling.
            ConfereEvento(cancelamento.idMDFe, Genericos.CANCELAMENTO, 1);
        }

        /// <summary>
        /// A rejected event must return false with "cStat - xMotivo" in erro and leave the manifest
        /// status unchanged.
        /// </summary>
        [Fact]
        public void Evento_rejeitado_pela_SEFAZ()
        {
            int id = Autorizado();
            string erro = "";
            EnviaEvento.DadosEvento encerramento = Evento(id, Genericos.ENCERRAMENTO);
            encerramento.dtEnc = DateTime.Now.ToString("dd/MM/yyyy");
            encerramento.cUF = 35;
            encerramento.cMun = 3550308;
            Assert.True(new EnviaEvento().enviaSefaz(encerramento, ref erro, null, null, null), erro);

            // a second closing of a closed manifest
            encerramento.EvenSeq++;
            // The sequence is moved past the accepted closing, so the refusal comes from the
            // closed manifest and not from a repeated sequence.
            Assert.False(new EnviaEvento().enviaSefaz(encerramento, ref erro, null, null, null));
            Assert.Equal("609 - Rejeição: MDF-e já está encerrado na base de dados da SEFAZ", erro);
            // The rejected event's row is stored with status 7.
            Assert.Equal("7", Eventos(id, Genericos.ENCERRAMENTO).Last()[1]);
            // The earlier accepted closing still holds, so the status stays 3.
            Assert.Equal(3, Manifesto.Status(id));
        }

        [Fact]
        public void Status_do_servico_na_SEFAZ()
        {
            int cStat = 0;
            string xMotivo = "", dhRecbto = "", erro = "";
            // The class is used under its name as it stands; the values come back through ref, and
            // failure text through ref erro.
            Assert.True(new ConsultarSatus().ConsultarStatus(ref cStat, ref xMotivo, ref dhRecbto, ref erro), erro);
            // 107 with that motive is the answer these tests require for a service in operation.
            Assert.Equal(107, cStat);
            Assert.Equal("Serviço em Operação", xMotivo);
            Assert.Matches("^[0-9]{4}-[0-9]{2}-[0-9]{2}T", dhRecbto);
        }

        [Fact]
        public void MDFe_nao_encerrados_do_emitente()
        {
            int id = Autorizado();
            List<ConMDFeNaoEncerradas.MDFeNaoEncerradas> lista = new List<ConMDFeNaoEncerradas.MDFeNaoEncerradas>();
            string erro = "";
            // The list is filled through ref and may hold manifests left open by other tests,
            // hence Contains rather than an exact match.
            Assert.True(new ConMDFeNaoEncerradas().ConsultarMDFeNaoEncerradas(ref lista, ref erro), erro);
            string nProt = TcHistEvenRetorno.Deserializa(Genericos.apiMDFe.OpRetornaUltParam(Cliente.Cnpj, id, "nProt")).pParam;
            // Both key and protocol must match, so the entry must belong to this very
            // authorization.
            Assert.Contains(lista, m => m.chMDFe == Manifesto.Chave(id) && m.nProt == nProt);
        }

        [Fact]
        public void Validade_do_certificado_dos_parametros()
        {
            // The certificate file is looked up by CNPJ under the client's certificados folder and
            // opened with the test password.
            X509Certificate2 certificado = new X509Certificate2(Path.Combine(Cliente.Pasta, "certificados", Cliente.Cnpj + ".pfx"), Cliente.SenhaCertificado);
            // The validity returned for the CNPJ must be the same string that X509Certificate2
            // gives for the file.
            Assert.Equal(certificado.GetExpirationDateString(), Genericos.retornaValidadeCertificado(Cliente.Cnpj));
            Assert.Equal(Cliente.Cnpj + ".pfx", TmdfeParam.ParamGer.seriecertificado);
            // The stored password is encrypted; decrypting it must give back the certificate
            // password.
            Assert.Equal(Cliente.SenhaCertificado, new EmissorMDFe.Entidades.Criptografia().Desencripta(TmdfeParam.ParamGer.senhacert));
        }

        [Fact]
        public void Datas_do_XML_convertidas_nos_dois_sentidos()
        {
            // The direction of ConverteData depends on the input: dd/MM/yyyy becomes yyyy-MM-dd
            // and the other way round.
            Assert.Equal("2027-01-15", Genericos.ConverteData("15/01/2027"));
            Assert.Equal("15/01/2027", Genericos.ConverteData("2027-01-15"));
            // ConverteDataHoradh adds the T separator and no offset.
            Assert.Equal("2027-01-15T08:30:00", Genericos.ConverteDataHoradh("15/01/2027 08:30:00"));
        }

        [Fact]
        public void MDFe_fora_do_schema_nao_e_enviado()
        {
            // With no driver, the road modal XML must fail schema validation before anything is
            // sent.
            int id = Manifesto.Grava(m => m.gravacondutor.Clear());
            string nRec = "", erro = "";
            Assert.False(new mdfeRecepcaoLote(id).envia(ref nRec, ref erro));
            // The error must name both the failing schema file and the missing element.
            Assert.Contains("mdfeModalRodoviario_v3.00.xsd", erro);
            Assert.Contains("condutor", erro);
            // A manifest that fails validation leaves no XML row, and its status stays 1.
            Assert.Empty(Cliente.Linhas("select idmdfe from mdfexml where idmdfe = @p0", id));
            Assert.Equal(1, Manifesto.Status(id));
        }

        [Fact]
        public void Sem_certificado_nada_e_assinado_nem_enviado()
        {
            int id = Manifesto.Grava();
            string pfx = Path.Combine(Cliente.Pasta, "certificados", Cliente.Cnpj + ".pfx");
            // The .pfx file is renamed so the send cannot find it; the finally block renames it
            // back so later tests find it again.
            File.Move(pfx, pfx + ".fora");
            try
            {
                string nRec = "", erro = "";
                Assert.False(new mdfeRecepcaoLote(id).envia(ref nRec, ref erro));
                // The send must stop before signing: it returns false with this error prefix and
                // stores no XML.
                Assert.StartsWith("Certificado não encontrado.", erro);
                Assert.Empty(Cliente.Linhas("select idmdfe from mdfexml where idmdfe = @p0", id));
            }
            finally
            {
                File.Move(pfx + ".fora", pfx);
            }
        }
    }
}
