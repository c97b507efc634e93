// Written for the build: the event the ICS declaration editor publishes to show the declaration's reports, and its payload,
// which IcsModuleController reads to open the reports dialog.
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.Events
{
    public class ShowIcsDeclarationReportsDialogEvent : CompositeEvent<ShowIcsDeclarationReportDialogEventPayload>
    {
    }

    public class ShowIcsDeclarationReportDialogEventPayload
    {
        public IEntityIdentifier IcsDeclarationEntityIdentifier { get; set; }

        public string LocalReferenceNumber { get; set; }
    }
}
