/*
 * Runs CrmDataProvider against SQLite databases for the Crm and System schemas, creating only the
 * tables and columns its queries touch. Each test writes through the provider and reads back
 * through it, so the round trip is checked rather than the stored rows. One test covers replacing
 * an account's email reports and joining their report types; the other covers code lists kept in
 * single TEXT columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco;
using Xunit;

namespace Backend.Tests.Crm
{
    public class CrmDataProviderTests
    {
        /// <summary>
        /// Plain carriers for the provider's contract interfaces; they only hold input values.
        /// </summary>
        private class EmailReport : ICrmEmailReportData
        {
            public Guid CrmEmailReportId { get; set; }
            public string EmailTo { get; set; }
            public string CarbonCopy { get; set; }
            public string BlindCarbonCopy { get; set; }
            public string Subject { get; set; }
            public IList<IReportTypeData> AssociatedReports { get; set; }
        }

        private class ReportType : IReportTypeData
        {
            public Guid ReportTypeId { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
        }

        /// <summary>
        /// Both code lists are IList&lt;string&gt;, while the favourite table keeps each in one
        /// TEXT column.
        /// </summary>
        private class ItemFavourite : ICdsDeclarationItemFavouriteData
        {
            public Guid CdsDeclarationItemFavouriteId { get; set; }
            public Guid AccountIAccountId { get; set; }
            public string CommodityCode { get; set; }
            public IList<string> CommodityAdditionalCodes { get; set; }
            public string GoodsDescription { get; set; }
            public string ProcedureCode { get; set; }
            public IList<string> ProcedureAdditionalCodes { get; set; }
            public string Preference { get; set; }
            public string OriginCountry { get; set; }
            public string CountryOfPreferentialOrigin { get; set; }
            public string DispatchCountry { get; set; }
            public string DestinationCountry { get; set; }
            public bool IsImport { get; set; }
            public bool IsExport { get; set; }
        }

        [Fact]
        public void ReplacedEmailReportsComeBackWithTheirReportTypesForTheirAccountOnly()
        {
            var databases = new SqliteDatabaseProvider("Crm", "System");
            var c88 = Guid.NewGuid();
            var tad = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                // The report, its link rows to report types, and the report-type lookup the
                // provider joins against; only the two types inserted below exist.
                db.Execute("CREATE TABLE [Crm].[EmailReport] (EmailReportID GUID, AccountID GUID, EmailTo TEXT, CarbonCopy TEXT, BlindCarbonCopy TEXT, Subject TEXT)");
                db.Execute("CREATE TABLE [Crm].[EmailReportAssociatedReport] (EmailReportAssociatedReportID GUID, EmailReportID GUID, ReportTypeID GUID)");
                db.Execute("CREATE TABLE [System].[ReportType] (ReportTypeID GUID, Code TEXT, Name TEXT, IsDeclaration INT, ModifiedOn DATETIME, DisplayName TEXT)");
                // @0 binds to the first argument after the SQL, here the c88 id.
                db.Execute("INSERT INTO [System].[ReportType] VALUES (@0, 'C88', 'C88 report', 1, NULL, 'C88')", c88);
                db.Execute("INSERT INTO [System].[ReportType] VALUES (@0, 'TAD', 'Transit accompanying document', 1, NULL, 'TAD')", tad);
            }

            // The first constructor argument is null, so these calls must not use it.
            var provider = new CrmDataProvider(null, databases);
            var account = Guid.NewGuid();
            var otherAccount = Guid.NewGuid();
            // Seeds one report per account, linked to different types, so the next replace can be
            // checked both for removing the old report and for leaving the other account alone.
            provider.ReplaceEmailReports(new List<ICrmEmailReportData> { new EmailReport { EmailTo = "old@example.com", AssociatedReports = new List<IReportTypeData> { new ReportType { ReportTypeId = tad } } } }, account);
            provider.ReplaceEmailReports(new List<ICrmEmailReportData> { new EmailReport { EmailTo = "other@example.com", AssociatedReports = new List<IReportTypeData> { new ReportType { ReportTypeId = c88 } } } }, otherAccount);

            // a second replace leaves only the new report of the account
            provider.ReplaceEmailReports(new List<ICrmEmailReportData>
            {
                new EmailReport { EmailTo = "ops@example.com", Subject = "Entries", AssociatedReports = new List<IReportTypeData> { new ReportType { ReportTypeId = c88 }, new ReportType { ReportTypeId = tad } } }
            }, account);

            // Assert.Single fails if the old report survived the replace or the other account's
            // report leaked in.
            var report = Assert.Single(provider.GetEmailReports(account));
            Assert.Equal("ops@example.com", report.EmailTo);
            Assert.Equal("Entries", report.Subject);
            // The input report had no id, so the provider must assign a non-empty one.
            Assert.NotEqual(Guid.Empty, report.CrmEmailReportId);
            // Sorted because the join gives no fixed order; the codes must come from the lookup
            // table, since only ids were saved.
            Assert.Equal(new[] { "C88", "TAD" }, report.AssociatedReports.Select(x => x.Code).OrderBy(x => x));
            Assert.Equal("other@example.com", Assert.Single(provider.GetEmailReports(otherAccount)).EmailTo);
        }

        [Fact]
        public void ItemFavouriteSavedWithoutAdditionalCodesComesBackWithNone()
        {
            var databases = new SqliteDatabaseProvider("Crm");
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Crm].[CdsDeclarationItemFavourite] (CdsDeclarationItemFavouriteID GUID, AccountID GUID, CommodityCode TEXT, CommodityAdditionalCodes TEXT, GoodsDescription TEXT, " +
                           "ProcedureCode TEXT, ProcedureAdditionalCodes TEXT, Preference TEXT, OriginCountry TEXT, CountryOfPreferentialOrigin TEXT, DispatchCountry TEXT, DestinationCountry TEXT, IsImport INT, IsExport INT)");
            }

            var provider = new CrmDataProvider(null, databases);
            var account = Guid.NewGuid();
            // An empty commodity list and a one-item procedure list are stored side by side.
            provider.CreateCdsDeclarationItemFavourite(new ItemFavourite
            {
                CdsDeclarationItemFavouriteId = Guid.NewGuid(), AccountIAccountId = account, CommodityCode = "0101210000", GoodsDescription = "Horses", ProcedureCode = "4000",
                CommodityAdditionalCodes = new List<string>(), ProcedureAdditionalCodes = new List<string> { "000" }, IsImport = true
            });

            var favourite = Assert.Single(provider.GetCdsDeclarationItemFavourites(account));
            // Assert.Empty fails if the empty list comes back holding a single blank code.
            Assert.Empty(favourite.CommodityAdditionalCodes);
            // The one-item list survives the text column unchanged.
            Assert.Equal(new[] { "000" }, favourite.ProcedureAdditionalCodes);
        }
    }
}
