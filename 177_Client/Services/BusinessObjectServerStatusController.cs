/*
 * Shows a status-bar indicator for the business object server connection, with three states:
 * connected, reconnecting and disconnected. Connection-status messages arrive through the event
 * aggregator subscription made in the constructor. The text "Connected" restores the connected
 * look, and any other text shows the reconnecting warning and starts a five-minute timer. If that
 * timer elapses before "Connected" arrives, the stop icon is shown, posted to the synchronization
 * context captured with the bar item. ConfigureStatusBarItem must run before the first status
 * message, because every indicator method writes to the bar item it creates.
 */
using System;
using System.Timers;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class BusinessObjectServerStatusController : IStatusBarItemController
	{
		private readonly IEventAggregator m_EventAggregator;
		private Timer m_Timer;

		private bool m_Disconnected;
		private BarStaticItem m_StatusBarItem;
		private SubscriptionToken m_SubscriptionToken;
		private System.Threading.SynchronizationContext m_SyncContext;

		public BusinessObjectServerStatusController(IEventAggregator eventPublicationService)
		{
			m_EventAggregator = eventPublicationService;

			m_SubscriptionToken = m_EventAggregator.GetEvent<BusinessObjectServerConnectionStatusEvent>().Subscribe(ChangeStatusIndicator);

			// 300000 ms is five minutes; AutoReset keeps its default of true, so while enabled the
			// timer fires again every five minutes.
			m_Timer = new Timer(300000) { Enabled = false };
			m_Timer.Elapsed += TimerElapsed;
		}

		private void ChangeStatusIndicator(string parameter)
		{
			try
			{
				// For example, "Lost" at minute 0 shows the warning; with no "Connected" by minute
				// 5 the stop icon appears, and only a later "Connected" brings back the go icon.
				if (parameter == "Connected")
				{
					UpdateGoStatus();
				}
				else
				{
					// Only the first non-connected message starts the countdown; a running timer
					// is left alone.
					if (!m_Timer.Enabled)
					{
						m_Timer.Enabled = true;
					}

					// Once the stop icon is shown, further non-connected messages keep it instead
					// of falling back to the warning.
					if (!m_Disconnected)
						DisplayWarnIcon();

					// Subscribers are notified only for non-connected messages; "Connected" raises
					// nothing.
					if (StatusChanged != null)
					{
						StatusChanged(this, new CYRETIX.Common.EventArgs<object>(parameter));
					}
				}
			}
			catch (ObjectDisposedException)
			{
			}
		}

		private void TimerElapsed(object sender, ElapsedEventArgs e)
		{
			// Elapsed runs on a thread-pool thread, so the icon change is posted to the captured
			// context when one exists.
			var context = m_SyncContext;
			if (context != null)
				context.Post(state => DisplayStopIcon(), null);
			else
				DisplayStopIcon();
		}

		public BarItem ConfigureStatusBarItem()
		{
			var statusBarItem = new BarStaticItem();
			m_StatusBarItem = statusBarItem;
			// Captured here so later timer callbacks can update the bar item on this caller's
			// thread.
			m_SyncContext = System.Threading.SynchronizationContext.Current;

			this.UpdateGoStatus();

			return statusBarItem;
		}

		private void UpdateGoStatus()
		{
			m_StatusBarItem.Glyph = Resources.Go;
			m_StatusBarItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			m_StatusBarItem.Alignment = BarItemLinkAlignment.Right;

			var superTip = new SuperToolTip();
			var superToolTipSetupArgs = new SuperToolTipSetupArgs();
			superToolTipSetupArgs.Title.Text = Resources.DatabaseConnectionCaption;
			superToolTipSetupArgs.Contents.Text = Resources.ConnectedStatusText;
			superTip.Setup(superToolTipSetupArgs);

			m_StatusBarItem.SuperTip = superTip;

			m_Disconnected = false;

			// Enabling and then disabling leaves the timer stopped, so no stop-icon switch follows
			// a reconnection.
			m_Timer.Enabled = true;
			m_Timer.Enabled = false;
		}

		private void DisplayWarnIcon()
		{
			try
			{
				m_StatusBarItem.Glyph = Resources.Warn;

				var superTip = new SuperToolTip();
				var superToolTipSetupArgs = new SuperToolTipSetupArgs();
				superToolTipSetupArgs.Title.Text = Resources.DatabaseConnectionCaption;
				superToolTipSetupArgs.Contents.Text = Resources.ReconnectingStatusText;
				superToolTipSetupArgs.ShowFooterSeparator = true;
				superTip.Setup(superToolTipSetupArgs);

				m_StatusBarItem.SuperTip = superTip;
			}
			catch (ArgumentException)
			{

			}
		}

		private void DisplayStopIcon()
		{
			m_StatusBarItem.Glyph = Resources.Stop;

			var superTip = new SuperToolTip();
			var superToolTipSetupArgs = new SuperToolTipSetupArgs();
			superToolTipSetupArgs.Title.Text = Resources.DatabaseConnectionCaption;
			superToolTipSetupArgs.Contents.Text = Resources.DisconnectedStatusText;
			superToolTipSetupArgs.ShowFooterSeparator = true;
			superTip.Setup(superToolTipSetupArgs);

			m_StatusBarItem.SuperTip = superTip;

			m_Disconnected = true;
		}

		#region IDisposeable

		public void Dispose()
		{
			m_EventAggregator.GetEvent<BusinessObjectServerConnectionStatusEvent>().Unsubscribe(m_SubscriptionToken);
			m_StatusBarItem.Dispose();

			m_Timer.Dispose();
			m_Timer.Enabled = false;
			m_Timer = null;
		}

		#endregion

		#region IStatusBarItemController Members

		public event Action<object, CYRETIX.Common.EventArgs<object>> StatusChanged;

		#endregion
	}
}
