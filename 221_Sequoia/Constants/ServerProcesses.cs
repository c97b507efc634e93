/*
 * URIs of the server processes this module names for saving a job, following job creation and link
 * removal, and reacting to shipment, shipment link, job link and declaration changes. They are
 * compile-time constants, so their values are copied into every caller.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class ServerProcesses
    {
        internal const string SaveJobWorkflowProcessUri = "process://process.save.job";
        internal const string AfterJobCreatedProcessUri = "process://process.aftercreate.job";
        internal const string AfterJobLinksRemovedProcessUri = "process://process.afterlinksremoved.job";
        internal const string AfterShipmentLinkRemovedProcessUri = "process://process.aftershipmentlinkremoved.job";
        internal const string AfterShipmentModifiedProcessUri = "process://process.modified.shipment";
        internal const string AfterShipmentLinksModifiedProcessUri = "process://process.afterlinksremoved.shipment";
        internal const string UpdateJobLinksProcessUri = "process://process.joblinksupdated.job";
        internal const string DeclarationUpdatedProcessUri = "process://process.modified.declaration";
    }
}
