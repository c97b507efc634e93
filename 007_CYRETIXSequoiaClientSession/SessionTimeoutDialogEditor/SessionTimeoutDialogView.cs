/*
 * Builds the session timeout dialog in code: a fixed, centred modal form that shows the seconds
 * remaining and has two buttons. SetPresenter binds the buttons to the presenter's commands and
 * HostClosed unbinds them, so the two calls pair up. The countdown text is set through
 * SafeInvokeAsync, and ShowSessionTimeoutDialog blocks in ShowDialog until the form is hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Session.SessionTimeoutDialogEditor
{
	/// <summary>
	/// The session timeout dialog (046's CoreModule registers it for ISessionTimeoutDialogView): it shows the countdown
	/// and binds its two buttons to the presenter's commands; hiding it ends the modal dialog.
	/// </summary>
	public class SessionTimeoutDialogView : Form, ISessionTimeoutDialogView
	{
		private readonly LabelControl lblRemainingTime = new LabelControl();
		private readonly SimpleButton btnClose = new SimpleButton();
		private readonly SimpleButton btnDontClose = new SimpleButton();

		public SessionTimeoutDialogView()
		{
			Text = "Sequoia session timeout";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			// With no control box the dialog has no title-bar close button, so it is left through
			// the two buttons or by being hidden.
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 110);

			lblRemainingTime.Location = new Point(12, 15);
			lblRemainingTime.Size = new Size(336, 40);

			btnClose.Text = "Close Sequoia";
			btnClose.Location = new Point(92, 70);
			btnClose.Size = new Size(120, 26);

			btnDontClose.Text = "Don't close";
			btnDontClose.Location = new Point(228, 70);
			btnDontClose.Size = new Size(120, 26);

			Controls.AddRange(new Control[] { lblRemainingTime, btnClose, btnDontClose });
		}

		public void SetPresenter(ISessionTimeoutDialogPresenter presenter)
		{
			SimpleButtonClickCommandBinder.Bind(presenter.CloseDialogCommand, btnClose);
			SimpleButtonClickCommandBinder.Bind(presenter.DontCloseDialogCommand, btnDontClose);
		}

		public void UpdateRemainingTime(int secondsRemaining)
		{
			// The label update is passed through SafeInvokeAsync and is not set directly.
			this.SafeInvokeAsync(() => lblRemainingTime.Text = string.Format(
				"Sequoia has not been used for a while and will close in {0} seconds.", secondsRemaining));
		}

		public void ShowSessionTimeoutDialog(IWin32Window owner)
		{
			// ShowDialog is modal and does not return until the form is hidden or closed.
			ShowDialog(owner);
		}

		public void HostClosed()
		{
			// Removes the button bindings that SetPresenter added.
			SimpleButtonClickCommandBinder.Unbind(btnClose);
			SimpleButtonClickCommandBinder.Unbind(btnDontClose);
		}
	}
}
