/*
 * Runs a gateway controller as a Windows service or console process, starting it when the service
 * starts and tearing it down when it stops. Each start goes through ReStartGateway, which builds a
 * fresh controller with settings that are read once and then cached. When the controller reports
 * Faulted, a one-shot timer waits the configured retry interval and then calls the same restart
 * path, which disposes the old controller before building a new one. The installer class registers
 * the process as a service that runs under NetworkService and depends on MSMQ.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.CcsukConfiguration;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    public class CcsukGatewayHost : HybridConsoleApplicationWindowsService
    {
        #region Private Fields

        /// <summary>
        /// Replaced on every restart and set to null by DestroyController, so a null value means no
        /// controller is running.
        /// </summary>
        private CcsukGatewayController m_Controller;
        /// <summary>
        /// Holds at most one pending restart; non-null only between a Faulted report and the retry
        /// firing.
        /// </summary>
        private Timer m_ReconnectTimer;
        /// <summary>
        /// Filled on the first SetupSettings call and reused by every later restart, so
        /// configuration is only read once per process.
        /// </summary>
        private GatewaySettings m_Settings;
        #endregion
        #region Main Entry point

        [STAThread]
        private static void Main(string[] args)
        {
            // The install check only applies with fewer than two arguments; with two or more,
            // /install or /uninstall fall through to Run like any other arguments.
            if (args.Length < 2)
            {
                if(args.Contains("/install", StringComparer.OrdinalIgnoreCase) || args.Contains("/uninstall", StringComparer.OrdinalIgnoreCase))
                {
                    if(Environment.UserInteractive)
                    {
                        Console.WriteLine(Common.Properties.Resources.CannotNativelyInstallMessage);
                    }
                    return;
                }
            }
            Run<CcsukGatewayHost, CcsukGatewayHostInstaller>("Global\\{{4145a9a6-9ba2-4ada-7f19-9e9c00c5ca08}}");
        }

        #endregion

        #region Supervisor service entry points

        #region Overrides of HybridConsoleApplicationWindowsService

        protected override void OnStart(string[] args)
        {
            Logger.Info("Sequoia CCSUK Gateway");
            Logger.Info("Initialising gateway...");

            // The same method serves as the timer callback, which is why it takes an unused state
            // argument.
            ReStartGateway(null);
        }

        private void ReStartGateway(object state)
        {
            // Stopping the timer first disposes any pending one-shot restart, so a restart started
            // here is not followed by a second one from an older timer.
            StopReconnectTimer();
            CreateController();

            Logger.Info("Starting gateway...");
            m_Controller.Start();
            Logger.Info("------------------------------------------------------");
        }

        protected override void OnStop()
        {
            if (m_Controller != null)
            {
                Logger.Info("Stopping gateway...");
                DestroyController();
                Logger.Info("Gateway stopped...");
            }
        }

        #endregion
        #endregion

        #region Methods

        private void CreateController()
        {
            // Any existing controller is unsubscribed and disposed before a new one replaces it.
            if (m_Controller != null)
            {
                DestroyController();
            }

            SetupSettings();

            m_Controller = new CcsukGatewayController();
            // Subscribing here is what makes a Faulted report lead to StartReconnectTimer.
            m_Controller.CcsukGatewayStatusChanged += ControllerOnStatusChanged;
        }

        private void SetupSettings()
        {
            if (m_Settings == null)
            {
                m_Settings = new GatewaySettings();

                var ccsukGatewaySettings = new CcsukGatewaySettings();
                ccsukGatewaySettings.ReadSettings();

                // InjectFrom copies the values of properties whose names and types match from the
                // read settings into the private settings object.
                m_Settings.InjectFrom(ccsukGatewaySettings);
            }
            // The settings are logged on every call, including restarts that reuse the cached
            // values.
            Logger.Debug(x => x.Message("CCSUK Gateway Settings..."));
            Logger.Debug(x => x.Message("Host Address             : {0}", m_Settings.CcsukHostAddress));
            Logger.Debug(x => x.Message("Port                     : {0}", m_Settings.CcsukPort));
            Logger.Debug(x => x.Message("Connection Retry interval: {0}", m_Settings.ConnectionRetryInterval));
            Logger.Debug(x => x.Message("Host Mnemonic            : {0}", m_Settings.HostMnemonic));
            Logger.Debug(x => x.Message("Local Port               : {0}", m_Settings.LocalPort));
            Logger.Debug(x => x.Message("Participant Address      : {0}", m_Settings.ParticipantAddress));
            Logger.Debug(x => x.Message("Poll Interval            : {0}", m_Settings.PollInterval));
            Logger.Debug(x => x.Message("Receive Queue Name       : {0}", m_Settings.ReceiveQueueName));
            Logger.Debug(x => x.Message("Send Queue Name          : {0}", m_Settings.SendQueueName));
    }


        private void DestroyController()
        {
            // Unsubscribing before Dispose keeps status events raised while the controller is
            // being disposed from reaching ControllerOnStatusChanged and scheduling another
            // restart.
            try
            {
                if (m_Controller != null)
                {
                    m_Controller.CcsukGatewayStatusChanged -= ControllerOnStatusChanged;
                }
            }
            catch (Exception exception)
            {
                Logger.Debug(x => x.Message("Failed to unsubscribe event handlerStatusChanged. Not Critical").Exception(exception));
            }


            try
            {
                if (m_Controller != null)
                {
                    Logger.Info("Existing CCSUK gateway controller is being disposed of.");
                    m_Controller.Dispose();
                    Logger.Info("Existing CCSUK gateway controller has been disposed of.");
                }
            }
            catch (Exception exception)
            {
                Logger.Debug(x => x.Message("Failed to logoff").Exception(exception));
            }
            finally
            {
                // Clearing the field in finally means a controller whose Dispose throws is still
                // dropped, and the next CreateController starts from nothing.
                m_Controller = null;
            }
        }

        private void ControllerOnStatusChanged(object sender, CcsukGatewayStatus ccsukGatewayStatus)
        {
            switch (ccsukGatewayStatus)
            {
                case CcsukGatewayStatus.NotRunning:
                    Logger.Info("Gateway is not running.");
                    break;
                case CcsukGatewayStatus.NotFaulted:
                    Logger.Info("Gateway is in it's default (not faulted) state.");
                    break;
                // CannotRun is only logged and does not schedule a restart; only Faulted leads to
                // a retry.
                case CcsukGatewayStatus.CannotRun:
                    Logger.Info("Somthing went wrong (possibly a log-on failure) and the gateway cannot run.");
                    break;
                case CcsukGatewayStatus.Faulted:
                    Logger.Info(x=>x.Message("Detected a state that requires the gateway controller to be recreated:[{0}]", ccsukGatewayStatus));
                    StartReconnectTimer();
                    break;
                default:
                    // Any status value outside the four handled cases throws instead of being
                    // ignored.
                    throw new ArgumentOutOfRangeException("ccsukGatewayStatus");
            }
        }

        private void StartReconnectTimer()
        {
            StopReconnectTimer();

            // ConnectionRetryInterval is read as seconds, so a value of 30 gives 30000 ms.
            // Convert.ToInt32 throws OverflowException when the result exceeds the int range,
            // which happens above about 2,147,483 seconds.
            int milliseconds = Convert.ToInt32(TimeSpan.FromSeconds(m_Settings.ConnectionRetryInterval).TotalMilliseconds);
            Logger.Info(x=>x.Message("Will reconnect in {0}ms", milliseconds));
            // A period of Timeout.Infinite makes the timer fire once, after the due time, and run
            // ReStartGateway on a thread-pool thread.
            m_ReconnectTimer = new Timer(ReStartGateway, null, milliseconds, Timeout.Infinite);
        }

        private void StopReconnectTimer()
        {
            // Does nothing when no timer is pending, so restarts and reschedules can call it at
            // any time.
            if (m_ReconnectTimer != null)
            {
                m_ReconnectTimer.Dispose();
                m_ReconnectTimer = null;
            }
        }
        #endregion
        #region Private Class

        /// <summary>
        /// Properties are filled by name from CcsukGatewaySettings, so renaming one here without
        /// the same change there leaves it at its default value.
        /// </summary>
        private class GatewaySettings
        {
            public string CcsukHostAddress { get; set; }

            public int CcsukPort { get; set; }

            public int LocalPort { get; set; }

            public string HostMnemonic { get; set; }
            public string ParticipantAddress { get; set; }

            public string SendQueueName { get; set; }

            public string ReceiveQueueName { get; set; }

            public int PollInterval { get; set; }

            public int ConnectionRetryInterval { get; set; }
        }

        #endregion

    }

    [RunInstaller(true)]
    public class CcsukGatewayHostInstaller : Installer
    {
        public CcsukGatewayHostInstaller()
        {
            var serviceProcessInstaller = new ServiceProcessInstaller();
            // The built-in NetworkService account needs no credentials, so the user name and
            // password stay null.
            serviceProcessInstaller.Account = ServiceAccount.NetworkService;
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;


            var serviceInstaller = new ServiceInstaller();

            serviceInstaller.Description = Common.Properties.Resources.DormelioGatewayHostInstallerServiceInstallerDescription;
            // This fixed name identifies the installed service; changing it installs a separate
            // service next to any one already registered.
            serviceInstaller.ServiceName = "asmccsukgw";
            serviceInstaller.DisplayName = Common.Properties.Resources.DormelioGatewayHostInstallerServiceInstallerDisplayName;
            // The service control manager starts MSMQ before this service and will not start this
            // service without it.
            serviceInstaller.ServicesDependedOn = new[]
            {"MSMQ"};

            Installers.AddRange(new Installer[]
            {serviceProcessInstaller, serviceInstaller});
        }
    }
}
