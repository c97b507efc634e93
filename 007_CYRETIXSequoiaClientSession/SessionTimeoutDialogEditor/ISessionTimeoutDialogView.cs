using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor
{
	/// <summary>
	/// The session timeout dialog: the seconds left before Sequoia closes, and the buttons bound to the presenter's commands.
	/// </summary>
	public interface ISessionTimeoutDialogView
	{
		void SetPresenter(ISessionTimeoutDialogPresenter presenter);
		void UpdateRemainingTime(int secondsRemaining);
		void ShowSessionTimeoutDialog(IWin32Window owner);
		void Hide();
		void HostClosed();
	}
}
