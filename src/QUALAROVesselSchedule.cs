/*
 * Business rules for vessel schedules, with loading, searching, saving and deleting passed to the
 * QUALAROVesselSchedules data-access class. Each method creates one instance in a using block, so
 * it is disposed right after its single call. Reads return an empty dataset instead of null.
 * Updates give keys to new rows from the "QUALAROVesselScheduleID" sequence before saving.
 */
using System;
using System.Data;

using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.Common;

namespace RENRILIA.Special.BusinessRules
{
    public class QUALAROVesselSchedule
    {
		public string NextQUALAROVesselScheduleID()
		{
             // Formats the next sequence value with the pattern "000000". For example, 1234
             // becomes "001234", and a seven-digit value is not cut short.
             return new RENRILIA.Base.BusinessRules.Seq().GetNextValue("QUALAROVesselScheduleID").ToString("000000");
		}

		public QUALAROVesselScheduleData GetQUALAROVesselScheduleByQUALAROVesselScheduleID(string id)
        {
            try
            {
                QUALAROVesselSchedules cksvesselschedules = new QUALAROVesselSchedules();
                QUALAROVesselScheduleData cksvesselscheduleData;
                using (cksvesselschedules)
                {
                    cksvesselscheduleData = cksvesselschedules.LoadQUALAROVesselScheduleByQUALAROVesselScheduleID(id);
                }
                // When the load returns null, an empty QUALAROVesselScheduleData is returned in
                // its place.
                if(null == cksvesselscheduleData)
                {
                    cksvesselscheduleData = new QUALAROVesselScheduleData();
                }
                return cksvesselscheduleData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

		public QUALAROVesselScheduleData GetQUALAROVesselScheduleByCondition(string condition)
        {
            try
            {
                QUALAROVesselSchedules cksvesselschedules = new QUALAROVesselSchedules();
                QUALAROVesselScheduleData cksvesselscheduleData;
                using (cksvesselschedules)
                {
                    cksvesselscheduleData = cksvesselschedules.LoadQUALAROVesselScheduleByCondition(condition);
                }
                if(null == cksvesselscheduleData)
                {
                    cksvesselscheduleData = new QUALAROVesselScheduleData();
                }
                return cksvesselscheduleData;
            }
            catch(Exception e)
            {
                throw e;
            }
        }

        public QUALAROVesselScheduleData QueryQUALAROVesselSchedule (string queryFactor, string secuString)
        {
            // The search text goes into a LIKE pattern with its quotes doubled, so x'y becomes
            // '%x''y%'. With a null factor the pattern is '%%'.
            string LIKE = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string CONDITION = "QUALAROVesselScheduleID" + LIKE;
            CONDITION = CONDITION + " OR Memo" + LIKE;
            // Wrapping the OR in parentheses makes the appended secuString filter apply to the
            // whole ID-or-Memo test.
            CONDITION = "WHERE (" + CONDITION + ")";

            if ( secuString != null && secuString != "")
            {
                CONDITION = CONDITION + " AND " + secuString;
            }
            
            return new QUALAROVesselSchedule().GetQUALAROVesselScheduleByCondition(CONDITION);
        }
        
		public bool Update(ref QUALAROVesselScheduleData cksvesselscheduleData)
		{
			ApplicationAssert.CheckCondition(cksvesselscheduleData != null, "cksvesselscheduleData can't be null", ApplicationAssert.LineNumber);
            
            // Unchanged, Modified and Deleted rows keep their keys, while each Added row takes a
            // new sequence value. The table must be named QUALAROVesselSchedule.
            foreach(DataRow row in cksvesselscheduleData.Tables["QUALAROVesselSchedule"].Rows)
			{
				if(row.RowState == DataRowState.Added)
				{
					row["QUALAROVesselScheduleID"] = NextQUALAROVesselScheduleID();
				}
			}
		
			try
			{
				QUALAROVesselSchedules cksvesselschedules = new QUALAROVesselSchedules();
				using (cksvesselschedules)
				{
					return cksvesselschedules.UpdateQUALAROVesselSchedule(cksvesselscheduleData);
				}
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public bool DeleteQUALAROVesselSchedule(string id)
		{
			ApplicationAssert.CheckCondition(id != null && id != "", "id can't be null", ApplicationAssert.LineNumber);

			bool flag = false;
			
			DataSet dataSet = GetQUALAROVesselScheduleByQUALAROVesselScheduleID(id);

			// The delete needs exactly one matching row. Otherwise the flag stays false and no
			// save is made.
			if(dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count == 1)
			{
				// The row is only marked Deleted here. UpdateQUALAROVesselSchedule then removes
				// it, and its return value becomes the result.
				dataSet.Tables[0].Rows[0].Delete();
				try
				{
					QUALAROVesselSchedules cksvesselschedules = new QUALAROVesselSchedules();
					using(cksvesselschedules)
					{
						flag = cksvesselschedules.UpdateQUALAROVesselSchedule(dataSet);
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
