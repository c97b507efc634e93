/*
 * Tests job costing DataProvider queries against a SQLite database with a [JobCosting] schema. Per
 * test, the constructor creates minimal charge line, accrual, actual cost, sale and invoiceable
 * sales view tables. AddChargeLine then adds charge lines under one header, each with an optional
 * accrual, actual cost and sale. Tests that need more tables or columns create them in their own
 * body. The tests cover which lines come back with apportioned accruals, what invoiceable lines
 * carry, hiding a deleted header, consolidated invoices past 2000 lines, and a transfer batch with
 * no history.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco;
using Xunit;

namespace Backend.Tests.JobCosting
{
    public class JobCostingDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("JobCosting");
        /// <summary>
        /// Every charge line added by AddChargeLine belongs to this header.
        /// </summary>
        private readonly Guid m_Header = Guid.NewGuid();

        public JobCostingDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [JobCosting].[ChargeLine] (ChargeLineID GUID, JobCostingHeaderID GUID, IsDeleted INT)");
                db.Execute("CREATE TABLE [JobCosting].[Accrual] (AccrualID GUID, ChargeLineID GUID, IsDeleted INT, ApportionmentMode INT)");
                db.Execute("CREATE TABLE [JobCosting].[ActualCost] (ActualCostID GUID, AccrualID GUID)");
                db.Execute("CREATE TABLE [JobCosting].[Sale] (SaleID GUID, ChargeLineID GUID, IsDeleted INT)");
                db.Execute("CREATE TABLE [JobCosting].[InvoiceableSalesView] (SaleId GUID, ChargeLineId GUID, InvoiceeId GUID, CreatedOn DATETIME, JobReference TEXT, OtherReference TEXT)");
            }
        }

        /// <summary>
        /// A null apportionmentMode means no accrual row, and then withActualCost has no effect,
        /// since an actual cost hangs off an accrual. For example, AddChargeLine(null, true) gives
        /// a charge line with a sale only.
        /// </summary>
        private Guid AddChargeLine(int? apportionmentMode, bool withSale, bool withActualCost = false)
        {
            var chargeLine = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [JobCosting].[ChargeLine] VALUES (@0, @1, 0)", chargeLine, m_Header);
                if (apportionmentMode.HasValue)
                {
                    var accrual = Guid.NewGuid();
                    db.Execute("INSERT INTO [JobCosting].[Accrual] VALUES (@0, @1, 0, @2)", accrual, chargeLine, apportionmentMode.Value);
                    if (withActualCost) db.Execute("INSERT INTO [JobCosting].[ActualCost] VALUES (@0, @1)", Guid.NewGuid(), accrual);
                }
                if (withSale) db.Execute("INSERT INTO [JobCosting].[Sale] VALUES (@0, @1, 0)", Guid.NewGuid(), chargeLine);
            }
            return chargeLine;
        }

        [Fact]
        public void ApportionedAccrualsComeWithTheirChargeLineActualCostAndSale()
        {
            // DeleteApportionedChargeLines soft-deletes the accrual of a sold line and deletes an unsold line
            var sold = AddChargeLine(1, withSale: true, withActualCost: true);
            // Mode 2 with no sale, expected back with its accrual but without a sale.
            var unsold = AddChargeLine(2, withSale: false);
            // Mode 0 with a sale; the assertion below expects it left out, so mode 0 does not
            // count as apportioned.
            AddChargeLine(0, withSale: true);

            var lines = new DataProvider(m_Databases, null).GetChargeLinesWithApportionedAccruals(m_Header);

            // Both sides are sorted so that only membership is compared, not the order the
            // provider returns.
            Assert.Equal(new[] { sold, unsold }.OrderBy(x => x), lines.Select(x => x.ChargeLineId).OrderBy(x => x));
            var soldLine = lines.Single(x => x.ChargeLineId == sold);
            Assert.NotNull(soldLine.SaleData);
            Assert.NotNull(soldLine.AccrualData.ActualCostData);
            var unsoldLine = lines.Single(x => x.ChargeLineId == unsold);
            Assert.Null(unsoldLine.SaleData);
            // The accrual is filled in even though the line has no sale.
            Assert.NotEqual(Guid.Empty, unsoldLine.AccrualData.AccrualId);
        }

        [Fact]
        public void InvoiceableChargeLinesCarryWhateverAccrualAndSaleTheyHave()
        {
            // the summary invoice batch builds its invoice lines from these
            var invoicee = Guid.NewGuid();
            // Accrual with mode 0 plus a sale.
            var withBoth = AddChargeLine(0, withSale: true);
            // Sale but no accrual.
            var saleOnly = AddChargeLine(null, withSale: true);
            // Neither accrual nor sale; only its view row below makes it invoiceable.
            var neither = AddChargeLine(null, withSale: false);
            using (var db = m_Databases.GetDatabase())
            {
                foreach (var chargeLine in new[] { withBoth, saleOnly, neither })
                {
                    // Every line gets a view row for the same invoicee, dated inside the range
                    // queried below.
                    db.Execute("INSERT INTO [JobCosting].[InvoiceableSalesView] VALUES (@0, @1, @2, @3, NULL, NULL)", Guid.NewGuid(), chargeLine, invoicee, new DateTime(2024, 3, 10));
                }
            }

            // The creation date of the view rows falls between these bounds.
            var lines = new DataProvider(m_Databases, null).GetChargeLinesWithInvoiceableSalesByInvoiceeAndDate(invoicee, new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));

            // All three come back, including the line with neither accrual nor sale.
            Assert.Equal(3, lines.Count);
            var both = lines.Single(x => x.ChargeLineId == withBoth);
            Assert.True(both.AccrualData != null && both.SaleData != null);
            var sale = lines.Single(x => x.ChargeLineId == saleOnly);
            // The sale is found through its charge line even though the line has no accrual.
            Assert.True(sale.AccrualData == null && sale.SaleData.ChargeLineId == saleOnly);
            var none = lines.Single(x => x.ChargeLineId == neither);
            Assert.True(none.AccrualData == null && none.SaleData == null);
        }

        [Fact]
        public void AHeaderDeletedByDeleteJobCostingHeaderIsNotReturned()
        {
            // DeleteJobCostingHeader only sets IsDeleted on the header row
            using (var db = m_Databases.GetDatabase())
            {
                // Created here because no other test needs a header table; the row is marked
                // deleted.
                db.Execute("CREATE TABLE [JobCosting].[JobCostingHeader] (JobCostingHeaderID GUID, IsDeleted INT)");
                db.Execute("INSERT INTO [JobCosting].[JobCostingHeader] VALUES (@0, 1)", m_Header);
            }

            // A header marked deleted reads as null.
            Assert.Null(new DataProvider(m_Databases, null).GetJobCostingHeader(m_Header));
        }

        [Fact]
        public void AConsolidatedInvoiceKeepsTheReferencesOfChargeLinesPastTheFirst2000()
        {
            var invoice = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // Adds a consolidated sales invoice, a column that links sales to it, and the
                // parent view that holds their references.
                db.Execute("CREATE TABLE [JobCosting].[SalesInvoice] (SalesInvoiceID GUID, IsConsolidated INT, IsDeleted INT)");
                db.Execute("ALTER TABLE [JobCosting].[Sale] ADD COLUMN SalesInvoiceID GUID");
                db.Execute("CREATE TABLE [JobCosting].[SaleParentView] (SaleId GUID, ChargeLineId GUID, JobCostingHeaderID GUID, InvoiceNumber TEXT, JobReference TEXT, OtherReference TEXT)");
                db.Execute("INSERT INTO [JobCosting].[SalesInvoice] VALUES (@0, 1, 0)", invoice);
                // One transaction around all 6003 inserts keeps the setup quick, since SQLite
                // otherwise commits each statement on its own.
                using (var transaction = db.GetTransaction())
                {
                    // 2001 lines puts one line past the first 2000.
                    for (var i = 0; i < 2001; i++)
                    {
                        Guid chargeLine = Guid.NewGuid(), sale = Guid.NewGuid();
                        db.Execute("INSERT INTO [JobCosting].[ChargeLine] VALUES (@0, @1, 0)", chargeLine, m_Header);
                        db.Execute("INSERT INTO [JobCosting].[Sale] VALUES (@0, @1, 0, @2)", sale, chargeLine, invoice);
                        db.Execute("INSERT INTO [JobCosting].[SaleParentView] VALUES (@0, @1, @2, NULL, 'JOB1', 'REF1')", sale, chargeLine, m_Header);
                    }
                    // PetaPoco rolls the transaction back on dispose unless Complete is called
                    // first.
                    transaction.Complete();
                }
            }

            var lines = new DataProvider(m_Databases, null).GetSalesInvoiceById(invoice).ChargeLines;

            // All 2001 lines come back, and the next assertion checks that each one, the last
            // included, kept its job reference.
            Assert.Equal(2001, lines.Count);
            Assert.All(lines, x => Assert.Equal("JOB1", x.JobReference));
        }

        [Fact]
        public void ATransferBatchWithoutHistoryHasAnEmptyHistory()
        {
            var batch = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // Both tables are created here because only this test reads transfer batches.
                db.Execute("CREATE TABLE [JobCosting].[TransferBatch] (TransferBatchID GUID, BatchReference TEXT)");
                db.Execute("CREATE TABLE [JobCosting].[TransferBatchHistory] (TransferBatchHistoryID GUID, TransferBatchID GUID, TransferInformation TEXT)");
                db.Execute("INSERT INTO [JobCosting].[TransferBatch] VALUES (@0, 'B1')", batch);
            }

            var transferBatch = new DataProvider(m_Databases, null).GetTransferBatchById(batch);

            Assert.Equal("B1", transferBatch.BatchReference);
            // A batch with no history rows gets an empty collection, not null.
            Assert.Empty(transferBatch.TransferBatchHistory);
        }
    }
}
