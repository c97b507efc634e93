using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor
{
	/// <summary>
	/// Asks the user, when the client has been idle for the session timeout, whether Sequoia may close; it closes by
	/// itself when the countdown runs out.
	/// </summary>
	public interface ISessionTimeoutDialogPresenter
	{
		ICommand CloseDialogCommand { get; }
		ICommand DontCloseDialogCommand { get; }

		/// <summary>Starts the countdown and shows the dialog over the shell (modal).</summary>
		void Initialise();

		/// <summary>True when Sequoia is to close.</summary>
		bool GetResult();

		void HostClosed();
	}
}
