/*
 * Binds DataAccessBase to the QUALAROQuoteXinDiscount table and its QUALAROQuoteXinDiscountID key.
 * Loads return a new QUALAROQuoteXinDiscountData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROQuoteXinDiscounts : DataAccessBase<QUALAROQuoteXinDiscountData>
    {
        public QUALAROQuoteXinDiscounts() : base("QUALAROQuoteXinDiscount", "QUALAROQuoteXinDiscountID")
        {
        }

        public QUALAROQuoteXinDiscountData LoadQUALAROQuoteXinDiscountByQUALAROQuoteXinDiscountID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROQuoteXinDiscountData LoadQUALAROQuoteXinDiscountByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROQuoteXinDiscount(DataSet data)
        {
            return Update(data);
        }
    }
}
