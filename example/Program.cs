/*
 * Sets up the database and saves one quote with two detail lines through QUALAROQuote.Update. It
 * then prints the stored values and the result of a search for "Rotterdam". Quote and detail rows
 * are built in two separate DataSets and passed by ref, so Update may hand back different objects.
 * A false result ends with exit code 1; otherwise the program returns 0.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.BusinessRules;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // This must be set before any data class runs, because each one opens its own
            // connection from this static value.
            GConfiguration.ConnectionString = args.Length > 0 ? args[0] : "Data Source=renrilia.db";
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                try
                {
                    // This query is only a probe: any DbException, such as a missing IDConfig
                    // table, is taken to mean the schema has not been created yet.
                    new SqlCommand("SELECT COUNT(*) FROM IDConfig", conn).ExecuteScalar();
                }
                catch (DbException)
                {
                    // The whole of Schema.sql, read from the program folder, runs as one command
                    // on the connection that is still open.
                    new SqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")), conn).ExecuteNonQuery();
                }
            }

            QUALAROQuoteData quoteData = new QUALAROQuoteData();
            DataRow quote = quoteData.Tables["QUALAROQuote"].NewRow();
            quote["Memo"] = "Shanghai to Rotterdam, 2 x 40ft";
            quoteData.Tables["QUALAROQuote"].Rows.Add(quote);

            QUALAROQuoteDetailData detailData = new QUALAROQuoteDetailData();
            foreach (string memo in new string[] { "Ocean freight", "Terminal handling" })
            {
                DataRow detail = detailData.Tables["QUALAROQuoteDetail"].NewRow();
                detail["Memo"] = memo;
                detailData.Tables["QUALAROQuoteDetail"].Rows.Add(detail);
            }

            QUALAROQuote quotes = new QUALAROQuote();
            // The variable quote still points at the row created above, while detailData is read
            // after the call, so a DataSet replaced through ref shows up only in the detail
            // output.
            if (!quotes.Update(ref quoteData, ref detailData))
            {
                Console.WriteLine("The quote was not saved.");
                return 1;
            }

            Console.WriteLine("Quote " + quote["QUALAROQuoteID"] + ": " + quote["Memo"]);
            foreach (DataRow detail in detailData.Tables["QUALAROQuoteDetail"].Rows)
            {
                Console.WriteLine("  line " + detail["QUALAROQuoteDetailID"] + ": " + detail["Memo"]);
            }
            foreach (DataRow found in quotes.QueryQUALAROQuote("Rotterdam", null).Tables["QUALAROQuote"].Rows)
            {
                Console.WriteLine("Found for 'Rotterdam': " + found["QUALAROQuoteID"] + ": " + found["Memo"]);
            }
            return 0;
        }
    }
}
