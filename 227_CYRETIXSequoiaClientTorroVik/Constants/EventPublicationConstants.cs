namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    /// <summary>
    /// Various constants used for UI and misc. text and values.
    /// </summary>
    internal static class EventPublicationConstants
    {
        internal const string NewJobEventName = "event://job/newJob";
        internal const string OpenJobEventName = "event://job/openJob";
    }
}
