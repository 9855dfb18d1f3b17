/*
 * DataSet with one table, QUALAROJobFeeConfig, made of the string columns QUALAROJobFeeConfigID
 * and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROJobFeeConfigData : DataSet
    {
        public QUALAROJobFeeConfigData()
        {
            DataTable table = Tables.Add("QUALAROJobFeeConfig");
            table.Columns.Add("QUALAROJobFeeConfigID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
