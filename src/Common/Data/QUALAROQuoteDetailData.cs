/*
 * DataSet with one table, QUALAROQuoteDetail: its own string ID, the parent QUALAROQuoteID as a
 * plain string with no relation defined, and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROQuoteDetailData : DataSet
    {
        public QUALAROQuoteDetailData()
        {
            DataTable table = Tables.Add("QUALAROQuoteDetail");
            table.Columns.Add("QUALAROQuoteDetailID", typeof(string));
            table.Columns.Add("QUALAROQuoteID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
