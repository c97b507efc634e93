/*
 * Runs the transportation configuration service against its PetaPoco data provider, over SQLite
 * tables created for each test instance. Collection note settings are saved twice for one site and
 * read back to show the second save's values. A consignment security declaration setting is saved
 * with a category code and read back with that category's description from the category table. The
 * service gets a lookup service that finds nothing, and null for its second dependency.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.ConfigurationService.Services;
using CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Xunit;

namespace Backend.Tests.ConfigurationServiceHost
{
    // The transportation configuration service (159) over 039's PetaPoco data provider on SQLite, through the mappers
    // written for it (Model/TransportationConfigurationExtensions.cs).
    public class TransportationConfigurationServiceTests
    {
        /// <summary>
        /// Names the schema the three tables below are created under.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Transportation");
        private readonly TransportationConfigurationService m_Service;

        public TransportationConfigurationServiceTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Transportation].[CollectionNoteConfiguration] (CollectionNoteConfigurationID GUID, SiteID GUID, HeaderContent BLOB, " +
                           "FooterContent BLOB, IncludeDriverPhoto BOOLEAN, SuppressConsigneeDetails BOOLEAN, SuppressShipperDetails BOOLEAN, IncludeTradingConditions BOOLEAN)");
                db.Execute("CREATE TABLE [Transportation].[ConsignmentSecurityDeclarationConfiguration] (ConsignmentSecurityDeclarationConfigurationID GUID, SiteID GUID, " +
                           "HeaderContent BLOB, RegulatedAgentCategory TEXT, Country TEXT, [Identity] TEXT, ExpiryDate DATETIME)");
                // Holds category codes and descriptions; the declaration test inserts its row here
                // before saving.
                db.Execute("CREATE TABLE [Transportation].[CsdRegulatedEntityCategory] (CsdRegulatedEntityCategoryID GUID, Code TEXT, Description TEXT)");
            }

            m_Service = new TransportationConfigurationService(new DataProvider(m_Databases), null, new NoLookups());
        }

        /// <summary>
        /// Returns no entities for any type or query, so nothing the service asks for through
        /// lookups is found.
        /// </summary>
        private sealed class NoLookups : ISequoiaEntityLookupService
        {
            public IEnumerable<ISequoiaEntity> Lookup(Type entityType, ISequoiaQuery filterQuery)
            {
                return new ISequoiaEntity[0];
            }
        }

        [Fact]
        public void CollectionNoteConfigurationIsAddedThenUpdatedForTheSite()
        {
            var site = new EntityIdentifierDto { EntityId = Guid.NewGuid() };

            m_Service.SaveCollectionNoteDetails(new SaveCollectionNoteDetailsRequest
                {
                    SiteIdentity = site,
                    Configuration = new CollectionNoteConfigurationDto { HeaderContent = new byte[] { 1 }, IncludeDriverPhoto = true }
                });
            // The second save for the site sets a new header and the shipper flag but leaves
            // IncludeDriverPhoto false.
            m_Service.SaveCollectionNoteDetails(new SaveCollectionNoteDetailsRequest
                {
                    SiteIdentity = site,
                    Configuration = new CollectionNoteConfigurationDto { HeaderContent = new byte[] { 2 }, SuppressShipperDetails = true }
                });
            var saved = m_Service.GetCollectionNoteConfiguration(new GetCollectionNoteConfigurationRequest { SiteIdentity = site }).CollectionNoteConfiguration;

            Assert.Equal(new byte[] { 2 }, saved.HeaderContent);
            Assert.True(saved.SuppressShipperDetails);
            // The IncludeDriverPhoto value from the first save is false after the second, so a
            // save replaces every field instead of merging with the stored row.
            Assert.False(saved.IncludeDriverPhoto);
            // A site with no saved configuration gives a null configuration in the response.
            Assert.Null(m_Service.GetCollectionNoteConfiguration(new GetCollectionNoteConfigurationRequest { SiteIdentity = new EntityIdentifierDto { EntityId = Guid.NewGuid() } }).CollectionNoteConfiguration);
        }

        [Fact]
        public void ConsignmentSecurityDeclarationConfigurationKeepsTheSiteAndCategory()
        {
            var site = new EntityIdentifierDto { EntityId = Guid.NewGuid() };
            using (var db = m_Databases.GetDatabase())
            {
                // The RA category row must exist so the saved code can be read back with its
                // description.
                db.Execute("INSERT INTO [Transportation].[CsdRegulatedEntityCategory] VALUES (@0, 'RA', 'Regulated Agent')", Guid.NewGuid());
            }

            m_Service.SaveConsignmentSecurityDeclarationConfiguration(new SaveConsignmentSecurityDeclarationConfigurationRequest
                {
                    ConsignmentSecurityDeclarationConfiguration = new ConsignmentSecurityDeclarationConfigurationDto { Site = site, CsdRegulatedEntityCategoryCode = "RA", Identity = "GB/RA/1234" }
                });
            var saved = m_Service.GetConsignmentSecurityDeclarationSiteConfiguration(new GetConsignmentSecurityDeclarationSiteConfigurationRequest { SiteIdentifier = site })
                .ConsignmentSecurityDeclarationConfiguration;

            Assert.Equal(site.EntityId, saved.Site.EntityId);
            // The configuration was saved without an Id; getting a non-empty one back shows the
            // save assigned it.
            Assert.NotEqual(Guid.Empty, saved.ConsignmentSecurityDeclarationConfigurationDtoId);
            Assert.Equal("RA", saved.CsdRegulatedEntityCategoryCode);
            // The description comes from the category row inserted above, since the lookup stub
            // returns nothing.
            Assert.Equal("Regulated Agent", saved.CsdRegulatedEntityCategoryDescription);
            Assert.Equal("GB/RA/1234", saved.Identity);
        }
    }
}
