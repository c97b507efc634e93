/*
 * Builds, once on first use of the class, the list of service implementation types, each paired
 * with its contract type and a description.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.ConfigurationService.Services;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.ConfigurationService
{
    /// <summary>
    /// The services that the configuration service host opens, one service host each.
    /// </summary>
    internal static class HostedServices
    {
        static HostedServices()
        {
            // There are two entries: the customs warehousing service under
            // IWarehouseConfigurationService, and the transportation service under
            // ITransportationConfigurationService.
            Services = new List<HostedService>
                {
                    new HostedService
                        {
                            ServiceType = typeof(CustomsWarehousingConfigurationService),
                            Description = "WarehouseConfiguration",
                            ContractType = typeof(IWarehouseConfigurationService)
                        },
                    new HostedService
                        {
                            ServiceType = typeof(TransportationConfigurationService),
                            Description = "TransportationConfiguration",
                            ContractType = typeof(ITransportationConfigurationService)
                        },
                };
        }

        /// <summary>
        /// The public setter lets a caller replace the whole list after the static constructor has
        /// filled it.
        /// </summary>
        public static List<HostedService> Services { get; set; }
    }

    /// <summary>
    /// Pairs an implementation type with the contract it is exposed under; nothing here checks that
    /// ServiceType implements ContractType.
    /// </summary>
    internal class HostedService
    {
        public string Description { get; set; }
        public Type ServiceType { get; set; }
        public Type ContractType { get; set; }
    }
}
