/*
 * Property bag with no logic; Numero, indReentrega and seqnfe are int, Valor is decimal, and the
 * rest, including Emissao, are strings.
 */
using System.Web;

namespace api.Entidades
{
    public class DadosNFe
    {
        public string ChaveAcesso { get; set; }
        public string Serie { get; set; }
        public int Numero { get; set; }
        public string Emissao { get; set; }
        public string CPFCNPJDestinatario { get; set; }
        public decimal Valor { get; set; }
        public int indReentrega { get; set; }
        public int seqnfe { get; set; }
    }
}
