/*
 * Carries which message kinds the error, warning and information toggle buttons currently ask to
 * show.
 */
using System;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	public class ButtonStateChangedEventArgs : EventArgs
	{
		public bool ShowErrors { get; set; }
		public bool ShowWarnings { get; set; }
		public bool ShowInformation { get; set; }
		public bool ShowAny { get { return ShowErrors || ShowWarnings || ShowInformation; } }
	}
}
