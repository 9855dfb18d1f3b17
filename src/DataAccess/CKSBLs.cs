/*
 * Binds DataAccessBase to the CKSBL table and its CKSBLID key. Each load returns a new CKSBLData,
 * and UpdateCKSBL saves in its own transaction.
 */
using System.Data;
using RENRILIA.Special.Common.Data;

namespace RENRILIA.Special.DataAccess
{
    public class CKSBLs : DataAccessBase<CKSBLData>
    {
        public CKSBLs() : base("CKSBL", "CKSBLID")
        {
        }

        public CKSBLData LoadCKSBLByCKSBLID(string id)
        {
            return LoadByID(id);
        }

        /// <summary>
        /// The condition is raw SQL placed after the table name, so it starts with WHERE or is
        /// empty.
        /// </summary>
        public CKSBLData LoadCKSBLByCondition(string condition)
        {
            return LoadByCondition(condition);
        }

        public bool UpdateCKSBL(DataSet data)
        {
            return Update(data);
        }
    }
}
