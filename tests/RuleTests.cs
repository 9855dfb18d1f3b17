/*
 * Exercises failure and edge paths of several business classes, each on a fresh database from
 * TestDatabase. A failing detail write must leave neither master nor lines behind. An edited row
 * keeps its ID while an added one is numbered next. A keyword search accepts an apostrophe and is
 * narrowed by a security condition. Deletes of missing or empty IDs, saves of null DataSets and ID
 * numbering under a rolled-back transaction are covered as well.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RENRILIA.Base.SystemFrameworks;
using RENRILIA.Special.BusinessRules;
using RENRILIA.Special.Common.Data;
using Xunit;

namespace RENRILIA.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests : TestDatabase
    {
        /// <summary>
        /// Adds a new line, then a changed line whose ID was never saved, so that writing the lines fails after the new one.
        /// </summary>
        private static T WithLineThatIsNotSaved<T>(T lines) where T : DataSet
        {
            WithRows(lines, "Customs");
            // Rows.Add with a single value fills only the first column, the one SaveReadFind in
            // TestDatabase treats as the ID column.
            DataRow missing = lines.Tables[0].Rows.Add("999999");
            // AcceptChanges marks the row Unchanged, so the Memo edit below makes it Modified and
            // the save attempts an update of ID 999999 rather than an insert.
            missing.AcceptChanges();
            missing["Memo"] = "Changed line";
            return lines;
        }

        [Fact]
        public void SaveWithDetailLinesThatCannotBeWrittenKeepsNeitherMasterNorLines()
        {
            QUALAROQuoteData quoteData = WithRows(new QUALAROQuoteData(), "Ningbo to Hamburg");
            QUALAROQuoteDetailData quoteLines = WithLineThatIsNotSaved(new QUALAROQuoteDetailData());
            // Update reports failure as false instead of throwing.
            Assert.False(new QUALAROQuote().Update(ref quoteData, ref quoteLines));
            // An empty condition returns every row here, as the numbering test below also relies
            // on when it expects two rows. Both tables being empty means the new line written
            // before the failure was undone along with the master.
            Assert.Empty(new QUALAROQuote().GetQUALAROQuoteByCondition("").Tables[0].Rows);
            Assert.Empty(new QUALAROQuoteDetail().GetQUALAROQuoteDetailByCondition("").Tables[0].Rows);

            QUALAROSupplierData supplierData = WithRows(new QUALAROSupplierData(), "Hamburg haulage");
            QUALAROSupplierDetailData supplierLines = WithLineThatIsNotSaved(new QUALAROSupplierDetailData());
            Assert.False(new QUALAROSupplier().Update(ref supplierData, ref supplierLines));
            Assert.Empty(new QUALAROSupplier().GetQUALAROSupplierByCondition("").Tables[0].Rows);
            Assert.Empty(new QUALAROSupplierDetail().GetQUALAROSupplierDetailByCondition("").Tables[0].Rows);
            // Checked after both failed saves, so the failure path must also close its connection.
            Assert.Equal(0, OpenConnections());
        }

        [Fact]
        public void ChangedRecordKeepsItsIDWhileNewRecordGetsTheNextNumber()
        {
            CKSBL bills = new CKSBL();
            CKSBLData data = WithRows(new CKSBLData(), "Ningbo to Hamburg");
            // The first save on an empty table gives the row 000001.
            Assert.True(bills.Update(ref data));

            // Editing the saved row makes it Modified while the row added next is Added, so the
            // second Update must update one and insert the other.
            data.Tables[0].Rows[0]["Memo"] = "Ningbo to Antwerp";
            WithRows(data, "Shanghai to Rotterdam");
            Assert.True(bills.Update(ref data));

            Assert.Equal("000001", data.Tables[0].Rows[0]["CKSBLID"]);
            Assert.Equal("000002", data.Tables[0].Rows[1]["CKSBLID"]);
            Assert.Equal("Ningbo to Antwerp", bills.GetCKSBLByCKSBLID("000001").Tables[0].Rows[0]["Memo"]);
            // Two rows rather than three shows that the edit was saved as an update, not as a new
            // record.
            Assert.Equal(2, bills.GetCKSBLByCondition("").Tables[0].Rows.Count);
        }

        [Fact]
        public void FindTakesAnApostropheAndIsNarrowedBySecurityCondition()
        {
            QUALAROFreight freight = new QUALAROFreight();
            QUALAROFreightData data = WithRows(new QUALAROFreightData(), "O'Brien Wharf to Hamburg", "Ningbo to Hamburg");
            Assert.True(freight.Update(ref data));

            // The lowercase keyword with an apostrophe must match only the O'Brien row, which got
            // 000001 because it was added first.
            Assert.Equal("000001", Assert.Single(freight.QueryQUALAROFreight("o'brien", null).Tables[0].Rows.Cast<DataRow>())["QUALAROFreightID"]);
            // An empty security condition must act like null and leave both Hamburg matches.
            Assert.Equal(2, freight.QueryQUALAROFreight("Hamburg", "").Tables[0].Rows.Count);
            // The condition narrows the keyword matches down to the single row 000002.
            Assert.Equal("000002", Assert.Single(freight.QueryQUALAROFreight("Hamburg", "QUALAROFreightID = '000002'").Tables[0].Rows.Cast<DataRow>())["QUALAROFreightID"]);
        }

        [Fact]
        public void DeleteOfMissingIDIsFalseAndEmptyIDIsRefused()
        {
            // The fresh table holds no 000001, so each delete reports false rather than throwing.
            Assert.False(new CKSBL().DeleteCKSBL("000001"));
            Assert.False(new QUALAROFreight().DeleteQUALAROFreight("000001"));
            Assert.False(new QUALAROTaxInvoice().DeleteQUALAROTaxInvoice("000001"));
            Assert.False(new QUALAROVesselSchedule().DeleteQUALAROVesselSchedule("000001"));

            // An empty ID throws ApplicationException instead of returning false; the invoice
            // class is checked with null instead.
            Assert.Throws<ApplicationException>(() => new CKSBL().DeleteCKSBL(""));
            Assert.Throws<ApplicationException>(() => new QUALAROFreight().DeleteQUALAROFreight(""));
            Assert.Throws<ApplicationException>(() => new QUALAROTaxInvoice().DeleteQUALAROTaxInvoice(null));
            Assert.Throws<ApplicationException>(() => new QUALAROVesselSchedule().DeleteQUALAROVesselSchedule(""));
        }

        [Fact]
        public void SaveOfNullDataSetIsRefused()
        {
            // Each null is typed so the call binds to that class's own Update overload; none is a
            // plain DataSet for the classes whose Update takes one.
            CKSBLData bills = null;
            QUALAROFreightData freight = null;
            DataSet none = null;
            QUALAROQuoteData quotes = null;
            QUALAROQuoteDetailData quoteLines = null;
            QUALAROQuoteDiscountData discounts = null;
            QUALAROSupplierData suppliers = null;
            QUALAROSupplierDetailData supplierLines = null;
            QUALAROTaxInvoiceData invoices = null;
            QUALAROVesselScheduleData schedules = null;
            // These non-null partners let each two-argument save be checked with only one of its
            // arguments null.
            QUALAROQuoteData quote = new QUALAROQuoteData();
            QUALAROSupplierData supplier = new QUALAROSupplierData();
            QUALAROQuoteDetailData quoteLine = new QUALAROQuoteDetailData();
            QUALAROSupplierDetailData supplierLine = new QUALAROSupplierDetailData();

            Assert.Throws<ApplicationException>(() => new CKSBL().Update(ref bills));
            Assert.Throws<ApplicationException>(() => new QUALAROFreight().Update(ref freight));
            Assert.Throws<ApplicationException>(() => new QUALAROJobFeeConfig().Update(ref none));
            Assert.Throws<ApplicationException>(() => new QUALAROQuote().Update(none));
            Assert.Throws<ApplicationException>(() => new QUALAROQuote().Update(ref quotes, ref quoteLine));
            Assert.Throws<ApplicationException>(() => new QUALAROQuote().Update(ref quote, ref quoteLines));
            Assert.Throws<ApplicationException>(() => new QUALAROQuoteDetail().Update(none));
            Assert.Throws<ApplicationException>(() => new QUALAROQuoteDiscount().Update(ref discounts));
            Assert.Throws<ApplicationException>(() => new QUALAROQuoteXinDiscount().Update(none));
            Assert.Throws<ApplicationException>(() => new QUALAROSupplier().Update(ref suppliers, ref supplierLine));
            Assert.Throws<ApplicationException>(() => new QUALAROSupplier().Update(ref supplier, ref supplierLines));
            Assert.Throws<ApplicationException>(() => new QUALAROSupplierContract().Update(none));
            Assert.Throws<ApplicationException>(() => new QUALAROSupplierDetail().Update(none));
            Assert.Throws<ApplicationException>(() => new QUALAROTaxInvoice().Update(ref invoices));
            Assert.Throws<ApplicationException>(() => new QUALAROVesselSchedule().Update(ref schedules));
            Assert.Throws<ApplicationException>(() => new TruckBill().Update(ref none));
            Assert.Throws<ApplicationException>(() => new TruckBillDriver().Update(ref none));
        }

        [Fact]
        public void PreviewedIDIsTheNextOneAndANumberTakenInARolledBackTransactionIsNotUsedUp()
        {
            TruckBill bills = new TruckBill();
            // Arguments are evaluated left to right, so the preview is read first. For it to equal
            // NextTruckBillID and for the transaction below to see 000002, this NextTruckBillID
            // call must have taken 000001.
            Assert.Equal(bills.NewTruckBillID(), bills.NextTruckBillID());
            using (SqlConnection conn = new SqlConnection(GConfiguration.ConnectionString))
            {
                conn.Open();
                SqlTransaction transaction = conn.BeginTransaction();
                // A number taken inside a transaction comes from the same sequence, here the one
                // after the 000001 already used.
                Assert.Equal("000002", bills.NextTruckBillID(transaction, conn));
                // Rolling back must release 000002 again.
                transaction.Rollback();
            }
            // Both the preview and the next taken number are 000002, so the rolled-back number was
            // not used up.
            Assert.Equal("000002", bills.NewTruckBillID());
            Assert.Equal("000002", bills.NextTruckBillID());
        }
    }
}
