using System.Data.Common;
using System.Data.Odbc;
using System.Data.OracleClient;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;

namespace bancodados
{
    /// <summary>
    /// Opens the connection to the database named in MDF-e.ini.
    /// </summary>
    public static class BancoDados
    {
        /// <summary>
        /// The connection the six-argument Conecta (MDFeApollo_api's ApolloWeb) last opened on this
        /// thread, so concurrent requests each use and close their own.
        /// </summary>
        public static DbConnection Conexao { get { return conexao; } private set { conexao = value; } }
        [System.ThreadStatic] private static DbConnection conexao;

        /// <summary>
        /// Opens the connection as below and keeps it in Conexao. pComplemento is not used.
        /// </summary>
        public static DbConnection Conecta(string tipo, string host, string database, string usuario, string senha, object pComplemento)
        {
            return Conexao = Conecta(tipo, host, database, usuario, senha);
        }

        /// <summary>
        /// Returns the connection already open. tipo: F = Firebird, I = Informix (through ODBC,
        /// with IBM's Informix ODBC driver installed), O = Oracle, S = SQL Server. For Oracle,
        /// host is the TNS name or host:port and database the service name, when given.
        /// </summary>
        public static DbConnection Conecta(string tipo, string host, string database, string usuario, string senha)
        {
            DbConnection conexao;
            switch (tipo)
            {
                case "F":
                    FbConnectionStringBuilder fb = new FbConnectionStringBuilder();
                    fb.DataSource = host;
                    fb.Database = database;
                    fb.UserID = usuario;
                    fb.Password = senha;
                    fb.Charset = "UTF8";
                    conexao = new FbConnection(fb.ToString());
                    break;
                case "I":
                    conexao = new OdbcConnection("Driver={IBM INFORMIX ODBC DRIVER};Host=" + host + ";Database=" + database + ";Uid=" + usuario + ";Pwd=" + senha);
                    break;
                case "O":
                    conexao = new OracleConnection("Data Source=" + host + (database == "" ? "" : "/" + database) + ";User Id=" + usuario + ";Password=" + senha);
                    break;
                case "S":
                    SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder();
                    sql.DataSource = host;
                    sql.InitialCatalog = database;
                    sql.UserID = usuario;
                    sql.Password = senha;
                    conexao = new SqlConnection(sql.ToString());
                    break;
                default:
                    throw new System.ArgumentException("Tipo de banco de dados inválido: " + tipo);
            }
            conexao.Open();
            return conexao;
        }
    }
}
