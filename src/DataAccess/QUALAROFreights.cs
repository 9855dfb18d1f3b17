/*
 * Binds DataAccessBase to the QUALAROFreight table and its QUALAROFreightID key. Loads return a
 * new QUALAROFreightData, and UpdateQUALAROFreight saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROFreights : DataAccessBase<QUALAROFreightData>
    {
        public QUALAROFreights() : base("QUALAROFreight", "QUALAROFreightID")
        {
        }

        public QUALAROFreightData LoadQUALAROFreightByQUALAROFreightID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL placed after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROFreightData LoadQUALAROFreightByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROFreight(DataSet data)
        {
            return Update(data);
        }
    }
}
