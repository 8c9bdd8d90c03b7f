using System;
using System.Security.Cryptography;
using System.Text;

namespace EmissorMDFe.Entidades
{
    /// <summary>
    /// Reversible encryption of the passwords kept in the general parameters (certificate and
    /// proxy): FrmParametrosGerais stores Encripta's text, Genericos.carregaCertificado reads it
    /// back with Desencripta. AES with a key fixed in the program, text in Base64; null or ""
    /// gives "".
    /// </summary>
    public class Criptografia
    {
        #region Chave

        private static readonly byte[] chave = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("EmissorMDFe.Parametros.Senhas"));
        private static readonly byte[] vetor = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("EmissorMDFe.Vetor"));

        #endregion

        #region Métodos

        public string Encripta(string pTexto)
        {
            if (pTexto == null || pTexto == "")
                return "";
            byte[] dados = Encoding.UTF8.GetBytes(pTexto);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform cifra = aes.CreateEncryptor(chave, vetor))
                return Convert.ToBase64String(cifra.TransformFinalBlock(dados, 0, dados.Length));
        }

        public string Desencripta(string pTexto)
        {
            if (pTexto == null || pTexto == "")
                return "";
            byte[] dados = Convert.FromBase64String(pTexto);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform cifra = aes.CreateDecryptor(chave, vetor))
                return Encoding.UTF8.GetString(cifra.TransformFinalBlock(dados, 0, dados.Length));
        }

        #endregion
    }
}
