/*
 * Lets the user filter MDF-e records, lists the matches in a grid and runs actions on the selected
 * record. On load the combo boxes get their lists. A search first checks the period dates, then
 * `selecionaMDFe` turns the filled filter fields into a `FiltroGerencia`, sends it through
 * `Genericos.apiMDFe`, and writes each returned record into a grid row. `DgvMDFeCellFormatting`
 * replaces the numeric status and emission-type codes in those cells with words and colours the
 * row. `habilitabotoes` enables each action button from that status text. The action handlers read
 * the current row's cells, open a dialog or call the API, and most of them reload the grid
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

using api.Entidades;
using TcFiltroGerencia = api.Entidades.TcFiltroGerencia;

namespace EmissorMDFe
{
public partial class frmGerenciaMDFe : Form
{

public frmEmiteMDFe frm_emiteMDFe = null;
/// <summary>
/// A binding source that the grid never uses as a data source; rows are added to the grid directly
/// in `selecionaMDFe`.
/// </summary>
private BindingSource _dgvMDFe = new BindingSource();
/// <summary>
/// Static flags that tell the cancel and close actions whether to refresh. Each handler clears its
/// flag before opening its dialog and reads it after the dialog returns. Being public and static,
/// the flags can be raised from outside this form.
/// </summary>
public static bool cancelouMDFe = false;
public static bool encerrouMDFe = false;
public frmGerenciaMDFe()
	{
		InitializeComponent();
	}
	
/// <summary>
/// Turns the status text in the grid back into its numeric code. The match ignores case, so the
/// "Autorizado" that the formatting handler writes gives 4. Any text outside the six known words,
/// including a raw code such as "4", gives 0. Code 6 has no entry here or in the int overload.
/// </summary>
private int StatusMDFe(string psStatusDes)
	{
		if(psStatusDes.ToLower() == "pendente")
		{
			return 1;
		}
		if(psStatusDes.ToLower() == "enviado")
		{
			return 2;
		}
		if(psStatusDes.ToLower() == "encerrado")
		{
			return 3;
		}
		if(psStatusDes.ToLower() == "autorizado")
		{
			return 4;
		}
        if(psStatusDes.ToLower() == "cancelado")
		{
			return 5;
		}
        if(psStatusDes.ToLower() == "rejeitado")
		{
			return 7;
		}
		return 0;
	}
/// <summary>
/// The reverse mapping, from a code to a lowercase word. Any code outside 1, 2, 3, 4, 5 and 7 gives
/// the marker text instead of throwing.
/// </summary>
private string StatusMDFe(int pidStatus)
	{
		switch (pidStatus) 
		{
			case 1:
		        return "pendente";
			case 2:
		        return "enviado";
			case 3:
		        return "encerrado";
			case 4:
		        return "autorizado";
			case 5:
		        return "cancelado";
			case 7:
		        return "rejeitado";
			default:
				return "-- erro --";
		    }
	}	
#region Botao Sair
void BtSairClick(object sender, EventArgs e)
	{
		Close();
	}
#endregion
#region Funcões Principao

/// <summary>
/// Gathers the route states of one MDF-e from MDFEPERCURSO and joins them with ", ". If `ufPer` is
/// filled in and does not appear in that joined text, it returns an empty string instead. Example:
/// rows SP and MG give "SP, MG"; with `ufPer` "RJ" the result is "".
/// </summary>
private string buscaUFPercurso(string idmfde, string ufPer)
{
	DbCommand cmdUFPercurso = ControleBanco.retornaConexao.CreateCommand();
	long idNumerico;
	// The result of the parse is not checked, so an id that isn't numeric becomes 0 and is put
	// into the query as 0.
	long.TryParse(idmfde, out idNumerico);
	string strUFPercurso = "select UFPer from MDFEPERCURSO where idMDFe = " + idNumerico;
	cmdUFPercurso.CommandText = strUFPercurso;
	string listauf = "";

	try
	{
		DbDataReader rd = cmdUFPercurso.ExecuteReader();

		while(rd.Read())
		{
			listauf += Convert.ToString(rd["UFPer"]) + ", ";
		}
		rd.Close();
		// Removes the last ", " separator. An MDF-e with no route rows keeps the empty string.
		if(!listauf.Equals(""))
		listauf = listauf.Substring(0,(listauf.Length -2));

		// This is a substring test on the joined text, not an exact match on one state.
		if(!ufPer.Trim().Equals(""))
			if(!listauf.Contains(ufPer))
				listauf = "";
	}
	catch(Exception ex)
	{
		// A database error is logged together with the SQL text, and the caller gets an empty
		// list, the same as when there is no match.
		Genericos.GravaLog(ex.ToString());
		Genericos.GravaLog("SQL:" + strUFPercurso);
		return "";
	}
	return listauf;

}

/// <summary>
/// Reports whether any filter field has a value. It only walks the controls placed directly in
/// `gbFiltro`. The series, number, period and UF fields sit inside the nested group boxes, so this
/// loop does not visit them.
/// </summary>
bool ValidaFiltroGroupBox()
{
	bool intFiltro = false;
	string strDS;
	foreach(Control tControl in gbFiltro.Controls)
    {
		if(tControl is TextBox)
		{
			if(!((TextBox)tControl).Text.Trim().Equals(""))
			{intFiltro = true;}
		}
		if(tControl is ComboBox)
		{
			if(!((ComboBox)tControl).Text.Trim().Equals(""))
			{intFiltro = true;}
		}
		// A MaskedTextBox is not a TextBox, so it needs its own branch. Its text keeps the mask
		// slashes when empty, and removing them shows whether a date was typed.
		if(tControl is MaskedTextBox)
		{
			strDS = ((MaskedTextBox)tControl).Text.Replace("/","").Trim();
			if(!strDS.Equals(""))
			{intFiltro = true;}
		}

		if(intFiltro)
			break;
	}
	return intFiltro;
}

/// <summary>
/// Runs the search and refills the grid. The query is built only from the filter controls, so
/// callers that pass an id after an action get the whole filtered list again. It returns false when
/// the filter is empty, a key is invalid or nothing matches; in those cases the grid keeps its old
/// rows.
/// </summary>
private bool selecionaMDFe(int pidMdfe)
{
	List<TcDadosGer.DadosGerencia> tModeloDados = new List<TcDadosGer.DadosGerencia>();	

	#region VALIDA FILTRO DE PESQUISA
    if (!ValidaFiltroGroupBox())
    {
        MessageBox.Show("Obrigatório o preenchimento de pelo menos um Campo do Filtro!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
    }  
    #endregion
    
    #region MONTAR FILTRO ENVIANDO PARA API

    // Only fields that have a value are set on the filter object; any property left unset is sent
    // as it is after construction. Removing "/" means an empty date mask such as "  /  /" counts
    // as not filled.
    TcFiltroGerencia.FiltroGerencia filtroGerencia = new TcFiltroGerencia.FiltroGerencia();
    
	if(!dtPeriodoInicio.Text.Replace("/", "").Trim().Equals(""))
    	filtroGerencia.dtPeriodoInicio = Genericos.ConvertData(dtPeriodoInicio.Text.Trim());
    if(!dtPeriodoFim.Text.Replace("/", "").Trim().Equals(""))
    	filtroGerencia.dtPeriodoFim = Genericos.ConvertData(dtPeriodoFim.Text.Trim());
    if(!txtNumeroInicio.Text.Replace("/", "").Trim().Equals(""))
    	filtroGerencia.NumeroInicio = (txtNumeroInicio.Text.Trim());
	if(!txtNumeroFim.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.NumeroFim = (txtNumeroFim.Text.Trim());
	if(!txtSerie.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.Serie = txtSerie.Text.Trim();
	if(!cbSituacaoMDFe.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.SituacaoMDFe = Convert.ToString(cbSituacaoMDFe.SelectedValue);
	if(!cbTipoEmissao.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.TipoEmissao = Convert.ToString(cbTipoEmissao.SelectedValue);
	if(!cbUFCarregamento.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.UFCarregamento = cbUFCarregamento.Text.Trim();
	if(!cbUFDescarregamento.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.UFDescarregamento = cbUFDescarregamento.Text.Trim();
	if(!cbUFPercurso.Text.Replace("/", "").Trim().Equals(""))
		filtroGerencia.UFPercurso = cbUFPercurso.Text.Trim();
	
	if(!txtChaveAcessoMDFe.Text.Trim().Equals(""))
	{
		// A typed key must pass `TcChaveAcesso.ValidaChaveAcesso` before it is used. On failure
		// focus goes back to the field and no request is sent.
		if(!TcChaveAcesso.ValidaChaveAcesso(txtChaveAcessoMDFe.Text.Trim()))
		{
			MessageBox.Show("Chave de Acesso '" + txtChaveAcessoMDFe.Text.Trim() + "' do MDF-e inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			txtChaveAcessoMDFe.Focus();
			return false;			
		}
		filtroGerencia.ChaveAcessoMDFe = txtChaveAcessoMDFe.Text.Trim();
	}	
	if(!txtChaveAcessoNFe.Text.Trim().Equals(""))
	{
		if(!TcChaveAcesso.ValidaChaveAcesso(txtChaveAcessoNFe.Text.Trim()))
		{
			MessageBox.Show("Chave de Acesso '" + txtChaveAcessoNFe.Text.Trim() + "' da NF-e inválida!", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
			txtChaveAcessoNFe.Focus();
			return false;			
		}
		filtroGerencia.ChaveAcessoNFe = txtChaveAcessoNFe.Text.Trim();
	}

    #endregion

    try
    {
		// The filter goes to the API as a serialized string together with the issuer's CNPJ. The
		// reply is deserialized into the list of grid records.
		string objFiltroGerencia = TcFiltroGerencia.Serializa(filtroGerencia);
		//--------------------------------------------------------
		// chamando a função de retorno de dados do MDF-e da API
		//--------------------------------------------------------
		Genericos.GravaLog("[selecionaMDFe] api.MdfeGerenSeleciona()");
		string xmlRetorna = Genericos.apiMDFe.MdfeGerenSeleciona(Genericos.dadosEmitente.Cnpj, objFiltroGerencia);
		
        tModeloDados = TcDadosGer.Deserializa(xmlRetorna);
		
		if(tModeloDados.Count == 0 || tModeloDados == null)
		{
			MessageBox.Show("Não foi encontrado nenhum MDF-e para o filtro informado!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}
	
		// populando datagridview com os resultados da pesquisa
		dgvMDFe.Rows.Clear();
		for(int i=0; i<tModeloDados.Count; i++)
		{
			dgvMDFe.Rows.Add();
			// Each cell gets the raw value from the API, so the status and emission-type columns
			// start as codes until `DgvMDFeCellFormatting` rewrites them.
			dgvMDFe.Rows[i].Cells["IdMDFe"].Value = tModeloDados[i].idMdfe.ToString().Trim();
			dgvMDFe.Rows[i].Cells["Serie"].Value = tModeloDados[i].Serie.ToString().Trim();
			dgvMDFe.Rows[i].Cells["numero"].Value = tModeloDados[i].Numero.ToString().Trim();
			dgvMDFe.Rows[i].Cells["demi"].Value = tModeloDados[i].DtaEmi.ToString().Trim();
			dgvMDFe.Rows[i].Cells["ufini"].Value = tModeloDados[i].UFCarrega.ToString().Trim();
			dgvMDFe.Rows[i].Cells["uffim"].Value = tModeloDados[i].UFDescarre.ToString().Trim();
			dgvMDFe.Rows[i].Cells["UFPercurso"].Value = tModeloDados[i].UFPerc.ToString().Trim();
			dgvMDFe.Rows[i].Cells["TipoEmissao"].Value = tModeloDados[i].TpEmissao.ToString().Trim();
			dgvMDFe.Rows[i].Cells["idstatus"].Value = tModeloDados[i].Situacao.ToString().Trim();
			dgvMDFe.Rows[i].Cells["chaveacesso"].Value = tModeloDados[i].ChaveAcesso.ToString().Trim();
		}
    }
    catch (Exception ex)
    {
        // An API or deserialize failure is only logged. The method still goes on to refresh the
        // buttons and return true, so callers cannot tell a failure from success.
        Genericos.GravaLog("[selecionaMDFe] ERRO: "+ex.ToString());
    }

    habilitabotoes();
    return true;
}

/// <summary>
/// Lets only digits, Backspace (8), Ctrl+C (3) and Ctrl+V (22) into the numeric filter fields.
/// Because paste is let through, pasted text is not checked here.
/// </summary>
private void TbNumeroKeyPress(object sender, KeyPressEventArgs e)
	{
		if (e.KeyChar == (char)3)
		{
			return;
		}

		if (e.KeyChar == (char)22)
		{
			return;
		}

		if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
		{
			e.Handled = true;
		}
	}

/// <summary>
/// Fills the combos before the user can search. The status and emission-type combos bind
/// `ValueMember` so that `selecionaMDFe` can read codes through SelectedValue.
/// </summary>
void FrmGerenciaMDFe_Load(object sender, EventArgs e)
	{
		// Each UF combo gets its own list from a separate call, so changing the selection in one
		// combo does not change the others.
		cbUFCarregamento.DataSource = Genericos.MesesLista(true);
		cbUFDescarregamento.DataSource = Genericos.MesesLista(true);
		cbUFPercurso.DataSource = Genericos.MesesLista(true);
		cbSituacaoMDFe.DataSource = Genericos.StatusLista(true);
		cbSituacaoMDFe.DisplayMember = "Descricao";
		cbSituacaoMDFe.ValueMember = "idStatus";
		cbTipoEmissao.DataSource = Genericos.FormaEmissaoLista(true);
		cbTipoEmissao.DisplayMember = "FormaEmissao";
		cbTipoEmissao.ValueMember = "Id";
	}
/// <summary>
/// Passes the id of the current row, or an empty string when the grid has no current row, to
/// `frmPrincipal.FecharFormulariosFilhos`. That call decides how the record is opened.
/// Double-clicking a cell also lands here.
/// </summary>
void BtnEditarClick(object sender, EventArgs e)
	{
        try
        {
        	// These two settings apply to the whole process: no Expect: 100-continue handshake,
        	// and TLS 1.2 for later HTTPS calls. Every handler that talks to the service sets them
        	// first.
        	System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			this.Cursor = Cursors.WaitCursor;
			string numRow = "";
			if (dgvMDFe.RowCount > 0 && dgvMDFe.CurrentRow != null)
			{

				numRow = dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString();

			}

			frmPrincipal.FecharFormulariosFilhos(numRow);
		}
        finally
        {
            this.Cursor = Cursors.Default;
        }
	}
	
void BtPesquisaMDFClick(object sender, EventArgs e)
	{
		// An untouched date mask counts as empty and is skipped. A typed date that fails
		// `Genericos.DataValida` stops the search and puts focus on that field.
		if(!dtPeriodoInicio.Text.Replace("/","").Trim().Equals(""))
		{
			if(!Genericos.DataValida(dtPeriodoInicio.Text.Trim()))
			{
				MessageBox.Show("Período Inicial inválido!\n", "Erro no Preenchimento do Período", MessageBoxButtons.OK, MessageBoxIcon.Error);
				dtPeriodoInicio.Focus();
				return;
			}
			
		}
		if(!dtPeriodoFim.Text.Replace("/","").Trim().Equals(""))
		{
			if(!Genericos.DataValida(dtPeriodoFim.Text.Trim()))
			{
				MessageBox.Show("Período Final inválida!\n", "Erro no Preenchimento do Período", MessageBoxButtons.OK, MessageBoxIcon.Error);
				dtPeriodoFim.Focus();
				return;
			}
		}

        // The button is disabled during the search so it can't be clicked twice. The `finally`
        // block turns it back on even if the search throws.
        try
        {
            btPesquisaMDF.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            selecionaMDFe(0);
        }
        finally
        {
            btPesquisaMDF.Enabled = true;
            this.Cursor = Cursors.Default;
        }
	}
	
void BtEncerrarMDeClick(object sender, EventArgs e)
	{

		try
		{
			this.Cursor = Cursors.WaitCursor;
			int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
			string strChave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString();
			string strNumero = dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString();
			string intSerie = dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString();

			TcHistEvenRetorno retEvento = new TcHistEvenRetorno();
			
			// Asks the API for the last stored "nProt" value of this MDF-e. If the reply
			// deserializes to an object, its `pParam` is what the close dialog receives; if it
			// gives null, the raw reply string is passed on instead.
			string LastRetorno = Genericos.apiMDFe.OpRetornaUltParam(Genericos.dadosEmitente.Cnpj, idMDFe, "nProt");
			retEvento = TcHistEvenRetorno.Deserializa(LastRetorno);

			if(retEvento != null)
			{
				LastRetorno = retEvento.pParam;
			}
			string ufFim = dgvMDFe.CurrentRow.Cells["uffim"].Value.ToString();
			
			
			// The flag is cleared before the dialog opens so that an earlier value cannot trigger
			// a refresh. The grid reloads only if the flag is true once the dialog has returned.
			encerrouMDFe = false;
			
			FrmEncerramento frmEncerraMdfe = new FrmEncerramento(idMDFe, strChave, LastRetorno,strNumero, intSerie, ufFim, true);			
		    frmEncerraMdfe.ShowDialog();
		    frmEncerraMdfe.Dispose();

		    if (encerrouMDFe)
		    	selecionaMDFe(idMDFe);

		    encerrouMDFe = false;
		}
		finally
        {
            this.Cursor = Cursors.Default;
        }

    }
#region transmissao
/// <summary>
/// Sends the selected MDF-e through `enviaMDFe.enviaSefaz`. The status passed in comes from the
/// text in the grid's status cell, for example "Rejeitado" → 7. The return value is not used. The
/// `finally` block reloads the grid in every case, so the new status shows up there.
/// </summary>
void BtTransmitirClick(object sender, EventArgs e)
	{
		int intStatus = 0;
    	int intMdfe = 0;
    	try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

	    	this.Cursor = Cursors.WaitCursor;
	    	btTransmitir.Enabled = false;

	    	// If the id cell can't be parsed, `intMdfe` stays 0 and 0 is what the send object
	    	// receives.
	    	Int32.TryParse(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString(), out intMdfe);
	    	intStatus = StatusMDFe(dgvMDFe.CurrentRow.Cells["idstatus"].Value.ToString());
	    	enviaMDFe enviaMDFe = new enviaMDFe(intMdfe);
			if(enviaMDFe.enviaSefaz(ref intStatus))
			{}
		}
        finally
        {
            selecionaMDFe(intMdfe);
            this.Cursor = Cursors.Default;
        }
	}
#endregion
#region consultarmdfe
	
/// <summary>
/// Gives a button's background colour for its state: NavajoWhite when disabled, otherwise the
/// colour parsed from the string, whose components match the orange the designer gives the active
/// buttons.
/// </summary>
public Color cor(bool habilitado)
{
	ColorConverter cc = new ColorConverter();
	if (habilitado)
		return (Color)cc.ConvertFromString("255; 185; 0");
	return Color.NavajoWhite;
}
/// <summary>
/// Queries the receipt of the selected MDF-e through `mdfeRetRecepcao.Envia`, which fills the key,
/// status and message through ref parameters. A failure shows the message in an error box. A
/// success shows it only when it is not empty. Either way the `finally` block reloads the grid.
/// </summary>
void BtConsultarClick(object sender, EventArgs e)
	{
		
		int intStatus = 0;
		int intMdfe = 0;
		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
			this.Cursor = Cursors.WaitCursor;
			btConsultar.Enabled = false;
			btConsultar.BackColor = cor(false);
			Int32.TryParse(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString(), out intMdfe);
			intStatus = StatusMDFe(dgvMDFe.CurrentRow.Cells["idstatus"].Value.ToString());
			
			string strChave = "";
			string strNomeArquivo="";
			mdfeRetRecepcao enviaMDFe = new mdfeRetRecepcao(intMdfe);
			if(!enviaMDFe.Envia(ref strChave, ref intStatus, ref strNomeArquivo))
			{
				MessageBox.Show("Erro no envio de MDF-e '!\n\n"+strNomeArquivo,"Erro",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if(strNomeArquivo != "")
				{
					MessageBox.Show(strNomeArquivo, "Consulta SEFAZ", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}
        finally
        {
            selecionaMDFe(intMdfe);
            this.Cursor = Cursors.Default;
        }
	}
#endregion
#region cancelarmdfe
/// <summary>
/// The row's cells are read before the `try` block, so a failed read ends the click before the
/// cursor changes. The `finally` block reloads the grid whether or not the dialog cancelled
/// anything; when `cancelouMDFe` is set, the grid reloads twice.
/// </summary>
void BtCancelarMDFeClick(object sender, EventArgs e)
	{

		int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
		string strNumero = dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString();
		string intSerie = dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString();
		string strChave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString();
		try
		{
			this.Cursor = Cursors.WaitCursor;
			cancelouMDFe = false;
			FrmCancela frmCancelaMdfe = new FrmCancela(idMDFe, strChave, strNumero, intSerie);			
	        frmCancelaMdfe.ShowDialog();      
	        frmCancelaMdfe.Dispose();
			if (cancelouMDFe)
		    	selecionaMDFe(idMDFe);
			

			cancelouMDFe = false;
		}
		finally
		{
		    selecionaMDFe(idMDFe);
		    this.Cursor = Cursors.Default;
		}
	}
#endregion
#region incluicondutor	
/// <summary>
/// Opens the driver-inclusion dialog with the id, key, number and series of the current row.
/// Afterwards the grid is not reloaded.
/// </summary>
void BtIncluiCondutorClick(object sender, EventArgs e)
	{
		int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
		string strNumero = dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString();
		string intSerie = dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString();
		string strChave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString();

		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			this.Cursor = Cursors.WaitCursor;
		    FrmIncluiCondutor frmIncluirCondutor = new FrmIncluiCondutor(idMDFe, strChave, strNumero, intSerie);			
		    frmIncluirCondutor.ShowDialog();
		    frmIncluirCondutor.Dispose();

		}
		finally
		{
		    this.Cursor = Cursors.Default;
		}
	}
#endregion
#region eventoinfpagamento	
/// <summary>
/// Opens the payment-information event dialog with the row's id, number, key, series and emission
/// date. The argument order differs from the one the other dialogs use: here number comes before
/// key.
/// </summary>
void BtEventoInfPagClick(object sender, EventArgs e)
	{
		
		int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
		string strNumero = dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString();
		string strChave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString();
		string intSerie = dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString();
		string dtaEmissao = dgvMDFe.CurrentRow.Cells["demi"].Value.ToString();
		FrmEventoPag frmInformaPagto;

		try
		{
			this.Cursor = Cursors.WaitCursor;
			frmInformaPagto = new FrmEventoPag(idMDFe, strNumero, strChave, intSerie,dtaEmissao);
			frmInformaPagto.ShowDialog();
			frmInformaPagto.Dispose();
		}
		finally
        {
            this.Cursor = Cursors.Default;
        }

	}
#endregion
#region statusservico	
/// <summary>
/// The service-status query does not use the grid, and its button stays enabled whatever row is
/// selected.
/// </summary>
void BtStatusServicoClick(object sender, EventArgs e)
	{
		int vcStatus = 0;
		string xMotivo = "";
		string dhRecbto = "";
		string tMed = ""; 
		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			this.Cursor = Cursors.WaitCursor;
			ConsultarSatus statusServico = new ConsultarSatus();
			// On success the status, reason and reception time are shown in a dialog. On failure
			// tMed holds the message shown.
			if(statusServico.ConsultarStatus(ref vcStatus, ref xMotivo, ref dhRecbto, ref tMed))
			{
				FrmConStatusResp frmRetornoStatus = new FrmConStatusResp(vcStatus,xMotivo,dhRecbto);
				frmRetornoStatus.ShowDialog();
				frmRetornoStatus.Dispose();
			}
			else
			{
				MessageBox.Show(tMed + "!", "Consulta Status Serviço MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		finally
        {
            this.Cursor = Cursors.Default;
        }
	}
#endregion
#region Limpa Campos
/// <summary>
/// Resets every filter field. For combos in DropDownList style, setting Text selects the item with
/// that text. It also empties the grid and disables the row buttons, because no record is selected
/// any more.
/// </summary>
void BtLimpaMDFeClick(object sender, EventArgs e)
	{
		dtPeriodoInicio.Text = "  /  /";
		dtPeriodoFim.Text = "  /  /";
		txtSerie.Text = "";
		txtNumeroInicio.Text = "";
		txtNumeroFim.Text = "";
		txtChaveAcessoMDFe.Text = "";
		txtChaveAcessoNFe.Text = "";
		cbTipoEmissao.Text = "Todas";
		cbSituacaoMDFe.Text = "Todas";
		cbUFCarregamento.Text = "TODAS";
		cbUFDescarregamento.Text = "TODAS";
		cbUFPercurso.Text = "TODAS";
		dgvMDFe.Rows.Clear();
		desabilitaBotoes();
	}

#endregion
#region Habilita/Desabilita botoes
/// <summary>
/// Disables every button that acts on a record and gives each the disabled colour. The
/// status-service and close buttons are left alone.
/// </summary>
void desabilitaBotoes()
	{
		btEditar.Enabled = false;
		btEditar.BackColor = cor(false);

		btTransmitir.Enabled = false;
		btTransmitir.BackColor = cor(false);

		btCancelarMDFe.Enabled = false;
		btCancelarMDFe.BackColor = cor(false);

		btEncerrarMDe.Enabled = false;
		btEncerrarMDe.BackColor = cor(false);

		btConsultar.Enabled = false;
		btConsultar.BackColor = cor(false);

		btIncluiCondutor.Enabled = false;
		btIncluiCondutor.BackColor = cor(false);

		btEventoInfPag.Enabled = false;
		btEventoInfPag.BackColor = cor(false);

		btNFe.Enabled = false;
		btNFe.BackColor = cor(false);

		btExcluir.Enabled = false;
		btExcluir.BackColor = cor(false);

		btExportar.Enabled = false;
		btExportar.BackColor = cor(false);

		btImprimeMdfe.Enabled = false;
		btImprimeMdfe.BackColor = cor(false);

		btDuplicar.Enabled = false;
		btDuplicar.BackColor = cor(false);
	}
	
#endregion	
#region Estilo da Grid
	
/// <summary>
/// Rewrites the code in a status or emission-type cell into a word and sets a tooltip that keeps
/// the code. For the status column it also colours the whole row through the row's default style.
/// Because the cell value itself changes, later reads of the cell see the word, for example
/// "Cancelado" instead of "5".
/// </summary>
void DgvMDFeCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
	{
		DataGridViewRow dr = dgvMDFe.Rows[e.RowIndex];
		DataGridViewCell ds;

		// On a later formatting pass the value is already a word, so none of the code checks
		// match. The row keeps the colour it was given the first time.
		if (e.ColumnIndex == dgvMDFe.Columns["TipoEmissao"].Index && e.Value != null)
		{
			ds = dgvMDFe.Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (e.Value.Equals("1"))
			{
				ds.ToolTipText = "1 - Normal";
				ds.Value = "Normal";
			}
			if (e.Value.Equals("2"))
			{
				ds.ToolTipText = "2 - Contigência";
				ds.Value = "Contingência";
			}
		}
		if (e.ColumnIndex == dgvMDFe.Columns["idstatus"].Index && e.Value != null)
		{
			ds = dgvMDFe.Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (e.Value.Equals("1"))
			{
				ds.ToolTipText = "1 - Pendente";
				ds.Value = "Pendente";
				dr.DefaultCellStyle.ForeColor = Color.Black;
				// Only Pendente and Enviado change the background. The other statuses only set the
				// text colour.
				dr.DefaultCellStyle.BackColor = Color.LightSkyBlue;
			}
			if (e.Value.Equals("2"))
			{
				ds.ToolTipText = "2 - Enviado";
				ds.Value = "Enviado";
				dr.DefaultCellStyle.ForeColor = Color.Black;
				dr.DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
			}
			if (e.Value.Equals("3"))
			{
				ds.ToolTipText = "3 - Encerrado";
				ds.Value = "Encerrado";
				dr.DefaultCellStyle.ForeColor = Color.DarkSlateBlue;
				
			}
			if (e.Value.Equals("4"))
			{
				ds.ToolTipText = "4 - Autorizado";
				ds.Value = "Autorizado";
				dr.DefaultCellStyle.ForeColor = Color.Black;
			}
			if (e.Value.Equals("5"))
			{
				ds.ToolTipText = "5 - Cancelado";
				ds.Value = "Cancelado";
				dr.DefaultCellStyle.ForeColor = Color.Red;
			}
			if (e.Value.Equals("7"))
			{
				ds.ToolTipText = "7 - Rejeitado";
				ds.Value = "Rejeitado";
				dr.DefaultCellStyle.ForeColor = Color.Red;
			}
		}
	}
#endregion

/// <summary>
/// Tests whether a status falls in a list such as "AUTORIZADO, ENCERRADO". A numeric code is first
/// mapped to its uppercase word. A word already in the cell is uppercased, so both "4" and
/// "Autorizado" match "AUTORIZADO". The test is substring containment on the list text.
/// </summary>
private bool verSituacao(string pSituacao, string pselecionado)
{
	if(pselecionado.Trim().Equals("2"))
		pselecionado = "ENVIADO";
	if(pselecionado.Trim().Equals("1"))
		pselecionado = "PENDENTE";
	if(pselecionado.Trim().Equals("3"))
		pselecionado = "ENCERRADO";
	if(pselecionado.Trim().Equals("4"))
		pselecionado = "AUTORIZADO";
	if(pselecionado.Trim().Equals("5"))
		pselecionado = "CANCELADO";
	if(pselecionado.Trim().Equals("7"))
		pselecionado = "REJEITADO";
	if(pSituacao.Contains(pselecionado.ToUpper()))
		return true;
	
	return false;
}
/// <summary>
/// Enables each action button only when exactly one row is selected and the row's status allows it.
/// For example, Pendente and Rejeitado allow transmit, Pendente alone allows delete, and Autorizado
/// allows cancel, close, add driver and the payment event. Each button's colour follows its enabled
/// state.
/// </summary>
private void habilitabotoes()
{
	int numSel = dgvMDFe.SelectedRows.Count;

	if (dgvMDFe.CurrentRow != null && !dgvMDFe.CurrentRow.IsNewRow)
	{
		if (dgvMDFe.CurrentRow.Cells["idstatus"].Value != null)
		{
			string selecionado = dgvMDFe.CurrentRow.Cells["idstatus"].Value.ToString();

			btEditar.Enabled = (numSel.Equals(1));
			btEditar.BackColor = cor(btEditar.Enabled);

			btTransmitir.Enabled = (verSituacao("PENDENTE, REJEITADO" , selecionado) && numSel.Equals(1));
			btTransmitir.BackColor = cor(btTransmitir.Enabled);


			btCancelarMDFe.Enabled = (verSituacao("AUTORIZADO", selecionado) && numSel.Equals(1));
			btCancelarMDFe.BackColor = cor(btCancelarMDFe.Enabled);

			btEncerrarMDe.Enabled = (verSituacao("AUTORIZADO", selecionado) && numSel.Equals(1));
			btEncerrarMDe.BackColor = cor(btEncerrarMDe.Enabled);

			btConsultar.Enabled = (verSituacao("ENVIADO, AUTORIZADO", selecionado) && numSel.Equals(1));
			btConsultar.BackColor = cor(btConsultar.Enabled);

			btIncluiCondutor.Enabled = (verSituacao("AUTORIZADO", selecionado) && numSel.Equals(1));
			btIncluiCondutor.BackColor = cor(btIncluiCondutor.Enabled);

			btEventoInfPag.Enabled = (verSituacao("AUTORIZADO", selecionado) && numSel.Equals(1));
			btEventoInfPag.BackColor = cor(btIncluiCondutor.Enabled);

			btNFe.Enabled = (numSel.Equals(1));
			btNFe.BackColor = cor(btNFe.Enabled);

			btExcluir.Enabled = (verSituacao("PENDENTE", selecionado) && numSel.Equals(1));
			btExcluir.BackColor = cor(btExcluir.Enabled);

			btExportar.Enabled = (verSituacao("AUTORIZADO, ENCERRADO", selecionado) && numSel.Equals(1));
			btExportar.BackColor = cor(btExportar.Enabled);

			btImprimeMdfe.Enabled = (verSituacao("AUTORIZADO, ENCERRADO", selecionado) && numSel.Equals(1));
			btImprimeMdfe.BackColor = cor(btImprimeMdfe.Enabled);

            btDuplicar.Enabled = (numSel.Equals(1));
            btDuplicar.BackColor = cor(btEditar.Enabled);
		}
	}
	else
	{
		// With no current row, the row actions are switched off and greyed. The export and
		// payment-event buttons are not touched in this branch.
		btEditar.Enabled = btTransmitir.Enabled = btCancelarMDFe.Enabled = btDuplicar.Enabled = false;
		btEditar.BackColor = cor(btEditar.Enabled);
		btTransmitir.BackColor = cor(btTransmitir.Enabled);
		btCancelarMDFe.BackColor = cor(btCancelarMDFe.Enabled);
		btDuplicar.BackColor = cor(btDuplicar.Enabled);

		btEncerrarMDe.Enabled = btConsultar.Enabled = btIncluiCondutor.Enabled = false;
		btEncerrarMDe.BackColor = cor(btEncerrarMDe.Enabled);
		btImprimeMdfe.Enabled = btConsultar.Enabled = btIncluiCondutor.Enabled = false;
		btImprimeMdfe.BackColor = cor(btImprimeMdfe.Enabled);
		btConsultar.BackColor = cor(btConsultar.Enabled);
		btIncluiCondutor.BackColor = cor(btIncluiCondutor.Enabled);

		btNFe.Enabled = btExcluir.Enabled = false;
		btNFe.BackColor = cor(btNFe.Enabled);
		btExcluir.BackColor = cor(btExcluir.Enabled);
	}
}

/// <summary>
/// Runs every time the selection changes, including while `selecionaMDFe` clears and refills the
/// grid. This keeps the buttons in step with the current row.
/// </summary>
void DgvMDFeSelectionChanged(object sender, EventArgs e)
{
	habilitabotoes();
}
#endregion
#region Excluindo MDF-e
void BtExcluirClick(object sender, EventArgs e)
	{
		string msg = "Todos os Dados do Manifesto Eletrônico de Documentos Fiscais serão excluídos. Esses dados não poderão ser recuperados.";

		// Deletion needs an explicit Yes, because the message tells the user the data cannot be
		// recovered.
		if (MessageBox.Show("Atenção!\n\n" + msg + "\nDeseja excluir MDF-e?","Exclusão de Registro",MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
		{
		    try
		    {
				System.Net.ServicePointManager.Expect100Continue = false;
				System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

		   		this.Cursor = Cursors.WaitCursor;
		     	int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
		     	
		     	string xmlRetorno = "";
				Genericos.GravaLog("api.TmdfeExcluirMDFe()");
				// The API is read as having succeeded only when it returns an empty string. Any
				// other text is treated as an error, and the row stays in the grid.
				xmlRetorno = Genericos.apiMDFe.TmdfeExcluirMDFe(Genericos.dadosEmitente.Cnpj, idMDFe);
				if (xmlRetorno.Equals(""))
				{
					int registro = dgvMDFe.RowCount;
					
					// The deleted row leaves the grid, also when it is the only one (the grid has
					// no new-row line), so no button acts on an MDF-e that no longer exists.
					if (registro > 0)
					{
						if (!dgvMDFe.CurrentRow.IsNewRow)
						{
							dgvMDFe.Rows.Remove(dgvMDFe.CurrentRow);
						}						
					}
					MessageBox.Show("MDF-e excluído com Sucesso!", "Exclusão de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("ERRO na exclusão do MDF-e!", "Exclusão de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
            finally
            {
                this.Cursor = Cursors.Default;
            }

		}
	}
#endregion

#region NF-E's
	
void BtNFeClick(object sender, EventArgs e)
	{
		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			this.Cursor = Cursors.WaitCursor;
			List<DadosNFe> lvnf = new List<DadosNFe>();

			// Only the id is sent to the API to fetch the NF-e list. The key, number and series of
			// the current row are passed to the dialog for display.
			int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
			string chave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString().Trim();
			string numNF = dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString().Trim();
			string serieNF = dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString().Trim();
			
			List<TcNfe> lstNfe = new List<TcNfe>();
			Genericos.GravaLog("[BtNFeClick] api.OpRetornaNFes()");
			string xmlRetorno = Genericos.apiMDFe.OpRetornaNFes(Genericos.dadosEmitente.Cnpj, idMDFe);
			lstNfe = api.Entidades.TcNfe.Deserializa(xmlRetorno);
			
			// An empty list, or a first entry that carries `msgerro`, is shown as "no NF-e
			// registered"; in that case the dialog is not opened.
			if (lstNfe.Count == 0 || lstNfe[0].msgerro != null)
			{
				MessageBox.Show("Não existe NF-e cadastrada para esse MDF-e!", "NF-e não encontradas", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			FrmNFeMDFe frmNotasFiscaisMDFe = new FrmNFeMDFe(lstNfe, chave, serieNF, numNF);
			frmNotasFiscaisMDFe.ShowDialog();
			frmNotasFiscaisMDFe.Dispose();

		}
		finally
		{
		    this.Cursor = Cursors.Default;
		}
	}
#endregion

#region Exportando para XML
	
void BtExportarClick(object sender, EventArgs e)
	{
		// Refuses to export when the id cell of the current row is blank. The check runs before
		// the `try` block, so the cursor is not changed.
		if ((dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim() == ""))
		{
			MessageBox.Show("MDF-e não selecionado!", "Seleção de MDF-e", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}

		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			this.Cursor = Cursors.WaitCursor;
			int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
			string strchave = dgvMDFe.CurrentRow.Cells["ChaveAcesso"].Value.ToString();
			FrmExportaXml frmExportaXml = new FrmExportaXml(idMDFe, strchave, dgvMDFe.CurrentRow.Cells["Numero"].Value.ToString().Trim(), dgvMDFe.CurrentRow.Cells["Serie"].Value.ToString().Trim());
			// Unlike the other dialogs, this one is opened with this form as its owner.
			frmExportaXml.ShowDialog(this);
			frmExportaXml.Dispose();
		}
		finally
        {
            this.Cursor = Cursors.Default;
        }
	}
#endregion
#region Eventos datagridview
/// <summary>
/// A double-click on a cell runs the same path as the edit button, whether or not that button is
/// enabled.
/// </summary>
void DgvMDFeCellDoubleClick(object sender, DataGridViewCellEventArgs e)
	{
		BtnEditarClick(sender, e);
	}
#endregion
#region Imprime MDF-e	
/// <summary>
/// Passes the row id to `FrmRelatorioMDFePDF.GeraRelatorioPDF`, which builds the document. This
/// handler has no cursor change and no `try` block.
/// </summary>
void BtImprimeMdfeClick(object sender, EventArgs e)
	{
		int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString());
		EmissorMDFePDF.FrmRelatorioMDFePDF frm_Relatorios = new EmissorMDFePDF.FrmRelatorioMDFePDF();
		frm_Relatorios.GeraRelatorioPDF(idMDFe);
	}
#endregion
#region Duplicar MDF-e
/// <summary>
/// After the duplicate dialog closes, `selecionaMDFe(0)` reruns the current filter so the grid can
/// show a new copy. That rerun shows the same messages as a normal search when the filter is empty
/// or nothing matches.
/// </summary>
void BtDuplicarClick(object sender, EventArgs e)
	{
		int idMDFe = Convert.ToInt32(dgvMDFe.CurrentRow.Cells["idMDFe"].Value.ToString().Trim());
		
		try
		{
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			btDuplicar.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			FrmDuplica frm_Duplica = new FrmDuplica(idMDFe);
			frm_Duplica.ShowDialog();
			frm_Duplica.Dispose();
				this.Cursor = Cursors.WaitCursor;
			selecionaMDFe(0);
		}
        finally
        {
            // The `finally` block re-enables the button no matter the row's status.
            // `habilitabotoes` restores the status rule only on the next selection change.
            btDuplicar.Enabled = true;
            this.Cursor = Cursors.Default;
        }
	}
#endregion	
	void DgvMDFeCellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		
	}
}
}
