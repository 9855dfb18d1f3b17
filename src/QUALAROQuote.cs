/*
 * Business rules for quotes and their detail lines, with loading and searching passed to the
 * QUALAROQuotes data-access class and keys drawn from IDConfig under the "QUALAROQuoteID" name.
 * The single-dataset Update gives new rows their keys and saves them with one UpdateQUALAROQuote
 * call. The two-dataset Update saves a quote header and its details over one shared SqlConnection
 * and SqlTransaction. It commits only when both saves report success and reports failure as false
 * instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;
using RENRILIA.Base.BusinessRules;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROQuote
    {
        public string NewQUALAROQuoteID()
        {
            return new RENRILIA.Base.BusinessRules.IDConfig().NewID("QUALAROQuoteID", "", "");
        }

        public string NextQUALAROQuoteID()
		{
            return new RENRILIA.Base.BusinessRules.IDConfig().NextID("QUALAROQuoteID", "", "");
		}

        /// <summary>
        /// Hands the caller's open transaction and connection to IDConfig.NextID, so the key is
        /// drawn on the same connection as the save that follows.
        /// </summary>
        public string NextQUALAROQuoteID(SqlTransaction tx, SqlConnection conn)
        {
            return new RENRILIA.Base.BusinessRules.IDConfig().NextID("QUALAROQuoteID", "", "", tx, conn);
        }

		public QUALAROQuoteData GetQUALAROQuoteByQUALAROQuoteID(string id)
        {
            try
            {
                QUALAROQuotes cksquotes = new QUALAROQuotes();
                QUALAROQuoteData cksquoteData;
                using (cksquotes)
                {
                    cksquoteData = cksquotes.LoadQUALAROQuoteByQUALAROQuoteID(id);
                }
                // A null load result is replaced with an empty QUALAROQuoteData, so callers never
                // receive null.
                if(null == cksquoteData)
                {
                    cksquoteData = new QUALAROQuoteData();
                }
                return cksquoteData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

		public QUALAROQuoteData GetQUALAROQuoteByCondition(string condition)
        {
            try
            {
                QUALAROQuotes cksquotes = new QUALAROQuotes();
                QUALAROQuoteData cksquoteData;
                using (cksquotes)
                {
                    cksquoteData = cksquotes.LoadQUALAROQuoteByCondition(condition);
                }
                if(null == cksquoteData)
                {
                    cksquoteData = new QUALAROQuoteData();
                }
                return cksquoteData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        public QUALAROQuoteData QueryQUALAROQuote (string queryFactor, string secuString)
        {
            // Quotes are doubled and a null factor counts as empty. For "ab" the clause becomes
            // WHERE (QUALAROQuoteID LIKE '%ab%' OR Memo LIKE '%ab%'), and any secuString is then
            // added with AND.
            string LIKE = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string CONDITION = "QUALAROQuoteID" + LIKE;
            CONDITION = CONDITION + " OR Memo" + LIKE;
            CONDITION = "WHERE (" + CONDITION + ")";

            if ( secuString != null && secuString != "")
            {
                CONDITION = CONDITION + " AND " + secuString;
            }
            
            return new QUALAROQuote().GetQUALAROQuoteByCondition(CONDITION);
        }

        public bool Update(DataSet cksquoteData)
        {
           
            ApplicationAssert.CheckCondition(cksquoteData != null, "cksquoteData can't be null", ApplicationAssert.LineNumber);

            // Added rows get keys from the overload that takes no transaction. The dataset must
            // hold a table named QUALAROQuote.
            foreach (DataRow row in cksquoteData.Tables["QUALAROQuote"].Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row["QUALAROQuoteID"] = NextQUALAROQuoteID();
                }
            }

            try
            {
                QUALAROQuotes cksquotes = new QUALAROQuotes();
                using (cksquotes)
                {
                    return cksquotes.UpdateQUALAROQuote(cksquoteData);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool Update(ref QUALAROQuoteData cksquoteData, ref QUALAROQuoteDetailData cksquotedetailData)
        {
            ApplicationAssert.CheckCondition(cksquoteData != null, "cksquoteData can't be null", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(cksquotedetailData != null, "cksquotedetailData can't be null", ApplicationAssert.LineNumber);

            SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString);
            SqlTransaction transaction = null;

            // Detail keys are drawn before the connection opens and with no transaction passed, so
            // they are not part of the transaction started below.
            foreach (DataRow row in cksquotedetailData.Tables[0].Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    row["QUALAROQuoteDetailID"] = new QUALAROQuoteDetail().NextQUALAROQuoteDetailID();
                }
            }

            using (QUALAROQuotes quotes = new QUALAROQuotes())
            {
                using (QUALAROQuoteDetails details = new QUALAROQuoteDetails())
                {
                    bool isExec = false;

                    try
                    {
                        conn.Open();

                        transaction = conn.BeginTransaction();

                        // Header keys, unlike detail keys, are drawn through the overload that
                        // takes the open transaction and connection.
                        foreach (DataRow row in cksquoteData.Tables[0].Rows)
                        {
                            if (row.RowState == DataRowState.Added)
                            {
                                row["QUALAROQuoteID"] = NextQUALAROQuoteID(transaction, conn);
                            }
                        }

                        // Each detail row that is not Deleted gets the first header row's key,
                        // which links the details to their quote. Deleted rows are skipped because
                        // their values cannot be written. If the header table is empty, Rows[0]
                        // throws and the catch below rolls back and returns false.
                        foreach (DataRow row in cksquotedetailData.Tables[0].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                row["QUALAROQuoteID"] = cksquoteData.Tables[0].Rows[0]["QUALAROQuoteID"];
                            }
                        }

                        isExec = quotes.UpdateQUALAROQuote(cksquoteData, transaction, conn);

                        // The detail save runs even when the header save returned false, because
                        // &= always evaluates its right side. The flag stays true only if both
                        // saves succeed, so true followed by false gives false and a rollback.
                        isExec &= details.UpdateQUALAROQuoteDetail(cksquotedetailData, transaction, conn);
                        
                        if (isExec)
                        {
                            transaction.Commit();
                            // AcceptChanges runs only after the commit. It sets saved rows to
                            // Unchanged and drops Deleted ones, so the datasets match the
                            // database.
                            cksquoteData.AcceptChanges();
                            cksquotedetailData.AcceptChanges();
                            return true; 
                        }
                        else
                        {
                            transaction.Rollback();
                            return false; 
                        }
                    }
                    catch
                    {
                        // Any exception ends here. The transaction is rolled back if it was
                        // started, and the method returns false instead of rethrowing. If
                        // conn.Open failed, the transaction is still null and nothing is rolled
                        // back.
                        if (transaction != null)
                        {
                            transaction.Rollback();
                        }

                        return false;
                    }
                    finally
                    {
                        // The connection is closed on every path, including the returns inside the
                        // try.
                        conn.Close();
                    }
                    
                }
            }

        }
    }
}
