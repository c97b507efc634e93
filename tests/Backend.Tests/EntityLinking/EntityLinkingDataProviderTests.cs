using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco;
using Xunit;

namespace Backend.Tests.EntityLinking
{
    public class EntityLinkingDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("System", "Transportation");

        public EntityLinkingDataProviderTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [System].[ShipmentAirWaybill] (ShipmentAirWaybillID GUID, ShipmentID GUID, AirWaybillID GUID)");
                db.Execute("CREATE TABLE [Transportation].[AirWaybill] (AirWaybillID GUID, AirWaybillType INT)");
            }
        }

        private Guid AddAirWaybill(int type)
        {
            var id = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Transportation].[AirWaybill] VALUES (@0, @1)", id, type);
            }

            return id;
        }

        [Fact]
        public void AirWaybillsLinkedToAShipmentAreFoundByTypeAndUnlinked()
        {
            var provider = new DataProvider(m_Databases);
            var shipment = Guid.NewGuid();
            var master = AddAirWaybill(0);
            var house = AddAirWaybill(1);

            provider.LinkAirWaybillToShipment(master, shipment);
            provider.LinkAirWaybillToShipment(house, shipment);

            Assert.Equal(master, provider.GetMasterAirWaybillAssociatedToShipment(shipment));
            Assert.Equal(house, provider.GetHouseAirWaybillAssociatedToShipment(shipment));
            Assert.Equal(shipment, provider.GetShipmentAssociatedWithAirWaybill(house));

            provider.UnLinkAirWaybillFromShipment(house);
            Assert.Equal(Guid.Empty, provider.GetHouseAirWaybillAssociatedToShipment(shipment));
            Assert.Null(provider.GetShipmentAssociatedWithAirWaybill(house));
        }
    }
}
