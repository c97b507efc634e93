/*
 * Runs the PetaPoco CdsWorksheet DataProvider against a SQLite database. xUnit builds a new
 * instance for each test, so every test sets up its own tables with a fresh header id. The
 * constructor creates a header table and a row table and inserts one unfinalised header. The tests
 * then write through the provider and read back through GetCdsWorksheetHeader.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using Xunit;

namespace Backend.Tests.CdsWorksheet
{
    public class CdsWorksheetDataProviderTests
    {
        /// <summary>
        /// Input types that give the added row one taxline and one party.
        /// </summary>
        private class Taxline : ICdsTaxlineData
        {
            public string Type { get; set; }
            public string MethodOfPayment { get; set; }
            public decimal? TaxBaseQuantity { get; set; }
            public decimal? TaxPayable { get; set; }
            public decimal? Total { get; set; }
            public string TaxBaseCurrency { get; set; }
            public decimal? TaxBaseAmount { get; set; }
            public int Order { get; set; }
            public string SpecificTaxMeasure { get; set; }
        }

        private class Party : ICdsDeclarationPartyData
        {
            public Guid? AssociatedAccountId { get; set; }
            public string IdentificationNumber { get; set; }
            public string Name { get; set; }
            public string Street { get; set; }
            public string City { get; set; }
            public string PostCode { get; set; }
            public string Country { get; set; }
        }

        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("CdsWorksheet");
        /// <summary>
        /// The id of the single seeded header that every test writes to and reads back.
        /// </summary>
        private readonly Guid m_Header = Guid.NewGuid();
        private readonly DataProvider m_Provider;

        public CdsWorksheetDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // Only the columns named in the INSERT below get values. The others stay NULL, so
                // the header starts with Finalised NULL.
                db.Execute("CREATE TABLE [CdsWorksheet].[CdsWorksheetHeader] (WorksheetHeaderID GUID, CustomerID GUID, SupplierID GUID, WorksheetType TEXT, WorksheetReference TEXT, " +
                    "InvoiceNumber TEXT, PurchaseOrderNumber TEXT, ShipmentDate DATETIME, ShipmentMaster TEXT, ShipmentHouse TEXT, TransportIdentity TEXT, DeliveryTerms TEXT, " +
                    "DeliveryTermsLocode TEXT, DeliveryTermsLocation TEXT, Warehouse TEXT, WarehouseSiteShortCode TEXT, IgnoreProductCatalogue INT, NetMass DECIMAL, IsDeleted INT, " +
                    "Finalised DATETIME, WorksheetStatus INT, ApportionNetMassByValue INT, CreatedBy GUID, ModifiedBy GUID, CreatedOn DATETIME, ModifiedOn DATETIME, IsUsed INT, " +
                    "GrossMass DECIMAL, ApportionGrossMassByValue INT)");
                db.Execute("CREATE TABLE [CdsWorksheet].[CdsWorksheetRow] (WorksheetRowId GUID, WorksheetHeaderId GUID, RowData TEXT, IsUsed INT)");
                // PetaPoco fills @0, @1 and @2 from the arguments in order, so CreatedOn and
                // ModifiedOn share one date. WorksheetStatus 0 is the unfinalised state.
                db.Execute("INSERT INTO [CdsWorksheet].[CdsWorksheetHeader] (WorksheetHeaderID, CustomerID, WorksheetReference, WorksheetStatus, IsDeleted, CreatedOn, ModifiedOn) " +
                    "VALUES (@0, @1, 'WS1', 0, 0, @2, @2)", m_Header, Guid.NewGuid(), new DateTime(2024, 5, 1));
            }

            // The third constructor argument is null.
            m_Provider = new DataProvider(m_Databases, new CdsWorksheetMapperFactory(), null);
        }

        [Fact]
        public void AnAddedRowComesBackWithItsTaxlinesAndParties()
        {
            // Besides its ids and IsUsed, the row table has only a RowData column. For the
            // commodity, quantity, exporter and taxline to come back, they must all survive in
            // that one column.
            m_Provider.AddNewRow(new WorksheetRowData
            {
                LineNumber = 1,
                CommodityCode = "8471300000",
                Quantity = 12.5m,
                Exporter = new Party { Name = "Acme Ltd", Country = "GB" },
                Taxlines = new List<ICdsTaxlineData> { new Taxline { Type = "B00", MethodOfPayment = "E", TaxPayable = 20m, Order = 1 } }
            }, m_Header);

            var header = m_Provider.GetCdsWorksheetHeader(m_Header);

            var row = Assert.Single(header.WorksheetRows);
            // The caller gives no row id, so a non-empty id shows that the provider assigned one.
            Assert.NotEqual(Guid.Empty, row.WorksheetRowId);
            Assert.Equal(m_Header, row.WorksheetHeaderId);
            Assert.Equal("8471300000", row.CommodityCode);
            Assert.Equal(12.5m, row.Quantity);
            Assert.Equal("Acme Ltd", row.Exporter.Name);
            var taxline = Assert.Single(row.Taxlines);
            Assert.Equal("B00", taxline.Type);
            Assert.Equal(20m, taxline.TaxPayable);
        }

        [Fact]
        public void FinalisingAndUnfinalisingSetTheStatusTheWorksheetServiceReads()
        {
            // the CDS worksheet service reads status 1 as "Finalised" and 0 as "Created"
            m_Provider.FinaliseWorksheetHeader(m_Header);
            var finalised = m_Provider.GetCdsWorksheetHeader(m_Header);
            Assert.Equal(1, finalised.WorksheetStatus);
            Assert.NotNull(finalised.Finalised);

            m_Provider.UnfinaliseWorksheetHeader(m_Header);
            var open = m_Provider.GetCdsWorksheetHeader(m_Header);
            Assert.Equal(0, open.WorksheetStatus);
            Assert.Null(open.Finalised);
        }
    }
}
