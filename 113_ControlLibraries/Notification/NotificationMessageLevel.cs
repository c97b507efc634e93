using System;

namespace CYRETIX.Sequoia.Controls.WinForms.Notification
{
    [Flags]
    public enum MessageFilter
    {
        None = 0,
        Error = 1 << 0,
        Warning = 1 << 1,
        Information = 1 << 2,
        All = Error | Warning | Information,
        NoFilter = All, // the name the UK customs module's declaration editor reads: no filter, every message shows (written for the build)
    }

    public enum MessageLevel
    {
        Information = (int)MessageFilter.Information,
        Warning = (int)MessageFilter.Warning,
        Error = (int)MessageFilter.Error,
        Fatal = Error, // the UK customs module's background validation binder: a fatal result shows as an error (written for the build)
        Hidden = (int)MessageFilter.None // a message no filter shows: the NCTS client module's validation binder maps hidden results to it (written for the build)
    }
}
