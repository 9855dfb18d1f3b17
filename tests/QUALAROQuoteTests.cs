/*
 * Checks the quote business class on a fresh database. A quote saved together with its detail
 * lines in one Update gets the first number. The quote is then read back by its ID, its lines are
 * found by a condition, and it is matched by keyword.
 */
using System.Data;
using RENRILIA.Special.BusinessRules;
using RENRILIA.Special.Common.Data;
using Xunit;

namespace RENRILIA.Tests
{
    public class QUALAROQuoteTests : TestDatabase
    {
        [Fact]
        public void QuoteWithDetailLinesIsSavedInOneTransactionReadAndFound()
        {
            QUALAROQuote quotes = new QUALAROQuote();
            // Previewing on an empty table gives 000001, and the check after saving expects
            // 000002, so a preview does not use up a number.
            Assert.Equal("000001", quotes.NewQUALAROQuoteID());

            QUALAROQuoteData quoteData = WithRows(new QUALAROQuoteData(), "Ningbo to Hamburg");
            QUALAROQuoteDetailData detailData = WithRows(new QUALAROQuoteDetailData(), "Ocean freight", "Customs");

            Assert.True(quotes.Update(ref quoteData, ref detailData));
            Assert.Equal(0, OpenConnections());

            Assert.Equal("000001", quoteData.Tables[0].Rows[0]["QUALAROQuoteID"]);
            Assert.Equal("000002", quotes.NewQUALAROQuoteID());
            Assert.Equal("Ningbo to Hamburg", quotes.GetQUALAROQuoteByQUALAROQuoteID("000001").Tables["QUALAROQuote"].Rows[0]["Memo"]);
            DataRowCollection lines = new QUALAROQuoteDetail().QueryQUALAROQuoteDetail("", "QUALAROQuoteID = '000001'").Tables["QUALAROQuoteDetail"].Rows;
            Assert.Equal(2, lines.Count);
            Assert.NotEqual(lines[0]["QUALAROQuoteDetailID"], lines[1]["QUALAROQuoteDetailID"]);
            // The lowercase keyword must still find the Hamburg memo, while a word that appears in
            // no memo returns no rows.
            Assert.Single(quotes.QueryQUALAROQuote("hamburg", null).Tables["QUALAROQuote"].Rows);
            Assert.Empty(quotes.QueryQUALAROQuote("Rotterdam", null).Tables["QUALAROQuote"].Rows);
        }

        [Fact]
        public void QuotesAreSavedAloneReadAndFound()
        {
            QUALAROQuote quotes = new QUALAROQuote();
            SaveReadFind(new QUALAROQuoteData(), quotes.Update, quotes.GetQUALAROQuoteByQUALAROQuoteID, quotes.QueryQUALAROQuote);
        }
    }
}
