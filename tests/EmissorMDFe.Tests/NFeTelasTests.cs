/*
 * Drives two NF-e screens as a user would, through Tela's click and typing helpers, and checks
 * both the messages the screens raise and the data they hand back. The first test filters NF-es
 * from the ERP and returns a selection. The second types an NF-e by hand and adds a transport unit
 * with a seal and a sealed load unit, then checks the sequence numbers in the lists the screen
 * exposes. Each test calls Cliente.Mensagens right after opening a screen to discard earlier
 * messages, so later assertions see only the messages from their own steps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using api.Entidades;
using Xunit;

namespace EmissorMDFe.Tests
{
    /// <summary>The NF-e screens the emit screen opens: FrmNFeDms (NF-es from the ERP) and FrmNFeManutencao with FrmUnidTransporte.</summary>
    public class NFeTelasTests
    {
        public NFeTelasTests()
        {
            // xUnit builds a new instance for every test, so Cliente.Inicia runs before each one.
            Cliente.Inicia();
        }

        [Fact]
        public void NFes_do_ERP_filtradas_e_selecionadas()
        {
            FrmNFeDms tela = Tela.Abre(new FrmNFeDms());
            Cliente.Mensagens();
            Tela.Clica(tela, "btnAplica");
            // With every filter field empty, btnAplica does not search and raises this single
            // error.
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento de pelo um campo do filtro !" }, Cliente.Mensagens());

            // Series 3 together with emission date 07/03/2024 narrows the ERP list to exactly one
            // NF-e.
            Tela.Digita(tela, "txtSerieNFe", "3");
            Tela.Digita(tela, "dtDataEmissaoIni", "07/03/2024");
            Tela.Clica(tela, "btnAplica");
            DataGridView grade = Tela.Campo<DataGridView>(tela, "dgvNFe");
            Assert.Equal(new[] { "31240312345678000276550030000002021000002021" }, grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChaveAcesso"].Value.ToString().Trim()));

            // Clearing the date leaves series 3 as the only filter, which returns two NF-es.
            Tela.Digita(tela, "dtDataEmissaoIni", "");
            Tela.Clica(tela, "btnAplica");
            Assert.Equal(2, grade.Rows.Count);
            grade.ClearSelection();
            grade.Rows[0].Selected = true;
            grade.Rows[1].Selected = true;
            // btSeleciona hands the selected rows to listaNFe and closes the screen, which the
            // IsDisposed check confirms.
            Tela.Clica(tela, "btSeleciona");
            Assert.True(tela.IsDisposed);
            // The result is sorted before comparing, so the order of selection does not matter.
            // Values are formatted with N2, which gives "700,00".
            Assert.Equal(new[] { "31240312345678000276550030000002011000002016 55666777000181 700,00", "31240312345678000276550030000002021000002021 33444555000181 405,00" },
                tela.listaNFe.Select(n => n.ChaveAcesso + " " + n.CPFCNPJDestinatario + " " + n.Valor.ToString("N2")).OrderBy(n => n));
        }

        [Fact]
        public void NFe_digitada_com_unidade_de_transporte_lacres_e_unidade_de_carga()
        {
            FrmNFeManutencao tela = Tela.Abre(new FrmNFeManutencao(7, 1, true));
            Cliente.Mensagens();
            // Three confirmations give three errors. The first has a blank key. The second has a
            // key that differs only in its last digit from the key accepted next. The third has a
            // destination CNPJ ending 180, where 181 is accepted later.
            Tela.Clica(tela, "btConfirma");
            Tela.Digita(tela, "txtChaveAcesso", "31240312345678000276550030000002011000002010");
            Tela.Clica(tela, "btConfirma");
            Tela.Digita(tela, "txtChaveAcesso", "31240312345678000276550030000002011000002016");
            Tela.Digita(tela, "txtDestinatario", "55666777000180");
            Tela.Clica(tela, "btConfirma");
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento do Campo 'Chave de Acesso'!", "Erro: Chave de Acesso '31240312345678000276550030000002011000002010' inválida!",
                "Erro no Preenchimento do CNPJ: CNPJ '55666777000180', inválido!" }, Cliente.Mensagens());

            // a transport unit with a seal and a sealed load unit
            Tela.Clica(tela, "btIncluirUnidTransp");
            // The unit screen is reached through tela.frm_FrmUnidTransporte after
            // btIncluirUnidTransp opens it.
            FrmUnidTransporte unidade = tela.frm_FrmUnidTransporte;
            // Confirming with no type raises the first 'Tipo' error. After type 1 is chosen,
            // confirming with no identification raises the 'Identificação' error.
            Tela.Clica(unidade, "btConfirma");
            Tela.Campo<ComboBox>(unidade, "cbTipoUnidTransp").SelectedValue = 1;
            Tela.Clica(unidade, "btConfirma");
            Tela.Digita(unidade, "txtIdUnidTransp", "ABC1234");
            Tela.Digita(unidade, "txtQtdRat", "10,5");
            Tela.Digita(unidade, "txtLacreTransp", "LT1");
            Tela.Clica(unidade, "btIncluirLacreTransp");
            // Adding a load seal before any load unit exists raises "Selecione a Unidade de
            // Carga". Adding a load unit with only its id then raises the second 'Tipo' error, and
            // the unit is added once type 1 is set.
            Tela.Clica(unidade, "btIncluirLacreCarga");
            Tela.Digita(unidade, "txtIdUnidCarga", "CONT1");
            Tela.Clica(unidade, "btIncluirUnidCarga");
            Tela.Campo<ComboBox>(unidade, "cbTipoUnidCarga").SelectedValue = 1;
            Tela.Digita(unidade, "txtQtdRatCarga", "5");
            Tela.Clica(unidade, "btIncluirUnidCarga");
            Tela.Digita(unidade, "txtLacreCarga", "LC1");
            Tela.Clica(unidade, "btIncluirLacreCarga");
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento do Campo 'Tipo'!", "Erro: Obrigatório o preenchimento do Campo 'Identificação'!",
                "Erro: Selecione a Unidade de Carga do lacre!", "Erro: Obrigatório o preenchimento do Campo 'Tipo'!" }, Cliente.Mensagens());
            Tela.Clica(unidade, "btConfirma");
            Assert.True(unidade.IsDisposed);
            DataGridViewRow linha = Tela.Campo<DataGridView>(tela, "dgvUnidTransp").Rows.Cast<DataGridViewRow>().Single();
            // The text "10,5" is stored as the decimal 10.5m. The row also counts one load unit
            // and one seal.
            Assert.Equal(new object[] { "Rodoviário Tração", "ABC1234", 10.5m, 1, 1 }, new[] { "tipoTransp", "Identificacao", "QtdRateada", "qtdUnidCarga", "QdtLacre" }.Select(c => linha.Cells[c].Value));

            // EDITAR shows the unit; FECHAR keeps it as it was
            Tela.Clica(tela, "btEditarUnidTransp");
            unidade = tela.frm_FrmUnidTransporte;
            // Editing reloads the unit and shows the quantity with three decimals, so 10.5 appears
            // as "10,500".
            Assert.Equal(new[] { "Rodoviário Tração", "ABC1234", "10,500" }, new[] { "cbTipoUnidTransp", "txtIdUnidTransp", "txtQtdRat" }.Select(c => Tela.Campo<Control>(unidade, c).Text));
            Assert.Equal("LC1", Tela.Campo<DataGridView>(unidade, "dgvLacreCarga").Rows[0].Cells[0].Value);
            // The load unit is deleted and the screen is then left with btSair. The later lists
            // still hold CONT1 and LC1, so the deletion is discarded.
            Tela.Clica(unidade, "btExcluirUnidCarga");
            Tela.Clica(unidade, "btSair");

            Tela.Digita(tela, "dtDataEmissao", "06/03/2024");
            Tela.Digita(tela, "txtDestinatario", "55666777000181");
            Tela.Digita(tela, "txtValor", "700,00");
            // With date, a valid CNPJ and a value filled in, confirming raises no message and
            // closes the screen.
            Tela.Clica(tela, "btConfirma");
            Assert.Empty(Cliente.Mensagens());
            Assert.True(tela.IsDisposed);
            DadosNFe nfe = tela.listaNFe.Single();
            Assert.Equal("31240312345678000276550030000002011000002016 06/03/2024 55666777000181 700,00 1", nfe.ChaveAcesso + " " + nfe.Emissao.Trim() + " " + nfe.CPFCNPJDestinatario + " " + nfe.Valor.ToString("N2") + " " + nfe.seqnfe);
            TcUnidTransp unid = tela.listaUnidTransp.Single();
            // The 7 comes from the constructor's first argument. The NF-e, unit and type all start
            // at 1, and qtdrat keeps its comma text form "10,5".
            Assert.Equal("7 1 1 1 ABC1234 10,5", string.Join(" ", unid.idMDFe, unid.seq_nfe, unid.seq_unidtranspnfe, unid.tpunidtransp, unid.idunidtransp, unid.qtdrat));
            Assert.Equal("7 1 1 1 LT1", tela.listaLacreUnidTranspMan.Select(l => string.Join(" ", l.idMDFe, l.seq_nfe, l.seq_unidtransp, l.seq_LacUnidCarga, l.nlacre)).Single());
            Assert.Equal("7 1 1 1 1 CONT1 5", tela.listaUnidCarga.Select(u => string.Join(" ", u.idMDFe, u.seq_nfe, u.seq_unidtransp, u.seq_unidcarga, u.tpUnidCarga, u.idUnidCarga, u.qtdRat)).Single());
            // The load seal carries the whole chain of sequences: manifest, NF-e, transport unit,
            // load unit and seal.
            Assert.Equal("7 1 1 1 1 LC1", tela.listaLacreUnidCarga.Select(l => string.Join(" ", l.idMDFe, l.seq_nfe, l.seq_unidtransp, l.seq_UnidCarga, l.seq_LacUnidCarga, l.nlacre)).Single());
        }
    }
}
