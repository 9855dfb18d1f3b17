/*
 * DataSet with one table, QUALAROTaxInvoice, made of the string columns QUALAROTaxInvoiceID and
 * Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROTaxInvoiceData : DataSet
    {
        public QUALAROTaxInvoiceData()
        {
            DataTable table = Tables.Add("QUALAROTaxInvoice");
            table.Columns.Add("QUALAROTaxInvoiceID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
