/*
 * Carries a declaration identifier, two reference strings and a flag for showing the new TAD
 * button as one settable argument object.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public class PresenterSetupArgs
    {
        public IEntityIdentifier CtcDeclarationIdentifier { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public bool ShowNewTadButton { get; set; }
    }
}
