/*
 * Wraps the QUALAROJobFeeConfigs data-access object to load job fee config records by ID or by
 * condition, search them by ID and Memo text, and save changes. Every method creates and disposes
 * its own data-access instance, so the class holds no state. Loads swap a null result for an empty
 * QUALAROJobFeeConfigData. Update numbers the new rows from the Seq counter before passing the
 * dataset on.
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
    public class QUALAROJobFeeConfig
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROJobFeeConfigID()
        {
            Seq idseq = new Seq();
            // The "QUALAROJobFeeConfigID" sequence value is zero-padded to six digits, so 7
            // becomes "000007".
            return idseq.GetNextValue("QUALAROJobFeeConfigID").ToString("000000");
        }
        public QUALAROJobFeeConfigData GetQUALAROJobFeeConfigByQUALAROJobFeeConfigID(string id)
        {
            QUALAROJobFeeConfigData cksjobfeeconfigds;
            try
            {
                using(QUALAROJobFeeConfigs cksjobfeeconfiginfo = new QUALAROJobFeeConfigs())
                {
                    cksjobfeeconfigds = cksjobfeeconfiginfo.LoadQUALAROJobFeeConfigByQUALAROJobFeeConfigID(id);
                }
                // A null load result is turned into an empty dataset, so the caller never receives
                // null from this method.
                if (null == cksjobfeeconfigds)
                {
                    cksjobfeeconfigds = new QUALAROJobFeeConfigData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksjobfeeconfigds;
        }

        public QUALAROJobFeeConfigData GetQUALAROJobFeeConfigByCondition(string condition)
        {
            QUALAROJobFeeConfigData cksjobfeeconfigds;
            try
            {
                using (QUALAROJobFeeConfigs cksjobfeeconfiginfo = new QUALAROJobFeeConfigs())
                {
                    cksjobfeeconfigds = cksjobfeeconfiginfo.LoadQUALAROJobFeeConfigByCondition(condition);
                }
                if (null == cksjobfeeconfigds)
                {
                    cksjobfeeconfigds = new QUALAROJobFeeConfigData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksjobfeeconfigds;
        }
        public QUALAROJobFeeConfigData QueryQUALAROJobFeeConfig(string queryFactor, string secuString) 
        {
            // Doubling single quotes keeps the search term inside the LIKE literal. A null term
            // becomes an empty string, and '%%' then matches any non-null value.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROJobFeeConfigID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            // secuString is appended as given after the bracketed OR pair, so it narrows both the
            // ID match and the Memo match. A null or empty value adds nothing.
            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROJobFeeConfig().GetQUALAROJobFeeConfigByCondition(condition);
        }
        /// <summary>
        /// The ref argument is never reassigned here. Rows of the caller's dataset are edited in
        /// place, and the dataset must contain a table named QUALAROJobFeeConfig.
        /// </summary>
        public bool Update(ref DataSet cksjobfeeconfigData)
        {
            ApplicationAssert.CheckCondition(null != cksjobfeeconfigData, "cksjobfeeconfigData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in cksjobfeeconfigData.Tables["QUALAROJobFeeConfig"].Rows)
            {
                // New rows receive their ID just before the save. Rows already stored keep their
                // existing ID.
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROJobFeeConfigID"] = NextQUALAROJobFeeConfigID();
                }
            }
            try
            {
                using (QUALAROJobFeeConfigs cksjobfeeconfigsql = new QUALAROJobFeeConfigs())
                {
                    return cksjobfeeconfigsql.UpdateQUALAROJobFeeConfig(cksjobfeeconfigData);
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
