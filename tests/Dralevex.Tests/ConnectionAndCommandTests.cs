using System;
using System.Data;
using System.ServiceModel;
using Dralevex.Common.Data.Type;
using Dralevex.Data.Client;
using Xunit;

namespace Dralevex.Tests
{
    public class ConnectionAndCommandTests
    {
        [Fact]
        public void OpenReportsTheServerAndClosePutsTheStateBack()
        {
            var conn = Service.Connect();

            Assert.Equal(ConnectionState.Open, conn.State);
            Assert.Equal("dralevex", conn.Database);
            // ServerVersion must match what the server itself reports.
            Assert.Equal(new DralevexCommand("SHOW server_version", conn).ExecuteScalar(), conn.ServerVersion);
            Assert.Contains("localhost", conn.DataSource);
            // A minute either way allows for clock difference between test host and service.
            Assert.InRange(conn.GetServerUtcNow(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1));
            conn.Close();
            Assert.Equal(ConnectionState.Closed, conn.State);
            conn.Dispose();
            Assert.Equal(CommunicationState.Closed, conn.dralevexServiceClient.State);
        }

        [Fact]
        public void CloneKeepsTheUserConnectionStringAndSessionInfo()
        {
            var conn = Service.Connect();
            conn.Compress = false;
            conn.SetSessionInfo(new DralevexOracleGlobalization { TimeZone = "UTC" });

            var clone = (DralevexConnection)conn.Clone();
            // The clone keeps the connection string exactly as the user gave it.
            Assert.Equal(Service.ConnectionString, clone.ConnectionString);
            Assert.Equal("UTC", clone.ToConnectionCommunicator().sessionInfo.TimeZone);
            Assert.False(clone.Compress);
            clone.Open();
            // The session time zone must still apply once the clone opens.
            Assert.Equal("UTC", new DralevexCommand("SELECT current_setting('TimeZone')", clone).ExecuteScalar());
        }

        [Fact]
        public void SessionTimeZoneReachesTheDatabase()
        {
            const string sql = "SELECT current_setting('TimeZone')";
            var conn = Service.Connect();
            string serverDefault = (string)new DralevexCommand(sql, conn).ExecuteScalar();
            // Without this precondition, the next assertion would pass trivially.
            Assert.NotEqual("Asia/Tokyo", serverDefault);

            conn.SetSessionInfo(new DralevexOracleGlobalization { TimeZone = "Asia/Tokyo" });
            Assert.Equal("Asia/Tokyo", new DralevexCommand(sql, conn).ExecuteScalar());

            conn.SetSessionInfo(new DralevexOracleGlobalization { TimeZone = "No/Such_Zone" });
            // An unknown zone fails only when a command runs. The database message comes back
            // inside a plain Exception.
            var ex = Assert.Throws<Exception>(() => new DralevexCommand(sql, conn).ExecuteScalar());
            Assert.Contains("invalid value for parameter \"TimeZone\"", ex.Message);
        }

        [Fact]
        public void ExecuteNonQueryWithParametersThenScalarAndReader()
        {
            var conn = Service.Connect();
            Service.Run(conn, "DROP TABLE IF EXISTS cmd_items; CREATE TABLE cmd_items (id int PRIMARY KEY, name text)");
            var insert = new DralevexCommand("INSERT INTO cmd_items VALUES (@id, @name)", conn);
            insert.Parameters.Add(new DralevexParameter("@id", DralevexNpgsqlDbType.Integer) { Value = 1 });
            insert.Parameters.Add("@name", "one");
            Assert.Equal(1, insert.ExecuteNonQuery());
            insert.Parameters[0].Value = 2;
            insert.Parameters["@name"].Value = "two";
            insert.ExecuteNonQuery();

            // count(*) is bigint, so the scalar is a long: 2L.
            Assert.Equal(2L, new DralevexCommand("SELECT count(*) FROM cmd_items", conn).ExecuteScalar());
            using (var reader = new DralevexCommand("SELECT id, name FROM cmd_items ORDER BY id", conn).ExecuteReader())
            {
                Assert.True(reader.Read());
                Assert.Equal("one", reader["name"]);
                Assert.True(reader.Read());
                Assert.Equal(2, reader.GetInt32(0));
                Assert.False(reader.Read());
            }
        }

        [Fact]
        public void OutputParameterComesBack()
        {
            var conn = Service.Connect();
            Service.Run(conn, "CREATE OR REPLACE PROCEDURE cmd_double(IN x int, INOUT y int) LANGUAGE plpgsql AS $$ BEGIN y := x * 2; END $$");
            var call = new DralevexCommand("cmd_double", conn) { CommandType = CommandType.StoredProcedure };
            call.Parameters.Add("x", 21);
            call.Parameters.Add(new DralevexParameter("y", DralevexNpgsqlDbType.Integer) { Direction = ParameterDirection.InputOutput, Value = 0 });

            call.ExecuteNonQuery();
            // The procedure sets y = x * 2 = 42, and the value is written back into the caller's
            // parameter.
            Assert.Equal(42, call.Parameters["y"].Value);
        }

        [Fact]
        public void TransactionIsAcceptedAndDoesNothing()
        {
            var conn = Service.Connect();
            var transaction = conn.BeginTransaction();
            Assert.Same(conn, transaction.Connection);
            Assert.Same(transaction, conn.CreateCommand().Transaction);
            // Commit followed by Rollback raises nothing, because neither does any work.
            transaction.Commit();
            transaction.Rollback();
        }

        [Fact]
        public void FailingStatementThrowsTheDatabaseMessage()
        {
            var conn = Service.Connect();
            var ex = Assert.Throws<Exception>(() => Service.Run(conn, "SELECT * FROM no_such_table"));
            Assert.Contains("relation \"no_such_table\" does not exist", ex.Message);
        }

        [Fact]
        public void PlainRequestsWithoutCompressionOrEncryptionRun()
        {
            var conn = new DralevexConnection(Service.ConnectionString)
            {
                UserId = "tester", UserPsk = "dralevex-key-016", DatabaseProduct = DatabaseProductType.postgresql, Compress = false, Encrypt = false
            };
            conn.Open();
            // 3 + 4 comes back as an int 7, not a long.
            Assert.Equal(7, new DralevexCommand("SELECT 3 + 4", conn).ExecuteScalar());
        }

        [Fact]
        public void WrongKeyIsRefused()
        {
            // Only failure is required here, of any exception type.
            Assert.ThrowsAny<Exception>(() => Service.Connect("wrong-key-000016"));
        }
    }
}
