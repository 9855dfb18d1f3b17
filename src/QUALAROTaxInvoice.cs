/*
 * Business rules for tax invoices, with loading, searching, saving and deleting passed to the
 * QUALAROTaxInvoices data-access class. Each call creates and disposes its own instance. The Get
 * methods return an empty dataset rather than null. The query and delete methods are built on the
 * Get methods, and both saves go through UpdateQUALAROTaxInvoice.
 */
using System;
using System.Data;

using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROTaxInvoice
    {
		public string NextQUALAROTaxInvoiceID()
		{
             // Pads the next "QUALAROTaxInvoiceID" sequence value to six digits, so 7 becomes
             // "000007".
             return new RENRILIA.Base.BusinessRules.Seq().GetNextValue("QUALAROTaxInvoiceID").ToString("000000");
		}

		public QUALAROTaxInvoiceData GetQUALAROTaxInvoiceByQUALAROTaxInvoiceID(string id)
        {
            try
            {
                QUALAROTaxInvoices ckstaxinvoices = new QUALAROTaxInvoices();
                QUALAROTaxInvoiceData ckstaxinvoiceData;
                using (ckstaxinvoices)
                {
                    ckstaxinvoiceData = ckstaxinvoices.LoadQUALAROTaxInvoiceByQUALAROTaxInvoiceID(id);
                }
                // An empty QUALAROTaxInvoiceData takes the place of a null result, so callers need
                // no null check.
                if(null == ckstaxinvoiceData)
                {
                    ckstaxinvoiceData = new QUALAROTaxInvoiceData();
                }
                return ckstaxinvoiceData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

		public QUALAROTaxInvoiceData GetQUALAROTaxInvoiceByCondition(string condition)
        {
            try
            {
                QUALAROTaxInvoices ckstaxinvoices = new QUALAROTaxInvoices();
                QUALAROTaxInvoiceData ckstaxinvoiceData;
                using (ckstaxinvoices)
                {
                    ckstaxinvoiceData = ckstaxinvoices.LoadQUALAROTaxInvoiceByCondition(condition);
                }
                if(null == ckstaxinvoiceData)
                {
                    ckstaxinvoiceData = new QUALAROTaxInvoiceData();
                }
                return ckstaxinvoiceData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        public QUALAROTaxInvoiceData QueryQUALAROTaxInvoice (string queryFactor, string secuString)
        {
            // Doubles single quotes and treats null as empty, then matches the text anywhere in
            // the ID or Memo columns. A non-empty secuString is added with AND outside the
            // parentheses.
            string LIKE = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string CONDITION = "QUALAROTaxInvoiceID" + LIKE;
            CONDITION = CONDITION + " OR Memo" + LIKE;
            CONDITION = "WHERE (" + CONDITION + ")";

            if ( secuString != null && secuString != "")
            {
                CONDITION = CONDITION + " AND " + secuString;
            }
            
            return new QUALAROTaxInvoice().GetQUALAROTaxInvoiceByCondition(CONDITION);
        }
        
		public bool Update(ref QUALAROTaxInvoiceData ckstaxinvoiceData)
		{
			ApplicationAssert.CheckCondition(ckstaxinvoiceData != null, "ckstaxinvoiceData can't be null", ApplicationAssert.LineNumber);
            
            // Keys are given only to Added rows, one sequence value per row, before anything is
            // sent to the database.
            foreach(DataRow row in ckstaxinvoiceData.Tables["QUALAROTaxInvoice"].Rows)
			{
				if(row.RowState == DataRowState.Added)
				{
					row["QUALAROTaxInvoiceID"] = NextQUALAROTaxInvoiceID();
				}
			}
		
			try
			{
				QUALAROTaxInvoices ckstaxinvoices = new QUALAROTaxInvoices();
				using (ckstaxinvoices)
				{
					return ckstaxinvoices.UpdateQUALAROTaxInvoice(ckstaxinvoiceData);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public bool DeleteQUALAROTaxInvoice(string id)
		{
			ApplicationAssert.CheckCondition(id != null && id != "", "id can't be null", ApplicationAssert.LineNumber);

			bool flag = false;
			
			DataSet dataSet = GetQUALAROTaxInvoiceByQUALAROTaxInvoiceID(id);

			// Deletion goes ahead only when exactly one row is found. Zero or several rows leave
			// the data untouched, and the method returns false.
			if(dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count == 1)
			{
				// Marks the row Deleted so that the next UpdateQUALAROTaxInvoice call removes it.
				// The flag then holds that call's result.
				dataSet.Tables[0].Rows[0].Delete();
				try
				{
					QUALAROTaxInvoices ckstaxinvoices = new QUALAROTaxInvoices();
					using(ckstaxinvoices)
					{
						flag = ckstaxinvoices.UpdateQUALAROTaxInvoice(dataSet);
					}
				}
				catch(Exception e)
				{
					throw e;
				}
			}

			return flag;
		}
    }
}
