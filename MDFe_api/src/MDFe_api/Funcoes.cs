/*
 * Turns screen and client text into SQL literals, numeric strings and date or time layouts, and
 * converts strings to and from ASCII or UTF-8 bytes. Every method is a static conversion that
 * keeps no state, except CodigoIbgeUF, which fills the shared arEstados list from MesesCodLista on
 * first use and then searches it. The decimal helpers read the current culture to decide which
 * separator to swap, so the same input can give different text under different cultures. They log
 * conversion failures through Log.GravaLog, which writes only after Log.AbreLog has opened a
 * writer on the calling thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Collections;
using System.Globalization;
using api.Entidades;

namespace MDFe_api
{
    public class Funcoes
    {
        /// <summary>
        /// One instance is created when the class is first used, and every caller of Funcoes shares
        /// it.
        /// </summary>
        public static DadosConexao.DadosBD dadosBD = new DadosConexao.DadosBD();
        /// <summary>
        /// Holds the TcEstados entries that CodigoIbgeUF fills on first use; it is null until the
        /// first lookup.
        /// </summary>
        public static ArrayList arEstados;

        /// <summary>
        /// Chooses the direction by whether the text has a slash and reads fixed positions instead
        /// of parsing, so "05/01/2024" gives "2024-01-05". Empty text comes back unchanged, and
        /// null throws NullReferenceException from Equals. Text shorter than the positions it reads
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static String ConverteData(String dado)
        {
            if (!dado.Equals(""))
            {
                if (dado.Contains("/")) // formato dd/MM/yyyy VA_pDataIni
                {
                    return dado.Substring(6, 4) + "-" + dado.Substring(3, 2) + "-" + dado.Substring(0, 2);
                }
                else
                {
                    // The reverse branch reads the day from index 8 and the month from index 5, so
                    // "2024-01-05" gives "05/01/2024"; anything after the day is ignored.
                    return dado.Substring(8, 2) + "/" + dado.Substring(5, 2) + "/" + dado.Substring(0, 4);
                }
            }
            else
                return dado;
        }

        /// <summary>
        /// Trims the text, doubles each single quote and wraps the result in quotes, so " D'Ávila "
        /// gives 'D''Ávila'. Empty text gives the empty literal ''.
        /// </summary>
        public static String retSQLString(string dado)
        {
            if (!dado.Equals(""))
                return "'" + dado.Trim().Replace("'", "''") + "'";
            else return "''";
        }

        /// <summary>
        /// Undoes retSQLString on a value the client sends as a ready SQL literal: 'D''Ávila'
        /// gives D'Ávila. A value that is not wrapped in single quotes (null included) comes back
        /// as it is.
        /// </summary>
        public static String retiraSQLString(string dado)
        {
            if (dado != null && dado.Length >= 2 && dado.StartsWith("'") && dado.EndsWith("'"))
                return dado.Substring(1, dado.Length - 2).Replace("''", "'");
            return dado;
        }

        /// <summary>
        /// Empty input becomes the SQL keyword null. Any other text must read as an invariant-culture
        /// number and is passed through trimmed; otherwise an exception is thrown.
        /// </summary>
        public static String retSQLNumero(string dado)
        {
            if (!dado.Equals(""))
            {
                decimal valor;
                // NumberStyles.Float allows a sign, a dot as decimal point and an exponent, but no
                // thousands separator, so "12.5" passes while "12,5" or "1,000" throws.
                if (!decimal.TryParse(dado.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out valor))
                    throw new ArgumentException("Erro retSQLNumero(): valor não numérico");
                // Returns the trimmed text, not the parsed value, so "1e3" reaches the SQL as
                // "1e3".
                return dado.Trim();
            }
            else return "null";
        }

        /// <summary>
        /// Formats a value for display with a comma as decimal point. Under a comma culture the
        /// input is parsed as pt-BR, so "1.234,5" gives 1234.5, and it is printed with the current
        /// culture. Under a dot culture it is parsed with the current culture and the dot becomes a
        /// comma, so "1234.5" gives "1234,5". A failed parse is logged and yields "0", and a
        /// culture with any other separator returns "0,00".
        /// </summary>
        public static string retSQLDecimalTela(string dado)
        {
            try
            {
                String VA_TipoDecimalCultureAtual = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;// separador decimal

                String VA_pDecimal = "0,00";
                Decimal VA_decimal = 0;

                if (VA_TipoDecimalCultureAtual == ",")
                {
                    CultureInfo Cinfo = new CultureInfo("pt-BR");
                    if (!(Decimal.TryParse(dado, NumberStyles.Number, Cinfo, out VA_decimal)))
                    {
                        Log.GravaLog("[retSQLDecimalTela] ERRO conversão: " + dado);
                    }
                    VA_pDecimal = VA_decimal.ToString();
                }

                if (VA_TipoDecimalCultureAtual == ".")
                {
                    if (!(Decimal.TryParse(dado, NumberStyles.Number, CultureInfo.CurrentCulture, out VA_decimal)))
                    {
                        Log.GravaLog("[retSQLDecimalTela] ERRO conversão: " + dado);
                    }
                    VA_pDecimal = VA_decimal.ToString().Replace(".", ",");
                }

                return VA_pDecimal;
            }
            catch (Exception ex)
            {
                Log.GravaLog("[retSQLDecimalTela] ERRO: " + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Produces a SQL number with a dot as decimal point and the given number of places. The
        /// input is always read as pt-BR, printed with the current culture's "N" pattern and then
        /// stripped of group separators. With a pt-BR current culture, "1.234,5" gives "1.234,50",
        /// then "1234,50", then "1234.50"; with a dot culture the comma groups are removed instead.
        /// Zero, negative and unparsable values all return "0", and an unparsable value is also
        /// logged.
        /// </summary>
        public static String retSQLDecimal(String dado, int quantCasasDecimias = 2)
        {
            try
            {
                CultureInfo cinfo = new CultureInfo("pt-BR");
                String VA_TipoDecimalCultureAtual = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;// separador decimal

                String VA_pDecimal = "0"; // ex: 99999999.99 (10 posições)
                decimal VA_decimal = 0;

                if (!(decimal.TryParse(dado, NumberStyles.Number, cinfo, out VA_decimal)))
                {
                    Log.GravaLog("[retSQLDecimal] ERRO conversão: " + dado);
                }

                if (VA_decimal > 0)
                {
                    if (VA_TipoDecimalCultureAtual == ",")
                    {
                        VA_pDecimal = VA_decimal.ToString("N" + quantCasasDecimias).Replace(".", "").Replace(",", ".");
                    }

                    if (VA_TipoDecimalCultureAtual == ".")
                    {
                        VA_pDecimal = VA_decimal.ToString("N" + quantCasasDecimias).Replace(",", "");
                    }
                }

                return VA_pDecimal;
            }
            catch (Exception ex)
            {
                Log.GravaLog("[retSQLDecimal] ERRO: " + ex.ToString());
                throw;
            }


        }
        public static String retSQLDecimal(String dado)
        {
            return retSQLDecimal(dado, 2);
        }

        /// <summary>
        /// Uses four places, so under a comma culture "2,5" gives "2.5000".
        /// </summary>
        public static String retSQLDecimal4(String dado)
        {
            return retSQLDecimal(dado, 4);
        }

        /// <summary>
        /// A time with colons loses them, so "08:15:00" gives "081500". A time without colons is
        /// left-padded with zeros to six digits and split into HH:mm:ss: "81500" gives "08:15:00"
        /// and "0" gives "00:00:00". Empty input gives empty text.
        /// </summary>
        public static String ConverteHora(String hora)
        {
            String horaConvertida = "";
            if (!hora.Equals(""))
            {
                if (hora.Contains(":"))
                {
                    horaConvertida = hora.Replace(":", "");
                }
                else
                {
                    horaConvertida = hora.PadLeft(6, '0');
                    horaConvertida = horaConvertida.Substring(0, 2) + ":" + horaConvertida.Substring(2, 2) + ":" + horaConvertida.Substring(4, 2);
                }
            }

            return horaConvertida;
        }

        // converte para o formato yyyyMMdd
        public static String ConvertData(String dado)
        {
            if (!dado.Equals(""))
                if (dado.Contains("/"))
                    return dado.Substring(6, 4) + dado.Substring(3, 2) + dado.Substring(0, 2);
                else
                    return dado.Substring(6, 2) + "/" + dado.Substring(4, 2) + "/" + dado.Substring(0, 4);
            else
                return dado;
        }

        /// <summary>
        /// ASCII decoding turns each byte above 127 into '?', so accented characters do not survive
        /// this pair; GetVarBinary and ToByteVarBinary use UTF-8, which keeps them.
        /// </summary>
        public static String GetString(byte[] bytes)
        {
            String retorno;
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            retorno = encoding.GetString(bytes);
            return retorno;
        }

        public static byte[] ToByteArray(String str)
        {
            return System.Text.Encoding.ASCII.GetBytes(str);
        }

        public static String GetVarBinary(byte[] bytes)
        {
            String retorno;
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            retorno = encoding.GetString(bytes);
            return retorno;
        }

        public static byte[] ToByteVarBinary(String str)
        {
            return System.Text.Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// Only the first ten characters are parsed, so a trailing time is dropped: "05/01/2024
        /// 10:00" gives "20240105". Day and month need two digits each. Any parse error is rethrown
        /// as an Exception that carries the input text, and empty input gives empty text.
        /// </summary>
        public static String retSQLData(String dado)
        {
            if (!dado.Equals(""))
            {
                try
                {
                    if (dado.Length > 10)
                    {
                        dado = dado.Substring(0, 10);
                    }
                    DateTime data = DateTime.ParseExact(dado, "dd/MM/yyyy", null);
                    return data.ToString("yyyyMMdd");
                }
                catch (Exception ex)
                {
                    throw new Exception("Erro retSQLData(): " + dado + " - " + ex.ToString());
                }
            }
            else
                return "";
        }

        /// <summary>
        /// Removes only dots, slashes and hyphens, so "12.345.678/0001-90" gives "12345678000190";
        /// spaces and other characters stay.
        /// </summary>
        public static String RetiraMascaraCPF_CNPJ_IE(String pCPF_CNPJ_IE)
        {
            String VA_Doc = pCPF_CNPJ_IE.Replace(".", "");
            VA_Doc = VA_Doc.Replace("/", "");
            VA_Doc = VA_Doc.Replace("-", "");
            return VA_Doc;
        }

        /// <summary>
        /// Finds the number paired with an exact, case-sensitive UF abbreviation, so "SP" gives 35,
        /// while an unknown abbreviation or "sp" gives 0.
        /// </summary>
        public static int CodigoIbgeUF(string uf)
        {
            if (arEstados == null)
            {
                arEstados = new ArrayList();
                // The list is built with false, so it holds no "TODAS" string. The foreach below
                // casts each element to TcEstados and would throw on a string.
                arEstados = Funcoes.MesesCodLista(false);
            }

            foreach (TcEstados item in arEstados)
            {
                if (item.UF == uf)
                {
                    return item.Id;
                }
            }
            return 0;
        }

        /// <summary>
        /// Keeps characters 2 to 5 of the yyyyMMdd form, so "05/01/2024" becomes "20240105" and
        /// then "2401", the two-digit year followed by the month.
        /// </summary>
        public static string CoverteDataAAMM(string data)
        {
            String retorno = Funcoes.ConvertData(data);
            retorno = retorno.Substring(2, 4);
            return retorno;
        }

        /// <summary>
        /// Builds a new list on each call: 28 TcEstados pairs of code and UF ending with 99 for EX,
        /// preceded by the plain string "TODAS" when incluirTodas is true.
        /// </summary>
        public static ArrayList MesesCodLista(bool incluirTodas)
        {
            ArrayList arLista = new ArrayList();
            if (incluirTodas)
                arLista.Add("TODAS");
            arLista.Add(new TcEstados(12, "AC"));
            arLista.Add(new TcEstados(27, "AL"));
            arLista.Add(new TcEstados(13, "AM"));
            arLista.Add(new TcEstados(16, "AP"));
            arLista.Add(new TcEstados(29, "BA"));
            arLista.Add(new TcEstados(23, "CE"));
            arLista.Add(new TcEstados(53, "DF"));
            arLista.Add(new TcEstados(32, "ES"));
            arLista.Add(new TcEstados(52, "GO"));
            arLista.Add(new TcEstados(21, "MA"));
            arLista.Add(new TcEstados(31, "MG"));
            arLista.Add(new TcEstados(50, "MS"));
            arLista.Add(new TcEstados(51, "MT"));
            arLista.Add(new TcEstados(15, "PA"));
            arLista.Add(new TcEstados(25, "PB"));
            arLista.Add(new TcEstados(26, "PE"));
            arLista.Add(new TcEstados(22, "PI"));
            arLista.Add(new TcEstados(41, "PR"));
            arLista.Add(new TcEstados(33, "RJ"));
            arLista.Add(new TcEstados(24, "RN"));
            arLista.Add(new TcEstados(11, "RO"));
            arLista.Add(new TcEstados(14, "RR"));
            arLista.Add(new TcEstados(43, "RS"));
            arLista.Add(new TcEstados(42, "SC"));
            arLista.Add(new TcEstados(28, "SE"));
            arLista.Add(new TcEstados(35, "SP"));
            arLista.Add(new TcEstados(17, "TO"));
            arLista.Add(new TcEstados(99, "EX"));
            return arLista;
        }
    }
}
