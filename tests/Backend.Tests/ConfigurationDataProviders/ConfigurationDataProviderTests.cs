/*
 * Runs four configuration data providers (shipment, consolidation, CRM and Dormelio) against
 * SQLite tables created under named schemas. xUnit builds a new instance for each test, so the
 * constructor creates the tables on that instance's database provider before every test. Some
 * tests save through a provider and read back, and some insert rows directly and read them through
 * the provider. Each checks whether a save inserts a row or updates the one already there.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using Xunit;
using ConsolidationProvider = CYRETIX.Sequoia.Configuration.Consolidation.DataProvider.PetaPoco.DataProvider;
using CrmProvider = CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco.DataProvider;
using DormelioProvider = CYRETIX.Sequoia.Configuration.Dormelio.PetaPoco.DataProvider;
using ShipmentProvider = CYRETIX.Sequoia.Configuration.Shipment.DataProvider.PetaPoco.DataProvider;

namespace Backend.Tests.ConfigurationDataProviders
{
    public class ConfigurationDataProviderTests
    {
        /// <summary>
        /// Names the schemas that the table names below are qualified with.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Shipment", "Consolidation", "System", "Declaration", "Dormelio");

        public ConfigurationDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Shipment].[EnterpriseConfiguration] (EnterpriseConfigurationID GUID, DefaultJobReferenceAsHouseReference BIT, LengthOfJobReference INT, PaddingCharacter TEXT)");
                db.Execute("CREATE TABLE [Consolidation].[SiteConfiguration] (SiteConfigurationID GUID, SiteID GUID, ManifestImage BLOB)");
                db.Execute("CREATE TABLE [System].[ItemFavouritesConfiguration] (ItemFavouritesConfigurationID GUID, PropertyName TEXT, PropertyUri TEXT, IsStored BIT)");
                db.Execute("CREATE TABLE [Declaration].[DeclarationConfiguration] (DeclarationConfigurationID GUID, UseItemFavourites BIT)");
                db.Execute("CREATE TABLE [Dormelio].[Setting] (SettingID GUID, IsAirlineExportFallbackEnabled BIT)");
            }
        }

        /// <summary>
        /// Plain settable implementation of the shipment data, passed to the save method.
        /// </summary>
        private sealed class ShipmentData : IShipmentConfigurationData
        {
            public Guid EnterpriseConfigurationId { get; set; }
            public bool DefaultJobReferenceAsHouseReference { get; set; }
            public int? LengthOfJobReference { get; set; }
            public string PaddingCharacter { get; set; }
        }

        private sealed class ConsolidationData : IConsolidationConfigurationData
        {
            public Guid SiteConfigurationId { get; set; }
            public Guid SiteId { get; set; }
            public byte[] ManifestImage { get; set; }
        }

        [Fact]
        public void ShipmentEnterpriseConfigurationIsInsertedOnceThenUpdated()
        {
            var provider = new ShipmentProvider(m_Databases);
            // With no row in the table the provider returns null, not an empty configuration.
            Assert.Null(provider.GetEnterpriseConfiguration());

            // Saved with an empty Id; reading it back shows the provider assigned a non-empty one.
            provider.SaveEnterpriseConfiguration(new ShipmentData { LengthOfJobReference = 8, PaddingCharacter = "0" });
            var saved = provider.GetEnterpriseConfiguration();
            Assert.NotEqual(Guid.Empty, saved.EnterpriseConfigurationId);

            saved.DefaultJobReferenceAsHouseReference = true;
            // Clearing the nullable length must store null instead of keeping 8, while the
            // untouched padding character stays 0.
            saved.LengthOfJobReference = null;
            provider.SaveEnterpriseConfiguration(saved);

            var updated = provider.GetEnterpriseConfiguration();
            Assert.Equal(saved.EnterpriseConfigurationId, updated.EnterpriseConfigurationId);
            Assert.True(updated.DefaultJobReferenceAsHouseReference);
            Assert.Null(updated.LengthOfJobReference);
            Assert.Equal("0", updated.PaddingCharacter);
        }

        [Fact]
        public void ShipmentEnterpriseConfigurationSavedWithoutIdUpdatesTheExistingRow()
        {
            var provider = new ShipmentProvider(m_Databases);
            provider.SaveEnterpriseConfiguration(new ShipmentData { LengthOfJobReference = 8, PaddingCharacter = "0" });
            var existingId = provider.GetEnterpriseConfiguration().EnterpriseConfigurationId;

            // A second save with an empty Id, when a row already exists, updates that row under
            // its existing Id instead of adding another.
            provider.SaveEnterpriseConfiguration(new ShipmentData { LengthOfJobReference = 10, PaddingCharacter = "X" });

            var updated = provider.GetEnterpriseConfiguration();
            Assert.Equal(existingId, updated.EnterpriseConfigurationId);
            Assert.Equal(10, updated.LengthOfJobReference);
            Assert.Equal("X", updated.PaddingCharacter);
        }

        [Fact]
        public void ConsolidationConfigurationIsKeptPerSiteAndUpdatedInPlace()
        {
            var provider = new ConsolidationProvider(m_Databases);
            var site = Guid.NewGuid();
            // Configuration is looked up by site Id, and a site with no row gives null.
            Assert.Null(provider.GetConfiguration(site));

            provider.SaveConfiguration(new ConsolidationData { SiteId = site });
            var first = provider.GetConfiguration(site);
            // Saved with no image, the configuration reads back with an empty image, not null.
            Assert.Empty(first.ManifestImage);

            // Saving again for the same site, still without a configuration Id, updates the row in
            // place: the Id is kept and the image is replaced.
            provider.SaveConfiguration(new ConsolidationData { SiteId = site, ManifestImage = new byte[] { 1, 2 } });
            var second = provider.GetConfiguration(site);
            Assert.Equal(first.SiteConfigurationId, second.SiteConfigurationId);
            Assert.Equal(new byte[] { 1, 2 }, second.ManifestImage);
            Assert.Null(provider.GetConfiguration(Guid.NewGuid()));
        }

        [Fact]
        public void CrmItemFavouritesConfigurationIsRead()
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // This declaration row has UseItemFavourites set to 1, which the first assertion
                // expects the provider to read as true.
                db.Execute("INSERT INTO [Declaration].[DeclarationConfiguration] VALUES (@0, 1)", Guid.NewGuid());
                // One favourite stored with IsStored set to 1, expected back as the single item
                // with IsStored true.
                db.Execute("INSERT INTO [System].[ItemFavouritesConfiguration] VALUES (@0, 'Commodity', 'item://commodity', 1)", id);
            }

            var provider = new CrmProvider(m_Databases);

            Assert.True(provider.AreItemFavourotesConfiguredForUse());
            var item = Assert.Single(provider.GetConfigurationItemData());
            Assert.Equal(id, item.ItemFavouritesConfigurationId);
            Assert.Equal("item://commodity", item.PropertyUri);
            Assert.True(item.IsStored);
        }

        [Fact]
        public void DormelioAirlineFallbackIsStoredInOneSettingRow()
        {
            var provider = new DormelioProvider(m_Databases);
            // With no setting row the fallback reads as disabled.
            Assert.False(provider.GetIsAirlineExportFallbackEnabled());

            provider.SetIsAirlineExportFallbackEnabled(true);
            Assert.True(provider.GetIsAirlineExportFallbackEnabled());

            provider.SetIsAirlineExportFallbackEnabled(false);
            Assert.False(provider.GetIsAirlineExportFallbackEnabled());
            using (var db = m_Databases.GetDatabase())
            {
                // Setting the flag twice leaves one row, so after creating the row the setter
                // updates it.
                Assert.Equal(1, db.ExecuteScalar<int>("SELECT COUNT(*) FROM [Dormelio].[Setting]"));
            }
        }
    }
}
