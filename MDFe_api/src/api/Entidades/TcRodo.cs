/*
 * Holds two strings, idMDFe and Rntrc, with no logic.
 */
using System.Web;

namespace api.Entidades
{
    public class TcRodo
    {
        public string idMDFe { get; set; }
        public string Rntrc { get; set; }
    }
}
