/*
 * Builds and checks 44-digit access keys. Eight fields are zero-padded or cut to fixed widths and
 * joined into 43 digits, then one modulo-11 check digit is added. RetornaDV computes that digit,
 * and ValidaChaveAcesso recomputes it to compare with the last one.
 */
using System;
using System.Linq;
using System.Text;

namespace api.Entidades
{
    public class TcChaveAcesso
    {
        public static string GerachaveAcesso(string cUF,
            string dataAAMM,
            string cnpj,
            string modelo,
            string serie,
            string numero,
            string tpEmis,
            string codNumerico)//8 digitos
        {

            // The widths 2+4+14+2+3+9+1+8 give 43 characters, and the check digit makes 44.
            StringBuilder chaveNFe = new StringBuilder();

            chaveNFe.Append(lpadTo(cUF, 2, '0'));
            chaveNFe.Append(lpadTo(dataAAMM, 4, '0'));
            chaveNFe.Append(lpadTo(cnpj, 14, '0'));
            chaveNFe.Append(lpadTo(modelo, 2, '0'));
            chaveNFe.Append(lpadTo(serie, 3, '0'));
            chaveNFe.Append(lpadTo(numero, 9, '0'));
            chaveNFe.Append(lpadTo(tpEmis, 1, '0'));
            chaveNFe.Append(lpadTo(codNumerico, 8, '0'));
            chaveNFe.Append(TcChaveAcesso.RetornaDV(chaveNFe.ToString()));

            return chaveNFe.ToString();

        }


 


        /// <summary>
        /// Trims, pads on the left to width, then keeps the leftmost width characters: lpadTo("7",
        /// 2, '0') gives "07", and lpadTo("12345", 3, '0') gives "123".
        /// </summary>
        public static string lpadTo(String input, int width, char ch)//Função da String, que preenche até o limite com.
        {
            string retorno = "";
            StringBuilder sb = new StringBuilder(input.Trim());
            while (sb.Length < width)
                sb.Insert(0, ch);

            retorno = sb.ToString();



            if (retorno.Length > width)
            {
                retorno = retorno.Substring(0, width);
            }



            return retorno;
        }

        public static int RetornaDV(string chave)
        {
            int somatorio = 0;
            int multiplicador = 2;
            for (int i = 0; i < chave.Length; ++i)
            {
                // Weights run from 2 to 9 starting at the rightmost character and then repeat;
                // subtracting 48 turns a digit character into its value. For "123": 3×2 + 2×3 +
                // 1×4 = 16.
                somatorio += (chave[chave.Length - 1 - i] - 48) * multiplicador;
                multiplicador += 1;
                if (multiplicador == 10)
                    multiplicador = 2;
            }
            int resto = somatorio % 11;
            int ret = 0;
            // Remainders 0 and 1 give 0, and others give 11 − remainder, so the result is always 0
            // to 9. For example, 16 % 11 = 5 gives 6.
            if (resto == 0 || resto == 1)
                ret = 0;
            else
                ret = 11 - resto;
            return ret;
        }

        public static bool ValidaChaveAcesso(string chave)
        {
            if (chave.Length < 44) return false;
            // Only the first 44 characters are used; a non-digit 44th character makes
            // Convert.ToInt32 throw.
            String chaveST = chave.Substring(0, 43);
            int RetornoDV = Convert.ToInt32(chave.Substring(43, 1));
            if (TcChaveAcesso.RetornaDV(chaveST).Equals(RetornoDV)) return true;
            return false;

        }


    }
}
