/*
 * Runs the client update host: on start it raises the thread pool minimum, builds one Unity
 * container, then opens one ServiceHost per entry in HostedServices, keyed by its description.
 * Each host's contract type is registered in the shared container, and handlers log the host's
 * lifecycle events. On stop the stored hosts are closed one by one and the map is cleared, so a
 * repeated stop does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.ClientUpdateService
{
  public class ClientUpdateServiceHost : HybridConsoleApplicationWindowsService
  {
    /// <summary>
    /// Hosts keyed by HostedService.Description; null before OnStart and after StopServices.
    /// </summary>
    private Dictionary<string, ServiceHost> m_Services;
    private IUnityContainer m_UnityContainer;

    private static void Main(string[] args)
    {
      // Hands the host type, its installer type and a fixed named string to the base class Run
      // method.
      Run<ClientUpdateServiceHost, ClientUpdateServiceInstaller>("Global\\{{365DA9F0-79CC-4473-96CD-1327993920C3}}");
    }

    protected override void OnStart(string[] args)
    {
      try
        {
          Logger.Info("Sequoia Client Update Service");
          Logger.Info("Initialising services...");

          int workerThreads;
          int completionPortThreads;
          // Setting the minimum to the current maximum lets the pool create threads on demand up
          // to that limit instead of growing slowly under a burst of calls.
          ThreadPool.GetMaxThreads(out workerThreads, out completionPortThreads);
          ThreadPool.SetMinThreads(workerThreads, completionPortThreads);

          Logger.InfoFormat(
            "Max threads set to: {0}, Max completion port threads set to: {1}",
            workerThreads,
            completionPortThreads);
          //initialize injection container.
          InitialiseInjectionContainer();

          //initialize services.
          m_Services = new Dictionary<string, ServiceHost>();
          // The container must exist before this point, since InitialiseService registers into it.
          // A duplicate Description makes Add throw, and a failed start also throws out of
          // OnStart, leaving hosts opened earlier in m_Services.
          HostedServices.Services.ForEach(
            service => m_Services.Add(service.Description, StartService(service)));
          Logger.Info("Services started");
          Logger.Info("------------------------------------------------------");
        }
      catch (Exception ex)
        {
          Logger.Error(x => x.Message("Error in OnStart Job Service").Exception(ex));
          throw;
        }
    }

    private ServiceHost StartService(HostedService service)
    {
      try
        {
          Logger.InfoFormat("Starting [{0}] service...", service.Description);
          ServiceHost host = InitialiseService(service);
          host.Open();
          Logger.InfoFormat("Service [{0}] started...", service.Description);
          return host;
        }
      catch (Exception ex)
        {
          Logger.ErrorFormat("Error while starting [{0}] service", ex, service.Description);
          throw;
        }
    }

    private ServiceHost InitialiseService(HostedService service)
    {
      // Maps the contract to its implementation in the shared container, then builds the host from
      // the same container and the service type; the host is returned unopened.
      m_UnityContainer.RegisterType(service.ContractType, service.ServiceType);
      var host = new UnityServiceHost(m_UnityContainer, service.ServiceType);
      host.Opening += OnHostOpening;
      host.Opened += OnHostOpened;
      host.Closing += OnHostClosing;
      host.Closed += OnHostClosed;
      host.Faulted += OnHostFaulted;
      return host;
    }

    private void InitialiseInjectionContainer()
    {
      Logger.Debug("Initializing injection container...");
      m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");
      Logger.Debug("Injection container initialized.");
    }

    protected override void OnStop()
    {
      try
        {
          StopServices();
        }
      catch (Exception ex)
        {
          Logger.Error("Error in OnStop Client Update Service", ex);
          throw;
        }
    }

    private void StopServices()
    {
      if (m_Services == null)
        return;
      Logger.Info("Stopping services...");
      // ToList takes a snapshot of the pairs, and StopService catches its own errors, so one
      // failing Close does not keep the remaining hosts from closing.
      m_Services.ToList().ForEach(kvp => StopService(kvp.Value, kvp.Key));
      // Clearing the field makes a later stop return at the null check.
      m_Services = null;
      Logger.Info("Services stopped");
    }

    private void StopService(ServiceHost serviceHost, string description)
    {
      try
        {
          Logger.InfoFormat("Stopping [{0}] service...", description);
          if (serviceHost != null)
            serviceHost.Close();
          Logger.InfoFormat("Service [{0}] stopped", description);
        }
      catch (Exception ex)
        {
          Logger.ErrorFormat("There was an error whiles stopping service:[{0}]", ex, description);
        }
    }

    private static void OnHostFaulted(object sender, EventArgs e)
    {
      Logger.ErrorFormat("{0} Faulted", sender);
    }

    private static void OnHostClosed(object sender, EventArgs e)
    {
      Logger.InfoFormat("{0} Service is shutdown.", sender);
    }

    private static void OnHostClosing(object sender, EventArgs e)
    {
      Logger.InfoFormat("{0} Closing connections...", sender);
    }

    private static void OnHostOpened(object sender, EventArgs e)
    {
      Logger.InfoFormat("{0} Listening on:", sender);
      // Only ServiceHost senders have dispatchers to list; any other sender just gets the header
      // line.
      var serviceHost = sender as ServiceHost;
      if (serviceHost == null)
        return;

      foreach(var channelDispatcher in serviceHost.ChannelDispatchers)
        {
          // Each channel dispatcher's listener address is logged on its own tab-indented line.
          Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
        }
    }

    private static void OnHostOpening(object sender, EventArgs e)
    {
      Logger.InfoFormat("{0} Opening connections...", sender);
    }
  }
}
