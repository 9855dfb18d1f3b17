/*
 * Loads, searches and saves supplier records. Its Update saves a supplier together with its detail
 * rows in one database transaction. Reads go through QUALAROSuppliers and swap a null result for
 * an empty QUALAROSupplierData. Before saving, Update numbers the added rows in both datasets from
 * the Seq counter and links every non-deleted detail row to the first supplier row's ID. Both
 * data-access objects then run on one connection and transaction, and changes are accepted only
 * after a commit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;
using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.BusinessRules;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROSupplier
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROSupplierID()
        {
            Seq idseq = new Seq();
            // The "QUALAROSupplierID" sequence value is padded to six digits, so 58 becomes
            // "000058".
            return idseq.GetNextValue("QUALAROSupplierID").ToString("000000");
        }
        public QUALAROSupplierData GetQUALAROSupplierByQUALAROSupplierID(string id)
        {
            QUALAROSupplierData ckssupplierds;
            try
            {
                using(QUALAROSuppliers ckssupplierinfo = new QUALAROSuppliers())
                {
                    ckssupplierds = ckssupplierinfo.LoadQUALAROSupplierByQUALAROSupplierID(id);
                }
                // A null load result becomes an empty dataset, so callers always get an object
                // back.
                if (null == ckssupplierds)
                {
                    ckssupplierds = new QUALAROSupplierData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupplierds;
        }

        public QUALAROSupplierData GetQUALAROSupplierByCondition(string condition)
        {
            QUALAROSupplierData ckssupplierds;
            try
            {
                using (QUALAROSuppliers ckssupplierinfo = new QUALAROSuppliers())
                {
                    ckssupplierds = ckssupplierinfo.LoadQUALAROSupplierByCondition(condition);
                }
                if (null == ckssupplierds)
                {
                    ckssupplierds = new QUALAROSupplierData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupplierds;
        }
        public QUALAROSupplierData QueryQUALAROSupplier(string queryFactor, string secuString) 
        {
            // Quotes are doubled so the term stays inside the LIKE literal. Factor "x" yields
            // WHERE (QUALAROSupplierID LIKE '%x%' OR Memo LIKE '%x%'), then any secuString joined
            // with AND.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROSupplierID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROSupplier().GetQUALAROSupplierByCondition(condition);
        }
        public bool Update(ref QUALAROSupplierData qualaroSupplierData, ref QUALAROSupplierDetailData qualaroSupplierDetailData)
        {
            ApplicationAssert.CheckCondition(null != qualaroSupplierData, "qualaroSupplierData can't be null", ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(null != qualaroSupplierDetailData, "qualaroSupplierDetailData can't be null", ApplicationAssert.LineNumber);

            // The connection is opened only inside the try block, so a failed Open lands in the
            // catch with no transaction to roll back.
            SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString);
            SqlTransaction transaction = null;
            // The IDs from Seq are taken before the transaction begins and are not part of it.
            foreach (DataRow row in qualaroSupplierData.Tables[0].Rows)
            {
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROSupplierID"] = NextQUALAROSupplierID();
                }
            }
            foreach (DataRow row in qualaroSupplierDetailData.Tables[0].Rows)
            {
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROSupplierDetailID"] = new QUALAROSupplierDetail().NextQUALAROSupplierDetailID();
                }
                // Writing to a Deleted row throws, so deleted detail rows are skipped. Every other
                // detail row takes the ID of supplier row 0, so one call saves a single supplier,
                // and the supplier table needs at least one row.
                if (DataRowState.Deleted != row.RowState)
                {
                    row["QUALAROSupplierID"] = qualaroSupplierData.Tables[0].Rows[0]["QUALAROSupplierID"];
                }
            }
            using (QUALAROSuppliers qualaroSupplierSQL = new QUALAROSuppliers())
            {
                using (QUALAROSupplierDetails qualaroSupplierDetailSQL = new QUALAROSupplierDetails())
                {
                    bool bResult = false;
                    try
                    {
                        conn.Open();
                        transaction = conn.BeginTransaction();
                        bResult = qualaroSupplierSQL.UpdateQUALAROSupplier(qualaroSupplierData, transaction, conn);
                        // &= does not short-circuit, so the detail save still runs when the
                        // supplier save returned false. The combined result is true only if both
                        // saves returned true.
                        bResult &= qualaroSupplierDetailSQL.UpdateQUALAROSupplierDetail(qualaroSupplierDetailData, transaction, conn);
                        if (bResult)
                        {
                            transaction.Commit();
                            // AcceptChanges runs only after the commit, so row states are reset
                            // only once the database holds the changes. After a rollback the
                            // datasets keep their pending states, while new rows keep the IDs
                            // assigned above.
                            qualaroSupplierData.AcceptChanges();
                            qualaroSupplierDetailData.AcceptChanges();
                            return true;
                        }
                        else
                        {
                            transaction.Rollback();
                            return false;
                        }
                    }
                    catch
                    {
                        // Any exception is caught and reported as false. A rollback is tried only
                        // if BeginTransaction had succeeded.
                        if (transaction != null)
                            transaction.Rollback();
                        return false;
                    }
                    finally
                    {
                        // The connection is closed on success, on failure and after an exception
                        // alike.
                        conn.Close();
                    }
                }
            }
        }
        #endregion
    }
}
