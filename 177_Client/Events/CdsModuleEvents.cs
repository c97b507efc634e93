// Written for the build: events between the CDS client module (129) and the modules beside it, so that publisher and
// subscriber share one type:
// - ShowCdsFsdCalculationEditorEvent: the UK customs module (172) asks for the CDS final supplementary declaration
//   calculation editor; 129's module controller opens it.
// - GetListOfRemovalsForCdsDeclarationEvent: the CDS declaration editor (129) asks for the stock removals of a declaration;
//   the customs warehousing module (055) lists them.
// - CopyCdsDeclarationEvent: a CDS declaration editor (129) or the UK customs module (172) asks for a copy of a declaration;
//   129's module controller opens the copy in a new editor.
// - CdsDeclarationDeletedEvent: published with a CDS declaration's identifier once it is deleted; its open editors close.
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class ShowCdsFsdCalculationEditorEvent : CompositeEvent<object>
    {
    }

    public class GetListOfRemovalsForCdsDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class CopyCdsDeclarationEvent : CompositeEvent<CopyCdsDeclarationEventPayload>
    {
    }

    public class CopyCdsDeclarationEventPayload
    {
        public ICdsDeclaration declarationToCopy { get; set; }
        public bool IsTraderDressRehearsal { get; set; }
    }

    public class CdsDeclarationDeletedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
