/*
 * DataSet with one table, QUALAROQuoteXinDiscount, made of the string columns
 * QUALAROQuoteXinDiscountID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROQuoteXinDiscountData : DataSet
    {
        public QUALAROQuoteXinDiscountData()
        {
            DataTable table = Tables.Add("QUALAROQuoteXinDiscount");
            table.Columns.Add("QUALAROQuoteXinDiscountID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
