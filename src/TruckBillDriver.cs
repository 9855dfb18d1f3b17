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
            return idseq.GetNextValue("TruckBillDriverID").ToString("000000");
        }
        public TruckBillDriverData GetTruckBillDriverByTruckBillDriverID(string id)
        {
            TruckBillDriverData ckssupkjs;
            try
            {
                using(TruckBillDrivers ckssupkjinfo = new TruckBillDrivers())
                {
                    ckssupkjs = ckssupkjinfo.LoadTruckBillDriverByTruckBillDriverID(id);
                }
                if (null == ckssupkjs)
                {
                    ckssupkjs = new TruckBillDriverData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupkjs;
        }

        public TruckBillDriverData GetTruckBillDriverByCondition(string condition)
        {
            TruckBillDriverData ckssupkjs;
            try
            {
                using (TruckBillDrivers ckssupkjinfo = new TruckBillDrivers())
                {
                    ckssupkjs = ckssupkjinfo.LoadTruckBillDriverByCondition(condition);
                }
                if (null == ckssupkjs)
                {
                    ckssupkjs = new TruckBillDriverData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return ckssupkjs;
        }
        public TruckBillDriverData QueryTruckBillDriver(string queryFactor, string secuString) 
        {
            string LIKESTRING = " LIKE '%" + (queryFactor ?? "").Replace("'", "''") + "%'";
            string condition = "TruckBillDriverID" + LIKESTRING;
            condition = condition + " OR Memo" + LIKESTRING;

            condition = "WHERE (" + condition + ")";

            if ((secuString != null) && (secuString != ""))
                condition = condition + " AND " + secuString;

            TruckBillDriver ckssupkj = new TruckBillDriver();
            TruckBillDriverData ds = ckssupkj.GetTruckBillDriverByCondition(condition);
            return ds;
        }
        public bool Update(ref DataSet truckbilldriverData)
        {
            ApplicationAssert.CheckCondition(null != truckbilldriverData, "truckbilldriverData can't be null", ApplicationAssert.LineNumber);

            foreach (DataRow row in truckbilldriverData.Tables["TruckBillDriver"].Rows)
            {
                if (DataRowState.Added == row.RowState)
                {
                    row["TruckBillDriverID"] = NextTruckBillDriverID();
                }
            }
            try
            {
                using (TruckBillDrivers ckssupkjdsql = new TruckBillDrivers())
                {
                    return ckssupkjdsql.UpdateTruckBillDriver(truckbilldriverData);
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
