/*
 * Checks that the shipment configuration service passes enterprise configuration through to its
 * data provider and maps it back out. The in-memory provider keeps the last saved record in one
 * field, so a get after a save round-trips the DTO through both of the service's mappings.
 */
using System;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Configuration.Shipment;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Xunit;

namespace Backend.Tests.ShipmentConfiguration
{
    public class ShipmentConfigurationServiceTests
    {
        private class InMemoryProvider : IShipmentConfigurationDataProvider
        {
            /// <summary>
            /// Null until the first save; each save replaces the record outright, whatever its id,
            /// so the provider holds at most one configuration.
            /// </summary>
            public IShipmentConfigurationData Saved;

            public IShipmentConfigurationData GetEnterpriseConfiguration()
            {
                return Saved;
            }

            public void SaveEnterpriseConfiguration(IShipmentConfigurationData shipmentConfigurationData)
            {
                Saved = shipmentConfigurationData;
            }
        }

        [Fact]
        public void SavedEnterpriseConfigurationIsReadBackUnderItsId()
        {
            var service = new ShipmentConfigurationService(new InMemoryProvider());
            var id = Guid.NewGuid();
            // Before any save, the provider returns null and the service passes that on as a null
            // configuration instead of failing.
            Assert.Null(service.GetEnterpriseConfiguration(new GetEnterpriseConfigurationRequest()).ShipmentEnterpriseConfiguration);

            service.SaveEnterpriseConfiguration(new SaveEnterpriseConfigurationRequest
            {
                ShipmentEnterpriseConfigurationDto = new ShipmentEnterpriseConfigurationDto
                {
                    ShipmentEnterpriseConfigurationId = id, DefaultJobReferenceAsHouseReference = true, LengthOfJobReference = 8, PaddingCharacter = "0"
                }
            });
            // A new request is used for the read; the get carries no id, so the single stored
            // record is the one returned.
            var read = service.GetEnterpriseConfiguration(new GetEnterpriseConfigurationRequest()).ShipmentEnterpriseConfiguration;

            // Every field set on the DTO is checked, so a property dropped by either mapping
            // direction fails one of these assertions.
            Assert.Equal(id, read.ShipmentEnterpriseConfigurationId);
            Assert.True(read.DefaultJobReferenceAsHouseReference);
            Assert.Equal(8, read.LengthOfJobReference);
            Assert.Equal("0", read.PaddingCharacter);
        }
    }
}
