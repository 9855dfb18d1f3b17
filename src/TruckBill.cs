/*
 * Business rules for truck bills, with loading and searching passed to the TruckBills data-access
 * class and keys drawn from IDConfig under "TruckBillID". Update gives new rows their keys and
 * saves the dataset inside one SqlTransaction on its own connection. It commits and accepts
 * changes only when the save succeeds. A false result is rolled back and returned, and an
 * exception is rolled back and passed on to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;
using RENRILIA.Base.BusinessRules;

namespace RENRILIA.Special.BusinessRules
{
    public class TruckBill
    {
        public string NewTruckBillID()
        {
            return new RENRILIA.Base.BusinessRules.IDConfig().NewID("TruckBillID", "", "");
        }

        public string NextTruckBillID() 
        {
            return new RENRILIA.Base.BusinessRules.IDConfig().NextID("TruckBillID", "", "");
        }

        public string NextTruckBillID(SqlTransaction tx, SqlConnection conn)
        {
           // Passes the open transaction and connection to IDConfig.NextID, so the key is drawn on
           // the connection used by the save.
           return new RENRILIA.Base.BusinessRules.IDConfig().NextID("TruckBillID", "", "", tx, conn);
        }

        public TruckBillData GetTruckBillByTruckBillID(string id)
        {
            try
            {
                TruckBills truckbills = new TruckBills();
                TruckBillData truckbillData;
                using (truckbills)
                {
                    truckbillData = truckbills.LoadTruckBillByTruckBillID(id);
                }
                // A null load is replaced by an empty TruckBillData, so the result is never null.
                if (null == truckbillData)
                {
                    truckbillData = new TruckBillData();
                }
                return truckbillData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public TruckBillData GetTruckBillByCondition(string condition)
        {
            try
            {
                TruckBills truckbills = new TruckBills();
                TruckBillData truckbillData;
                using (truckbills)
                {
                    truckbillData = truckbills.LoadTruckBillByCondition(condition);
                }
                if (null == truckbillData)
                {
                    truckbillData = new TruckBillData();
                }
                return truckbillData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public TruckBillData QueryTruckBill(string queryFactor, string secuString)
        {
            // Doubles single quotes and uses an empty string for null. For "ab" the clause becomes
            // WHERE (TruckBillID LIKE '%ab%' OR Memo LIKE '%ab%'), and a non-empty secuString is
            // then joined with AND.
            string LIKE = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string CONDITION = "TruckBillID" + LIKE;
            CONDITION = CONDITION + " OR Memo" + LIKE;
            CONDITION = "WHERE (" + CONDITION + ")";

            if (secuString != null && secuString != "")
            {
                CONDITION = CONDITION + " AND " + secuString;
            }

            return new TruckBill().GetTruckBillByCondition(CONDITION);
        }

        public bool Update(ref DataSet truckbillData)
        {
            ApplicationAssert.CheckCondition(truckbillData != null, "truckbillData can't be null", ApplicationAssert.LineNumber);
               
            SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString);
            SqlTransaction transaction = null;

            bool result = false;
            try
            {
                using (TruckBills truckbills = new TruckBills())
                {
                    conn.Open();

                    transaction = conn.BeginTransaction();

                    // Keys are drawn inside the transaction and only for Added rows. The dataset
                    // must contain a table named TruckBill.
                    foreach (DataRow row in truckbillData.Tables["TruckBill"].Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            row["TruckBillID"] = NextTruckBillID(transaction, conn);
                        }
                    }
                    result = truckbills.UpdateTruckBill(truckbillData, transaction, conn);
                    // On success the commit comes first and AcceptChanges follows, so rows become
                    // Unchanged only after the database holds them. On a false result the rows
                    // keep their pending state and their newly drawn keys.
                    if (result)
                    {
                        transaction.Commit();
                        truckbillData.AcceptChanges();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                }

            }
            catch (Exception e)
            {
                // If the failure came before BeginTransaction, such as in conn.Open, the
                // transaction is null and only the cleanup below runs before the exception is
                // rethrown.
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                result = false;
                throw e;
            }
            finally
            {
                // Cleanup runs on every path: the transaction is disposed if it was started, and
                // the connection is closed and disposed.
                if (transaction != null)
                {
                    transaction.Dispose();
                }
                conn.Close();
                conn.Dispose();
            }
             
            return result;
            
        }
    }
}
