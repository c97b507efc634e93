/*
 * Runs the PetaPoco transportation configuration data provider against a SQLite database from
 * SqliteDatabaseProvider, creating the two tables the tests use. One test checks that trading
 * conditions are kept per type, added once and then updated in place. The other checks that a
 * site's ocean documentation configuration is inserted with a new id, then updated under that same
 * id.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco;
using Xunit;

namespace Backend.Tests.TransportationConfiguration
{
    public class TransportationDataProviderTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so this field and the table
        /// setup in the constructor run before every test.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Transportation");

        public TransportationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // The GUID and BLOB column types match what the provider reads into Guid ids and
                // byte arrays.
                db.Execute("CREATE TABLE [Transportation].[TradingConditions] (TradingConditionsID GUID, TradingConditionsTypeID GUID, Content BLOB)");
                db.Execute("CREATE TABLE [Transportation].[SiteOceanDocumentationConfiguration] (SiteOceanDocumentationConfigurationID GUID, SiteID GUID, " +
                           "MainHouseBillOfLadingLogo BLOB, AdditionalHouseBillOfLadingLogo BLOB, StandardShippingNoteLogo BLOB, OceanManifestLogo BLOB)");
            }
        }

        /// <summary>
        /// A plain holder that passes a site's logos to the provider; its id is left empty on
        /// insert.
        /// </summary>
        private sealed class SiteOceanData : ISiteOceanDocumentationConfigurationData
        {
            public Guid SiteOceanDocumentationConfigurationId { get; set; }
            public Guid SiteId { get; set; }
            public byte[] MainHouseBillOfLadingLogo { get; set; }
            public byte[] AdditionalHouseBillOfLadingLogo { get; set; }
            public byte[] StandardShippingNoteLogo { get; set; }
            public byte[] OceanManifestLogo { get; set; }
        }

        [Fact]
        public void TradingConditionsAreKeptPerTypeAndAddedOnlyOnce()
        {
            var provider = new DataProvider(m_Databases);
            // Before any add, a type with no row reads back as null.
            Assert.Null(provider.GetTradingConditions(TradingConditionsType.Ocean));

            provider.AddTradingConditions("Ocean terms", TradingConditionsType.Ocean);
            provider.AddTradingConditions("Air terms", TradingConditionsType.Air);
            // The update replaces only the Ocean text; the Air row is untouched.
            provider.UpdateTradingConditions("Ocean terms v2", TradingConditionsType.Ocean);

            Assert.Equal("Ocean terms v2", provider.GetTradingConditions(TradingConditionsType.Ocean));
            Assert.Equal("Air terms", provider.GetTradingConditions(TradingConditionsType.Air));
            // A second add for a type that already has a row throws instead of adding a duplicate.
            Assert.Throws<InvalidOperationException>(() => provider.AddTradingConditions("again", TradingConditionsType.Air));
        }

        [Fact]
        public void SiteOceanDocumentationIsInsertedOnceThenUpdatedForTheSite()
        {
            var provider = new DataProvider(m_Databases);
            var siteId = Guid.NewGuid();

            // No id is supplied; the provider gives the new row one, which the assertions below
            // read back.
            provider.SaveSiteOceanDocumentationConfiguration(new SiteOceanData { SiteId = siteId, OceanManifestLogo = new byte[] { 1 } });
            var saved = provider.GetSiteOceanDocumentationConfiguration(siteId);
            // A second save for the same site updates its row instead of inserting another.
            provider.SaveSiteOceanDocumentationConfiguration(new SiteOceanData { SiteId = siteId, OceanManifestLogo = new byte[] { 2 } });
            var updated = provider.GetSiteOceanDocumentationConfiguration(siteId);

            Assert.NotEqual(Guid.Empty, saved.SiteOceanDocumentationConfigurationId);
            // The id assigned on insert is kept by the update.
            Assert.Equal(saved.SiteOceanDocumentationConfigurationId, updated.SiteOceanDocumentationConfigurationId);
            Assert.Equal(new byte[] { 2 }, updated.OceanManifestLogo);
            // A logo never set reads back as an empty array, not null.
            Assert.Empty(updated.MainHouseBillOfLadingLogo);
            // A site with no row reads back as null.
            Assert.Null(provider.GetSiteOceanDocumentationConfiguration(Guid.NewGuid()));
        }
    }
}
