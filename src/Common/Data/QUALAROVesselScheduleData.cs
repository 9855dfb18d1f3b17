/*
 * DataSet with one table, QUALAROVesselSchedule, made of the string columns
 * QUALAROVesselScheduleID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROVesselScheduleData : DataSet
    {
        public QUALAROVesselScheduleData()
        {
            DataTable table = Tables.Add("QUALAROVesselSchedule");
            table.Columns.Add("QUALAROVesselScheduleID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
