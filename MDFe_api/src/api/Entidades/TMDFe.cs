/*
 * Holds one record's fields as string properties, plus a nested DadosVale type for line items
 * whose ids, sequence and amount are typed as int and decimal. Because the outer properties are
 * all strings, any parsing, validation or formatting of numbers, dates and times happens wherever
 * these objects are filled or read. The two id fields share a name but not a type, so linking
 * DadosVale rows to an outer record needs a conversion.
 */
namespace api.Entidades
{
    public class Tmdfe
    {
        /// <summary>
        /// Each row is identified by idMDFe together with seqVale; valorVale is a decimal, so
        /// amounts keep exact decimal digits.
        /// </summary>
        public class DadosVale
        {
            public int idMDFe { get; set; }
            public int seqVale { get; set; }
            public string cnpjFornec { get; set; }
            public string numCompr { get; set; }
            public string cpfcnpjPag { get; set; }
            public decimal valorVale { get; set; }
        }

        /// <summary>
        /// This id is a string, while DadosVale.idMDFe is an int, so matching a row to its record
        /// means parsing or formatting one side.
        /// </summary>
        public string idMDFe { get; set; }
        public string idStatus { get; set; }
        public string ChaveAcesso { get; set; }
        public string cnpj { get; set; }
        public string Serie { get; set; }
        public string Numero { get; set; }
        /// <summary>
        /// Date and time are kept in two separate strings, as are dIniViagem and hIniViagem, and no
        /// format is checked here.
        /// </summary>
        public string dEmi { get; set; }
        public string hEmi { get; set; }
        public string Modal { get; set; }
        public string tpTransp { get; set; }
        public string tpEmis { get; set; }
        public string tpEmit { get; set; }
        public string UFIni { get; set; }
        public string UFFim { get; set; }
        public string dIniViagem { get; set; }
        public string hIniViagem { get; set; }
        public string qCTe { get; set; }
        public string qNFe { get; set; }
        public string vCarga { get; set; }
        public string cUnid { get; set; }
        public string qCarga { get; set; }
        public string cInt { get; set; }
        public string Placa { get; set; }
        public string RENAVAM { get; set; }
        public string tara { get; set; }
        public string capKG { get; set; }
        public string capM3 { get; set; }
        public string tpRod { get; set; }
        public string tpCar { get; set; }
        public string UF { get; set; }
        public string codAgPorto { get; set; }
        public string RNTRC { get; set; }
        public string tpProp { get; set; }
        public string cnpj_cpf { get; set; }
        public string RNTRC_Proprietario { get; set; }
        public string xNome { get; set; }
        public string IE { get; set; }
        public string UF_proprietario { get; set; }
        public string mdfeinfcpl { get; set; }
        public string mdfeinfAdFisco { get; set; }
        public string indcanalverde { get; set; }



    }
}
