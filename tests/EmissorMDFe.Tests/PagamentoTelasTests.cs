/*
 * Drives the freight payment event screens by simulated clicks and typing. Each step is checked
 * against the messages Cliente.Mensagens collects, the grids the screens fill and, after
 * confirmation, the stored event, its XML and the payment, component and instalment rows.
 * Pagamento fills one payment form and adds a component, causing two validation errors on purpose
 * along the way. The first test sends the manifest before opening the event, because the screen
 * reads the stored protocol. The second checks that payments kept in FrmEventoPag's static lists
 * are emptied when the screen closes without sending.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>
    /// The payment event as frmGerenciaMDFe opens it: FrmEventoPag, whose payments come from
    /// FrmPagamentosFrete with FrmComponentesPag and FrmPagamentoPrazoFrete, sent to the SEFAZ
    /// stand-in and stored through MDFe_api.
    /// </summary>
    public class PagamentoTelasTests
    {
        public PagamentoTelasTests()
        {
            // xUnit builds a new instance for each test, so Cliente.Inicia runs before every test.
            Cliente.Inicia();
        }

        /// <summary>Fills the payment screen (responsible, contract, form of payment, bank, which is required) and adds a component of pvalor.</summary>
        static void Pagamento(FrmPagamentosFrete ppag, int pforma, string padiantamento, string pvalorComp)
        {
            Tela.Campo<RadioButton>(ppag, "rbCNPJ").PerformClick();
            Tela.Digita(ppag, "mktCNPJPagamentosFrete", "11222333000181");
            Tela.Digita(ppag, "txtNomeResp", "Contratante SA");
            Tela.Digita(ppag, "txtValorContrato", "1000,00");
            Tela.Campo<ComboBox>(ppag, "cbFormaPagamento").SelectedValue = pforma;
            Tela.Digita(ppag, "txtValorAdiantamento", padiantamento);
            // Confirming before the bank and agency are typed causes the first expected error. The
            // form stays open so they can be filled next.
            Tela.Clica(ppag, "btConfirma");
            Tela.Digita(ppag, "txtNumeroBanco", "001");
            Tela.Digita(ppag, "txtNumeroAgencia", "1234");
            Tela.Clica(ppag, "btIncluirComp");
            FrmComponentesPag comp = ppag.frm_FrmComponentesPagamento;
            // Confirming before a component type is chosen causes the second expected error.
            Tela.Clica(comp, "btConfirma");
            Tela.Campo<ComboBox>(comp, "cbTipoComponente").SelectedValue = 1;
            Tela.Digita(comp, "txtValorComponente", pvalorComp);
            Tela.Clica(comp, "btConfirma");
            // Exactly these two messages, in this order, must come out of the fill; any other
            // message from these steps fails the test.
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento do Número e Agência do Banco ou do CNPJ da Instituição de Pagamento Eletrônico do Frete''!",
                "Erro: Obrigatório o preenchimento do Campo Tipo Componente !" }, Cliente.Mensagens());
        }

        [Fact]
        public void Pagamento_a_prazo_enviado_a_SEFAZ_e_gravado()
        {
            int id = Manifesto.Grava(), status = 0;
            // The event needs an authorized manifest, so it is sent first; on failure the
            // collected messages become the assert text.
            Assert.True(new enviaMDFe(id).enviaSefaz(ref status), string.Join("\n", Cliente.Mensagens()));
            // Discards the messages left from sending so the later asserts see only the event
            // screen's own.
            Cliente.Mensagens();
            FrmEventoPag evento = Tela.Abre(new FrmEventoPag(id, id.ToString(), Manifesto.Chave(id), "3", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")));
            string nProt = Cliente.Linhas("select paravalor from mdfehistretorno where idmdfe = @p0 and paramcod = 'nProt'", id)[0][0];
            // The screen takes the protocol from the value stored by the send and starts the
            // sequence at 1.
            Assert.Equal(new[] { nProt, "1" }, new[] { "txtProtocolo", "txtNumSequencia" }.Select(c => Tela.Campo<Control>(evento, c).Text));
            // An empty confirm gives the first alert. After the trips are typed, the confirm still
            // fails for lack of a payment, giving the second.
            Tela.Clica(evento, "btConfirma");
            Tela.Digita(evento, "txtqdtviagens", "1");
            Tela.Digita(evento, "txtnroViagem", "1");
            Tela.Clica(evento, "btConfirma");
            Assert.Equal(new[] { "Alerta: Obrigatório o preenchimento do Campo Quantidade Viagens''!",
                "Alerta: Obrigatório o preenchimento das Informações de Pagamento do Frete''!" }, Cliente.Mensagens());

            // a cash payment included, then deleted
            Tela.Clica(evento, "btIncluirInfPag");
            FrmPagamentosFrete pag = evento.frm_FrmPagamentosFrete;
            // Form 0 with no advance shows in the grid as "Pagamento à Vista".
            Pagamento(pag, 0, "", "1000,00");
            Tela.Clica(pag, "btConfirma");
            DataGridView pagamentos = Tela.Campo<DataGridView>(evento, "dgvEvenPagamentosFrete");
            Assert.Equal("11222333000181 Pagamento à Vista", pagamentos.Rows[0].Cells["CPF_CNPJ_Resp"].Value + " " + pagamentos.Rows[0].Cells["Inf_Form"].Value);
            Tela.Clica(evento, "BtExcluirInfPag");
            Assert.Equal(0, pagamentos.RowCount);

            // on credit: an advance of 100,00 and one instalment of the 900,00 left
            Tela.Clica(evento, "btIncluirInfPag");
            pag = evento.frm_FrmPagamentosFrete;
            // Form 1 with an advance of 100,00 on a contract of 1000,00 leaves 1000,00 − 100,00 =
            // 900,00 to split into instalments.
            Pagamento(pag, 1, "100,00", "1000,00");
            // Confirming before any instalment is added gives the first error expected below.
            Tela.Clica(pag, "btConfirma");
            Tela.Clica(pag, "BtIncluirPagamentoPrazo");
            FrmPagamentoPrazoFrete prazo = pag.frm_FrmPagamentoPrazoFrete;
            Assert.Equal(new[] { "1", "900,00", "900,00" }, new[] { "txtNumeroParcela", "txtSaldo", "txtValorParcela" }.Select(c => Tela.Campo<Control>(prazo, c).Text));
            // Four failed confirms come first: an empty date, a date before the emission date,
            // then 950,00 against the 900,00 balance. Typing 900,00 lets the fourth confirm close
            // the form.
            Tela.Clica(prazo, "btConfirma");
            Tela.Digita(prazo, "mtbDataVencimento", "01/01/2020");
            Tela.Clica(prazo, "btConfirma");
            Tela.Digita(prazo, "mtbDataVencimento", "15/01/2027");
            Tela.Digita(prazo, "txtValorParcela", "950,00");
            Tela.Clica(prazo, "btConfirma");
            Tela.Digita(prazo, "txtValorParcela", "900,00");
            Tela.Clica(prazo, "btConfirma");
            Assert.True(prazo.IsDisposed);
            Assert.Equal(new[] { "Erro: É necessário informar: Informação Pagamento a Prazo para Ind. Forma de Pagamento: Pagamento à Prazo!",
                "Erro no campo Data: Data de Vencimento '  /  /' inválida!",
                "Erro no campo Data: Data de Vencimento anterior à Data de Emissão do MDF-e (" + DateTime.Now.ToString("dd/MM/yyyy") + ")!",
                "Erro: Valor da Parcela maior que o Saldo a Parcelar 900,00!" }, Cliente.Mensagens());
            DataGridViewRow parcela = Tela.Campo<DataGridView>(pag, "dgvParcela").Rows.Cast<DataGridViewRow>().Single();
            Assert.Equal(new object[] { "1", "15/01/2027", "900,00" }, new[] { "Numero_Parcela", "Data_Ven", "Valor_Par" }.Select(c => parcela.Cells[c].Value));
            Tela.Clica(pag, "btConfirma");
            Assert.True(pag.IsDisposed);

            // EDITAR shows the payment with its document, components and instalments
            Tela.Clica(evento, "btEditarInfPag");
            pag = evento.frm_FrmPagamentosFrete;
            // Lets the edit form finish loading its fields before they are read.
            Application.DoEvents();
            Assert.True(Tela.Campo<Control>(pag, "mktCNPJPagamentosFrete").Visible);
            // The stored CNPJ comes back through the mask as 11.222.333/0001-81.
            Assert.Equal(new[] { "11.222.333/0001-81", "Pagamento à Prazo", "100,00" }, new[] { "mktCNPJPagamentosFrete", "cbFormaPagamento", "txtValorAdiantamento" }.Select(c => Tela.Campo<Control>(pag, c).Text));
            Assert.Equal(new[] { 1, 1 }, new[] { "dgvCompPag", "dgvParcela" }.Select(g => Tela.Campo<DataGridView>(pag, g).RowCount));
            Tela.Clica(pag, "btSair");

            // Confirming the event now sends it and stores the result.
            Tela.Clica(evento, "btConfirma");
            Assert.Equal(new[] { "Inclusão de Operação Pagamento: Operação Pagamento incluída com Sucesso!" }, Cliente.Mensagens());
            // Single fails if the send stored no event of this type or more than one.
            string[] ev = Cliente.Linhas("select e.idevento, e.idstatus, x.xmlmdfe from mdfeevento e join mdfexmlevento x on x.idevento = e.idevento where e.idmdfe = @p0 and e.tpevento = 110116", id).Single();
            Assert.Equal("4", ev[1]);
            // The typed decimal commas become points with two places. The instalment number is
            // padded to three digits, and the date is written as yyyy-MM-dd.
            Assert.Contains("<infPag><xNome>Contratante SA</xNome><CNPJ>11222333000181</CNPJ><Comp><tpComp>01</tpComp><vComp>1000.00</vComp></Comp><vContrato>1000.00</vContrato>"
                + "<indPag>1</indPag><vAdiant>100.00</vAdiant><infPrazo><nParcela>001</nParcela><dVenc>2027-01-15</dVenc><vParcela>900.00</vParcela></infPrazo>"
                + "<infBanc><codBanco>001</codBanco><codAgencia>1234</codAgencia></infBanc></infPag>", ev[2]);
            // The stored amounts lose their decimals (1000, 100), and each row points at the event
            // by its id.
            Assert.Equal(new[] { "1", "Contratante SA", "11222333000181", "1000", "1", "001", "1234", "100", ev[0] },
                Cliente.Linhas("select seq_pagfrete, xnome, cpf_cnpj, vcontrato, tpforpag, num_banco, ag_banco, vadiant, idevento from mdfepagfrete where idmdfe = @p0", id).Single());
            Assert.Equal(new[] { "1", "1", "1000", ev[0] }, Cliente.Linhas("select seq_pagfrete, tpcomp, vcomp, idevento from mdfecomppag where idmdfe = @p0", id).Single());
            // The due date is stored as yyyyMMdd, 15/01/2027 becoming 20270115.
            Assert.Equal(new[] { "1", "1", "20270115", "900", ev[0] }, Cliente.Linhas("select seq_pagfrete, num_parc, dt_vencimento, vparcpag, idevento from mdfeparcpag where idmdfe = @p0", id).Single());
            Tela.Clica(evento, "btSair");
        }

        [Fact]
        public void Pagamentos_nao_enviados_descartados_ao_fechar()
        {
            // The event is built from a stored manifest that is never sent, with placeholder key
            // and date; the delegate runs while the screen is open.
            FrmEventoPag evento = new FrmEventoPag(Manifesto.Grava(), "1", "", "3", "");
            Tela.Modal(evento, delegate
            {
                // Two payments on credit, each of 500,00 with no advance and one instalment due
                // 15/01/2027.
                for (int i = 0; i < 2; i++)
                {
                    Tela.Clica(evento, "btIncluirInfPag");
                    Pagamento(evento.frm_FrmPagamentosFrete, 1, "", "500,00");
                    Tela.Clica(evento.frm_FrmPagamentosFrete, "BtIncluirPagamentoPrazo");
                    Tela.Digita(evento.frm_FrmPagamentosFrete.frm_FrmPagamentoPrazoFrete, "mtbDataVencimento", "15/01/2027");
                    Tela.Clica(evento.frm_FrmPagamentosFrete.frm_FrmPagamentoPrazoFrete, "btConfirma");
                    Tela.Clica(evento.frm_FrmPagamentosFrete, "btConfirma");
                }
                Assert.Equal(2, FrmEventoPag.listaPagFrete.Count);

                // the second payment's component and instalment, both sequence 1 as the first's, deleted
                DataGridView pagamentos = Tela.Campo<DataGridView>(evento, "dgvEvenPagamentosFrete");
                // Selecting the second row makes EDITAR open the second payment.
                pagamentos.CurrentCell = pagamentos.Rows[1].Cells["CPF_CNPJ_Resp"];
                Tela.Clica(evento, "btEditarInfPag");
                Tela.Clica(evento.frm_FrmPagamentosFrete, "BtExcluirComp");
                Tela.Clica(evento.frm_FrmPagamentosFrete, "BtExcluirPagamento");
                // Only the first payment's entries remain, although both carried sequence 1.
                // Deletion therefore removes the entries of the edited payment and keeps the other
                // payment's entries with the same number.
                Assert.Equal(new[] { 1 }, FrmEventoPag.listaCompPag.Select(c => c.seq_pagfrete));
                Assert.Equal(new[] { 1 }, FrmEventoPag.listaParcelaPag.Select(c => c.seq_pagamentofrete));
                Tela.Clica(evento.frm_FrmPagamentosFrete, "btSair");
                Tela.Clica(evento, "btSair");
            });
            // Leaving with btSair empties the static lists, so they carry nothing into the next
            // use of the screen.
            Assert.Empty(FrmEventoPag.listaPagFrete);
            Assert.Empty(FrmEventoPag.listaCompPag);
        }
    }
}
