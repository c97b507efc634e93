// Written for the build: the arguments of TaskDialogCallback (ITaskDialog.cs), named by it and by the client's
// TaskDialogMessageBoxService, which opens the clicked hyperlink.
namespace CYRETIX.Sequoia.Controls.WinForms.TaskDialog
{
    public enum TaskDialogNotification
    {
        Created = 0,
        ButtonClicked = 2,
        HyperlinkClicked = 3,
        Timer = 4,
        Destroyed = 5
    }

    /// <summary>The task dialog that is showing while a callback runs.</summary>
    public class ActiveTaskDialog
    {
        public ActiveTaskDialog(System.IntPtr handle)
        {
            Handle = handle;
        }

        public System.IntPtr Handle { get; private set; }
    }

    public class TaskDialogNotificationArgs
    {
        public TaskDialogNotification Notification { get; set; }
        public string Hyperlink { get; set; }
    }
}
