using System;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Security.Permissions;
using CYRETIX.Common.Logging;
using Timer = System.Threading.Timer;

namespace CYRETIX.Sequoia.Client.Session
{
	[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
	public class IdleMessageFilter : IMessageFilter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private Timer m_IdleTimer;
		private DateTime m_LastActivity;
		private readonly TimeSpan m_IdleTimeout;
		private readonly SynchronizationContext m_SyncContext;

		public event EventHandler<IdleTimeoutEventArgs> IdleTimeoutReached;

		private readonly int[] Messages = new[] { WM_NCLBUTTONDOWN, WM_NCLBUTTONUP, WM_NCRBUTTONDOWN, WM_NCRBUTTONUP, WM_NCMBUTTONDOWN, WM_NCMBUTTONUP, WM_NCXBUTTONDOWN, WM_NCXBUTTONUP, WM_KEYDOWN, WM_KEYUP, WM_LBUTTONDOWN, WM_LBUTTONUP, WM_RBUTTONDOWN, WM_RBUTTONUP, WM_MBUTTONDOWN, WM_MBUTTONUP, WM_XBUTTONDOWN, WM_XBUTTONUP };

		public IdleMessageFilter( TimeSpan idleTimeout )
		{
			m_IdleTimeout = idleTimeout;
			m_SyncContext = SynchronizationContext.Current;
			m_LastActivity = DateTime.Now;
			CreateTimer();
		}

		private void CreateTimer()
		{
			m_IdleTimer = new Timer(IdleCheck, null, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(2));
		}

		private void IdleCheck( object state )
		{
			if (m_LastActivity + m_IdleTimeout < DateTime.Now)
			{
				if (null != m_SyncContext)
				{
					m_SyncContext.Post(_ =>
					{
						if (null != m_IdleTimer && m_LastActivity + m_IdleTimeout < DateTime.Now)
							OnIdleTimeoutReached(new IdleTimeoutEventArgs());
					}, null);
				}
				else
				{
					OnIdleTimeoutReached(new IdleTimeoutEventArgs());
				}
			}
		}

		public bool PreFilterMessage( ref Message m )
		{
			if (m.Msg == WM_MOUSEMOVE)
			    return false;

            if (Array.BinarySearch(Messages, m.Msg) >= 0)
			{
				m_LastActivity = DateTime.Now;
			}

			return false;
		}

		protected virtual void OnIdleTimeoutReached( IdleTimeoutEventArgs e )
		{
			DisposeTimer();
			IdleTimeoutReached?.Invoke(this, e);

			if (e.ShouldTerminate)
			{
				Logger.Debug(x => x.Message("Terminating application due to timeout"));
				Environment.Exit(0);
			}
			else
			{
				m_LastActivity = DateTime.Now;
				CreateTimer();
			}
		}

		private void DisposeTimer()
		{
			if (null == m_IdleTimer)
				return;

			m_IdleTimer.Dispose();
			m_IdleTimer = null;
		}

		private const int WM_NCLBUTTONDOWN = 0xA1; // Left button down while the cursor is on nonclient area of window
		private const int WM_NCLBUTTONUP = 0xA2; // Left button up while the cursor is on nonclient area of window
		private const int WM_NCRBUTTONDOWN = 0xA4; // Right button down while the cursor is on nonclient area of window
		private const int WM_NCRBUTTONUP = 0xA5; // Right button up while the cursor is on nonclient area of window
		private const int WM_NCMBUTTONDOWN = 0xA7; // Middle button down while the cursor is on nonclient area of window
		private const int WM_NCMBUTTONUP = 0xA8; // Middle button up while the cursor is on nonclient area of window
		private const int WM_NCXBUTTONDOWN = 0xAB; // XBUTTON1 or XBUTTON2 button down while the cursor is on nonclient area of window
		private const int WM_NCXBUTTONUP = 0xAC; // XBUTTON1 or XBUTTON2 button up while the cursor is on nonclient area of window

		private const int WM_KEYDOWN = 0x0100; // Key down
		private const int WM_KEYUP = 0x0101; // Key up

		private const int WM_MOUSEMOVE = 0x0200; // Mouse moved between screen pixels
		private const int WM_LBUTTONDOWN = 0x0201; // Left button down
		private const int WM_LBUTTONUP = 0x0202; // Left button up
		private const int WM_RBUTTONDOWN = 0x0204; // Right button down
		private const int WM_RBUTTONUP = 0x0205; // Right button up
		private const int WM_MBUTTONDOWN = 0x0207; // Middle button down
		private const int WM_MBUTTONUP = 0x0208; // Middle button up
		private const int WM_XBUTTONDOWN = 0x020B; // XBUTTON1 or XBUTTON2 button down
		private const int WM_XBUTTONUP = 0x020C; // XBUTTON1 or XBUTTON2 button up
	}
}
