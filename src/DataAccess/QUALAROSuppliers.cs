/*
 * Binds DataAccessBase to the QUALAROSupplier table and its QUALAROSupplierID key. Updates go only
 * through a caller's transaction, so the caller must commit and call AcceptChanges itself.
 */
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROSuppliers : DataAccessBase<QUALAROSupplierData>
    {
        public QUALAROSuppliers() : base("QUALAROSupplier", "QUALAROSupplierID")
        {
        }

        public QUALAROSupplierData LoadQUALAROSupplierByQUALAROSupplierID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROSupplierData LoadQUALAROSupplierByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROSupplier(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            return Update(data, tx, conn);
        }
    }
}
