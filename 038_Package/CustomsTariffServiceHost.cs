/*
 * Runs the customs tariff WCF service as a Windows service or console application, and can stop
 * itself once a day at a configured time. OnStart raises the thread pool minimums to the maximums,
 * builds the Unity container and checks the licence. It then creates the service host, adds
 * extensions named by attributes on the service class, and opens it. When daily shutdown is
 * enabled, the hhmm setting is parsed into the hour and minute fields, and GetInterval uses them
 * to arm the timer; the timer's handler calls Stop, and OnStop closes the host and ends the
 * process.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Timers;
using CYRETIX.Common;
using CYRETIX.Common.Licensing;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Unity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;
using System.Diagnostics;
using CYRETIX.Sequoia.CustomsTariffService.Properties;

namespace CYRETIX.Sequoia.CustomsTariffService
{
	public class CustomsTariffServiceHost : HybridConsoleApplicationWindowsService
	{
		/// <summary>
		/// Filled by FetchShutdownHourAndMinute and read by GetInterval, so parsing must succeed
		/// before the interval is computed.
		/// </summary>
		private int m_DailyShutdownHour;
		private int m_DailyShutdownMinute;
		private IUnityContainer m_UnityContainer;
		private ServiceHost m_ServiceHost;

		private static void Main(string[] args)
		{
			Run<CustomsTariffServiceHost, CustomsTariffServiceHostInstaller>(
				"Global\\{1FAE6C45-CDE1-4EF6-A176-61ED9E0831FC}");
		}

		/// <summary>
		/// Called to start the service 
		/// </summary>
		protected override void OnStart(string[] args)
		{
			try
			{
				Logger.Info("Sequoia Customs Tariff Service");
				Logger.Info("Initialising services...");

                int maxCompletionPortThreads;
                int maxWorkerThreads;

                // Setting the minimums equal to the maximums lets the pool create threads on
                // demand up to the cap, without the gradual thread injection it applies above the
                // minimum.
                ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxCompletionPortThreads);
                ThreadPool.SetMinThreads(maxWorkerThreads, maxCompletionPortThreads);

                Logger.InfoFormat("Max threads set to: {0}, Max completion port threads set to: {1}", maxWorkerThreads,
                                  maxCompletionPortThreads);

				// Must come before StartService, because InitialiseService registers the contract
				// in this container and AddExtensions resolves from it.
				InitialiseInjectionContainer();

				Logger.Info("Starting services...");
				
				StartService();

				Logger.Info("Services started");
				Logger.Info("------------------------------------------------------");

                // With daily shutdown off, start ends here with the host open and no timer armed.
                if (!Settings.Default.DailyShutdownRequired)
                {
                    return;
                }
                if (!FetchShutdownHourAndMinute())
                {
                    Logger.InfoFormat(
                        "Unable to set scheduled Daily Shutdown Timer,  DailyShutdownTime [{0}] is invalid, should be set as hhmm",
                            Settings.Default.DailyShutdownTime);
                    // The catch below logs and rethrows this, so start fails even though the host
                    // was opened above.
                    throw new ArgumentException();

                }
                Logger.Info("Setting up scheduled Daily Shutdown Timer");

                m_Timer.Elapsed += OnElapsedTime;
                // The interval is computed once, from the clock at start.
                m_Timer.Interval = GetInterval();
                m_Timer.Enabled = true;
                Logger.Info("Starting timer");
                m_Timer.Start();
                Logger.Info("Timer started");
            }
			catch (Exception exception)
			{
				Logger.Error("Error in OnStart Customs Tariff Service" , exception);
				throw;
			}
		}

        /// <summary>
        /// Returns milliseconds from now until the next shutdown time. For example, at 22:10 with
        /// the setting "0630", today's 06:30 has passed, so tomorrow's 06:30 is used and the result
        /// is 8h20m, which is 30,000,000 ms.
        /// </summary>
        private double GetInterval()
        {
            Logger.Info("Setting up scheduled Daily Shutdown Timer interval");
            var shutDownTime = DateTime.Now;
            var dateShutdownSet = new DateTime(shutDownTime.Year, shutDownTime.Month, shutDownTime.Day, m_DailyShutdownHour,
                    m_DailyShutdownMinute, 0);
            if (shutDownTime > dateShutdownSet)
            {
                dateShutdownSet = dateShutdownSet.AddDays(1);
            }
            Logger.InfoFormat("Scheduled Daily Shutdown Timer shutdown time set to {0} ", dateShutdownSet);
            var shutDownInterval = dateShutdownSet - shutDownTime;
            Logger.InfoFormat("Service will shutdown in hh:mm:ss {0}:{1}:{2} ", shutDownInterval.Hours, shutDownInterval.Minutes, shutDownInterval.Seconds);
            return shutDownInterval.TotalMilliseconds;
        }

	    /// <summary>
	    /// Accepts only a four-character string whose halves parse as an hour from 0 to 23 and a
	    /// minute from 0 to 59. For example, "0630" gives 6 and 30, while "2460" fails the range
	    /// check. The fields may already be assigned when false is returned.
	    /// </summary>
	    private bool FetchShutdownHourAndMinute()
	    {
	        string shutDownTime = Settings.Default.DailyShutdownTime;
            if (String.IsNullOrEmpty(shutDownTime) || shutDownTime.Length != 4)
                return false;
            
            try
            {
                m_DailyShutdownHour = Int32.Parse(shutDownTime.Substring(0, 2));
                m_DailyShutdownMinute = Int32.Parse(shutDownTime.Substring(2, 2));
            }
            catch (Exception)
            {
                return false;
            }

            if (m_DailyShutdownHour < 0 || m_DailyShutdownHour > 23 || m_DailyShutdownMinute < 0 ||
                m_DailyShutdownMinute > 59)
            {
                return false;
            }
	        return true;
	    }

        void OnElapsedTime(object source, ElapsedEventArgs e)
        {
             // A System.Timers.Timer repeats by default, so it is stopped first to keep it from
             // firing again after another interval.
             m_Timer.Stop();

            Logger.Info("Scheduled Daily Shutdown time has elapsed, about to shutdown service");
            Logger.Info("-------SHUTTING DOWN SERVICE---------------------------------------------");
            Stop();
        }

	    /// <summary>
		/// Called to stop the service
		/// </summary>
		protected override void OnStop()
		{
			// Close waits up to 30 seconds for the host to finish closing.
			var timeout = TimeSpan.FromMilliseconds(30000);
			try
			{
				Logger.Info("Stopping Customs Tariff service...");

				// The host is null if start failed before InitialiseService returned.
				m_ServiceHost?.Close(timeout ); 
				
				Logger.InfoFormat("Customs Tariff Service stopped");
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message(
					"There was an error while stopping Customs Tariff Service").Exception(exception));
			}
			finally
			{
				Logger.Info("Calling Environment.Exit(1) to forcefully kill Customs Tariff service...");
				// Runs whether Close succeeds or throws, so the process always ends here with exit
				// code 1.
				Environment.Exit(1);
			}
		}

		/// <summary>
		/// Initializes the injection container, this should only be called once in the lifetime of the service instance.
		/// </summary>
		private void InitialiseInjectionContainer()
		{
			Logger.Debug("Initializing injection container...");

		    m_UnityContainer = new UnityContainerFactory().GetContainer("OneContainerToRuleThemAll");

			var licenceReader = new LicenseReader();

			// An invalid licence throws before the host is created; OnStart logs and rethrows the
			// exception.
			if (!licenceReader.IsValid)
			{
				throw new ApplicationException("Invalid License");
			}

            // The container-controlled lifetime hands back this same reader instance on every
            // resolve.
            m_UnityContainer.RegisterInstance(licenceReader, new ContainerControlledLifetimeManager());

		    Logger.Debug("Injection container initialized.");
		}


		private void StartService()
		{
			try
			{
				Logger.Info("Starting Customs Tariff service...");

                // Extensions must be added to the host before Open is called.
                m_ServiceHost = InitialiseService();
                AddExtensions();
				m_ServiceHost.Open();

				Logger.Info("Customs Tariff Service started...");
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message("Error while starting Customs Tariff service")
					.Exception(exception));
				throw;
			}
		}

        private void AddExtensions()
        {
            // Reads the attributes declared directly on the service class, since inherited
            // attributes are excluded.
            var attributes = typeof(CustomsTariffService).GetCustomAttributes(false).Where(
                attribute => attribute.GetType().IsAssignableFrom(typeof(ServiceHostExtensionAttribute)));

            // ExtensionType is read by reflection, and Distinct ensures each extension type is
            // resolved and added only once.
            var extensionTypes = attributes.Select(attribute => typeof(ServiceHostExtensionAttribute).GetProperty("ExtensionType").GetValue(attribute, null) as Type).Distinct().ToList();
            foreach (var extensionType in extensionTypes)
            {
                // Resolving through the container lets Unity supply the extension's own
                // dependencies.
                var serviceHostExtension = m_UnityContainer.Resolve(extensionType) as IExtension<ServiceHostBase>;
                m_ServiceHost.Extensions.Add(serviceHostExtension);
            }
        }

        /// <summary>
        /// Associates the interface with the concrete implementation and returns a new ServiceHost
        /// </summary>
        private ServiceHost InitialiseService()
        {
            // The contract is registered before the host is built from the same container.
            m_UnityContainer.RegisterType(typeof(ICustomsTariffService), typeof(CustomsTariffService));
            
            // Setup the service host
            var serviceHost = new UnityServiceHost(m_UnityContainer, typeof(CustomsTariffService));

            // Attach logging to service events
            serviceHost.Opening += OnHostOpening;
            // These handlers only write to the log and do not change host state.
            serviceHost.Opened += OnHostOpened;
            serviceHost.Closing += OnHostClosing;
            serviceHost.Closed += OnHostClosed;
            serviceHost.Faulted += OnHostFaulted;

            return serviceHost;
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
			
			// The Opened handler lists addresses only when the sender is a ServiceHost.
			var serviceHost = sender as ServiceHost;
			if (serviceHost == null) return;

			foreach (var channelDispatcher in serviceHost.ChannelDispatchers)
			{
				// Logs one line for each channel dispatcher's listener URI.
				Logger.InfoFormat("\t{0}", channelDispatcher.Listener.Uri);
			}
		}


		private static void OnHostOpening(object sender, EventArgs e)
		{
			Logger.InfoFormat("{0} Opening connections...", sender);
		}

        /// <summary>
        /// A single timer per host instance; OnStart attaches its handler and arms it.
        /// </summary>
        private readonly System.Timers.Timer m_Timer = new System.Timers.Timer();
	}
}
