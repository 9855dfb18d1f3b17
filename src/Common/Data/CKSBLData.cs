/*
 * DataSet with a single table, CKSBL, holding two string columns: CKSBLID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class CKSBLData : DataSet
    {
        public CKSBLData()
        {
            DataTable table = Tables.Add("CKSBL");
            table.Columns.Add("CKSBLID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
