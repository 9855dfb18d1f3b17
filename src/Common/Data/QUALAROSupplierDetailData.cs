/*
 * DataSet with one table, QUALAROSupplierDetail: its own string ID, the parent QUALAROSupplierID
 * as a plain string with no relation defined, and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROSupplierDetailData : DataSet
    {
        public QUALAROSupplierDetailData()
        {
            DataTable table = Tables.Add("QUALAROSupplierDetail");
            table.Columns.Add("QUALAROSupplierDetailID", typeof(string));
            table.Columns.Add("QUALAROSupplierID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
