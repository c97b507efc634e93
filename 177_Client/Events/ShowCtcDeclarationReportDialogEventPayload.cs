// Written for the build: the payload of ShowCtcDeclarationReportsDialogEvent, set by the CTC declaration editors and read
// by the CTC module controller to open the declaration reports dialog.
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class ShowCtcDeclarationReportDialogEventPayload
    {
        public IEntityIdentifier RelatedEntityIdentifier { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReferenceNumber { get; set; }

        public bool ShowNewTadButton { get; set; }
    }
}
