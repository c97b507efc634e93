/*
 * Holds the static list of services that ReportEngineHost starts in OnStart after its
 * ReportingEngine host. The static constructor fills it with one entry that pairs the scheduled
 * report service implementation with its contract.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Reporting.Common;
using CYRETIX.Sequoia.Reporting.ScheduledReportService;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts;

namespace CYRETIX.Sequoia.Reporting.ReportEngine
{
    static class HostedServices
    {
        public static List<HostedService> Services { get; set; }

        static HostedServices()
        {
            Services = new List<HostedService>
                           {
                               new HostedService
                                   {
                                       // The host uses Description as its dictionary key, so two
                                       // entries with the same Description make Dictionary.Add
                                       // throw during start.
                                       Description = "ScheduledReportService",
                                       ServiceType = typeof(CYRETIX.Sequoia.Reporting.ScheduledReportService.ScheduledReportService),
                                       ContractType = typeof(CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.ServiceContracts.IScheduledReportService)
                                   }
                           };
        }
    }
}
