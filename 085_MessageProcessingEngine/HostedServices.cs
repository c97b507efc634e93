/*
 * Holds the fixed catalogue of message processors the engine hosts. Each entry pairs an
 * implementation type with the service contract it is registered under and a readable label. The
 * service host walks this list at start-up, registers each contract-to-implementation mapping in
 * its container and opens one host per entry, keyed by the label.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Mpe.Ncts;
using CYRETIX.Sequoia.Mpe.Exports;
using CYRETIX.Sequoia.Mpe.Quanebex;
using CYRETIX.Sequoia.Mpe.Cds;
using Cyretix.Sequoia.Mpe.Imports;
using CYRETIX.Sequoia.Mpe.Ics;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

namespace CYRETIX.Sequoia.MessageProcessingEngine
{
    internal static class HostedServices
    {
        public static List<HostedService> Services { get; set; }

        /// <summary>
        /// Runs once, before the first access to Services, so the list exists by the time the host
        /// starts. The order of the entries is the order in which the hosts are opened at start-up.
        /// </summary>
        static HostedServices()
        {
            Services = new List<HostedService>
                           {
                               new HostedService
                                   {ServiceType = typeof(QuanebexMessageProcessor), ContractType = typeof(IQuanebexMessageProcessingService), Description = "Quanebex Message Processor"},
                               new HostedService
                                   {ServiceType = typeof(ExportMessageProcessor), ContractType = typeof(IExportMessageProcessingService), Description = "Export Message Processor"},
                               new HostedService
                                   {ServiceType = typeof(NctsMessageProcessingService), ContractType = typeof(INctsMessageProcessingService), Description = "Ncts Message Processing Service"},
                               new HostedService
                                   {ServiceType = typeof(CdsMessageProcessor), ContractType = typeof(ICdsMessageProcessingService), Description = "CDS Message Processor"},
                               new HostedService 
                                   { ServiceType = typeof(ImportMessageProcessor), ContractType = typeof(IImportMessageProcessingService), Description = "Import Message Processor"},
                               new HostedService
                                   { ServiceType = typeof(IcsMessageProcessor), ContractType = typeof(IIcsMessageProcessingService), Description = "ICS Message Processor" }
                           };
        }
    }

    internal class HostedService
    {
        /// <summary>
        /// Used as the dictionary key and log label for the opened host, so each entry needs a
        /// distinct value; a repeated value makes start-up throw.
        /// </summary>
        public String Description { get; set; }
        public Type ServiceType { get; set; }
        public Type ContractType { get; set; }
    }
}
