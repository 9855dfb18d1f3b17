/*
 * Binds DataAccessBase to the QUALAROTaxInvoice table and its QUALAROTaxInvoiceID key. Loads
 * return a new QUALAROTaxInvoiceData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROTaxInvoices : DataAccessBase<QUALAROTaxInvoiceData>
    {
        public QUALAROTaxInvoices() : base("QUALAROTaxInvoice", "QUALAROTaxInvoiceID")
        {
        }

        public QUALAROTaxInvoiceData LoadQUALAROTaxInvoiceByQUALAROTaxInvoiceID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROTaxInvoiceData LoadQUALAROTaxInvoiceByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROTaxInvoice(DataSet data)
        {
            return Update(data);
        }
    }
}
