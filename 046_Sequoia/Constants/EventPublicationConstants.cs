/*
 * Event topic names as URI-style strings for job and dep page events. Publishers and subscribers
 * must use matching values.
 */
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class EventPublicationConstants
    {
        internal const string NewJobEventName = "event://job/newJob";
        internal const string OpenJobEventName = "event://job/openJob";
        internal const string DisplayDepPage = "event://dep/displayMainPage";
    }
}
