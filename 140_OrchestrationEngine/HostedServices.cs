/*
 * Lists the WCF services the gateway host starts. Each entry pairs an implementation type, which
 * is resolved from the dependency container, with its contract type and a description. The host
 * walks this list in order at start-up and keys each opened ServiceHost by its Description.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Service.Contracts.OrchestrationEngineService.ServiceContracts;

namespace CYRETIX.Sequoia.OrchestrationEngine
{
    internal static class HostedServices
    {
        public static List<HostedService> Services { get; set; }

        static HostedServices()
        {
            // The static constructor builds this list once. Description must be unique across
            // entries, because the host adds each opened host to a dictionary keyed by it, and a
            // duplicate key makes that add throw.
            Services = new List<HostedService>
            {
                new HostedService 
                { 
                    ServiceType=typeof(OrchestrationEngineServiceEx), 
                    Description = "OrchestrationEngineServiceEx", 
                    ContractType = typeof(IOrchestrationEngineServiceEx) 
                },
                new HostedService 
                { 
                    ServiceType=typeof(OrchestrationService), 
                    Description = "OrchestrationService",
                    ContractType = typeof(IOrchestrationService) 
                }
            };
        }
    }

    internal class HostedService
    {
        public string Description { get; set; }
        public Type ServiceType { get; set; }
        public Type ContractType { get; set; }
    }
}
