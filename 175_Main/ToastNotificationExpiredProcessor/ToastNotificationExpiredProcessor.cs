using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.UserService.ExpireToastNotificationImplementation;

namespace CYRETIX.Sequoia.UserService.ToastNotificationExpiredProcessor
{
	/// <summary>
	/// Background processor that publishes a message when a new toast notification has expired.
	/// </summary>
	public class ToastNotificationExpiredProcessor : IToastNotificationExpiredProcessor
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The mechanism to load data
		/// </summary>
	    private readonly IUserInformationDataProvider m_DataProvider;
		private readonly IExpireToastNotificationProcessor m_ExpireToastNotificationProcessor;

		/// <summary>
		/// Indicates if the service has been started
		/// </summary>
		private bool m_Started;

		/// <summary>
		/// Timer that triggers processing of expired toast notifications.
		/// </summary>
		protected IWrappedTimer m_Timer;

		/// <summary>
		/// The interval, in seconds, between checks for expired toast notifications.
		/// </summary>
		public int Interval { get; set; }

		/// <summary>
		/// Construct a new <see cref="ToastNotificationExpiredProcessor"/> with the specified parameters.
		/// </summary>
		/// <param name="dataProvider">The mechanism to load data.</param>
		/// <param name="expireToastNotificationProcessor">The processor that expires a single toast notification.</param>
		public ToastNotificationExpiredProcessor(IUserInformationDataProvider dataProvider, IExpireToastNotificationProcessor expireToastNotificationProcessor)
		{
		    m_DataProvider = dataProvider;
            m_ExpireToastNotificationProcessor = expireToastNotificationProcessor;
			Interval = 60; // seconds
			m_Timer = new TimerFactory().GetTimer();
		}

		/// <summary>
		/// Stop the <see cref="ToastNotificationExpiredProcessor"/>
		/// </summary>
		public void Stop()
		{
			m_Started = false;
			Logger.Info("Stopping ProcessMucrClose scheduler...");

			StopTimer();
		}

		/// <summary>
		/// Start the <see cref="ToastNotificationExpiredProcessor" />
		/// </summary>
		public void Start()
		{
			Logger.Info(x => x.Message("Starting the MucrCloseProcessor"));
			Reset();
			m_Started = true;
		}

		/// <summary>
		/// Reset the timers
		/// </summary>
		private void Reset()
		{
			StopTimer();
			Logger.Debug(x => x.Message("Creating a new guaranteed message delivery reprocess timer; interval is set for {0} minutes.", Interval));

			m_Timer.Start(Elapsed, null, Convert.ToInt32(TimeSpan.FromSeconds(Interval).TotalMilliseconds), Timeout.Infinite);

			Logger.Debug("Timer has started.");
		}

		/// <summary>
		/// Stops the Timer
		/// </summary>
		private void StopTimer()
		{
		    if (m_Timer == null) return;
			Logger.Debug("Disposing of the timer...");
			m_Timer.Stop();
			Logger.Debug("Stopped.");
		}

		/// <summary>
		/// Triggered when the elapsed time passes the interval time (Main entry point)
		/// </summary>
		/// <param name="state">The timer state</param>
		private void Elapsed(object state)
		{
			StopTimer();
			try
			{
				Logger.Debug(x => x.Message("About to invoke ProcessExpiredToastNotifications"));
			    ProcessExpiredToastNotifications();
			}
			catch (Exception exception)
			{
				Logger.Error("An unexpected exception occured when attempting to Process expired toast notifications", exception);
			}
			finally
			{
				if (m_Started)
				{
					Logger.Debug("Resetting the timer...");
					Reset();
				}
				else
				{
					Logger.Debug("Service stopped, will not re-start the timer.");
				}
			}
		}

		private void ProcessExpiredToastNotifications()
		{
			try
			{
				Logger.Debug("About to invoke DataProvider to GetExpiredToastNotifications.");
				var expiredToastNotifications = m_DataProvider.GetExpiredToastNotifications();

				if (expiredToastNotifications == null || !expiredToastNotifications.Any())
				{
					Logger.Debug("No expired toast notifications to process.");
					return;
				}

				foreach (var toastNotificationData in expiredToastNotifications)
				{
					Logger.Debug(string.Format("About to invoke IExpireToastNoificationProcessor for conversationId: {0}.", toastNotificationData.ConversationId));
					m_ExpireToastNotificationProcessor.ExpireToastNotification(toastNotificationData.ConversationId);
				}
				
			}
			catch (Exception e)
			{
				Logger.Error("An unexpected exception occured when attempting to ProcessExpiredToastNotifications", e);
			}
		}
	}
}
