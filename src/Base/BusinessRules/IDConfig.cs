/*
 * Turns per-name counters in the IDConfig table into formatted IDs. NewID reads the current value
 * and returns it plus one without storing anything, so repeated calls give the same ID. Both
 * NextID overloads increment the counter through Seq.NextValue, the first in its own transaction
 * and the second inside the caller's. Every result is the prefix, then the number padded to six
 * digits, then the suffix.
 */
using System;
using System.Data.SqlClient;
using RENRILIA.Base.SystemFrameworks;

namespace RENRILIA.Base.BusinessRules
{
    public class IDConfig
    {
        public string NewID(string idName, string prefix, string suffix)
        {
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                SqlCommand command = new SqlCommand("SELECT CurrentValue FROM IDConfig WHERE IDName = @Name", conn);
                command.Parameters.AddWithValue("@Name", idName);
                // When no row has this name, ExecuteScalar returns null and Convert.ToInt32(null)
                // gives 0, so the first ID is 000001.
                return FormatID(prefix, Convert.ToInt32(command.ExecuteScalar()) + 1, suffix);
            }
        }

        public string NextID(string idName, string prefix, string suffix)
        {
            return FormatID(prefix, Seq.NextValue("IDConfig", "IDName", "CurrentValue", idName), suffix);
        }

        public string NextID(string idName, string prefix, string suffix, SqlTransaction tx, SqlConnection conn)
        {
            return FormatID(prefix, Seq.NextValue("IDConfig", "IDName", "CurrentValue", idName, tx, conn), suffix);
        }

        private static string FormatID(string prefix, int value, string suffix)
        {
            // For example, prefix "Q", value 42 and suffix "" give "Q000042"; a value above 999999
            // simply prints more digits.
            return prefix + value.ToString("000000") + suffix;
        }
    }
}
