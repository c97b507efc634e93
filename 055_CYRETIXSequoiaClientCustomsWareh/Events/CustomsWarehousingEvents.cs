// Written for the build: the module's own composite events, as its controller, presenters and grid builders publish and subscribe them.
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.Events
{
    /// <summary>
    /// Each event class adds nothing beyond its payload type argument, which publishers and
    /// subscribers must agree on; for example, OpenStockItemEvent carries a string,
    /// OpenDeclarationEvent a Guid and DutyVatLiabilityReportEvent a list of Guids.
    /// </summary>
    public class AuditReportEvent : CompositeEvent<IEntityIdentifier> { }

    public class DutyVatLiabilityReportEvent : CompositeEvent<IList<Guid>> { }

    public class ImportRemovalDataFromFileEvent : CompositeEvent<object> { }

    public class OpenExternalRemovalHeaderEvent : CompositeEvent<IEntityIdentifier> { }

    public class OpenStockItemEvent : CompositeEvent<string> { }

    public class OpenJobEvent : CompositeEvent<IEntityIdentifier> { }

    public class OpenDeclarationEvent : CompositeEvent<Guid> { }

    public class OpenStockRemovalEvent : CompositeEvent<IEntityIdentifier> { }

    public class ProcessRemovalDeclarationsEvent : CompositeEvent<object> { }

    public class RemoveGoodsByProductCodeEvent : CompositeEvent<object> { }

    public class RequestDeleteStockRemovalEvent : CompositeEvent<IEntityIdentifier> { }

    /// <summary>
    /// The only event here whose payload is a class defined in this file.
    /// </summary>
    public class RequestResetStockRemovalStateEvent : CompositeEvent<RequestRemovalStateChangePayload> { }

    public class StockItemSelectedForRemovalEvent : CompositeEvent<object> { }

    public class StockItemUpdatedEvent : CompositeEvent<IEntityIdentifier> { }

    public class StockRemovalUpdatedEvent : CompositeEvent<IStockRemoval> { }

    /// <summary>
    /// The stock removal id and the target state id are plain Guids, while the two associated
    /// declaration ids are nullable, so either may be left unset.
    /// </summary>
    public class RequestRemovalStateChangePayload
    {
        public Guid StockRemovalId { get; set; }
        public Guid RemovalStateId { get; set; }
        public Guid? AssociatedDeclarationId { get; set; }
        public Guid? AssoicatedCdsDeclarationId { get; set; }
    }
}
