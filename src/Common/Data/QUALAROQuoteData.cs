/*
 * DataSet with one table, QUALAROQuote, made of the string columns QUALAROQuoteID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROQuoteData : DataSet
    {
        public QUALAROQuoteData()
        {
            DataTable table = Tables.Add("QUALAROQuote");
            table.Columns.Add("QUALAROQuoteID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
