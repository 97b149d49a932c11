using Dralevex.Common.Data.Type;
using Dralevex.Data.Client;

namespace Dralevex.Tests
{
    /// <summary>
    /// Connections to the stub service that scripts/test.sh starts, as a user of the library makes
    /// them; the user and key are those of the service's App.config.
    /// </summary>
    static class Service
    {
        public const string ConnectionString = "Host=localhost;Username=dralevex;Password=dralevex;Database=dralevex";

        public static DralevexConnection Connect(string psk = "dralevex-key-016")
        {
            var conn = new DralevexConnection(ConnectionString)
            {
                UserId = "tester",
                UserPsk = psk,
                DatabaseProduct = DatabaseProductType.postgresql
            };
            conn.Open();
            return conn;
        }

        public static int Run(DralevexConnection conn, string sql)
        {
            return new DralevexCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
