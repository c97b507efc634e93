/*
 * Defines flag filters for popup message levels. Each MessageLevel value equals its filter bit, so
 * casting a level gives the bit to test: Warning is 2, and (MessageFilter)2 is Warning.
 */
using System;

namespace CYRETIX.Sequoia.Controls.WinForms.PopupNotification
{
    [Flags]
    public enum MessageFilter
    {
        None = 0,
        Error = 1 << 0,
        Warning = 1 << 1,
        Information = 1 << 2,
        All = Error | Warning | Information,
    }

    public enum MessageLevel
    {
        Information = (int)MessageFilter.Information,
        Warning = (int)MessageFilter.Warning,
        Error = (int)MessageFilter.Error
    }
}
