/*
 * Declares the same field set twice: TcSeguroCargas uses all strings, while SeguroCarga, nested in
 * TcSeguroCarga, uses int for idMDFe, seq_seguro and respseg. TcSeguroCarga itself pairs an Id
 * with RespSeguro and nests AverbacaoSeguro.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.OracleClient;

namespace api.Entidades
{
    public class TcSeguroCargas
    {
        public string idMDFe { get; set; }
        public string seq_seguro { get; set; }
        public string respseg { get; set; }
        public string cpf_cnpj_resp { get; set; }
        public string xseg { get; set; }
        public string cnpj_seguradora { get; set; }
        public string nApol { get; set; }
        public string resp_seguro_des { get; set; }
    }

    public class TcSeguroCarga
    {
        /// <summary>
        /// There is no parameterless constructor, so both values are required.
        /// </summary>
        public TcSeguroCarga(int Id, string RespSeguro) 
		{
            this.Id = Id;
            this.RespSeguro = RespSeguro;
        }

        public int Id { get; set; }
        public string RespSeguro { get; set; }

        /// <summary>
        /// Returns null for any arguments, so callers must check for null before iterating.
        /// </summary>
        public static List<AverbacaoSeguro> BuscaAverbacoes(int idMDFe, int seqSeguro) 
		{
            return null;
        }

        /// <summary>
        /// Same members as TcSeguroCargas but with int keys, so converting between them needs
        /// parsing.
        /// </summary>
        public class SeguroCarga
        {
            public int idMDFe { get; set; }
            public int seq_seguro { get; set; }
            public int respseg { get; set; }
            public string cpf_cnpj_resp { get; set; }
            public string xseg { get; set; }
            public string cnpj_seguradora { get; set; }
            public string nApol { get; set; }
            public string resp_seguro_des { get; set; }
        }

        public class AverbacaoSeguro
        {
            public int idMDFe { get; set; }
            public int seq_seguro { get; set; }
            public int seq_averb { get; set; }
            public string nAverb { get; set; }
        }
    }
}
