/*
 * Lists the WCF services the client update host opens at start, each pairing a service
 * implementation with its contract and a name.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.ClientDownloadService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.UpdateLauncher.ServiceContracts;

namespace CYRETIX.Sequoia.ClientUpdateService
{
  internal static class HostedServices
  {
    static HostedServices()
    {
      // Description becomes the host dictionary key, so each must be unique; ContractType is
      // registered to ServiceType in the container.
      Services = new List<HostedService>
        {
          new HostedService
            {
              ServiceType = typeof(UpdateLauncherService.UpdateLauncherService),
              Description = "UpdateLauncher",
              ContractType = typeof(IUpdateLauncherService)
            },
          new HostedService
            {
              ServiceType = typeof(ClientDownloadService.ClientDownloadService),
              Description = "ClientDownload",
              ContractType = typeof(IClientDownloadService)
            },
        };
    }
    /// <summary>
    /// Has a public setter, so replacing the list before OnStart changes which services start.
    /// </summary>
    public static List<HostedService> Services { get; set; }
  }

  internal class HostedService
  {
    public string Description { get; set; }
    public Type ServiceType { get; set; }
    public Type ContractType { get; set; }
  }
}
