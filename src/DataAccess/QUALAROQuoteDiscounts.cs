/*
 * Binds DataAccessBase to the QUALAROQuoteDiscount table and its QUALAROQuoteDiscountID key. Loads
 * return a new QUALAROQuoteDiscountData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROQuoteDiscounts : DataAccessBase<QUALAROQuoteDiscountData>
    {
        public QUALAROQuoteDiscounts() : base("QUALAROQuoteDiscount", "QUALAROQuoteDiscountID")
        {
        }

        public QUALAROQuoteDiscountData LoadQUALAROQuoteDiscountByQUALAROQuoteDiscountID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROQuoteDiscountData LoadQUALAROQuoteDiscountByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROQuoteDiscount(DataSet data)
        {
            return Update(data);
        }
    }
}
