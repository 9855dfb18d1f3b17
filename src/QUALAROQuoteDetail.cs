/*
 * Provides read, search and save operations for quote detail records on top of
 * QUALAROQuoteDetails. Each method opens a fresh data-access object inside a using block, so calls
 * share no state. Loads return an empty QUALAROQuoteDetailData when the data layer gives back
 * null. Update gives each added row a sequence-based ID and then saves the whole dataset in one
 * call.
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
    public class QUALAROQuoteDetail
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROQuoteDetailID()
        {
            Seq idseq = new Seq();
            // Draws the next "QUALAROQuoteDetailID" value and pads it to six digits, so 315
            // becomes "000315".
            return idseq.GetNextValue("QUALAROQuoteDetailID").ToString("000000");
        }
        public QUALAROQuoteDetailData GetQUALAROQuoteDetailByQUALAROQuoteDetailID(string id)
        {
            QUALAROQuoteDetailData cksquotedetailds;
            try
            {
                using(QUALAROQuoteDetails cksquotedetailinfo = new QUALAROQuoteDetails())
                {
                    cksquotedetailds = cksquotedetailinfo.LoadQUALAROQuoteDetailByQUALAROQuoteDetailID(id);
                }
                // Substituting an empty dataset for null lets callers treat "not found" as zero
                // rows.
                if (null == cksquotedetailds)
                {
                    cksquotedetailds = new QUALAROQuoteDetailData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksquotedetailds;
        }

        public QUALAROQuoteDetailData GetQUALAROQuoteDetailByCondition(string condition)
        {
            QUALAROQuoteDetailData cksquotedetailds;
            try
            {
                using (QUALAROQuoteDetails cksquotedetailinfo = new QUALAROQuoteDetails())
                {
                    cksquotedetailds = cksquotedetailinfo.LoadQUALAROQuoteDetailByCondition(condition);
                }
                if (null == cksquotedetailds)
                {
                    cksquotedetailds = new QUALAROQuoteDetailData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksquotedetailds;
        }
        public QUALAROQuoteDetailData QueryQUALAROQuoteDetail(string queryFactor, string secuString) 
        {
            // Quotes in the factor are doubled, so a'b is matched as the literal text a'b. A null
            // factor yields LIKE '%%'.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROQuoteDetailID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            // Wrapping the two LIKE tests in brackets keeps the OR from escaping when secuString
            // is joined with AND.
            condition = "WHERE (" + condition + ")";

            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROQuoteDetail().GetQUALAROQuoteDetailByCondition(condition);
        }
        /// <summary>
        /// Takes a plain DataSet, which must contain a table named QUALAROQuoteDetail. Its rows are
        /// updated in place.
        /// </summary>
        public bool Update(DataSet cksquotedetailData)
        {
            ApplicationAssert.CheckCondition(null != cksquotedetailData, "cksquotedetailData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in cksquotedetailData.Tables["QUALAROQuoteDetail"].Rows)
            {
                // Only Added rows get an ID from the sequence. Modified and deleted rows are sent
                // with the IDs they already have.
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROQuoteDetailID"] = NextQUALAROQuoteDetailID();
                }
            }
            try
            {
                using (QUALAROQuoteDetails cksquotedetailsql = new QUALAROQuoteDetails())
                {
                    return cksquotedetailsql.UpdateQUALAROQuoteDetail(cksquotedetailData);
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
