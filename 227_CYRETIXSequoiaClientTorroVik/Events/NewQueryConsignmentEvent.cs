/*
 * CompositeEvent whose payload is a ConsignmentReference from the QueryInventory namespace, with
 * no added members.
 */
using CYRETIX.Sequoia.Client.TorroVik.QueryInventory;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    public class NewQueryConsignmentEvent : CompositeEvent<ConsignmentReference>
    {
    }
}
