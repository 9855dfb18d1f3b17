/*
 * Business rules for freight records, with loading, searching, deleting and saving all passed to
 * the QUALAROFreights data-access class. Each call opens its own instance inside a using block, so
 * it is disposed as soon as that call returns. The two Get methods never return null, and the
 * query method builds a WHERE clause that it hands to GetQUALAROFreightByCondition. Update and
 * DeleteQUALAROFreight both save row changes through UpdateQUALAROFreight.
 */
using System;
using System.Data;

using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROFreight
    {
		public string NextQUALAROFreightID()
		{
             // Takes the next value of the "QUALAROFreightID" sequence and pads it with leading
             // zeros to at least six digits, so 42 becomes "000042" while longer values keep all
             // their digits.
             return new RENRILIA.Base.BusinessRules.Seq().GetNextValue("QUALAROFreightID").ToString("000000");
		}

		public QUALAROFreightData GetQUALAROFreightByQUALAROFreightID(string id)
        {
            try
            {
                QUALAROFreights qualaRoFreights = new QUALAROFreights();
                QUALAROFreightData qualaRoFreightData;
                using (qualaRoFreights)
                {
                    qualaRoFreightData = qualaRoFreights.LoadQUALAROFreightByQUALAROFreightID(id);
                }
                // A null load result becomes an empty QUALAROFreightData, so callers always get a
                // dataset they can check for rows.
                if (null == qualaRoFreightData)
                {
                    qualaRoFreightData = new QUALAROFreightData();
                }
                return qualaRoFreightData;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool DeleteQUALAROFreight(string qualaRoFreightID)
        {
            ApplicationAssert.CheckCondition(!string.IsNullOrEmpty(qualaRoFreightID), "QUALAROFreightID can't be null", ApplicationAssert.LineNumber);

            QUALAROFreightData qualaRoFreightData = GetQUALAROFreightByQUALAROFreightID(qualaRoFreightID);

            // When the lookup found no row, this returns false and never calls the data layer.
            if(qualaRoFreightData == null || qualaRoFreightData.Tables.Count == 0 || qualaRoFreightData.Tables[0].Rows.Count == 0)
            {
                return false;
            }

            // This only marks the row Deleted in memory. The database row goes away when
            // UpdateQUALAROFreight saves the change.
            qualaRoFreightData.Tables["QUALAROFreight"].Rows[0].Delete();

            try
            {
                QUALAROFreights qualaRoFreights = new QUALAROFreights();
                bool result;
                using (qualaRoFreights)
                {
                    result = qualaRoFreights.UpdateQUALAROFreight(qualaRoFreightData);
                }
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

		public QUALAROFreightData GetQUALAROFreightByCondition(string condition)
        {
            try
            {
                QUALAROFreights qualaRoFreights = new QUALAROFreights();
                QUALAROFreightData qualaRoFreightData;
                using (qualaRoFreights)
                {
                    qualaRoFreightData = qualaRoFreights.LoadQUALAROFreightByCondition(condition);
                }
                if (null == qualaRoFreightData)
                {
                    qualaRoFreightData = new QUALAROFreightData();
                }
                return qualaRoFreightData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        public QUALAROFreightData QueryQUALAROFreight(string queryFactor, string secuString)
        {
            // Single quotes are doubled so they stay inside the literal, so O'Neil gives LIKE
            // '%O''Neil%'. A null factor gives LIKE '%%'.
            string LIKE = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string CONDITION = "QUALAROFreightID" + LIKE;
            CONDITION = CONDITION + " OR Memo" + LIKE;
            // The parentheses keep the ID-or-Memo test together, so any secuString added after it
            // limits both alternatives.
            CONDITION = "WHERE (" + CONDITION + ")";

            if ( secuString != null && secuString != "")
            {
                CONDITION = CONDITION + " AND " + secuString;
            }
            
            return new QUALAROFreight().GetQUALAROFreightByCondition(CONDITION);
        }
        
		public bool Update(ref QUALAROFreightData cksfreightData)
		{
			ApplicationAssert.CheckCondition(cksfreightData != null, "cksfreightData can't be null", ApplicationAssert.LineNumber);
            
            // Only Added rows get a key, and each takes its own sequence value. Modified and
            // Deleted rows keep their stored IDs.
            foreach(DataRow row in cksfreightData.Tables["QUALAROFreight"].Rows)
			{
				if(row.RowState == DataRowState.Added)
				{
					row["QUALAROFreightID"] = NextQUALAROFreightID();
				}
			}
		
			try
			{
				QUALAROFreights cksfreights = new QUALAROFreights();
				using (cksfreights)
				{
					return cksfreights.UpdateQUALAROFreight(cksfreightData);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}
    }
}
