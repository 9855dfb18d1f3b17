/*
 * Wraps the CKSBLs data-access object so callers can fetch CKSBL records by ID or by a WHERE
 * clause, run a text search, delete one record and save edits. Each call opens its own CKSBLs in a
 * using block, so nothing is kept between calls. Reads replace a null result with an empty
 * CKSBLData, so callers get a dataset rather than null. Saves first stamp each newly added row
 * with an ID from the Seq counter, then hand the whole dataset to UpdateCKSBL.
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
    public class CKSBL
    {
        #region Constructor

        #endregion

        #region Method
        /// <summary>
        /// Formats the next "CKSBLID" sequence value to at least six digits, so 42 becomes "000042"
        /// while 1234567 keeps all seven digits.
        /// </summary>
        public string NextCKSBLID()
        {
            Seq idseq = new Seq();
            return idseq.GetNextValue("CKSBLID").ToString("000000");
        }
        public CKSBLData GetCKSBLByCKSBLID(string id)
        {
            CKSBLData cksblds;
            try
            {
                using(CKSBLs cksblinfo = new CKSBLs())
                {
                    cksblds = cksblinfo.LoadCKSBLByCKSBLID(id);
                }
                // An empty dataset replaces a null load result, so callers can read Tables without
                // a null check.
                if (null == cksblds)
                {
                    cksblds = new CKSBLData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksblds;
        }

        public CKSBLData GetCKSBLByCondition(string condition)
        {
            CKSBLData cksblds;
            try
            {
                using (CKSBLs cksblinfo = new CKSBLs())
                {
                    cksblds = cksblinfo.LoadCKSBLByCondition(condition);
                }
                if (null == cksblds)
                {
                    cksblds = new CKSBLData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksblds;
        }
        public CKSBLData QueryCKSBL(string queryFactor, string secuString) 
        {
            // Single quotes are doubled so the search text stays inside the quoted pattern: O'Neil
            // becomes '%O''Neil%'. A null factor gives '%%'.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "CKSBLID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            // With factor "ab" the clause reads WHERE (CKSBLID LIKE '%ab%' OR Memo LIKE '%ab%').
            // The brackets make an appended secuString limit both alternatives.
            condition = "WHERE (" + condition + ")";

            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new CKSBL().GetCKSBLByCondition(condition);
        }
        public bool DeleteCKSBL(string id)
        {
            ApplicationAssert.CheckCondition(id != null && id != "", "id can't be null", ApplicationAssert.LineNumber);

            bool bResult = false;
            // Deletion goes ahead only when the load by ID yields exactly one row. No match, or
            // several matches, returns false without touching the database.
            DataSet cksblDataSet = GetCKSBLByCKSBLID(id);
            if (cksblDataSet != null && cksblDataSet.Tables.Count > 0 && cksblDataSet.Tables[0].Rows.Count == 1)
            {
                // Delete only marks the row as Deleted. The removal reaches the database when
                // UpdateCKSBL saves the dataset.
                cksblDataSet.Tables[0].Rows[0].Delete();
                try
                {
                    using (CKSBLs cksblsql = new CKSBLs())
                    {
                        bResult = cksblsql.UpdateCKSBL(cksblDataSet);
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return bResult;
        }
        public bool Update(ref CKSBLData cksblData)
        {
            ApplicationAssert.CheckCondition(null != cksblData, "cksblData can't be null", ApplicationAssert.LineNumber);

            // Only rows in Added state get a fresh ID; modified and deleted rows keep theirs. The
            // dataset must hold a table named CKSBL.
            foreach (DataRow row in cksblData.Tables["CKSBL"].Rows)
            {
                if (DataRowState.Added == row.RowState)
                {
                    row["CKSBLID"] = NextCKSBLID();
                }
            }
            try
            {
                using (CKSBLs cksblsql = new CKSBLs())
                {
                    return cksblsql.UpdateCKSBL(cksblData);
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
