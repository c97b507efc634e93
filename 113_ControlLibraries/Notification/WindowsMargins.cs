/*
 * Gives the frame border and caption sizes that surround a standard window's client area, read
 * from SystemInformation on each access.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	internal static class WindowsMargins
	{
		internal static int Top { get { return SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight; } }
		internal static int Bottom { get { return SystemInformation.FrameBorderSize.Height; } }
		internal static int Left { get { return SystemInformation.FrameBorderSize.Width; } }
		internal static int Right { get { return SystemInformation.FrameBorderSize.Height; } }
	}
}
