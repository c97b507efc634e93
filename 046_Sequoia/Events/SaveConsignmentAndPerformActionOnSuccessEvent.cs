using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.Events
{
    ///<summary>
    /// Event published when a request to save a consignment before completing the given action is made.
    ///</summary>
    public class SaveConsignmentAndPerformActionOnSuccessEvent : CompositeEvent<SaveConsignmentAndPerformActionOnSuccessEventArgs>
    {
    }
}
