/*
 * Runs a 60-second countdown dialog that decides whether an idle session ends. Initialise starts a
 * one-second timer and shows the view over the shell. The two commands and the countdown reaching
 * zero each hide the view and record m_Abort, which GetResult returns. HostClosed then stops the
 * timer and disposes the view.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor
{
	public class SessionTimeoutDialogPresenter : ISessionTimeoutDialogPresenter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private bool m_Abort;
		private ISessionTimeoutDialogView m_View;
		public ICommand CloseDialogCommand { get; private set; }
		public ICommand DontCloseDialogCommand { get; private set; }

		private readonly ITimerFactory m_TimerFactory;
		private readonly IUnityContainer m_UnityContainer;
		private IWrappedTimer m_Timer;

		/// <summary>
		/// Seconds left on the dialog; OnTick lowers it by one on each timer tick.
		/// </summary>
		private int m_TickCounter = 60;

		public SessionTimeoutDialogPresenter( ISessionTimeoutDialogView view, IDelegateCommandFactory commandFactory, ITimerFactory timerFactory, IUnityContainer unityContainer )
		{
			m_View = view;
			m_TimerFactory = timerFactory;
			m_UnityContainer = unityContainer;

			CreateCommands(commandFactory);

			m_View.SetPresenter(this);
		}

		public void Initialise()
		{
			m_View.UpdateRemainingTime(m_TickCounter);

			m_Timer = m_TimerFactory.GetTimer();
			// The first tick comes after one second and then one every second, so the counter
			// reaches zero about 60 seconds after Initialise.
			m_Timer.Start(OnTick, new object(), TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));

			// The shell view is cast to IWin32Window so it can serve as the dialog's owner.
			IWin32Window shellView = (IWin32Window)m_UnityContainer.Resolve<IShellView>();
			m_View.ShowSessionTimeoutDialog(shellView);
		}


		public bool GetResult()
		{
			return m_Abort;
		}

		public void HostClosed()
		{
			Logger.Debug(x => x.Message("Host closed invoked"));

			DestroyTimer();

			// Tells the view its host closed, disposes it, and drops the reference.
			m_View?.HostClosed();
			((IDisposable)m_View)?.Dispose();
			m_View = null;
		}



		private void DestroyTimer()
		{
			if (null == m_Timer)
				return;

			m_Timer.Stop();
			m_Timer = null;
		}

		private void CreateCommands( IDelegateCommandFactory commandFactory )
		{
			CloseDialogCommand = commandFactory.CreateDelegateCommand<object>(CloseDialogCommandCommandHandler);
			DontCloseDialogCommand = commandFactory.CreateDelegateCommand<object>(DontCloseDialogCommandCommandHandler);
		}

		private void DontCloseDialogCommandCommandHandler( object obj )
		{
			Logger.Info(x => x.Message("Don't Close button clicked resetting inactivity timer"));

			DestroyTimer();

			m_Abort = false;
			m_View.Hide();
		}

		private void CloseDialogCommandCommandHandler( object obj )
		{
			Logger.Info(x => x.Message("Close button clicked, about to forcibly close Sequoia"));

			DestroyTimer();

			m_Abort = true;
			m_View.Hide();
		}

		private void OnTick( object state )
		{
			m_TickCounter--;
			m_View.UpdateRemainingTime(m_TickCounter);

			// At zero, TimerTimeout is run through the view cast to Control with SafeInvokeSync,
			// rather than called directly from the timer callback.
			if (0 == m_TickCounter)
			{
				(m_View as Control).SafeInvokeSync(TimerTimeout);
			}
		}

		private void TimerTimeout()
		{
			m_View?.Hide();
			Logger.Info(x => x.Message("Countdown timeout expired, about to forcibly close Sequoia"));
			// Expiry counts as choosing Close, so the session module's handler sets
			// ShouldTerminate to true.
			m_Abort = true;
		}
	}
}
