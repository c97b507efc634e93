/*
 * Declares a composite event whose payload identifies a newly created worksheet.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.WorksheetShared.Events
{
    public class WorksheetCreatedEvent: CompositeEvent<IEntityIdentifier>
    {
    }
}
