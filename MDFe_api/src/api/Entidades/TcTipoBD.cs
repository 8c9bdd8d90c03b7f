namespace api.Entidades
{
    /// <summary>
    /// Database type for the lists: 1 Firebird, 2 Informix, 3 Oracle, 4 SQL Server.
    /// </summary>
    public class TcTipoBD
    {
        public int Id { get; set; }
        public string TipoBD { get; set; }

        public TcTipoBD(int Id, string TipoBD)
        {
            this.Id = Id;
            this.TipoBD = TipoBD;
        }
    }
}
