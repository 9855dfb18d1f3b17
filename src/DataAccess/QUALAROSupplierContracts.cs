/*
 * Binds DataAccessBase to the QUALAROSupplierContract table and its QUALAROSupplierContractID key.
 * Loads return a new QUALAROSupplierContractData, and the update saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class QUALAROSupplierContracts : DataAccessBase<QUALAROSupplierContractData>
    {
        public QUALAROSupplierContracts() : base("QUALAROSupplierContract", "QUALAROSupplierContractID")
        {
        }

        public QUALAROSupplierContractData LoadQUALAROSupplierContractByQUALAROSupplierContractID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL after the table name: WHERE ... or empty.
        /// </summary>
        public QUALAROSupplierContractData LoadQUALAROSupplierContractByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateQUALAROSupplierContract(DataSet data)
        {
            return Update(data);
        }
    }
}
