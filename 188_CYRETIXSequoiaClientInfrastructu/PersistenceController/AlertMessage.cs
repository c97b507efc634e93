/*
 * Plain settable holder for the window caption, main instruction, message text and icon of a
 * dialog alert.
 */
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    public class AlertMessage : IAlertMessage
    {
        public string WindowCaption { get; set; }
        public string MainInstruction { get; set; }
        public string MessageText { get; set; }
        public DialogIcon Icon { get; set; }
    }
}
