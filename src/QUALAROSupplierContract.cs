/*
 * Handles supplier contract records by delegating to QUALAROSupplierContracts for loading by ID,
 * loading by condition, keyword search and saving. Each method creates its own data-access object
 * in a using block and disposes it before returning, so calls are independent. Loads never return
 * null: an empty QUALAROSupplierContractData is substituted. Update gives new rows sequence-based
 * IDs, then saves all pending changes in one call.
 */
using System;
using System.Data;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;
using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.BusinessRules;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROSupplierContract
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROSupplierContractID()
        {
            Seq idseq = new Seq();
            // Takes the next "QUALAROSupplierContractID" value and zero-pads it to six digits, so
            // 9 becomes "000009". Longer values keep every digit.
            return idseq.GetNextValue("QUALAROSupplierContractID").ToString("000000");
        }
        public QUALAROSupplierContractData GetQUALAROSupplierContractByQUALAROSupplierContractID(string id)
        {
            QUALAROSupplierContractData ckssuppliercontractds;
            try
            {
                using(QUALAROSupplierContracts ckssuppliercontractinfo = new QUALAROSupplierContracts())
                {
                    ckssuppliercontractds = ckssuppliercontractinfo.LoadQUALAROSupplierContractByQUALAROSupplierContractID(id);
                }
                // An empty dataset replaces a null load result, so an unknown ID reads as zero
                // rows.
                if (null == ckssuppliercontractds)
                {
                    ckssuppliercontractds = new QUALAROSupplierContractData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssuppliercontractds;
        }

        public QUALAROSupplierContractData GetQUALAROSupplierContractByCondition(string condition)
        {
            QUALAROSupplierContractData ckssuppliercontractds;
            try
            {
                using (QUALAROSupplierContracts ckssuppliercontractinfo = new QUALAROSupplierContracts())
                {
                    ckssuppliercontractds = ckssuppliercontractinfo.LoadQUALAROSupplierContractByCondition(condition);
                }
                if (null == ckssuppliercontractds)
                {
                    ckssuppliercontractds = new QUALAROSupplierContractData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssuppliercontractds;
        }
        public QUALAROSupplierContractData QueryQUALAROSupplierContract(string queryFactor, string secuString) 
        {
            // Doubling quotes keeps the term inside the pattern: Lee's gives '%Lee''s%'. A null
            // term gives '%%'.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROSupplierContractID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            // The bracketed pair keeps OR local, so an appended secuString filters rows matching
            // either column.
            condition = "WHERE (" + condition + ")";

            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROSupplierContract().GetQUALAROSupplierContractByCondition(condition);
        }
        /// <summary>
        /// Takes a plain DataSet that must have a table named QUALAROSupplierContract. Its rows are
        /// edited in place before the save.
        /// </summary>
        public bool Update(DataSet ckssuppliercontractData)
        {
            ApplicationAssert.CheckCondition(null != ckssuppliercontractData, "ckssuppliercontractData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in ckssuppliercontractData.Tables["QUALAROSupplierContract"].Rows)
            {
                // Only rows in Added state get a new ID here. Changed and deleted rows go to the
                // save with the IDs they already had.
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROSupplierContractID"] = NextQUALAROSupplierContractID();
                }
            }
            try
            {
                using (QUALAROSupplierContracts ckssuppliercontractsql = new QUALAROSupplierContracts())
                {
                    return ckssuppliercontractsql.UpdateQUALAROSupplierContract(ckssuppliercontractData);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
