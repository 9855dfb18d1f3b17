/*
 * xUnit tests that run each business-rule class against the database set up by TestDatabase. Most
 * tests hand SaveReadFind a fresh DataSet, a save delegate, a read-by-ID method and a query
 * method. Those that offer deletion then delete ID 000001 and expect reading it back to give no
 * rows. The supplier test saves a parent and its detail lines in one call, and the truck bill test
 * checks the ID preview before and after saving. The asserts expect the first record of each kind
 * to receive 000001.
 */
using System.Data;
using RENRILIA.Special.BusinessRules;
using RENRILIA.Special.Common.Data;
using Xunit;

namespace RENRILIA.Tests
{
    /// <summary>
    /// One test for each job of JOBS.md that saves, reads, finds and, where offered, deletes one kind of record.
    /// </summary>
    public class JobTests : TestDatabase
    {
        /// <summary>
        /// Update takes its argument by ref, so it is wrapped in a lambda. An implicitly typed
        /// lambda parameter is a plain variable that can be passed by ref, while a method group
        /// with a ref parameter would not convert to a delegate whose parameter is not ref.
        /// </summary>
        [Fact]
        public void BillsOfLadingAreSavedReadFoundAndDeleted()
        {
            CKSBL bills = new CKSBL();
            SaveReadFind(new CKSBLData(), data => bills.Update(ref data), bills.GetCKSBLByCKSBLID, bills.QueryCKSBL);
            // This relies on the record saved above having received ID 000001.
            Assert.True(bills.DeleteCKSBL("000001"));
            // After the delete, reading the same ID returns a DataSet whose first table is empty.
            Assert.Empty(bills.GetCKSBLByCKSBLID("000001").Tables[0].Rows);
        }

        [Fact]
        public void FreightIsSavedReadFoundAndDeleted()
        {
            QUALAROFreight freight = new QUALAROFreight();
            SaveReadFind(new QUALAROFreightData(), data => freight.Update(ref data), freight.GetQUALAROFreightByQUALAROFreightID, freight.QueryQUALAROFreight);
            Assert.True(freight.DeleteQUALAROFreight("000001"));
            Assert.Empty(freight.GetQUALAROFreightByQUALAROFreightID("000001").Tables[0].Rows);
        }

        /// <summary>
        /// The type argument is given as DataSet rather than inferred, and a ref argument must have
        /// exactly the type of its parameter, so it has to agree with what this Update's ref
        /// parameter takes.
        /// </summary>
        [Fact]
        public void JobFeeSettingsAreSavedReadAndFound()
        {
            QUALAROJobFeeConfig configs = new QUALAROJobFeeConfig();
            SaveReadFind<DataSet>(new QUALAROJobFeeConfigData(), data => configs.Update(ref data), configs.GetQUALAROJobFeeConfigByQUALAROJobFeeConfigID, configs.QueryQUALAROJobFeeConfig);
        }

        /// <summary>
        /// Here Update is passed as a method group, so its signature has to fit the delegate that
        /// SaveReadFind expects without a lambda.
        /// </summary>
        [Fact]
        public void QuoteDetailLinesAreSavedReadAndFound()
        {
            QUALAROQuoteDetail details = new QUALAROQuoteDetail();
            SaveReadFind(new QUALAROQuoteDetailData(), details.Update, details.GetQUALAROQuoteDetailByQUALAROQuoteDetailID, details.QueryQUALAROQuoteDetail);
        }

        [Fact]
        public void QuoteDiscountsAreSavedReadAndFound()
        {
            QUALAROQuoteDiscount discounts = new QUALAROQuoteDiscount();
            SaveReadFind(new QUALAROQuoteDiscountData(), data => discounts.Update(ref data), discounts.GetQUALAROQuoteDiscountByQUALAROQuoteDiscountID, discounts.QueryQUALAROQuoteDiscount);
        }

        [Fact]
        public void QuoteXinDiscountsAreSavedReadAndFound()
        {
            QUALAROQuoteXinDiscount discounts = new QUALAROQuoteXinDiscount();
            SaveReadFind(new QUALAROQuoteXinDiscountData(), discounts.Update, discounts.GetQUALAROQuoteXinDiscountByQUALAROQuoteXinDiscountID, discounts.QueryQUALAROQuoteXinDiscount);
        }

