/*
 * Checks two ways IcsHousePopulator fills an ICS house consignment, using entities from a
 * DomainEntitiesProvider built on an empty container. The first test fills a house from a CDS
 * declaration and passes only the entity provider to the populator. The second fills a template
 * house from a shipment, and answers the entity-linking, shipment and CDS service clients with
 * fixed values keyed by method name. That chain runs from shipment to linked job, from job to CDS
 * declaration, and from the declaration's consignee to the house's buyer.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.IcsDeclarationBuilder
{
    public class IcsHousePopulatorTests
    {
        [Fact]
        public void PopulateFromCdsDeclaration_gives_the_house_the_vehicle_at_departure_as_a_passive_border_means_of_type_30()
        {
            // An empty container is enough here for the provider to create the entities the test
            // needs.
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var cdsDeclaration = domainEntities.CreateSequoiaEntity<ICdsDeclaration>();
            // Padded with spaces; the assertion below expects them trimmed.
            cdsDeclaration.TransportIdentityOnDeparture = " AB12CDE ";
            // An empty item list, so the populator has no declaration items to walk.
            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
            var house = domainEntities.CreateSequoiaEntity<IIcsHouseConsignment>();
            house.GoodsShipment = domainEntities.CreateSequoiaEntity<IIcsGoodsShipment>();
            // The list starts empty so the single means asserted below must come from the
            // populator.
            house.GoodsShipment.PassiveBorderTransportMeans = new List<IIcsPassiveBorderTransportMeans>();

            // Only the entity provider is supplied; this path is expected not to touch the other
            // dependencies.
            new IcsHousePopulator(null, null, domainEntities, null, null, null).PopulateFromCdsDeclaration(house, cdsDeclaration, 1);

            var means = Assert.Single(house.GoodsShipment.PassiveBorderTransportMeans);
            // Per the test's name, the transport identity at departure is stored as a passive
            // border means with identification type 30.
            Assert.Equal(30, means.TypeOfIdentification);
            Assert.Equal("AB12CDE", means.IdentificationNumber);
        }

        // A template house that has no goods shipment yet, built from a shipment whose job carries one CDS declaration:
        // the declaration's consignee becomes the house's buyer
        [Fact]
        public void PopulateFromShipmentForTemplateDeclaration_gives_a_house_without_goods_shipment_the_buyer_of_the_linked_cds_declaration()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var shipment = domainEntities.CreateSequoiaEntity<IShipment>();
            shipment.ShipmentCategory = domainEntities.CreateSequoiaEntity<IShipmentCategoryLookup>(Guid.NewGuid());
            shipment.Master = "MAWB123";
            var cdsDeclaration = domainEntities.CreateSequoiaEntity<ICdsDeclaration>();
            cdsDeclaration.MovementReferenceNumber = "22GB0000000000001";
            cdsDeclaration.DeclarationStatus = domainEntities.CreateSequoiaEntity<ICdsDeclarationStatusLookup>(Guid.NewGuid());
            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
            cdsDeclaration.Consignee = domainEntities.CreateSequoiaEntity<ICdsDeclarationParty>();
            cdsDeclaration.Consignee.Name = "Consignee Ltd";
            // The job that GetJobsLinkedToShipment returns for the shipment.
            var job = domainEntities.MakeEntityIdentifier<ICdsDeclaration>(Guid.NewGuid());
            // Each entry pairs a linking-service method name with the value it returns: one job
            // for the shipment, one CDS declaration for that job, and no offline export movement
            // reference numbers.
            var linking = AnsweringProxy.For<IEntityLinkingServiceClient>(new Dictionary<string, object>
            {
                { "GetJobsLinkedToShipment", new List<IEntityIdentifier> { job } },
                { "GetCdsDeclarationsLinkedToJob", new List<IEntityIdentifier> { domainEntities.MakeEntityIdentifier<ICdsDeclaration>(Guid.NewGuid()) } },
                { "GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob", new List<string>() }
            });
            var shipments = AnsweringProxy.For<IShipmentServiceClient>(new Dictionary<string, object> { { "GetShipment", shipment } });
            // GetDeclaration returns this declaration for any id, so the random id in the linking
            // answer does not need to match it.
            var cds = AnsweringProxy.For<ICdsDeclarationServiceClient>(new Dictionary<string, object> { { "GetDeclaration", cdsDeclaration } });
            // Created without a GoodsShipment, which is the case this test covers.
            var house = domainEntities.CreateSequoiaEntity<IIcsHouseConsignment>();

            new IcsHousePopulator(null, null, domainEntities, linking, shipments, cds)
                .PopulateFromShipmentForTemplateDeclaration(house, domainEntities.MakeEntityIdentifier<IShipment>(Guid.NewGuid()), 1);

            // The linked declaration's consignee becomes the buyer of the goods shipment the
            // populator created.
            Assert.Equal("Consignee Ltd", house.GoodsShipment.Buyer.Name);
            // The shipment's Master value becomes the transport document reference number.
            Assert.Equal("MAWB123", house.GoodsShipment.TransportDocumentReferenceNumber);
        }
    }
}
