using System;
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
        public TestDatabase()
        {
            string file = Path.Combine(AppContext.BaseDirectory, Guid.NewGuid().ToString("N") + ".db");
            GConfiguration.ConnectionString = "Data Source=" + file;
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), conn).ExecuteNonQuery();
            }
        }
    }
}
