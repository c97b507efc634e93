using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.IcsDeclarationBuilder
{
    public class IcsHousePopulatorTests
    {
        [Fact]
        public void PopulateFromCdsDeclaration_gives_the_house_the_vehicle_at_departure_as_a_passive_border_means_of_type_30()
        {
            var domainEntities = new DomainEntitiesProvider(new UnityContainer());
            var cdsDeclaration = domainEntities.CreateSequoiaEntity<ICdsDeclaration>();
            cdsDeclaration.TransportIdentityOnDeparture = " AB12CDE ";
            cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
            var house = domainEntities.CreateSequoiaEntity<IIcsHouseConsignment>();
            house.GoodsShipment = domainEntities.CreateSequoiaEntity<IIcsGoodsShipment>();
            house.GoodsShipment.PassiveBorderTransportMeans = new List<IIcsPassiveBorderTransportMeans>();

            new IcsHousePopulator(null, null, domainEntities, null, null, null).PopulateFromCdsDeclaration(house, cdsDeclaration, 1);

            var means = Assert.Single(house.GoodsShipment.PassiveBorderTransportMeans);
            Assert.Equal(30, means.TypeOfIdentification);
            Assert.Equal("AB12CDE", means.IdentificationNumber);
        }
    }
}
