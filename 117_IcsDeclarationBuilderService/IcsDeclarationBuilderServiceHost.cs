/*
 * Runs the ICS declaration builder as a hosted WCF service, started through the base class's Run
 * with a global name and an installer type. OnStart raises the thread pool minimums, builds the
 * Unity container from configuration, initialises server-side validation on that container, then
 * opens the service host. The container must exist before validation setup and before
 * InitialiseService registers the service type on it. m_ServiceHost is shared between StartService
 * and OnStop. OnStop closes the host only if one was created. Host lifecycle events are wired to
 * static handlers that only log.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common.Unity;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationBuilderService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
  public class IcsDeclarationBuilderServiceHost : HybridConsoleApplicationWindowsService
  {
    /// <summary>
    /// Filled by InitialiseInjectionContainer during OnStart; both validation setup and the service
    /// host depend on it.
    /// </summary>
    private IUnityContainer m_UnityContainer;

    private ServiceHost m_ServiceHost;

    private static void Main(string[] args)
    {
      Run<IcsDeclarationBuilderServiceHost, IcsDeclarationBuilderServiceHostInstaller>(@"Global\{CC214F40-BF05-4EA7-9064-10CAEBEF0DA5}");
    }

    protected override void OnStart(string[] args)
    {
      try
      {
        Logger.Info("Sequoia ICS Declaration Builder Service");
        Logger.Info("Initialising service...");

        //Set number of threads
        int maxThreads, maxCompletionPortThreads;
        ThreadPool.GetMaxThreads(out maxThreads, out maxCompletionPortThreads);
        // Sets each minimum to the current maximum, so the pool creates threads on demand up to
        // that limit instead of throttling growth. For example, a maximum of 1000 worker threads
        // and 1000 completion port threads makes both minimums 1000.
        ThreadPool.SetMinThreads(maxThreads, maxCompletionPortThreads);
        Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxThreads, maxCompletionPortThreads);

        InitialiseInjectionContainer();
        // Constructed for its side effects on the container and then discarded; it must follow
        // InitialiseInjectionContainer because it needs m_UnityContainer set.
        new ValidationInitialiser(m_UnityContainer, ValidationRegistrationType.Server);

        Logger.Info("Starting service...");
        StartService();
        Logger.Info("Service started");
        Logger.Info("------------------------------------------------------");
        
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("Error in OnStart ICS Declaration Builder Service").Exception(ex));
        // Rethrows after logging so a failed start is reported to the caller rather than leaving a
        // half-started service.
        throw;
      }
    }

    protected override void OnStop()
    {
      try
      {
        Logger.Info("Stopping ICS Declaration Builder service...");
        // The host is null when OnStart failed before StartService assigned it.
        if (m_ServiceHost != null)
        {
          m_ServiceHost.Close();
        }
        Logger.InfoFormat("ICS Declaration Builder Service stopped");
      }
      catch (Exception exception)
      {
        // Stop errors are logged and not rethrown, so shutdown continues.
        Logger.Error(x => x.Message("There was an error while stopping ICS Declaration Builder Service").Exception(exception));
      }
    }


    #region Service Specific

    private void StartService()
    {
      try
      {
        Logger.Info("Starting ICS Declaration Builder service...");
        // Assigned before Open, so OnStop can still close the host even if Open throws.
        m_ServiceHost = InitialiseService();
        m_ServiceHost.Open();
        Logger.Info("ICS Declaration Builder Service started...");
      }
      catch (Exception exception)
      {
        Logger.Error(x => x.Message("Error while starting ICS Declaration Builder service").Exception(exception));
        throw;
      }
    }

    #endregion

    #region Common Service Host

    private void InitialiseInjectionContainer()
    {
      Logger.Debug("Initializing injection container...");

      // Build registrations from configuration file
      var containerFactory = new UnityContainerFactory();
      m_UnityContainer = containerFactory.GetContainer("OneContainerToRuleThemAll");

      Logger.Debug("Injection container initialized.");
    }

    private ServiceHost InitialiseService()
    {
      //need to tie down all services that we work with to
      //an implementation
      m_UnityContainer.RegisterType<IIcsDeclarationBuilderService, IcsDeclarationBuilderService>();

      var host = new UnityServiceHost(m_UnityContainer, typeof(IcsDeclarationBuilderService));

      // Handlers are attached before Open because Opening and Opened are raised during Open.
      host.Opening += OnHostOpening;
      host.Opened += OnHostOpened;

      host.Closing += OnHostClosing;
      host.Closed += OnHostClosed;

      host.Faulted += OnHostFaulted;
      return host;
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
      // The as-cast yields null for any other sender type, in which case no endpoints are listed.
      var serviceHost = sender as ServiceHost;
      if (serviceHost == null)
      {
        return;
      }
      // Logs one line per channel dispatcher with its listener's URI, giving the addresses the
      // host accepts calls on.
      foreach (ChannelDispatcher endPoint in serviceHost.ChannelDispatchers)
      {
        Logger.InfoFormat("\t{0}", endPoint.Listener.Uri);
      }
    }

    private static void OnHostOpening(object sender, EventArgs e)
    {
      Logger.InfoFormat("{0} Opening connections...", sender);
    }

    #endregion
  }
}
