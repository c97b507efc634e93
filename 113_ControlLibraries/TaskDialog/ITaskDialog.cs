/*
 * Declares the callback signature for task dialog notifications and two enums. The common button
 * values are bit flags, so Yes combined with No gives 0x6.
 */
using System;

namespace CYRETIX.Sequoia.Controls.WinForms.TaskDialog {
    public delegate bool TaskDialogCallback( ActiveTaskDialog taskDialog, TaskDialogNotificationArgs args,
                                             object callbackData );

    [Flags]
    public enum TaskDialogCommonButtons {
        None = 0,
        Ok = 0x1,
        Yes = 0x2,
        No = 0x4,
        Cancel = 0x8,
        Retry = 0x10,
        Close = 0x20
    }

    public enum ProgressBarState {
        Normal = 1,
        Error = 2,
        Paused = 3
    }
}
