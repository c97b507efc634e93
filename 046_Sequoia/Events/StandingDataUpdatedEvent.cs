using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.Events
{
    ///<summary>
    /// Event published to indicate that standing data has recently been
    /// updated by the application (i.e. not by another user).
    ///</summary>
    public class StandingDataUpdatedEvent : CompositeEvent<BusinessObjectSummary>
    {
    }
}
