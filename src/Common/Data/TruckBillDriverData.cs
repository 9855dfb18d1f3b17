/*
 * DataSet with one table, TruckBillDriver, made of the string columns TruckBillDriverID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class TruckBillDriverData : DataSet
    {
        public TruckBillDriverData()
        {
            DataTable table = Tables.Add("TruckBillDriver");
            table.Columns.Add("TruckBillDriverID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
