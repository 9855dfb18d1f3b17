/*
 * Binds DataAccessBase to the TruckBill table and its TruckBillID key. Updates go only through a
 * caller's transaction, so commit and AcceptChanges are the caller's job.
 */
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class TruckBills : DataAccessBase<TruckBillData>
    {
        public TruckBills() : base("TruckBill", "TruckBillID")
        {
        }

        public TruckBillData LoadTruckBillByTruckBillID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public TruckBillData LoadTruckBillByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateTruckBill(DataSet data, SqlTransaction tx, SqlConnection conn)
        {
            return Update(data, tx, conn);
        }
    }
}
