using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.Events
{
    ///<summary>
    /// Event published to indicate that standing data has recently been
    /// deleted by the application (i.e. not by another user).
    ///</summary>
    public class StandingDataDeletedEvent : CompositeEvent<BusinessObjectSummary>
    {
    }
}
