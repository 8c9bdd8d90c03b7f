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
            Cliente.Inicia();
        }

        [Fact]
        public void NFes_do_ERP_filtradas_e_selecionadas()
        {
            FrmNFeDms tela = Tela.Abre(new FrmNFeDms());
            Cliente.Mensagens();
            Tela.Clica(tela, "btnAplica");
            Assert.Equal(new[] { "Erro: Obrigatório o preenchimento de pelo um campo do filtro !" }, Cliente.Mensagens());

            Tela.Digita(tela, "txtSerieNFe", "3");
            Tela.Digita(tela, "dtDataEmissaoIni", "07/03/2024");
            Tela.Clica(tela, "btnAplica");
            DataGridView grade = Tela.Campo<DataGridView>(tela, "dgvNFe");
            Assert.Equal(new[] { "31240312345678000276550030000002021000002021" }, grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ChaveAcesso"].Value.ToString().Trim()));

            Tela.Digita(tela, "dtDataEmissaoIni", "");
            Tela.Clica(tela, "btnAplica");
            Assert.Equal(2, grade.Rows.Count);
            grade.ClearSelection();
            grade.Rows[0].Selected = true;
            grade.Rows[1].Selected = true;
            Tela.Clica(tela, "btSeleciona");
            Assert.True(tela.IsDisposed);
            Assert.Equal(new[] { "31240312345678000276550030000002011000002016 55666777000181 700,00", "31240312345678000276550030000002021000002021 33444555000181 405,00" },
                tela.listaNFe.Select(n => n.ChaveAcesso + " " + n.CPFCNPJDestinatario + " " + n.Valor.ToString("N2")).OrderBy(n => n));
        }
    }
}
