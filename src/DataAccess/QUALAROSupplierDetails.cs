/*
 * Binds DataAccessBase to the QUALAROSupplierDetail table and its QUALAROSupplierDetailID key.
 * Detail rows can be saved alone or in a caller's transaction together with the supplier. In the
 * second case the caller commits and calls AcceptChanges.
 */
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROSupplierDetails : DataAccessBase<QUALAROSupplierDetailData>
    {
        public QUALAROSupplierDetails() : base("QUALAROSupplierDetail", "QUALAROSupplierDetailID")
        {
        }

        public QUALAROSupplierDetailData LoadQUALAROSupplierDetailByQUALAROSupplierDetailID(string id)
        {
            return LoadByID(id);
        }

        public QUALAROSupplierDetailData LoadQUALAROSupplierDetailByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROSupplierDetail(DataSet data)
        {
            return Update(data);
        }

        /// <summary>
        /// Nothing is committed or accepted here; the caller owns the transaction and the row
        /// states.
        /// </summary>
        public bool UpdateQUALAROSupplierDetail(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            return Update(data, tx, conn);
        }
    }
}
