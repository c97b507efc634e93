/*
 * Holds the task-key strings that identify kinds of job task. The data provider compares a task's
 * TaskKey with these to pick out the delivery-note and collection-note tasks when it creates a
 * job.
 */
namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco
{
    internal static class Constants
    {
        /// <summary>
        /// Keys are compared by exact, case-sensitive string equality with TaskKey values read from
        /// the JobTask table, so each one must match the stored key character for character.
        /// </summary>
        internal const string ImportAirCustomsActionTaskKey = "jobTask://imports.air.customsAction";
        internal const string ExportAirCustomsActionTaskKey = "jobTask://exports.air.customsAction";
        internal const string ExportOceanCustomsActionTaskKey = "jobTask://exports.ocean.customsAction";
        internal const string ImportOceanCustomsActionTaskKey = "jobTask://imports.ocean.customsAction";
        internal const string ImportRoadCustomsActionTaskKey = "jobTask://imports.road.customsAction";
        internal const string ExportRoadCustomsActionTaskKey = "jobTask://exports.road.customsAction";
        internal const string CustomsWarehouseTaskKey = "jobTask://customswarehouse.stockHeader";
        internal const string CollectionNoteTaskKey = "jobTask://collectionNote";
        /// <summary>
        /// CreateJob marks the status of the task with this key as completed as soon as it is
        /// created.
        /// </summary>
        internal const string DeliveryNoteTaskKey = "jobTask://deliveryNote";
        internal const string JobCostingTaskKey = "jobTask://jobCosting";
    }
}
