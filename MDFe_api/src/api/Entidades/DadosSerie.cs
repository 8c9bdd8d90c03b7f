/*
 * Pairs an int Codigo with a string Descricao; it has no behaviour.
 */
using System.Web;

namespace api.Entidades
{
    public class DadosSerie
    {
        public int Codigo { get; set; }
        public string Descricao { get; set; }
    }
}
