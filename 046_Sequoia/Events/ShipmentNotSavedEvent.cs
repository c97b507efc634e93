using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.Events
{
    ///<summary>
    /// Event published when a request to save a shipment has been attempted but the
    /// save has not been done because the save was not confirmed.
    ///</summary>
    public class ShipmentNotSavedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
