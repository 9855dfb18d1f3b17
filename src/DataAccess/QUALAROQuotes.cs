/*
 * Binds DataAccessBase to the QUALAROQuote table and its QUALAROQuoteID key. The update runs
 * either in its own transaction or in a caller's, so a quote and its detail lines can be written
 * together. With a caller's transaction, the caller commits and accepts the changes.
 */
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROQuotes : DataAccessBase<QUALAROQuoteData>
    {
        public QUALAROQuotes() : base("QUALAROQuote", "QUALAROQuoteID")
        {
        }

        public QUALAROQuoteData LoadQUALAROQuoteByQUALAROQuoteID(string id)
        {
            return LoadByID(id);
        }

        public QUALAROQuoteData LoadQUALAROQuoteByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROQuote(DataSet data)
        {
            return Update(data);
        }

        /// <summary>
        /// Neither commits nor calls AcceptChanges; both are left to the transaction's owner.
        /// </summary>
        public bool UpdateQUALAROQuote(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            return Update(data, tx, conn);
        }
    }
}
