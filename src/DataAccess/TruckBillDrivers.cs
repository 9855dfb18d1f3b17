/*
 * Binds DataAccessBase to the TruckBillDriver table and its TruckBillDriverID key. Loads return a
 * new TruckBillDriverData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class TruckBillDrivers : DataAccessBase<TruckBillDriverData>
    {
        public TruckBillDrivers() : base("TruckBillDriver", "TruckBillDriverID")
        {
        }

        public TruckBillDriverData LoadTruckBillDriverByTruckBillDriverID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public TruckBillDriverData LoadTruckBillDriverByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateTruckBillDriver(DataSet data)
        {
            return Update(data);
        }
    }
}
