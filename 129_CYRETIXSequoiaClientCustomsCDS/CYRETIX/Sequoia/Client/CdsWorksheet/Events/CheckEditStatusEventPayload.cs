/*
 * Holds one settable IsSelected flag as the payload object of an event.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.Events
{
    public class CheckEditStatusEventPayload
    {
        public bool IsSelected { get; set; }
    }
}
