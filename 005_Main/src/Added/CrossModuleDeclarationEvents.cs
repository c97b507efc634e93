// Written for the build: events that one client module publishes and another handles (customs warehousing -> CDS / UK customs; core -> customs warehousing),
// so they stand here, where every module's controller imports them.
using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class DeleteCdsDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class DeleteDeclarationByIdEvent : CompositeEvent<Guid>
    {
    }

    public class GetListOfRemovalsEvent : CompositeEvent<Guid>
    {
    }
}
