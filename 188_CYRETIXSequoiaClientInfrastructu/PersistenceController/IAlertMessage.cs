using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    /// <summary>
    /// Functionality for alerting users of a generic error
    /// </summary>
    public interface IAlertMessage
    {
        string WindowCaption { get; set; }
        string MainInstruction { get; set; }
        string MessageText { get; set; }
        DialogIcon Icon { get; set; }
    }
}
