// A short use of the library against the data service (start the stub service first, see README.md).
using System;
using System.Data;
using Dralevex.Common.Data.Type;
using Dralevex.Data.Client;

namespace DralevexExample
{
    public static class Program
    {
        /// <summary>
        /// Each step works on the table the step before left behind: three rows are inserted, read
        /// back, changed through an adapter, then read again, all over this one connection.
        /// </summary>
        public static void Main()
        {
            // UserId must be a user listed in the stub service's Users setting, and
            // DatabaseProduct must be postgresql, the only engine that service runs.
            var conn = new DralevexConnection("Host=localhost;Username=dralevex;Password=dralevex;Database=dralevex")
            {
                UserId = "tester",
                UserPsk = "dralevex-key-016",
                DatabaseProduct = DatabaseProductType.postgresql
            };
            conn.Open();
            Console.WriteLine("Connected to PostgreSQL " + conn.ServerVersion + ", database " + conn.Database);

            new DralevexCommand("DROP TABLE IF EXISTS example_fruit; CREATE TABLE example_fruit (id int PRIMARY KEY, name text, price numeric(6,2))", conn).ExecuteNonQuery();
            // The command is made once and the loop only replaces the three values, so the
            // placeholders 0, "" and 0m are never inserted.
            var insert = new DralevexCommand("INSERT INTO example_fruit VALUES (@id, @name, @price)", conn);
            insert.Parameters.Add("@id", 0);
            insert.Parameters.Add("@name", "");
            insert.Parameters.Add("@price", 0m);
            foreach (var (id, name, price) in new[] { (1, "apple", 0.50m), (2, "pear", 0.75m), (3, "plum", 0.20m) })
            {
                insert.Parameters["@id"].Value = id;
                insert.Parameters["@name"].Value = name;
                insert.Parameters["@price"].Value = price;
                // The printed count is what the service reports for the statement, 1 for each of
                // these single-row inserts.
                Console.WriteLine("Inserted " + name + ": " + insert.ExecuteNonQuery() + " row");
            }

            // Prints 3 after the three inserts.
            Console.WriteLine("ExecuteScalar, count: " + new DralevexCommand("SELECT count(*) FROM example_fruit", conn).ExecuteScalar());

            using (var reader = new DralevexCommand("SELECT id, name, price FROM example_fruit ORDER BY id", conn).ExecuteReader())
            {
                while (reader.Read())
                    Console.WriteLine("ExecuteReader: " + reader["id"] + " " + reader["name"] + " " + reader["price"]);
            }

            var adapter = new DralevexDataAdapter("SELECT id, name, price FROM example_fruit ORDER BY id", conn);
            // The builder is not kept; it is made only for its effect on adapter, whose Update
            // below has to turn the changed rows into insert, update and delete statements.
            new DralevexCommandBuilder(adapter);
            var dataSet = new DataSet();
            Console.WriteLine("Fill: " + adapter.Fill(dataSet) + " rows");
            DataTable fruit = dataSet.Tables[0];
            // Rows follow ORDER BY id, so Rows[0] is apple and Rows[2] is plum; with cherry added
            // that makes one changed, one deleted and one new row, so Update is expected to print
            // 3.
            fruit.Rows[0]["price"] = 0.55m;
            fruit.Rows[2].Delete();
            fruit.Rows.Add(4, "cherry", 3.00m);
            Console.WriteLine("Update: " + adapter.Update(dataSet) + " rows changed");

            using (var reader = new DralevexCommand("SELECT id, name, price FROM example_fruit ORDER BY id", conn).ExecuteReader())
            {
                // Expected: 1 apple 0.55, 2 pear 0.75, 4 cherry 3.00.
                while (reader.Read())
                    Console.WriteLine("After update: " + reader["id"] + " " + reader["name"] + " " + reader["price"]);
            }
            conn.Close();
        }
    }
}
