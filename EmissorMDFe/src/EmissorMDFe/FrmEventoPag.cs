/*
 * Collects freight payment entries for an already issued MDF-e, sends them as a payment-inclusion
 * event, and then stores them through the API. The constructor asks the API for the next event id,
 * the next event sequence number and the last protocol number, and fills the read-only header
 * boxes. Include and Edit open one FrmPagamentosFrete at a time. When that form is disposed, each
 * payment it returns either overwrites the grid row with the same sequence or is appended to the
 * grid and to the static lists. Confirm checks the trip fields and sends the event with the three
 * static lists; only on success does it serialize copies of them for GravaEvInfPag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EmissorMDFe
{
    /// <summary>
    /// <c>FrmEventoPag</c> Classe que recebe os dados do novo pagamento,que provem de outra tela, e os envia ao servidor 
    /// </summary>
    public class FrmEventoPag : Form
    {
        /// <summary>
        /// Event type code for this form. It is used both to ask for the next sequence number and
        /// as tpEvento of the sent event.
        /// </summary>
        private const int INCLUI_PAGAMENTO = 110116;
        private int id_MDFe = 0;
        /// <summary>
        /// Filled by BuscaProxEvento in the constructor. Only Include passes it to the payment
        /// form; Edit passes 0.
        /// </summary>
        private int idEvento = 0;
        private string numero_MDFe = "";
        private string chaveacesso = "";
        private string serieMDFe = "";
        /// <summary>
        /// Non-null while a payment form opened from here is still alive. Include and Edit do
        /// nothing while it is set, and the Disposed handler resets it to null.
        /// </summary>
        public FrmPagamentosFrete frm_FrmPagamentosFrete = null;

        /// <summary>
        /// Static, so these lists are shared by every instance of this form and outlive it. The
        /// payment form receives the parcel and component lists, and BtSairClick empties them on
        /// exit.
        /// </summary>
        public static List<api.Entidades.TcPagFrete> listaPagFrete = new List<api.Entidades.TcPagFrete>();
        public static List<api.Entidades.TcCompPag> listaCompPag = new List<api.Entidades.TcCompPag>();
        public static List<api.Entidades.TcParcPag> listaParcelaPag = new List<api.Entidades.TcParcPag>();

        /// <summary>
        /// Static and overwritten by each constructor call. Include hands it to the payment form.
        /// </summary>
        static string gidtemissao;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtChaveAcesso;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btConfirma;
        private System.Windows.Forms.Button btSair;
        private System.Windows.Forms.Label lbNumeroSequencia;
        private System.Windows.Forms.TextBox txtNumSequencia;
        private System.Windows.Forms.Button btIncluirInfPag;
        private System.Windows.Forms.Button btEditarInfPag;
        private System.Windows.Forms.Button BtExcluirInfPag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Seq_Pag;
        private System.Windows.Forms.DataGridViewTextBoxColumn CNPJ_Inst;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ag_Banco;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num_Banco;
        private System.Windows.Forms.DataGridViewTextBoxColumn Inf_Form;
        private System.Windows.Forms.DataGridViewTextBoxColumn Valor_Contrato;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id_Estran;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nome_Resp;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPF_CNPJ_Resp;
        /// <summary>
        /// Row r of this grid is expected to show listaPagFrete[r]. The Disposed handler updates
        /// the list by grid row index.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvEvenPagamentosFrete;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbNumeroViagem;
        private System.Windows.Forms.TextBox txtnroViagem;
        private System.Windows.Forms.Label lbNumero;
        private System.Windows.Forms.TextBox txtNumeroMDFe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProtocolo;
        private System.Windows.Forms.Label lbqtviagens;
        private System.Windows.Forms.TextBox txtqdtviagens;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn vadiant;

        /// <summary>
        /// <c>FrmEventoPag</c> Construtor da classe  
        /// </summary>
        /// <param name="id_Mdfe"></param>
        /// <param name="numeroMDFe"></param>
        /// <param name="chaveAcesso"></param>
        /// <param name="serieMdfe"></param>
        /// <param name="idtemissao"></param>
        public FrmEventoPag(int id_Mdfe, String numeroMDFe, String chaveAcesso,string serieMdfe, string idtemissao)
		{
            // Must run first, because the lines below write into text boxes created here.
            InitializeComponent();
            
			id_MDFe = id_Mdfe;
			numero_MDFe = numeroMDFe;
			chaveacesso = chaveAcesso;
            serieMDFe = serieMdfe;
            gidtemissao = idtemissao;

            // Buscar Próximo ID evento
            api.Entidades.TcRetorno.Retorno valor = new api.Entidades.TcRetorno.Retorno();
            Genericos.GravaLog("api.BuscaProxEvento()");
            // The event id comes back as text in Codigo. Convert.ToInt32 gives 0 for a null Codigo
            // and throws if the text is not numeric.
            string retorno = Genericos.apiMDFe.BuscaProxEvento(Genericos.dadosEmitente.Cnpj.Trim());
            valor = api.Entidades.TcRetorno.Deserializa(retorno);
            idEvento = Convert.ToInt32(valor.Codigo);


            // Buscar Próximo número Sequencia do Evento
            api.Entidades.TcRetorno.Retorno valorSeqEvento = new api.Entidades.TcRetorno.Retorno();
            // The sequence number is requested per emitter CNPJ, MDF-e id and event type.
            string retornoSeqEvento = Genericos.apiMDFe.BuscaProxNseqEvento(Genericos.dadosEmitente.Cnpj.Trim(), id_MDFe, INCLUI_PAGAMENTO);
            valorSeqEvento = api.Entidades.TcRetorno.Deserializa(retornoSeqEvento);

            // An empty MgsErro, like a missing one, means success and fills the sequence box,
            // which BtConfirmaClick later converts to an integer.
            if (!string.IsNullOrEmpty(valorSeqEvento.MgsErro))
            {
                if (!valorSeqEvento.MgsErro.Equals(""))
                {
                    // On error the sequence box stays empty and the form still opens.
                    MessageBox.Show("Erro ao buscar próxima sequência de Evento '" + valorSeqEvento.MgsErro + "'!", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                txtNumSequencia.Text = valorSeqEvento.Codigo;
            }
            // Informações do Mdfe

            txtSerie.Text = serieMDFe;
			txtNumeroMDFe.Text = numero_MDFe;
			txtChaveAcesso.Text = chaveacesso;

            api.Entidades.TcHistEvenRetorno prot = new api.Entidades.TcHistEvenRetorno();
            // Asks for the last stored nProt parameter of this MDF-e. If deserialization yields
            // null, the protocol box stays empty, and BtConfirmaClick sends that empty text as
            // nProt.
            string ret = Genericos.apiMDFe.OpRetornaUltParam(Genericos.dadosEmitente.Cnpj, id_MDFe,"nProt");
            prot = api.Entidades.TcHistEvenRetorno.Deserializa(ret);

            if (prot != null)
            {
                txtProtocolo.Text = prot.pParam;
            }
        }

        /// <summary>
        /// <c>BtIncluirInfPagClick</c> Criação de novo pagamento da operação atual
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void BtIncluirInfPagClick(object sender, EventArgs e)
        {
            // Allows only one payment form at a time. Clicks do nothing until the Disposed handler
            // clears this field.
            if (frm_FrmPagamentosFrete == null)
            {
                int seqpagamento = 0;
                int idmdfe = id_MDFe;

                // The next sequence is the last grid row's Seq_Pag plus one, so rows 1, 2, 5 give
                // 6. The last row is used, not the largest value, so rows 1, 5, 2 give 3. An empty
                // grid starts at 1.
                if (dgvEvenPagamentosFrete.RowCount > 0) // obtém a proxima sequência caso o grid tenha linhas 
                {
                    // Moving CurrentCell to the last row changes the user's selection, so that
                    // CurrentRow reads that row.
                    dgvEvenPagamentosFrete.CurrentCell = dgvEvenPagamentosFrete.Rows[dgvEvenPagamentosFrete.Rows.Count - 1].Cells[0];
                    seqpagamento = Convert.ToInt32(dgvEvenPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value.ToString().Trim()) + 1;
                }
                else
                {
                    seqpagamento = 1;
                }

                // Include passes the emission type, no payment, the shared parcel and component
                // lists, and the event id fetched in the constructor.
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seqpagamento, gidtemissao, null, null, listaParcelaPag, listaCompPag, idEvento);
                // Show is modeless, so this method returns at once. Results come back only through
                // this Disposed subscription.
                frm_FrmPagamentosFrete.Disposed += new EventHandler(frm_FrmPagamentosFrete_Disposed);
                frm_FrmPagamentosFrete.Show();
            }
        }

        /// <summary>
        /// <c>BtEditarInfPagClick</c> Alteração do pagamento selecionado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtEditarInfPagClick(object sender, EventArgs e)
        {
            if (frm_FrmPagamentosFrete == null)
            {
                int idmdfe = id_MDFe;
                int seq_pagamentosFrete = 0;
                var pagfrete = new api.Entidades.TcPagFrete();

                // With no rows the sequence stays 0 and no payment is built, so the payment form
                // receives null.
                if (dgvEvenPagamentosFrete.RowCount > 0)
                {
                    seq_pagamentosFrete = Convert.ToInt32(dgvEvenPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value.ToString().Trim());
                }

                bool valorEncontrado = listaPagFrete.Exists(x => x.seq_pagamentos == seq_pagamentosFrete);

                if (valorEncontrado == false)
                {
                    List<api.Entidades.TcPagFrete> listPagFreteRetorno = new List<api.Entidades.TcPagFrete>();
                    listPagFreteRetorno = listaPagFrete;
                    pagfrete = null;
                }
                else
                    pagfrete = null;

                // pagfrete is null after both branches of the test above. The payment passed on is
                // therefore always rebuilt from the selected grid row whenever the grid has rows.
                if ((pagfrete == null) && (dgvEvenPagamentosFrete.RowCount > 0))
                {
                    pagfrete = new api.Entidades.TcPagFrete();
                    pagfrete.idMDFe = idmdfe;
                    pagfrete.seq_pagamentos = seq_pagamentosFrete;
                    // Each cell is read with ToString, so every listed cell of the selected row
                    // must hold a value. Only the payment form description comes from the grid,
                    // not the code ind_forma_pag.
                    pagfrete.cpf_cnpj = dgvEvenPagamentosFrete.CurrentRow.Cells["CPF_CNPJ_Resp"].Value.ToString().Trim();
                    pagfrete.nome_resp = dgvEvenPagamentosFrete.CurrentRow.Cells["Nome_Resp"].Value.ToString().Trim();
                    pagfrete.id_estran = dgvEvenPagamentosFrete.CurrentRow.Cells["ID_Estran"].Value.ToString().Trim();
                    pagfrete.valor_contrato = dgvEvenPagamentosFrete.CurrentRow.Cells["Valor_Contrato"].Value.ToString().Trim();
                    pagfrete.ind_forma_pag_desc = dgvEvenPagamentosFrete.CurrentRow.Cells["Inf_Form"].Value.ToString().Trim();
                    pagfrete.numero_banco = dgvEvenPagamentosFrete.CurrentRow.Cells["Num_Banco"].Value.ToString().Trim();
                    pagfrete.ag_banco = dgvEvenPagamentosFrete.CurrentRow.Cells["Ag_Banco"].Value.ToString().Trim();
                    pagfrete.cnpj_inst = dgvEvenPagamentosFrete.CurrentRow.Cells["CNPJ_Inst"].Value.ToString().Trim();
                    pagfrete.vadiant = dgvEvenPagamentosFrete.CurrentRow.Cells["Vadiant"].Value.ToString().Trim();
                }
                // Unlike Include, Edit passes no emission type and event id 0, and passes the
                // MDF-e id as text.
                frm_FrmPagamentosFrete = new FrmPagamentosFrete(seq_pagamentosFrete, null, pagfrete, idmdfe.ToString(), listaParcelaPag, listaCompPag, 0);
                frm_FrmPagamentosFrete.Disposed += new EventHandler(frm_FrmPagamentosFrete_Disposed);
                frm_FrmPagamentosFrete.Show();
            }
        }

        /// <summary>
        /// <c>BtExcluirInfPagClick</c> Exclui o pagamento selecionado na tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtExcluirInfPagClick(object sender, EventArgs e)
        {
            int totalRows = dgvEvenPagamentosFrete.RowCount;

            // The grid row is removed even when no payment with its sequence is found in
            // listaPagFrete.
            if (totalRows > 0)
            {
                // Skips the placeholder row. That row never appears here, because
                // AllowUserToAddRows is false.
                if (!dgvEvenPagamentosFrete.CurrentRow.IsNewRow)
                {    
                    /// <summary>
                    /// <c>seq_pagamentosFrete</c> Variavel responsável pela chave da exclusão do pagamento
                    /// </summary>
                    int seq_pagamentosFrete = Convert.ToInt32(dgvEvenPagamentosFrete.CurrentRow.Cells["Seq_Pag"].Value.ToString().Trim());
                    //Encontra o pagamento selecionado no grid na lista de pagamento para excluir lista
                    var pagfrete = listaPagFrete.SingleOrDefault(r => r.seq_pagamentos == seq_pagamentosFrete);
                    //exclui o pagamento da lista
                    if (pagfrete != null)
                    {
                        // The lookup above uses SingleOrDefault, which throws
                        // InvalidOperationException if two payments share one sequence.
                        listaPagFrete.Remove(pagfrete);

                        //exclui as parcelas e os componentes relacionados ao pagamento
                        listaParcelaPag = FrmPagamentosFrete.ExcluirParcelaPagamento(seq_pagamentosFrete, listaParcelaPag);
                        // Parcels and components are matched to the payment by its sequence. The
                        // lists the helpers return replace the static fields.
                        listaCompPag = FrmPagamentosFrete.ExcluirCompPagamento(seq_pagamentosFrete, listaCompPag);
                    }
                    //exclui a linha do grid
                    dgvEvenPagamentosFrete.Rows.Remove(dgvEvenPagamentosFrete.CurrentRow);
                }
            }
        }

        /// <summary>
        /// <c>frm_FrmPagamentosFrete_Disposed</c> Após a finalização do form de pagamentos o programa vem para o form atual 
        /// e inicia a atualizaçãod os dados na interface.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		public void frm_FrmPagamentosFrete_Disposed(object sender, EventArgs e)
        {
            //Verifica se a lista de retorno do form é maior que zero
            if (frm_FrmPagamentosFrete.listaPagamentosFrete != null && frm_FrmPagamentosFrete.listaPagamentosFrete.Count > 0)
            {
                // True once the current returned payment has matched a grid row by Seq_Pag. A
                // match overwrites that row; otherwise the payment is appended. Example: grid rows
                // 1 and 2 and returned payments 2 and 3 update row index 1 and append 3.
                bool retorno = false;

                /// <summary>
                /// <c>for(int i = 0;..</c> Variavel responsável pela navegação no form, interage sobre a lista de retorno 
                /// e as linhas do grid para atualizar/acrescentar dados na tela e na lista de dados para envio  
                /// </summary>
                for (int i = 0; i < frm_FrmPagamentosFrete.listaPagamentosFrete.Count; i++)
                {
                    /// <summary>
                    /// <c>for(int r = 0;..</c> Variavel responsável pela navegação sobre as linhas do grid  
                    /// </summary>
                    for (int r = 0; r < dgvEvenPagamentosFrete.Rows.Count; r++)
                    {
                        //Verifica o id_pagamento ja foi alocado no grid para atualizar o mesmo com novos dados.
                        if ((int)dgvEvenPagamentosFrete.Rows[r].Cells["Seq_pag"].Value == frm_FrmPagamentosFrete.listaPagamentosFrete[i].seq_pagamentos)
                        {
                            //Alimenta  a Id_Pagamento  no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Seq_pag"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].seq_pagamentos;

                            //Alimenta o CPF_CNPJ_Resp  no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["CPF_CNPJ_Resp"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].cpf_cnpj;

                            //Alimenta o Nome_Resp no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Nome_Resp"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].nome_resp;

                            //Alimenta o ID_Estran  no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Id_Estran"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].id_estran;

                            //Alimenta o Valor_Contrato no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Valor_Contrato"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].valor_contrato;

                            //Alimenta Inf_Form no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Inf_Form"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].ind_forma_pag_desc;

                            //Alimenta o Num_Banco no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Num_Banco"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].numero_banco;

                            //Alimenta o Ag_Banco no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Ag_Banco"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].ag_banco;

                            //Alimenta o CNPJ_Inst no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["CNPJ_Inst"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].cnpj_inst;

                            //Alimenta Id_vadiant no grid atual.
                            dgvEvenPagamentosFrete.Rows[r].Cells["Vadiant"].Value = frm_FrmPagamentosFrete.listaPagamentosFrete[i].vadiant;

                            //Atualiza os dados na lista
                            #region
                            listaPagFrete[r].seq_pagamentos = frm_FrmPagamentosFrete.listaPagamentosFrete[i].seq_pagamentos;
                            // The list entry is chosen by grid row index r. This keeps working
                            // only while appends and deletions touch the grid and the list
                            // together. Any change that reorders grid rows must reorder
                            // listaPagFrete the same way.
                            listaPagFrete[r].cpf_cnpj = frm_FrmPagamentosFrete.listaPagamentosFrete[i].cpf_cnpj;
                            listaPagFrete[r].nome_resp = frm_FrmPagamentosFrete.listaPagamentosFrete[i].nome_resp;
                            listaPagFrete[r].id_estran = frm_FrmPagamentosFrete.listaPagamentosFrete[i].id_estran;
                            listaPagFrete[r].valor_contrato = frm_FrmPagamentosFrete.listaPagamentosFrete[i].valor_contrato;
                            // The list also keeps the code ind_forma_pag, which the grid does not
                            // show; gravaMdfePagFrete sends it.
                            listaPagFrete[r].ind_forma_pag = frm_FrmPagamentosFrete.listaPagamentosFrete[i].ind_forma_pag;
                            listaPagFrete[r].ind_forma_pag_desc = frm_FrmPagamentosFrete.listaPagamentosFrete[i].ind_forma_pag_desc;
                            listaPagFrete[r].numero_banco = frm_FrmPagamentosFrete.listaPagamentosFrete[i].numero_banco;
                            listaPagFrete[r].ag_banco = frm_FrmPagamentosFrete.listaPagamentosFrete[i].ag_banco;
                            listaPagFrete[r].cnpj_inst = frm_FrmPagamentosFrete.listaPagamentosFrete[i].cnpj_inst;
                            listaPagFrete[r].vadiant = frm_FrmPagamentosFrete.listaPagamentosFrete[i].vadiant;
                            #endregion
                            // This flag is reset after each returned payment, so one match does
                            // not hide later new entries.
                            retorno = true;
                        }
                    }
                    // No grid row had this sequence, so the payment is new.
                    if (retorno == false)
                    {

                        // The list stores the same object the child form returned, not a copy, and
                        // the object created here is dropped at once. Rows.Add below takes values
                        // by position, so their order must follow the column order set in
                        // InitializeComponent: Seq_Pag ninth and vadiant last.
                        api.Entidades.TcPagFrete pag = new api.Entidades.TcPagFrete();

                        // atualiza a lista de pagamento com o id gerado em /FrmPagamentosFrete/
                        pag = frm_FrmPagamentosFrete.listaPagamentosFrete[i];

                        //Alimenta o grid atual com novos dados.
                        dgvEvenPagamentosFrete.Rows.Add(
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].cpf_cnpj,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].nome_resp,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].id_estran,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].valor_contrato,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].ind_forma_pag_desc,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].numero_banco,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].ag_banco,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].cnpj_inst,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].seq_pagamentos,
                                    frm_FrmPagamentosFrete.listaPagamentosFrete[i].vadiant
                                    );



                        //Atualiza a lista de dados com novos pagamentos 
                        listaPagFrete.Add(pag);
                    }
                    //Prepara para nvo registro na entrada do loop
                    retorno = false;
                }
            }
            //acabaram os registro em Frm_FrmPagamentosFrete
            frm_FrmPagamentosFrete = null;
        }

        /// <summary>
        /// <c>BtConfirmaClick</c> Botão que envia os dados de inclusão da operação ao servidor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void BtConfirmaClick(object sender, EventArgs e)
        {
            // The checks run in order (trip count, trip number, at least one payment), and only
            // the first failure is shown.
            string qdtviagens = txtqdtviagens.Text.Trim();
            string nroviagem = txtnroViagem.Text.Trim();
            string msgSefaz = "";

            if (qdtviagens.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Quantidade Viagens'" + txtqdtviagens.Text + "'!", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else if (nroviagem.Equals(""))
            {
                MessageBox.Show("Obrigatório o preenchimento do Campo Número Viagem'" + txtnroViagem.Text + "'!", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

            }
            else if (dgvEvenPagamentosFrete.RowCount < 1)
            {
                MessageBox.Show("Obrigatório o preenchimento das Informações de Pagamento do Frete'" + dgvEvenPagamentosFrete.Text + "'!", "Alerta",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

            }
            else
            {
                EnviaEvento.DadosEvento evento = new EnviaEvento.DadosEvento();
                evento.tpEvento = INCLUI_PAGAMENTO;
                evento.idMDFe = id_MDFe;
                evento.MdfCNPJEmissor = Genericos.dadosEmitente.Cnpj.Trim();
                evento.chMDFe = chaveacesso;
                evento.nProt = txtProtocolo.Text;
                // The event time is the local clock written as day/month/year text.
                evento.dhEvento = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                // If the constructor could not fill the sequence box, the text is empty and
                // Convert.ToInt32 throws FormatException before anything is sent.
                evento.EvenSeq = Convert.ToInt32(txtNumSequencia.Text.Trim());
                evento.descEvento = "Pagamento Operação MDF-e";
                evento.qdtViagens = qdtviagens;
                evento.nroViagem = nroviagem;

                EnviaEvento enviar = new EnviaEvento();

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // These ServicePointManager settings are process-wide, so they also apply to
                    // every later HTTP request the program makes.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    
                    // Sends the three static lists as they stand. msgSefaz, passed by ref, is the
                    // text both error dialogs append.
                    if (enviar.enviaSefaz(evento, ref msgSefaz, listaPagFrete, listaParcelaPag, listaCompPag) == true)
                    {
                        // Restores the normal cursor while the message box waits, then sets the
                        // wait cursor again for the database step.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Operação Pagamento incluída com Sucesso!", "Inclusão de Operação Pagamento",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        this.Cursor = Cursors.WaitCursor;

                        // Gravar no Banco de Dados Informaçãoes de Pagamento do Frete
                        api.Entidades.TcGravaEvInfPag GravaEvInfPag = new api.Entidades.TcGravaEvInfPag();

                        // Each helper fills one list property of the same object and returns it,
                        // so their order does not change the result.
                        GravaEvInfPag = gravaMdfePagFrete(GravaEvInfPag);
                        GravaEvInfPag = gravaMdfeCompPag(GravaEvInfPag);
                        GravaEvInfPag = gravaMdfeParcPag(GravaEvInfPag);

                        api.Entidades.TcGravaEvInfPag GravaEvInfPagReturn = new api.Entidades.TcGravaEvInfPag();

                        string GravaEv = api.Entidades.TcGravaEvInfPag.Serializa(GravaEvInfPag);

                        Genericos.GravaLog("api.GravaEvInfPag()");
                        // Sends the serialized payments, components and parcels with the emitter
                        // CNPJ and the MDF-e id as text.
                        string retorno = Genericos.apiMDFe.GravaEvInfPag(Genericos.dadosEmitente.Cnpj, id_MDFe.ToString(), GravaEv);

                        api.Entidades.TcRetorno.Retorno valor = new api.Entidades.TcRetorno.Retorno();
                        valor = api.Entidades.TcRetorno.Deserializa(retorno);

                        // Runs only after enviaSefaz returned true. A failure here is shown to the
                        // user, but nothing of the sent event is undone.
                        if (!valor.MgsErro.Equals(""))
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Erro nao incluir Informaçãoes de Pagamento do Frete no Banco de Dados!" +
                            "\n\n" + msgSefaz, "Erro",
                                     MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Operação Pagamento não incluída, verificar histórico!" + 
                            "\n\n" + msgSefaz, "Erro na Inclusão de Operação Pagamento ",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
                finally
                {
                    // Restores the cursor even when enviaSefaz or an API call throws.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds a fresh TcPagFrete for each entry of listaPagFrete, in list order, and puts them
        /// in a new gravapagfrete list on the given object. Strings are trimmed, and idMDFe is
        /// always set to this form's MDF-e.
        /// </summary>
        private api.Entidades.TcGravaEvInfPag gravaMdfePagFrete(api.Entidades.TcGravaEvInfPag GravaEvInfPag)
        {
            GravaEvInfPag.gravapagfrete = new List<api.Entidades.TcPagFrete>();
            api.Entidades.TcPagFrete GravaPagFrete = new api.Entidades.TcPagFrete();

            for (int i = 0; i < listaPagFrete.Count; i++)
            {
                GravaPagFrete = new api.Entidades.TcPagFrete();

                // Optional fields are copied only when non-null and otherwise keep the new
                // object's default.
                if (listaPagFrete[i].ag_banco != null)
                {
                    GravaPagFrete.ag_banco = listaPagFrete[i].ag_banco.ToString();
                }
                if (listaPagFrete[i].cnpj_inst != null)
                {
                    GravaPagFrete.cnpj_inst = listaPagFrete[i].cnpj_inst.Trim().ToString();
                }
                // cpf_cnpj, nome_resp and numero_banco are read without a null check, so every
                // payment must carry them.
                GravaPagFrete.cpf_cnpj = listaPagFrete[i].cpf_cnpj.Trim();
                if (listaPagFrete[i].id_estran != null)
                {
                    GravaPagFrete.id_estran = listaPagFrete[i].id_estran.Trim();
                }
                GravaPagFrete.idMDFe = Convert.ToInt32(id_MDFe);
                GravaPagFrete.ind_forma_pag = listaPagFrete[i].ind_forma_pag;
                GravaPagFrete.nome_resp = listaPagFrete[i].nome_resp.Trim();
                // An idevento of 0 is not copied, so the new object keeps its default.
                if (listaPagFrete[i].idevento != 0)
                {
                    GravaPagFrete.idevento = listaPagFrete[i].idevento;
                }
                GravaPagFrete.numero_banco = listaPagFrete[i].numero_banco.ToString();
                GravaPagFrete.seq_pagamentos = listaPagFrete[i].seq_pagamentos;
                GravaPagFrete.valor_contrato = listaPagFrete[i].valor_contrato;
                GravaPagFrete.vadiant = listaPagFrete[i].vadiant;
                GravaEvInfPag.gravapagfrete.Add(GravaPagFrete);
            }
            return GravaEvInfPag;
        }

        /// <summary>
        /// Copies every entry of listaParcelaPag into a new gravaparcpag list. Each parcel keeps
        /// seq_pagamentofrete, which links it to its payment.
        /// </summary>
        private api.Entidades.TcGravaEvInfPag gravaMdfeParcPag(api.Entidades.TcGravaEvInfPag GravaEvInfPag)
        {
            GravaEvInfPag.gravaparcpag = new List<api.Entidades.TcParcPag>();
            api.Entidades.TcParcPag GravaParcPag = new api.Entidades.TcParcPag();

            for (int i = 0; i < listaParcelaPag.Count; i++)
            {
                GravaParcPag = new api.Entidades.TcParcPag();
                if (listaParcelaPag[i].idevento != 0)
                {
                    GravaParcPag.idevento = listaParcelaPag[i].idevento;
                }
                // data_vencimento is trimmed without a null check, so every parcel must have a due
                // date.
                GravaParcPag.data_vencimento = listaParcelaPag[i].data_vencimento.Trim();
                GravaParcPag.idMDFe = Convert.ToInt32(id_MDFe);
                GravaParcPag.numero_parcela = listaParcelaPag[i].numero_parcela;
                GravaParcPag.seq_pagamentofrete = listaParcelaPag[i].seq_pagamentofrete;
                GravaParcPag.seq_parcelafrete = listaParcelaPag[i].seq_parcelafrete;
                GravaParcPag.valor_parcela = listaParcelaPag[i].valor_parcela;

                GravaEvInfPag.gravaparcpag.Add(GravaParcPag);
            }
            return GravaEvInfPag;
        }

        /// <summary>
        /// Copies every entry of listaCompPag into a new gravacomppag list. seq_pagfrete links each
        /// component to its payment.
        /// </summary>
        private api.Entidades.TcGravaEvInfPag gravaMdfeCompPag(api.Entidades.TcGravaEvInfPag GravaEvInfPag)
        {
            GravaEvInfPag.gravacomppag = new List<api.Entidades.TcCompPag>();
            api.Entidades.TcCompPag GravaCompPag = new api.Entidades.TcCompPag();

            for (int i = 0; i < listaCompPag.Count; i++)
            {
                GravaCompPag = new api.Entidades.TcCompPag();
                if (listaCompPag[i].idevento != 0)
                {
                    GravaCompPag.idevento = listaCompPag[i].idevento;
                }
                // desc_outros is optional and copied only when present.
                if (listaCompPag[i].desc_outros != null)
                {
                    GravaCompPag.desc_outros = listaCompPag[i].desc_outros.ToString();
                }
                GravaCompPag.idMDFe = Convert.ToInt32(id_MDFe);
                GravaCompPag.seq_comppag = listaCompPag[i].seq_comppag;
                GravaCompPag.seq_pagfrete = listaCompPag[i].seq_pagfrete;
                GravaCompPag.tpcomp = listaCompPag[i].tpcomp;
                GravaCompPag.valor_comp = listaCompPag[i].valor_comp;
                GravaEvInfPag.gravacomppag.Add(GravaCompPag);
            }
            return GravaEvInfPag;
        }

        private void Label3Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// <c>BtSairClick</c> Fecha e sai da tela Informações do Pagamento
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSairClick(object sender, EventArgs e)
        {
            // Exclui pagamentos incluídos durante o evento, one row after the other, so none
            // stays in the static lists after the form closes.
            while (dgvEvenPagamentosFrete.CurrentRow != null)
                BtExcluirInfPagClick(null, null);
            // Close, not Dispose: frmGerenciaMDFe shows this form modally, and under Mono a modal
            // form that disposes itself leaves its owner disabled.
            Close();
        }

        /// <summary>
        /// <c>Dispose</c> Libera os recursos utilizados pelo form
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit Dispose, not from a finalizer. The base
			// call then disposes the child controls.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// <c>InitializeComponent</c> Faz as configurações dos componentes da tela  de inclusão de pagamento
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEventoPag));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtChaveAcesso = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtnroViagem = new System.Windows.Forms.TextBox();
            this.lbNumeroViagem = new System.Windows.Forms.Label();
            this.txtqdtviagens = new System.Windows.Forms.TextBox();
            this.lbqtviagens = new System.Windows.Forms.Label();
            this.txtProtocolo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumeroMDFe = new System.Windows.Forms.TextBox();
            this.lbNumero = new System.Windows.Forms.Label();
            this.txtNumSequencia = new System.Windows.Forms.TextBox();
            this.lbNumeroSequencia = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtExcluirInfPag = new System.Windows.Forms.Button();
            this.btEditarInfPag = new System.Windows.Forms.Button();
            this.btIncluirInfPag = new System.Windows.Forms.Button();
            this.dgvEvenPagamentosFrete = new System.Windows.Forms.DataGridView();
            this.CPF_CNPJ_Resp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nome_Resp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Id_Estran = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Valor_Contrato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inf_Form = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num_Banco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ag_Banco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CNPJ_Inst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Seq_Pag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btSair = new System.Windows.Forms.Button();
            this.btConfirma = new System.Windows.Forms.Button();
            this.vadiant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvenPagamentosFrete)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtChaveAcesso);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtSerie);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtnroViagem);
            this.groupBox2.Controls.Add(this.lbNumeroViagem);
            this.groupBox2.Controls.Add(this.txtqdtviagens);
            this.groupBox2.Controls.Add(this.lbqtviagens);
            this.groupBox2.Controls.Add(this.txtProtocolo);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtNumeroMDFe);
            this.groupBox2.Controls.Add(this.lbNumero);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.Location = new System.Drawing.Point(12, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(469, 157);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pagamento Operação MDFe";
            // 
            // txtChaveAcesso
            // 
            this.txtChaveAcesso.BackColor = System.Drawing.SystemColors.Control;
            this.txtChaveAcesso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtChaveAcesso.Location = new System.Drawing.Point(103, 55);
            this.txtChaveAcesso.Name = "txtChaveAcesso";
            this.txtChaveAcesso.Size = new System.Drawing.Size(331, 20);
            this.txtChaveAcesso.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Location = new System.Drawing.Point(8, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Chave Acesso";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Click += new System.EventHandler(this.Label3Click);
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.Control;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSerie.Location = new System.Drawing.Point(103, 26);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(55, 20);
            this.txtSerie.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.Location = new System.Drawing.Point(65, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Série";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtnroViagem
            // 
            this.txtnroViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtnroViagem.Location = new System.Drawing.Point(103, 119);
            this.txtnroViagem.Name = "txtnroViagem";
            this.txtnroViagem.Size = new System.Drawing.Size(82, 20);
            this.txtnroViagem.TabIndex = 9;
            // 
            // lbNumeroViagem
            // 
            this.lbNumeroViagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbNumeroViagem.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbNumeroViagem.Location = new System.Drawing.Point(6, 122);
            this.lbNumeroViagem.Name = "lbNumeroViagem";
            this.lbNumeroViagem.Size = new System.Drawing.Size(100, 26);
            this.lbNumeroViagem.TabIndex = 8;
            this.lbNumeroViagem.Text = "Número Referência";
            this.lbNumeroViagem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtqdtviagens
            // 
            this.txtqdtviagens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtqdtviagens.Location = new System.Drawing.Point(293, 119);
            this.txtqdtviagens.Name = "txtqdtviagens";
            this.txtqdtviagens.Size = new System.Drawing.Size(83, 20);
            this.txtqdtviagens.TabIndex = 11;
            // 
            // lbqtviagens
            // 
            this.lbqtviagens.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbqtviagens.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbqtviagens.Location = new System.Drawing.Point(193, 122);
            this.lbqtviagens.Name = "lbqtviagens";
            this.lbqtviagens.Size = new System.Drawing.Size(109, 23);
            this.lbqtviagens.TabIndex = 10;
            this.lbqtviagens.Text = "Quantidade Viagens";
            // 
            // txtProtocolo
            // 
            this.txtProtocolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProtocolo.Location = new System.Drawing.Point(103, 87);
            this.txtProtocolo.MaxLength = 44;
            this.txtProtocolo.Name = "txtProtocolo";
            this.txtProtocolo.ReadOnly = true;
            this.txtProtocolo.Size = new System.Drawing.Size(134, 20);
            this.txtProtocolo.TabIndex = 7;
            this.txtProtocolo.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(6, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "Número Protocolo";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumeroMDFe
            // 
            this.txtNumeroMDFe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtNumeroMDFe.Location = new System.Drawing.Point(210, 26);
            this.txtNumeroMDFe.Name = "txtNumeroMDFe";
            this.txtNumeroMDFe.ReadOnly = true;
            this.txtNumeroMDFe.Size = new System.Drawing.Size(82, 20);
            this.txtNumeroMDFe.TabIndex = 3;
            this.txtNumeroMDFe.TabStop = false;
            // 
            // lbNumero
            // 
            this.lbNumero.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumero.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbNumero.Location = new System.Drawing.Point(166, 29);
            this.lbNumero.Name = "lbNumero";
            this.lbNumero.Size = new System.Drawing.Size(48, 23);
            this.lbNumero.TabIndex = 2;
            this.lbNumero.Text = "Número";
            this.lbNumero.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumSequencia
            // 
            this.txtNumSequencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumSequencia.Location = new System.Drawing.Point(115, 168);
            this.txtNumSequencia.Name = "txtNumSequencia";
            this.txtNumSequencia.ReadOnly = true;
            this.txtNumSequencia.Size = new System.Drawing.Size(55, 20);
            this.txtNumSequencia.TabIndex = 2;
            this.txtNumSequencia.TabStop = false;
            // 
            // lbNumeroSequencia
            // 
            this.lbNumeroSequencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNumeroSequencia.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbNumeroSequencia.Location = new System.Drawing.Point(12, 171);
            this.lbNumeroSequencia.Name = "lbNumeroSequencia";
            this.lbNumeroSequencia.Size = new System.Drawing.Size(99, 23);
            this.lbNumeroSequencia.TabIndex = 1;
            this.lbNumeroSequencia.Text = "Número Sequência";
            this.lbNumeroSequencia.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtExcluirInfPag);
            this.groupBox1.Controls.Add(this.btEditarInfPag);
            this.groupBox1.Controls.Add(this.btIncluirInfPag);
            this.groupBox1.Controls.Add(this.dgvEvenPagamentosFrete);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(12, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(956, 259);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Informações do Pagamentos do Frete";
            // 
            // BtExcluirInfPag
            // 
            this.BtExcluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.BtExcluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtExcluirInfPag.FlatAppearance.BorderSize = 0;
            this.BtExcluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtExcluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.BtExcluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.BtExcluirInfPag.Image = ((System.Drawing.Image)(resources.GetObject("BtExcluirInfPag.Image")));
            this.BtExcluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtExcluirInfPag.Location = new System.Drawing.Point(166, 212);
            this.BtExcluirInfPag.Name = "BtExcluirInfPag";
            this.BtExcluirInfPag.Size = new System.Drawing.Size(73, 28);
            this.BtExcluirInfPag.TabIndex = 2;
            this.BtExcluirInfPag.Text = "EXCLUIR";
            this.BtExcluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtExcluirInfPag.UseVisualStyleBackColor = false;
            this.BtExcluirInfPag.Click += new System.EventHandler(this.BtExcluirInfPagClick);
            // 
            // btEditarInfPag
            // 
            this.btEditarInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btEditarInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btEditarInfPag.FlatAppearance.BorderSize = 0;
            this.btEditarInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEditarInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btEditarInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btEditarInfPag.Image = ((System.Drawing.Image)(resources.GetObject("btEditarInfPag.Image")));
            this.btEditarInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btEditarInfPag.Location = new System.Drawing.Point(83, 212);
            this.btEditarInfPag.Name = "btEditarInfPag";
            this.btEditarInfPag.Size = new System.Drawing.Size(77, 28);
            this.btEditarInfPag.TabIndex = 1;
            this.btEditarInfPag.Text = "EDITAR";
            this.btEditarInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btEditarInfPag.UseVisualStyleBackColor = false;
            this.btEditarInfPag.Click += new System.EventHandler(this.BtEditarInfPagClick);
            // 
            // btIncluirInfPag
            // 
            this.btIncluirInfPag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btIncluirInfPag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btIncluirInfPag.FlatAppearance.BorderSize = 0;
            this.btIncluirInfPag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btIncluirInfPag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.btIncluirInfPag.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btIncluirInfPag.Image = ((System.Drawing.Image)(resources.GetObject("btIncluirInfPag.Image")));
            this.btIncluirInfPag.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btIncluirInfPag.Location = new System.Drawing.Point(2, 212);
            this.btIncluirInfPag.Name = "btIncluirInfPag";
            this.btIncluirInfPag.Size = new System.Drawing.Size(75, 28);
            this.btIncluirInfPag.TabIndex = 0;
            this.btIncluirInfPag.Text = "INCLUIR";
            this.btIncluirInfPag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btIncluirInfPag.UseVisualStyleBackColor = false;
            this.btIncluirInfPag.Click += new System.EventHandler(this.BtIncluirInfPagClick);
            // 
            // dgvEvenPagamentosFrete
            // 
            this.dgvEvenPagamentosFrete.AllowUserToAddRows = false;
            this.dgvEvenPagamentosFrete.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dgvEvenPagamentosFrete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEvenPagamentosFrete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEvenPagamentosFrete.BackgroundColor = System.Drawing.Color.White;
            this.dgvEvenPagamentosFrete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEvenPagamentosFrete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEvenPagamentosFrete.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CPF_CNPJ_Resp,
            this.Nome_Resp,
            this.Id_Estran,
            this.Valor_Contrato,
            this.Inf_Form,
            this.Num_Banco,
            this.Ag_Banco,
            this.CNPJ_Inst,
            this.Seq_Pag,
            this.vadiant});
            this.dgvEvenPagamentosFrete.Location = new System.Drawing.Point(6, 19);
            this.dgvEvenPagamentosFrete.MultiSelect = false;
            this.dgvEvenPagamentosFrete.Name = "dgvEvenPagamentosFrete";
            this.dgvEvenPagamentosFrete.ReadOnly = true;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvEvenPagamentosFrete.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEvenPagamentosFrete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEvenPagamentosFrete.Size = new System.Drawing.Size(913, 187);
            this.dgvEvenPagamentosFrete.TabIndex = 14;
            this.dgvEvenPagamentosFrete.TabStop = false;
            // 
            // CPF_CNPJ_Resp
            // 
            this.CPF_CNPJ_Resp.HeaderText = "CPF_CNPJ";
            this.CPF_CNPJ_Resp.Name = "CPF_CNPJ_Resp";
            this.CPF_CNPJ_Resp.ReadOnly = true;
            this.CPF_CNPJ_Resp.Width = 130;
            // 
            // Nome_Resp
            // 
            this.Nome_Resp.HeaderText = "Nome";
            this.Nome_Resp.Name = "Nome_Resp";
            this.Nome_Resp.ReadOnly = true;
            // 
            // Id_Estran
            // 
            this.Id_Estran.HeaderText = "ID Estrangeiro";
            this.Id_Estran.Name = "Id_Estran";
            this.Id_Estran.ReadOnly = true;
            // 
            // Valor_Contrato
            // 
            this.Valor_Contrato.HeaderText = "Valor Contrato";
            this.Valor_Contrato.Name = "Valor_Contrato";
            this.Valor_Contrato.ReadOnly = true;
            // 
            // Inf_Form
            // 
            this.Inf_Form.HeaderText = "Inf. Forma Pagamento";
            this.Inf_Form.Name = "Inf_Form";
            this.Inf_Form.ReadOnly = true;
            // 
            // Num_Banco
            // 
            this.Num_Banco.HeaderText = "Número Banco";
            this.Num_Banco.Name = "Num_Banco";
            this.Num_Banco.ReadOnly = true;
            // 
            // Ag_Banco
            // 
            this.Ag_Banco.HeaderText = "Agência Banco";
            this.Ag_Banco.Name = "Ag_Banco";
            this.Ag_Banco.ReadOnly = true;
            // 
            // CNPJ_Inst
            // 
            this.CNPJ_Inst.HeaderText = "CNPJ Instituição ";
            this.CNPJ_Inst.Name = "CNPJ_Inst";
            this.CNPJ_Inst.ReadOnly = true;
            // 
            // Seq_Pag
            // 
            this.Seq_Pag.HeaderText = "Seq";
            this.Seq_Pag.Name = "Seq_Pag";
            this.Seq_Pag.ReadOnly = true;
            this.Seq_Pag.Width = 40;
            // 
            // btSair
            // 
            this.btSair.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btSair.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSair.FlatAppearance.BorderSize = 0;
            this.btSair.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSair.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btSair.Image = ((System.Drawing.Image)(resources.GetObject("btSair.Image")));
            this.btSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btSair.Location = new System.Drawing.Point(97, 459);
            this.btSair.Name = "btSair";
            this.btSair.Size = new System.Drawing.Size(75, 28);
            this.btSair.TabIndex = 5;
            this.btSair.Text = "FECHAR";
            this.btSair.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSair.UseVisualStyleBackColor = false;
            this.btSair.Click += new System.EventHandler(this.BtSairClick);
            // 
            // btConfirma
            // 
            this.btConfirma.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(185)))), ((int)(((byte)(0)))));
            this.btConfirma.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConfirma.FlatAppearance.BorderSize = 0;
            this.btConfirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConfirma.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(45)))), ((int)(((byte)(145)))));
            this.btConfirma.Image = ((System.Drawing.Image)(resources.GetObject("btConfirma.Image")));
            this.btConfirma.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConfirma.Location = new System.Drawing.Point(14, 459);
            this.btConfirma.Name = "btConfirma";
            this.btConfirma.Size = new System.Drawing.Size(77, 28);
            this.btConfirma.TabIndex = 4;
            this.btConfirma.Text = "ENVIAR";
            this.btConfirma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfirma.UseVisualStyleBackColor = false;
            this.btConfirma.Click += new System.EventHandler(this.BtConfirmaClick);
            // 
            // vadiant
            // 
            this.vadiant.HeaderText = "Valor Adiantamento";
            this.vadiant.Name = "vadiant";
            this.vadiant.ReadOnly = true;
            // 
            // FrmEventoPag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 511);
            this.Controls.Add(this.txtNumSequencia);
            this.Controls.Add(this.btSair);
            this.Controls.Add(this.lbNumeroSequencia);
            this.Controls.Add(this.btConfirma);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "FrmEventoPag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evento Inf. Pagamento";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEvenPagamentosFrete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
    }
}
