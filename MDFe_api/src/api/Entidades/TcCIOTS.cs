/*
 * Plain record holding an idMDFe, a CIOT, a CPF_CNPJ and a Seq. All are strings; Seq is text
 * rather than a number, and nothing checks any value.
 */
namespace api.Entidades
{
    public class TcCIOTS
    {
        private string _idMDFe;
        private string _CIOT;
        private string _CPF_CNPJ;
        private string _Seq;

        public string idMDFe { get => _idMDFe; set => _idMDFe = value; }
        public string CIOT { get => _CIOT; set => _CIOT = value; }
        public string CPF_CNPJ { get => _CPF_CNPJ; set => _CPF_CNPJ = value; }
        public string Seq { get => _Seq; set => _Seq = value; }
    }
}