        [Fact]
        public void SupplierWithDetailLinesIsSavedInOneTransactionReadAndFound()
        {
            QUALAROSupplier suppliers = new QUALAROSupplier();
            QUALAROSupplierData supplierData = WithRows(new QUALAROSupplierData(), "Hamburg haulage");
            QUALAROSupplierDetailData detailData = WithRows(new QUALAROSupplierDetailData(), "Container trucking", "Warehousing");

            // One call saves the supplier and both detail DataSets, which come back through ref.
            Assert.True(suppliers.Update(ref supplierData, ref detailData));
            // Expects no connection to be left open once the save has returned.
            Assert.Equal(0, OpenConnections());

            // The supplier row in the DataSet passed by ref is expected to hold its new ID after
            // the save.
            Assert.Equal("000001", supplierData.Tables[0].Rows[0]["QUALAROSupplierID"]);
            Assert.Equal("Hamburg haulage", suppliers.GetQUALAROSupplierByQUALAROSupplierID("000001").Tables[0].Rows[0]["Memo"]);
            // Both detail rows are expected to carry the supplier's ID 000001, so the save has to
            // link each one to its parent.
            Assert.Equal(2, new QUALAROSupplierDetail().QueryQUALAROSupplierDetail("", "QUALAROSupplierID = '000001'").Tables[0].Rows.Count);
            // The memo is "Hamburg haulage" and the search text is upper case, so exactly one hit
            // means the search is expected to ignore case.
            Assert.Single(suppliers.QueryQUALAROSupplier("HAULAGE", null).Tables[0].Rows);
        }

        [Fact]
        public void SupplierContractsAreSavedReadAndFound()
        {
            QUALAROSupplierContract contracts = new QUALAROSupplierContract();
            SaveReadFind(new QUALAROSupplierContractData(), contracts.Update, contracts.GetQUALAROSupplierContractByQUALAROSupplierContractID, contracts.QueryQUALAROSupplierContract);
        }

        [Fact]
        public void SupplierDetailLinesAreSavedReadAndFound()
        {
            QUALAROSupplierDetail details = new QUALAROSupplierDetail();
            SaveReadFind(new QUALAROSupplierDetailData(), details.Update, details.GetQUALAROSupplierDetailByQUALAROSupplierDetailID, details.QueryQUALAROSupplierDetail);
        }

        [Fact]
        public void TaxInvoicesAreSavedReadFoundAndDeleted()
        {
            QUALAROTaxInvoice invoices = new QUALAROTaxInvoice();
            SaveReadFind(new QUALAROTaxInvoiceData(), data => invoices.Update(ref data), invoices.GetQUALAROTaxInvoiceByQUALAROTaxInvoiceID, invoices.QueryQUALAROTaxInvoice);
            Assert.True(invoices.DeleteQUALAROTaxInvoice("000001"));
            Assert.Empty(invoices.GetQUALAROTaxInvoiceByQUALAROTaxInvoiceID("000001").Tables[0].Rows);
        }

        [Fact]
        public void VesselSchedulesAreSavedReadFoundAndDeleted()
        {
            QUALAROVesselSchedule schedules = new QUALAROVesselSchedule();
            SaveReadFind(new QUALAROVesselScheduleData(), data => schedules.Update(ref data), schedules.GetQUALAROVesselScheduleByQUALAROVesselScheduleID, schedules.QueryQUALAROVesselSchedule);
            Assert.True(schedules.DeleteQUALAROVesselSchedule("000001"));
            Assert.Empty(schedules.GetQUALAROVesselScheduleByQUALAROVesselScheduleID("000001").Tables[0].Rows);
        }

        [Fact]
        public void TruckBillsAreSavedInOneTransactionReadAndFound()
        {
            TruckBill bills = new TruckBill();
            // 000001 here and 000003 after the saves mean two numbers were taken in between. That
            // fits a call that only previews the next number, as IDConfig.NewID does.
            Assert.Equal("000001", bills.NewTruckBillID());
            SaveReadFind<DataSet>(new TruckBillData(), data => bills.Update(ref data), bills.GetTruckBillByTruckBillID, bills.QueryTruckBill);
            Assert.Equal("000003", bills.NewTruckBillID());
        }

        [Fact]
        public void TruckBillDriversAreSavedReadAndFound()
        {
            TruckBillDriver drivers = new TruckBillDriver();
            SaveReadFind<DataSet>(new TruckBillDriverData(), data => drivers.Update(ref data), drivers.GetTruckBillDriverByTruckBillDriverID, drivers.QueryTruckBillDriver);
        }
    }
}
