/*
 * Declares an empty composite event whose payload is an ErtsReceipt object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.Events
{
    public class OpenWarehouseReceiptDetailsEvent : CompositeEvent<ErtsReceipt>
    {
    }
}
