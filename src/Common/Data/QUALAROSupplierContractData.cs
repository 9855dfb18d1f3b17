/*
 * DataSet with one table, QUALAROSupplierContract, made of the string columns
 * QUALAROSupplierContractID and Memo.
 */
using System.Data;

namespace RENRILIA.Special.Common.Data
{
    public class QUALAROSupplierContractData : DataSet
    {
        public QUALAROSupplierContractData()
        {
            DataTable table = Tables.Add("QUALAROSupplierContract");
            table.Columns.Add("QUALAROSupplierContractID", typeof(string));
            table.Columns.Add("Memo", typeof(string));
        }
    }
}
