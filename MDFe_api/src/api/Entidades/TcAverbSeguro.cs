 

/*
 * Plain record that links an idMDFe to a seq_seguro, a seq_averb and an nAverb value. All four are
 * unchecked strings, and the setters accept any text, including null.
 */
namespace api.Entidades
{
    public class TcAverbSeguro
    {
        private string _id;
        private string _seq_seguro;
        private string _seq_averb;
        private string _nAverb;
        public string idMDFe { get => _id; set => _id = value; }
        public string seq_seguro { get => _seq_seguro; set => _seq_seguro = value; }
        public string seq_averb { get=> _seq_averb; set => _seq_averb = value; }
        public string nAverb { get=> _nAverb; set => _nAverb = value; }

    }
}
