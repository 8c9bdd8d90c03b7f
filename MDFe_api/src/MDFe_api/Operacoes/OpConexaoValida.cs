/*
 * Validates and reconfigures the database connection held in ControleBanco. ConexaoValida runs a
 * trivial select on mdfe and reports success as an empty string or failure as an error text.
 * ConexaoGravaDadosBD replaces the shared connection data, saves it, reopens the connection and
 * then calls ConexaoValida, so the check runs against the new settings.
 */
using System;
using System.Linq;
using System.Data.Common;

using api.Entidades;
using System.Data.OracleClient;

namespace MDFe_api.Operacoes

{
    public static class OpConexaoValida
    {
        public static string ConexaoValida(string cnpj)
        {
            string pSeleciona = "";
            try
            {
                pSeleciona = "select 1 from mdfe where idMDFe = 1";
                DbCommand cmd = ControleBanco.retornaConexao.CreateCommand();
                cmd.CommandText = pSeleciona;
                // The statement only has to run without error and no row is read, so an mdfe table
                // with no idMDFe 1 still counts as a valid connection.
                cmd.ExecuteNonQuery();



                return "";
            }
            catch (Exception erro)
            {
                // The message includes TipoBD, Host, Database and Usuario of the current dadosBD,
                // with no password field.
                string retorno = "[ConexaoValida] ERRO: " + erro.ToString() +
                                "\n\n Dados conexão: TipoBD=" + ControleBanco.dadosBD.TipoBD +
                                "; Host=" + ControleBanco.dadosBD.Host +
                                "; Database=" + ControleBanco.dadosBD.Database +
                                "; Usuario=" + ControleBanco.dadosBD.Usuario;
                Log.GravaLog(retorno);
                Log.GravaLog("SQL: " + pSeleciona);
                return retorno;
            }
        }

        public static string ConexaoGravaDadosBD(string cnpj, string xml)
        {
            try
            {
                //deserializar o dados da conexão
                ControleBanco.dadosBD = DadosConexao.Deserializa(xml);
                // dadosBD is replaced before saving, so even when GravaDadosConexao returns an
                // error the in-memory data already holds the new values.
                string retorno = ControleBanco.GravaDadosConexao(ControleBanco.dadosBD);
                if (retorno != "")
                    return retorno;
                // A conexão aberta no início da operação usa os dados anteriores: valida os gravados
                ControleBanco.FechaConexao();
                if (!ControleBanco.AbreConexao(ref retorno))
                    return retorno;
                return ConexaoValida(cnpj);
            }
            catch (Exception erro)
            {
                Log.GravaLog("ConexaoGravaDadosBD(): " + erro.ToString());
                return "ConexaoGravaDadosBD(): " + erro.ToString();
            }
        }

    }
}
