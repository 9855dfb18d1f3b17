/*
 * Offers loading, searching and saving of supplier detail records through QUALAROSupplierDetails.
 * No state is held on the class, since every method builds and disposes its own data-access
 * instance. A null load result is replaced by an empty QUALAROSupplierDetailData. The ID generator
 * here is also used by QUALAROSupplier.Update, which numbers detail rows inside its own
 * transaction instead of calling Update below.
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
    public class QUALAROSupplierDetail
    {
        #region Constructor

        #endregion

        #region Method
        public string NextQUALAROSupplierDetailID()
        {
            Seq idseq = new Seq();
            // Zero-pads the next "QUALAROSupplierDetailID" sequence value to six digits, so 250
            // becomes "000250".
            return idseq.GetNextValue("QUALAROSupplierDetailID").ToString("000000");
        }
        public QUALAROSupplierDetailData GetQUALAROSupplierDetailByQUALAROSupplierDetailID(string id)
        {
            QUALAROSupplierDetailData ckssupplierdetailds;
            try
            {
                using(QUALAROSupplierDetails ckssupplierdetailinfo = new QUALAROSupplierDetails())
                {
                    ckssupplierdetailds = ckssupplierdetailinfo.LoadQUALAROSupplierDetailByQUALAROSupplierDetailID(id);
                }
                // Callers receive an empty dataset rather than null when nothing is loaded.
                if (null == ckssupplierdetailds)
                {
                    ckssupplierdetailds = new QUALAROSupplierDetailData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupplierdetailds;
        }

        public QUALAROSupplierDetailData GetQUALAROSupplierDetailByCondition(string condition)
        {
            QUALAROSupplierDetailData ckssupplierdetailds;
            try
            {
                using (QUALAROSupplierDetails ckssupplierdetailinfo = new QUALAROSupplierDetails())
                {
                    ckssupplierdetailds = ckssupplierdetailinfo.LoadQUALAROSupplierDetailByCondition(condition);
                }
                if (null == ckssupplierdetailds)
                {
                    ckssupplierdetailds = new QUALAROSupplierDetailData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupplierdetailds;
        }
        public QUALAROSupplierDetailData QueryQUALAROSupplierDetail(string queryFactor, string secuString) 
        {
            // Quotes are doubled to keep the term inside the LIKE literal. With factor "bolt" both
            // the ID and Memo columns are tested against '%bolt%'.
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "QUALAROSupplierDetailID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            // secuString is appended unchanged after AND, outside the brackets, so it applies to
            // both search columns. It is skipped when null or empty.
            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            return new QUALAROSupplierDetail().GetQUALAROSupplierDetailByCondition(condition);
        }
        /// <summary>
        /// Saves through the data layer without a transaction opened here. The dataset needs a
        /// table named QUALAROSupplierDetail.
        /// </summary>
        public bool Update(DataSet ckssupplierdetailData)
        {
            ApplicationAssert.CheckCondition(null != ckssupplierdetailData, "ckssupplierdetailData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in ckssupplierdetailData.Tables["QUALAROSupplierDetail"].Rows)
            {
                // Added rows are numbered from the sequence, and rows already stored keep their
                // IDs.
                if (DataRowState.Added == row.RowState)
                {
                    row["QUALAROSupplierDetailID"] = NextQUALAROSupplierDetailID();
                }
            }
            try
            {
                using (QUALAROSupplierDetails ckssupplierdetailsql = new QUALAROSupplierDetails())
                {
                    return ckssupplierdetailsql.UpdateQUALAROSupplierDetail(ckssupplierdetailData);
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
