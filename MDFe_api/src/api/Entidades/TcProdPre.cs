/*
 * Property bag with an int idMDFe; every other member is a string, with no validation or logic.
 */
using System.Web;

namespace api.Entidades
{
    public class TcProdPre
    {
        public int idMDFe { get; set; }
        public string tpcarga { get; set; }
        public string tpcarga_desc { get; set; }
        public string desc_prod { get; set; }
        public string gtin { get; set; }
        public string ncm { get; set; }
        public string cep_carrega { get; set; }
        /// <summary>
        /// Latitude and longitude are held as strings, so their format is whatever the caller
        /// stores.
        /// </summary>
        public string lat_carrega { get; set; }
        public string long_carrega { get; set; }
        public string cep_desc { get; set; }
        public string lat_desc { get; set; }
        public string long_desc { get; set; }

    }

   
}
