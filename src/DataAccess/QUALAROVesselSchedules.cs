/*
 * Binds DataAccessBase to the QUALAROVesselSchedule table and its QUALAROVesselScheduleID key.
 * Loads return a new QUALAROVesselScheduleData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROVesselSchedules : DataAccessBase<QUALAROVesselScheduleData>
    {
        public QUALAROVesselSchedules() : base("QUALAROVesselSchedule", "QUALAROVesselScheduleID")
        {
        }

        public QUALAROVesselScheduleData LoadQUALAROVesselScheduleByQUALAROVesselScheduleID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROVesselScheduleData LoadQUALAROVesselScheduleByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROVesselSchedule(DataSet data)
        {
            return Update(data);
        }
    }
}
