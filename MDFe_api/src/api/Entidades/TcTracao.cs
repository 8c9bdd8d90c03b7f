namespace api.Entidades
{
    /// <summary>
    /// Traction vehicle of the road modal (table MDFETRACAO).
    /// </summary>
    public class TcTracao
    {
        public string idMDFe { get; set; }
        public string CodigoInternoVeiculo { get; set; }
        public string Placa { get; set; }
        public string Renavam { get; set; }
        public string Tara { get; set; }
        public string Capacidade { get; set; }
        public string CapacidadeM3 { get; set; }
        public string TipoRodado { get; set; }
        public string TipoCarroceria { get; set; }
        public string UfVeiculoTracao { get; set; }
        public string CodAgPorto { get; set; }
        public string Rntrc { get; set; }
    }

    /// <summary>
    /// One UF of the route (table MDFEPERCURSO).
    /// </summary>
    public class TcUFPerc
    {
        public string UF { get; set; }
    }
}
