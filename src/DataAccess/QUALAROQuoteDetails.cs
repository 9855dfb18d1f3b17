/*
 * Binds DataAccessBase to the QUALAROQuoteDetail table and its QUALAROQuoteDetailID key. Detail
 * rows can be saved in their own transaction, or in a caller's transaction alongside the parent
 * quote. In the second case the caller commits and calls AcceptChanges.
 */
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROQuoteDetails : DataAccessBase<QUALAROQuoteDetailData>
    {
        public QUALAROQuoteDetails() : base("QUALAROQuoteDetail", "QUALAROQuoteDetailID")
        {
        }

        public QUALAROQuoteDetailData LoadQUALAROQuoteDetailByQUALAROQuoteDetailID(string id)
        {
            return LoadByID(id);
        }

        public QUALAROQuoteDetailData LoadQUALAROQuoteDetailByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROQuoteDetail(DataSet data)
        {
            return Update(data);
        }

        /// <summary>
        /// Nothing is committed or accepted here; the caller owns the transaction and the row
        /// states.
        /// </summary>
        public bool UpdateQUALAROQuoteDetail(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            return Update(data, tx, conn);
        }
    }
}
