/*
 * DataSet with one table, TruckBill, made of the string columns TruckBillID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class TruckBillData : DataSet
    {
        public TruckBillData()
        {
            DataTable table = Tables.Add("TruckBill");
            table.Columns.Add("TruckBillID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
