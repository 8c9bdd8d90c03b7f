/*
 * Stores database connection settings received as XML, and answers lookups of municipalities by
 * UF, form series, company rows and notes from FAT_MOVIMENTO_CAPA, each returned as serialized
 * XML. Each Seleciona method follows the same path. InicializaConexaoBanco loads the stored
 * settings into ControleBanco.dadosBD and calls bancodados.BancoDados.Conecta. The SQL is then
 * built and read row by row into an entity list, the list is serialized with one of the static
 * serializers, and FinalizaConexaoBanco closes the shared connection. ControleBanco.dadosBD and
 * bancodados.BancoDados.Conexao are static state used by all of these methods, and TipoBD decides
 * how SelecionaNFe writes its date filters. AcertaCasasDecimais stands apart: it uses an already
 * open Firebird connection to convert value columns stored with scale zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Data.Common;
using ControleBanco = MDFe_api.ControleBanco;
using DadosConexao = api.Entidades.DadosConexao;
using MDFeApollo_api.Entidades;
using MDFeApollo_api;

namespace Apollo_api
{
    public static class ApolloWeb
    {
        /// <summary>
        /// These are built once and shared by all calls, because XmlSerializer constructors that
        /// take an XmlRootAttribute generate a new serialization assembly each time and do not
        /// cache it. The root names set here ("ListaMunicipios", "ListaSeries", "Lista",
        /// "ListaNotas") are the outer element names callers receive.
        /// </summary>
        private static readonly XmlSerializer serListaMunicipios = new XmlSerializer(typeof(List<DadosMunicipio>), new XmlRootAttribute("ListaMunicipios"));
        private static readonly XmlSerializer serListaSeries = new XmlSerializer(typeof(List<DadosSerie>), new XmlRootAttribute("ListaSeries"));
        private static readonly XmlSerializer serListaEmitentes = new XmlSerializer(typeof(List<DadosEmitente>), new XmlRootAttribute("Lista"));
        private static readonly XmlSerializer serListaNotas = new XmlSerializer(typeof(List<DadosNotasFiscais>), new XmlRootAttribute("ListaNotas"));

        /// <summary>
        /// Saves the connection settings received as XML and then validates them. The connection is
        /// opened first with the settings already stored; if those fail, the error is only logged,
        /// so right settings can still be saved in their place.
        /// </summary>
        public static string ConexaoGravaDadosBD(string cnpj, string xml)
        {
            Log.AbreLog(cnpj, "ConexaoGravaDadosBD()");
            Log.GravaLog("Envelope XML recebido.");

            
            string MsgErro_param = "";
            if (!InicializaConexaoBanco(ref MsgErro_param))
            {
                Log.GravaLog("Erro ao abrir conexão: " + MsgErro_param);
            }

            try
            {
                // The deserialized settings replace the shared ControleBanco.dadosBD only after
                // Deserializa returns. A throw there leaves the earlier settings in place and ends
                // in the catch, which returns the exception text prefixed with the method name.
                ControleBanco.dadosBD = DadosConexao.Deserializa(xml);

                // GravaDadosConexao reports success with an empty string. Any other text is
                // returned to the caller as the error, and no validation runs.
                string msgErro = ControleBanco.GravaDadosConexao(ControleBanco.dadosBD);
                if (msgErro == "")
                {
                    // ValidaConexao goes through InicializaConexaoBanco again, which calls
                    // LeDadosConexao before connecting, so the result reflects a full
                    // read-and-connect cycle after the save.
                    return ValidaConexao(cnpj);
                }

                return msgErro;
            }
            catch (Exception Ex)
            {
                Log.GravaLog("ConexaoGravaDadosBD(): " + Ex.ToString());
                return "ConexaoGravaDadosBD(): " + Ex.ToString();
            }

        }


        /// <summary>
        /// Loads the stored settings and opens this thread's connection. On success msgErro holds
        /// the confirmation text instead of an error. TipoBD 1 to 4 picks the provider letter; any
        /// other value passes a null type to Conecta.
        /// </summary>
        private static bool InicializaConexaoBanco(ref string msgErro)
        {
            // When LeDadosConexao fails, the msgErro it set is overwritten with this fixed text,
            // so callers get the fixed text rather than its detail.
            if (!ControleBanco.LeDadosConexao(ref msgErro))
            {
                msgErro = "Erro ao ler dados de conexão com BD.";
                Log.GravaLog(msgErro);
                return false;
            }

            try
            {
                string tipo = null;
                Log.GravaLog("Tipo de conexao:" + ControleBanco.dadosBD.TipoBD.ToString());

                // The same four TipoBD values select the date syntax in SelecionaNFe, so a new
                // database type needs a case here and a branch there.
                switch (ControleBanco.dadosBD.TipoBD)
                {
                    case 1: tipo = "F"; break; //Firebird
                    case 2: tipo = "I"; break; //Informix
                    case 3: tipo = "O"; break; //Oracle
                    case 4: tipo = "S"; break; //SQL Server
                }

                bancodados.BancoDados.Conecta(tipo, ControleBanco.dadosBD.Host, ControleBanco.dadosBD.Database,
                    ControleBanco.dadosBD.Usuario, ControleBanco.dadosBD.Senha, null);

                msgErro = "Conexão estabelecida como BD.";
                Log.GravaLog(msgErro);

                return true;
            }
            catch (Exception Ex)
            {
                Log.GravaLog("ERRO InicializaConexaoBanco(): " + Ex.ToString());
                // Any connection left from an earlier call is closed, and the exception text is
                // mapped to a friendlier message, which becomes msgErro for the caller to return.
                msgErro = FinalizaConexaoBanco(Ex.ToString());

                return false;
            }
        }


        /// <summary>
        /// Closes this thread's connection if there is one. For a non-empty error text, the known
        /// driver messages are mapped to friendly ones and the message is returned.
        /// </summary>
        private static string FinalizaConexaoBanco(string Erro)
        {
            // The connection is closed but the reference is not cleared. Callers pass "" for a
            // normal close once their reader is done.
            if (bancodados.BancoDados.Conexao != null)
            {
                bancodados.BancoDados.Conexao.Close();
            }

            // Matching is case-insensitive through ToLower and stops at the first hit; unknown
            // messages keep their full text. Example: an exception whose text contains "Incorrect
            // password or user" comes back as "Erro na conexão!\n\nUsuário e/ou senha inválidos.".
            if (Erro != "")
            {
                if (Erro.ToLower().Contains("incorrect password or user")) { Erro = "Usuário e/ou senha inválidos."; }
                else if (Erro.ToLower().Contains("database not found or no system permission")) { Erro = "Bando de dados inválido ou sem permissão de acesso."; }
                else if (Erro.ToLower().Contains("is not listed as a dbserver name in sqlhosts")) { Erro = "Instância inválida (não registrada no 'sqlhosts')."; }
                
                Erro = "Erro na conexão!\n\n" + Erro;
            }
            return Erro;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the SQL string literal it is placed
        /// in; for example, D'AVILA becomes D''AVILA. null stays null, and string concatenation
        /// then turns it into an empty literal.
        /// </summary>
        private static string Escapa(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Verifica se a conexão foi realizada com sucesso.<br/>
        /// *Conexão cliente.<br/>
        /// <br/>
        /// </summary>
        /// <param name="cnpj">CNPJ da empresa</param>
        /// <returns>String com a mensagem de erro ou Vazio(confirmação de conexão)</returns>
        public static string ValidaConexao(string cnpj)
        {
           
            Log.AbreLog(cnpj, "INI: ValidaConexao()");

            string msgErro = "";
            if (!InicializaConexaoBanco(ref msgErro))
            {
                Log.GravaLog("Erro ao abrir conexão: " + msgErro);
                return msgErro;
            }

            try
            {
                // count(*) returns one row even for an empty table, so reaching the next lines
                // only shows that the connection and the ger_revenda table answer; the count
                // itself is not checked.
                DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();
                cmd.Connection = bancodados.BancoDados.Conexao;
                cmd.CommandText = "select count(*) from ger_revenda";
                DbDataReader rdr = cmd.ExecuteReader();
                bool foundRows = rdr.Read();
                rdr.Close();

                FinalizaConexaoBanco("");

                Log.GravaLog("Conexão aberta com sucesso!");
                return "";
            }
            catch (Exception Ex)
            {
                // The return value of FinalizaConexaoBanco is not used here, so the caller gets
                // the raw exception text rather than the mapped message.
                FinalizaConexaoBanco(Ex.ToString());

                Log.GravaLog("Exception Valida Coneção: " + Ex.ToString());
                return Ex.ToString();
            }

        }

        /// <summary>
        /// Retorna os dados municipios buscando através de uma UF informada *Tabela fat_cod_municipio
        /// </summary>
        public static string SelecionaMunicipiosUF(string UF)
        {
            List<DadosMunicipio> listaDadosMunicipio = new List<DadosMunicipio>();
            XmlDocument xmldoc = new XmlDocument();
            string msgErro = "";


            if (!InicializaConexaoBanco(ref msgErro))
            {
                Log.GravaLog("Erro ao abrir conexão: " + msgErro);
                return msgErro;
            }

            try
            {
                DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();

                cmd.Connection = bancodados.BancoDados.Conexao;
                // distinct applies to the whole row despite the parentheses, so one row is kept
                // per code and name pair, sorted by name.
                cmd.CommandText =
                    "select distinct(COD_MUNICIPIO), MUNICIPIO from FAT_COD_MUNICIPIO " +
                    " where UF = '" + Escapa(UF) + "' " +
                    " order by MUNICIPIO";

                DbDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    DadosMunicipio dadosMunicipio = new DadosMunicipio();

                    // Convert.ToString turns a NULL column into "", so a NULL or blank code leaves
                    // MunicipioCod at its default. A non-numeric code makes Convert.ToInt32 throw,
                    // and the method returns null.
                    string dadosCodMunicipio = Convert.ToString(rdr.GetValue(0));
                    if (dadosCodMunicipio.Trim() != "") dadosMunicipio.MunicipioCod = Convert.ToInt32(dadosCodMunicipio);

                    string dadosDesMunicipio = Convert.ToString(rdr.GetValue(1));
                    // Rows with a blank or NULL name are logged and left out, even when their code
                    // is valid.
                    if (dadosDesMunicipio.Trim() != "") 
                    {
                        dadosMunicipio.MunicipioDes = dadosDesMunicipio;
                        listaDadosMunicipio.Add(dadosMunicipio);
                    }
                    else
                    {
                        Log.GravaLog("Código do Município: "+ dadosCodMunicipio +" está com a descrição em branco. Não será carregado!");
                    }
                }
                rdr.Close();

                // The list is serialized to a string, parsed into an XmlDocument and returned
                // through InnerXml. An empty list still gives the root element with no children.
                using (StringWriter writer = new StringWriter())
                {
                    serListaMunicipios.Serialize(writer, listaDadosMunicipio);
                    xmldoc.LoadXml(writer.ToString());
                }

                FinalizaConexaoBanco("");

                return xmldoc.InnerXml.ToString();
            }
            catch (Exception Ex)
            {
                Log.GravaLog("Erro ao selecionar municípios / UF: " + Ex.Message);
                FinalizaConexaoBanco(Ex.ToString());
                // null, not an error text, tells the caller that the query failed; connection
                // failures return text instead.
                return null;
            }
        }

        /// <summary>
        /// Retorna os dados da serie buscando atraves do CNPJ
        /// </summary>
        public static string SelecionaSeries(string CNPJ)
        {
            List<DadosSerie> listaSeries = new List<DadosSerie>();
            XmlDocument xmldoc = new XmlDocument();
            
            // Only the empty string is rejected here; any other CNPJ goes into the SQL as it is.
            if (CNPJ == "")
            {
                return "Cnpj não informado.";
            }

            string msgErro = "";
            if (!InicializaConexaoBanco(ref msgErro))
            {
                Log.GravaLog("Erro ao abrir conexão: " + msgErro);
                return msgErro;
            }

            try
            {
                DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();

                cmd.Connection = bancodados.BancoDados.Conexao;
                // Joins each form to the company row whose modelo_mdfe names that form, so only
                // series of the form configured for the given CNPJ are listed.
                cmd.CommandText =
                    "select f.serie, f.des_formulario " +
                    "  from ger_formulario_capa f," +
                    "        ger_revenda r " +
                    " where f.empresa = r.empresa " +
                    "   and f.formulario = r.modelo_mdfe " +
                    "   and r.CNPJ = '" + Escapa(CNPJ) + "'";
                
                DbDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    int dadosInt;
                    // Series that do not parse as Int32 are skipped. TryParse with the default
                    // style accepts surrounding white space, so a padded "1  " passes and SerieCod
                    // keeps the padding, while "A" is dropped.
                    if (Int32.TryParse(rdr.GetString(0), out dadosInt))
                    {
                        DadosSerie seriesVar = new DadosSerie();
                        seriesVar.SerieCod = rdr.GetString(0);
                        seriesVar.SerieDes = rdr.GetString(1);
                        listaSeries.Add(seriesVar);
                    }

                }
                rdr.Close();

                using (StringWriter writer = new StringWriter())
                {
                    serListaSeries.Serialize(writer, listaSeries);
                    xmldoc.LoadXml(writer.ToString());
                }

                FinalizaConexaoBanco("");

                return xmldoc.InnerXml.ToString();
            }
            catch (Exception Ex)
            {
                Log.GravaLog("Erro ao selecionar séries: " + Ex.Message);
                FinalizaConexaoBanco(Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns ger_revenda rows as XML under the root "Lista", filtered by CNPJ and by part of
        /// the company name, ignoring case. An empty argument drops its filter, so two empty
        /// strings list every row.
        /// </summary>
        public static string SelecionaDadosEmitente(string CNPJ, string razaoSocial)
        {
            List<DadosEmitente> listaEmitente = new List<DadosEmitente>();
            XmlDocument xmldoc = new XmlDocument();

            string msgErro = "";
            if (!InicializaConexaoBanco(ref msgErro))
            {
                Log.GravaLog("Erro ao abrir conexão: " + msgErro);
                return msgErro;
            }

            try
            {
                DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();
                cmd.Connection = bancodados.BancoDados.Conexao;
                // The LEFT JOINs keep a company row that has no matching client or CEP; its
                // telephone, municipality code and UF then read as NULL and become "". The ''
                // columns keep the column positions fixed, which the reader loop relies on since
                // it reads by index.
                cmd.CommandText =
                    "SELECT filial.CNPJ, " +
                    "        filial.INSC_ESTADUAL, " +
                    "        filial.RAZAO_SOCIAL, " +
                    "        '' apelido, " +
                    "        filial.TIPOVIA, " +
                    "        filial.ENDERECO, " +
                    "        filial.NRO_ENDERECO, " +
                    "        filial.COMPLEMENTO, " +
                    "        filial.BAIRRO, " +
                    "        cp.COD_MUNICIPIO, " +
                    "        filial.CIDADE, " +
                    "        filial.CEP, " +
                    "        cp.UF, "+
                    "        munic.TELEFONE, " +
                    "        '' email, " +
                    "        munic.DDD_TELEFONE " +
                    " FROM ger_revenda filial " +
                    "   LEFT JOIN fat_cliente munic ON munic.CLIENTE = filial.CLIENTE " +
                    "   LEFT JOIN fat_cep cp ON filial.cep = cp.cep " +
                    " WHERE 1 = 1";

                // WHERE 1 = 1 lets each optional filter start with "and". The CNPJ is compared
                // after TrimEnd.
                if (CNPJ != "")
                {
                    cmd.CommandText += "   and filial.CNPJ = '" + Escapa(CNPJ.TrimEnd()) + "'";
                }

                if (razaoSocial != "")
                {
                    // The name is trimmed at the end, uppercased and wrapped in %. For example,
                    // "silva " becomes '%SILVA%', which matches the name anywhere in RAZAO_SOCIAL.
                    cmd.CommandText += "   and UPPER(filial.RAZAO_SOCIAL) like '%" + Escapa(razaoSocial.TrimEnd().ToUpper()) + "%'";
                }
                
                DbDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    DadosEmitente dadosEmitente = new DadosEmitente();
                    dadosEmitente.CNPJ = Convert.ToString(rdr.GetValue(0));
                    dadosEmitente.IE = Convert.ToString(rdr.GetValue(1));
                    dadosEmitente.Nome = Convert.ToString(rdr.GetValue(2));
                    // Street type and address are joined with a space, so "RUA" and "DAS FLORES"
                    // give "RUA DAS FLORES". A missing part still leaves the space.
                    dadosEmitente.Logradouro = Convert.ToString(rdr.GetValue(4)) + " " + Convert.ToString(rdr.GetValue(5));
                    dadosEmitente.Numero = Convert.ToString(rdr.GetValue(6));
                    dadosEmitente.Complemento = Convert.ToString(rdr.GetValue(7));
                    dadosEmitente.Bairro = Convert.ToString(rdr.GetValue(8));

                    string codMunicipio = Convert.ToString(rdr.GetValue(9));
                    // A blank code leaves MunicipioCod at its default; a non-numeric one throws,
                    // and the method returns null.
                    if (codMunicipio.Trim() != "")dadosEmitente.MunicipioCod = Convert.ToInt32(codMunicipio);

                    dadosEmitente.MunicipioDes = Convert.ToString(rdr.GetValue(10));
                    dadosEmitente.CEP = Convert.ToString(rdr.GetValue(11));
                    dadosEmitente.UF = Convert.ToString(rdr.GetValue(12));
                    // Built as "(DDD) number", so DDD 11 and 12345678 give "(11) 12345678". With
                    // no client row the result is "() ".
                    dadosEmitente.Fone = "(" + Convert.ToString(rdr.GetValue(15)) + ") " + Convert.ToString(rdr.GetValue(13));
                    

                    listaEmitente.Add(dadosEmitente);
                }
                rdr.Close();

                using (StringWriter writer = new StringWriter())
                {
                    serListaEmitentes.Serialize(writer, listaEmitente);
                    xmldoc.LoadXml(writer.ToString());
                }

                FinalizaConexaoBanco("");

                return xmldoc.InnerXml.ToString();
            }
            catch (Exception Ex)
            {
                Log.GravaLog("Erro ao selecionar dados do emitente: " + Ex.Message);
                FinalizaConexaoBanco(Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Seleciona as Notas Fiscais conforme os parametros de entrada
        /// </summary>
        public static string SelecionaNFe(string CNPJ, string Serie, int NroIni, int NroFin, string DataEmisIni, string DataEmisFin)
        {
            List<DadosNotasFiscais> listaDadosNotasFiscais = new List<DadosNotasFiscais>();
            XmlDocument xmldoc = new XmlDocument();

            string msgErro = "";
            if (!InicializaConexaoBanco(ref msgErro))
            {
                Log.GravaLog("Erro ao abrir conexão: " + msgErro);
                return msgErro;
            }

            try
            {
                DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();
                // pDataIni and pDataFin hold the SQL expression that follows >= and <=. For SQL
                // Server and Oracle it is a literal; for Firebird and Informix it is a parameter
                // name.
                string pDataIni = "";
                string pDataFin = "";

                //SqlServer
                if (ControleBanco.dadosBD.TipoBD == 4)    
                {
                    // A date counts as given only when something other than slashes and spaces
                    // remains, so "" and "  /  /    " both mean no bound. SQL Server reads
                    // characters 0-1, 3-4 and 6-9 of dd/MM/yyyy and rejoins them with '-'. An
                    // input shorter than 10 characters makes Substring throw, which ends in the
                    // catch and a null result.
                    if (!DataEmisIni.Replace("/", "").Trim().Equals(""))    
                    {
                        pDataIni = "cast('" + Escapa(DataEmisIni.Substring(0, 2) + "-" + DataEmisIni.Substring(3, 2) + "-" + DataEmisIni.Substring(6, 4)) + "' as datetime)";   
                    }

                    if (!DataEmisFin.Replace("/", "").Trim().Equals(""))    
                    {
                        pDataFin = "cast('" + Escapa(DataEmisFin.Substring(0, 2) + "-" + DataEmisFin.Substring(3, 2) + "-" + DataEmisFin.Substring(6, 4)) + "' as datetime)";   
                    }
                }

                if (ControleBanco.dadosBD.TipoBD == 1) //Firebird
                {
                    // The values go in as DateTime parameters. ParametroData throws for anything
                    // other than dd/MM/yyyy, which also ends in null.
                    if (!DataEmisIni.Replace("/", "").Trim().Equals("")) pDataIni = ParametroData(cmd, "@DataEmisIni", DataEmisIni);
                    if (!DataEmisFin.Replace("/", "").Trim().Equals("")) pDataFin = ParametroData(cmd, "@DataEmisFin", DataEmisFin);
                }

                if (ControleBanco.dadosBD.TipoBD == 2) //Informix: through ODBC, parameters go by position, each marked "?"
                {
                    // Both parameters are named "?", so only their order matters. The start date
                    // is added, and its condition appended, before the end date, which keeps the
                    // positions aligned.
                    if (!DataEmisIni.Replace("/", "").Trim().Equals("")) pDataIni = ParametroData(cmd, "?", DataEmisIni);
                    if (!DataEmisFin.Replace("/", "").Trim().Equals("")) pDataFin = ParametroData(cmd, "?", DataEmisFin);
                }

                // Each of the four database types builds its date expression, so a date filled in
                // never leaves the appended condition ending in ">=" or "<=".
                if (ControleBanco.dadosBD.TipoBD == 3) //Oracle
                {
                    if (!DataEmisIni.Replace("/", "").Trim().Equals(""))
                    {
                        // Oracle gets the input text itself inside to_date, with an explicit
                        // dd/MM/yyyy mask.
                        pDataIni = "to_date('" + Escapa(DataEmisIni) + "', 'dd/MM/yyyy')";
                    }

                    if (!DataEmisFin.Replace("/", "").Trim().Equals(""))
                    {
                        pDataFin = "to_date('" + Escapa(DataEmisFin) + "', 'dd/MM/yyyy')";
                    }
                }

                cmd.Connection = bancodados.BancoDados.Conexao;
                // Only notes with NFE_SITUACAO 'A', TIPO_NF 'E', STATUS 'F' and both an access key
                // and an emission protocol are listed. CGCCPF adds the CPF and the CNPJ cast to
                // NUMERIC(14), counting each NULL as 0, so whichever one exists is returned; for
                // example, NULL and 123 give 123, and being a number it has no leading zeros. The
                // total is net of both discounts and ICMS_DESONERADO, for example 1000 - 50 - 0 -
                // 20 = 930.
                cmd.CommandText =
                    " select CAPA.NFE_CHAVE_ACESSO, " +
                    "        CAPA.SERIE_NOTA_FISCAL, " +
                    "        CAPA.NUMERO_NOTA_FISCAL,  " +
                    "        CAPA.DTA_PROCESSAMENTO,  " +
                    "        null canesahoremissao, " +
                    "        COALESCE(FPF.CPF,0) + COALESCE(CAST(FPJ.CGC AS NUMERIC(14)),0) CGCCPF, " +
                    "        (CAPA.TOT_NOTA_FISCAL -  "+ 
                    "         coalesce(CAPA.VALDESCONTO,0) - "+ 
                    "         coalesce(CAPA.VALDESCONTO_MO,0) - "+
                    "         coalesce(CAPA.ICMS_DESONERADO,0) ) TOT_NOTA_FISCAL " +
                    " from FAT_MOVIMENTO_CAPA CAPA " +
                    "      inner join (SELECT EMPRESA, REVENDA, CNPJ FROM GER_REVENDA) fil on (CAPA.EMPRESA = fil.EMPRESA AND CAPA.REVENDA = fil.REVENDA) " +
                    "      inner join (SELECT CLIENTE,NOME FROM FAT_CLIENTE) cli on (CAPA.CLIENTE = cli.CLIENTE) " +
                    "      left outer join FAT_PESSOA_FISICA FPF on (CLI.CLIENTE = FPF.CLIENTE) " +
                    "      left outer join FAT_PESSOA_JURIDICA FPJ on (CLI.CLIENTE = FPJ.CLIENTE) " +
                    " where CAPA.NFE_SITUACAO = 'A' " +
                    "   and CAPA.TIPO_NF = 'E' " +
                    "   and CAPA.NFE_CHAVE_ACESSO is not NULL " +
                    "   and CAPA.NFE_PROTOCOLO_EMISSAO is not NULL " +
                    "   and CAPA.STATUS = 'F' ";

                if (CNPJ != "") cmd.CommandText += "   and fil.CNPJ = '" + Escapa(CNPJ) + "'";
                if (Serie != "") cmd.CommandText += "   and CAPA.SERIE_NOTA_FISCAL = '" + Escapa(Serie) + "'";
                // The date filters apply to DTA_ENTRADA_SAIDA, while the emission text in each row
                // comes from DTA_PROCESSAMENTO.
                if (!DataEmisIni.Replace("/", "").Trim().Equals(""))
                {
                    cmd.CommandText += "   and CAPA.DTA_ENTRADA_SAIDA >= " + pDataIni;
                }
                if (!DataEmisFin.Replace("/", "").Trim().Equals(""))
                {
                    cmd.CommandText += "   and CAPA.DTA_ENTRADA_SAIDA <= " + pDataFin;
                }
                // Zero means no bound: NroIni 100 with NroFin 0 lists every number from 100 up.
                if (NroIni != 0) cmd.CommandText += "   and CAPA.NUMERO_NOTA_FISCAL >= " + NroIni.ToString();
                if (NroFin != 0) cmd.CommandText += "   and CAPA.NUMERO_NOTA_FISCAL <= " + NroFin.ToString();

                DbDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    DadosNotasFiscais DadosNotas = new DadosNotasFiscais();
                    
                    // Columns are read by index, so the select list order above must stay as it
                    // is; column 4 is not read.
                    DateTime dadosEmissao = Convert.ToDateTime(rdr.GetValue(3));
                    DadosNotas.chNFe = rdr.GetString(0);
                    DadosNotas.Serie = rdr.GetString(1);
                    DadosNotas.Numero = Convert.ToInt32(rdr.GetValue(2));
                    // With no culture given, '/' and ':' in this custom format become the current
                    // culture's date and time separators.
                    DadosNotas.emissao = string.Format("{0:dd/MM/yyyy HH:mm:ss}", dadosEmissao);                    
                    DadosNotas.cpf_cnpj_dest = Convert.ToString(rdr.GetValue(5));
                    DadosNotas.valor = Convert.ToDecimal(rdr.GetValue(6));
                    

                    listaDadosNotasFiscais.Add(DadosNotas);
                }
                rdr.Close();

                using (StringWriter writer = new StringWriter())
                {
                    serListaNotas.Serialize(writer, listaDadosNotasFiscais);
                    xmldoc.LoadXml(writer.ToString());
                }

                FinalizaConexaoBanco("");
                return xmldoc.InnerXml.ToString();
            }
            catch (Exception Ex)
            {
                Log.GravaLog("Erro ao selecionar NFe: " + Ex.Message);
                FinalizaConexaoBanco(Ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Adds to cmd the parameter pNome with the date pData ("dd/MM/yyyy") and returns its name
        /// for the SQL text.
        /// </summary>
        private static string ParametroData(DbCommand cmd, string pNome, string pData)
        {
            DbParameter parametro = cmd.CreateParameter();
            parametro.ParameterName = pNome;
            // ParseExact with InvariantCulture requires a two-digit day, a two-digit month and a
            // four-digit year separated by '/'; anything else throws FormatException.
            parametro.Value = DateTime.ParseExact(pData, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            cmd.Parameters.Add(parametro);
            return pNome;
        }

        /// <summary>
        /// Reads the Firebird system tables for four value columns and, when a column's scale is
        /// zero, adds a column with a decimal scale, copies the values into it, drops the old one
        /// and gives the new one its name, so the stored values are kept. It uses whatever
        /// connection is already open and opens none of its own.
        /// </summary>
        public static void AcertaCasasDecimais()
        {
            // There is no try block, so any failure, including a null connection, propagates to
            // the caller.
            DbCommand cmd = bancodados.BancoDados.Conexao.CreateCommand();

            cmd.Connection = bancodados.BancoDados.Conexao;
            // Firebird stores a NUMERIC scale as zero or a negative number, for example -2 for two
            // decimals, so only a zero scale triggers the conversion. Once a column is converted,
            // a later run finds a non-zero scale and changes nothing.
            cmd.CommandText = "select R.RDB$FIELD_NAME AS Nome_Campo,  F.RDB$FIELD_PRECISION AS Precisao_Campo,  F.RDB$FIELD_SCALE AS Escala_Campo  FROM RDB$RELATION_FIELDS R  LEFT JOIN RDB$FIELDS F ON R.RDB$FIELD_SOURCE = F.RDB$FIELD_NAME  WHERE R.RDB$RELATION_NAME = 'MDFENFE' AND  R.RDB$FIELD_NAME = 'VALOR'";
            DbDataReader rdr = cmd.ExecuteReader();
            // No row means the table or column is not found, and this check is skipped.
            if (rdr.Read())
            {

                if (rdr.GetInt32(2) == 0)
                {
                    // The new column takes the old one's name only after that is dropped, because
                    // Firebird will not have two columns of the same name.
                    ExecutaSql(cmd, "ALTER TABLE MDFENFE ADD VALOR_NOVO NUMERIC (13, 2)", "UPDATE MDFENFE SET VALOR_NOVO = VALOR",
                        "ALTER TABLE MDFENFE drop VALOR", "ALTER TABLE MDFENFE ALTER VALOR_NOVO TO VALOR");
                }
            }
            rdr.Close();

            cmd.CommandText = "SELECT  R.RDB$FIELD_NAME AS Nome_Campo,  F.RDB$FIELD_PRECISION AS Precisao_Campo,  F.RDB$FIELD_SCALE AS Escala_Campo  FROM RDB$RELATION_FIELDS R  LEFT JOIN RDB$FIELDS F ON R.RDB$FIELD_SOURCE = F.RDB$FIELD_NAME  WHERE R.RDB$RELATION_NAME = 'MDFE' AND  R.RDB$FIELD_NAME = 'VCARGA'";
            rdr = cmd.ExecuteReader();
            if (rdr.Read())
            {

                if (rdr.GetInt32(2) == 0)
                {
                    ExecutaSql(cmd, "ALTER TABLE MDFE ADD VCARGA_NOVO NUMERIC (13, 2)", "UPDATE MDFE SET VCARGA_NOVO = VCARGA",
                        "ALTER TABLE MDFE drop VCARGA", "ALTER TABLE MDFE ALTER VCARGA_NOVO TO VCARGA");
                }
            }
            rdr.Close();

            cmd.CommandText = "SELECT  R.RDB$FIELD_NAME AS Nome_Campo,  F.RDB$FIELD_PRECISION AS Precisao_Campo,  F.RDB$FIELD_SCALE AS Escala_Campo  FROM RDB$RELATION_FIELDS R  LEFT JOIN RDB$FIELDS F ON R.RDB$FIELD_SOURCE = F.RDB$FIELD_NAME  WHERE R.RDB$RELATION_NAME = 'MDFE' AND  R.RDB$FIELD_NAME = 'QCARGA'";
            rdr = cmd.ExecuteReader();
            if (rdr.Read())
            {

                if (rdr.GetInt32(2) == 0)
                {
                    // QCARGA is given four decimals, NUMERIC(11, 4), while the other three columns
                    // get two.
                    ExecutaSql(cmd, "ALTER TABLE MDFE ADD QCARGA_NOVO NUMERIC (11, 4)", "UPDATE MDFE SET QCARGA_NOVO = QCARGA",
                        "ALTER TABLE MDFE drop QCARGA", "ALTER TABLE MDFE ALTER QCARGA_NOVO TO QCARGA");
                }
            }
            rdr.Close();

            cmd.CommandText = "SELECT  R.RDB$FIELD_NAME AS Nome_Campo,         F.RDB$FIELD_PRECISION AS Precisao_Campo,         F.RDB$FIELD_SCALE AS Escala_Campo  FROM RDB$RELATION_FIELDS R     LEFT JOIN RDB$FIELDS F ON R.RDB$FIELD_SOURCE = F.RDB$FIELD_NAME     WHERE R.RDB$RELATION_NAME = 'MDFEVALEPED' AND           R.RDB$FIELD_NAME = 'VVALEPED'";
            rdr = cmd.ExecuteReader();
            if (rdr.Read())
            {

                if (rdr.GetInt32(2) == 0)
                {
                    ExecutaSql(cmd, "ALTER TABLE MDFEVALEPED ADD VVALEPED_NOVO NUMERIC (13, 2)", "UPDATE MDFEVALEPED SET VVALEPED_NOVO = VVALEPED",
                        "ALTER TABLE MDFEVALEPED drop VVALEPED", "ALTER TABLE MDFEVALEPED ALTER VVALEPED_NOVO TO VVALEPED");
                }
            }
            rdr.Close();
        }

        /// <summary>
        /// Runs the statements of pSqls on cmd, in order. Setting CommandText makes FirebirdClient
        /// close a reader still open on cmd, so the DDL can follow the read of the system tables.
        /// </summary>
        private static void ExecutaSql(DbCommand cmd, params string[] pSqls)
        {
            // A failing statement throws, and the remaining ones are not run, so a conversion can
            // stop between its steps, for example after the new column was added but before the
            // old one was dropped.
            foreach (string sql in pSqls)
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
