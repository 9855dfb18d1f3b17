/*
 * Business rules for quote discount records, layered over the QUALAROQuoteXinDiscounts data-access
 * class, which each method opens in a using block. Lookups by ID or by condition string return an
 * empty data object instead of null when nothing loads. The query method builds a WHERE clause
 * that matches a search term with LIKE against the ID and Memo columns, then appends an optional
 * extra condition. Update gives every added row a new six-digit ID from a sequence before sending
 * the whole DataSet to the data layer.
 */
using System;
using System.Data;
using RENRILIA.Special.Common;
using RENRILIA.Special.Common.Data;
using RENRILIA.Special.DataAccess;

using RENRILIA.Base.BusinessRules;
using RENRILIA.Base.SystemFrameworks;





namespace RENRILIA.Special.BusinessRules
{
/// <summary>
///	QUALAROQuoteXinDiscount类实现了CKSQuoteXinDiscount数据表的业务逻辑。
/// </summary>

public class QUALAROQuoteXinDiscount
{
    public string NextQUALAROQuoteXinDiscountID()
    {
	Seq s = new Seq();
	// The format pads the sequence value to six digits, so 42 becomes "000042".
	return s.GetNextValue("QUALAROQuoteXinDiscountID").ToString("000000");
	
    }

    public QUALAROQuoteXinDiscountData GetQUALAROQuoteXinDiscountByQUALAROQuoteXinDiscountID(string id)
    {
        QUALAROQuoteXinDiscountData cksquotexindiscountData;
        try
        {
           using(QUALAROQuoteXinDiscounts objData=new QUALAROQuoteXinDiscounts())
           {
               cksquotexindiscountData=objData.LoadQUALAROQuoteXinDiscountByQUALAROQuoteXinDiscountID(id);
           }
           // Substituting an empty object lets callers use the result without checking for null.
           if(null==cksquotexindiscountData)
           {
                cksquotexindiscountData=new QUALAROQuoteXinDiscountData();
           }
        }
        catch(Exception e)
        {
            throw e;
        }
        return cksquotexindiscountData;
    }

    public QUALAROQuoteXinDiscountData GetQUALAROQuoteXinDiscountByCondition(string condition)
    {
        QUALAROQuoteXinDiscountData cksquotexindiscountData;
        try
        {
           using(QUALAROQuoteXinDiscounts objData=new QUALAROQuoteXinDiscounts())
           {
               cksquotexindiscountData=objData.LoadQUALAROQuoteXinDiscountByCondition(condition);
           }
           if(null==cksquotexindiscountData)
           {
                cksquotexindiscountData=new QUALAROQuoteXinDiscountData();
           }
        }
        catch(Exception e)
        {
            throw e;
        }
        return cksquotexindiscountData;
    }

    public QUALAROQuoteXinDiscountData QueryQUALAROQuoteXinDiscount(string  queryFactor, string secuString)
    { 
        // Single quotes are doubled so the term stays inside the SQL literal, so O'Neil gives "
        // LIKE '%O''Neil%'". A null term gives "%%", which matches every non-null value.
        string LIKESTRING=" LIKE '%"+(queryFactor ?? "").Replace("'", "''")+"%'";
        string  condition="QUALAROQuoteXinDiscountID"+LIKESTRING;
               condition+=" OR Memo"+LIKESTRING;

        // The parentheses keep the two OR matches together, so the appended AND condition applies
        // to both.
        condition="WHERE ("+condition+")";
         if (null != secuString && "" != secuString)
        condition += " AND " + secuString; 

        return new QUALAROQuoteXinDiscount().GetQUALAROQuoteXinDiscountByCondition(condition);
  

    }

    public bool Update(DataSet  cksquotexindiscountData)
		{

        ApplicationAssert.CheckCondition(cksquotexindiscountData != null, "cksquotexindiscountData can't be null", ApplicationAssert.LineNumber);
        
         
        // The DataSet must contain a table with exactly this name. Only rows in the Added state
        // get new IDs, and modified or deleted rows keep theirs.
        foreach (DataRow dr in cksquotexindiscountData.Tables["QUALAROQuoteXinDiscount"].Rows)
        {
            if (DataRowState.Added==dr.RowState)
            {
                dr["QUALAROQuoteXinDiscountID"] = this.NextQUALAROQuoteXinDiscountID();

            }
        }
             
        bool bResult;
        try
        {
            
            using (QUALAROQuoteXinDiscounts objData = new QUALAROQuoteXinDiscounts())
            {
                bResult=objData.UpdateQUALAROQuoteXinDiscount(cksquotexindiscountData);
            }

        }
        catch (Exception e)
        {
            throw e;
        }
        return bResult; 

			   

		}
 
}//end class
}//namespace
