/*
 * Static helpers for hit-test handling. WindowsMargins sums system frame and caption metrics, and
 * WinMessages holds the Win32 hit-test message and result codes plus word extraction for a packed
 * 32-bit value.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    static class WindowsMargins
    {
        internal static int Top
        {
            get { return SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight; }
        }

        internal static int Bottom
        {
            get { return SystemInformation.FrameBorderSize.Height; }
        }

        internal static int Left
        {
            get { return SystemInformation.FrameBorderSize.Width; }
        }

        internal static int Right
        {
            get { return SystemInformation.FrameBorderSize.Height; }
        }
    }

    static class WinMessages
    {
        internal const int WM_NCHITTEST = 0x0084;

        internal const int HTBOTTOMLEFT = 0x10;
        internal const int HTBOTTOM = 0xf;
        internal const int HTLEFT = 10;
        internal const int HTTOP = 12;
        internal const int HTTOPLEFT = 13;
        internal const int HTTOPRIGHT = 14;

        /// <summary>
        /// Example: 0x00C80064 gives 100 here and 200 from HiWord.
        /// </summary>
        public static int LoWord(int dwValue)
        {
            return dwValue & 0xFFFF;
        }

        public static int HiWord(int dwValue)
        {
            // Shifts right by 16, the value held by HTBOTTOMLEFT, then keeps the low 16 bits of
            // the result.
            return (dwValue >> HTBOTTOMLEFT) & 0xFFFF;
        }
    }
}
