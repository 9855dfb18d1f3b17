/*
 * DataSet with one table, QUALAROFreight, made of the string columns QUALAROFreightID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROFreightData : DataSet
    {
        public QUALAROFreightData()
        {
            DataTable table = Tables.Add("QUALAROFreight");
            table.Columns.Add("QUALAROFreightID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
