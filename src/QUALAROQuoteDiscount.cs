/*
 * Loads, searches and saves quote discount records through the QUALAROQuoteDiscounts data-access
 * object. No state lives on the class: every method builds and disposes its own data-access
 * instance. Reads return an empty QUALAROQuoteDiscountData instead of null. Before saving, Update
 * assigns sequence-based IDs to rows still in Added state, then passes the dataset to
 * UpdateQUALAROQuoteDiscount.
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
    public class QUALAROQuoteDiscount
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROQuoteDiscountID()
        {
            Seq idseq = new Seq();
            // Pads the next "QUALAROQuoteDiscountID" sequence value with leading zeros to six
            // places, so 1200 becomes "001200".
            return idseq.GetNextValue("QUALAROQuoteDiscountID").ToString("000000");
        }
        public QUALAROQuoteDiscountData GetQUALAROQuoteDiscountByQUALAROQuoteDiscountID(string id)
        {
            QUALAROQuoteDiscountData cksquotediscountds;
            try
            {
                using(QUALAROQuoteDiscounts cksquotediscountinfo = new QUALAROQuoteDiscounts())
                {
                    cksquotediscountds = cksquotediscountinfo.LoadQUALAROQuoteDiscountByQUALAROQuoteDiscountID(id);
                }
                // A missing result becomes an empty dataset, so callers can count rows rather than
                // test for null.
                if (null == cksquotediscountds)
                {
                    cksquotediscountds = new QUALAROQuoteDiscountData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksquotediscountds;
        }

        public QUALAROQuoteDiscountData GetQUALAROQuoteDiscountByCondition(string condition)
        {
            QUALAROQuoteDiscountData cksquotediscountds;
            try
            {
                using (QUALAROQuoteDiscounts cksquotediscountinfo = new QUALAROQuoteDiscounts())
                {
                    cksquotediscountds = cksquotediscountinfo.LoadQUALAROQuoteDiscountByCondition(condition);
                }
                if (null == cksquotediscountds)
                {
                    cksquotediscountds = new QUALAROQuoteDiscountData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return cksquotediscountds;
        }
        public QUALAROQuoteDiscountData QueryQUALAROQuoteDiscount(string queryFactor, string secuString) 
        {
            // Doubled quotes keep user text inside the pattern. Factor "10%" produces LIKE
            // '%10%%', with its own % left as a wildcard.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROQuoteDiscountID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            // Callers pass an extra SQL predicate in secuString. It is joined with AND after the
            // bracketed search, and a null or empty value is skipped.
            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROQuoteDiscount().GetQUALAROQuoteDiscountByCondition(condition);
        }
        /// <summary>
        /// The ref parameter is not reassigned. The caller's dataset is modified in place and must
        /// include a table named QUALAROQuoteDiscount.
        /// </summary>
        public bool Update(ref QUALAROQuoteDiscountData cksquotediscountData)
        {
            ApplicationAssert.CheckCondition(null != cksquotediscountData, "cksquotediscountData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in cksquotediscountData.Tables["QUALAROQuoteDiscount"].Rows)
            {
                // IDs are given only to newly added rows, so stored rows keep their keys.
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROQuoteDiscountID"] = NextQUALAROQuoteDiscountID();
                }
            }
            try
            {
                using (QUALAROQuoteDiscounts cksquotediscountsql = new QUALAROQuoteDiscounts())
                {
                    return cksquotediscountsql.UpdateQUALAROQuoteDiscount(cksquotediscountData);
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
