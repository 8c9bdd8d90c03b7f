/*
 * Brackets each API operation: it opens the log for a CNPJ and the per-thread database connection,
 * lets the caller do its work, then closes both. The two classes follow the same sequence and
 * differ only in the text they log.
 */
using MDFe_api;
using System;

namespace MDFe_api.Conexao
{
    public class LogConexao
    {
       
        /// <summary>
        /// Returns an empty string on success. Otherwise it returns the logged error text with a
        /// prefix added here, and the log opened above is left open.
        /// </summary>
        public static string AbreLogConexao(string cnpj, string operacao)
        {
            Log.AbreLog(cnpj);
            Log.GravaLog("operacao : " + operacao );
            String msg = "";

            //Abre conexão da api
            if (!ControleBanco.AbreConexao(ref msg))
            {
                msg = "Erro ConexaoValida(): " + msg;
                Log.GravaLog(msg);
                return msg;
            }

            return "";
        }

        public static void FechaLogConexao(string operacao)
        {
            ControleBanco.FechaConexao();
            Log.GravaLog("fim " + operacao);
            Log.Fecha();
        }

   


    }
}


namespace MDFe_api.Conexao
{

    public class ControleOp
    {


        public static string IniciaOp(string cnpj, string operacao)
        {
            Log.AbreLog(cnpj);
            Log.GravaLog("[" + operacao +"] cnpj: " + cnpj);
            String msg = "";

            //Abre conexão
            if (!ControleBanco.AbreConexao(ref msg))
            {
                msg = "[" + operacao + "] Erro AbreConexao(): " + msg;
                Log.GravaLog(msg);
                return msg;
            }
            return "";
        }

        /// <summary>
        /// Closes the connection before logging resp, so the final log entry comes after the
        /// database is released.
        /// </summary>
        public static void FinalizaOp(string operacao, string resp)
        {
            ControleBanco.FechaConexao();
            Log.GravaLog("[" + operacao + "] resp: " + resp);
            Log.Fecha();
        }




    }
}
