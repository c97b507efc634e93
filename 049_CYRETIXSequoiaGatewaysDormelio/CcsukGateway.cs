/*
 * Keeps a session with the CCS-UK host open through a CcsukGatewayController, using one timer both
 * to poll while logged on and to retry after the session stops. LogOn records that the session is
 * wanted, builds the controller on demand and subscribes to its status events.
 * GatewayStatusChanged re-arms the timer from those events: on LoggedOn it uses the poll interval,
 * and on NotRunning it uses the retry interval, but only if the session is still wanted.
 * PollTimeout then either sends a poll or throws the old controller away and logs on again. Every
 * controller status is passed on unchanged to this class's StatusChanged subscribers.
 */
using System;
using System.Globalization;
using System.Threading;

using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common;
using CYRETIX.Sequoia.Gateways.Dormelio.Common.Properties;

namespace CYRETIX.Sequoia.Gateways.Dormelio
{
	/// <summary>
	/// Presents a ccsuk gateway
	/// </summary>
    public class CcsukGateway : ICcsukGateway, IDisposable
	{
		/// <summary>Handles all logging for this class.</summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(GatewayStatusChangedEventArgs));
        /// <summary>
        /// Null until the first LogOn and again after Dispose. PollTimeout replaces it with a fresh
        /// controller on each retry.
        /// </summary>
        private CcsukGatewayController m_Gateway;
        private readonly ICcsukGatewaySettings m_Settings;
        /// <summary>
        /// One timer serves both polling and retrying. The first SetPollTimeout creates it, and
        /// later calls only change its interval.
        /// </summary>
        private Timer m_PollTimer;
        /// <summary>
        /// Set by LogOn and cleared by LogOff or LogOnFailed. While false, NotRunning schedules no
        /// retry and PollTimeout does nothing in that state.
        /// </summary>
        private bool m_ShouldBeLoggedOn;
        private bool m_Disposed;

        public ICcsukGatewaySettings Settings
        {
            get
            {
                return m_Settings;
            }
        }

        public event EventHandler<GatewayStatusChangedEventArgs> StatusChanged;

        /// <summary>
        /// Does not connect to anything; it only stores and logs the settings. A null argument
        /// raises ArgumentException.
        /// </summary>
        public CcsukGateway(ICcsukGatewaySettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "settings");
            }

            m_Settings = settings;

            CcsukGateway.Logger.Info("CYRETIX CCS-UK Gateway (C) 2010.  All rights reserved.");
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Ccs-uk Host Address: {0}", settings.CcsukHostAddress));
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Remote Port: {0}", settings.CcsukPort));
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Connection Retry Interval: {0} seconds", settings.ConnectionRetryInterval));
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Poll Interval: {0} minutes", settings.PollInterval));
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Inbound Queue: {0}", settings.ReceiveQueueName));
            CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "Outbound Queue: {0}", settings.SendQueueName));
        }
     
        /// <summary>
        /// Adjusts the timer before forwarding the event, so the timer is already re-armed when
        /// subscribers see the status.
        /// </summary>
        private void GatewayStatusChanged(object sender, GatewayStatusChangedEventArgs e)
        {
            switch (e.Status)
            {
                case GatewayStatus.LoggedOn:
                    // PollInterval is in minutes and the timer takes seconds, so a value of 5
                    // gives 300 seconds, which is 300000 ms.
                    SetPollTimeout(Settings.PollInterval * 60);
                    break;
                case GatewayStatus.LogOnFailed:
                    // Clearing the flag here stops the NotRunning that follows a failed logon from
                    // scheduling endless retries.
                    m_ShouldBeLoggedOn = false;
                    break;
                case GatewayStatus.NotRunning:
                    if (m_ShouldBeLoggedOn)
                    {
                        CcsukGateway.Logger.Info(string.Format(CultureInfo.InvariantCulture, "------------------------Waiting {0} sec to retry.",Settings.ConnectionRetryInterval));
                        // ConnectionRetryInterval is already in seconds, so 30 gives 30000 ms. For
                        // any other status the timer keeps its last period.
                        SetPollTimeout(Settings.ConnectionRetryInterval);
                        
                    }
                    break;
            }

            OnStatusChanged(e);
        }

        /// <summary>
        /// Due time and period are equal, so the callback repeats at that interval. Calling Change
        /// on an existing timer restarts its countdown instead of adding a second timer.
        /// </summary>
        private void SetPollTimeout(int timeoutSeconds)
        {
            if (m_PollTimer == null)
            {
                m_PollTimer = new Timer(PollTimeout, null, timeoutSeconds * 1000, timeoutSeconds * 1000);
            }
            else
            {
                m_PollTimer.Change(timeoutSeconds * 1000, timeoutSeconds * 1000);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Only NotRunning and WaitingForData lead to any action.
        /// </summary>
        private void PollTimeout(object context)
        {
            switch (m_Gateway.Status)
            {
                case GatewayStatus.NotRunning:
                    if (!m_ShouldBeLoggedOn)
                    {
                        break;
                    }

                    // Unsubscribing first keeps late events from the old controller out of
                    // GatewayStatusChanged. With m_Gateway null, LogOn then builds and subscribes
                    // a new controller.
                    m_Gateway.StatusChanged -= GatewayStatusChanged;
                    m_Gateway = null;
                    LogOn();
                    break;
                case GatewayStatus.WaitingForData:
                    m_Gateway.SendPoll();
                    break;
            }
        }

        /// <summary>
        /// The flag is set before logging on, so a NotRunning raised during the attempt still
        /// schedules a retry. An existing controller is reused.
        /// </summary>
        public void LogOn()
        {
            m_ShouldBeLoggedOn = true;
            if (m_Gateway == null)
            {
                m_Gateway = new CcsukGatewayController(m_Settings);
				m_Gateway.StatusChanged += GatewayStatusChanged;
            }

            m_Gateway.LogOn();
        }

        /// <summary>
        /// Returns false until LogOn has created a controller; after that it returns the
        /// controller's result.
        /// </summary>
        public bool SendMessage(string cargoMessage)
        {
            if (m_Gateway == null)
            {
                return false;
            }

            return m_Gateway.SendMessage(cargoMessage);
        }

        /// <summary>
        /// Clearing the flag first means the NotRunning caused by logging off schedules no retry.
        /// </summary>
        public void LogOff()
        {
            m_ShouldBeLoggedOn = false;
            if (m_Gateway != null)
            {
                m_Gateway.LogOff();
            }
        }

        /// <summary>
        /// Passes the controller's event args through unchanged, with this wrapper as the sender.
        /// </summary>
        private void OnStatusChanged(GatewayStatusChangedEventArgs args)
        {
            if (StatusChanged != null)
            {
                StatusChanged(this, args);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The m_Disposed flag makes repeated calls do nothing. The fields are nulled on both the
        /// disposing and the finalizer paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            if (disposing)
            {
                if (m_PollTimer != null)
                {
                    m_PollTimer.Dispose();
                }

                if (m_Gateway != null)
                {
                    m_Gateway.Dispose();
                }
            }

            m_PollTimer = null;
            m_Gateway = null;

            m_Disposed = true;
        }
    }
}
