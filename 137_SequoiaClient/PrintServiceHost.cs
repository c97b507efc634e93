/*
 * Runs the print service by pulling a PrintClientService from a Unity container and hosting that
 * one object in a WCF ServiceHost. OnStart builds and opens the host, and OnStop closes it. The
 * m_PrintServiceHost field links the two. The host's lifecycle events only write log lines.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
  public class PrintServiceHost : HybridConsoleApplicationWindowsService
  {
    private ServiceHost m_PrintServiceHost;

    private static void Main(string[] args)
    {
      Run<PrintServiceHost, PrintServiceHostInstaller>("Global\\{2d6775f4-0772-487b-9df9-9ea000fe09aa}");
    }

    static PrintServiceHost() {
      // A static constructor runs before Main, so this flag is already set when Run starts the
      // service.
      IsLicensable = false;
    }

    protected override void OnStart(string[] args) {
      Logger.Info("Sequoia Print Service");

      Logger.Info("Initialising print service...");

      var printClientService = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll").Resolve<PrintClientService>();

      // The host is opened inside InitialiseService. If Open throws, this field is never assigned.
      m_PrintServiceHost = InitialiseService(printClientService);

      Logger.Info("Binding print service up to reporting client...");   
      
      // Prints "Client is not null" when a singleton is present, and "Client is  null" (with two
      // spaces) when it is absent.
      Logger.Info(string.Format("Client is {0} null", m_PrintServiceHost.SingletonInstance == null ? string.Empty : "not")); 

      Logger.Info("------------------------------------------------------");
    }

    /// <summary>
    /// Initialises the service.
    /// </summary>
    /// <param name="service">The service.</param>
    /// <returns>An instance of the <see cref="ServiceHost"/> object.</returns>
    /// <exception cref="InvalidOperationException">A Service with the current configuration cannot be started.</exception> 
    private static ServiceHost InitialiseService(object service) {
      ServiceHost serviceHost = new ServiceHost(service);

      // The handlers are attached before Open so that Opening and Opened fire for this first open.
      serviceHost.Opening += OnOpening;
      serviceHost.Opened += OnOpened;
      serviceHost.Closing += OnClosing;
      serviceHost.Closed += OnClosed;
      serviceHost.Faulted += OnFaulted;
      serviceHost.Open();

      return serviceHost;
    }

    private static void OnFaulted(object sender, EventArgs e) {
      Logger.Error(string.Format("{0} Faulted", sender));
    }

    private static void OnClosed(object sender, EventArgs e) {
      Logger.Info(string.Format("{0} Service is shutdown.", sender));
    }

    private static void OnClosing(object sender, EventArgs e) {
      Logger.Info(string.Format("{0} Closing connections...", sender));
    }

    private static void OnOpened(object sender, EventArgs e) {
      Logger.Info(string.Format("{0} Listening on:", sender));

      var typedSender = sender as ServiceHost;
      if (typedSender == null) {
        return;
      }

      // Logs one listener address for each channel dispatcher the opened host created.
      foreach (var uri in typedSender.ChannelDispatchers) {
        Logger.Info(string.Format("  {0}", uri.Listener.Uri));
      }
    }

    private static void OnOpening(object sender, EventArgs e) {
      Logger.Info(string.Format("{0} Opening connections...", sender));
    }

    protected override void OnStop()
    {
      // The field stays null if OnStart failed before assigning it, so Close is only called on a
      // created host.
      if (m_PrintServiceHost != null)
      {
        m_PrintServiceHost.Close();
      }
    }
  }
}
