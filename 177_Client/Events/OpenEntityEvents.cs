// Written for the build: the events that open an entity's editor by its identifier (job, shipment, consolidation, Quanebex and
// agent inventory: published by the job costing lists and summaries (027) and the customs modules (129, 221), subscribed by
// the module that owns the editor), the job costing editor event (published by 010 and 027, subscribed by 027's module
// controller), and the shell's events: a job task removed, the main window resized (009's shell) and a report generated.
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class OpenJobByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenShipmentByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenConsolidationByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenQuanebexInventoryByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenAgentInventoryByIdEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class OpenJobCostingEditorEvent : CompositeEvent<IEntityIdentifier>
    {
    }

    public class JobTaskRemovedEvent : CompositeEvent<BusinessObjectSummary>
    {
    }

    public class SequoiaMainWindowResizedEvent : CompositeEvent<EventArgs>
    {
    }

    /// <summary>The main window was minimised, maximised or restored (published by 009's shell with its new state).</summary>
    public class SequoiaMainWindowStateChangedEvent : CompositeEvent<System.Windows.Forms.FormWindowState>
    {
    }

    public class ReportGeneratedEvent : CompositeEvent<ReportInformation>
    {
    }
}
