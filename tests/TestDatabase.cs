using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using RENRILIA.Base.SystemFrameworks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENRILIA.Tests
{
    /// <summary>
    /// Points GConfiguration at a fresh SQLite file made from Schema.sql.
    /// </summary>
    public class TestDatabase
    {
        private readonly string file;

        public TestDatabase()
        {
            file = Path.Combine(AppContext.BaseDirectory, Guid.NewGuid().ToString("N") + ".db");
            GConfiguration.ConnectionString = "Data Source=" + file;
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Counts the connections to the database that are still open once the pool is cleared.
        /// </summary>
        protected int OpenConnections()
        {
            SqlConnection.ClearAllPools();
            int open = 0;
            foreach (string handle in Directory.GetFiles("/proc/self/fd"))
            {
                if (new FileInfo(handle).LinkTarget == file)
                    open++;
            }
            return open;
        }

        /// <summary>
        /// Adds one new row to the DataSet's table for each memo.
        /// </summary>
        protected static T WithRows<T>(T data, params string[] memos) where T : DataSet
        {
            foreach (string memo in memos)
            {
                DataRow row = data.Tables[0].NewRow();
                row["Memo"] = memo;
                data.Tables[0].Rows.Add(row);
            }
            return data;
        }

        /// <summary>
        /// Saves two records into an empty table, checks that they get the first two numbers,
        /// reads the second back by its ID and finds the first by a keyword in its Memo.
        /// </summary>
        protected static void SaveReadFind<T>(T data, Func<T, bool> save, Func<string, DataSet> read, Func<string, string, DataSet> find) where T : DataSet
        {
            Assert.True(save(WithRows(data, "Ningbo to Hamburg", "Shanghai to Rotterdam")));
            DataTable table = data.Tables[0];
            string idColumn = table.Columns[0].ColumnName;
            Assert.Equal("000001", table.Rows[0][idColumn]);
            Assert.Equal("000002", table.Rows[1][idColumn]);
            Assert.Equal("Shanghai to Rotterdam", read("000002").Tables[0].Rows[0]["Memo"]);
            DataRowCollection found = find("hamburg", null).Tables[0].Rows;
            Assert.Single(found);
            Assert.Equal("000001", found[0][idColumn]);
        }
    }
}
