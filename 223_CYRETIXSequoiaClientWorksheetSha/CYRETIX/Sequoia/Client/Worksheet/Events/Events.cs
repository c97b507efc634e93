/*
 * Declares two composite events: one carries the identifier, reference and type of a worksheet
 * whose customer is changing, and the other is an import event with an untyped payload.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Worksheet.Events
{
    public class ChangeWorksheetCustomerEvent : CompositeEvent<ChangeWorksheetCustomerEventArgs>
    {
    }

    public class ChangeWorksheetCustomerEventArgs
    {
        public IEntityIdentifier WorksheetIdentifier { get; set; }

        public string WorksheetReference { get; set; }

        public string WorksheetType { get; set; }
    }

    /// <summary>
    /// The payload type is plain object, so subscribers get no typed data from this event.
    /// </summary>
    public class ImportNewWorksheetEvent : CompositeEvent<object>
    {
    }
}
