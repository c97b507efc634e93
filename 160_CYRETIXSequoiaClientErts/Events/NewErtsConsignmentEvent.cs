/*
 * Declares an empty composite event carrying an ErtsInventoryType from the consignment editor.
 */
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.Events
{
    public class NewErtsConsignmentEvent : CompositeEvent<ErtsInventoryType>
    {
    }
}
