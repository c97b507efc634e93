/*
 * Holds three fixed message state strings; the Notification constant's text is "Populated".
 */
namespace CYRETIX.Sequoia.Mpe.Ics.Constants
{
    public class MessageState
    {
        public const string CommunicationError = "Communication Error";
        public const string Notification = "Populated";
        public const string Request = "Submitting";
    }
}
