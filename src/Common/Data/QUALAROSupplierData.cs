/*
 * DataSet with one table, QUALAROSupplier, made of the string columns QUALAROSupplierID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROSupplierData : DataSet
    {
        public QUALAROSupplierData()
        {
            DataTable table = Tables.Add("QUALAROSupplier");
            table.Columns.Add("QUALAROSupplierID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
