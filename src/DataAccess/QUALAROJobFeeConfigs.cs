/*
 * Binds DataAccessBase to the QUALAROJobFeeConfig table and its QUALAROJobFeeConfigID key. Loads
 * return a new QUALAROJobFeeConfigData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROJobFeeConfigs : DataAccessBase<QUALAROJobFeeConfigData>
    {
        public QUALAROJobFeeConfigs() : base("QUALAROJobFeeConfig", "QUALAROJobFeeConfigID")
        {
        }

        public QUALAROJobFeeConfigData LoadQUALAROJobFeeConfigByQUALAROJobFeeConfigID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name, beginning with WHERE or empty.
        /// </summary>
        public QUALAROJobFeeConfigData LoadQUALAROJobFeeConfigByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROJobFeeConfig(DataSet data)
        {
            return Update(data);
        }
    }
}
