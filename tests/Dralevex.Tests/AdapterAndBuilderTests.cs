using System;
using System.Data;
using System.Linq;
using Dralevex.Data;
using Dralevex.Data.Client;
using Xunit;

namespace Dralevex.Tests
{
    public class AdapterAndBuilderTests
    {
        /// <summary>
        /// The table is dropped and refilled with rows 1 to 3 each time. Every test uses its own
        /// table name so that tests cannot see each other's rows.
        /// </summary>
        static DralevexConnection CreateTable(string table)
        {
            var conn = Service.Connect();
            Service.Run(conn, $"DROP TABLE IF EXISTS {table}; CREATE TABLE {table} (id int PRIMARY KEY, name varchar(20) NOT NULL)");
            Service.Run(conn, $"INSERT INTO {table} VALUES (1, 'one'), (2, 'two'), (3, 'three')");
            return conn;
        }

        [Fact]
        public void FillIntoTheDefaultAndIntoANamedTable()
        {
            var conn = CreateTable("fill_items");
            var adapter = new DralevexDataAdapter("SELECT id, name FROM fill_items ORDER BY id", conn);
            var dataSet = new DataSet();
            dataSet.Tables.Add("mine").Columns.Add("note");
            dataSet.Tables["mine"].Rows.Add("kept");

            Assert.Equal(3, adapter.Fill(dataSet));
            // Fill without a name adds a table called "Table" after the existing "mine" and leaves
            // that table's row alone.
            Assert.Equal(new[] { "mine", "Table" }, dataSet.Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.Equal("kept", dataSet.Tables["mine"].Rows[0]["note"]);
            Assert.Equal("three", dataSet.Tables["Table"].Rows[2]["name"]);

            // A named fill creates its own table. "Table" still holds 3 rows, so it was not
            // refilled.
            Assert.Equal(3, adapter.Fill(dataSet, "named"));
            Assert.Equal(3, dataSet.Tables["named"].Rows.Count);
            Assert.Equal(3, dataSet.Tables["Table"].Rows.Count);
        }

        [Fact]
        public void MultiFillFillsEachTableWithItsCount()
        {
            var conn = CreateTable("multi_items");
            var adapter = new DralevexDataAdapter();
            adapter.AddMultiSelectCommand(new DralevexCommand("SELECT * FROM multi_items", conn), "all");
            adapter.AddMultiSelectCommand(new DralevexCommand("SELECT * FROM multi_items WHERE id > 2", conn));
            var dataSet = new DataSet();

            // "id > 2" matches only row 3, hence the counts 3 and 1. The unnamed second command
            // lands in "Table2".
            Assert.Equal(new[] { 3, 1 }, adapter.MultiFill(dataSet));
            Assert.Equal(3, dataSet.Tables["all"].Rows.Count);
            Assert.Equal("three", dataSet.Tables["Table2"].Rows[0]["name"]);
        }

        [Fact]
        public void MultiFillWithNoCommandThrows()
        {
            // With no select command added, MultiFill throws instead of returning an empty array.
            Assert.Throws<ArgumentNullException>(() => new DralevexDataAdapter().MultiFill(new DataSet()));
        }

        [Fact]
        public void UpdateThroughCommandBuilderWritesAddedChangedAndDeletedRows()
        {
            var conn = CreateTable("update_items");
            var adapter = new DralevexDataAdapter("SELECT id, name FROM update_items ORDER BY id", conn);
            new DralevexCommandBuilder(adapter);
            var dataSet = new DataSet();
            adapter.Fill(dataSet);
            DataTable table = dataSet.Tables[0];
            table.Rows.Add(4, "four");
            table.Rows[0]["name"] = "uno";
            table.Rows[1].Delete();

            // 3 = one insert, one update and one delete.
            Assert.Equal(3, adapter.Update(dataSet));

            var reread = new DataSet();
            adapter.Fill(reread);
            // Row 2 was deleted, and ORDER BY id gives uno, three, four.
            Assert.Equal(new[] { "uno", "three", "four" }, reread.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["name"]));
            // Accepting first leaves only the next edit pending, so the second Update writes
            // exactly 1 row.
            table.AcceptChanges();
            table.Rows[0]["name"] = "eins";
            Assert.Equal(1, adapter.Update(dataSet, "Table"));
            Assert.Equal("eins", new DralevexCommand("SELECT name FROM update_items WHERE id = 1", conn).ExecuteScalar());
        }

