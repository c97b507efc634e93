using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using PetaPoco;
using Xunit;

namespace Backend.Tests.TransportationPetaPoco
{
    public class AirWaybillTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Transportation");

        public AirWaybillTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                foreach (var pocoType in new[] { typeof(AirWaybillPoco), typeof(AirWaybillOtherChargePoco), typeof(AirWaybillRatingLinePoco),
                                                 typeof(AirWaybillFwbInformationPoco), typeof(AirWaybillFwbAddressPoco) })
                {
                    // the table of the POCO, its key column the table's primary key as in the Sequoia database
                    var poco = PocoData.ForType(pocoType);
                    var columns = poco.Columns.Keys.Select(c => "[" + c + "]" + (string.Equals(c, poco.PrimaryKey, StringComparison.OrdinalIgnoreCase) ? " PRIMARY KEY" : ""));
                    db.Execute("CREATE TABLE " + poco.TableName + " (" + string.Join(", ", columns) + ")");
                }
            }
        }

        [Fact]
        public void ALoadedAirWaybillWithAnFwbShipperAddressCanBeUpdated()
        {
            var airWaybillId = Guid.NewGuid();
            var shipperId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Insert(new AirWaybillPoco { AirWaybillId = airWaybillId, AirWaybillMaster = "12345675", CreatedOn = new DateTime(2024, 5, 1) });
                db.Insert(new AirWaybillFwbAddressPoco { AirWaybillFwbAddressId = shipperId, Name = "Shipper Ltd", Country = "GB" });
                db.Insert(new AirWaybillFwbInformationPoco { AirWaybillFwbInformationId = Guid.NewGuid(), AirWaybillId = airWaybillId, ShipperId = shipperId });
            }
            var provider = new DataProvider(m_Databases);

            var airWaybill = provider.GetAirWaybill(airWaybillId);
            airWaybill.FwbInformation.ShipperFwbAddress.Name = "Shipper Limited";
            provider.UpdateAirWaybill(airWaybill);

            var updated = provider.GetAirWaybill(airWaybillId);
            Assert.Equal(shipperId, updated.FwbInformation.ShipperFwbAddress.AirWaybillFwbAddressId);
            Assert.Equal("Shipper Limited", updated.FwbInformation.ShipperFwbAddress.Name);
        }
    }
}
