/*
 * Defines a report dialog event for the composite event aggregator, whose payload carries a
 * declaration's entity identifier plus its local and trader references, so subscribers can find
 * the declaration.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events
{
    public class ShowSafetyAndSecurityDeclarationReportDialogEvent :
        CompositeEvent<ShowSafetyAndSecurityDeclarationReportDialogEventPayload>
    {
    }

    public class ShowSafetyAndSecurityDeclarationReportDialogEventPayload
    {
        public IEntityIdentifier SafetyAndSecurityIdentifier { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }
    }
}
