/*
 * Connects the MDF-e issuer to a source of invoices, NF-e series, emitters and municipalities,
 * through either a plug-in assembly or a web service. When dadosBD.Arquitetura is 1, the assembly
 * named by the static ARQ_DLL is loaded from Genericos.DIR_LOCAL. A public method with a fixed
 * name is then invoked by reflection on a fresh instance of the type built by MontaInstanciaDll.
 * Otherwise a tem: method fragment is sent through Genericos.Transmite to dadosBD.UrlErp, and the
 * XML string inside the matching Result element is used. Either way that string is parsed, and its
 * parallel node lists become typed objects. ARQ_DLL must be filled by setaDLL first; within this
 * class only TestaConexao does that by itself.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using api.Entidades;
using System.IO;


namespace EmissorMDFe {
/// <summary>
/// Each plug-in call reloads the assembly and creates a new object, so no plug-in state is kept
/// between calls. The dll field only holds the assembly loaded most recently.
/// </summary>
public class ControleDLL
{     
      // Variaveis globais
      private Assembly dll = null;      
      /// <summary>
      /// Static, so every ControleDLL instance shares the plug-in file name. SelecionaSerie also
      /// uses it to pick the series XML layout, even when the web service is in use.
      /// </summary>
      public static string ARQ_DLL = "";
      // Fim Variaveis globais

      public ControleDLL()
      {          
          // Makes sure the local directory exists, because plug-ins are loaded from
          // Genericos.DIR_LOCAL + "\\" + ARQ_DLL.
          if (!Directory.Exists(Genericos.DIR_LOCAL))
          {
              Directory.CreateDirectory(Genericos.DIR_LOCAL);
          }
     }
         
      #region "Funcoes Padrões"


      /// Seta DLL que será utilizada
      public Boolean setaDLL(ref string msg)
      {
          // Overwrites ARQ_DLL with the configured value on every call, before any check.
          ARQ_DLL = Genericos.dadosBD.DLL;

          // A blank or whitespace-only name fails with msg set, and ARQ_DLL keeps that blank
          // value.
          if (ARQ_DLL.Trim().Equals(""))
          {
              msg = "Nome da DLL a ser utilizada não foi configurada!\nAcessar a opção de Parâmetros e realizar a configuração da DLL!";
              return  false;
          }
          else
          {
             // The check ignores case, so "MDFe.Cyrinia" becomes "MDFe.Cyrinia.dll" and "x.DLL"
             // is left as it is. A name that has ".dll" anywhere inside it is also left unchanged.
             if (!ARQ_DLL.ToUpper().Contains(".DLL")) ARQ_DLL += ".dll";
             return true;
          }
      }

      // Monta Nome do Diretório/Arquivo de Instância de Classe
      private string MontaInstanciaDll()
      {
          // Builds the type name "first.second.second" from the file name. For example,
          // "MDFe.Cyrinia.dll" gives "MDFe.Cyrinia.Cyrinia". The name needs at least one dot,
          // or split[1] throws IndexOutOfRangeException.
          string[] split = ARQ_DLL.Split('.');
          string instancia = split[0] + "." + split[1] + "." + split[1];
          return instancia;
      }

      /**
         * Funcao padrao que chama os servicos da DLL genérica
         * Se a classe não for encontrada, retorna nulo
         **/
         public string  funServicoDLL(string funcao, string parametro)
         {
            // Loads DIR_LOCAL\ARQ_DLL and looks for a type whose full name is either the file name
            // or the built instance name. It then calls funcao on a new instance of the
            // instance-named type. The target must be a single public instance method that takes
            // one string and returns a string. An exception thrown inside the plug-in arrives
            // wrapped in a TargetInvocationException.
            try {
                dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
                string instancia = MontaInstanciaDll();

                foreach (Type t in dll.GetTypes())
                {
                    if (t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(instancia))
                    {
                        // CreateInstance always uses the built instance name, even when the match
                        // was on the file name, and it needs a public parameterless constructor.
                        Object obj = dll.CreateInstance(instancia);
                        Type calcType = obj.GetType();
                        MethodInfo method = calcType.GetMethod(funcao, BindingFlags.Public | BindingFlags.Instance);
                        String resultado = (String)method.Invoke(obj, new object[] { parametro });
                        return resultado;
                    }
                }

                // Returns null when no type in the assembly matches either name.
                return null;

            } catch (Exception e) {
                throw e;
            }
         }

         /**
         * Funcao padrao que chama os servicos da DLL genérica - Seleciona NFes
         * Se a classe não for encontrada, retorna nulo
         **/
         public string SelecionaNFeDLL(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFim)
         {
            // Follows the same steps as funServicoDLL but calls SelecionaNFe with six arguments.
            // The plug-in method must therefore accept string, string, int, int, string, string in
            // that order.
            try
            {
                dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
                string instancia = MontaInstanciaDll();

                foreach (Type t in dll.GetTypes())
                {
                    if (t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(instancia))
                    {
                        Object obj = dll.CreateInstance(instancia);
                        Type calcType = obj.GetType();
                        MethodInfo method = calcType.GetMethod("SelecionaNFe", BindingFlags.Public | BindingFlags.Instance);
                        String resultado = (String)method.Invoke(obj, new object[] { CNPJ, Serie, NroIni, NroFin, DataEmisIni, DataEmisFim });
                        return resultado;
                    }
                }

                return null;

            }
            catch (Exception e)
            {
                throw e;
            }
         }

     #endregion

     #region "Funcoes EmissorMDFe"

     /**
         * Identifica qual o correto consumo de serviço 
         **/ 
         public List<DadosNFe> SelecionaNotasFiscais(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFim)
        {
            // Logs the filter, gets a ListaNotas XML string from the plug-in or the web service,
            // and turns each DadosNotasFiscais entry into a DadosNFe. When nothing matches, an
            // empty list is returned after a warning box.
            Genericos.GravaLog("Operação [SelecionaNotasFiscais] parametros:\n" +
                "CNPJ=" + CNPJ + "\n" +
                "Serie=" + Serie + "\n" +
                "NroIni=" + NroIni + "\n" +
                "NroFin=" + NroFin + "\n" +
                "DataEmisIni=" + DataEmisIni + "\n" +
                "DataEmisFim=" + DataEmisFim);
           

            List<DadosNFe> NFes = new List<DadosNFe>();
            string resposta = "";
            XmlDocument documento = new XmlDocument();


            // Obtem Dados do Servico
            if (Genericos.dadosBD.Arquitetura == 1)
            {
                resposta = SelecionaNFeDLL(CNPJ, Serie, NroIni, NroFin, DataEmisIni, DataEmisFim); 
            }
            else
            {
                // The end date is sent in an element named DataEmisFin, and every value is
                // inserted into the markup as it is.
                string strMetodo = "<tem:SelecionaNFe>"
                    + " <tem:CNPJ>" + CNPJ + "</tem:CNPJ>"
                    + " <tem:Serie>" + Serie + "</tem:Serie>"
                    + " <tem:NroIni>" + NroIni + "</tem:NroIni>"
                    + " <tem:NroFin>" + NroFin + "</tem:NroFin>"
                    + " <tem:DataEmisIni>" + DataEmisIni + "</tem:DataEmisIni>"
                    + " <tem:DataEmisFin>" + DataEmisFim + "</tem:DataEmisFin>"
                    + " </tem:SelecionaNFe>";

                resposta = Genericos.Transmite(Genericos.dadosBD.UrlErp, "SelecionaNFe", strMetodo);

                XmlDocument documentoNota = new XmlDocument();
                XmlNodeList nosFilhos = null;
                documentoNota.LoadXml(resposta);
                // The result element's text is itself an XML document, and it becomes resposta for
                // the shared parsing below.
                nosFilhos = documentoNota.GetElementsByTagName("SelecionaNFeResult", "*");
                if (nosFilhos.Count > 0)
                {
                    resposta = nosFilhos[0].InnerText;
                }
                else
                {
                    // resposta then still holds the whole envelope, whose root is not ListaNotas,
                    // so the parsing below finds no valor nodes and adds no notes.
                    MessageBox.Show("Não foi encontrada NF-e para o filtro informado!",
                        "Alerta!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                
          
            }
            // From here on, plug-in and web-service results are handled as the same XML string.
            Genericos.GravaLog("Carregou Lista de NFes...:\n" + resposta);
              
            /* 
             * Arquitetura Genérica 
             */
            documento.LoadXml(resposta);
            if (documento != null)
            {
                // Paths are relative to the document, so the root must be ListaNotas. The lists
                // are matched by position: note i takes the i-th chNFe, the i-th Serie and so on.
                // Every DadosNotasFiscais therefore needs all six children, or later entries are
                // paired with the wrong values.
                XmlNodeList pChNFe = documento.SelectNodes("ListaNotas/DadosNotasFiscais/chNFe");
                XmlNodeList pSerie = documento.SelectNodes("ListaNotas/DadosNotasFiscais/Serie");
                XmlNodeList pNumero = documento.SelectNodes("ListaNotas/DadosNotasFiscais/Numero");
                XmlNodeList Emissao = documento.SelectNodes("ListaNotas/DadosNotasFiscais/emissao");
                XmlNodeList pCPFCNPJDesti = documento.SelectNodes("ListaNotas/DadosNotasFiscais/cpf_cnpj_dest");
                XmlNodeList pValor = documento.SelectNodes("ListaNotas/DadosNotasFiscais/valor");
               
                if (pValor.Count==0)
                {
                    MessageBox.Show("Não foi encontrada NF-e para o filtro informado!",
                        "Alerta!", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
 
                }

                // pValor sets the number of notes. If another list is non-empty but shorter, [i]
                // returns null for the missing positions and reading InnerText throws.
                for (int i = 0; i < pValor.Count; i++)
                {
                    // Cria Objeto da Classe que guarda Dados da NFe selecionada
                    DadosNFe _DadosNFe = new DadosNFe();

                    if (pChNFe != null && pChNFe.Count > 0)
                        _DadosNFe.ChaveAcesso = pChNFe[i].InnerText.Trim();
                    else
                        _DadosNFe.ChaveAcesso = "";

                    if (pSerie != null && pSerie.Count > 0)
                        _DadosNFe.Serie = pSerie[i].InnerText.Trim();
                    else
                        _DadosNFe.Serie = "";

                    if (pNumero != null && pNumero.Count > 0)
                        _DadosNFe.Numero = Convert.ToInt32(pNumero[i].InnerText.Trim());
                    else
                        _DadosNFe.Numero = 0;

                    if (Emissao != null && Emissao.Count > 0)
                        _DadosNFe.Emissao = Emissao[i].InnerText.Trim();
                    else
                        _DadosNFe.Emissao = "";

                    if (pCPFCNPJDesti != null && pCPFCNPJDesti.Count > 0)
                    {
                        _DadosNFe.CPFCNPJDestinatario = pCPFCNPJDesti[i].InnerText.Trim();
                        // A value longer than 11 characters is taken as a CNPJ and padded to 14;
                        // otherwise it is taken as a CPF and padded to 11. For example,
                        // "1234567890" becomes "01234567890" and "123456789012" becomes
                        // "00123456789012".
                        _DadosNFe.CPFCNPJDestinatario = _DadosNFe.CPFCNPJDestinatario.Length > 11
                            ? _DadosNFe.CPFCNPJDestinatario.PadLeft(14, '0')
                            : _DadosNFe.CPFCNPJDestinatario.PadLeft(11, '0');
                    }
                    else
                        _DadosNFe.CPFCNPJDestinatario = "";

                    if (pValor != null && pValor.Count > 0)
                        _DadosNFe.Valor = Convert.ToDecimal(pValor[i].InnerText.Trim().Replace(".", ","));
                    else
                        _DadosNFe.Valor = 0;

                    NFes.Add(_DadosNFe);
                }
            }

            Genericos.GravaLog("FIM Operação [SelecionaNotasFiscais]");

            return NFes;
        }


         /**
         * Identifica qual o correto consumo de serviço - Popula Lista de Séries de Notas Fiscais
         **/
         public List<DadosSerie> SelecionaSerie(string CNPJ)
         {
             Genericos.GravaLog("Operação [SelecionaSeries] parametros: " + 
                "CNPJ=" + CNPJ);
                 

             // Returns null, not an empty list, for an empty CNPJ; a null CNPJ throws at the
             // Equals call.
             if (CNPJ.Equals("")) return null;


             List<DadosSerie> lsSeries = new List<DadosSerie>();
             string resposta = "";
             XmlDocument documento = new XmlDocument();

             // Obtem Dados do Serviço
             if (Genericos.dadosBD.Arquitetura == 1)
             {
                 // The plug-in method must be SelecionaSeries, taking the CNPJ string.
                 resposta = funServicoDLL("SelecionaSeries", CNPJ);
             }
             else 
             {
                 string strMetodo = "<tem:SelecionaSeries><tem:cnpj>" + CNPJ + "</tem:cnpj></tem:SelecionaSeries>";
                 resposta = Genericos.Transmite(Genericos.dadosBD.UrlErp, "SelecionaSeries", strMetodo);

                 XmlDocument documentoSerie = new XmlDocument();
                 XmlNodeList nosSerie = null;
                 documentoSerie.LoadXml(resposta);
                 nosSerie = documentoSerie.GetElementsByTagName("SelecionaSeriesResult", "*");
                 // Indexing [0] assumes that the SelecionaSeriesResult element is present; its
                 // text is the series XML.
                 resposta = nosSerie[0].InnerText;
             }
             Genericos.GravaLog("Carregou Lista de Series...:\n" + resposta);
          
             /* 
              * Arquitetura Genérica 
              */
             documento.LoadXml(resposta);
             if (documento != null)
             {
                 XmlNodeList pCodigo = null;
                 XmlNodeList pDescricao = null;
                 // The comparison ignores case. For this one file name, SerieCod and SerieDes sit
                 // directly under ListaSeries. For any other name, including the web-service path,
                 // each pair is wrapped in a DadosSerie element.
                 if (ARQ_DLL.ToUpper() == "MDFE.CYRINIA.DLL")
                 {
                     pCodigo = documento.SelectNodes("ListaSeries/SerieCod");
                     pDescricao = documento.SelectNodes("ListaSeries/SerieDes");
                 }
                 else
                 {
                     pCodigo = documento.SelectNodes("ListaSeries/DadosSerie/SerieCod");
                     pDescricao = documento.SelectNodes("ListaSeries/DadosSerie/SerieDes");
                 }
                 Genericos.GravaLog("Quantidade de séries: " + pCodigo.Count);
                 // Codes and descriptions are paired by position, and pCodigo sets the count.
                 // Convert.ToInt32 throws on a non-numeric code.
                 for (int i = 0; i < pCodigo.Count; i++)
                 {
                     // Cria Objeto da Classe que guarda Dados da Série selecionada
                     DadosSerie _DadosSerie = new DadosSerie();

                     if (pCodigo != null && pCodigo.Count > 0)
                     {
                         _DadosSerie.Codigo = Convert.ToInt32(pCodigo[i].InnerText.Trim());
                     }
                     else _DadosSerie.Codigo = 0;

                     if (pDescricao != null && pDescricao.Count > 0)
                     {
                         _DadosSerie.Descricao = pDescricao[i].InnerText.Trim();
                     }
                     else _DadosSerie.Descricao = "";

                     Genericos.GravaLog("Codigo: " + _DadosSerie.Codigo);
                     Genericos.GravaLog("Descricao: " + _DadosSerie.Descricao);

                     lsSeries.Add(_DadosSerie);
                 }
             }
             Genericos.GravaLog("FIM Operação [SelecionaSeries]");
             return lsSeries;
         }

         /**
          * Coleta os Dados do Emitente
          */
         public TcEmitentes ObtemDadosEmitente(string CNPJ)
         {
             // Looks the emitter up by CNPJ with an empty razaoSocial and keeps only the first
             // result. When nothing is found, it returns a new, empty TcEmitentes rather than
             // null.
             TcEmitentes EmitenteGeralRetorno = new TcEmitentes();
             ArrayList retorno = new ArrayList();
             retorno = ObtemListaEmitente(CNPJ, "");
             if (retorno.Count > 0)
             {
                 EmitenteGeralRetorno = ((TcEmitentes)retorno[0]);
             }
             return EmitenteGeralRetorno;
         }

         /// <summary>
         /// Removes trailing whitespace only and maps null to "", so "ABC  " gives "ABC" while "
         /// ABC" stays as it is.
         /// </summary>
         private string retornaNode(string item)
         {
             string retorno = "";
             if (item != null)
             {
                 retorno = item.TrimEnd();
             }
             else
             {
                 retorno = "";
             }
             return retorno;
         }
         /// <summary>
         /// Gets a Lista XML string and builds one TcEmitentes per DadosEmitente entry, collected
         /// in an untyped ArrayList. An empty response yields an empty list; the plug-in path
         /// returns one when the DLL file is missing.
         /// </summary>
         public ArrayList ObtemListaEmitente(String CNPJ, string razaoSocial)
         {
             Genericos.GravaLog("Operação [SelecionaDadosEmitente] parametros: "
                + "CNPJ=" + CNPJ + "razaoSocial=" + razaoSocial);

             TcEmitentes EmitenteRetorno;

             ArrayList Lista = new ArrayList();
             string resposta = "";
             XmlDocument documento = new XmlDocument();

             // Obtem Dados do Servico
             if (Genericos.dadosBD.Arquitetura == 1)
             {
                 resposta = SelecionaDadosEmitenteDLL(CNPJ, razaoSocial);
             }
             else
             {
                 string strMetodo = "<tem:SelecionaDadosEmitente>" +
                     "<tem:cnpj>" + CNPJ + "</tem:cnpj>" +
                     "<tem:razaoSocial>" + razaoSocial + "</tem:razaoSocial>" +
                    "</tem:SelecionaDadosEmitente>";
                 resposta = Genericos.Transmite(Genericos.dadosBD.UrlErp, "SelecionaDadosEmitente", strMetodo);

                 XmlDocument doc1 = new XmlDocument();
                 XmlNodeList elemento = null;
                 doc1.LoadXml(resposta);
                 elemento = doc1.GetElementsByTagName("SelecionaDadosEmitenteResult", "*");
                 // Indexing [0] assumes that the SelecionaDadosEmitenteResult element is present.
                 resposta = elemento[0].InnerText;
             }
             Genericos.GravaLog("Carregou Lista de Dados Emitentes...:\n" + resposta);

             if (resposta != "")
             {
                 documento.LoadXml(resposta);
                 if (documento != null)
                 {
                     XmlNodeList CNPJEmitente = documento.SelectNodes("Lista/DadosEmitente/CNPJ");
                     XmlNodeList InscEstEmitente = documento.SelectNodes("Lista/DadosEmitente/IE");
                     XmlNodeList NomeEmitente = documento.SelectNodes("Lista/DadosEmitente/Nome");
                     XmlNodeList NomeFantEmitente = documento.SelectNodes("Lista/DadosEmitente/Fantasia");
                     XmlNodeList EndLogrEmitente = documento.SelectNodes("Lista/DadosEmitente/Logradouro");
                     XmlNodeList EndNumerEmitente = documento.SelectNodes("Lista/DadosEmitente/Numero");
                     XmlNodeList EndComplEmitente = documento.SelectNodes("Lista/DadosEmitente/Complemento");
                     XmlNodeList EndBairroEmitente = documento.SelectNodes("Lista/DadosEmitente/Bairro");
                     XmlNodeList EndCodMunicipioEmitente = documento.SelectNodes("Lista/DadosEmitente/MunicipioCod");
                     XmlNodeList EndCidadeEmitente = documento.SelectNodes("Lista/DadosEmitente/MunicipioDes");
                     XmlNodeList EndCepEmitente = documento.SelectNodes("Lista/DadosEmitente/CEP");
                     XmlNodeList EndEstadoEmitente = documento.SelectNodes("Lista/DadosEmitente/UF");
                     XmlNodeList EndFoneEmitente = documento.SelectNodes("Lista/DadosEmitente/Fone");
                     XmlNodeList EndEmailEmitente = documento.SelectNodes("Lista/DadosEmitente/Email");

                     // The CNPJ list sets the count, and every field list is paired with it by
                     // position. Values lose trailing whitespace only, so leading spaces are kept.
                     for (int i = 0; i < CNPJEmitente.Count; i++)
                     {
                         EmitenteRetorno = new TcEmitentes();
                         if (CNPJEmitente != null && CNPJEmitente.Count > 0)
                             EmitenteRetorno.Cnpj = (CNPJEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Cnpj = "";
                         // A CNPJ longer than 14 characters after trimming drops its first
                         // character and keeps the next 14: "012345678000195" becomes
                         // "12345678000195".
                         if (EmitenteRetorno.Cnpj.Trim().Length > 14)
                             EmitenteRetorno.Cnpj = EmitenteRetorno.Cnpj.Substring(1, 14);

                         if (InscEstEmitente != null && InscEstEmitente.Count > 0)
                             EmitenteRetorno.InscricaoEstadual =(InscEstEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.InscricaoEstadual = "";

                         if (NomeEmitente != null && NomeEmitente.Count > 0)
                             EmitenteRetorno.RazaoSocial = (NomeEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.RazaoSocial = "";

                         if (NomeFantEmitente != null && NomeFantEmitente.Count > 0)
                             EmitenteRetorno.Fantasia = (NomeFantEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Fantasia = "";

                         if (EndLogrEmitente != null && EndLogrEmitente.Count > 0)
                             EmitenteRetorno.Endereco = (EndLogrEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Endereco = "";

                         if (EndNumerEmitente != null && EndNumerEmitente.Count > 0)
                             EmitenteRetorno.Numero = (EndNumerEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Numero = "";

                         if (EndComplEmitente != null && EndComplEmitente.Count > 0)
                             EmitenteRetorno.Complemento = (EndComplEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Complemento = "";

                         if (EndBairroEmitente != null && EndBairroEmitente.Count > 0)
                             EmitenteRetorno.Bairro = (EndBairroEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Bairro = "";

                         if (EndCodMunicipioEmitente != null && EndCodMunicipioEmitente.Count > 0)
                             EmitenteRetorno.MunicipioCod = (EndCodMunicipioEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.MunicipioCod = "";

                         if (EndCidadeEmitente != null && EndCidadeEmitente.Count > 0)
                             EmitenteRetorno.MunicipioDes = (EndCidadeEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.MunicipioDes = "";

                         if (EndCepEmitente != null && EndCepEmitente.Count > 0)
                             EmitenteRetorno.Cep = (EndCepEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Cep = "";

                         if (EndEstadoEmitente != null && EndEstadoEmitente.Count > 0)
                             EmitenteRetorno.Uf = (EndEstadoEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Uf = "";

                         if (EndFoneEmitente != null && EndFoneEmitente.Count > 0)
                             EmitenteRetorno.Telefone = (EndFoneEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Telefone = "";

                         if (EndEmailEmitente != null && EndEmailEmitente.Count > 0)
                             EmitenteRetorno.Email = (EndEmailEmitente[i].InnerText.TrimEnd());
                         else
                             EmitenteRetorno.Email = "";

                         Lista.Add(EmitenteRetorno);
                     }
                 }
             }
             Genericos.GravaLog("FIM Operação [SelecionaDadosEmitente]");
             return Lista;
         }

         /**
         * Funcao padrao que chama os servicos da DLL genérica - Seleciona Dados do Emitente
         * Se a classe não for encontrada, retorna nulo
         **/
         public string SelecionaDadosEmitenteDLL(string CNPJ, string razaoSocial)
         {
            // Unlike the other loaders, this one checks first that the file exists. If it does
            // not, it shows an error box and returns "", which ObtemListaEmitente treats as no
            // data.
            try
            {
                if (!File.Exists(Genericos.DIR_LOCAL + "\\" + ARQ_DLL))
                {
                    string msg = "Dll " + ARQ_DLL + " não encontrada no diretório de instalação " + Genericos.DIR_LOCAL + ".\n";
                    MessageBox.Show(msg, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return "";
                }

                // Carrega Dll Informada pelo Cliente
                dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
                string instancia = MontaInstanciaDll();

                foreach (Type t in dll.GetTypes())
                {
                    if (t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(instancia))
                    {
                        Object obj = dll.CreateInstance(instancia);
                        Type calcType = obj.GetType();
                        // Calls SelecionaDadosEmitente with the CNPJ and razaoSocial strings; a
                        // type match on neither name returns null.
                        MethodInfo method = calcType.GetMethod("SelecionaDadosEmitente", BindingFlags.Public | BindingFlags.Instance);
                        String resultado = (String)method.Invoke(obj, new object[] { CNPJ, razaoSocial });
                        return resultado;
                    }
                }

                return null;

            }
            catch (Exception e)
            {
                throw e;
            }
         }

         #endregion

        /*
         * Testa Conexao com servico 
         * 
         * return true ou false
         * */
         public Boolean TestaConexao(ref string resposta)
         {
            // Returns the plug-in's own ConexaoValida answer. It returns false when the file
            // cannot be loaded, when no type matches, or when anything throws. Only a load failure
            // writes its own message into resposta.
            try
            {
               if (ARQ_DLL == null || ARQ_DLL.Equals(""))
               {
                   // The result of setaDLL is not checked. Any message it produces is left in
                   // resposta, and the load is tried regardless.
                   setaDLL(ref resposta);
               }

                try
                {
                    dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
                }
                catch (Exception)
                {
                    resposta = "Dll ( " + ARQ_DLL + " ) não encontrada!";
                    return false;
                }

                string instancia = MontaInstanciaDll();

                foreach (Type t in dll.GetTypes())
                {
                    // Writes each inspected type name to standard output.
                    Console.WriteLine(t.FullName);
                    if (t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(instancia))
                    {
                        Object obj = dll.CreateInstance(instancia);
                        Type calcType = obj.GetType();
                        MethodInfo method = calcType.GetMethod("ConexaoValida", BindingFlags.Public | BindingFlags.Instance);
                        // ConexaoValida must take no arguments and return a Boolean.
                        return (Boolean)method.Invoke(obj, null);
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }

         }

         /*
         * Obtem Cidades de Uma UF pela DLL Genericas
         * 
         * return List<Municipio>
         * */
         public List<MunicipioIBGE> SelecionaMunicipiosUF(string UF)
         {
             // Gets a ListaMunicipios XML string and returns one MunicipioIBGE per DadosMunicipio,
             // pairing codes and names by position. Unlike the other selectors, it writes nothing
             // to the log.
             List<MunicipioIBGE> MunicipioLista = new List<MunicipioIBGE>();
             string resposta = "";
             XmlDocument documento = new XmlDocument();



             // Obtem Dados do Servico
             if (Genericos.dadosBD.Arquitetura == 1)
             {
                 resposta = resposta = SelecionaMunicipiosUF_Dll(UF);
             }
             else
             {
                 string strMetodo = "<tem:SelecionaMunicipiosUF>" +
                     "<tem:UF>" + UF + "</tem:UF>" +
                    "</tem:SelecionaMunicipiosUF>";
                 resposta = Genericos.Transmite(Genericos.dadosBD.UrlErp, "SelecionaMunicipiosUF", strMetodo);

                 XmlDocument doc1 = new XmlDocument();
                 XmlNodeList elemento = null;
                 doc1.LoadXml(resposta);
                 elemento = doc1.GetElementsByTagName("SelecionaMunicipiosUFResult", "*");
                 // Indexing [0] assumes that the SelecionaMunicipiosUFResult element is present.
                 resposta = elemento[0].InnerText;
             }

             documento.LoadXml(resposta);
             if (documento != null)
             {
                 XmlNodeList MunicipioCodigo = documento.SelectNodes("ListaMunicipios/DadosMunicipio/MunicipioCod");
                 XmlNodeList MunicipioDescricao = documento.SelectNodes("ListaMunicipios/DadosMunicipio/MunicipioDes");

                 // The name list sets the count, and Convert.ToInt32 throws on a non-numeric code.
                 for (int i = 0; i < MunicipioDescricao.Count; i++)
                 {
                     // Cria Objeto da Classe que guarda Dados do Município
                     MunicipioIBGE _MunicipioIBGE = new MunicipioIBGE();

                     if (MunicipioCodigo != null && MunicipioCodigo.Count > 0)
                         _MunicipioIBGE.MunicipioCod = Convert.ToInt32(MunicipioCodigo[i].InnerText.Trim());
                     else
                         _MunicipioIBGE.MunicipioCod = 0;

                     if (MunicipioDescricao != null && MunicipioDescricao.Count > 0)
                         _MunicipioIBGE.MunicipioDes = MunicipioDescricao[i].InnerText.Trim();
                     else
                         _MunicipioIBGE.MunicipioDes = "";

                     MunicipioLista.Add(_MunicipioIBGE);
                 }
             }

             return MunicipioLista;

         }

         /// <summary>
         /// Uses the same reflection steps as funServicoDLL to call SelecionaMunicipiosUF with the
         /// UF string. It returns null when no type matches.
         /// </summary>
         private string SelecionaMunicipiosUF_Dll(string UF)
         {
             try
             {
                 dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
                 string instancia = MontaInstanciaDll();

                 foreach (Type t in dll.GetTypes())
                 {
                     if (t.FullName.Equals(ARQ_DLL) || t.FullName.Equals(instancia))
                     {
                         Object obj = dll.CreateInstance(instancia);
                         Type calcType = obj.GetType();
                         MethodInfo method = calcType.GetMethod("SelecionaMunicipiosUF", BindingFlags.Public | BindingFlags.Instance);
                         String resultado = (String)method.Invoke(obj, new object[] { UF });
                         return resultado;
                     }
                 }

                 return null;

             }
             catch (Exception e)
             {
                 throw e;
             }
         }

         
         /* Verificar se a Dll informada no Parametro existe
         * 
         * return true ou false
         * */
         public Boolean VerificaDLL()
         {
            // Carrega Dll Informada pelo Cliente
            try
            {

                    // Only tests that the assembly loads; it does not look for the instance type
                    // or any method. A successful load also replaces the dll field.
                    dll = System.Reflection.Assembly.LoadFrom(Genericos.DIR_LOCAL + "\\" + ARQ_DLL);
            }
            catch (Exception)
            {
                return false;
            }

             return true;   

         }
     }

}