        [Fact]
        public void UpdateWithoutCommandBuilderUsesTheCommandsSent()
        {
            var conn = CreateTable("explicit_items");
            var adapter = new DralevexDataAdapter("SELECT id, name FROM explicit_items", conn);
            // upper() shows that the command sent here ran, not a generated one: "five" is stored
            // as "FIVE".
            adapter.InsertCommand = new DralevexCommand("INSERT INTO explicit_items VALUES (@id, upper(@name))", conn);
            adapter.InsertCommand.Parameters.Add(new DralevexParameter { ParameterName = "@id", SourceColumn = "id" });
            adapter.InsertCommand.Parameters.Add(new DralevexParameter { ParameterName = "@name", SourceColumn = "name" });
            var table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("name");
            table.Rows.Add(5, "five");

            Assert.Equal(1, adapter.Update(table));
            Assert.Equal("FIVE", new DralevexCommand("SELECT name FROM explicit_items WHERE id = 5", conn).ExecuteScalar());
        }

        [Fact]
        public void FillSchemaGivesTheKeyAndColumnTypes()
        {
            var conn = CreateTable("schema_items");
            var adapter = new DralevexDataAdapter("SELECT id, name FROM schema_items", conn);
            var table = new DataTable();

            // FillSchema adds the key and the typed columns to the table but no rows.
            DataTable schema = adapter.FillSchema(table, SchemaType.Source);
            Assert.Equal("id", schema.PrimaryKey.Single().ColumnName);
            Assert.Equal(typeof(string), table.Columns["name"].DataType);
            Assert.Equal(typeof(int), table.Columns["id"].DataType);
            Assert.Equal(0, table.Rows.Count);
        }

        [Fact]
        public void GetInsertCommandBuildsTextAndParameters()
        {
            var conn = CreateTable("builder_items");
            var builder = new DralevexCommandBuilder(new DralevexDataAdapter("SELECT id, name FROM builder_items", conn));
            Assert.False(builder.CaseSensitive);

            DralevexCommand insert = builder.GetInsertCommand();
            Assert.Contains("INSERT INTO", insert.CommandText);
            Assert.Contains("builder_items", insert.CommandText);
            Assert.Equal(2, insert.Parameters.Count);
            // Commands from the builder keep the very connection object of the adapter.
            Assert.Same(conn, insert.Connection);
            insert.Parameters[0].Value = 9;
            insert.Parameters[1].Value = "nine";
            Assert.Equal(1, insert.ExecuteNonQuery());

            Assert.Contains("DELETE FROM", builder.GetDeleteCommand().CommandText);
            Assert.Contains("UPDATE", builder.GetUpdateCommand().CommandText);
        }

        [Fact]
        public void DeriveParametersOfAFunction()
        {
            var conn = Service.Connect();
            Service.Run(conn, "CREATE OR REPLACE FUNCTION derive_add(a int, b int) RETURNS int LANGUAGE sql AS 'SELECT a + b'");
            var call = new DralevexCommand("derive_add", conn) { CommandType = CommandType.StoredProcedure };

            DralevexCommandBuilder.DeriveParameters(call);
            // Derived parameters take the function's argument names, without a prefix.
            Assert.Equal(new[] { "a", "b" }, call.Parameters.Cast<DralevexParameter>().Select(p => p.ParameterName));
            Assert.Equal(ParameterDirection.Input, call.Parameters[1].Direction);
            Assert.Equal(DbType.Int32, call.Parameters[0].DbType);
            Assert.Same(conn, call.Connection);
        }

        [Fact]
        public void ExecuteMultiQueryRunsTheCommandsInOrder()
        {
            var conn = CreateTable("multiquery_items");
            var commands = new DralevexCommandCollection();
            commands.Add(new DralevexCommand("INSERT INTO multiquery_items VALUES (10, 'ten')", conn));
            var second = new DralevexCommand("INSERT INTO multiquery_items SELECT id + 1, name FROM multiquery_items WHERE id = @id", conn);
            second.Parameters.Add("@id", 10);
            commands.Add(second);

            Assert.True(commands.ExecuteMultiQuery());
            // 3 rows + 10 + 11 = 5. Row 11 can only exist if the first insert ran before the
            // second. count(*) is bigint, hence 5L.
            Assert.Equal(5L, new DralevexCommand("SELECT count(*) FROM multiquery_items", conn).ExecuteScalar());
            Assert.Equal("ten", new DralevexCommand("SELECT name FROM multiquery_items WHERE id = 11", conn).ExecuteScalar());
        }
    }
}
