/*
 * Keeps named integer counters in a table and returns each one after adding one. GetNextValue uses
 * the Seq table, and IDConfig reuses the same internal logic with its own table and columns. The
 * four-argument NextValue wraps the six-argument one in a new connection and transaction and
 * commits after it returns.
 */
using System;
using System.Data.SqlClient;
using RENRILIA.Base.SystemFrameworks;

namespace RENRILIA.Base.BusinessRules
{
    public class Seq
    {
        public int GetNextValue(string seqName)
        {
            return NextValue("Seq", "SeqName", "SeqValue", seqName);
        }

        internal static int NextValue(string table, string nameColumn, string valueColumn, string name)
        {
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                using (SqlTransaction transaction = conn.BeginTransaction())
                {
                    int value = NextValue(table, nameColumn, valueColumn, name, transaction, conn);
                    transaction.Commit();
                    return value;
                }
            }
        }

        /// <summary>
        /// Table and column names are pasted into the SQL text, so only fixed identifiers from code
        /// belong here; only the counter name is bound as a parameter. For a counter at 5, the
        /// UPDATE makes it 6 and the SELECT returns 6.
        /// </summary>
        internal static int NextValue(string table, string nameColumn, string valueColumn, string name, SqlTransaction tx, SqlConnection conn)
        {
            SqlCommand command = new SqlCommand("UPDATE " + table + " SET " + valueColumn + " = " + valueColumn + " + 1 WHERE " + nameColumn + " = @Name", conn, tx);
            command.Parameters.AddWithValue("@Name", name);
            // Zero affected rows means the name has no row yet, so a row is inserted with 1, which
            // makes the first value for any new name 1.
            if (command.ExecuteNonQuery() == 0)
            {
                command.CommandText = "INSERT INTO " + table + " (" + nameColumn + ", " + valueColumn + ") VALUES (@Name, 1)";
                command.ExecuteNonQuery();
            }
            // The same command object is reused, so @Name stays bound, and the read runs inside
            // the same transaction as the write.
            command.CommandText = "SELECT " + valueColumn + " FROM " + table + " WHERE " + nameColumn + " = @Name";
            return Convert.ToInt32(command.ExecuteScalar());
        }
    }
}
