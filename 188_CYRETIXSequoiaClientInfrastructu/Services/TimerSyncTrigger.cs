/*
 * Raises TableUpdated every RefreshTimeout milliseconds once Subscribe starts the timer, and
 * IsSubscribed reports whether the timer is running.
 */
using System;
using System.Timers;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	internal class TimerSyncTrigger : ISyncTrigger
	{
		private bool m_Disposed;
		public bool IsSubscribed { get { return m_Timer.Enabled; } }

		/// <summary>
		/// 10000 ms is a 10-second interval. The value is read only when the constructor creates
		/// the timer, so later changes have no effect.
		/// </summary>
		public int RefreshTimeout = 10000;
		private readonly Timer m_Timer;

		public TimerSyncTrigger()
		{
			m_Timer = new Timer(RefreshTimeout);
			m_Timer.Elapsed += TimerTick;
		}

		public void Subscribe()
		{
			m_Timer.Start();
		}

		public void Unsubscribe()
		{
			m_Timer.Stop();
		}
		
		private void TimerTick(object sender, ElapsedEventArgs e)
		{
			// Stopping the timer while handlers run keeps ticks from overlapping, and the next
			// interval counts from when the handlers return.
			m_Timer.Stop();
			FensaFen.Util.TraceFns.WriteLine("SyncTimer Stopped");
			OnTableUpdated();

			m_Timer.Start();
			FensaFen.Util.TraceFns.WriteLine("SyncTimer Started");
		}

		#region ISyncTrigger Members

		public event EventHandler TableUpdated;

		protected virtual void OnTableUpdated()
		{
			EventHandler tableUpdated = TableUpdated;
			if (tableUpdated != null)
			{
				tableUpdated(this, EventArgs.Empty);
			}
		}

		#endregion

		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					m_Timer.Stop();
					m_Timer.Dispose();
				}
				m_Disposed = true;
			}
		}

		~TimerSyncTrigger()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
