using System;
using System.Timers;
using System.ServiceProcess;
using System.Configuration.Install;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

using FensaFen.Util;
using FensaFen.Persistence.Server;

namespace CYRETIX.Sequoia.BusinessObjectService
{
    public class BusinessObjectServiceHost : HybridConsoleApplicationWindowsService
    {
        private static void Main(string[] args)
        {
            // Single instance enforcer - if not already running as a single instance.
            Run<BusinessObjectServiceHost, BusinessObjectServiceHostInstaller>(@"Global\{{5C9106FD-E175-41E0-A080-CFC3BE5B0009}}");
        }

		/// <summary>
		/// Setup publishing of iTrace messages to CYRETIX logger.
		/// </summary>
		private void SetupDevForceTraceOutput()
		{
			TraceSubscriber ts = TraceSubscriber.CreateInstance();
			ts.StartSubscription(TracePublisher.LocalInstance);
			ts.Publish += (o, e) =>
			{
				Logger.Debug(e.TraceMessage.Message);
			};

			if (!CommandLineArgs.IsParameterPresent("remoteTrace")) { return; }
			TracePublisher.LocalInstance.MakeRemotable();
		}

        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia Business Object Service");
            Logger.Info("Initialising Business Object Service...");

			// Adds publishing of iTrace messages to CYRETIX logger.
			SetupDevForceTraceOutput();

            switch (FensaFenConfig.Instance.Remoting.CommunicationsTechnology)
            {
                case CommunicationsTechnology.DotNetRemoting:
                    PersistenceServiceConfigurator.Start(false);  // Start using DotNetRemoting
                    break;
                case CommunicationsTechnology.WindowsCommunicationFoundation:
                    WcfPersistenceServiceConfiguratorWrapper.Start(false);  // Start using WCF
                    break;
                default:
                    Logger.Info("------------------------------------------------------");
                    break;
            }
        }

        protected override void OnStop()
        {
            try
            {
                switch (FensaFenConfig.Instance.Remoting.CommunicationsTechnology)
                {
                    case CommunicationsTechnology.DotNetRemoting:
                        PersistenceServiceConfigurator.Stop();  // Stop using DotNetRemoting
                        break;
                    case CommunicationsTechnology.WindowsCommunicationFoundation:
                        WcfPersistenceServiceConfiguratorWrapper.Stop(); // Stop using WCF
                        break;
                    default:
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                Logger.Debug(x => x.Message("NullReferenceException raised when Stop method called").Exception(ex));
                // Above exception is a known issue raised by FensaFen when Stop is called within this context
            }
        }
    }
}
