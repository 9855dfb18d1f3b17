/*
 * DataSet with one table, QUALAROQuoteDiscount, made of the string columns QUALAROQuoteDiscountID
 * and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROQuoteDiscountData : DataSet
    {
        public QUALAROQuoteDiscountData()
        {
            DataTable table = Tables.Add("QUALAROQuoteDiscount");
            table.Columns.Add("QUALAROQuoteDiscountID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
