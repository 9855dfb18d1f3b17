/*
 * Loads, searches and saves truck bill driver records through the TruckBillDrivers data-access
 * object. Each method opens and disposes its own data-access instance, so nothing is shared
 * between calls. Loads return an empty TruckBillDriverData instead of null. Update assigns
 * sequence IDs to newly added rows and then saves the dataset.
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
    public class TruckBillDriver
    {
        #region Constructor

        #endregion

        #region Method
        public string NextTruckBillDriverID()
        {
            Seq idseq = new Seq();
            // The "TruckBillDriverID" sequence value is padded to six digits, so 3 becomes
            // "000003".
            return idseq.GetNextValue("TruckBillDriverID").ToString("000000");
        }
        public TruckBillDriverData GetTruckBillDriverByTruckBillDriverID(string id)
        {
            TruckBillDriverData truckbilldriverds;
            try
            {
                using(TruckBillDrivers truckbilldriverinfo = new TruckBillDrivers())
                {
                    truckbilldriverds = truckbilldriverinfo.LoadTruckBillDriverByTruckBillDriverID(id);
                }
                // A null load result becomes an empty dataset, so callers can always read its
                // tables.
                if (null == truckbilldriverds)
                {
                    truckbilldriverds = new TruckBillDriverData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return truckbilldriverds;
        }

        public TruckBillDriverData GetTruckBillDriverByCondition(string condition)
        {
            TruckBillDriverData truckbilldriverds;
            try
            {
                using (TruckBillDrivers truckbilldriverinfo = new TruckBillDrivers())
                {
                    truckbilldriverds = truckbilldriverinfo.LoadTruckBillDriverByCondition(condition);
                }
                if (null == truckbilldriverds)
                {
                    truckbilldriverds = new TruckBillDriverData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return truckbilldriverds;
        }
        public TruckBillDriverData QueryTruckBillDriver(string queryFactor, string secuString) 
        {
            // Single quotes are doubled so the term stays quoted. A null term becomes empty, and
            // '%%' matches any non-null ID or Memo.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "TruckBillDriverID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            // The extra predicate is joined with AND after the bracketed OR, so it narrows both
            // matches. Null or empty adds nothing.
            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new TruckBillDriver().GetTruckBillDriverByCondition(condition);
        }
        /// <summary>
        /// The ref argument is not reassigned. The caller's rows are updated in place, and a table
        /// named TruckBillDriver must exist in the dataset.
        /// </summary>
        public bool Update(ref DataSet truckbilldriverData)
        {
            ApplicationAssert.CheckCondition(null != truckbilldriverData, "truckbilldriverData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in truckbilldriverData.Tables["TruckBillDriver"].Rows)
            {
                // Only Added rows are given a new ID before the save.
                if (DataRowState.Added == row.RowState)
                {
                    row["TruckBillDriverID"] = NextTruckBillDriverID();
                }
            }
            try
            {
                using (TruckBillDrivers truckbilldriversql = new TruckBillDrivers())
                {
                    return truckbilldriversql.UpdateTruckBillDriver(truckbilldriverData);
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
