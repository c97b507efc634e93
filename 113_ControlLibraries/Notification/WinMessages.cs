/*
 * Holds the hit-test message and result codes, and splits a packed value into signed 16-bit
 * halves.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
	internal static class WinMessages
	{
		internal const int WM_NCHITTEST = 0x84;
		internal const int HTBOTTOMLEFT = 16;
		internal const int HTBOTTOM = 15;
		internal const int HTLEFT = 10;

		public static int LoWord(int dwValue)
		{
			// The cast to short keeps negative screen coordinates, e.g. 0xFFFF gives -1.
			return (short)(dwValue & 0xFFFF);
		}

		public static int HiWord(int dwValue)
		{
			return (short)((dwValue >> 16) & 0xFFFF);
		}
	}
}
